/*
 * Models a UDP network input with four channels (button, level, rgb and white) for RGBW light
 * lists, and emits Bralatix source lines for its events and LAN feedback. InitClass builds a
 * class-wide descriptor list and a connect filter admitting AppAction_ButtonLevelRgbw_LightList
 * once, triggered lazily by the constructor. GenerateInit enables feedback from child actions cast
 * to AppAction_ButtonLevelRgb_LightList. FeedbackType and FeedbackParameter use the same cast, and
 * their results are appended to the per-list UdpSendFeedbackLightControlList sequence. LevelMin
 * aggregates output minimums across all actions.
 */
using Common;
using Bralatix;
using System;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DaliApplication
{
  public class AppInput_UdpButtonLevelRgbw : AppInput_Udp
  {
    #region Variablen/Properties/Methoden

    #region ComType

    /// <summary>
    /// Returns the shared static filter from InitClass; it is null until InitClass has run.
    /// </summary>
    [Browsable(false)]
    public override XmlNameFilter ConnectXmlNameFilter
    {
      get {
        return connectXmlNameFilter;
      }
    }

    public override string ComType
    {
      get {
        return ComTypeConst.ButtonLevelRgbw.ToString();
      }
    }

    #endregion ComType

    #region FeedbackType/-Parameter (byte, signed short)

    /// <summary>
    /// Only children castable to AppAction_ButtonLevelRgb_LightList with UDP feedback support
    /// count. Any scene action gives 6, and on/off gives 1 only if nothing was set yet, so [on/off,
    /// scene] ends at 6 as [scene, on/off] does. Disabled feedback or no match gives -1.
    /// </summary>
    public override int FeedbackType
    {
      get {
        if(feedbackEnable.Wert == true) {
          int value = -1;

          for(int actionNr = 0; actionNr < Count; actionNr++) {
            Element element = GetElement(actionNr);

            AppAction_ButtonLevelRgb_LightList item = element as AppAction_ButtonLevelRgb_LightList;

            if(item != null) {
              if(item.supportUdpFeedback.Wert == true) {
                if(item.UseParameterScene() == true) {
                  value = 6;
                } else if(item.UseParameterLightOff() == true || item.UseParameterLightOn() == true) {
                  if(value == -1) {
                    value = 1;
                  }
                }
              }
            }
          }

          return value;
        } else {
          return -1;
        }
      }
    }

    /// <summary>
    /// supportUdpFeedback is not checked here. The last scene action with a light control list
    /// supplies the scene number for its scene title; otherwise the result is 0.
    /// </summary>
    public override int FeedbackParameter
    {
      get {
        int value = 0;

        if(feedbackEnable.Wert == true) {
          for(int actionNr = 0; actionNr < Count; actionNr++) {
            AppAction_ButtonLevelRgb_LightList item = GetElement(actionNr) as AppAction_ButtonLevelRgb_LightList;

            if(item != null) {
              if(item.UseParameterScene() == true) {
                if(item.lightControlList != null) {
                  value = item.lightControlList.GetSceneNumber(item.scene.TitelText);
                }
              }
            }
          }
        }
        return value;
      }
    }

    #endregion FeedbackType/-Parameter (byte, signed short)

    #region Verwendete Adressen

    /// <summary>
    /// Returns the largest valid LevelMin over all AppOutput_BL outputs. With no seed, the result
    /// stays invalid when no output has a valid minimum; the first valid one is taken as is, and
    /// later ones only raise it.
    /// </summary>
    public ValidDouble LevelMin
    {
      get {
        ValidDouble value = new ValidDouble();

        for(int no = 0; no < Count; no++) {
          AppAction item = GetElement(no) as AppAction;

          if(item != null) {
            for(int outputNo = 0; outputNo < item.Count; outputNo++) {
              AppOutput_BL itemOutput = item.GetElement(outputNo) as AppOutput_BL;

              if(itemOutput != null) {
                ValidDouble levelMin = itemOutput.LevelMin;

                if(levelMin != null) {
                  if(levelMin.Valid == true) {
                    if(value.Valid == false) {
                      value.ValidWert = levelMin.Wert;
                    } else if(value.Wert < levelMin.Wert) {
                      value.ValidWert = levelMin.Wert;
                    }
                  }
                }
              }
            }
          }
        }
        return value;
      }
    }

    #endregion Verwendete Adressen

    public override string TypeName
    {
      get {
        return ("Button/Level/RGB");
      }
    }

    #endregion Variablen/Properties/Methoden

    #region Konstruktoren

    /// <summary>
    /// Static and shared by all instances; filled once by InitClass and required by the
    /// constructor's InitDefaultPanel call.
    /// </summary>
    private static DataItemDiscriptorList dataItemList = null;
    public static XmlNameFilter connectXmlNameFilter = null;

    /// <summary>
    /// Each part is built only while its field is null, so repeated calls change nothing.
    /// </summary>
    public static void InitClass()
    {
      #region dataItemList

      if(dataItemList == null) {
        dataItemList = new DataItemDiscriptorList();

        InitClassDefault(dataItemList);
      }
      #endregion dataItemList

      #region connectXmlNameFilter

      if(connectXmlNameFilter == null) {
        connectXmlNameFilter = new XmlNameFilter();

        connectXmlNameFilter.Add("AppAction_ButtonLevelRgbw_LightList");
      }
      #endregion connectXmlNameFilter
    }

    /// <summary>
    /// InitClass must have filled dataItemList before InitDefaultPanel reads it.
    /// </summary>
    public AppInput_UdpButtonLevelRgbw()
    {
      if(dataItemList == null) {
        InitClass();
      }
      xmlName = "AppInput_UdpButtonLevelRgbw";
      name = Resource.GetString("IDS_N_Network") + " Button/Level/RGBW";
      propertyGridColorStyleId = 1;

      InitDefaultPanel(dataItemList, false, true);
    }

    #endregion Konstruktoren

    #region ErstelleKopieren

    public override string TitelBase
    {
      get {
        return Resource.GetString("IDS_T_AppRgbw");
      }
    }

    /// <summary>
    /// Adds nothing of this class outside depth 1..deepMax. In the default view the base helper
    /// picks the subset; otherwise the whole list is added. The base class is called in every case.
    /// </summary>
    public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
    {
      if(deep <= deepMax && deep > 0) {
        if(onlyDefault == true) {
          FillDataItemDiscriptorList_Base(list, dataItemList, true, true);
        } else {
          list.AddList(dataItemList);
        }
      }
      base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
    }

    /// <summary>
    /// The clone gets a new Guid before MakeCloneDefault, copies the title template in template
    /// projects, and is renamed only when a copy extension is given.
    /// </summary>
    public override Element MakeClone(string parCopyExtension, Element parSystem)
    {
      AppInput_UdpButtonLevelRgbw input = new AppInput_UdpButtonLevelRgbw();
      Guid guid = Guid.NewGuid();
      input.guid.ValidText = guid.ToString();
      MakeCloneDefault(input);

      if(IsTemplateProject == true) {
        input.titleTemplate.SetValidString = titleTemplate;
      }

      if(parCopyExtension != null) {
        AppInputContainer inputContainer = null;

        AppApplication application = parSystem as AppApplication;

        // A target application supplies its own input container; otherwise the source's container
        // is used.
        if(application != null) {
          inputContainer = application.inputContainer;
        } else {
          inputContainer = InputContainer;
        }

        if(inputContainer != null) {
          // Prefers automatic titling from the cleaned template and falls back to a copy string of
          // the current title.
          if((titleTemplate != null) && titleTemplate.Valid) {
            string titel = StringUtil.Cleanup(titleTemplate.Text, false, true, true, true);
            inputContainer.AutoTitel(input, titel, Element.TitleSeperator.Blank, true, null);
          } else {
            inputContainer.ChangeTitel(input, StringUtil.MakeCopyString(Titel.Text, parCopyExtension));
          }
        }
      }

      UpdateClone(input);
      return input;
    }

    #endregion ErstelleKopieren 

    #region GenerateCode

    /// <summary>
    /// Sets feedbackEnable when any feedback-capable child uses light-off or light-on feedback; it
    /// never clears the flag.
    /// </summary>
    public override void GenerateInit()
    {
      base.GenerateInit();

      for(int no = 0; no < Count; no++) {
        AppAction_ButtonLevelRgb_LightList item = GetElement(no) as AppAction_ButtonLevelRgb_LightList;

        if(item != null) {
          if(item.supportUdpFeedback.Wert == true) {
            if(item.UseParameterLightOff() == true || item.UseParameterLightOnFeedback() == true) {
              feedbackEnable.ValidWert = true;
            }
          }
        }
      }
    }

    /// <summary>
    /// Channels 0 to 3 are registered in order, and the chain stops at the first false result,
    /// which is returned.
    /// </summary>
    public override bool GenerateAddEventList(BralatixData bralatixData, ErrorContainer error, ref bool parFlagEvent)
    {
      bool result = true;


      result = GenerateAddEventList_HelperMultiChannel(bralatixData, error, 0, "button");

      if(result == true) {
        result = GenerateAddEventList_HelperMultiChannel(bralatixData, error, 1, "level");

        if(result == true) {
          result = GenerateAddEventList_HelperMultiChannel(bralatixData, error, 2, "rgb");

          if(result == true) {
            result = GenerateAddEventList_HelperMultiChannel(bralatixData, error, 3, "white");
          }
        }
      }

      return result;
    }

    public override bool GenerateFeedbackLanUpdateBralatixExist()
    {
      return (true);
    }

    /// <summary>
    /// Per light control list this emits sends with 1 and 8, 2 and 3, and 3 and 9, then 0 with
    /// FeedbackType and FeedbackParameter when the type is at least 0. Every send is separated by
    /// Delay( 10 ). Lists without a valid cast are skipped, and the method always returns true.
    /// </summary>
    public override bool GenerateFeedbackLanUpdateAddBralatix(BralatixData bralatixData, ref byte parTab, ErrorContainer error)
    {
      if(feedbackLightControlLists != null) {
        int count = 0;

        for(int index = 0; index < feedbackLightControlLists.Count; index++) {
          AppLightControlList item = feedbackLightControlLists[index] as AppLightControlList;

          if(item != null) {
            string lightListArray = item.GenerateGetArrayName();

            // After the first list, count is above 0, so each following list starts with a delay
            // after the previous list's last send.
            if(count > 0) {
              bralatixData.AddBralatixSourceLine(parTab, "Delay( 10 )");
            }

            bralatixData.AddBralatixSourceLine(parTab, "UdpSendFeedbackLightControlList( " + lightListArray + "[], " + idName.ToString() + ", " + 1.ToString() + ", " + 8.ToString() + ", " + 0.ToString() + " )");
            count++;
            bralatixData.AddBralatixSourceLine(parTab, "Delay( 10 )");
            bralatixData.AddBralatixSourceLine(parTab, "UdpSendFeedbackLightControlList( " + lightListArray + "[], " + idName.ToString() + ", " + 2.ToString() + ", " + 3.ToString() + ", " + 0.ToString() + " )");
            count++;
            bralatixData.AddBralatixSourceLine(parTab, "Delay( 10 )");
            bralatixData.AddBralatixSourceLine(parTab, "UdpSendFeedbackLightControlList( " + lightListArray + "[], " + idName.ToString() + ", " + 3.ToString() + ", " + 9.ToString() + ", " + 0.ToString() + " )");
            count++;

            if(FeedbackType >= 0) {
              bralatixData.AddBralatixSourceLine(parTab, "Delay( 10 )");
              bralatixData.AddBralatixSourceLine(parTab, "UdpSendFeedbackLightControlList( " + lightListArray + "[], " + idName.ToString() + ", " + 0.ToString() + ", " + FeedbackType.ToString() + ", " + FeedbackParameter.ToString() + " )");
            }
          }
        }
      }
      return (true);
    }

    /// <summary>
    /// Emits the three fixed sends, each followed by Delay( 10 ), and no FeedbackType send; always
    /// returns true.
    /// </summary>
    public override bool GenerateFeedbackLanUpdateAddBralatix_Channels(BralatixData bralatixData, byte parTab, string parLightListArray, ErrorContainer error)
    {
      bralatixData.AddBralatixSourceLine(parTab, "UdpSendFeedbackLightControlList( " + parLightListArray + "[], " + idName.ToString() + ", " + 1.ToString() + ", " + 8.ToString() + ", " + 0.ToString() + " )");
      bralatixData.AddBralatixSourceLine(parTab, "Delay( 10 )");
      bralatixData.AddBralatixSourceLine(parTab, "UdpSendFeedbackLightControlList( " + parLightListArray + "[], " + idName.ToString() + ", " + 2.ToString() + ", " + 3.ToString() + ", " + 0.ToString() + " )");
      bralatixData.AddBralatixSourceLine(parTab, "Delay( 10 )");
      bralatixData.AddBralatixSourceLine(parTab, "UdpSendFeedbackLightControlList( " + parLightListArray + "[], " + idName.ToString() + ", " + 3.ToString() + ", " + 9.ToString() + ", " + 0.ToString() + " )");
      bralatixData.AddBralatixSourceLine(parTab, "Delay( 10 )");
      return (true);
    }

    #endregion GenerateCode
  }
}
