/*
 * Defines a KNX light action that keeps one set of settings for the "on" telegram and one for the
 * "off" telegram, plus a long-press dimming mode. It turns those settings into event lists for the
 * Bralatix light-control script. A static descriptor table is built once and shared by all
 * instances. Each instance adds its own scene pickers and binds its Valid* fields to the
 * descriptors by name. FillDataItemDiscriptorList shows only the settings that fit the current
 * choices. SetLightControlList must run before GenerateAddInitBralatix_Declaration, and
 * GenerateAddEventList writes the on/off and dimming event lists.
 */
using System;
using System.Collections.Generic;
using Common;
using Bralatix;

namespace DaliApplication
{
  /// <summary>
  /// Mirrors every "on" setting with an "off" setting. Generation emits the first set in the If
  /// branch and the second set in the Else branch.
  /// </summary>
  public class AppAction_Knx_LightList : AppAction
  {
    #region class

    /// <summary>
    /// Shared descriptor table for all instances, filled lazily by InitClass. The editors attached
    /// here, including the option lists whose enable flags FillDataItemDiscriptorList changes, are
    /// reached through each instance's dataItemList.
    /// </summary>
    private static DataItemDiscriptorList dataItemListClass;

    /// <summary>
    /// Builds the static descriptor table once; later calls find it non-null and return at once.
    /// Every name added here must match a GetDataItemByName call in the constructor or in
    /// FillDataItemDiscriptorList, or that lookup gets nothing for the name.
    /// </summary>
    public static void InitClass()
    {
      if (dataItemListClass == null)
      {
        DataItemDiscriptor newDiscriptor = null;
        DataItemEditor_ListToString listEditor = null;
        dataItemListClass = new DataItemDiscriptorList();
        // The guid, titel and toString descriptors come first and carry no editor.
        dataItemListClass.list.Add(new DataItemDiscriptor("guid", 150));
        dataItemListClass.list.Add(new DataItemDiscriptor("titel", "IDS_Title", 150));
        dataItemListClass.list.Add(new DataItemDiscriptor("toString", 150));

        // The function descriptor gets a list editor with no entries added here.
        newDiscriptor = new DataItemDiscriptor("function", "IDS_Function", "IDS_C_Default", TypeTranslation.ByList);
        listEditor = new DataItemEditor_ListToString(true);
        newDiscriptor.DataItemEditor = listEditor;
        dataItemListClass.AddItem(newDiscriptor);
        // The fade-time list is filled by the editor's own FillListForFadeTime, not by AddItem
        // calls.
        newDiscriptor = new DataItemDiscriptor("fadeTime", "IDS_P_FadeTime", "IDS_C_Default", 75);
        listEditor = new DataItemEditor_ListToString(true);
        listEditor.FillListForFadeTime();
        newDiscriptor.DataItemEditor = listEditor;
        dataItemListClass.list.Add(newDiscriptor);

        // Options for the "on" telegram. FillDataItemDiscriptorList later enables or disables
        // several of these keys by name, so renaming a key here means renaming it there and in the
        // generation helpers too.
        newDiscriptor = new DataItemDiscriptor("switchOn", "IDS_P_SwitchOn", "IDS_C_SwitchOn", TypeTranslation.ByList);
        listEditor = new DataItemEditor_ListToString(true);
        newDiscriptor.DataItemEditor = listEditor;
        listEditor.AddItem("nothing", "IDS_V_Nothing");
        listEditor.AddItem("off", "IDS_Off");
        listEditor.AddItem("goToLevel", "IDS_V_GoToLevel");
        listEditor.AddItem("goToLevelVariable", "IDS_V_GoToLevelVariable");
        listEditor.AddItem("goToLastLevel", "IDS_V_GoToLastLevel");
        listEditor.AddItem("goToScene", "IDS_V_GoToScene");
        listEditor.AddItem("goToColourTemperature", "IDS_V_GoToColourTemperature");
        listEditor.AddItem("goToColourTemperatureAndLevel", "IDS_V_GoToColourTemperatureAndLevel");
        listEditor.AddItem("goToColour", "IDS_V_GoToColour");
        listEditor.AddItem("goToColourAndLevel", "IDS_V_GoToColourAndLevel");
        listEditor.AddItem("startRegulation", "IDS_V_StartRegulation");
        listEditor.AddItem("startRegulationScaled", "IDS_V_StartRegulationScaled");
        listEditor.AddItem("scale", "IDS_V_Scale");
        listEditor.AddItem("setRegulationValue", "IDS_V_SetRegulationValue");
        listEditor.AddItem("SetLastLevel", "IDS_V_SetLastLevel");
        listEditor.AddItem("StoreLightLevel", "IDS_StoreLightLevel");
        listEditor.AddItem("StoreLightLevelAndUpdate", "IDS_V_StoreLevelVariableAndUpdate");
        listEditor.AddItem("StartEffect", "IDS_V_StartEffect");
        listEditor.AddItem("StopEffect", "IDS_V_StopEffect");
        dataItemListClass.list.Add(newDiscriptor);
        // Level in percent, limited by the editor to 1..100. It is shown when the chosen action
        // needs a brightness value.
        newDiscriptor = new DataItemDiscriptor("levelOn", "IDS_P_Level", "IDS_C_SwitchOn", 75);
        newDiscriptor.DataItemEditor = new DataItemEditor_Number(1, 100, DataItemEditor_Number.TypeResolution.Level, "%");
        dataItemListClass.list.Add(newDiscriptor);
        // PIR behaviour offered when the "on" action is "off". Other actions use the timer and
        // light-ignore flags below.
        newDiscriptor = new DataItemDiscriptor("pirConnectionOn", "IDS_P_PirConnection", "IDS_C_MovementDetectionSwitchOn", TypeTranslation.ByList);
        listEditor = new DataItemEditor_ListToString(true);
        newDiscriptor.DataItemEditor = listEditor;
        listEditor.AddItem("pir_Disabled", "IDS_V_PirDisabled");
        listEditor.AddItem("pir_Enabled_30s", "IDS_V_PirEnabled30s");
        listEditor.AddItem("pir_Enabled", "IDS_V_PirEnabled");
        dataItemListClass.list.Add(newDiscriptor);
        newDiscriptor = new DataItemDiscriptor("pirTimerEnabledOn", "IDS_P_PirTimerEnabled", "IDS_C_MovementDetectionSwitchOn", 75);
        newDiscriptor.DataItemEditor = new DataItemEditor_Bool();
        dataItemListClass.list.Add(newDiscriptor);
        newDiscriptor = new DataItemDiscriptor("pirLightIgnoreOn", "IDS_P_PirLightIgnore", "IDS_C_MovementDetectionSwitchOn", 75);
        newDiscriptor.DataItemEditor = new DataItemEditor_Bool();
        dataItemListClass.list.Add(newDiscriptor);
        // Decides whether the "on" telegram enables, disables or leaves the effect unchanged. It
        // is only offered when an effect is connected.
        newDiscriptor = new DataItemDiscriptor("effectEnableOn", "IDS_P_EffectEnable", "IDS_C_SwitchOn", false);
        listEditor = new DataItemEditor_ListToString(true);
        newDiscriptor.DataItemEditor = listEditor;
        listEditor.AddItem("unchange", "IDS_V_Unchange");
        listEditor.AddItem("enable", "IDS_V_Enable");
        listEditor.AddItem("disable", "IDS_V_Disable");
        dataItemListClass.list.Add(newDiscriptor);
        newDiscriptor = new DataItemDiscriptor("regulationValueOn", "IDS_ReferenceRegulationValue", "IDS_C_SwitchOn", 75);
        // The reference regulation value is limited to 10..100 percent, while the level above
        // allows 1..100.
        newDiscriptor.DataItemEditor = new DataItemEditor_Number(10, 100, DataItemEditor_Number.TypeResolution.Decimals_0, "%");
        dataItemListClass.list.Add(newDiscriptor);
        newDiscriptor = new DataItemDiscriptor("colourTemperatureOn", "IDS_P_ColorTemperature", "IDS_C_SwitchOn", 75);
        // Colour temperature in kelvin, limited by the editor to 2000..10000.
        newDiscriptor.DataItemEditor = new DataItemEditor_Number(2000, 10000, DataItemEditor_Number.TypeResolution.Decimals_0, "K");
        dataItemListClass.list.Add(newDiscriptor);
        newDiscriptor = new DataItemDiscriptor("rgbOn", "IDS_P_Rgb", "IDS_C_SwitchOn", 75);
        newDiscriptor.DataItemEditor = new DataItemEditor_RGB();
        dataItemListClass.list.Add(newDiscriptor);
        // Six mood choices. They are shown only after HelperUpdateMoodControl accepts the
        // descriptor.
        newDiscriptor = new DataItemDiscriptor("effectMoodOn", "IDS_P_EffectMood", "IDS_C_SwitchOn", TypeTranslation.ByList);
        listEditor = new DataItemEditor_ListToString(true);
        newDiscriptor.DataItemEditor = listEditor;
        listEditor.AddItem("mood_A", "IDS_V_Mood_A");
        listEditor.AddItem("mood_B", "IDS_V_Mood_B");
        listEditor.AddItem("mood_C", "IDS_V_Mood_C");
        listEditor.AddItem("mood_D", "IDS_V_Mood_D");
        listEditor.AddItem("mood_E", "IDS_V_Mood_E");
        listEditor.AddItem("mood_F", "IDS_V_Mood_F");
        dataItemListClass.list.Add(newDiscriptor);

        // The "off" block repeats the "on" block key for key, with the suffix "Off" and the
        // switch-off category. The two lists must stay the same, because the same enable logic
        // runs on both.
        newDiscriptor = new DataItemDiscriptor("switchOff", "IDS_P_SwitchOff", "IDS_C_SwitchOff", TypeTranslation.ByList);
        listEditor = new DataItemEditor_ListToString(true);
        newDiscriptor.DataItemEditor = listEditor;
        listEditor.AddItem("nothing", "IDS_V_Nothing");
        listEditor.AddItem("off", "IDS_Off");
        listEditor.AddItem("goToLevel", "IDS_V_GoToLevel");
        listEditor.AddItem("goToLevelVariable", "IDS_V_GoToLevelVariable");
        listEditor.AddItem("goToLastLevel", "IDS_V_GoToLastLevel");
        listEditor.AddItem("goToScene", "IDS_V_GoToScene");
        listEditor.AddItem("goToColourTemperature", "IDS_V_GoToColourTemperature");
        listEditor.AddItem("goToColourTemperatureAndLevel", "IDS_V_GoToColourTemperatureAndLevel");
        listEditor.AddItem("goToColour", "IDS_V_GoToColour");
        listEditor.AddItem("goToColourAndLevel", "IDS_V_GoToColourAndLevel");
        listEditor.AddItem("startRegulation", "IDS_V_StartRegulation");
        listEditor.AddItem("startRegulationScaled", "IDS_V_StartRegulationScaled");
        listEditor.AddItem("scale", "IDS_V_Scale");
        listEditor.AddItem("setRegulationValue", "IDS_V_SetRegulationValue");
        listEditor.AddItem("SetLastLevel", "IDS_V_SetLastLevel");
        listEditor.AddItem("StoreLightLevel", "IDS_StoreLightLevel");
        listEditor.AddItem("StoreLightLevelAndUpdate", "IDS_V_StoreLevelVariableAndUpdate");
        listEditor.AddItem("StartEffect", "IDS_V_StartEffect");
        listEditor.AddItem("StopEffect", "IDS_V_StopEffect");
        dataItemListClass.list.Add(newDiscriptor);
        newDiscriptor = new DataItemDiscriptor("levelOff", "IDS_P_Level", "IDS_C_SwitchOff", 75);
        newDiscriptor.DataItemEditor = new DataItemEditor_Number(1, 100, DataItemEditor_Number.TypeResolution.Level, "%");
        dataItemListClass.list.Add(newDiscriptor);
        newDiscriptor = new DataItemDiscriptor("pirConnectionOff", "IDS_P_PirConnection", "IDS_C_MovementDetectionSwitchOff", TypeTranslation.ByList);
        listEditor = new DataItemEditor_ListToString(true);
        newDiscriptor.DataItemEditor = listEditor;
        listEditor.AddItem("pir_Disabled", "IDS_V_PirDisabled");
        listEditor.AddItem("pir_Enabled_30s", "IDS_V_PirEnabled30s");
        listEditor.AddItem("pir_Enabled", "IDS_V_PirEnabled");
        dataItemListClass.list.Add(newDiscriptor);
        newDiscriptor = new DataItemDiscriptor("pirTimerEnabledOff", "IDS_P_PirTimerEnabled", "IDS_C_MovementDetectionSwitchOff", 75);
        newDiscriptor.DataItemEditor = new DataItemEditor_Bool();
        dataItemListClass.list.Add(newDiscriptor);
        newDiscriptor = new DataItemDiscriptor("pirLightIgnoreOff", "IDS_P_PirLightIgnore", "IDS_C_MovementDetectionSwitchOff", 75);
        newDiscriptor.DataItemEditor = new DataItemEditor_Bool();
        dataItemListClass.list.Add(newDiscriptor);
        newDiscriptor = new DataItemDiscriptor("effectEnableOff", "IDS_P_EffectEnable", "IDS_C_SwitchOff", false);
        listEditor = new DataItemEditor_ListToString(true);
        newDiscriptor.DataItemEditor = listEditor;
        listEditor.AddItem("unchange", "IDS_V_Unchange");
        listEditor.AddItem("enable", "IDS_V_Enable");
        listEditor.AddItem("disable", "IDS_V_Disable");
        dataItemListClass.list.Add(newDiscriptor);
        newDiscriptor = new DataItemDiscriptor("regulationValueOff", "IDS_ReferenceRegulationValue", "IDS_C_SwitchOff", 75);
        newDiscriptor.DataItemEditor = new DataItemEditor_Number(10, 100, DataItemEditor_Number.TypeResolution.Decimals_0, "%");
        dataItemListClass.list.Add(newDiscriptor);
        newDiscriptor = new DataItemDiscriptor("colourTemperatureOff", "IDS_P_ColorTemperature", "IDS_C_SwitchOff", 75);
        newDiscriptor.DataItemEditor = new DataItemEditor_Number(2000, 10000, DataItemEditor_Number.TypeResolution.Decimals_0, "K");
        dataItemListClass.list.Add(newDiscriptor);
        newDiscriptor = new DataItemDiscriptor("rgbOff", "IDS_P_Rgb", "IDS_C_SwitchOff", 75);
        newDiscriptor.DataItemEditor = new DataItemEditor_RGB();
        dataItemListClass.list.Add(newDiscriptor);
        newDiscriptor = new DataItemDiscriptor("effectMoodOff", "IDS_P_EffectMood", "IDS_C_SwitchOff", TypeTranslation.ByList);
        listEditor = new DataItemEditor_ListToString(true);
        newDiscriptor.DataItemEditor = listEditor;
        listEditor.AddItem("mood_A", "IDS_V_Mood_A");
        listEditor.AddItem("mood_B", "IDS_V_Mood_B");
        listEditor.AddItem("mood_C", "IDS_V_Mood_C");
        listEditor.AddItem("mood_D", "IDS_V_Mood_D");
        listEditor.AddItem("mood_E", "IDS_V_Mood_E");
        listEditor.AddItem("mood_F", "IDS_V_Mood_F");
        dataItemListClass.list.Add(newDiscriptor);
        // Belongs to the extended category. It is never added in the onlyDefault branch of
        // FillDataItemDiscriptorList, so it appears only when the whole list is requested.
        newDiscriptor = new DataItemDiscriptor("supportDisplayValue", "IDS_P_SupportFedback", "IDS_C_Extended", 75);
        newDiscriptor.DataItemEditor = new DataItemEditor_Bool();
        dataItemListClass.list.Add(newDiscriptor);

        // Scale percent for the "scale" and "startRegulationScaled" actions, limited to 1..99.
        newDiscriptor = new DataItemDiscriptor("scaleOn", "IDS_P_Scale", "IDS_C_SwitchOn", 75);
        newDiscriptor.DataItemEditor = new DataItemEditor_Number(1, 99, DataItemEditor_Number.TypeResolution.Decimals_0, "%");
        dataItemListClass.list.Add(newDiscriptor);
        newDiscriptor = new DataItemDiscriptor("scaleOff", "IDS_P_Scale", "IDS_C_SwitchOff", 75);
        newDiscriptor.DataItemEditor = new DataItemEditor_Number(1, 99, DataItemEditor_Number.TypeResolution.Decimals_0, "%");
        dataItemListClass.list.Add(newDiscriptor);
        // Offered only when a condition is connected, see IsConditionConnected in
        // FillDataItemDiscriptorList.
        newDiscriptor = new DataItemDiscriptor("onlyInCondition", "IDS_OnlyInCondition", "IDS_C_Extended", 75);
        newDiscriptor.DataItemEditor = new DataItemEditor_Bool();
        dataItemListClass.list.Add(newDiscriptor);

        // Like supportDisplayValue, this is left out of the onlyDefault selection.
        newDiscriptor = new DataItemDiscriptor("enableDimming", "IDS_P_EnableDimming", "IDS_C_4BitDimming", 75);
        newDiscriptor.DataItemEditor = new DataItemEditor_Bool();
        dataItemListClass.list.Add(newDiscriptor);
        
        // Long-press dimming mode for the 4-bit telegram. Its mired and RGB entries are switched
        // on or off by device support in FillDataItemDiscriptorList.
        newDiscriptor = new DataItemDiscriptor("longAction", "IDS_P_LongAction", "IDS_C_4BitDimming", false);
        listEditor = new DataItemEditor_ListToString(true);
        newDiscriptor.DataItemEditor = listEditor;
        listEditor.AddItem("nothing", "IDS_V_Nothing");
        listEditor.AddItem("dimming", "IDS_V_Dimming");
        listEditor.AddItem("dimmingMired", "IDS_V_DimmingMired");
        listEditor.AddItem("dimmingRgbCircle", "IDS_V_DimmingRgbCircle");
        listEditor.AddItem("dimmingRgbCircleWhite", "IDS_V_DimmingRgbCircleWhite");
        listEditor.AddItem("dimmingRed", "IDS_V_DimmingRed");
        listEditor.AddItem("dimmingGreen", "IDS_V_DimmingGreen");
        listEditor.AddItem("dimmingBlue", "IDS_V_DimmingBlue");
        dataItemListClass.list.Add(newDiscriptor);

        // Debug name descriptor with no editor attached.
        newDiscriptor = new DataItemDiscriptor("debugEventListName", "IDS_P_DebugEventListName", "IDS_C_Debug", true);
        dataItemListClass.list.Add(newDiscriptor);
      }
    }
    #endregion

