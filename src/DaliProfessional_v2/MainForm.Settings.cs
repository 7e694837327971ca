using System;
using System.Xml;

using Common;
using DaliApplication;


namespace DaliProfessional_v2
{
   public partial class MainForm : System.Windows.Forms.Form
   {
      #region Save Settings

      /// <summary>
      /// Save all settings of this programm.
      /// </summary>
      /// <param name="fileName">File path and name.</param>
      /// <param name="parMode">Normal or crypt mode.</param>
      public void SaveSettings(String fileName, Common.XmlMode parMode)
      {
         // A failure in any section is logged and swallowed, so closing the application still
         // proceeds.
         try
         {
            Common.XmlFileSyrovioWrite writeSyrovioXml = new Common.XmlFileSyrovioWrite();
            writeSyrovioXml.Mode = parMode;
            // Must match the password LoadSettings uses to read the file back.
            writeSyrovioXml.Password = T_KeyDemoData_Settings;

            // save informatios of the position and size of the form
            writeSyrovioXml.AddItem(new Common.XmlFileItemWrite(SaveSettingFile, null, XML_DemoDataSettings));
            // save the panel layouts
            writeSyrovioXml.AddItem(new Common.XmlFileItemWrite(SaveSettingsDockPanel, null, XML_DemoDataDockPanel));

            // save last files
            writeSyrovioXml.AddItem(new Common.XmlFileItemWrite(SaveLastRecentFile, null, "RecentFileList"));

            // Save general options
            writeSyrovioXml.AddItem(new Common.XmlFileItemWrite(SaveOptions, null, "Options"));

            // Save application options
            writeSyrovioXml.AddItem(new Common.XmlFileItemWrite(SaveApplicationOptions, null, "ApplicationOptions"));
            writeSyrovioXml.WriteFile(fileName);
         }
         catch (Exception e)
         {
            Common.ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.ERROR, Common.LogbookTypes.Logging.ALL, e.ToString());
         }
      }

      public void SaveSettingsDockPanel(Common.XmlWriter writer, Common.XmlFileItemWrite parInfo)
      {
         if (dockPanel != null)
         {
            // Needs writer.Xml to be an XmlTextWriter; any other writer type throws here.
            dockPanel.SaveAsXml((XmlTextWriter)writer.Xml);
         }
      }

      public void SaveSettingFile(Common.XmlWriter writer, Common.XmlFileItemWrite parInfo)
      {
         try
         {
            // as a sub member get the size and the localisation of the program window
            formUtil.WriteWindowSizeXML(writer.Xml);
            // The language is stored as an attribute next to the window size written just above.
            writer.Xml.WriteAttributeString(XML_Language, languageSelection.CurrentLanguage);
         }
         catch
         {
         }
      }

      public void SaveLastRecentFile(Common.XmlWriter writer, Common.XmlFileItemWrite parInfo)
      {
         if (menuUtilLastRecentIcon != null)
         {
            menuUtilLastRecentIcon.WriteXml(writer);
         }
      }

      /// <summary>
      /// Save general application options.
      /// </summary>
      /// <param name="writer">XML writer instance.</param>
      /// <param name="parInfo">Arguments to write informations.</param>
      public void SaveOptions(Common.XmlWriter writer, Common.XmlFileItemWrite parInfo)
      {
         OptionData data = Options.PropOptionData;
         if (data != null)
         {
            StringContainer writeElements = new StringContainer();

            // Copies the current access right in first, so the saved value matches the running
            // state.
            data.userAccessRight.ValidWert = (UInt32)GlobalAccessValue.Access;

            // Write list of what to write
            writeElements.Add("useLan");
            writeElements.Add("backgroundLight");
            writeElements.Add("showOnlyEditDevies");
            writeElements.Add("blinkBackground");
            writeElements.Add("userAccessRight");
            writeElements.Add("startWithOne");
            writeElements.Add("SimplifyTestFunction");
            writeElements.Add("AutoOpenLastFile");


            // Only the names listed above are written; other option fields never reach the file.
            data.SetXmlItemList(writeElements);
            data.WriteXml(writer);
         }
      }

      /// <summary>
      /// Save application options.
      /// </summary>
      /// <param name="writer">XML writer instance.</param>
      /// <param name="parInfo">Arguments to write informations.</param>
      public void SaveApplicationOptions(Common.XmlWriter writer, Common.XmlFileItemWrite parInfo)
      {
         AppApplicationCenter.ApplicationOptions.WriteXml(writer);
      }

      #endregion

      #region Load Settings

