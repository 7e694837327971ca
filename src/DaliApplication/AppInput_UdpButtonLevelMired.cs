/*
 * Models a UDP network input with three channels (button, level and mired) for tunable-white light
 * lists, and turns its configuration into Bralatix source lines. InitClass builds a class-wide
 * descriptor list and connect filter once; the constructor triggers it lazily, then creates the
 * per-instance miredShowNumericValue item. During generation, GenerateInit sets feedbackEnable
 * from the connected AppAction_ButtonLevelMired_LightList actions. FeedbackType and
 * FeedbackParameter read that flag, and the LAN-update generators feed them into
 * UdpSendFeedbackLightControlList lines. Mired and level limits come from walking every
 * AppOutput_BL under every AppAction child.
 */
using Common;
using Bralatix;
using System;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DaliApplication
{
  public class AppInput_UdpButtonLevelMired : AppInput_Udp
  {
    #region Variablen/Properties/Methoden

    #region ComType

    /// <summary>
    /// Returns the static filter built in InitClass, so all instances share one filter; it is null
    /// until InitClass has run.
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
        return ComTypeConst.ButtonLevelMired.ToString();
      }
    }

    #endregion ComType

    #region FeedbackType/-Parameter (byte, signed short)

    /// <summary>
    /// Scans every child action that is a mired light list with UDP feedback support. A scene
    /// action sets 6 and a later on/off action cannot lower it, because 1 is only written while the
    /// value is still -1. For example, actions [on/off, scene] give 1 then 6, and [scene, on/off]
    /// stay at 6. With feedback disabled, or no matching action, the result is -1.
    /// </summary>
    public override int FeedbackType
    {
      get {
        if(feedbackEnable.Wert == true) {
          int value = -1;

          for(int actionNr = 0; actionNr < Count; actionNr++) {
            Element element = GetElement(actionNr);

            AppAction_ButtonLevelMired_LightList item = element as AppAction_ButtonLevelMired_LightList;

            if(item != null) {
              if(item.supportUdpFeedback.Wert == true) {
                if(item.UseParameterScene() == true) {
                  value = 6;
                } else if(item.UseParameterLightOff() == true || item.UseParameterLightOn() == true) {
                  // Only the first on/off match sets 1, so a scene found earlier keeps precedence.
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
    /// Unlike FeedbackType, this does not check supportUdpFeedback. The last scene action that has
    /// a light control list wins, and its scene title is looked up as a number; otherwise the
    /// result stays 0.
    /// </summary>
    public override int FeedbackParameter
    {
      get {
        int value = 0;

        if(feedbackEnable.Wert == true) {
          for(int actionNr = 0; actionNr < Count; actionNr++) {
            AppAction_ButtonLevelMired_LightList item = GetElement(actionNr) as AppAction_ButtonLevelMired_LightList;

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

    #region Parameter

    /// <summary>
    /// Mired is the reciprocal of Kelvin, so the lowest mired comes from the highest colour
    /// temperature. For example, 6500 K gives (int)(1e6 / 6500) = 153, with the fraction truncated.
    /// Returns -1 when no output reported limits.
    /// </summary>
    public int MiredMin
    {
      get {
        double minGewollteFarbtemperatur = 0;
        double maxGewollteFarbtemperatur = 0;

        if(CalculateColourTemperatureLimits(ref minGewollteFarbtemperatur, ref maxGewollteFarbtemperatur) == true) {
          return (int)(1.0E6 / maxGewollteFarbtemperatur);
        } else {
          return -1;
        }
      }
    }

    /// <summary>
    /// Collects the largest valid LevelMin across all AppOutput_BL outputs of all child actions,
    /// seeded with 1, so a smaller output minimum never replaces the seed.
    /// </summary>
    public ValidDouble LevelMin
    {
      get {
        ValidDouble value = new ValidDouble();
        value.ValidWert = 1; // Mired Werte können nicht kleiner als dieser Wert sein

        for(int no = 0; no < Count; no++) {
          AppAction item = GetElement(no) as AppAction;

          if(item != null) {
            for(int outputNo = 0; outputNo < item.Count; outputNo++) {
              AppOutput_BL itemOutput = item.GetElement(outputNo) as AppOutput_BL;

              if(itemOutput != null) {
                ValidDouble levelMin = itemOutput.LevelMin;

                if(levelMin != null) {
                  if(levelMin.Valid == true) {
                    // Only reached if the seed left the value invalid; the first valid output
                    // minimum is then taken as is.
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

    /// <summary>
    /// The highest mired comes from the lowest colour temperature. For example, 2700 K gives
    /// (int)(1e6 / 2700) = 370. Returns -1 when CalculateColourTemperatureLimits found no output.
    /// </summary>
    public int MiredMax
    {
      get {
        double minGewollteFarbtemperatur = 0;
        double maxGewollteFarbtemperatur = 0;

        if(CalculateColourTemperatureLimits(ref minGewollteFarbtemperatur, ref maxGewollteFarbtemperatur) == true) {
          return (int)(1.0E6 / minGewollteFarbtemperatur);
        } else {
          return -1;
        }
      }
    }

    public override string TypeName
    {
      get {
        return ("Button/Level/Mired");
      }
    }

    #endregion Parameter

    #endregion Variablen/Properties/Methoden

    #region Konstruktoren

    /// <summary>
    /// Shared by every instance of this class and filled once by InitClass; it must be non-null
    /// before the constructor looks up descriptors in it.
    /// </summary>
    private static DataItemDiscriptorList dataItemList = null;
    public static XmlNameFilter connectXmlNameFilter = null;

    /// <summary>
    /// Per-instance setting created in the constructor from the shared "miredShowNumericValue"
    /// descriptor, and offered in the default property list.
    /// </summary>
    public ValidBool miredShowNumericValue;

    /// <summary>
    /// Idempotent: each part is built only while its static field is still null, so repeated calls
    /// leave the existing lists in place.
    /// </summary>
    public static void InitClass()
    {
      #region dataItemList

      if(dataItemList == null) {
        dataItemList = new DataItemDiscriptorList();

        // The common descriptors are added first, and the mired-specific one is appended after
        // them.
        InitClassDefault(dataItemList);

        #region miredShowNumericValue

        DataItemDiscriptor discriptor;

        discriptor = new DataItemDiscriptor("miredShowNumericValue", "IDS_P_ShowNumericValue", "IDS_C_Default", false);
        discriptor.DataItemEditor = new DataItemEditor_Bool();
        dataItemList.AddItem(discriptor);

        #endregion miredShowNumericValue
      }
      #endregion dataItemList

      #region connectXmlNameFilter

      // Admits only AppAction_ButtonLevelMired_LightList as a connectable action type.
      if(connectXmlNameFilter == null) {
        connectXmlNameFilter = new XmlNameFilter();

        connectXmlNameFilter.Add("AppAction_ButtonLevelMired_LightList");
      }
      #endregion connectXmlNameFilter
    }

    /// <summary>
    /// InitClass must run before InitDefaultPanel and the descriptor lookup below, which both read
    /// dataItemList.
    /// </summary>
    public AppInput_UdpButtonLevelMired()
    {
      if(dataItemList == null) {
        InitClass();
      }
      xmlName = "AppInput_UdpButtonLevelMired";
      name = Resource.GetString("IDS_N_Network") + " Button/Level/Mired";
      propertyGridColorStyleId = 1;

      InitDefaultPanel(dataItemList, false, true);

      // Created after InitDefaultPanel and added to dataItems so it joins the element's other data
      // items. It starts as a valid false.
      miredShowNumericValue = new ValidBool(dataItemList.GetDataItemByName("miredShowNumericValue"), this);
      miredShowNumericValue.ValidWert = false;
      dataItems.Add(miredShowNumericValue);
    }

    #endregion Konstruktoren

    #region ErstelleKopieren

    public override string TitelBase
    {
      get {
        return Resource.GetString("IDS_T_AppTw");
      }
    }

    /// <summary>
    /// Below depth 1 or above deepMax, nothing of this class is added; in every case the base class
    /// still adds its part.
    /// </summary>
    public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
    {
      if(deep <= deepMax && deep > 0) {
        // The default view lists a chosen subset; otherwise every descriptor of this class is
        // added.
        if(onlyDefault == true) {
          AppApplication application = Application;
          // Template-only applications show the title template instead of the plain title.
          if(application != null && application.onlyTemplate.Wert == true) {
            list.AddItem(dataItemList.GetDataItemByName("titleTemplate"));
          } else {
            list.AddItem(dataItemList.GetDataItemByName("titel"));
          }
          list.AddItem(dataItemList.GetDataItemByName("label"));
          list.AddItem(dataItemList.GetDataItemByName("comment"));
          list.AddItem(dataItemList.GetDataItemByName("region"));
          list.AddItem(dataItemList.GetDataItemByName("viewVisible"));
          list.AddItem(dataItemList.GetDataItemByName("lanAccessText"));
          list.AddItem(dataItemList.GetDataItemByName("miredShowNumericValue"));

          // The identifier name is shown only when the application options make valuable data or
          // LAN net details visible.
          if(application != null) {
            if(application.applicationOptions.visibleValuableData.Wert == true || application.applicationOptions.visibleLanNet.Wert == true) {
              list.AddItem(dataItemList.GetDataItemByName("idName"));
            }
          }

          // Index and order appear only for users with developer access.
          if(GlobalAccessValue.CheckAccess(AccessRight.Developer) == true) {
            list.AddItem(dataItemList.GetDataItemByName("index"));
            list.AddItem(dataItemList.GetDataItemByName("order"));
          }
        } else {
          list.AddList(dataItemList);
        }
      }
      base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
    }

    /// <summary>
    /// Builds a fresh instance with a new Guid before the default copy, then optionally renames it
    /// inside the target container.
    /// </summary>
    public override Element MakeClone(string parCopyExtension, Element parSystem)
    {
      AppInput_UdpButtonLevelMired input = new AppInput_UdpButtonLevelMired();
      Guid guid = Guid.NewGuid();
      input.guid.ValidText = guid.ToString();
      MakeCloneDefault(input);

      // In template projects the title template is copied onto the clone.
      if(IsTemplateProject == true) {
        input.titleTemplate.SetValidString = titleTemplate;
      }

      // A null extension leaves the copied title unchanged and skips container lookup.
      if(parCopyExtension != null) {
        AppInputContainer inputContainer = null;

        AppApplication application = parSystem as AppApplication;

        // Uses the target application's input container when cloning into another system;
        // otherwise the container this input belongs to.
        if(application != null) {
          inputContainer = application.inputContainer;
        } else {
          inputContainer = InputContainer;
        }

        if(inputContainer != null) {
          // A valid title template is cleaned and used for automatic titling; otherwise the
          // current title is combined with the copy extension.
          if((titleTemplate != null) && titleTemplate.Valid) {
            string titel = StringUtil.Cleanup(titleTemplate.Text, false, true, true, true);
            inputContainer.AutoTitel(input, titel, Element.TitleSeperator.Blank, true, null);
          } else {
            inputContainer.ChangeTitel(input, StringUtil.MakeCopyString(Titel.Text, parCopyExtension));
          }
        }
      }

      // Runs after titling, so it sees the clone's final title.
      UpdateClone(input);
      return input;
    }

    #endregion ErstelleKopieren 

    #region GenerateCode

    /// <summary>
    /// Turns feedback on when any supporting child action uses light-off or light-on feedback. This
    /// method only ever sets the flag to true.
    /// </summary>
    public override void GenerateInit()
    {
      base.GenerateInit();

      for(int no = 0; no < Count; no++) {
        AppAction_ButtonLevelMired_LightList item = GetElement(no) as AppAction_ButtonLevelMired_LightList;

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
    /// Registers the button, level and mired channels as 0, 1 and 2, in that order. It stops at the
    /// first failure and returns false; parFlagEvent is left untouched.
    /// </summary>
    public override bool GenerateAddEventList(BralatixData bralatixData, ErrorContainer error, ref bool parFlagEvent)
    {
      bool result = true;


      result = GenerateAddEventList_HelperMultiChannel(bralatixData, error, 0, "button");

      if(result == true) {
        result = GenerateAddEventList_HelperMultiChannel(bralatixData, error, 1, "level");

        if(result == true) {
          result = GenerateAddEventList_HelperMultiChannel(bralatixData, error, 2, "mired");
        }
      }

      return result;
    }

    public override bool GenerateFeedbackLanUpdateBralatixExist()
    {
      return (true);
    }

    /// <summary>
    /// For each light control list this emits a send with 1 and 8, then one with 2 and 2. When
    /// FeedbackType is at least 0, it adds a send with 0 and the current type and parameter. Each
    /// send is separated by Delay( 10 ). For example, two lists with FeedbackType 1 give send,
    /// delay, send, delay, send, then delay, send, delay, send, delay, send. Always returns true,
    /// and parTab is not changed.
    /// </summary>
    public override bool GenerateFeedbackLanUpdateAddBralatix(BralatixData bralatixData, ref byte parTab, ErrorContainer error)
    {
      if(feedbackLightControlLists != null) {
        int count = 0;

        for(int index = 0; index < feedbackLightControlLists.Count; index++) {
          AppLightControlList item = feedbackLightControlLists[index] as AppLightControlList;

          if(item != null) {
            string lightListArray = item.GenerateGetArrayName();

            // count is only 0 before the first list, so every later list gets a leading delay and
            // no send follows another directly.
            if(count > 0) {
              bralatixData.AddBralatixSourceLine(parTab, "Delay( 10 )");
            }

            bralatixData.AddBralatixSourceLine(parTab, "UdpSendFeedbackLightControlList( " + lightListArray + "[], " + idName.ToString() + ", " + 1.ToString() + ", " + 8.ToString() + ", " + 0.ToString() + " )");
            count++;
            bralatixData.AddBralatixSourceLine(parTab, "Delay( 10 )");
            bralatixData.AddBralatixSourceLine(parTab, "UdpSendFeedbackLightControlList( " + lightListArray + "[], " + idName.ToString() + ", " + 2.ToString() + ", " + 2.ToString() + ", " + 0.ToString() + " )");
            count++;

            // FeedbackType is re-evaluated here, so the feedbackEnable value set by GenerateInit
            // decides whether this third send appears.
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
    /// Emits only the two fixed sends, each followed by Delay( 10 ), without the FeedbackType send;
    /// always returns true.
    /// </summary>
    public override bool GenerateFeedbackLanUpdateAddBralatix_Channels(BralatixData bralatixData, byte parTab, string parLightListArray, ErrorContainer error)
    {
      bralatixData.AddBralatixSourceLine(parTab, "UdpSendFeedbackLightControlList( " + parLightListArray + "[], " + idName.ToString() + ", " + 1.ToString() + ", " + 8.ToString() + ", " + 0.ToString() + " )");
      bralatixData.AddBralatixSourceLine(parTab, "Delay( 10 )");
      bralatixData.AddBralatixSourceLine(parTab, "UdpSendFeedbackLightControlList( " + parLightListArray + "[], " + idName.ToString() + ", " + 2.ToString() + ", " + 2.ToString() + ", " + 0.ToString() + " )");
      bralatixData.AddBralatixSourceLine(parTab, "Delay( 10 )");
      return (true);
    }


    #endregion GenerateCode

    #region Helper

    /// <summary>
    /// Seeds the range at 1000 to 30000 and passes it by reference through every AppOutput_BL under
    /// every AppAction child, so each output can adjust the bounds in turn.
    /// </summary>
    public bool CalculateColourTemperatureLimits(ref double parMinColourTemp, ref double parMaxColourTemp)
    {
      bool found = false;

      parMinColourTemp = 1000;
      parMaxColourTemp = 30000;

      for(int no = 0; no < Count; no++) {
        AppAction item = GetElement(no) as AppAction;

        if(item != null) {
          for(int outputNo = 0; outputNo < item.Count; outputNo++) {
            AppOutput_BL itemOutput = item.GetElement(outputNo) as AppOutput_BL;

            if(itemOutput != null) {
              // |= keeps visiting every output after the first success. The result is true if any
              // output reported limits.
              found |= itemOutput.CalculateColourTemperatureLimits(ref parMinColourTemp, ref parMaxColourTemp);
            }
          }
        }
      }
      return found;
    }



    #endregion Helper
  }
}