    #region contructor
    /// <summary>
    /// Per-instance descriptor list: the shared table plus sceneOn and sceneOff, whose editors are
    /// tied to this instance.
    /// </summary>
    private DataItemDiscriptorList dataItemList;

    /// <summary>
    /// Builds the instance, binds every setting field to its descriptor and sets the defaults. Each
    /// bound field is also put into dataItems.
    /// </summary>
    public AppAction_Knx_LightList() : 
      base()
    {
      DataItemDiscriptor newDiscriptor = null;

      // InitClass has to run before dataItemList is built, because the list is made from
      // dataItemListClass.
      InitClass();

      // The scene descriptors are made per instance, not in the static table, because
      // DataItemEditor_AppSzene is given this action.
      if (dataItemList == null)
      {
        dataItemList = new DataItemDiscriptorList(dataItemListClass);
        newDiscriptor = new DataItemDiscriptor("sceneOn", "IDS_P_Scene", "IDS_C_SwitchOn", 150);
        newDiscriptor.DataItemEditor = new DataItemEditor_AppSzene(this, true);
        dataItemList.list.Add(newDiscriptor);
        newDiscriptor = new DataItemDiscriptor("sceneOff", "IDS_P_Scene", "IDS_C_SwitchOff", 150);
        newDiscriptor.DataItemEditor = new DataItemEditor_AppSzene(this, true);
        dataItemList.list.Add(newDiscriptor);
      }
      // xmlName is the element type key, and name is the resource ID for the display name.
      xmlName = "AppAction_Knx_LightList";
      name = "IDS_N_ActionKnxLightList";
      // Each field is looked up by descriptor name, so the string must match a name added in
      // InitClass or in the scene block above.
      guid = new ValidString(dataItemList.GetDataItemByName("guid"), this);
      dataItems.Add(guid);
      titel = new ValidString(dataItemList.GetDataItemByName("titel"), this);
      dataItems.Add(titel);
      // The default fade time "default" does not come from this file's own lists; it relies on
      // FillListForFadeTime.
      fadeTime = new ValidString(dataItemList.GetDataItemByName("fadeTime"), this);
      fadeTime.ValidText = "default";
      dataItems.Add(fadeTime);

      // With the defaults, "on" goes to level 100 and "off" switches off, PIR stays enabled, and
      // the effect is left unchanged.
      switchOn = new ValidString(dataItemList.GetDataItemByName("switchOn"), this);
      switchOn.ValidText = "goToLevel";
      dataItems.Add(switchOn);
      levelOn = new ValidDouble(dataItemList.GetDataItemByName("levelOn"), this);
      levelOn.ValidWert = 100;
      dataItems.Add(levelOn);
      sceneOn = new ValidElement(dataItemList.GetDataItemByName("sceneOn"), this);
      dataItems.Add(sceneOn);
      scaleOn = new ValidDouble(dataItemList.GetDataItemByName("scaleOn"), this);
      scaleOn.ValidWert = 50;
      dataItems.Add(scaleOn);
      pirConnectionOn = new ValidString(dataItemList.GetDataItemByName("pirConnectionOn"), this);
      pirConnectionOn.ValidText = "pir_Enabled";
      dataItems.Add(pirConnectionOn);
      pirTimerEnabledOn = new ValidBool(dataItemList.GetDataItemByName("pirTimerEnabledOn"), this);
      pirTimerEnabledOn.ValidWert = false;
      dataItems.Add(pirTimerEnabledOn);
      pirLightIgnoreOn = new ValidBool(dataItemList.GetDataItemByName("pirLightIgnoreOn"), this);
      pirLightIgnoreOn.ValidWert = false;
      dataItems.Add(pirLightIgnoreOn);
      effectEnableOn = new ValidString(dataItemList.GetDataItemByName("effectEnableOn"), this);
      effectEnableOn.ValidText = "unchange";
      dataItems.Add(effectEnableOn);
      regulationValueOn = new ValidDouble(dataItemList.GetDataItemByName("regulationValueOn"), this);
      regulationValueOn.ValidWert = 80;
      dataItems.Add(regulationValueOn);
      colourTemperatureOn = new ValidDouble(dataItemList.GetDataItemByName("colourTemperatureOn"), this);
      colourTemperatureOn.ValidWert = 3000;
      dataItems.Add(colourTemperatureOn);
      rgbOn = new ValidUInt32(dataItemList.GetDataItemByName("rgbOn"), this);
      rgbOn.ValidWert = 0x00FF0000;
      dataItems.Add(rgbOn);
      effectMoodOn = new ValidString(dataItemList.GetDataItemByName("effectMoodOn"), this);
      effectMoodOn.ValidText = "mood_A";
      dataItems.Add(effectMoodOn);

      // The defaults for the off side differ from the on side only in switch action ("off") and
      // level (50).
      switchOff = new ValidString(dataItemList.GetDataItemByName("switchOff"), this);
      switchOff.ValidText = "off";
      dataItems.Add(switchOff);
      levelOff = new ValidDouble(dataItemList.GetDataItemByName("levelOff"), this);
      levelOff.ValidWert = 50;
      dataItems.Add(levelOff);
      sceneOff = new ValidElement(dataItemList.GetDataItemByName("sceneOff"), this);
      dataItems.Add(sceneOff);
      scaleOff = new ValidDouble(dataItemList.GetDataItemByName("scaleOff"), this);
      scaleOff.ValidWert = 50;
      dataItems.Add(scaleOff);
      pirConnectionOff = new ValidString(dataItemList.GetDataItemByName("pirConnectionOff"), this);
      pirConnectionOff.ValidText = "pir_Enabled";
      dataItems.Add(pirConnectionOff);
      pirTimerEnabledOff = new ValidBool(dataItemList.GetDataItemByName("pirTimerEnabledOff"), this);
      pirTimerEnabledOff.ValidWert = false;
      dataItems.Add(pirTimerEnabledOff);
      pirLightIgnoreOff = new ValidBool(dataItemList.GetDataItemByName("pirLightIgnoreOff"), this);
      pirLightIgnoreOff.ValidWert = false;
      dataItems.Add(pirLightIgnoreOff);
      effectEnableOff = new ValidString(dataItemList.GetDataItemByName("effectEnableOff"), this);
      effectEnableOff.ValidText = "unchange";
      dataItems.Add(effectEnableOff);
      regulationValueOff = new ValidDouble(dataItemList.GetDataItemByName("regulationValueOff"), this);
      regulationValueOff.ValidWert = 80;
      dataItems.Add(regulationValueOff);
      colourTemperatureOff = new ValidDouble(dataItemList.GetDataItemByName("colourTemperatureOff"), this);
      colourTemperatureOff.ValidWert = 3000;
      dataItems.Add(colourTemperatureOff);
      rgbOff = new ValidUInt32(dataItemList.GetDataItemByName("rgbOff"), this);
      rgbOff.ValidWert = 0x00FF0000;
      dataItems.Add(rgbOff);
      effectMoodOff = new ValidString(dataItemList.GetDataItemByName("effectMoodOff"), this);
      effectMoodOff.ValidText = "mood_A";
      dataItems.Add(effectMoodOff);

      onlyInCondition = new ValidBool(dataItemList.GetDataItemByName("onlyInCondition"), this);
      onlyInCondition.ValidWert = false;
      dataItems.Add(onlyInCondition);

      // longAction defaults to "dimming", so a new action emits a 4-bit event list unless the user
      // picks "nothing".
      longAction = new ValidString(dataItemList.GetDataItemByName("longAction"), this);
      longAction.ValidText = "dimming";
      dataItems.Add(longAction);
    }
    #endregion