      /// <summary>
      /// Load all settings of the program.
      /// </summary>
      /// <param name="fileName">File name.</param>
      /// <param name="parFileMode">Normal or crypt mode.</param>
      /// <param name="parOnlySettings">No panel settings will to read.</param>
      /// <returns>true -&gt; Settings from file was successful</returns>
      public bool LoadSettings(String fileName, Common.XmlMode parFileMode, bool parOnlySettings)
      {
         // Returns true only when the file was read and recognised; a missing or unreadable file
         // gives false.
         bool loadOK = false;

         try
         {
            Common.XmlFileSyrovioRead readSyrovioXml = new Common.XmlFileSyrovioRead();

            // save informatios of the position and size of the form
            readSyrovioXml.AddItem(new Common.XmlFileItemRead(LoadSettingFile, null, XML_DemoDataSettings));
            // save the panel layouts
            if (!parOnlySettings)
            {
               // The layout is skipped on the first pass because panels and the deserializer do
               // not exist yet.
               readSyrovioXml.AddItem(new Common.XmlFileItemRead(LoadSettingsDockPanel, null, XML_DemoDataDockPanel));
            }

            readSyrovioXml.AddItem(new Common.XmlFileItemRead(LoadLastRecentFile, null, "RecentFileList"));

            // Load general options
            readSyrovioXml.AddItem(new Common.XmlFileItemRead(LoadOptions, null, "Options"));

            // Load application options
            readSyrovioXml.AddItem(new Common.XmlFileItemRead(LoadApplicationOptions, null, "ApplicationOptions"));
            // Password and mode must be set before ReadFile; they match SaveSettings.
            readSyrovioXml.Password = T_KeyDemoData_Settings;
            readSyrovioXml.Mode = parFileMode;
            readSyrovioXml.ReadFile(fileName);
            // Success is tested through the OsamXmlFile flag in State, not through the absence of
            // an exception.
            if ((readSyrovioXml.State & Common.XmlFileSyrovioRead.ReadState.OsamXmlFile) == Common.XmlFileSyrovioRead.ReadState.OsamXmlFile)
            {
               loadOK = true;
            }
         }
         catch (Exception e)
         {
            loadOK = false;
            Common.ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.ERROR, Common.LogbookTypes.Logging.FILE, "Loading settings error", e.ToString());
         }

         // Runs even after a failed read, so the access right comes from whatever the option data
         // holds at that point.
         OptionData optionData = Common.Options.PropOptionData;
         if (optionData != null)
         {
            Common.GlobalAccessValue.Access = (Common.AccessRight)optionData.userAccessRight.Wert;
         }

         return (loadOK);
      }

      public void LoadSettingsDockPanel(Common.XmlReader reader, Common.XmlFileItemRead parItemRead)
      {
         try
         {
            bool wasEndTag = false;
            if (parItemRead != null)
            {
               // Reads until the stream ends or the reader reports the end of this item.
               while (!wasEndTag)
               {
                  wasEndTag = !reader.Xml.Read();
                  if (!wasEndTag)
                  {
                     try
                     {
                        switch (reader.Xml.NodeType)
                        {
                           case XmlNodeType.Element:
                              {
                                 switch (reader.Xml.Name)
                                 {
                                    case "DockPanel":
                                       if (dockPanel != null)
                                       {
                                          // Only the DockPanel element is passed on; all other
                                          // nodes are skipped.
                                          dockPanel.LoadFromXml((XmlTextReader)reader.Xml, m_deserializeDockContent);
                                       }
                                       break;

                                    default:
                                       break;
                                 }
                                 break;
                              }
                           default:
                              break;
                        }
                        // An exception on one node is swallowed and reading continues with the
                        // next node.
                        wasEndTag |= reader.isItemEnd();
                     }
                     catch
                     {
                     }
                  }
               }
            }
         }
         catch { }
      }


      public void LoadSettingFile(Common.XmlReader reader, Common.XmlFileItemRead parItemRead)
      {
         try
         {
            if (parItemRead != null)
            {
               // as a sub member get the size and the localisation of the program window
               formUtil.ReadWindowSizeXML(reader.Xml);

               string language = languageSelection.CurrentLanguage;
               // The current language is passed as default, so a file without the attribute keeps
               // it.
               reader.Xml.ReadAttrString(XML_Language, ref language, language);
               languageSelection.CurrentLanguage = language;
            }
         }
         catch (Exception e)
         {
            Common.ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.ERROR, Common.LogbookTypes.Logging.ALL, e.ToString());
         }
      }

      public void LoadLastRecentFile(Common.XmlReader reader, Common.XmlFileItemRead parItemRead)
      {
         if (menuUtilLastRecentIcon != null)
         {
            menuUtilLastRecentIcon.ReadXml(reader);
         }
      }

      /// <summary>
      /// Load general application options.
      /// </summary>
      /// <param name="reader">XML reader instance.</param>
      /// <param name="parItemRead">Arguments to read informations.</param>
      public void LoadOptions(Common.XmlReader reader, Common.XmlFileItemRead parItemRead)
      {
         OptionData data = Options.PropOptionData;
         if (data != null)
         {
            data.ReadXml(reader, parItemRead);
         }
      }

      /// <summary>
      /// Load application options.
      /// </summary>
      /// <param name="reader">XML reader instance.</param>
      /// <param name="parItemRead">Arguments to read informations.</param>
      public void LoadApplicationOptions(Common.XmlReader reader, Common.XmlFileItemRead parItemRead)
      {
         AppApplicationCenter.ApplicationOptions.ReadXml(reader, parItemRead);
      }

      #endregion
   }
}
