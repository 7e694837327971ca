/*
 * Models a UDP regulation-parameter input that connects only to AppAction_Regulation_LightList
 * actions. GenerateInit always enables feedback, so FeedbackType reports 7 once generation has
 * started. The per-light-list feedback hook emits nothing. Class-wide descriptors and the filter
 * are built once by InitClass, which the constructor calls lazily.
 */
using Common;
using Bralatix;
using System;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DaliApplication
{
  public class AppInput_UdpRegulationParameter : AppInput_Udp
  {
    #region Variablen/Properties/Methoden

    #region ComType

    /// <summary>
    /// Shared static filter from InitClass; null until InitClass has run.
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
        return ComTypeConst.RegulationParameter.ToString();
      }
    }

    #endregion ComType

    #region FeedbackType/-Parameter (byte, signed short)

    /// <summary>
    /// Returns 7 whenever feedbackEnable is set and -1 otherwise. After GenerateInit it is always
    /// 7.
    /// </summary>
    public override int FeedbackType
    {
      get {
        if(feedbackEnable.Wert == true) {
          return 7;
        } else {
          return -1;
        }
      }
    }

    #endregion FeedbackType/-Parameter (byte, signed short)

    public override string TypeName
    {
      get {
        return (Resource.GetString("IDS_P_ReferenceRegulationParameter"));
      }
    }

    #endregion Variablen/Properties/Methoden

    #region Konstruktoren

    /// <summary>
    /// Static descriptor list shared by all instances and filled once by InitClass.
    /// </summary>
    private static DataItemDiscriptorList dataItemList = null;
    public static XmlNameFilter connectXmlNameFilter = null;

    /// <summary>
    /// Builds each static part only while it is still null, so calling it again has no effect.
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

        connectXmlNameFilter.Add("AppAction_Regulation_LightList");
      }
      #endregion connectXmlNameFilter
    }

    /// <summary>
    /// InitClass has to run before InitDefaultPanel, which reads dataItemList. The XML name set
    /// here differs from the class name.
    /// </summary>
    public AppInput_UdpRegulationParameter()
    {
      if(dataItemList == null) {
        InitClass();
      }
      xmlName = "AppInput_RegulationParameter";
      name = "Regulation Parameter";
      usedSignalEventAction = "regulationParameter";

      InitDefaultPanel(dataItemList, false, true);
    }

    #endregion Konstruktoren

    #region ErstelleKopieren

    public override string TitelBase
    {
      get {
        return Resource.GetString("IDS_T_ComTypeRegulationParameter");
      }
    }

    /// <summary>
    /// Adds this class's descriptors only for depths 1..deepMax, either the default subset or the
    /// whole list; the base class is called regardless.
    /// </summary>
    public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
    {
      if(deep <= deepMax && deep > 0) {
        if(onlyDefault == true) {
          FillDataItemDiscriptorList_Base(list, dataItemList, false, true);
        } else {
          list.AddList(dataItemList);
        }
      }
      base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
    }

    /// <summary>
    /// Unlike the button/level inputs, no title template is copied. A copy extension only renames
    /// the clone within the target application's container, or the source's own container.
    /// </summary>
    public override Element MakeClone(string parCopyExtension, Element parSystem)
    {
      AppInput_UdpRegulationParameter input = new AppInput_UdpRegulationParameter();
      Guid guid = Guid.NewGuid();
      input.guid.ValidText = guid.ToString();
      MakeCloneDefault(input);

      if(parCopyExtension != null) {
        AppInputContainer inputContainer = null;

        AppApplication application = parSystem as AppApplication;

        if(application != null) {
          inputContainer = application.inputContainer;
        } else {
          inputContainer = InputContainer;
        }

        if(inputContainer != null) {
          inputContainer.ChangeTitel(input, StringUtil.MakeCopyString(Titel.Text, parCopyExtension));
        }
      }

      UpdateClone(input);
      return input;
    }

    #endregion ErstelleKopieren 

    #region GenerateCode

    /// <summary>
    /// Forces feedback on after the base initialisation, so FeedbackType becomes 7.
    /// </summary>
    public override void GenerateInit()
    {
      base.GenerateInit();
      feedbackEnable.ValidWert = true;
    }

    /// <summary>
    /// Reports success without writing any lines, so light control lists get no feedback code from
    /// this input.
    /// </summary>
    public override bool GenerateFeedbackAddToLightControlList(AppLightControlList parLightControlList, BralatixData bralatixData, byte parTab, string parVariableLevelChanged, ref string parVariableEffectChanged, string parChangeFilterVariable, ErrorContainer error)
    {
      return true;
    }
    #endregion GenerateCode
  }
}