    /// <summary>
    /// A fixed base title, independent of the user title in titel.
    /// </summary>
    public override string TitelBase
    {
      get
      {
        return ("KNX-Function");
      }
    }

    #region dataItems
    /// <summary>
    /// Bound data items for the "on" telegram. Each one is created in the constructor and copied
    /// one by one in MakeClone.
    /// </summary>
    public ValidString fadeTime;
    public ValidString switchOn;
    public ValidDouble levelOn;
    public ValidElement sceneOn;
    public ValidDouble scaleOn;
    public ValidString pirConnectionOn;
    public ValidBool pirTimerEnabledOn;
    public ValidBool pirLightIgnoreOn;
    public ValidString effectEnableOn;
    public ValidDouble regulationValueOn;
    public ValidDouble colourTemperatureOn;
    public ValidUInt32 rgbOn;

    public ValidString effectMoodOn;

    /// <summary>
    /// Bound data items for the "off" telegram, matching the "on" fields one for one.
    /// </summary>
    public ValidString switchOff;
    public ValidDouble levelOff;
    public ValidElement sceneOff;
    public ValidDouble scaleOff;
    public ValidString pirConnectionOff;
    public ValidBool pirTimerEnabledOff;
    public ValidBool pirLightIgnoreOff;
    public ValidString effectEnableOff;
    public ValidDouble regulationValueOff;
    public ValidDouble colourTemperatureOff;
    public ValidUInt32 rgbOff;

