/*
 * Models a UDP state input that can be connected to AppAction_LeadingLevel_LightList or
 * AppAction_UdpState_StateVariableContol actions. Class-wide descriptors and the connect filter
 * are built once by InitClass, called lazily from the constructor. Cloning gives the copy a new
 * Guid and, when an extension is given, renames it in the relevant input container. Feedback type
 * and code generation are left to the base class.
 */
using Common;
using Bralatix;
using System;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DaliApplication
{
  public class AppInput_UdpState : AppInput_Udp
  {
    #region Variablen/Properties/Methoden

    #region ComType

    /// <summary>
    /// Returns the shared static filter; it stays null until InitClass has run.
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
        return ComTypeConst.State.ToString();
      }
    }

    #endregion ComType

    #endregion Variablen/Properties/Methoden

    #region Konstruktoren

    /// <summary>
    /// Shared by every instance and filled once; the constructor needs it before InitDefaultPanel.
    /// </summary>
    private static DataItemDiscriptorList dataItemList = null;
    public static XmlNameFilter connectXmlNameFilter = null;

    public static void InitClass()
    {
      #region dataItemList

      if(dataItemList == null) {
        dataItemList = new DataItemDiscriptorList();

        InitClassDefault(dataItemList);
      }
      #endregion dataItemList

      #region connectXmlNameFilter

      // Two action types are admitted, in contrast to the single type of the other UDP inputs.
      if(connectXmlNameFilter == null) {
        connectXmlNameFilter = new XmlNameFilter();

        connectXmlNameFilter.Add("AppAction_LeadingLevel_LightList");
        connectXmlNameFilter.Add("AppAction_UdpState_StateVariableContol");
      }
      #endregion connectXmlNameFilter
    }

    /// <summary>
    /// Passes true, false to InitDefaultPanel, where the other UDP inputs pass false, true.
    /// </summary>
    public AppInput_UdpState()
    {
      if(dataItemList == null) {
        InitClass();
      }
      xmlName = "AppInput_UdpState";
      name = "State";
      propertyGridColorStyleId = 1;

      InitDefaultPanel(dataItemList, true, false);
    }

    #endregion Konstruktoren

    #region ErstelleKopieren

    public override string TitelBase
    {
      get {
        return Resource.GetString("IDS_T_State");
      }
    }

    /// <summary>
    /// Within depths 1..deepMax, adds either the default subset or all descriptors; the base class
    /// always adds its own.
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
    /// The clone gets a fresh Guid. Only a non-null copy extension triggers renaming, in the target
    /// application's container if parSystem is one, or else in the source's container.
    /// </summary>
    public override Element MakeClone(string parCopyExtension, Element parSystem)
    {
      AppInput_UdpState input = new AppInput_UdpState();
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
  }
}
