/*
 * Models a UDP time-slider input that connects only to AppAction_Effect_DayLightSimulation
 * actions. GenerateInit always enables feedback, which makes FeedbackType report 8, while the
 * per-light-list feedback hook writes nothing. Class-wide descriptors and the filter are created
 * once by InitClass, which the constructor calls when needed.
 */
using Common;
using Bralatix;
using System;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DaliApplication
{
  public class AppInput_UdpTimeSlider : AppInput_Udp
  {
    #region Variablen/Properties/Methoden

    #region ComType

    /// <summary>
    /// Shared static filter from InitClass; null before InitClass has run.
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
        return ComTypeConst.TimeSlider.ToString();
      }
    }

    #endregion ComType

    #region FeedbackType/-Parameter (byte, signed short)

    /// <summary>
    /// 8 while feedbackEnable is set, otherwise -1. GenerateInit sets the flag, so during
    /// generation the result is 8.
    /// </summary>
    public override int FeedbackType
    {
      get {
        if(feedbackEnable.Wert == true) {
          return 8;
        } else {
          return -1;
        }
      }
    }

    #endregion FeedbackType/-Parameter (byte, signed short)

    public override string TypeName
    {
      get {
        return ("Time slider");
      }
    }

    #endregion Variablen/Properties/Methoden

    #region Konstruktoren

    /// <summary>
    /// Static descriptor list shared across instances and built once by InitClass.
    /// </summary>
    private static DataItemDiscriptorList dataItemList = null;
    public static XmlNameFilter connectXmlNameFilter = null;

    /// <summary>
    /// Each part is built only if still null, so later calls keep the existing objects.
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

        connectXmlNameFilter.Add("AppAction_Effect_DayLightSimulation");
      }
      #endregion connectXmlNameFilter
    }

    /// <summary>
    /// InitClass must have filled dataItemList before InitDefaultPanel uses it.
    /// </summary>
    public AppInput_UdpTimeSlider()
    {
      if(dataItemList == null) {
        InitClass();
      }
      xmlName = "AppInput_TimeSlider";
      name = "Time Slider";
      usedSignalEventAction = "timeSlider";

      InitDefaultPanel(dataItemList, false, true);
    }

    #endregion Konstruktoren

    #region ErstelleKopieren

    /// <summary>
    /// A fixed literal rather than a resource string, so this base title is the same in every
    /// language.
    /// </summary>
    public override string TitelBase
    {
      get {
        return "TimeSlider";
      }
    }

    /// <summary>
    /// Contributes nothing outside depths 1..deepMax; inside them, either the default subset or the
    /// full list. The base class runs in every case.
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
    /// Fresh Guid for the clone. Renaming happens only with a non-null copy extension, in the
    /// target application's container or else the source's.
    /// </summary>
    public override Element MakeClone(string parCopyExtension, Element parSystem)
    {
      AppInput_UdpTimeSlider input = new AppInput_UdpTimeSlider();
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
    /// Forces feedback on after base initialisation, fixing FeedbackType at 8.
    /// </summary>
    public override void GenerateInit()
    {
      base.GenerateInit();
      feedbackEnable.ValidWert = true;
    }

    /// <summary>
    /// Succeeds without emitting lines, so no feedback code is added to light control lists.
    /// </summary>
    public override bool GenerateFeedbackAddToLightControlList(AppLightControlList parLightControlList, BralatixData bralatixData, byte parTab, string parVariableLevelChanged, ref string parVariableEffectChanged, string parChangeFilterVariable, ErrorContainer error)
    {
      return true;
    }
    #endregion GenerateCode
  }
}