    public ValidString effectMoodOff;

    /// <summary>
    /// Read when generating the event lists. The helpers receive only the on/off set, so this flag
    /// and longAction sit outside those calls.
    /// </summary>
    public ValidBool onlyInCondition;

    public ValidString longAction;
    #endregion


    /// <summary>
    /// Fills list with the descriptors the editor should show. Nothing is added unless 0 &lt; deep
    /// &lt;= deepMax, but the base class is always called. With onlyDefault, the visible settings
    /// and the enabled list options depend on the current values. Example: switchOn
    /// "goToColourTemperatureAndLevel" adds levelOn and colourTemperatureOn but not scaleOn.
    /// </summary>
    public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
    {
      DataItemEditor_ListToString listEditor = null;
      
      // deep has to be at least 1 and not above deepMax. Out of that range only the base class
      // contributes.
      if (deep <= deepMax && deep > 0)
      {
        if (onlyDefault)
        {
          DataItemDiscriptor newDiscriptor = null;

          // The connection descriptor may be null; it is added only when present.
          newDiscriptor = GetDataItemDescriptorOtherActionConnection(dataItemList);
          if (newDiscriptor != null)
          {
            list.AddItem(newDiscriptor);
          }
          list.AddItem(dataItemList.GetDataItemByName("fadeTime"));

          //List switchOn
          list.AddItem(dataItemList.GetDataItemByName("switchOn"));
          // The option list editor lives on the shared descriptor. Each key touched below is set
          // in both branches, so every call fully recomputes its enable state from this action's
          // connections and values.
          newDiscriptor = dataItemList.GetDataItemByName("switchOn");
          listEditor = newDiscriptor.DataItemEditor as DataItemEditor_ListToString;
          if (listEditor != null)
          {
            // The regulation options need a connected regulation. setRegulationValue also needs
            // ExpertI rights, unless it is already the selected value, in which case it stays
            // enabled so the current choice remains valid.
            if (IsRegulationConnected)
            {
              listEditor.ChangeEnable("startRegulation", true);
              listEditor.ChangeEnable("startRegulationScaled", true);
              if (GlobalAccessValue.CheckAccess(AccessRight.ExpertI) || switchOn.Text == "setRegulationValue")
              {
                listEditor.ChangeEnable("setRegulationValue", true);
              }
              else
              {
                listEditor.ChangeEnable("setRegulationValue", false);
              }
            }
            else
            {
              listEditor.ChangeEnable("startRegulation", false);
              listEditor.ChangeEnable("startRegulationScaled", false);
              listEditor.ChangeEnable("setRegulationValue", false);
            }
            // Colour temperature and colour actions follow what the connected output supports, as
            // reported by CheckMiredSupported and CheckRgbSupported.
            if (CheckMiredSupported())
            {
              listEditor.ChangeEnable("goToColourTemperature", true);
              listEditor.ChangeEnable("goToColourTemperatureAndLevel", true);
            }
            else
            {
              listEditor.ChangeEnable("goToColourTemperature", false);
              listEditor.ChangeEnable("goToColourTemperatureAndLevel", false);
            }
            if (CheckRgbSupported())
            {
              listEditor.ChangeEnable("goToColour", true);
              listEditor.ChangeEnable("goToColourAndLevel", true);
            }
            else
            {
              listEditor.ChangeEnable("goToColour", false);
              listEditor.ChangeEnable("goToColourAndLevel", false);
            }
            // SetLastLevel needs ExpertII, or it must already be selected.
            if (GlobalAccessValue.CheckAccess(AccessRight.ExpertII) || switchOn.Text == "SetLastLevel")
            {
              listEditor.ChangeEnable("SetLastLevel", true);
            }
            else
            {
              listEditor.ChangeEnable("SetLastLevel", false);
            }
            // The level-variable options are enabled for ExpertII, or when either the on or the
            // off side already uses one of them.
            if (GlobalAccessValue.CheckAccess(AccessRight.ExpertII) || FeatureLevelVariableUsed())
            {
              listEditor.ChangeEnable("goToLevelVariable", true);
              listEditor.ChangeEnable("StoreLightLevel", true);
              listEditor.ChangeEnable("StoreLightLevelAndUpdate", true);
            }
            else
            {
              listEditor.ChangeEnable("goToLevelVariable", false);
              listEditor.ChangeEnable("StoreLightLevel", false);
              listEditor.ChangeEnable("StoreLightLevelAndUpdate", false);
            }
            // The effect start and stop options are enabled only when an effect is connected.
            if (IsEffectConnected)
            {
              listEditor.ChangeEnable("StartEffect", true);
              listEditor.ChangeEnable("StopEffect", true);
            }
            else
            {
              listEditor.ChangeEnable("StartEffect", false);
              listEditor.ChangeEnable("StopEffect", false);
            }
          }
          // These six actions take a brightness value, so the level field is shown for them.
          if (switchOn.Text == "goToLevel" || switchOn.Text == "goToColourTemperatureAndLevel" || switchOn.Text == "goToColourAndLevel" || 
              switchOn.Text == "StoreLightLevel" || switchOn.Text == "StoreLightLevelAndUpdate" || switchOn.Text == "SetLastLevel")
          {
            list.AddItem(dataItemList.GetDataItemByName("levelOn"));
          }
          // The scene editor's list is refreshed before the descriptor is shown, so it reflects
          // the scenes known at this moment.
          if (switchOn.Text == "goToScene")
          {
            newDiscriptor = dataItemList.GetDataItemByName("sceneOn");
            if (newDiscriptor != null && newDiscriptor.DataItemEditor != null)
            {
              newDiscriptor.DataItemEditor.ListUpdate();        // Wenn Error beim Template-Laden Templates sind noch nicht geladen
            }
            list.AddItem(newDiscriptor);
          }
          // Both plain scaling and scaled regulation read scaleOn.
          if (switchOn.Text == "scale" || switchOn.Text == "startRegulationScaled")
          {
            list.AddItem(dataItemList.GetDataItemByName("scaleOn"));
          }
          if (switchOn.Text == "setRegulationValue")
          {
            list.AddItem(dataItemList.GetDataItemByName("regulationValueOn"));
          }
          if (switchOn.Text == "goToColourTemperature" || switchOn.Text == "goToColourTemperatureAndLevel")
          {
            list.AddItem(dataItemList.GetDataItemByName("colourTemperatureOn"));
          }
          if (switchOn.Text == "goToColour" || switchOn.Text == "goToColourAndLevel")
          {
            list.AddItem(dataItemList.GetDataItemByName("rgbOn"));
          }
          // The effect settings need an effect connection, and the helper must accept the chosen
          // switch action. The mood is shown for StartEffect, or for "nothing" combined with an
          // enabled effect.
          if (IsEffectConnected && HelperAddActionBralatix_PropertyEffectVisible(switchOn))
          {
            list.AddItem(dataItemList.GetDataItemByName("effectEnableOn"));
            if (switchOn.Text == "StartEffect" || (switchOn.Text == "nothing" && effectEnableOn.Text == "enable"))
            {
              newDiscriptor = dataItemList.GetDataItemByName("effectMoodOn");
              if( HelperUpdateMoodControl(newDiscriptor) )
                list.AddItem(newDiscriptor);
            }
          }
          // PIR settings are skipped when the action does nothing. An "off" action offers the
          // connection mode. Any other action offers the timer flag, and offers light-ignore only
          // while the timer is off.
          if (IsPirConnected && switchOn.Text != "nothing")
          {
            if (switchOn.Text == "off")
            {
              list.AddItem(dataItemList.GetDataItemByName("pirConnectionOn"));
            }
            else
            {
              list.AddItem(dataItemList.GetDataItemByName("pirTimerEnabledOn"));
              // Light-ignore stays visible when it is already set, even without ExpertI, so a
              // stored true value can still be seen and changed.
              if (pirTimerEnabledOn.Wert == false)
              {
                if( pirLightIgnoreOn.Wert || GlobalAccessValue.CheckAccess(AccessRight.ExpertI) )
                  list.AddItem(dataItemList.GetDataItemByName("pirLightIgnoreOn"));
              }
            }
          }

          //List switchOff
          list.AddItem(dataItemList.GetDataItemByName("switchOff"));
          // Same enable logic as the "on" list, applied to the switchOff editor and checked
          // against switchOff's own value.
          newDiscriptor = dataItemList.GetDataItemByName("switchOff");
          listEditor = newDiscriptor.DataItemEditor as DataItemEditor_ListToString;
          if (listEditor != null)
          {
            if (IsRegulationConnected)
            {
              listEditor.ChangeEnable("startRegulation", true);
              listEditor.ChangeEnable("startRegulationScaled", true);
              if (GlobalAccessValue.CheckAccess(AccessRight.ExpertI) || switchOff.Text == "setRegulationValue")
              {
                listEditor.ChangeEnable("setRegulationValue", true);
              }
              else
              {
                listEditor.ChangeEnable("setRegulationValue", false);
              }
            }
            else
            {
              listEditor.ChangeEnable("startRegulation", false);
              listEditor.ChangeEnable("startRegulationScaled", false);
              listEditor.ChangeEnable("setRegulationValue", false);
            }
            if (CheckMiredSupported())
            {
              listEditor.ChangeEnable("goToColourTemperature", true);
              listEditor.ChangeEnable("goToColourTemperatureAndLevel", true);
            }
            else
            {
              listEditor.ChangeEnable("goToColourTemperature", false);
              listEditor.ChangeEnable("goToColourTemperatureAndLevel", false);
            }
            if (CheckRgbSupported())
            {
              listEditor.ChangeEnable("goToColour", true);
              listEditor.ChangeEnable("goToColourAndLevel", true);
            }
            else
            {
              listEditor.ChangeEnable("goToColour", false);
              listEditor.ChangeEnable("goToColourAndLevel", false);
            }
            if (GlobalAccessValue.CheckAccess(AccessRight.ExpertII) || switchOff.Text == "SetLastLevel")
            {
              listEditor.ChangeEnable("SetLastLevel", true);
            }
            else
            {
              listEditor.ChangeEnable("SetLastLevel", false);
            }
            if (GlobalAccessValue.CheckAccess(AccessRight.ExpertII) || FeatureLevelVariableUsed())
            {
              listEditor.ChangeEnable("goToLevelVariable", true);
              listEditor.ChangeEnable("StoreLightLevel", true);
              listEditor.ChangeEnable("StoreLightLevelAndUpdate", true);
            }
            else
            {
              listEditor.ChangeEnable("goToLevelVariable", false);
              listEditor.ChangeEnable("StoreLightLevel", false);
              listEditor.ChangeEnable("StoreLightLevelAndUpdate", false);
            }
            if (IsEffectConnected)
            {
              listEditor.ChangeEnable("StartEffect", true);
              listEditor.ChangeEnable("StopEffect", true);
            }
            else
            {
              listEditor.ChangeEnable("StartEffect", false);
              listEditor.ChangeEnable("StopEffect", false);
            }
          }
          // The off-side fields are chosen by switchOff, the same way the on side is chosen by
          // switchOn.
          if (switchOff.Text == "goToLevel" || switchOff.Text == "goToColourTemperatureAndLevel" || switchOff.Text == "goToColourAndLevel" || 
              switchOff.Text == "StoreLightLevel" || switchOff.Text == "StoreLightLevelAndUpdate" || switchOff.Text == "SetLastLevel")
          {
            list.AddItem(dataItemList.GetDataItemByName("levelOff"));
          }
          if (switchOff.Text == "goToScene")
          {
            newDiscriptor = dataItemList.GetDataItemByName("sceneOff");
            if (newDiscriptor != null && newDiscriptor.DataItemEditor != null)
            {
              newDiscriptor.DataItemEditor.ListUpdate();        // Wenn Error beim Template-Laden Templates sind noch nicht geladen
            }
            list.AddItem(newDiscriptor);
          }
          if (switchOff.Text == "scale" || switchOff.Text == "startRegulationScaled")
          {
            list.AddItem(dataItemList.GetDataItemByName("scaleOff"));
          }
          if (switchOff.Text == "setRegulationValue")
          {
            list.AddItem(dataItemList.GetDataItemByName("regulationValueOff"));
          }
          if (switchOff.Text == "goToColourTemperature" || switchOff.Text == "goToColourTemperatureAndLevel")
          {
            list.AddItem(dataItemList.GetDataItemByName("colourTemperatureOff"));
          }
          if (switchOff.Text == "goToColour" || switchOff.Text == "goToColourAndLevel")
          {
            list.AddItem(dataItemList.GetDataItemByName("rgbOff"));
          }
          // The effect settings for the off side are gated exactly like the on side, using
          // effectEnableOff.
          if (IsEffectConnected && HelperAddActionBralatix_PropertyEffectVisible(switchOff))
          {
            list.AddItem(dataItemList.GetDataItemByName("effectEnableOff"));
            if (switchOff.Text == "StartEffect" || (switchOff.Text == "nothing" && effectEnableOff.Text == "enable"))
            {
              newDiscriptor = dataItemList.GetDataItemByName("effectMoodOff");
              if (HelperUpdateMoodControl(newDiscriptor))
                list.AddItem(newDiscriptor);
            }
          }
          // The PIR selection for the off side follows the same rules as the on side, using the
          // off-side flags.
          if (IsPirConnected && switchOff.Text != "nothing")
          {
            if (switchOff.Text == "off")
            {
              list.AddItem(dataItemList.GetDataItemByName("pirConnectionOff"));
            }
            else
            {
              list.AddItem(dataItemList.GetDataItemByName("pirTimerEnabledOff"));
              if (pirTimerEnabledOff.Wert == false)
              {
                if (pirLightIgnoreOff.Wert || GlobalAccessValue.CheckAccess(AccessRight.ExpertI))
                  list.AddItem(dataItemList.GetDataItemByName("pirLightIgnoreOff"));
              }
            }
          }

          // onlyInCondition appears only when a condition is connected.
          if (IsConditionConnected)
          {
            list.AddItem(dataItemList.GetDataItemByName("onlyInCondition"));
          }

          // The dimming list is always added. Only its mired and RGB entries are enabled or
          // disabled, by device support, while "nothing" and "dimming" are never touched.
          newDiscriptor = dataItemList.GetDataItemByName("longAction");
          listEditor = newDiscriptor.DataItemEditor as DataItemEditor_ListToString;
          if (listEditor != null)
          {
            if (CheckMiredSupported())
            {
              listEditor.ChangeEnable("dimmingMired", true);
            }
            else
            {
              listEditor.ChangeEnable("dimmingMired", false);
            }
            if (CheckRgbSupported())
            {
              listEditor.ChangeEnable("dimmingRgbCircle", true);
              listEditor.ChangeEnable("dimmingRgbCircleWhite", true);
              listEditor.ChangeEnable("dimmingRed", true);
              listEditor.ChangeEnable("dimmingGreen", true);
              listEditor.ChangeEnable("dimmingBlue", true);
            }
            else
            {
              listEditor.ChangeEnable("dimmingRgbCircle", false);
              listEditor.ChangeEnable("dimmingRgbCircleWhite", false);
              listEditor.ChangeEnable("dimmingRed", false);
              listEditor.ChangeEnable("dimmingGreen", false);
              listEditor.ChangeEnable("dimmingBlue", false);
            }
          }
          list.AddItem(newDiscriptor);
        }
        else
        {
          // Without onlyDefault, every descriptor of this instance is added, including ones the
          // filtered path hides.
          list.AddList(dataItemList);
        }
      }
      // Runs for every deep value, including the range where this class added nothing.
      base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
    }

