/*
 * Defines a lighting effect that steps its outputs through daylight-simulation time tables, one
 * per selectable mood, and emits them as controller script lines or constant data. A static
 * descriptor list, built once by InitClass, supplies the parameters. Each instance binds its
 * fields to that list, and FillDataItemDiscriptorList picks which ones the editor shows.
 * Generation runs in order: GenerateInit resets per-run state, GenerateAddInitBralatix_Declaration
 * writes the parameter array and mood tables and records where the data starts, and
 * GenerateAddEventList emits the call that uses it. Mood fields are indexes into the application's
 * daylight simulation container, through which cloning, checking, reporting and scene lookup
 * resolve tables.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;

namespace DaliApplication
{
  /// <summary>
  /// Its direct child elements are the outputs that ExistTunableWhiteOutput,
  /// CalculateColourTemperatureLimits and the time table dialog inspect. OnlySingleInput reports
  /// that it takes a single input.
  /// </summary>
  public class AppAction_Effect_DayLightSimulation: AppAction
  {
    /// <summary>
    /// Shared by every instance. It is created on the first construction or InitClass call and
    /// never rebuilt, so changes made to these descriptors at display time (the mood choice lists,
    /// the mood A label) are seen by all instances.
    /// </summary>
    static Common.DataItemDiscriptorList dataItemList;

    /// <summary>
    /// Either "table", which uses the configured mood tables, or "tableDraroria", for which
    /// generation writes a preselected table built in code. Several methods act only when the text
    /// is "table".
    /// </summary>
    public Common.ValidString mode;
    /// <summary>
    /// Whether the table also drives light level. Where no tunable white output exists, generation,
    /// reporting and the time table dialog treat it as true. Check and CheckRepairForValidFunction
    /// clear it in swarm zones.
    /// </summary>
    public Common.ValidBool changeLevel;
    public Common.ValidBool changeRegulation;
    public Common.ValidBool powerOnAutostart;
    public Common.ValidBool lightOnAutostart;
    public Common.ValidBool changeByApi;
    /// <summary>
    /// Level scale in percent (editor range 20 to 100). It is packed into the high byte of
    /// parameter word 3 when the unit supports effect scaling.
    /// </summary>
    public Common.ValidByte scale;
    /// <summary>
    /// Number of active moods, 1 to 15 from its editor. Mood A is always used; moods B through O
    /// are used only when this is at least their position (B needs 2, O needs 15).
    /// </summary>
    public Common.ValidByte moodSize;
    /// <summary>
    /// Fifteen mood slots, each a position in the application's daylight simulation container
    /// rather than a table itself. Slots beyond moodSize keep their values but are skipped by
    /// checking, generation, cloning and reporting.
    /// </summary>
    public Common.ValidByte daylightSimulationMoodA;
    public Common.ValidByte daylightSimulationMoodB;
    public Common.ValidByte daylightSimulationMoodC;
    public Common.ValidByte daylightSimulationMoodD;
    public Common.ValidByte daylightSimulationMoodE;
    public Common.ValidByte daylightSimulationMoodF;
    public Common.ValidByte daylightSimulationMoodG;
    public Common.ValidByte daylightSimulationMoodH;
    public Common.ValidByte daylightSimulationMoodI;
    public Common.ValidByte daylightSimulationMoodJ;
    public Common.ValidByte daylightSimulationMoodK;
    public Common.ValidByte daylightSimulationMoodL;
    public Common.ValidByte daylightSimulationMoodM;
    public Common.ValidByte daylightSimulationMoodN;
    public Common.ValidByte daylightSimulationMoodO;

    /// <summary>
    /// Binds each field to the shared descriptor of the same name and registers it in dataItems.
    /// The ValidWert assignments set the starting values of a new effect.
    /// </summary>
    public AppAction_Effect_DayLightSimulation()
    {
      // The lazy static initialisation has to come before the GetDataItemByName calls below, which
      // read the shared list.
      if (dataItemList == null)
      {
        InitClass();
      }

      xmlName = "AppAction_Effect_DayLightSimulation"; name = "IDS_N_ActionEffectDayLightSimulation";
      guid = new Common.ValidString(dataItemList.GetDataItemByName("guid"), this); dataItems.Add(guid);
      titel = new Common.ValidString(dataItemList.GetDataItemByName("titel"), this); dataItems.Add(titel);

      // A new effect starts in table mode, with level and regulation changes on, both autostarts
      // and API change off, and scale at 100 percent.
      mode = new Common.ValidString(dataItemList.GetDataItemByName("mode"), this); mode.ValidText = "table"; dataItems.Add(mode);
      changeLevel = new Common.ValidBool(dataItemList.GetDataItemByName("changeLevel"), this); changeLevel.ValidWert = true; dataItems.Add(changeLevel);
      changeRegulation = new Common.ValidBool(dataItemList.GetDataItemByName("changeRegulation"), this); changeRegulation.ValidWert = true; dataItems.Add(changeRegulation);
      powerOnAutostart = new Common.ValidBool(dataItemList.GetDataItemByName("powerOnAutostart"), this); powerOnAutostart.ValidWert = false; dataItems.Add(powerOnAutostart);
      lightOnAutostart = new Common.ValidBool(dataItemList.GetDataItemByName("lightOnAutostart"), this); lightOnAutostart.ValidWert = false; dataItems.Add(lightOnAutostart);
      changeByApi = new Common.ValidBool(dataItemList.GetDataItemByName("changeByApi"), this); changeByApi.ValidWert = false; dataItems.Add(changeByApi);
      scale = new Common.ValidByte(dataItemList.GetDataItemByName("scale"), this); scale.ValidWert = 100; dataItems.Add(scale);

      // A new effect starts with a single mood pointing at container position 0.
      // MakeDefaultConfiguration can move all moods to the first used table.
      moodSize = new Common.ValidByte(dataItemList.GetDataItemByName("moodSize"), this); moodSize.ValidWert = 1; dataItems.Add(moodSize);
      daylightSimulationMoodA = new Common.ValidByte(dataItemList.GetDataItemByName("daylightSimulationMoodA"), this); daylightSimulationMoodA.ValidWert = 0; dataItems.Add(daylightSimulationMoodA);
      daylightSimulationMoodB = new Common.ValidByte(dataItemList.GetDataItemByName("daylightSimulationMoodB"), this); daylightSimulationMoodB.ValidWert = 0; dataItems.Add(daylightSimulationMoodB);
      daylightSimulationMoodC = new Common.ValidByte(dataItemList.GetDataItemByName("daylightSimulationMoodC"), this); daylightSimulationMoodC.ValidWert = 0; dataItems.Add(daylightSimulationMoodC);
      daylightSimulationMoodD = new Common.ValidByte(dataItemList.GetDataItemByName("daylightSimulationMoodD"), this); daylightSimulationMoodD.ValidWert = 0; dataItems.Add(daylightSimulationMoodD);
      daylightSimulationMoodE = new Common.ValidByte(dataItemList.GetDataItemByName("daylightSimulationMoodE"), this); daylightSimulationMoodE.ValidWert = 0; dataItems.Add(daylightSimulationMoodE);
      daylightSimulationMoodF = new Common.ValidByte(dataItemList.GetDataItemByName("daylightSimulationMoodF"), this); daylightSimulationMoodF.ValidWert = 0; dataItems.Add(daylightSimulationMoodF);
      daylightSimulationMoodG = new Common.ValidByte(dataItemList.GetDataItemByName("daylightSimulationMoodG"), this); daylightSimulationMoodG.ValidWert = 0; dataItems.Add(daylightSimulationMoodG);
      daylightSimulationMoodH = new Common.ValidByte(dataItemList.GetDataItemByName("daylightSimulationMoodH"), this); daylightSimulationMoodH.ValidWert = 0; dataItems.Add(daylightSimulationMoodH);
      daylightSimulationMoodI = new Common.ValidByte(dataItemList.GetDataItemByName("daylightSimulationMoodI"), this); daylightSimulationMoodI.ValidWert = 0; dataItems.Add(daylightSimulationMoodI);
      daylightSimulationMoodJ = new Common.ValidByte(dataItemList.GetDataItemByName("daylightSimulationMoodJ"), this); daylightSimulationMoodJ.ValidWert = 0; dataItems.Add(daylightSimulationMoodJ);
      daylightSimulationMoodK = new Common.ValidByte(dataItemList.GetDataItemByName("daylightSimulationMoodK"), this); daylightSimulationMoodK.ValidWert = 0; dataItems.Add(daylightSimulationMoodK);
      daylightSimulationMoodL = new Common.ValidByte(dataItemList.GetDataItemByName("daylightSimulationMoodL"), this); daylightSimulationMoodL.ValidWert = 0; dataItems.Add(daylightSimulationMoodL);
      daylightSimulationMoodM = new Common.ValidByte(dataItemList.GetDataItemByName("daylightSimulationMoodM"), this); daylightSimulationMoodM.ValidWert = 0; dataItems.Add(daylightSimulationMoodM);
      daylightSimulationMoodN = new Common.ValidByte(dataItemList.GetDataItemByName("daylightSimulationMoodN"), this); daylightSimulationMoodN.ValidWert = 0; dataItems.Add(daylightSimulationMoodN);
      daylightSimulationMoodO = new Common.ValidByte(dataItemList.GetDataItemByName("daylightSimulationMoodO"), this); daylightSimulationMoodO.ValidWert = 0; dataItems.Add(daylightSimulationMoodO);
    }

    public override string TitelBase { get { return "ActEffectDaylightSimultion"; } }
    public override bool OnlySingleInput { get { return true; } }

    /// <summary>
    /// Exposes the active mood count to other code straight from moodSize, without a range check.
    /// </summary>
    public override int GetEffectMoodSize { get { return moodSize.Wert; } }

    /// <summary>
    /// Builds the shared descriptor list once; the null check makes every later call, including the
    /// one from each constructor, do nothing. Descriptors are looked up elsewhere by string, so
    /// renaming one here means renaming its lookups too.
    /// </summary>
    public static void InitClass()
    {
      if (dataItemList == null)
      {
        Common.DataItemDiscriptor di;
        Common.DataItemEditor_ListToByte diListByte;

        dataItemList = new Common.DataItemDiscriptorList();

        dataItemList.AddItem(new Common.DataItemDiscriptor("guid", 150));
        dataItemList.AddItem(new Common.DataItemDiscriptor("titel", "IDS_Title", 150));
        dataItemList.AddItem(new Common.DataItemDiscriptor("toString", 150));

        // The mode list maps the stored strings to display resource keys. "table" and
        // "tableDraroria" are the values other code compares mode.Text against.
        di = new Common.DataItemDiscriptor("mode", "IDS_P_Mode", "IDS_C_Default", Common.TypeTranslation.ByList);
        Common.DataItemEditor_ListToString diListToString = new Common.DataItemEditor_ListToString(true);
        di.DataItemEditor = diListToString;
        diListToString.AddItem("table", "IDS_V_Table");
        diListToString.AddItem("tableDraroria", "IDS_V_TableDraroria");
        dataItemList.list.Add(di);

        di = new Common.DataItemDiscriptor("changeLevel", "IDS_P_ChangeLevel", "IDS_C_Default", false); di.DataItemEditor = new Common.DataItemEditor_Bool(); dataItemList.list.Add(di);
        di = new Common.DataItemDiscriptor("changeRegulation", "IDS_P_ChangeRegulation", "IDS_C_Default", false); di.DataItemEditor = new Common.DataItemEditor_Bool(); dataItemList.list.Add(di);
        di = new Common.DataItemDiscriptor("powerOnAutostart", "IDS_P_PowerOnAutostart", "IDS_C_Default", false); di.DataItemEditor = new Common.DataItemEditor_Bool(); dataItemList.list.Add(di);
        di = new Common.DataItemDiscriptor("lightOnAutostart", "IDS_P_LightOnAutostart", "IDS_C_Default", false); di.DataItemEditor = new Common.DataItemEditor_Bool(); dataItemList.list.Add(di);
        di = new Common.DataItemDiscriptor("changeByApi", "IDS_P_ChangeByApi", "IDS_C_Default", false); di.DataItemEditor = new Common.DataItemEditor_Bool(); dataItemList.list.Add(di);
        // The scale editor accepts whole percentages from 20 to 100.
        di = new Common.DataItemDiscriptor("scale", "IDS_P_LevelReductionTo", "IDS_C_Default", 75); di.DataItemEditor = new Common.DataItemEditor_Number(20, 100, Common.DataItemEditor_Number.TypeResolution.Decimals_0, "%"); dataItemList.list.Add(di);

        // The mood count list offers 1 to 15, matching the fifteen mood fields. Each stored byte
        // equals its label.
        di = new Common.DataItemDiscriptor("moodSize", "IDS_P_MoodSize", "IDS_C_Default", Common.TypeTranslation.ByList);
        diListByte = new Common.DataItemEditor_ListToByte();
        diListByte.AddItem(1, "1"); diListByte.AddItem(2, "2"); diListByte.AddItem(3, "3"); diListByte.AddItem(4, "4"); diListByte.AddItem(5, "5");
        diListByte.AddItem(6, "6"); diListByte.AddItem(7, "7"); diListByte.AddItem(8, "8"); diListByte.AddItem(9, "9"); diListByte.AddItem(10, "10");
        diListByte.AddItem(11, "11"); diListByte.AddItem(12, "12"); diListByte.AddItem(13, "13"); diListByte.AddItem(14, "14"); diListByte.AddItem(15, "15");
        di.DataItemEditor = diListByte;
        dataItemList.AddItem(di);

        // Mood editors start empty. HelperUpdateAndAddDaylightSimulationLink fills them with the
        // container's used tables each time the editor list is built, so their items follow the
        // current container.
        di = new Common.DataItemDiscriptor("daylightSimulationMoodA", "IDS_P_DaylightSimulationMoodA", "IDS_C_Default", Common.TypeTranslation.ByList);
        diListByte = new Common.DataItemEditor_ListToByte();
        di.DataItemEditor = diListByte;
        dataItemList.AddItem(di);
        di = new Common.DataItemDiscriptor("daylightSimulationMoodB", "IDS_P_DaylightSimulationMoodB", "IDS_C_Default", Common.TypeTranslation.ByList);
        diListByte = new Common.DataItemEditor_ListToByte();
        di.DataItemEditor = diListByte;
        dataItemList.AddItem(di);
        di = new Common.DataItemDiscriptor("daylightSimulationMoodC", "IDS_P_DaylightSimulationMoodC", "IDS_C_Default", Common.TypeTranslation.ByList);
        diListByte = new Common.DataItemEditor_ListToByte();
        di.DataItemEditor = diListByte;
        dataItemList.AddItem(di);
        di = new Common.DataItemDiscriptor("daylightSimulationMoodD", "IDS_P_DaylightSimulationMoodD", "IDS_C_Default", Common.TypeTranslation.ByList);
        diListByte = new Common.DataItemEditor_ListToByte();
        di.DataItemEditor = diListByte;
        dataItemList.AddItem(di);
        di = new Common.DataItemDiscriptor("daylightSimulationMoodE", "IDS_P_DaylightSimulationMoodE", "IDS_C_Default", Common.TypeTranslation.ByList);
        diListByte = new Common.DataItemEditor_ListToByte();
        di.DataItemEditor = diListByte;
        dataItemList.AddItem(di);
        // Moods F to O use the helper, which builds the same descriptor shape as the inline code
        // for A to E.
        HelperMakeDS_DataItemDiscriptor("daylightSimulationMoodF", "IDS_P_DaylightSimulationMoodF");
        HelperMakeDS_DataItemDiscriptor("daylightSimulationMoodG", "IDS_P_DaylightSimulationMoodG");
        HelperMakeDS_DataItemDiscriptor("daylightSimulationMoodH", "IDS_P_DaylightSimulationMoodH");
        HelperMakeDS_DataItemDiscriptor("daylightSimulationMoodI", "IDS_P_DaylightSimulationMoodI");
        HelperMakeDS_DataItemDiscriptor("daylightSimulationMoodJ", "IDS_P_DaylightSimulationMoodJ");
        HelperMakeDS_DataItemDiscriptor("daylightSimulationMoodK", "IDS_P_DaylightSimulationMoodK");
        HelperMakeDS_DataItemDiscriptor("daylightSimulationMoodL", "IDS_P_DaylightSimulationMoodL");
        HelperMakeDS_DataItemDiscriptor("daylightSimulationMoodM", "IDS_P_DaylightSimulationMoodM");
        HelperMakeDS_DataItemDiscriptor("daylightSimulationMoodN", "IDS_P_DaylightSimulationMoodN");
        HelperMakeDS_DataItemDiscriptor("daylightSimulationMoodO", "IDS_P_DaylightSimulationMoodO");

        // tempBiolux has no instance field. FillDataItemDiscriptorList lists it only when the
        // application's onlyTemplate flag is set.
        di = new Common.DataItemDiscriptor("tempBiolux", "BIOLUX", "IDS_C_Extended", 75); di.DataItemEditor = new Common.DataItemEditor_Bool(); dataItemList.AddItem(di);
      }
    }

    /// <summary>
    /// Adds one mood descriptor with an empty list editor under the default category. The list is
    /// filled later, when the editor list is built.
    /// </summary>
    private static void HelperMakeDS_DataItemDiscriptor(string parId, string parText)
    {
      Common.DataItemDiscriptor di;
      Common.DataItemEditor_ListToByte diListByte;

      di = new Common.DataItemDiscriptor(parId, parText, "IDS_C_Default", Common.TypeTranslation.ByList);
      diListByte = new Common.DataItemEditor_ListToByte();
      di.DataItemEditor = diListByte;
      dataItemList.AddItem(di);
    }

    /// <summary>
    /// Per-generation state. It is set in GenerateAddInitBralatix_Declaration and read in
    /// GenerateAddEventList. -1 means no const data has been written in this run.
    /// </summary>
    int tempConstDataStartIndex = -1;
    /// <summary>
    /// Name of the parameter array that holds variable tables. It is set from
    /// GenerateGetVariableName("EffectParamArray") during the declaration step and cleared by
    /// GenerateInit.
    /// </summary>
    string tempArrayNameTableData = string.Empty;
    /// <summary>
    /// Records where each mood table landed in the variable arrays during the last declaration run,
    /// for GetApiEffectChangeData. It is cleared once the run reaches the application-dependent
    /// part. It is filled only when tables are written as variables, that is with change by API.
    /// </summary>
    List<ApiEffectChangeData> apiEffectChangeDataList = new List<ApiEffectChangeData>();

    /// <summary>
    /// A change in the daylight simulation container is turned into an update message from this
    /// effect, since its displayed mood tables depend on that container. The original message is
    /// not passed to the base.
    /// </summary>
    public override void SendMessage(Common.ChangeMessage message)
    {
      if (message.name == "daylightSimulationContainer")
      {
        SendMessage(new Common.ChangeMessage(this, Common.TypeMessage.Update));
        return;
      }

      base.SendMessage(message);
    }

    /// <summary>
    /// Builds the parameter list the editor shows. Items are added only when deep is between 1 and
    /// deepMax, while the base call at the end runs in every case. With onlyDefault false, all
    /// descriptors are added unfiltered. Otherwise the selection depends on outputs, unit features
    /// and current values, so it changes as the user edits.
    /// </summary>
    public override void FillDataItemDiscriptorList(Common.DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
    {
      if ((deep <= deepMax) && (deep > 0))
      {
        if (onlyDefault)
        {
          AppApplication parApp = Application;
          Common.DataItemDiscriptor di;

          // Level and regulation options are shown only with a tunable white output. Without one,
          // level change is treated as on elsewhere and these items stay hidden.
          if (ExistTunableWhiteOutput())
          {
            di = dataItemList.GetDataItemByName("changeLevel");
            // In a swarm zone the level option is shown read-only, matching Check, which forces it
            // off.
            di.ReadOnly = IfSwarm();
            list.AddItem(di);

            // Scale is offered only when the level changes, is not handed to a connected
            // regulation, and the unit supports effect scaling. Example: changeLevel true,
            // changeRegulation true and a connected regulation give no scale item.
            if (changeLevel.Wert)
            {
              if ((!changeRegulation.Wert) || (!IsRegulationConnected))
              {
                if (parApp != null && parApp.daliUnit != null && parApp.daliUnit.CheckIfFeatureSupported(DaliCommunication.TypeFeatureSupported.EffectScale))
                {
                  list.AddItem(dataItemList.GetDataItemByName("scale"));
                }
              }
            }

            // The regulation choice appears only when a regulation is connected, level change is
            // on and the unit supports effect regulation control.
            if ((IsRegulationConnected) && (changeLevel.Wert) && (parApp != null && parApp.daliUnit != null && parApp.daliUnit.CheckIfFeatureSupported(DaliCommunication.TypeFeatureSupported.EffectControlRegulation)))
            {
              list.AddItem(dataItemList.GetDataItemByName("changeRegulation"));
            }
          }

          // Mood items appear only in table mode. Each listed mood has its editor refilled before
          // it is added.
          if (mode.Text == "table")
          {
            list.AddItem(dataItemList.GetDataItemByName("moodSize"));

            HelperUpdateAndAddDaylightSimulationLink(list, "daylightSimulationMoodA");
            // Moods B through O appear cumulatively: with moodSize 3, A, B and C are listed.
            if (moodSize.Wert >= 2) { HelperUpdateAndAddDaylightSimulationLink(list, "daylightSimulationMoodB"); }
            if (moodSize.Wert >= 3) { HelperUpdateAndAddDaylightSimulationLink(list, "daylightSimulationMoodC"); }
            if (moodSize.Wert >= 4) { HelperUpdateAndAddDaylightSimulationLink(list, "daylightSimulationMoodD"); }
            if (moodSize.Wert >= 5) { HelperUpdateAndAddDaylightSimulationLink(list, "daylightSimulationMoodE"); }
            if (moodSize.Wert >= 6) { HelperUpdateAndAddDaylightSimulationLink(list, "daylightSimulationMoodF"); }
            if (moodSize.Wert >= 7) { HelperUpdateAndAddDaylightSimulationLink(list, "daylightSimulationMoodG"); }
            if (moodSize.Wert >= 8) { HelperUpdateAndAddDaylightSimulationLink(list, "daylightSimulationMoodH"); }
            if (moodSize.Wert >= 9) { HelperUpdateAndAddDaylightSimulationLink(list, "daylightSimulationMoodI"); }
            if (moodSize.Wert >= 10) { HelperUpdateAndAddDaylightSimulationLink(list, "daylightSimulationMoodJ"); }
            if (moodSize.Wert >= 11) { HelperUpdateAndAddDaylightSimulationLink(list, "daylightSimulationMoodK"); }
            if (moodSize.Wert >= 12) { HelperUpdateAndAddDaylightSimulationLink(list, "daylightSimulationMoodL"); }
            if (moodSize.Wert >= 13) { HelperUpdateAndAddDaylightSimulationLink(list, "daylightSimulationMoodM"); }
            if (moodSize.Wert >= 14) { HelperUpdateAndAddDaylightSimulationLink(list, "daylightSimulationMoodN"); }
            if (moodSize.Wert >= 15) { HelperUpdateAndAddDaylightSimulationLink(list, "daylightSimulationMoodO"); }

            // The label of mood A is changed on the shared descriptor after it was added. With a
            // single mood it uses the single-table text instead of the mood A text.
            di = dataItemList.GetDataItemByName("daylightSimulationMoodA");
            if (di != null)
            {
              if (moodSize.Wert > 1) { di.Text = "IDS_P_DaylightSimulationMoodA"; } else { di.Text = "IDS_P_DaylightSimulationSingle"; }
            }
          }

          list.AddItem(dataItemList.GetDataItemByName("powerOnAutostart"));

          // Light-on autostart is offered only while power-on autostart is off and the unit
          // supports the zone separator extension. This mirrors generation, where 0x1000 excludes
          // 0x8000.
          if (!powerOnAutostart.Wert)
          {
            if (parApp != null && parApp.daliUnit != null && parApp.daliUnit.CheckIfFeatureSupported(DaliCommunication.TypeFeatureSupported.ZoneSeperatorExtension))
            { list.AddItem(dataItemList.GetDataItemByName("lightOnAutostart")); }
          }

          // Change by API is offered only if the unit supports it and no active mood table carries
          // a biolux id.
          if (parApp != null && parApp.daliUnit != null && parApp.daliUnit.CheckIfFeatureSupported(DaliCommunication.TypeFeatureSupported.EffectChangeByApi) && (ExchangeByApiPossible()))
          { list.AddItem(dataItemList.GetDataItemByName("changeByApi")); }

          // The template-only entry is listed only when onlyTemplate is set on the application.
          if ((parApp != null) && (parApp.onlyTemplate.Wert))
          {
            list.AddItem(dataItemList.GetDataItemByName("tempBiolux"));
          }
        }
        else
        {
          // The full list includes descriptors that the conditions above would hide.
          list.AddList(dataItemList);
        }
      }

      base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
    }

    /// <summary>
    /// Refreshes one mood descriptor's choice list from the container and adds it to list. Each
    /// choice stores the container position as a byte and the table title as text. Unused positions
    /// are left out, so values can have gaps: used entries 0 and 2 give choices 0 and 2. Nothing is
    /// added when the descriptor, its list editor or the application is missing.
    /// </summary>
    private void HelperUpdateAndAddDaylightSimulationLink(Common.DataItemDiscriptorList list, string parName)
    {
      Common.DataItemDiscriptor di;

      di = dataItemList.GetDataItemByName(parName);
      if (di != null)
      {
        Common.DataItemEditor_ListToByte diListByte = di.DataItemEditor as Common.DataItemEditor_ListToByte;
        if (diListByte != null)
        {
          // Clearing first stops choices from an earlier call, possibly made for another instance
          // sharing this descriptor, from piling up.
          diListByte.Clear();

          AppApplication parApp = Application;
          if (parApp != null)
          {
            for (int n = 0; n < parApp.defaultParameter.daylightSimulationContainer.list.Count; n++)
            {
              if (parApp.defaultParameter.daylightSimulationContainer.list[n].used)
              {
                // The cast keeps only the low byte of the position, so positions above 255 wrap.
                diListByte.AddItem((byte)n, parApp.defaultParameter.daylightSimulationContainer.list[n].title);
              }
            }
            // The descriptor is added only after its choices are rebuilt, and only when an
            // application is present.
            list.AddItem(di);
          }
        }
      }
    }

    /// <summary>
    /// For the "ViewBoxCategory" format, the effect's name is prefixed with "BIOLUX HCL " when the
    /// unit has the Biolux feature enabled. Null and every other format go to the base
    /// implementation.
    /// </summary>
    public override string GetTextInfo(string formatText)
    {
      if (formatText != null)
      {
        if (formatText == "ViewBoxCategory")
        {
          AppApplication parApp = Application;
          if ((parApp != null) && (parApp.daliUnit != null) && (parApp.daliUnit.daliUnitProperties.IfFeatureEnabled(DaliCommunication.DaliUnitProperties.TypeFeatureEnabled.Biolux)))
          {
            return "BIOLUX HCL " + Name;
          }
          else
          {
            return Name;
          }
        }
      }

      return base.GetTextInfo(formatText);
    }

    /// <summary>
    /// Creates a copy with a fresh GUID and the same settings. If parSystem is an AppApplication,
    /// it is the destination and mood indexes are remapped into its container; otherwise the mood
    /// values are copied as they are. Only mood A and the moods within moodSize are copied; the
    /// rest keep the new instance's default 0. Child elements are not copied by this method.
    /// </summary>
    public override Common.Element MakeClone(string parCopyExtension, Common.Element parSystem)
    {
      AppApplication parApp = parSystem as AppApplication;
      AppAction_Effect_DayLightSimulation ret = new AppAction_Effect_DayLightSimulation();

      // A new GUID keeps the clone distinct from its source.
      ret.guid.ValidText = Guid.NewGuid().ToString();

      ret.mode.SetValidString = mode;
      ret.changeLevel.SetValidBool = changeLevel;
      ret.changeRegulation.SetValidBool = changeRegulation;
      ret.powerOnAutostart.SetValidBool = powerOnAutostart;
      ret.lightOnAutostart.SetValidBool = lightOnAutostart;
      ret.changeByApi.SetValidBool = changeByApi;
      ret.scale.SetValidByte = scale;

      // moodSize is copied first so the clone's active moods match the moods copied below.
      ret.moodSize.SetValidByte = moodSize;
      ret.daylightSimulationMoodA.SetValidByte = CopyHelperDaylightSimulation(daylightSimulationMoodA, parApp);
      if (moodSize.Wert >= 2) { ret.daylightSimulationMoodB.SetValidByte = CopyHelperDaylightSimulation(daylightSimulationMoodB, parApp); }
      if (moodSize.Wert >= 3) { ret.daylightSimulationMoodC.SetValidByte = CopyHelperDaylightSimulation(daylightSimulationMoodC, parApp); }
      if (moodSize.Wert >= 4) { ret.daylightSimulationMoodD.SetValidByte = CopyHelperDaylightSimulation(daylightSimulationMoodD, parApp); }
      if (moodSize.Wert >= 5) { ret.daylightSimulationMoodE.SetValidByte = CopyHelperDaylightSimulation(daylightSimulationMoodE, parApp); }
      if (moodSize.Wert >= 6) { ret.daylightSimulationMoodF.SetValidByte = CopyHelperDaylightSimulation(daylightSimulationMoodF, parApp); }
      if (moodSize.Wert >= 7) { ret.daylightSimulationMoodG.SetValidByte = CopyHelperDaylightSimulation(daylightSimulationMoodG, parApp); }
      if (moodSize.Wert >= 8) { ret.daylightSimulationMoodH.SetValidByte = CopyHelperDaylightSimulation(daylightSimulationMoodH, parApp); }
      if (moodSize.Wert >= 9) { ret.daylightSimulationMoodI.SetValidByte = CopyHelperDaylightSimulation(daylightSimulationMoodI, parApp); }
      if (moodSize.Wert >= 10) { ret.daylightSimulationMoodJ.SetValidByte = CopyHelperDaylightSimulation(daylightSimulationMoodJ, parApp); }
      if (moodSize.Wert >= 11) { ret.daylightSimulationMoodK.SetValidByte = CopyHelperDaylightSimulation(daylightSimulationMoodK, parApp); }
      if (moodSize.Wert >= 12) { ret.daylightSimulationMoodL.SetValidByte = CopyHelperDaylightSimulation(daylightSimulationMoodL, parApp); }
      if (moodSize.Wert >= 13) { ret.daylightSimulationMoodM.SetValidByte = CopyHelperDaylightSimulation(daylightSimulationMoodM, parApp); }
      if (moodSize.Wert >= 14) { ret.daylightSimulationMoodN.SetValidByte = CopyHelperDaylightSimulation(daylightSimulationMoodN, parApp); }
      if (moodSize.Wert >= 15) { ret.daylightSimulationMoodO.SetValidByte = CopyHelperDaylightSimulation(daylightSimulationMoodO, parApp); }

      // With a copy extension, the clone is retitled from the source title plus that extension.
      // This goes through the destination's action container if known, else this effect's own
      // container. With null, no title is set here.
      if (parCopyExtension != null)
      {
        AppActionContainer parActionContainer = null;
        if (parApp != null)
        { parActionContainer = parApp.actionContainer; }
        else
        { parActionContainer = ActionContainer; }

        if (parActionContainer != null)
        {
          parActionContainer.ChangeTitel(ret, Common.StringUtil.MakeCopyString(this.Titel.Text, parCopyExtension));
        }
      }

      return ret;
    }

    /// <summary>
    /// Returns the mood index the destination should store for a source index. Without a
    /// destination, the source object itself is returned. A null or invalid index, a missing source
    /// application or a position with no table gives a new ValidByte. Otherwise the table is found
    /// in this effect's application, and the destination container's SearchOrCopy supplies the
    /// index to use there.
    /// </summary>
    private Common.ValidByte CopyHelperDaylightSimulation(Common.ValidByte parIndex, AppApplication parDesApplication)
    {
      if (parDesApplication == null)
      { return parIndex; }

      if ((parIndex == null) || (!parIndex.Valid))
      { return new Common.ValidByte(); }

      Common.ValidByte ret;
      AppApplication parApp = Application;
      if (parApp == null)
      { return new Common.ValidByte(); }

      AppDaylightSimulation srcTimeTable = parApp.defaultParameter.daylightSimulationContainer.GetItemByIndex(parIndex.Wert);
      if (srcTimeTable != null)
      {
        ret = parDesApplication.defaultParameter.daylightSimulationContainer.SearchOrCopy(srcTimeTable);
      }
      else
      { ret = new Common.ValidByte(); }

      return ret;
    }

    /// <summary>
    /// Adds a time table button only in table mode. The base container is reused when present, so
    /// base buttons come first.
    /// </summary>
    public override Common.ButtonParameterContainer GetButtonParameterContainer()
    {
      Common.ButtonParameterContainer ret = base.GetButtonParameterContainer();
      if (ret == null)
      { ret = new Common.ButtonParameterContainer(); }

      if (mode.Text == "table")
      {
        string tooltipText = "Time table";
        Image image = Common.Resource.GetBitmap("Effect_DaylightSimulation", "LibrarySyrovio");
        ret.Add(tooltipText, image, new System.EventHandler(this.DlgButtonOpenTimeTableDialog));
      }

      return ret;
    }

    /// <summary>
    /// Opens the application's daylight simulation editor for this effect. It passes the colour
    /// temperature limits, whether level and colour columns apply, whether sun follow and
    /// regulation are connected, mood A's index, and the outputs collected below. Nothing happens
    /// when the effect has no application.
    /// </summary>
    public void DlgButtonOpenTimeTableDialog(object sender, System.EventArgs e)
    {
      DaliApplication.Forms.EffecDaylightSimulationForm dlg = new DaliApplication.Forms.EffecDaylightSimulationForm();
      AppApplication parApp = Application;

      if (parApp != null)
      {
        bool ifColourTemp = false;
        bool ifLevelChange = changeLevel.Wert;

        bool ifRegulationOn = false;
        bool ifSunDingOn = false;

        // Without a tunable white output the table can only change level, so level change is
        // forced on, as in generation and reporting.
        ifColourTemp = ExistTunableWhiteOutput();
        if (!ifColourTemp)
        { ifLevelChange = true; }

        double minColourTemp = 1000.0;
        double maxColourTemp = 10000.0;

        // The 1000 to 10000 range is used only without colour temperature. With it,
        // CalculateColourTemperatureLimits restarts from 1000 to 30000 and lets each AppOutput_BL
        // child adjust the range.
        if (ifColourTemp)
        { CalculateColourTemperatureLimits(ref minColourTemp, ref maxColourTemp); }

        //Effect range list for libraray form
        // list of outputs 
        Common.ElementContainer outputList = new Common.ElementContainer();
        // Collects direct mired mix outputs and the gears inside BL groups. Other child types are
        // ignored.
        for (int n = 0; n < Count; n++)
        {
          Common.Element item = GetElement(n);
          if (item != null)
          {
            if (item is AppOutput_MiredMix)
            {
              outputList.Add(item);
            }
            else if (item is AppOutput_BLGroup)
            {
              for (int indexItems = 0; indexItems < item.Count; indexItems++)
              {
                AppOutput_BLGear pHelper = item.GetElement(indexItems) as AppOutput_BLGear;
                if (pHelper != null)
                {
                  // With colour temperature, only gears with a warm temperature above 0 are
                  // listed; without it, every gear is.
                  if (ifColourTemp)
                  {
                    if (pHelper.ParGroupWarmTemperature > 0)
                    { outputList.Add(pHelper); }
                  }
                  else
                  { outputList.Add(pHelper); }
                }
              }
            }
          }
        }

        //Regulation exist
        if (IsRegulationConnected) { ifRegulationOn = true; }
        // The connection flags decide whether the editor offers sun follow and regulation items.
        if (this.IsSunFollowConnected) { ifSunDingOn = true; }
        // The editor opens on mood A's table index.
        parApp.defaultParameter.daylightSimulationContainer.OpenForm(minColourTemp, maxColourTemp, ifLevelChange, ifColourTemp, ifSunDingOn, ifRegulationOn, daylightSimulationMoodA.Wert, parApp, outputList, this);
      }
    }

    public override void ClearLightControlList()
    {
      lightControlList = null;
    }

    /// <summary>
    /// Attaches a light control list only if no effect owns it yet, and sets the back-reference so
    /// that a second effect is refused. On refusal, an error is added and false is returned.
    /// </summary>
    public override bool SetLightControlList(AppLightControlList parLightControlList, Common.ErrorContainer parError)
    {
      if (parLightControlList.actionEffect == null)
      {
        // Generation reads lightControlList for scene numbers and for the event list call, so it
        // has to be attached before those steps.
        lightControlList = parLightControlList; lightControlList.actionEffect = this;
        return true;
      }

      parError.AddError("Effekt functionality for output already existing.", "Effekt functionality for output already existing.", this, GetConnectedRegionsString(), GetConnectedOutputString());
      return false;
    }

    /// <summary>
    /// Points every mood, used or not, at the first used container position, or at 0 when there is
    /// none or no application. Example: with positions 0 and 1 unused and 2 used, all fifteen moods
    /// get 2.
    /// </summary>
    public override void MakeDefaultConfiguration()
    {

      byte index = 0;
      AppApplication parApp = Application;
      if (parApp != null)
      {
        for (byte n = 0; n < parApp.defaultParameter.daylightSimulationContainer.list.Count; n++)
        {
          if (parApp.defaultParameter.daylightSimulationContainer.list[n].used)
          {
            index = n;
            break;
          }
        }
      }
      daylightSimulationMoodA.ValidWert = index;
      daylightSimulationMoodB.ValidWert = index;
      daylightSimulationMoodC.ValidWert = index;
      daylightSimulationMoodD.ValidWert = index;
      daylightSimulationMoodE.ValidWert = index;
      daylightSimulationMoodF.ValidWert = index;
      daylightSimulationMoodG.ValidWert = index;
      daylightSimulationMoodH.ValidWert = index;
      daylightSimulationMoodI.ValidWert = index;
      daylightSimulationMoodJ.ValidWert = index;
      daylightSimulationMoodK.ValidWert = index;
      daylightSimulationMoodL.ValidWert = index;
      daylightSimulationMoodM.ValidWert = index;
      daylightSimulationMoodN.ValidWert = index;
      daylightSimulationMoodO.ValidWert = index;
    }

    /// <summary>
    /// Combines the base check with a check that mood A, and moods B to D within moodSize, resolve
    /// to a container table. Each mood that does not adds an error and makes the result false. It
    /// also forces change level off in swarm zones, with a warning, so this check changes the
    /// effect's state. A null error container gives the same result without messages.
    /// </summary>
    public override bool Check(bool parIncludeDevices, Common.ErrorContainer parError)
    {
      String errorMessage;
      bool ret = base.Check(parIncludeDevices, parError);

      double minColourTemp = 1000.0;
      double maxColourTemp = 10000.0;
      CalculateColourTemperatureLimits(ref minColourTemp, ref maxColourTemp);

      // Only moods A to D are checked here. GenerateAddInitBralatix_Declaration reports missing tables
      // for all fifteen.
      int moodSizeHelper = moodSize.Wert;

      if (mode.Text == "table")
      {
        AppApplication parApp = Application;
        if (parApp != null)
        {
          // GetItemByIndex returning null means no table exists at the stored position.
          if (parApp.defaultParameter.daylightSimulationContainer.GetItemByIndex(daylightSimulationMoodA.Wert) == null)
          {
            if (parError != null) parError.AddError(Common.Resource.GetString("IDS_E_NoDaylightSimulation"), "No daylight simulation selected (mood A)", this, GetConnectedOutputRegionsString(), GetConnectedOutputString());
            ret = false;
          }

          if (moodSizeHelper >= 2)
          {
            if (parApp.defaultParameter.daylightSimulationContainer.GetItemByIndex(daylightSimulationMoodB.Wert) == null)
            {
              errorMessage = Common.Resource.GetString("IDS_E_NoDaylightSimulation") + " (" + Common.Resource.GetString("IDS_V_Mood_B") + ")";
              if (parError != null) parError.AddError(errorMessage, "No daylight simulation selected (mood B)", this, GetConnectedOutputRegionsString(), GetConnectedOutputString());
              ret = false;
            }
          }

          if (moodSizeHelper >= 3)
          {
            if (parApp.defaultParameter.daylightSimulationContainer.GetItemByIndex(daylightSimulationMoodC.Wert) == null)
            {
              errorMessage = Common.Resource.GetString("IDS_E_NoDaylightSimulation") + " (" + Common.Resource.GetString("IDS_V_Mood_C") + ")";
              if (parError != null) parError.AddError(errorMessage, "No daylight simulation selected (mood C)", this, GetConnectedOutputRegionsString(), GetConnectedOutputString());
              ret = false;
            }
          }

          if (moodSizeHelper >= 4)
          {
            if (parApp.defaultParameter.daylightSimulationContainer.GetItemByIndex(daylightSimulationMoodD.Wert) == null)
            {
              errorMessage = Common.Resource.GetString("IDS_E_NoDaylightSimulation") + " (" + Common.Resource.GetString("IDS_V_Mood_D") + ")";
              if (parError != null) parError.AddError(errorMessage, "No daylight simulation selected (mood D)", this, GetConnectedOutputRegionsString(), GetConnectedOutputString());
              ret = false;
            }
          }
        }
      }

      // Same rule as CheckRepairForValidFunction: swarm zones never keep level change.
      if ((IfSwarm() && (changeLevel.Wert)))
      {
        changeLevel.ValidWert = false;
        if (parError != null) { errorMessage = "Set change level for daylight simulation to false because the swarm zone"; parError.AddWarning(errorMessage, "Set change level for daylight simulation to false because the swarm zone", this, GetConnectedOutputRegionsString(), GetConnectedOutputString()); }
      }


      return ret;
    }

    /// <summary>
    /// Resets per-run state so that an event list never reuses a start index or array name from an
    /// earlier generation run. Call it before the declaration step.
    /// </summary>
    public override void GenerateInit()
    {
      tempConstDataStartIndex = -1;
      tempArrayNameTableData = string.Empty;
    }

    /// <summary>
    /// Derived from the cleaned title, so renaming the effect renames its array.
    /// </summary>
    public override string GenerateGetArrayName()
    {
      return "$global_" + Common.StringUtil.Cleanup(titel.Text);
    }

    /// <summary>
    /// "EffectParamArray" names the separate array that holds variable tables. Any other action
    /// name gets the main array.
    /// </summary>
    public override string GenerateGetVariableName(string parActionName)
    {
      if (parActionName == "EffectParamArray")
      {
        return "$global_Data" + Common.StringUtil.Cleanup(titel.Text);
      }

      return GenerateGetArrayName();
    }

    /// <summary>
    /// Writes this effect's parameter array lines, then each active mood's table as either
    /// variables or constant data, and records tempConstDataStartIndex for GenerateAddEventList. It
    /// adds an error and returns false when a needed mood table is missing. Without an application,
    /// only the header lines are written, true is returned, and the start index stays -1.
    /// </summary>
    public override bool GenerateAddInitBralatix_Declaration(Bralatix.BralatixData bralatixData, ref byte tab, Common.ErrorContainer parError)
    {
      String errorMessage;
      string arrayName = GenerateGetArrayName();

      // Level change is forced on without a tunable white output, the same rule as
      // IsLightValueChanged.
      bool ifLevelChange = changeLevel.Wert;
      bool ifRegulationActive = changeRegulation.Wert;
      bool ifColourTemp = ExistTunableWhiteOutput();

      if (!ifColourTemp)
      { ifLevelChange = true; }

      tempArrayNameTableData = GenerateGetVariableName("EffectParamArray");

      AppApplication parApp = Application;
      //Add allways an Init_Def block, because variables can exist!
      {
        string cmdName;
        int flagsEventEffect;

        bralatixData.AddBralatixSourceLine(tab, "");
        bralatixData.AddBralatixSourceLine(tab, "//Tunable white day table: " + this.titel);

        // Flag word layout: 0x0100 level change, 0x0200 colour temperature, 0x0400 regulation,
        // 0x1000 power-on autostart, 0x8000 light-on autostart. Example: level and colour with
        // power-on autostart give 0x1300, written as "0x1300".
        flagsEventEffect = 0;
        if (ifLevelChange) flagsEventEffect |= 0x0100;
        if (ifColourTemp) flagsEventEffect |= 0x0200;
        {
          // The regulation flag depends only on the stored changeRegulation and unit support, not
          // on whether a regulation is connected.
          if (parApp != null && parApp.daliUnit != null && parApp.daliUnit.CheckIfFeatureSupported(DaliCommunication.TypeFeatureSupported.EffectControlRegulation))
          {
            if (ifRegulationActive) flagsEventEffect |= 0x0400;
          }
        }

        // Power-on autostart excludes the light-on flag, so at most one of 0x1000 and 0x8000 is
        // set.
        if (powerOnAutostart.Wert)
        { flagsEventEffect |= 0x1000; }
        else
        {
          if (parApp != null && parApp.daliUnit != null && parApp.daliUnit.CheckIfFeatureSupported(DaliCommunication.TypeFeatureSupported.ZoneSeperatorExtension))
          {
            if (lightOnAutostart.Wert) flagsEventEffect |= 0x8000;
          }
        }

        int sizeDaylightVariables = moodSize.Wert;

        // Word 3 packs the mood count into the low byte and, with effect scaling, the scale into
        // the high byte. Example: 3 moods and scale 75 give 3 | 75 << 8 = 19203.
        int parameter1 = sizeDaylightVariables;
        if (parApp != null && parApp.daliUnit != null && parApp.daliUnit.CheckIfFeatureSupported(DaliCommunication.TypeFeatureSupported.EffectScale))
        { parameter1 |= (scale.Wert) << 8; }
        // Word 0 is the flag word in four hex digits. Word 1 links the event list named by
        // GenerateGetSignalEventListName, and word 2 is always 0.
        bralatixData.AddBralatixSourceLine(tab, arrayName + "[0] = 0x" + flagsEventEffect.ToString("x4"));
        cmdName = GenerateGetSignalEventListName();
        bralatixData.AddBralatixSourceLine(tab, "SetEventListId( " + arrayName + "[1], " + cmdName + " )");
        bralatixData.AddBralatixSourceLine(tab, arrayName + "[2] = " + "0");
        bralatixData.AddBralatixSourceLine(tab, arrayName + "[3] = " + parameter1.ToString());

        bralatixData.AddBralatixSourceLine(tab, "");
      }

      AppDaylightSimulation timeTable = null;
      if (parApp != null)
      {
        int timeTableIndexHelper = 0;
        bool ifChangeByApi = false;

        // Tables are written as variables only when change by API is selected and no active mood
        // is a biolux table; otherwise they go to constant data.
        if (changeByApi.Wert && ExchangeByApiPossible())
        { ifChangeByApi = true; }

        // Cleared before any table is written, so it reflects only this run.
        apiEffectChangeDataList.Clear();
        if (mode.Text == "table")
        {
          timeTable = parApp.defaultParameter.daylightSimulationContainer.GetItemByIndex(daylightSimulationMoodA.Wert);
          // A missing mood table aborts generation with an error. The declaration lines written
          // above stay in bralatixData.
          if (timeTable == null)
          { parError.AddError(Common.Resource.GetString("IDS_E_NoDaylightSimulation"), "No daylight simulation selected (mood A)", this, GetConnectedOutputRegionsString(), GetConnectedOutputString()); return false; }

          // Moods are written in order A, B, C and onward. In variable mode, each call starts
          // where the previous one ended in the parameter array. In constant-data mode, the
          // returned value is that table's own start position.
          timeTableIndexHelper = HelperGenerationMakeTimeTable(bralatixData, tab, tempArrayNameTableData, timeTableIndexHelper, timeTable, ifLevelChange, ifColourTemp, parError, ifChangeByApi);

          // Taken right after mood A. In constant-data mode this is where mood A's table starts,
          // which GenerateAddEventList passes to the controller.
          tempConstDataStartIndex = timeTableIndexHelper;

          // Each further mood repeats the same lookup, error and write, and generation stops at
          // the first missing table.
          if (moodSize.Wert >= 2)
          {
            timeTable = parApp.defaultParameter.daylightSimulationContainer.GetItemByIndex(daylightSimulationMoodB.Wert);
            if (timeTable == null)
            {
              errorMessage = Common.Resource.GetString("IDS_E_NoDaylightSimulation") + " (" + Common.Resource.GetString("IDS_V_Mood_B") + ")";
              parError.AddError(errorMessage, "No daylight simulation selected (mood B)", this, GetConnectedOutputRegionsString(), GetConnectedOutputString());
              return false;
            }
            timeTableIndexHelper = HelperGenerationMakeTimeTable(bralatixData, tab, tempArrayNameTableData, timeTableIndexHelper, timeTable, ifLevelChange, ifColourTemp, parError, ifChangeByApi);
          }

          if (moodSize.Wert >= 3)
          {
            timeTable = parApp.defaultParameter.daylightSimulationContainer.GetItemByIndex(daylightSimulationMoodC.Wert);
            if (timeTable == null)
            {
              errorMessage = Common.Resource.GetString("IDS_E_NoDaylightSimulation") + " (" + Common.Resource.GetString("IDS_V_Mood_C") + ")";
              parError.AddError(errorMessage, "No daylight simulation selected (mood C)", this, GetConnectedOutputRegionsString(), GetConnectedOutputString());
              return false;
            }
            timeTableIndexHelper = HelperGenerationMakeTimeTable(bralatixData, tab, tempArrayNameTableData, timeTableIndexHelper, timeTable, ifLevelChange, ifColourTemp, parError, ifChangeByApi);
          }

          if (moodSize.Wert >= 4)
          {
            timeTable = parApp.defaultParameter.daylightSimulationContainer.GetItemByIndex(daylightSimulationMoodD.Wert);
            if (timeTable == null)
            {
              errorMessage = Common.Resource.GetString("IDS_E_NoDaylightSimulation") + " (" + Common.Resource.GetString("IDS_V_Mood_D") + ")";
              parError.AddError(errorMessage, "No daylight simulation selected (mood D)", this, GetConnectedOutputRegionsString(), GetConnectedOutputString());
              return false;
            }
            timeTableIndexHelper = HelperGenerationMakeTimeTable(bralatixData, tab, tempArrayNameTableData, timeTableIndexHelper, timeTable, ifLevelChange, ifColourTemp, parError, ifChangeByApi);
          }
          if (moodSize.Wert >= 5)
          {
            timeTable = parApp.defaultParameter.daylightSimulationContainer.GetItemByIndex(daylightSimulationMoodE.Wert);
            if (timeTable == null)
            {
              errorMessage = Common.Resource.GetString("IDS_E_NoDaylightSimulation") + " (" + Common.Resource.GetString("IDS_V_Mood_E") + ")";
              parError.AddError(errorMessage, "No daylight simulation selected (mood E)", this, GetConnectedOutputRegionsString(), GetConnectedOutputString());
              return false;
            }
            timeTableIndexHelper = HelperGenerationMakeTimeTable(bralatixData, tab, tempArrayNameTableData, timeTableIndexHelper, timeTable, ifLevelChange, ifColourTemp, parError, ifChangeByApi);
          }
          if (moodSize.Wert >= 6)
          {
            timeTable = parApp.defaultParameter.daylightSimulationContainer.GetItemByIndex(daylightSimulationMoodF.Wert);
            if (timeTable == null)
            {
              errorMessage = Common.Resource.GetString("IDS_E_NoDaylightSimulation") + " (" + Common.Resource.GetString("IDS_V_Mood_F") + ")";
              parError.AddError(errorMessage, "No daylight simulation selected (mood F)", this, GetConnectedOutputRegionsString(), GetConnectedOutputString());
              return false;
            }
            timeTableIndexHelper = HelperGenerationMakeTimeTable(bralatixData, tab, tempArrayNameTableData, timeTableIndexHelper, timeTable, ifLevelChange, ifColourTemp, parError, ifChangeByApi);
          }
          if (moodSize.Wert >= 7)
          {
            timeTable = parApp.defaultParameter.daylightSimulationContainer.GetItemByIndex(daylightSimulationMoodG.Wert);
            if (timeTable == null)
            {
              errorMessage = Common.Resource.GetString("IDS_E_NoDaylightSimulation") + " (" + Common.Resource.GetString("IDS_V_Mood_G") + ")";
              parError.AddError(errorMessage, "No daylight simulation selected (mood G)", this, GetConnectedOutputRegionsString(), GetConnectedOutputString());
              return false;
            }
            timeTableIndexHelper = HelperGenerationMakeTimeTable(bralatixData, tab, tempArrayNameTableData, timeTableIndexHelper, timeTable, ifLevelChange, ifColourTemp, parError, ifChangeByApi);
          }
          if (moodSize.Wert >= 8)
          {
            timeTable = parApp.defaultParameter.daylightSimulationContainer.GetItemByIndex(daylightSimulationMoodH.Wert);
            if (timeTable == null)
            {
              errorMessage = Common.Resource.GetString("IDS_E_NoDaylightSimulation") + " (" + Common.Resource.GetString("IDS_V_Mood_H") + ")";
              parError.AddError(errorMessage, "No daylight simulation selected (mood H)", this, GetConnectedOutputRegionsString(), GetConnectedOutputString());
              return false;
            }
            timeTableIndexHelper = HelperGenerationMakeTimeTable(bralatixData, tab, tempArrayNameTableData, timeTableIndexHelper, timeTable, ifLevelChange, ifColourTemp, parError, ifChangeByApi);
          }
          if (moodSize.Wert >= 9)
          {
            timeTable = parApp.defaultParameter.daylightSimulationContainer.GetItemByIndex(daylightSimulationMoodI.Wert);
            if (timeTable == null)
            {
              errorMessage = Common.Resource.GetString("IDS_E_NoDaylightSimulation") + " (" + Common.Resource.GetString("IDS_V_Mood_I") + ")";
              parError.AddError(errorMessage, "No daylight simulation selected (mood I)", this, GetConnectedOutputRegionsString(), GetConnectedOutputString());
              return false;
            }
            timeTableIndexHelper = HelperGenerationMakeTimeTable(bralatixData, tab, tempArrayNameTableData, timeTableIndexHelper, timeTable, ifLevelChange, ifColourTemp, parError, ifChangeByApi);
          }
          if (moodSize.Wert >= 10)
          {
            timeTable = parApp.defaultParameter.daylightSimulationContainer.GetItemByIndex(daylightSimulationMoodJ.Wert);
            if (timeTable == null)
            {
              errorMessage = Common.Resource.GetString("IDS_E_NoDaylightSimulation") + " (" + Common.Resource.GetString("IDS_V_Mood_J") + ")";
              parError.AddError(errorMessage, "No daylight simulation selected (mood J)", this, GetConnectedOutputRegionsString(), GetConnectedOutputString());
              return false;
            }
            timeTableIndexHelper = HelperGenerationMakeTimeTable(bralatixData, tab, tempArrayNameTableData, timeTableIndexHelper, timeTable, ifLevelChange, ifColourTemp, parError, ifChangeByApi);
          }
          if (moodSize.Wert >= 11)
          {
            timeTable = parApp.defaultParameter.daylightSimulationContainer.GetItemByIndex(daylightSimulationMoodK.Wert);
            if (timeTable == null)
            {
              errorMessage = Common.Resource.GetString("IDS_E_NoDaylightSimulation") + " (" + Common.Resource.GetString("IDS_V_Mood_K") + ")";
              parError.AddError(errorMessage, "No daylight simulation selected (mood K)", this, GetConnectedOutputRegionsString(), GetConnectedOutputString());
              return false;
            }
            timeTableIndexHelper = HelperGenerationMakeTimeTable(bralatixData, tab, tempArrayNameTableData, timeTableIndexHelper, timeTable, ifLevelChange, ifColourTemp, parError, ifChangeByApi);
          }
          if (moodSize.Wert >= 12)
          {
            timeTable = parApp.defaultParameter.daylightSimulationContainer.GetItemByIndex(daylightSimulationMoodL.Wert);
            if (timeTable == null)
            {
              errorMessage = Common.Resource.GetString("IDS_E_NoDaylightSimulation") + " (" + Common.Resource.GetString("IDS_V_Mood_L") + ")";
              parError.AddError(errorMessage, "No daylight simulation selected (mood L)", this, GetConnectedOutputRegionsString(), GetConnectedOutputString());
              return false;
            }
            timeTableIndexHelper = HelperGenerationMakeTimeTable(bralatixData, tab, tempArrayNameTableData, timeTableIndexHelper, timeTable, ifLevelChange, ifColourTemp, parError, ifChangeByApi);
          }
          if (moodSize.Wert >= 13)
          {
            timeTable = parApp.defaultParameter.daylightSimulationContainer.GetItemByIndex(daylightSimulationMoodM.Wert);
            if (timeTable == null)
            {
              errorMessage = Common.Resource.GetString("IDS_E_NoDaylightSimulation") + " (" + Common.Resource.GetString("IDS_V_Mood_M") + ")";
              parError.AddError(errorMessage, "No daylight simulation selected (mood M)", this, GetConnectedOutputRegionsString(), GetConnectedOutputString());
              return false;
            }
            timeTableIndexHelper = HelperGenerationMakeTimeTable(bralatixData, tab, tempArrayNameTableData, timeTableIndexHelper, timeTable, ifLevelChange, ifColourTemp, parError, ifChangeByApi);
          }
          if (moodSize.Wert >= 14)
          {
            timeTable = parApp.defaultParameter.daylightSimulationContainer.GetItemByIndex(daylightSimulationMoodN.Wert);
            if (timeTable == null)
            {
              errorMessage = Common.Resource.GetString("IDS_E_NoDaylightSimulation") + " (" + Common.Resource.GetString("IDS_V_Mood_N") + ")";
              parError.AddError(errorMessage, "No daylight simulation selected (mood N)", this, GetConnectedOutputRegionsString(), GetConnectedOutputString());
              return false;
            }
            timeTableIndexHelper = HelperGenerationMakeTimeTable(bralatixData, tab, tempArrayNameTableData, timeTableIndexHelper, timeTable, ifLevelChange, ifColourTemp, parError, ifChangeByApi);
          }
          if (moodSize.Wert >= 15)
          {
            timeTable = parApp.defaultParameter.daylightSimulationContainer.GetItemByIndex(daylightSimulationMoodO.Wert);
            if (timeTable == null)
            {
              errorMessage = Common.Resource.GetString("IDS_E_NoDaylightSimulation") + " (" + Common.Resource.GetString("IDS_V_Mood_O") + ")";
              parError.AddError(errorMessage, "No daylight simulation selected (mood O)", this, GetConnectedOutputRegionsString(), GetConnectedOutputString());
              return false;
            }
            timeTableIndexHelper = HelperGenerationMakeTimeTable(bralatixData, tab, tempArrayNameTableData, timeTableIndexHelper, timeTable, ifLevelChange, ifColourTemp, parError, ifChangeByApi);
          }
        }
        else
        {
          // Non-table mode ignores the mood fields. It always writes one preselected table built
          // in code as constant data, whether or not change by API is selected.
          timeTable = new AppDaylightSimulation();
          timeTable.MakePreselectLeData();

          tempConstDataStartIndex = HelperGenerationMakeTimeTableConstData(bralatixData, timeTable, ifLevelChange, ifColourTemp, parError);
        }
      }

      // Reaching here means every needed table was found or no application was present.
      return true;
    }

    /// <summary>
    /// Sends a table to variable lines when parFlagVariable is set, else to constant data. Only the
    /// variable path uses parTab, parArray and parIndex.
    /// </summary>
    private int HelperGenerationMakeTimeTable(Bralatix.BralatixData parBralatixData, byte parTab, string parArray, int parIndex, AppDaylightSimulation parTimeTable, bool parChangeLevel, bool parChangeColour, Common.ErrorContainer parErrorContainer, bool parFlagVariable)
    {
      if (parFlagVariable)
      { return HelperGenerationMakeTimeTableBralatix(parBralatixData, parTab, parArray, parIndex, parTimeTable, parChangeLevel, parChangeColour); }
      else
      { return HelperGenerationMakeTimeTableConstData(parBralatixData, parTimeTable, parChangeLevel, parChangeColour, parErrorContainer); }
    }

    /// <summary>
    /// Writes one table into parArray starting at parIndex and returns the next free index. Layout:
    /// the item count, then three words per item (time, mired, level) at offsets 3i+1, 3i+2 and
    /// 3i+3. Example: parIndex 0 with 4 items fills 0 to 12 and returns 13. With shared profile
    /// arrays, the table goes to its own array and parArray gets only a two-word reference.
    /// </summary>
    private int HelperGenerationMakeTimeTableBralatix(Bralatix.BralatixData bralatixData, byte tab, string parArray, int parIndex, AppDaylightSimulation timeTable, bool parChangeLevel, bool parChangeColour)
    {
      String arrayName = parArray;
      int helperIndexVariable = parIndex;
      bool ifMasterApiUsed = false;
      int masterEffectId = -1;

      // The count word plus three words per item. It is replaced by parIndex + 2 when the table
      // goes to a shared profile array.
      int helperRetIndex = helperIndexVariable + timeTable.list.Count * 3 + 1;

      AppApplication parApp = Application;
      // Shared profile arrays are used only when the unit supports master API change and the
      // application option makes effect API not group-dependent.
      if (parApp != null && parApp.daliUnit != null && parApp.daliUnit.CheckIfFeatureSupported(DaliCommunication.TypeFeatureSupported.EffectChangeByApiMaster) && (!parApp.applicationOptions.effectApiGroupDepending.Wert))
      {
        // A table that already carries a profile array name is not written again; only the
        // reference is written. The name is stored on the table object, so every mood and effect
        // using that table points to the same array.
        if (!string.IsNullOrEmpty(timeTable.generationVariableArrayName))
        {
          ifMasterApiUsed = true;
        }
        else
        {
          //Create name
          if (parApp.generationEffectDalightGenerationApiProfilIndex < 100)
          {
            // Profile ids start at 100 and count up for each newly named table. Example: the first
            // gets 100 and an array name ending in _100, the next 101.
            parApp.generationEffectDalightGenerationApiProfilIndex = 100;
          }
          else
          {
            parApp.generationEffectDalightGenerationApiProfilIndex++;
          }
          timeTable.generationVariableArrayName = "$global_EffectProfileData_" + parApp.generationEffectDalightGenerationApiProfilIndex.ToString();
          timeTable.generationMasterEffectId = parApp.generationEffectDalightGenerationApiProfilIndex;
        }
        arrayName = timeTable.generationVariableArrayName;
        helperIndexVariable = 0;
        masterEffectId = timeTable.generationMasterEffectId;

        // The reference takes two words: the marker 0x0100, then the address of the profile
        // array's first word.
        bralatixData.AddBralatixSourceLine(tab, parArray + "[" + parIndex.ToString() + "] = 0x0100");
        bralatixData.AddBralatixSourceLine(tab, "SetVariableAddress( " + parArray + "[" + (parIndex + 1).ToString() + "], " + arrayName + "[" + 0 + "] )");
        helperRetIndex = parIndex + 2;
        bralatixData.AddBralatixSourceLine(tab, "");
      }

      // Recorded for every table, shared or not. With a profile array the index is 0 and
      // masterEffectId is the profile id; otherwise masterEffectId is -1.
      apiEffectChangeDataList.Add(new ApiEffectChangeData(timeTable.title, arrayName, helperIndexVariable, timeTable.list.Count, masterEffectId));

      // The profile array was already written, so only the reference is emitted.
      if (ifMasterApiUsed)
      {
        return helperRetIndex;
      }

      // The count word goes first, at the table's start index, ahead of the item triples.
      bralatixData.AddBralatixSourceLine(tab, arrayName + "[" + helperIndexVariable.ToString() + "] = " + timeTable.list.Count.ToString());
      for (int indexTimeTableItem = 0; indexTimeTableItem < timeTable.list.Count; indexTimeTableItem++)
      {
        // The time word depends on whether the table allows a limit at this item; both come from
        // the table itself.
        bool ifTimerLimit = timeTable.IfLimitPossible(indexTimeTableItem);
        short timerParameterU16 = timeTable.list[indexTimeTableItem].GetTimeParameter(ifTimerLimit);
        bralatixData.AddBralatixSourceLine(tab, arrayName + "[" + (3 * indexTimeTableItem + 1 + helperIndexVariable).ToString() + "] = " + timerParameterU16.ToString());

        // Without colour change, each item gets 200 mired regardless of its colour temperature.
        ushort colourTempretureMired = 200;
        if (parChangeColour) { colourTempretureMired = Common.DaliUtil.ColourTemperatureToMired(timeTable.list[indexTimeTableItem].colourTemp); }
        bralatixData.AddBralatixSourceLine(tab, arrayName + "[" + (3 * indexTimeTableItem + 2 + helperIndexVariable).ToString() + "] = " + colourTempretureMired.ToString());

        // Level word: -1 when the level does not change. Otherwise it is 0xfe unless a case below
        // sets a value, which also covers unknown types and out-of-range levels.
        int levelParameter = -1;
        if (parChangeLevel)
        {
          levelParameter = 0xfe;

          String typeHelper = timeTable.list[indexTimeTableItem].type;
          // Regulation and sun follow items fall back to plain level when their source is not
          // connected, using the item's level percentage.
          if (typeHelper == "regulationScale" || typeHelper == "regulation")
          {
            if (!IsRegulationConnected)
            {
              typeHelper = "level";
            }
          }

          if (typeHelper == "sunFollow")
          {
            if (!IsSunFollowConnected)
            {
              typeHelper = "level";
            }
          }

          switch (typeHelper)
          {
            // A level from 0 to 100 percent goes through InverseDimmkurvePercentToDali; anything
            // else keeps 0xfe.
            case "level":
              if ((timeTable.list[indexTimeTableItem].level >= 0) && (timeTable.list[indexTimeTableItem].level <= 100.0))
              {
                levelParameter = Common.DaliUtil.InverseDimmkurvePercentToDali(timeTable.list[indexTimeTableItem].level);
              }
              break;
            // Scene items encode 0x0100 plus the scene number that the light control list returns
            // for the scene title. Example: scene 5 gives 0x0105, which is 261. Numbers above 15
            // keep 0xfe.
            case "scene":
              if (timeTable.list[indexTimeTableItem].scene != null)
              {
                byte number = lightControlList.GetSceneNumber(timeTable.list[indexTimeTableItem].scene.Titel.Text);
                if (number <= 15)
                {
                  levelParameter = 0x0100 | number;
                }
              }
              break;

            // Sun follow and regulation are encoded by type code alone, 0x0200 and 0x0300.
            case "sunFollow":
              levelParameter = 0x0200;
              break;
            case "regulation":
              levelParameter = 0x0300;
              break;
            // regulationScale combines 0x0400 with the level percentage truncated to a whole
            // number. Example: 60.7 gives 0x043C, which is 1084. Out-of-range levels give 0x0400.
            case "regulationScale":
              levelParameter = 0;
              if ((timeTable.list[indexTimeTableItem].level >= 0) && (timeTable.list[indexTimeTableItem].level <= 100.0))
              {
                levelParameter = (int)timeTable.list[indexTimeTableItem].level;
              }
              levelParameter |= 0x0400;
              break;
          }
        }
        bralatixData.AddBralatixSourceLine(tab, arrayName + "[" + (3 * indexTimeTableItem + 3 + helperIndexVariable).ToString() + "] = " + levelParameter.ToString());
      }

      // Only tables written into a profile array get a trailing blank line.
      if (masterEffectId >= 100)
      {
        bralatixData.AddBralatixSourceLine(tab, "");
      }

      return helperRetIndex;
    }

    /// <summary>
    /// Writes one table into the shared constant data and returns the index SetConstData gave for
    /// its first word. A biolux table becomes a fixed block and its items are ignored. Other tables
    /// use the same count-then-triples layout and encoding as the variable path. The first word is
    /// labelled with the effect and table titles, the rest with the effect title.
    /// </summary>
    private int HelperGenerationMakeTimeTableConstData(Bralatix.BralatixData bralatixData, AppDaylightSimulation timeTable, bool parChangeLevel, bool parChangeColour, Common.ErrorContainer parErrorContainer)
    {
      int timeTableDataConstDataIndex = 0;
      if (timeTable.bioluxId != AppDaylightSimulation.TypeBioluxId.None)
      {
        byte preselectId = 0;
        // Preselect ids: Relax 0, Create 1, Natural 2, Focus 3, Boost 4. Example: Focus gives
        // 0x0803 in every third word.
        switch (timeTable.bioluxId)
        {
          case AppDaylightSimulation.TypeBioluxId.Relax:
            preselectId = 0;
            break;
          case AppDaylightSimulation.TypeBioluxId.Create:
            preselectId = 1;
            break;
          case AppDaylightSimulation.TypeBioluxId.Natural:
            preselectId = 2;
            break;
          case AppDaylightSimulation.TypeBioluxId.Focus:
            preselectId = 3;
            break;
          case AppDaylightSimulation.TypeBioluxId.Boost:
            preselectId = 4;
            break;
        }

        timeTableDataConstDataIndex = bralatixData.constDataConfigContainer.SetConstData(19, this.Titel.Text + "." + timeTable.title);
        // The block is the word 19 followed by 19 identical triples; only the preselect id differs
        // between biolux tables.
        for (int n = 0; n < 19; n++)
        {
          bralatixData.constDataConfigContainer.SetConstData(0x5000, this.Titel.Text);
          bralatixData.constDataConfigContainer.SetConstData(0x0000, this.Titel.Text);
          bralatixData.constDataConfigContainer.SetConstData((short)(0x0800 | preselectId), this.Titel.Text);
        }
      }
      else
      {
        // The count and every following word are cast to short before they are stored.
        timeTableDataConstDataIndex = bralatixData.constDataConfigContainer.SetConstData((short)(timeTable.list.Count), this.Titel.Text + "." + timeTable.title);
        for (int indexTimeTableItem = 0; indexTimeTableItem < timeTable.list.Count; indexTimeTableItem++)
        {
          bool ifTimerLimit = timeTable.IfLimitPossible(indexTimeTableItem);
          short timerParameterU16 = timeTable.list[indexTimeTableItem].GetTimeParameter(ifTimerLimit);
          bralatixData.constDataConfigContainer.SetConstData(timerParameterU16, this.Titel.Text);

          ushort colourTempretureMired = 200;
          if (parChangeColour) { colourTempretureMired = Common.DaliUtil.ColourTemperatureToMired(timeTable.list[indexTimeTableItem].colourTemp); }
          bralatixData.constDataConfigContainer.SetConstData((short)colourTempretureMired, this.Titel.Text);

          // Same level encoding as HelperGenerationMakeTimeTableBralatix, so a change to one has
          // to be repeated in the other.
          int levelParameter = -1;
          if (parChangeLevel)
          {
            levelParameter = 0xfe;

            String typeHelper = timeTable.list[indexTimeTableItem].type;
            if (typeHelper == "regulationScale" || typeHelper == "regulation")
            {
              if (!IsRegulationConnected)
              {
                typeHelper = "level";
              }
            }

            if (typeHelper == "sunFollow")
            {
              if (!IsSunFollowConnected)
              {
                typeHelper = "level";
              }
            }

            switch (typeHelper)
            {
              case "level":
                if ((timeTable.list[indexTimeTableItem].level >= 0) && (timeTable.list[indexTimeTableItem].level <= 100.0))
                {
                  levelParameter = Common.DaliUtil.InverseDimmkurvePercentToDali(timeTable.list[indexTimeTableItem].level);
                }
                break;
              case "scene":
                if (timeTable.list[indexTimeTableItem].scene != null)
                {
                  byte number = lightControlList.GetSceneNumber(timeTable.list[indexTimeTableItem].scene.Titel.Text);
                  if (number <= 15)
                  {
                    levelParameter = 0x0100 | number;
                  }
                }
                break;

              case "sunFollow":
                levelParameter = 0x0200;
                break;
              case "regulation":
                levelParameter = 0x0300;
                break;
              case "regulationScale":
                levelParameter = 0;
                if ((timeTable.list[indexTimeTableItem].level >= 0) && (timeTable.list[indexTimeTableItem].level <= 100.0))
                {
                  levelParameter = (int)timeTable.list[indexTimeTableItem].level;
                }
                levelParameter |= 0x0400;
                break;
            }
          }

          // A level of -1 (no level change) is stored as the short -1.
          bralatixData.constDataConfigContainer.SetConstData((short)levelParameter, this.Titel.Text);
        }
      }

      return timeTableDataConstDataIndex;
    }

    /// <summary>
    /// Built from "ev_" and the title. The declaration step writes this same name into word 1 of
    /// the parameter array, so both places go through this method.
    /// </summary>
    public override string GenerateGetSignalEventListName()
    {
      return Common.StringUtil.Cleanup("ev_" + titel);
    }

    /// <summary>
    /// Writes this effect's event list: the header, the case check from GenerateHelper_CheckCase,
    /// one controller call, and EndList. It adds an error and fails when no light control list is
    /// attached, and it also fails when the case check fails.
    /// </summary>
    public override bool GenerateAddEventList(Bralatix.BralatixData bralatixData, Common.ErrorContainer error)
    {
      // Indentation level for the body; GenerateHelper_CheckCase can change it through ref.
      byte a = 2;

      if (lightControlList == null)
      { error.AddError("No light outputs data structure", "No light outputs data structure", this, GetConnectedRegionsString(), GetConnectedOutputString()); return false; }

      string lightControlIdChain = lightControlList.GenerateGetArrayName();

      bralatixData.AddBralatixSourceLine(0, "");
      bralatixData.AddBralatixSourceLine(0, "");
      bralatixData.AddBralatixSourceEventListe(GenerateGetSignalEventListName(), "Effect Action: " + titel);

      if (!GenerateHelper_CheckCase(bralatixData, ref a, error))
      { return false; }

      // Unlike the declaration step, API mode here also requires table mode. In other modes the
      // constant-data start index is used.
      bool ifChangeByApi = false;
      if (changeByApi.Wert && ExchangeByApiPossible() && (mode.Text == "table"))
      { ifChangeByApi = true; }

      // With change by API, the controller call gets this effect's parameter array, which holds
      // the variable tables or references. Otherwise it gets the const-data start index recorded
      // during the declaration step. GenerateAddInitBralatix_Declaration must therefore run first, or
      // -1 from GenerateInit is written.
      if (ifChangeByApi)
      {
        string variableName = GenerateGetVariableName("EffectParamArray");
        bralatixData.AddBralatixSourceLine(a, "LightControlListEffectChangeMiredDay( " + lightControlIdChain + "[], " + variableName + "[] )");
      }
      else
      {
        bralatixData.AddBralatixSourceLine(a, "LightControlListEffectChangeMiredDay( " + lightControlIdChain + "[], " + tempConstDataStartIndex.ToString() + " )");
      }

      bralatixData.AddBralatixSourceLine(0, "EndList");
      return true;
    }

    /// <summary>
    /// Adds nothing beyond the base report.
    /// </summary>
    public override void ReportFillParameter(Common.ReportSection section, bool flagMakeHeader, bool flagShowCategory)
    {
      base.ReportFillParameter(section, flagMakeHeader, flagShowCategory);
    }

    /// <summary>
    /// Adds one table per active mood to the report, only in table mode, following the same
    /// cumulative mood rule as elsewhere.
    /// </summary>
    public override void ReportFillExtendedParameter(Common.ReportSection parSection)
    {
      if (mode.Text != "table")
      { return; }

      ReportAddDayligthSimulationTable(parSection, daylightSimulationMoodA.Wert, 0);
      if (moodSize.Wert >= 2) { ReportAddDayligthSimulationTable(parSection, daylightSimulationMoodB.Wert, 1); }
      if (moodSize.Wert >= 3) { ReportAddDayligthSimulationTable(parSection, daylightSimulationMoodC.Wert, 2); }
      if (moodSize.Wert >= 4) { ReportAddDayligthSimulationTable(parSection, daylightSimulationMoodD.Wert, 3); }
      if (moodSize.Wert >= 5) { ReportAddDayligthSimulationTable(parSection, daylightSimulationMoodE.Wert, 4); }
      if (moodSize.Wert >= 6) { ReportAddDayligthSimulationTable(parSection, daylightSimulationMoodF.Wert, 5); }
      if (moodSize.Wert >= 7) { ReportAddDayligthSimulationTable(parSection, daylightSimulationMoodG.Wert, 6); }
      if (moodSize.Wert >= 8) { ReportAddDayligthSimulationTable(parSection, daylightSimulationMoodH.Wert, 7); }
      if (moodSize.Wert >= 9) { ReportAddDayligthSimulationTable(parSection, daylightSimulationMoodI.Wert, 8); }
      if (moodSize.Wert >= 10) { ReportAddDayligthSimulationTable(parSection, daylightSimulationMoodJ.Wert, 9); }
      if (moodSize.Wert >= 11) { ReportAddDayligthSimulationTable(parSection, daylightSimulationMoodK.Wert, 10); }
      if (moodSize.Wert >= 12) { ReportAddDayligthSimulationTable(parSection, daylightSimulationMoodL.Wert, 11); }
      if (moodSize.Wert >= 13) { ReportAddDayligthSimulationTable(parSection, daylightSimulationMoodM.Wert, 12); }
      if (moodSize.Wert >= 14) { ReportAddDayligthSimulationTable(parSection, daylightSimulationMoodN.Wert, 13); }
      if (moodSize.Wert >= 15) { ReportAddDayligthSimulationTable(parSection, daylightSimulationMoodO.Wert, 14); }
    }

    /// <summary>
    /// Adds a report table for the container entry at parSceneIndex: a header row with time, then
    /// colour temperature and level columns as they apply, and one row per item. A missing or empty
    /// table adds nothing.
    /// </summary>
    private void ReportAddDayligthSimulationTable(Common.ReportSection parSection, int parSceneIndex, int parMoodIndex)
    {
      String valueS;

      Common.ReportSection subSection = null;

      bool ifLevelChange = changeLevel.Wert;
      bool ifColourTemp = ExistTunableWhiteOutput();

      // Columns follow the generation rules: colour temperature only with tunable white, level
      // whenever it changes or no tunable white exists.
      if (!ifColourTemp)
      { ifLevelChange = true; }

      AppDaylightSimulation daylightSimulation = HelperGetDaylightSimulationContainer(parSceneIndex);
      if (daylightSimulation != null && (daylightSimulation.list.Count > 0))
      {
        subSection = new Common.ReportSection(Common.ReportSection.SectionStyle.Table, true);
        subSection.Title = "";
        subSection.TableOfContents = false;

        Common.ReportSectionRow row = null;

        //Tabellenkopf
        row = new Common.ReportSectionRow();
        // The header cells are flagged true and the content cells false in AddText.
        valueS = Common.Resource.GetString("IDS_P_Time"); row.AddText(valueS, true);
        if (ifColourTemp) 
        {
          valueS = Common.Resource.GetString("IDS_ColourTemperature");
          row.AddText(valueS, true);
        }

        if (ifLevelChange)
        {
          valueS = Common.Resource.GetString("IDS_P_Level");
          row.AddText(valueS, true);
        }
        subSection.AddRow(row);

        //Tabelleninhalt
        for (int index = 0; index < daylightSimulation.list.Count; index++)
        {
          // Each row's cells follow the header's column choice, so the columns line up.
          AppDaylightSimulationItem item = daylightSimulation.list[index];
          row = new Common.ReportSectionRow();

          valueS = item.GetTimerParameterString(index, daylightSimulation); row.AddText(valueS, false);
          if (ifColourTemp) 
          {
            valueS= Common.StringUtil.DoubleToColourTemperaturString(item.colourTemp);
            row.AddText(valueS, false);
          }

          if (ifLevelChange)
          {
            // The level is printed as the stored percentage, not the encoded controller value.
            valueS = item.level.ToString()+" %"; row.AddText(valueS, false);
          }

          subSection.AddRow(row);
        }
        parSection.AddSubSection(subSection);
      }
    }

    /// <summary>
    /// Persistence adds nothing beyond the base implementation.
    /// </summary>
    public override int WriteAttributeXml(Common.XmlWriter writer)
    {
      return base.WriteAttributeXml(writer);
    }

    public override void ReadAttributeXml(Common.XmlReader reader)
    {
      base.ReadAttributeXml(reader);
    }

    /// <summary>
    /// Reports whether any active mood's table uses the given scene, checking moods A to O within
    /// moodSize regardless of mode and skipping missing tables. On a match, all scene outputs are
    /// added to parOutputList through HelperPutAllSceneOutputIntoList and true is returned.
    /// </summary>
    public override bool IsSceneUsed(DaliCommunication.DeviceTitel parSzeneDeviceTitel, Common.ElementContainer parOutputList)
    {
      bool ifScene = false;
      AppApplication parApp = Application;
      if (parApp != null)
      {
        AppDaylightSimulation daylightSimulation = parApp.defaultParameter.daylightSimulationContainer.GetItemByIndex(daylightSimulationMoodA.Wert);
        if ((daylightSimulation != null) && (daylightSimulation.IsSceneUsed(parSzeneDeviceTitel)))
        { ifScene = true; }

        if ((!ifScene) && (moodSize.Wert >= 2))
        {
          daylightSimulation = parApp.defaultParameter.daylightSimulationContainer.GetItemByIndex(daylightSimulationMoodB.Wert);
          if ((daylightSimulation != null) && (daylightSimulation.IsSceneUsed(parSzeneDeviceTitel)))
          { ifScene = true; }
        }

        if ((!ifScene) && (moodSize.Wert >= 3))
        {
          daylightSimulation = parApp.defaultParameter.daylightSimulationContainer.GetItemByIndex(daylightSimulationMoodC.Wert);
          if ((daylightSimulation != null) && (daylightSimulation.IsSceneUsed(parSzeneDeviceTitel)))
          { ifScene = true; }
        }

        if ((!ifScene) && (moodSize.Wert >= 4))
        {
          daylightSimulation = parApp.defaultParameter.daylightSimulationContainer.GetItemByIndex(daylightSimulationMoodD.Wert);
          if ((daylightSimulation != null) && (daylightSimulation.IsSceneUsed(parSzeneDeviceTitel)))
          { ifScene = true; }
        }

        if ((!ifScene) && (moodSize.Wert >= 5))
        {
          daylightSimulation = parApp.defaultParameter.daylightSimulationContainer.GetItemByIndex(daylightSimulationMoodE.Wert);
          if ((daylightSimulation != null) && (daylightSimulation.IsSceneUsed(parSzeneDeviceTitel)))
          { ifScene = true; }
        }
        if ((!ifScene) && (moodSize.Wert >= 6))
        {
          daylightSimulation = parApp.defaultParameter.daylightSimulationContainer.GetItemByIndex(daylightSimulationMoodF.Wert);
          if ((daylightSimulation != null) && (daylightSimulation.IsSceneUsed(parSzeneDeviceTitel)))
          { ifScene = true; }
        }
        if ((!ifScene) && (moodSize.Wert >= 7))
        {
          daylightSimulation = parApp.defaultParameter.daylightSimulationContainer.GetItemByIndex(daylightSimulationMoodG.Wert);
          if ((daylightSimulation != null) && (daylightSimulation.IsSceneUsed(parSzeneDeviceTitel)))
          { ifScene = true; }
        }
        if (moodSize.Wert >= 8)
        {
          daylightSimulation = parApp.defaultParameter.daylightSimulationContainer.GetItemByIndex(daylightSimulationMoodH.Wert);
          if ((daylightSimulation != null) && (daylightSimulation.IsSceneUsed(parSzeneDeviceTitel)))
          { ifScene = true; }
        }
        if ((!ifScene) && (moodSize.Wert >= 9))
        {
          daylightSimulation = parApp.defaultParameter.daylightSimulationContainer.GetItemByIndex(daylightSimulationMoodI.Wert);
          if ((daylightSimulation != null) && (daylightSimulation.IsSceneUsed(parSzeneDeviceTitel)))
          { ifScene = true; }
        }
        if ((!ifScene) && (moodSize.Wert >= 10))
        {
          daylightSimulation = parApp.defaultParameter.daylightSimulationContainer.GetItemByIndex(daylightSimulationMoodJ.Wert);
          if ((daylightSimulation != null) && (daylightSimulation.IsSceneUsed(parSzeneDeviceTitel)))
          { ifScene = true; }
        }
        if ((!ifScene) && (moodSize.Wert >= 11))
        {
          daylightSimulation = parApp.defaultParameter.daylightSimulationContainer.GetItemByIndex(daylightSimulationMoodK.Wert);
          if ((daylightSimulation != null) && (daylightSimulation.IsSceneUsed(parSzeneDeviceTitel)))
          { ifScene = true; }
        }
        if ((!ifScene) && (moodSize.Wert >= 12))
        {
          daylightSimulation = parApp.defaultParameter.daylightSimulationContainer.GetItemByIndex(daylightSimulationMoodL.Wert);
          if ((daylightSimulation != null) && (daylightSimulation.IsSceneUsed(parSzeneDeviceTitel)))
          { ifScene = true; }
        }
        if ((!ifScene) && (moodSize.Wert >= 13))
        {
          daylightSimulation = parApp.defaultParameter.daylightSimulationContainer.GetItemByIndex(daylightSimulationMoodM.Wert);
          if ((daylightSimulation != null) && (daylightSimulation.IsSceneUsed(parSzeneDeviceTitel)))
          { ifScene = true; }
        }
        if ((!ifScene) && (moodSize.Wert >= 14))
        {
          daylightSimulation = parApp.defaultParameter.daylightSimulationContainer.GetItemByIndex(daylightSimulationMoodN.Wert);
          if ((daylightSimulation != null) && (daylightSimulation.IsSceneUsed(parSzeneDeviceTitel)))
          { ifScene = true; }
        }
        if ((!ifScene) && (moodSize.Wert >= 15))
        {
          daylightSimulation = parApp.defaultParameter.daylightSimulationContainer.GetItemByIndex(daylightSimulationMoodO.Wert);
          if ((daylightSimulation != null) && (daylightSimulation.IsSceneUsed(parSzeneDeviceTitel)))
          { ifScene = true; }
        }

        if (ifScene)
        {
          HelperPutAllSceneOutputIntoList(parOutputList);
          return true;
        }
      }
      return false;
    }

    /// <summary>
    /// Looks up a table by container position through the application's AppDefaultParameter child,
    /// found by xml name. Returns null without an application, a parameter element or a table.
    /// </summary>
    private AppDaylightSimulation HelperGetDaylightSimulationContainer(int parSceneIndex)
    {
      AppApplication parApp = Application;
      if (parApp != null)
      {
        AppDefaultParameter parDefaultParameter = parApp.GetElementByXmlName("AppDefaultParameter") as AppDefaultParameter;
        if (parDefaultParameter != null)
        {
          return parDefaultParameter.daylightSimulationContainer.GetItemByIndex(parSceneIndex);
        }
      }
      return null;
    }

    /// <summary>
    /// True when a mired mix output is found by xml name, or when any direct AppOutput_BL child has
    /// a warm temperature above 0. The colour and level rules throughout the class depend on it.
    /// </summary>
    private bool ExistTunableWhiteOutput()
    {
      AppOutput_MiredMix ledOutput = GetElementByXmlName("AppOutput_MiredMix") as AppOutput_MiredMix;
      if (ledOutput != null)
      {
        return true;
      }

      for (int n = 0; n < Count; n++)
      {
        AppOutput_BL bl = GetElement(n) as AppOutput_BL;
        if (bl != null)
        {
          if (bl.ParGroupWarmTemperature > 0)
          { return true; }
        }
      }

      return false;
    }

    /// <summary>
    /// Starts from 1000 to 30000 and lets each direct AppOutput_BL child adjust the limits through
    /// its own method. It returns true if any child reported colour temperature. Callers' starting
    /// values are always overwritten.
    /// </summary>
    private bool CalculateColourTemperatureLimits(ref double parMinColourTemp, ref double parMaxColourTemp)
    {
      bool ifColourTemp = false;

      parMinColourTemp = 1000.0;
      parMaxColourTemp = 30000.0;

      for (int n = 0; n < Count; n++)
      {
        AppOutput_BL bl = GetElement(n) as AppOutput_BL;
        if (bl != null)
        {
          ifColourTemp |= bl.CalculateColourTemperatureLimits(ref parMinColourTemp, ref parMaxColourTemp);
        }
      }
      return ifColourTemp;
    }

    /// <summary>
    /// The same rule generation uses: without a tunable white output, the level always changes.
    /// </summary>
    public bool IsLightValueChanged()
    {
      if (!ExistTunableWhiteOutput())
      { return true; }

      return changeLevel.Wert;
    }

    /// <summary>
    /// Returns the title of the table chosen for mood parId, counted from 0, or null when parId is
    /// not below moodSize or the stored index is outside the container. The index is checked only
    /// against the list length, so an unused entry still yields its title.
    /// </summary>
    public String HelperGetModeTitleById(byte parId)
    {
      if (parId >= 0 && parId < moodSize.Wert)
      {
        // 'A' plus parId gives the letter in the field name. Example: parId 4 gives 'E' and
        // daylightSimulationMoodE.
        char moodChar = Convert.ToChar('A' + parId);
        String parameterName = "daylightSimulationMood" + moodChar.ToString();
        Common.ValidByte valueParameter = GetParameterByName(parameterName) as Common.ValidByte;
        if (valueParameter != null)
        {
          AppApplication application = Application;
          if (application != null)
          {
            if (valueParameter.Wert < application.defaultParameter.daylightSimulationContainer.list.Count)
            {
              return application.defaultParameter.daylightSimulationContainer.list[valueParameter.Wert].title;
            }
          }
        }
      }

      return null;
    }

    /// <summary>
    /// Adds the table title for a key from "mood_A" to "mood_O" and returns true. Unknown keys and
    /// indexes outside the container return false. Unlike HelperGetModeTitleById, moods beyond
    /// moodSize are still resolved.
    /// </summary>
    public bool GetMoodText(string parMood, Common.StringContainer parStringContainer)
    {
      string parameterName = null;
      switch (parMood)
      {
        case "mood_A": parameterName = "daylightSimulationMoodA"; break;
        case "mood_B": parameterName = "daylightSimulationMoodB"; break;
        case "mood_C": parameterName = "daylightSimulationMoodC"; break;
        case "mood_D": parameterName = "daylightSimulationMoodD"; break;
        case "mood_E": parameterName = "daylightSimulationMoodE"; break;
        case "mood_F": parameterName = "daylightSimulationMoodF"; break;
        case "mood_G": parameterName = "daylightSimulationMoodG"; break;
        case "mood_H": parameterName = "daylightSimulationMoodH"; break;
        case "mood_I": parameterName = "daylightSimulationMoodI"; break;
        case "mood_J": parameterName = "daylightSimulationMoodJ"; break;
        case "mood_K": parameterName = "daylightSimulationMoodK"; break;
        case "mood_L": parameterName = "daylightSimulationMoodL"; break;
        case "mood_M": parameterName = "daylightSimulationMoodM"; break;
        case "mood_N": parameterName = "daylightSimulationMoodN"; break;
        case "mood_O": parameterName = "daylightSimulationMoodO"; break;
        default: return false;
      }

      Common.ValidByte valueParameter = GetParameterByName(parameterName) as Common.ValidByte;
      if (valueParameter != null)
      {
        AppApplication application = Application;
        if (application != null)
        {
          if (valueParameter.Wert < application.defaultParameter.daylightSimulationContainer.list.Count)
          {
            parStringContainer.Add(application.defaultParameter.daylightSimulationContainer.list[valueParameter.Wert].title);
            return true;
          }
        }
      }

      return false;
    }

    /// <summary>
    /// False when any active mood resolves to a table with a biolux id, which only the
    /// constant-data path encodes. Missing tables do not block. It checks moods A through O within
    /// moodSize.
    /// </summary>
    private bool ExchangeByApiPossible()
    {
      AppDaylightSimulation daylightSimulation = null;
      AppApplication application = Application;

      daylightSimulation = application.defaultParameter.daylightSimulationContainer.GetItemByIndex(daylightSimulationMoodA.Wert);
      if ((daylightSimulation != null) && (daylightSimulation.bioluxId != AppDaylightSimulation.TypeBioluxId.None))
      { return false; }

      if (moodSize.Wert >= 2)
      {
        daylightSimulation = application.defaultParameter.daylightSimulationContainer.GetItemByIndex(daylightSimulationMoodB.Wert);
        if ((daylightSimulation != null) && (daylightSimulation.bioluxId != AppDaylightSimulation.TypeBioluxId.None))
        { return false; }
      }

      if (moodSize.Wert >= 3)
      {
        daylightSimulation = application.defaultParameter.daylightSimulationContainer.GetItemByIndex(daylightSimulationMoodC.Wert);
        if ((daylightSimulation != null) && (daylightSimulation.bioluxId != AppDaylightSimulation.TypeBioluxId.None))
        { return false; }
      }

      if (moodSize.Wert >= 4)
      {
        daylightSimulation = application.defaultParameter.daylightSimulationContainer.GetItemByIndex(daylightSimulationMoodD.Wert);
        if ((daylightSimulation != null) && (daylightSimulation.bioluxId != AppDaylightSimulation.TypeBioluxId.None))
        { return false; }
      }
      if (moodSize.Wert >= 5)
      {
        daylightSimulation = application.defaultParameter.daylightSimulationContainer.GetItemByIndex(daylightSimulationMoodE.Wert);
        if ((daylightSimulation != null) && (daylightSimulation.bioluxId != AppDaylightSimulation.TypeBioluxId.None))
        { return false; }
      }
      if (moodSize.Wert >= 6)
      {
        daylightSimulation = application.defaultParameter.daylightSimulationContainer.GetItemByIndex(daylightSimulationMoodF.Wert);
        if ((daylightSimulation != null) && (daylightSimulation.bioluxId != AppDaylightSimulation.TypeBioluxId.None))
        { return false; }
      }
      if (moodSize.Wert >= 7)
      {
        daylightSimulation = application.defaultParameter.daylightSimulationContainer.GetItemByIndex(daylightSimulationMoodG.Wert);
        if ((daylightSimulation != null) && (daylightSimulation.bioluxId != AppDaylightSimulation.TypeBioluxId.None))
        { return false; }
      }
      if (moodSize.Wert >= 8)
      {
        daylightSimulation = application.defaultParameter.daylightSimulationContainer.GetItemByIndex(daylightSimulationMoodH.Wert);
        if ((daylightSimulation != null) && (daylightSimulation.bioluxId != AppDaylightSimulation.TypeBioluxId.None))
        { return false; }
      }
      if (moodSize.Wert >= 9)
      {
        daylightSimulation = application.defaultParameter.daylightSimulationContainer.GetItemByIndex(daylightSimulationMoodI.Wert);
        if ((daylightSimulation != null) && (daylightSimulation.bioluxId != AppDaylightSimulation.TypeBioluxId.None))
        { return false; }
      }
      if (moodSize.Wert >= 10)
      {
        daylightSimulation = application.defaultParameter.daylightSimulationContainer.GetItemByIndex(daylightSimulationMoodJ.Wert);
        if ((daylightSimulation != null) && (daylightSimulation.bioluxId != AppDaylightSimulation.TypeBioluxId.None))
        { return false; }
      }
      if (moodSize.Wert >= 11)
      {
        daylightSimulation = application.defaultParameter.daylightSimulationContainer.GetItemByIndex(daylightSimulationMoodK.Wert);
        if ((daylightSimulation != null) && (daylightSimulation.bioluxId != AppDaylightSimulation.TypeBioluxId.None))
        { return false; }
      }
      if (moodSize.Wert >= 12)
      {
        daylightSimulation = application.defaultParameter.daylightSimulationContainer.GetItemByIndex(daylightSimulationMoodL.Wert);
        if ((daylightSimulation != null) && (daylightSimulation.bioluxId != AppDaylightSimulation.TypeBioluxId.None))
        { return false; }
      }
      if (moodSize.Wert >= 13)
      {
        daylightSimulation = application.defaultParameter.daylightSimulationContainer.GetItemByIndex(daylightSimulationMoodM.Wert);
        if ((daylightSimulation != null) && (daylightSimulation.bioluxId != AppDaylightSimulation.TypeBioluxId.None))
        { return false; }
      }
      if (moodSize.Wert >= 14)
      {
        daylightSimulation = application.defaultParameter.daylightSimulationContainer.GetItemByIndex(daylightSimulationMoodN.Wert);
        if ((daylightSimulation != null) && (daylightSimulation.bioluxId != AppDaylightSimulation.TypeBioluxId.None))
        { return false; }
      }
      if (moodSize.Wert >= 15)
      {
        daylightSimulation = application.defaultParameter.daylightSimulationContainer.GetItemByIndex(daylightSimulationMoodO.Wert);
        if ((daylightSimulation != null) && (daylightSimulation.bioluxId != AppDaylightSimulation.TypeBioluxId.None))
        { return false; }
      }
      // Every active mood was either missing or had no biolux id.
      return true;
    }

    /// <summary>
    /// Finds the entry recorded in the last declaration run for a table title. The first match
    /// wins, and null is returned when there is none. The list is empty unless tables were written
    /// as variables.
    /// </summary>
    public ApiEffectChangeData GetApiEffectChangeData(String parTitle)
    {
      for (int n = 0; n < apiEffectChangeDataList.Count; n++)
      {
        if (apiEffectChangeDataList[n].title == parTitle)
        { return apiEffectChangeDataList[n]; }
      }
      return null;
    }

    /// <summary>
    /// Turns level change off in swarm zones, the same rule Check applies.
    /// </summary>
    public override void CheckRepairForValidFunction()
    {
      if (this.IfSwarm())
      {
        changeLevel.ValidWert = false;
      }
    }

    /// <summary>
    /// Where one mood table was placed for change by API: the array name, start index and item
    /// count written by HelperGenerationMakeTimeTableBralatix, plus the profile id when the table
    /// sits in a shared profile array.
    /// </summary>
    public class ApiEffectChangeData
    {
      public String title = string.Empty;
      public String variableArrayName = string.Empty;
      /// <summary>
      /// Position of the count word inside variableArrayName; 0 for shared profile arrays.
      /// </summary>
      public int index = -1;
      /// <summary>
      /// Number of time table items, each taking three words after the count.
      /// </summary>
      public int size = -1;
      /// <summary>
      /// Profile id of 100 or more when the table is in a shared profile array, otherwise -1.
      /// </summary>
      public int masterEffectId = -1;

      public ApiEffectChangeData(String parTitle, String parVariableArrayName, int parIndex, int parSize, int parMasterEffectId)
      {
        title = parTitle;
        variableArrayName = parVariableArrayName;
        index = parIndex;
        size = parSize;
        masterEffectId = parMasterEffectId;
      }
    }
  }
}