    /// <summary>
    /// Supplies the displayed text for a descriptor. Returns null for a null descriptor.
    /// </summary>
    public override StringObject GetDataItemStringObject(DataItemDiscriptor discriptor)
    {
      if (discriptor == null)
        return (null);
      
      // The KNX channel descriptors are answered by the first AppInput_KnxInput element found. If
      // there is none, they yield null rather than falling back to the base class.
      switch(discriptor.Name)
      {
        case "knx1BitChannel":
        case "knx4BitChannel":
        case "knx1BitStatusChannel":
          AppInput_KnxInput inputObject = UserGetElementByXmlName("AppInput_KnxInput") as AppInput_KnxInput;
          if (inputObject != null)
            return (inputObject.GetDataItemStringObject(discriptor));
          return (null);
      }

      return (base.GetDataItemStringObject(discriptor));
    }

    /// <summary>
    /// Builds a new instance and copies every setting except guid, which gets a fresh GUID so the
    /// copy is a separate element. The title is set only when parCopyExtension is non-null.
    /// </summary>
    public override Element MakeClone(string parCopyExtension, Element parSystem)
    {
      AppAction_Knx_LightList newAction = new AppAction_Knx_LightList();
      // The new GUID is made with Guid.NewGuid in its default string form.
      string newGuid = Guid.NewGuid().ToString();

      newAction.guid.ValidText = newGuid;
      // Each Set* property takes the matching field of this action. A field added to the class
      // must also be copied here, or the clone keeps the constructor default.
      newAction.fadeTime.SetValidString = this.fadeTime;
      newAction.switchOn.SetValidString = this.switchOn;
      newAction.levelOn.SetValidDouble = this.levelOn;
      newAction.sceneOn.SetValidElement = this.sceneOn;
      newAction.scaleOn.SetValidDouble = this.scaleOn;
      newAction.pirConnectionOn.SetValidString = this.pirConnectionOn;
      newAction.pirTimerEnabledOn.SetValidBool = this.pirTimerEnabledOn;
      newAction.pirLightIgnoreOn.SetValidBool = this.pirLightIgnoreOn;
      newAction.effectEnableOn.SetValidString = this.effectEnableOn;
      newAction.regulationValueOn.SetValidDouble = this.regulationValueOn;
      newAction.colourTemperatureOn.SetValidDouble = this.colourTemperatureOn;
      newAction.rgbOn.SetValidUInt32 = this.rgbOn;
      newAction.effectMoodOn.SetValidString = this.effectMoodOn;

      newAction.switchOff.SetValidString = this.switchOff;
      newAction.levelOff.SetValidDouble = this.levelOff;
      newAction.sceneOff.SetValidElement = this.sceneOff;
      newAction.scaleOff.SetValidDouble = this.scaleOff;
      newAction.pirConnectionOff.SetValidString = this.pirConnectionOff;
      newAction.pirTimerEnabledOff.SetValidBool = this.pirTimerEnabledOff;
      newAction.pirLightIgnoreOff.SetValidBool = this.pirLightIgnoreOff;
      newAction.effectEnableOff.SetValidString = this.effectEnableOff;
      newAction.regulationValueOff.SetValidDouble = this.regulationValueOff;
      newAction.colourTemperatureOff.SetValidDouble = this.colourTemperatureOff;
      newAction.rgbOff.SetValidUInt32 = this.rgbOff;
      newAction.effectMoodOff.SetValidString = this.effectMoodOff;

      newAction.onlyInCondition.SetValidBool = this.onlyInCondition;
      newAction.longAction.SetValidString = this.longAction;

      // The container comes from parSystem when it is an AppApplication, otherwise from this
      // action's own container. If neither exists, the title is left unchanged.
      if (parCopyExtension != null)
      {
        AppActionContainer actionContainer = null;
        AppApplication app = parSystem as AppApplication;
        if (app != null)
        {
          actionContainer = app.actionContainer;
        }
        else
        {
          actionContainer = this.ActionContainer;
        }
        if (actionContainer != null)
        {
          // The new title is made by StringUtil.MakeCopyString from the current title and the
          // extension, and is set through the container's ChangeTitel.
          actionContainer.ChangeTitel(newAction, StringUtil.MakeCopyString(this.Titel.Text, parCopyExtension));
        }
      }
      return (newAction);
    }

    /// <summary>
    /// True when either switch side uses goToLevelVariable, StoreLightLevel or
    /// StoreLightLevelAndUpdate. This keeps those options enabled for users without ExpertII.
    /// </summary>
    private bool FeatureLevelVariableUsed()
    {
      if (switchOn.Text == "goToLevelVariable" || switchOn.Text == "StoreLightLevel" || switchOn.Text == "StoreLightLevelAndUpdate" ||
          switchOff.Text == "goToLevelVariable" || switchOff.Text == "StoreLightLevel" || switchOff.Text == "StoreLightLevelAndUpdate")
      {
        return (true);
      }
      return (false);
    }

    /// <summary>
    /// Dropping the list makes a later GenerateAddInitBralatix_Declaration report "No light output"
    /// until SetLightControlList runs again.
    /// </summary>
    public override void ClearLightControlList()
    {
      lightControlList = null;
    }

    /// <summary>
    /// Stores the light control list used by generation and registers the scene each side uses. It
    /// always returns true. When a goToScene side has a valid scene, parLightControlList must not
    /// be null, because SceneSetUse is then called on it.
    /// </summary>
    public override bool SetLightControlList(AppLightControlList parLightControlList, ErrorContainer parError)
    {
      lightControlList = parLightControlList;

      // A scene is registered only when its side actually uses goToScene and the scene field is
      // valid.
      if (switchOn.Text == "goToScene" && sceneOn.Valid)
      {
        lightControlList.SceneSetUse(sceneOn.TitelText, false);
      }
      if (switchOff.Text == "goToScene" && sceneOff.Valid)
      {
        lightControlList.SceneSetUse(sceneOff.TitelText, false);
      }
      return (true);
    }

    /// <summary>
    /// Adds no checks of its own; the result is the base check.
    /// </summary>
    public override bool Check(bool parIncludeDevices, ErrorContainer parError)
    {
      bool retVal = true;

      if (base.Check(parIncludeDevices, parError) == false)
      {
        retVal = false;
      }
      return (retVal);
    }

    /// <summary>
    /// True for "goToScene" or "toggleScene" on the on side; the off side is not checked.
    /// </summary>
    public bool UseParameterSceneOn()
    {
      if (switchOn.Text == "goToScene" || switchOn.Text == "toggleScene")
        return (true);
      return (false);
    }

    #region Bralatix generation

    /// <summary>
    /// Emits the declaration that links this action's button array variable to the light control
    /// array. It fails with an error when no light control list has been set.
    /// </summary>
    public override bool GenerateAddInitBralatix_Declaration(BralatixData bralatixData, ref byte tab, ErrorContainer error)
    {
      string variableName;
      string arrayName;

      // lightControlList is set only by SetLightControlList, so that call must come before
      // generation.
      if (lightControlList == null)
      {
        error.AddError("No light output", "No light output", this, GetConnectedRegionsString(), GetConnectedOutputString());
        return (false);
      }

      // The button array name comes from the title, see GenerateGetVariableName.
      variableName = GenerateGetVariableName("ButtonArray");
      bralatixData.AddBralatixSourceLine(tab, "");
      bralatixData.AddBralatixSourceLine(tab, "//Button-Liste: " + titel.Text);
      // The array name is taken from the light control list, so the emitted line links the two
      // generated arrays.
      arrayName = lightControlList.GenerateGetArrayName();
      bralatixData.AddBralatixSourceLine(tab, "SetVariableAddress( " + variableName + "[2], " + arrayName + "[0] )");

      return (true);
    }

    /// <summary>
    /// Builds script variable names from the title. Example: titel "Hall" with "Knx4bit" gives
    /// "$global_4bit_Hall" before StringUtil.Cleanup. Unknown action names return null.
    /// </summary>
    public override string GenerateGetVariableName(string parActionName)
    {
      switch (parActionName)
      {
        case "Knx1bit": return (StringUtil.Cleanup("$global_1bit_" + titel.Text));
        case "Knx4bit": return (StringUtil.Cleanup("$global_4bit_" + titel.Text));
        case "Knx1byte": return (StringUtil.Cleanup("$global_1byte_" + titel.Text));
        // ButtonArray uses the 4-bit prefix with "_ba" added. For "Hall" that is
        // "$global_4bit_Hall_ba" before cleanup, so it cannot clash with the 4-bit channel name.
        case "ButtonArray": return (StringUtil.Cleanup("$global_4bit_" + titel.Text + "_ba"));
        default: return (null);
      }
    }

    /// <summary>
    /// Returns the event list name for a KNX telegram kind, or null when that list would have
    /// nothing to do. GenerateAddEventList skips a list whose name is null.
    /// </summary>
    public override string GenerateGetSignalEventListName(string parAction)
    {
      switch (parAction)
      {
        case "Knx1bit":
          // A 1-bit list is needed if either side does something, or if an effect is connected and
          // either side enables it. Example: both sides "nothing" and both effects "unchange"
          // gives null.
          if ( switchOn.Text != "nothing" || switchOff.Text != "nothing" || (IsEffectConnected && (effectEnableOn.Text == "enable" || effectEnableOff.Text == "enable")) )
            return (StringUtil.Cleanup("ev_1bit_" + titel.Text));
          return (null);
        // A 4-bit list exists only for a long action other than "nothing".
        case "Knx4bit":
          if (longAction.Text != "nothing")
            return (StringUtil.Cleanup("ev_4bit_" + titel.Text));
          return (null);
        // The 1-byte name is always returned. GenerateAddEventList does not use it.
        case "Knx1byte":
          return (StringUtil.Cleanup("ev_1byte_" + titel.Text));
        default: return (null);
      }
    }

    /// <summary>
    /// Writes the 1-bit on/off event list and then the 4-bit dimming list into bralatixData. It
    /// returns false at the first failing helper and true otherwise, even when neither list was
    /// written.
    /// </summary>
    public override bool GenerateAddEventList(BralatixData bralatixData, ErrorContainer error)
    {
      string signalEventListName = null;
      string channelVariableName = null;
      bool retVal = false;
      // Starting indentation. GenerateHelper_CheckCase can change it, and the mired and RGB
      // dimming lines use the changed value.
      byte tab = 2;

      signalEventListName = GenerateGetSignalEventListName("Knx1bit");
      if (signalEventListName != null)
      {
        bool checkCase;
        channelVariableName = GenerateGetVariableName("Knx1bit");
        bralatixData.AddBralatixSourceLine(0, "");
        bralatixData.AddBralatixSourceLine(0, "//Knx 1 bit: " + titel.Text);
        bralatixData.AddBralatixSourceLine(0, "EventList " + signalEventListName);
        // The tab is passed by reference, so GenerateHelper_CheckCase may change it before the
        // long-action lines use it. Any false return here or below ends generation at once, and
        // the lines already added stay in bralatixData.
        checkCase = GenerateHelper_CheckCase(bralatixData, ref tab, error);
        if (checkCase == false)
          return (false);

        // A channel value above 0 selects the "on" branch, and anything else falls to Else.
        bralatixData.AddBralatixSourceLine(2, "If( " + channelVariableName + " > 0 )   //On");

        // The on-side settings are written at indent 4. The same helper receives the off-side set
        // below, so both branches are generated by identical rules.
        retVal = HelperAddActionBralatix(4, fadeTime, switchOn, levelOn, 
          colourTemperatureOn, rgbOn, scaleOn, sceneOn, regulationValueOn,
          pirConnectionOn, pirTimerEnabledOn, pirLightIgnoreOn, effectEnableOn, effectMoodOn, bralatixData, error);
        if (retVal == false)
          return (false);

        // EndIf and EndList are written only if both sides generated without error.
        bralatixData.AddBralatixSourceLine(2, "Else    //Off");

        retVal = HelperAddActionBralatix(4, fadeTime, switchOff, levelOff,
          colourTemperatureOff, rgbOff, scaleOff, sceneOff, regulationValueOff,
          pirConnectionOff, pirTimerEnabledOff, pirLightIgnoreOff, effectEnableOff, effectMoodOff, bralatixData, error);
        if (retVal == false)
          return (false);

        bralatixData.AddBralatixSourceLine(2, "EndIf");
        bralatixData.AddBralatixSourceLine(0, "EndList");
      }

      // The 4-bit list is generated only for a long action other than "nothing", so the default
      // "dimming" always produces one.
      if (longAction.Text != "nothing")
      {
        signalEventListName = GenerateGetSignalEventListName("Knx4bit");
        if (signalEventListName != null)
        {
          channelVariableName = GenerateGetVariableName("Knx4bit");
          string buttonArrayName = GenerateGetVariableName("ButtonArray");
          bralatixData.AddBralatixSourceLine(0, "");
          bralatixData.AddBralatixSourceLine(0, "//Knx 4 bit: " + titel.Text);
          bralatixData.AddBralatixSourceLine(0, "EventList " + signalEventListName);

          bool checkCase = GenerateHelper_CheckCase(bralatixData, ref tab, error);
          if (checkCase == false)
            return (false);

          // Converts the 4-bit dim telegram into a button event on the button array before the
          // long-press call that follows.
          bralatixData.AddBralatixSourceLine(2, "KnxTranslateDimmEvent( " + channelVariableName + ", " + buttonArrayName + "[1] )");

          // The argument lists are fixed per mode. A longAction value not listed here adds no
          // call, so the list holds only the translate line.
          switch (longAction.Text)
          {
            case "dimming":
              bralatixData.AddBralatixSourceLine(2, "LightControlListButtonLongLevel( " + buttonArrayName + "[], 0, 1, 0, 0 )");
              break;
            case "dimmingMired":
              bralatixData.AddBralatixSourceLine(tab, "LightControlListButtonLongMired( " + buttonArrayName + "[], 0, 1 )");
              break;
            case "dimmingRgbCircle":
              bralatixData.AddBralatixSourceLine(tab, "LightControlListButtonLongRgbCircle( " + buttonArrayName + "[], 0, 1, 0 )");
              break;
            case "dimmingRgbCircleWhite":
              bralatixData.AddBralatixSourceLine(tab, "LightControlListButtonLongRgbCircle( " + buttonArrayName + "[], 1, 1, 0 )");
              break;
            case "dimmingRed":
              bralatixData.AddBralatixSourceLine(tab, "LightControlListButtonLongRgb( " + buttonArrayName + "[], 0, 0, 1 )");
              break;
            case "dimmingGreen":
              bralatixData.AddBralatixSourceLine(tab, "LightControlListButtonLongRgb( " + buttonArrayName + "[], 0, 1, 1 )");
              break;
            case "dimmingBlue":
              bralatixData.AddBralatixSourceLine(tab, "LightControlListButtonLongRgb( " + buttonArrayName + "[], 0, 2, 1 )");
              break;
          }
          // EndList is written whichever long-action case ran.
          bralatixData.AddBralatixSourceLine(0, "EndList");
        }
      }
      // Reached when every helper succeeded; retVal is not consulted here.
      return (true);
    }
    #endregion
  }
}
