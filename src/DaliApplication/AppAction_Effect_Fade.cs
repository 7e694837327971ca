/*
 * Configures a fade effect action that refers to up to six fade profiles ("moods") in the
 * application's effect fade container, and generates the Bralatix script that drives them. A
 * static descriptor list is built once by InitClass and shared by every instance; each instance
 * binds its Valid* fields to those descriptors in the constructor. The moodSize value (1 to 6)
 * decides how many profileMood indices are shown, cloned, generated and reported. For script
 * output, GenerateInit resets the const-data start and GenerateAddInitBralatix_Declaration writes
 * the header and mood tables and stores that start. GenerateAddEventList then emits the call that
 * uses it, which also needs a light control list from SetLightControlList.
 */
using System;
using System.Linq;
using System.Text;
using Common;
using Bralatix;
using DaliApplication.Forms;
using DaliCommunication;

namespace DaliApplication
{
  // app action effekt tableFade
  public class AppAction_Effect_Fade : AppAction
  {

    /// <summary>
    /// Descriptor list shared by all instances and built once by InitClass. Because it is static,
    /// FillDataItemDiscriptorList's per-call edits are seen by every instance: the refilled profile
    /// choices and the profileMoodA caption.
    /// </summary>
    static private DataItemDiscriptorList dataItemList;
    public ValidBool changeLevel;
    public ValidBool changeByApi;
    public ValidByte moodSize;
    /// <summary>
    /// Each profileMood value is an index into the application's
    /// defaultParameter.effectFadeContainer list. Only the first moodSize of them, in the order A,
    /// B, C and so on, take part in lists, cloning, generation and reports.
    /// </summary>
    public ValidByte profileMoodA;
    public ValidByte profileMoodB;
    public ValidByte profileMoodC;
    public ValidByte profileMoodD;
    public ValidByte profileMoodE;
    public ValidByte profileMoodF;

    /// <summary>
    /// Builds the descriptor list only on the first call; later calls do nothing. The six profile
    /// mood descriptors get empty byte list editors here. HelperUpdateAndAddEffectFadeLink fills
    /// them from the application's fade entries each time the defaults list is built.
    /// </summary>
    static public new void InitClass()
    {
      if (dataItemList == null)
      {
        DataItemDiscriptor dataItem = null;
        DataItemEditor_ListToByte dataItemByteList = null;

        dataItemList = new DataItemDiscriptorList();
        dataItemList.AddItem(new DataItemDiscriptor("guid", 150));
        dataItemList.AddItem(new DataItemDiscriptor("titel", "IDS_Title", 150));
        dataItemList.AddItem(new DataItemDiscriptor("toString", 150));

        dataItem = new DataItemDiscriptor("mode", "IDS_P_Mode", "IDS_C_Default", TypeTranslation.ByList);
        DataItemEditor_ListToString dataItemListString = new DataItemEditor_ListToString(true);
        dataItem.DataItemEditor = dataItemListString;
        dataItemListString.AddItem("table", "IDS_V_Table");
        dataItemListString.AddItem("tableDraroria", "IDS_V_TableDraroria");
        dataItemList.list.Add(dataItem);

        dataItem = new DataItemDiscriptor("changeLevel", "IDS_P_ChangeLevel", "IDS_C_Default", false);
        dataItem.DataItemEditor = new DataItemEditor_Bool();
        dataItemList.list.Add(dataItem);

        // The editor limits moodSize to 1 through 6, matching the six profileMood fields A to F.
        dataItem = new DataItemDiscriptor("moodSize", "IDS_P_MoodSize", "IDS_C_Default", TypeTranslation.ByList);
        dataItemByteList = new DataItemEditor_ListToByte();
        dataItemByteList.AddItem(1, "1");
        dataItemByteList.AddItem(2, "2");
        dataItemByteList.AddItem(3, "3");
        dataItemByteList.AddItem(4, "4");
        dataItemByteList.AddItem(5, "5");
        dataItemByteList.AddItem(6, "6");
        dataItem.DataItemEditor = dataItemByteList;
        dataItemList.AddItem(dataItem);

        dataItem = new DataItemDiscriptor("profileMoodA", "IDS_P_ProfileMoodA", "IDS_C_Default", TypeTranslation.ByList);
        dataItemByteList = new DataItemEditor_ListToByte();
        dataItem.DataItemEditor = dataItemByteList;
        dataItemList.AddItem(dataItem);

        dataItem = new DataItemDiscriptor("profileMoodB", "IDS_P_ProfileMoodB", "IDS_C_Default", TypeTranslation.ByList);
        dataItemByteList = new DataItemEditor_ListToByte();
        dataItem.DataItemEditor = dataItemByteList;
        dataItemList.AddItem(dataItem);

        dataItem = new DataItemDiscriptor("profileMoodC", "IDS_P_ProfileMoodC", "IDS_C_Default", TypeTranslation.ByList);
        dataItemByteList = new DataItemEditor_ListToByte();
        dataItem.DataItemEditor = dataItemByteList;
        dataItemList.AddItem(dataItem);

        dataItem = new DataItemDiscriptor("profileMoodD", "IDS_P_ProfileMoodD", "IDS_C_Default", TypeTranslation.ByList);
        dataItemByteList = new DataItemEditor_ListToByte();
        dataItem.DataItemEditor = dataItemByteList;
        dataItemList.AddItem(dataItem);

        dataItem = new DataItemDiscriptor("profileMoodE", "IDS_P_ProfileMoodE", "IDS_C_Default", TypeTranslation.ByList);
        dataItemByteList = new DataItemEditor_ListToByte();
        dataItem.DataItemEditor = dataItemByteList;
        dataItemList.AddItem(dataItem);

        dataItem = new DataItemDiscriptor("profileMoodF", "IDS_P_ProfileMoodF", "IDS_C_Default", TypeTranslation.ByList);
        dataItemByteList = new DataItemEditor_ListToByte();
        dataItem.DataItemEditor = dataItemByteList;
        dataItemList.AddItem(dataItem);
      }
    }

    // C O N S T R U C T O R
    // --------------------------------------------------------------------------------------------
    public AppAction_Effect_Fade()
      : base()
    {
      // The constructor may run before anything has called InitClass, so it builds the shared
      // descriptors itself when needed.
      if (dataItemList == null)
      {
        InitClass();
      }

      xmlName = "AppAction_Effect_Fade";
      name = "IDS_N_ActionEffectFade";
      guid = new ValidString(dataItemList.GetDataItemByName("guid"), this);
      dataItems.Add(guid);
      titel = new ValidString(dataItemList.GetDataItemByName("titel"), this);
      dataItems.Add(titel);

      // Defaults are level change on, one mood, and every profile index 0, the entry at position 0
      // of the fade container.
      changeLevel = new ValidBool(dataItemList.GetDataItemByName("changeLevel"), this);
      changeLevel.ValidWert = true;
      dataItems.Add(changeLevel);

      changeByApi = new ValidBool(dataItemList.GetDataItemByName("changeByApi"), this);
      changeByApi.ValidWert = false;
      dataItems.Add(changeByApi);

      moodSize = new ValidByte(dataItemList.GetDataItemByName("moodSize"), this);
      moodSize.ValidWert = 1;
      dataItems.Add(moodSize);

      profileMoodA = new ValidByte(dataItemList.GetDataItemByName("profileMoodA"), this);
      profileMoodA.ValidWert = 0;
      dataItems.Add(profileMoodA);

      profileMoodB = new ValidByte(dataItemList.GetDataItemByName("profileMoodB"), this);
      profileMoodB.ValidWert = 0;
      dataItems.Add(profileMoodB);

      profileMoodC = new ValidByte(dataItemList.GetDataItemByName("profileMoodC"), this);
      profileMoodC.ValidWert = 0;
      dataItems.Add(profileMoodC);

      profileMoodD = new ValidByte(dataItemList.GetDataItemByName("profileMoodD"), this);
      profileMoodD.ValidWert = 0;
      dataItems.Add(profileMoodD);

      profileMoodE = new ValidByte(dataItemList.GetDataItemByName("profileMoodE"), this);
      profileMoodE.ValidWert = 0;
      dataItems.Add(profileMoodE);

      profileMoodF = new ValidByte(dataItemList.GetDataItemByName("profileMoodF"), this);
      profileMoodF.ValidWert = 0;
      dataItems.Add(profileMoodF);
    }

    public override bool OnlySingleInput
    {
      get
      {
        return true;
      }
    }


    /// <summary>
    /// Exposes moodSize as the number of moods this effect uses.
    /// </summary>
    public override int GetEffectMoodSize
    {
      get
      {
        return moodSize.Wert;
      }
    }

    // T I T E L
    public override string TitelBase
    {
      get
      {
        return "ActEffectFade";
      }
    }

    // S E N D   M E S S A G E
    // --------------------------------------------------------------------------------------------
    public override void SendMessage(ChangeMessage message)
    {
      // A change notice from the daylight simulation container becomes an Update message from this
      // action and goes through SendMessage again. Every other message goes straight to the base
      // class.
      if (message.name == "daylightSimulationContainer")
      {
        SendMessage(new ChangeMessage(this, TypeMessage.Update));
      }
      else
      {
        base.SendMessage(message);
      }
    }


    // F I L L   D A T A   I T E M   D I S C R I P T O R   L I S T
    // ------------------------------------------------------------------------------------------
    public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
    {
      // Adds this action's descriptors only when deep is in 1..deepMax; the base class is asked in
      // every case. With onlyDefault the list is trimmed to what applies now; otherwise the whole
      // static list is added.
      if ((deep <= deepMax) && (deep > 0))
      {
        if (onlyDefault)
        {
          AppApplication app = this.Application;
          // changeLevel is offered only when a tunable white output exists, because without one
          // the level is always corrected (see IsLightValueChanged).
          if (ExistTunableWhiteOutput())
          {
            list.AddItem(dataItemList.GetDataItemByName("changeLevel"));
            // changeRegulation also needs connected regulation, changeLevel switched on, and a
            // DALI unit that reports EffectControlRegulation support.
            if (this.IsRegulationConnected)
            {
              if (changeLevel.Wert)
              {
                if ((app != null) && (app.daliUnit != null) && app.daliUnit.CheckIfFeatureSupported(TypeFeatureSupported.EffectControlRegulation)) //HD:1064008  Konfigurationsoption wird nur angezeigt wenn Control Gear es unterstützt
                {
                  list.AddItem(dataItemList.GetDataItemByName("changeRegulation"));
                }
              }
            }
          }
          list.AddItem(dataItemList.GetDataItemByName("moodSize"));

          // Profile A is always listed, and B to F follow while moodSize reaches 2 to 6. For
          // moodSize 3 the list gets A, B and C.
          HelperUpdateAndAddEffectFadeLink(list, "profileMoodA");
          if (this.moodSize.Wert >= 2)
          {
            HelperUpdateAndAddEffectFadeLink(list, "profileMoodB");
          }
          if (this.moodSize.Wert >= 3)
          {
            HelperUpdateAndAddEffectFadeLink(list, "profileMoodC");
          }
          if (this.moodSize.Wert >= 4)
          {
            HelperUpdateAndAddEffectFadeLink(list, "profileMoodD");
          }
          if (this.moodSize.Wert >= 5)
          {
            HelperUpdateAndAddEffectFadeLink(list, "profileMoodE");
          }
          if (this.moodSize.Wert >= 6)
          {
            HelperUpdateAndAddEffectFadeLink(list, "profileMoodF");
          }

          // With one mood, the A choice is captioned as a single daylight simulation; with more,
          // it keeps its mood A caption. This edits the shared descriptor, so the caption follows
          // the most recent call from any instance.
          DataItemDiscriptor dataParaDes = dataItemList.GetDataItemByName("profileMoodA");
          if (dataParaDes != null)
          {
            if (moodSize.Wert > 1)
            {
              dataParaDes.Text = "IDS_P_ProfileMoodA"; // "Default A";
            }
            else
            {
              dataParaDes.Text = "IDS_P_DaylightSimulationSingle";
            }
          }
        }
        else
        {
          list.AddList(dataItemList);
        }
      }
      base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
    }

    /// <summary>
    /// Rebuilds the byte choice list of one profile descriptor from the application's fade
    /// container, then adds the descriptor to list. Each entry marked used becomes a choice whose
    /// value is its list position, so unused entries leave gaps: with entries 0 and 2 used, the
    /// choices are 0 and 2. Without an application the descriptor is cleared and not added.
    /// </summary>
    private void HelperUpdateAndAddEffectFadeLink(DataItemDiscriptorList list, string parName)
    {
      DataItemDiscriptor dataParaDes = dataItemList.GetDataItemByName(parName);
      if (dataParaDes != null)
      {
        DataItemEditor_ListToByte dataParaDesListByte = dataParaDes.DataItemEditor as DataItemEditor_ListToByte;
        if (dataParaDesListByte != null)
        {
          // Clearing first drops choices left by an earlier call, possibly made for another
          // application.
          dataParaDesListByte.Clear();

          AppApplication app = this.Application;
          if (app != null)
          {
            for (int n = 0; n < app.defaultParameter.effectFadeContainer.list.Count; n++)
            {
              if (app.defaultParameter.effectFadeContainer.list[n].used)
              {
                dataParaDesListByte.AddItem((byte)n, app.defaultParameter.effectFadeContainer.list[n].title);
              }
            }

            list.AddItem(dataParaDes);
          }
        }
      }
    }

    // GetTextInfo
    // ---------------------------------------------------------------------------------------
    public override string GetTextInfo(string formatText)
    {
      // Only the ViewBoxCategory format returns Name; a null or any other format goes to the base
      // class.
      if (formatText != null)
      {
        if (formatText == "ViewBoxCategory")
        {
          return Name;
        }
      }
      return base.GetTextInfo(formatText);
    }

    // M A K E   C L O N E
    // ---------------------------------------------------------------------------------------
    public override Element MakeClone(string parCopyExtension, Element parSystem)
    {
      // parSystem is the target application; when it is not an AppApplication, profile indices
      // keep their values. The clone gets a fresh GUID, copies of changeLevel and moodSize, and
      // converted profile indices for the active moods only. Inactive moods keep the constructor
      // default 0.
      AppApplication app = parSystem as AppApplication;
      AppAction_Effect_Fade clone = new AppAction_Effect_Fade();

      Guid guidNew = Guid.NewGuid();
      clone.guid.ValidText = guidNew.ToString();

      clone.changeLevel.SetValidBool = changeLevel;
      clone.moodSize.SetValidByte = moodSize;
      clone.profileMoodA.SetValidByte = this.CopyHelperDaylightSimulation(profileMoodA, app);
      if (this.moodSize.Wert >= 2)
      {
        clone.profileMoodB.SetValidByte = this.CopyHelperDaylightSimulation(profileMoodB, app);
      }
      if (this.moodSize.Wert >= 3)
      {
        clone.profileMoodC.SetValidByte = this.CopyHelperDaylightSimulation(profileMoodC, app);
      }
      if (this.moodSize.Wert >= 4)
      {
        clone.profileMoodD.SetValidByte = this.CopyHelperDaylightSimulation(profileMoodD, app);
      }
      if (this.moodSize.Wert >= 5)
      {
        clone.profileMoodE.SetValidByte = this.CopyHelperDaylightSimulation(profileMoodE, app);
      }
      if (this.moodSize.Wert >= 6)
      {
        clone.profileMoodF.SetValidByte = this.CopyHelperDaylightSimulation(profileMoodF, app);
      }

      // A copy extension renames the clone through the target application's action container, or
      // through this action's own container when no target is given. With a null extension no
      // rename is done.
      if (parCopyExtension != null)
      {
        AppActionContainer actionContainer = null;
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
          actionContainer.ChangeTitel(clone, StringUtil.MakeCopyString(Titel.Text, parCopyExtension));
        }
      }

      return clone;
    }

    /// <summary>
    /// Maps a profile index from this action's application to the target application. The source
    /// entry is looked up by index and handed to the target container's SearchOrCopy, whose result
    /// becomes the new index. An invalid or null index, a missing source application, or an index
    /// with no source entry yields a fresh ValidByte instead.
    /// </summary>
    private ValidByte CopyHelperDaylightSimulation(ValidByte parIndex, AppApplication parDesApplication)
    {
      if (parDesApplication == null)
      {
        return parIndex;
      }
      else if (parIndex == null || parIndex.Valid == false)
      {
        return new ValidByte();
      }
      else
      {
        ValidByte destValue;
        AppApplication srcApp = this.Application;
        if (srcApp == null)
        {
          return new ValidByte();
        }

        AppEffectFade srcDs = srcApp.defaultParameter.effectFadeContainer.GetItemByIndex(parIndex.Wert);
        if (srcDs != null)
        {
          destValue = parDesApplication.defaultParameter.effectFadeContainer.SearchOrCopy(srcDs);
        }
        else
        {
          destValue = new ValidByte();
        }

        return destValue;
      }
    }
    
    // H E L P E R
    // ---------------------------------------------------------------------------------------
    /// <summary>
    /// Get Button Parameter Container or null
    /// </summary>
    public override ButtonParameterContainer GetButtonParameterContainer()
    {
      // Extends the base class buttons with a Time table button that opens the fade editor; a new
      // container is used when the base returns none.
      ButtonParameterContainer buttonContainer = base.GetButtonParameterContainer();

      if (buttonContainer == null)
      {
        buttonContainer = new ButtonParameterContainer();
      }

      // The caption is a literal string, not looked up through Resource like the other texts.
      string title = "Time table";
      System.Drawing.Image image = Resource.GetBitmap("Effect_DaylightSimulation", "LibrarySyrovio");

      buttonContainer.Add(title, image, DlgButtonOpenTimeTableDialog);

      return buttonContainer;
    }

    /// <summary>
    /// Prepares and opens the fade table editor for this action. Nothing is opened without an
    /// application.
    /// </summary>
    public void DlgButtonOpenTimeTableDialog(object sender, EventArgs e)
    {
      EffecFadeForm form = new EffecFadeForm();

      AppApplication app = this.Application;

      if (app != null)
      {
        // As in generation, level correction is forced on when no tunable white output exists.
        bool flagSimpleSimulation = false;
        bool flagCorrectedOutput = changeLevel.Wert;

        flagSimpleSimulation = ExistTunableWhiteOutput();
        if (!flagSimpleSimulation)
        {
          flagCorrectedOutput = true;   // if no tunable white: dont show the checkbox
        }


        // Without tunable white, the editor gets 1000 to 10000. With tunable white,
        // CalculateColourTemperatureLimits replaces both values, starting from 1000 to 30000
        // before each output adjusts them.
        double minColourTemp = 1000.0;
        double maxColourTemp = 10000;
        if (flagSimpleSimulation)
        {
          this.CalculateColourTemperatureLimits(ref minColourTemp, ref maxColourTemp);
        }

        // Collects outputs for the colour temperature editor: every MiredMix child, and the BLGear
        // children of each BLGroup child. With tunable white, a gear is included only when its
        // ParGroupWarmTemperature is above zero; otherwise every gear is included.
        ElementContainer outputOfColourTempEditor = new ElementContainer();
        for (int i = 0; i < Count; i++)
        {
          Element element = this.GetElement(i);
          if (element != null)
          {
            if (element is AppOutput_MiredMix)
            {
              outputOfColourTempEditor.Add(element);
            }
            else if (element is AppOutput_BLGroup)
            {
              for (int childIdx = 0; childIdx < element.Count; childIdx++)
              {
                AppOutput_BLGear childGear = element.GetElement(childIdx) as AppOutput_BLGear;
                if (childGear != null)
                {
                  if (flagSimpleSimulation)
                  {
                    if (childGear.ParGroupWarmTemperature > 0)
                    {
                      outputOfColourTempEditor.Add(childGear);
                    }
                  }
                  else
                  {
                    outputOfColourTempEditor.Add(childGear);
                  }
                }
              }
            }
          }
        }

        // Only profileMoodA's index is handed to the editor, together with the limits, both flags
        // and the collected outputs.
        app.defaultParameter.effectFadeContainer.OpenForm(minColourTemp, maxColourTemp, flagCorrectedOutput, flagSimpleSimulation, this.profileMoodA.Wert, app, outputOfColourTempEditor, this);
      }
    }
    // O V E R W R I T E   T H E   M E T H O D   /////////////////////////////////////////////////////////

    public override void ClearLightControlList()
    {
      // After this, SetLightControlList must run again before GenerateAddEventList can succeed.
      lightControlList = null;
    }

    /// <summary>
    /// Claims the given light control list for this effect when no effect owns it yet, linking both
    /// ways. If an effect is already set, an error naming the connected regions and outputs is
    /// recorded, nothing changes, and false is returned. parLightControlList must not be null.
    /// </summary>
    public override bool SetLightControlList(AppLightControlList parLightControlList, ErrorContainer parError)
    {
      if (parLightControlList.actionEffect == null)
      {
        lightControlList = parLightControlList;
        lightControlList.actionEffect = this;
        return true;
      }
      else
      {
        parError.AddError(
          "Effekt functionality for output already existing.",
          "Effekt functionality for output already existing.", this, GetConnectedRegionsString(), GetConnectedOutputString());
        return false;
      }
    }

    // Check  ( check after all elements are allocate )
    // ---------------------------------------------------------------------------------------
    public override bool Check(bool parIncludeDevices, ErrorContainer parError)
    {
      // Adds no checks beyond those of the base class.
      return base.Check(parIncludeDevices, parError);
    }

    // G E N E R A T E   R O U T I N E S
    // ---------------------------------------------------------------------------------------

    // G E N E R A T E   I N I T
    private int tempConstDataStartIndex = -1;

    /// <summary>
    /// Generate Init 
    /// </summary>
    public override void GenerateInit()
    {
      // Reset for each generation pass. GenerateAddEventList writes this field into its script
      // line, so GenerateAddInitBralatix_Declaration has to run first. Otherwise -1 is emitted.
      this.tempConstDataStartIndex = -1;
    }
    // G E N E R A T E    G E T   A R R A Y   N A M E   
    // ---------------------------------------------------------------------------------------
    public override string GenerateGetArrayName()
    {
      // Names the main script array from the cleaned title: for a cleaned title T this is
      // $global_T.
      return "$global_" + StringUtil.Cleanup(this.titel.Text);
    }

    // G E N E R A T E    G E T   V A R I A B L E   N A M E   
    // ---------------------------------------------------------------------------------------
    public override string GenerateGetVariableName(string parActionName)
    {
      // EffectParamArray and EffectStartArray insert Data or Start before the cleaned title,
      // giving $global_DataT and $global_StartT. Any other name falls back to the main array.
      switch (parActionName)
      {
        case "EffectParamArray":
          return "$global_" + "Data" + StringUtil.Cleanup(this.titel.Text);
        case "EffectStartArray":
          return "$global_" + "Start" + StringUtil.Cleanup(this.titel.Text);
        default:
          return GenerateGetArrayName();
      }
    }
    
    // G E N E R A T E   A D D   I N I T   O E L   S O U R C E    D E C L A R A T O I N   
    // ---------------------------------------------------------------------
    /// <summary>
    /// Generate "Addressing p1,p2"-Code
    /// </summary>
    public override bool GenerateAddInitBralatix_Declaration(BralatixData bralatixData, ref byte tab, ErrorContainer parError)
    {
      // Writes the header array, the start array and the mood tables for this effect. The first
      // active mood whose profile index has no fade entry records an error and returns false;
      // lines already emitted stay in bralatixData. Without an application only the header and
      // start array are written, and true is returned.
      string errorDescription;
      string variableArrayName = GenerateGetArrayName();
      string variableArrayNameStart = GenerateGetVariableName("EffectStartArray");
      string variableArrayNameElement = GenerateGetVariableName("EffectParamArray");

      // Level correction follows changeLevel but is forced on when no tunable white output exists.
      bool flagCorrectedOutput = changeLevel.Wert;

      bool flagSimpleSimulation = ExistTunableWhiteOutput();
      if (!flagSimpleSimulation)
      {
        flagCorrectedOutput = true;   // if no tunable white: dont use level correction
      }

      AppApplication app = this.Application;

      bralatixData.AddBralatixSourceLine(tab, "");
      bralatixData.AddBralatixSourceLine(tab, "//Effect fade table: " + titel?.ToString());

      { // Header
        // Header word: 0x100 for corrected output, 0x200 for tunable white, and 0x4000 always.
        // With tunable white and changeLevel on this is 0x4300. Without tunable white, correction
        // is forced on and it is 0x4100.
        int dataHeader = 0;
        if (flagCorrectedOutput)
        {
          dataHeader |= 0x100;
        }
        if (flagSimpleSimulation)
        {
          dataHeader |= 0x200;
        }

        dataHeader |= 0x4000;  // continous

        int mood_size = this.moodSize.Wert;

        bralatixData.AddBralatixSourceLine(tab, variableArrayName + "[0] = 0x" + dataHeader.ToString("x4"));

        // SetEventListId(ActionId, EvNextScene );
        string EvGetSceneData = this.GenerateGetSignalEventListName();
        // Slot 1 takes the id of the event list that GenerateAddEventList emits under the same
        // name.
        bralatixData.AddBralatixSourceLine(tab, "SetEventListId( " + variableArrayName + "[1], " + EvGetSceneData + " )");

        bralatixData.AddBralatixSourceLine(tab, variableArrayName + "[2] = 0");
        // Slot 3 carries the mood count, so the script knows how many tables follow.
        bralatixData.AddBralatixSourceLine(tab, variableArrayName + "[3] = " + mood_size.ToString());
        bralatixData.AddBralatixSourceLine(tab, variableArrayName + "[4] = 0");
        bralatixData.AddBralatixSourceLine(tab, variableArrayName + "[5] = 0");

        // Slot 6 links the header to the start array, whose six values are written next.
        bralatixData.AddBralatixSourceLine(tab, "SetVariableAddress( " + variableArrayName + "[6], " + variableArrayNameStart + "[0] )");
        bralatixData.AddBralatixSourceLine(tab, "");

        // data follow behind this
        bralatixData.AddBralatixSourceLine(tab, variableArrayNameStart + "[0] = 0");
        bralatixData.AddBralatixSourceLine(tab, variableArrayNameStart + "[1] = 0");
        bralatixData.AddBralatixSourceLine(tab, variableArrayNameStart + "[2] = 0");
        bralatixData.AddBralatixSourceLine(tab, variableArrayNameStart + "[3] = 0");
        bralatixData.AddBralatixSourceLine(tab, variableArrayNameStart + "[4] = 0");
        bralatixData.AddBralatixSourceLine(tab, variableArrayNameStart + "[5] = 2");
      }


      AppEffectFade appEffectFade = null;
      if (app != null)
      {
        int index = 0;

        // flagVariable stays false, so each mood table goes to const data, and index receives that
        // table's start address.
        bool flagVariable = false;

        // mood 0
        appEffectFade = app.defaultParameter.effectFadeContainer.GetItemByIndex(this.profileMoodA.Wert);
        // Mood A is required even with one mood. Its absence stops generation before any table is
        // written.
        if (appEffectFade == null)
        {
          parError.AddError(Resource.GetString("IDS_E_NoDaylightSimulation"), "No daylight simulation selected (mood A)", this, GetConnectedOutputRegionsString(), GetConnectedOutputString());
          return false;
        }
        index = this.HelperGenerationMakeTimeTable(bralatixData, tab, variableArrayNameElement, index, appEffectFade, parError, flagVariable);
        // Stores mood A's const-data address for the event list; later moods only update the local
        // index.
        this.tempConstDataStartIndex = index;

        // Moods B to F are added in order while moodSize reaches 2 to 6. A missing fade entry
        // stops generation with an error naming that mood.
        if (this.moodSize.Wert >= 2)
        {
          appEffectFade = app.defaultParameter.effectFadeContainer.GetItemByIndex(this.profileMoodB.Wert);
          if (appEffectFade == null)
          {
            errorDescription = Resource.GetString("IDS_E_NoDaylightSimulation") + " (" + Resource.GetString("IDS_V_Mood_B") + ")";
            parError.AddError(errorDescription, "No fade data selected (mood B)", this, GetConnectedOutputRegionsString(), GetConnectedOutputString());
            return false;
          }
          index = this.HelperGenerationMakeTimeTable(bralatixData, tab, variableArrayNameElement, index, appEffectFade, parError, flagVariable);
        }

        if (this.moodSize.Wert >= 3)
        {
          appEffectFade = app.defaultParameter.effectFadeContainer.GetItemByIndex(this.profileMoodC.Wert);
          if (appEffectFade == null)
          {
            errorDescription = Resource.GetString("IDS_E_NoDaylightSimulation") + " (" + Resource.GetString("IDS_V_Mood_C") + ")";
            parError.AddError(errorDescription, "No fade data selected (mood C)", this, GetConnectedOutputRegionsString(), GetConnectedOutputString());
            return false;
          }
          index = this.HelperGenerationMakeTimeTable(bralatixData, tab, variableArrayNameElement, index, appEffectFade, parError, flagVariable);
        }

        if (this.moodSize.Wert >= 4)
        {
          appEffectFade = app.defaultParameter.effectFadeContainer.GetItemByIndex(this.profileMoodD.Wert);
          if (appEffectFade == null)
          {
            errorDescription = Resource.GetString("IDS_E_NoDaylightSimulation") + " (" + Resource.GetString("IDS_V_Mood_D") + ")";
            parError.AddError(errorDescription, "No fade data selected (mood D)", this, GetConnectedOutputRegionsString(), GetConnectedOutputString());
            return false;
          }
          index = this.HelperGenerationMakeTimeTable(bralatixData, tab, variableArrayNameElement, index, appEffectFade, parError, flagVariable);
        }

        if (this.moodSize.Wert >= 5)
        {
          appEffectFade = app.defaultParameter.effectFadeContainer.GetItemByIndex(this.profileMoodE.Wert);
          if (appEffectFade == null)
          {
            errorDescription = Resource.GetString("IDS_E_NoDaylightSimulation") + " (" + Resource.GetString("IDS_V_Mood_E") + ")";
            parError.AddError(errorDescription, "No fade data selected (mood E)", this, GetConnectedOutputRegionsString(), GetConnectedOutputString());
            return false;
          }
          index = this.HelperGenerationMakeTimeTable(bralatixData, tab, variableArrayNameElement, index, appEffectFade, parError, flagVariable);
        }

        if (this.moodSize.Wert >= 6)
        {
          appEffectFade = app.defaultParameter.effectFadeContainer.GetItemByIndex(this.profileMoodF.Wert);
          if (appEffectFade == null)
          {
            errorDescription = Resource.GetString("IDS_E_NoDaylightSimulation") + " (" + Resource.GetString("IDS_V_Mood_F") + ")";
            parError.AddError(errorDescription, "No fade data selected (mood F)", this, GetConnectedOutputRegionsString(), GetConnectedOutputString());
            return false;
          }
          index = this.HelperGenerationMakeTimeTable(bralatixData, tab, variableArrayNameElement, index, appEffectFade, parError, flagVariable);
        }
      }

      return true;
    }

    /// <summary>
    /// Either writes the six table values as script assignments from parIndex and returns the next
    /// free index, or adds them as const data and returns the address of the first value.
    /// </summary>
    private int HelperGenerationMakeTimeTable(BralatixData parBralatixData, byte parTab, string parArray, int parIndex, AppEffectFade parEffectFade, ErrorContainer parErrorContainer, bool parFlagVariable)
    {
      if (parFlagVariable)
      {
        return this.HelperGenerationMakeTimeTableBralatix(parBralatixData, parTab, parArray, parIndex, parEffectFade);
      }
      else
      {
        return this.HelperGenerationMakeTimeTableConstData(parBralatixData, parEffectFade, parErrorContainer);
      }
    }

    /// <summary>
    /// Writes six consecutive elements of parArray from parIndex: the fade time, the level
    /// converted by DaliUtil.InverseDimmkurvePercentToDali, then four zeros. Starting at index 6,
    /// it fills 6 to 11 and returns 12.
    /// </summary>
    private int HelperGenerationMakeTimeTableBralatix(BralatixData bralatixData, byte tab, string parArray, int parIndex, AppEffectFade parEffectFade)
    {
      short staticParaData;


      // t			4 Byte in Feldsekunden ( Skalierung 100  fuer 1 = 10msec ) 
      staticParaData = parEffectFade.time;
      // parIndex advances by one after each line, keeping the emitted indices consecutive.
      bralatixData.AddBralatixSourceLine(tab, parArray + "[" + parIndex.ToString() + "] = " + staticParaData.ToString());
      parIndex += 1;

      staticParaData = DaliUtil.InverseDimmkurvePercentToDali(parEffectFade.level);
      bralatixData.AddBralatixSourceLine(tab, parArray + "[" + parIndex.ToString() + "] = " + staticParaData.ToString());
      parIndex += 1;

      // (1)		Entsprechend (1-2) d)
      bralatixData.AddBralatixSourceLine(tab, parArray + "[" + parIndex.ToString() + "] = 0");
      parIndex += 1;

      // (1)  	Entsprechend (1-2) d)
      bralatixData.AddBralatixSourceLine(tab, parArray + "[" + parIndex.ToString() + "] = 0");
      parIndex += 1;

      // (1 / 2)  3,4		Dummy ( 0 , 0 )
      bralatixData.AddBralatixSourceLine(tab, parArray + "[" + parIndex.ToString() + "] = 0");
      parIndex += 1;

      bralatixData.AddBralatixSourceLine(tab, parArray + "[" + parIndex.ToString() + "] = 0");
      parIndex += 1;

      return parIndex;
    }


    /// <summary>
    /// Appends the same six values to the const data container under this action's title. Only the
    /// address that SetConstData gave for the first value, the time, is returned.
    /// </summary>
    private int HelperGenerationMakeTimeTableConstData(BralatixData bralatixData, AppEffectFade parEffectFade, ErrorContainer parErrorContainer)
    {
      int retAddress;


      // t			4 Byte in Feldsekunden ( Skalierung 100  fuer 1 = 10msec ) 
      short staticParaData = parEffectFade.time;

      retAddress = bralatixData.constDataConfigContainer.SetConstData(staticParaData, this.Titel.Text);

      staticParaData = DaliUtil.InverseDimmkurvePercentToDali(parEffectFade.level);
      bralatixData.constDataConfigContainer.SetConstData(staticParaData, this.Titel.Text);

      // (1)		Entsprechend (1-2) d)
      bralatixData.constDataConfigContainer.SetConstData(0, this.Titel.Text);

      // (1)  	Entsprechend (1-2) d)
      bralatixData.constDataConfigContainer.SetConstData(0, this.Titel.Text);

      // (1 / 2)  3,4		Dummy ( 0 , 0 )
      bralatixData.constDataConfigContainer.SetConstData(0, this.Titel.Text);
      bralatixData.constDataConfigContainer.SetConstData(0, this.Titel.Text);

      return retAddress;
    }

    // G E N E R A T E   G E T   S I G N A L   E V E N T   L I S T   N A M E
    public override string GenerateGetSignalEventListName()
    {
      // The event list name is "ev_" plus the title, cleaned as a whole. The header's
      // SetEventListId and GenerateAddEventList both use this name.
      return StringUtil.Cleanup("ev_" + this.titel?.ToString());
    }

    // G E N E R A T E   A D D E   E V E N T   L I S T
    // ------------------------------------------------------------------------------------------
    /// <summary>
    /// Generate Concatenate Addressing and EventList
    /// </summary>
    public override bool GenerateAddEventList(BralatixData bralatixData, ErrorContainer error)
    {
      // Emits the event list for this effect, using the light control list from
      // SetLightControlList and the const-data start from GenerateAddInitBralatix_Declaration.
      // caseLabel starts at 2 and may be changed by GenerateHelper_CheckCase; its final value is
      // the tab level of the effect call. A failing case check returns false after the list header
      // is already written.
      byte caseLabel = 2;

      if (this.lightControlList == null)
      {
        error.AddError("No light outputs data structure", "No light outputs data structure", this, GetConnectedRegionsString(), GetConnectedOutputString());
        return false;
      }

      string arrayGearControlList = this.lightControlList.GenerateGetArrayName();
      string variableArrayNameElement = GenerateGetVariableName("EffectParamArray");

      bralatixData.AddBralatixSourceLine(0, "");
      bralatixData.AddBralatixSourceLine(0, "");
      bralatixData.AddBralatixSourceEventListe(GenerateGetSignalEventListName(), "Effect Action: " + titel?.ToString());

      if (GenerateHelper_CheckCase(bralatixData, ref caseLabel, error) == false)
      {
        return false;
      }

      // The effect call passes the gear control list array and the stored mood A start address.
      bralatixData.AddBralatixSourceLine(caseLabel, "LightControlListEffectFade( " + arrayGearControlList + "[], " + this.tempConstDataStartIndex.ToString() + " )");

      bralatixData.AddBralatixSourceLine(0, "EndList");
      return true;
    }
    // R E P O R T

    public override void ReportFillParameter(ReportSection section, bool flagMakeHeader, bool flagShowCategory)
    {
      base.ReportFillParameter(section, flagMakeHeader, flagShowCategory);
    }
    /// <summary>
    /// Adds one report table per active mood: A always, and B to F while moodSize reaches 2 to 6.
    /// Each call passes the selected profile index and the mood position 0 to 5.
    /// </summary>
    public override void ReportFillExtendedParameter(ReportSection parSection)
    {
      this.ReportAddDayligthSimulationTable(parSection, profileMoodA.Wert, 0);
      if (this.moodSize.Wert >= 2)
      {
        this.ReportAddDayligthSimulationTable(parSection, profileMoodB.Wert, 1);
      }
      if (this.moodSize.Wert >= 3)
      {
        this.ReportAddDayligthSimulationTable(parSection, profileMoodC.Wert, 2);
      }
      if (this.moodSize.Wert >= 4)
      {
        this.ReportAddDayligthSimulationTable(parSection, profileMoodD.Wert, 3);
      }
      if (this.moodSize.Wert >= 5)
      {
        this.ReportAddDayligthSimulationTable(parSection, profileMoodE.Wert, 4);
      }
      if (this.moodSize.Wert >= 6)
      {
        this.ReportAddDayligthSimulationTable(parSection, profileMoodF.Wert, 5);
      }

    }

    /// <summary>
    /// Adds a table section only when HelperGetEffectFade finds an entry at parMoodIndex. The
    /// section holds only a header row: Time, then Colour Temperature when tunable white exists,
    /// then Level when correction is on. Without tunable white, correction is forced on, so the
    /// columns are Time and Level.
    /// </summary>
    private void ReportAddDayligthSimulationTable(ReportSection parSection, int parSceneIndex, int parMoodIndex)
    {
      string row_title = string.Empty;
      ReportSection sectionTableDaylight = null;
      bool flagCorrectedOutput = changeLevel.Wert;

      bool flagSimpleSimulation = ExistTunableWhiteOutput();
      if (!flagSimpleSimulation)
      {
        flagCorrectedOutput = true;
      }

      if (HelperGetEffectFade(parMoodIndex) != null)
      {
        sectionTableDaylight = new ReportSection(ReportSection.SectionStyle.Table, true);
        sectionTableDaylight.Title = "";
        sectionTableDaylight.TableOfContents = false;

        ReportSectionRow reportRow = null;
        // Table header
        reportRow = new ReportSectionRow();
        row_title = Resource.GetString("IDS_P_Time");
        reportRow.AddText(row_title, true);
        if (flagSimpleSimulation)
        {
          row_title = Resource.GetString("IDS_ColourTemperature");
          reportRow.AddText(row_title, true);
        }
        if (flagCorrectedOutput)
        {
          row_title = Resource.GetString("IDS_P_Level");
          reportRow.AddText(row_title, true);
        }
        sectionTableDaylight.AddRow(reportRow);

        parSection.AddSubSection(sectionTableDaylight);
      }
    }

    public override int WriteAttributeXml(XmlWriter writer)
    {
      return base.WriteAttributeXml(writer);
    }

    public override void ReadAttributeXml(XmlReader reader)
    {
      base.ReadAttributeXml(reader);
    }

    /// <summary>
    /// Looks up the fade entry at parMood through the application's AppDefaultParameter element.
    /// Returns null without an application or without that element; otherwise it returns whatever
    /// GetItemByIndex gives.
    /// </summary>
    private AppEffectFade HelperGetEffectFade(int parMood)
    {
      AppApplication app = this.Application;
      if (app != null)
      {
        AppDefaultParameter appDefaultParameter = app.GetElementByXmlName("AppDefaultParameter") as AppDefaultParameter;
        if (appDefaultParameter != null)
        {
          return appDefaultParameter.effectFadeContainer.GetItemByIndex(parMood);
        }
      }

      return null;
    }

    /// <summary>
    /// Tunable white exists when GetElementByXmlName finds an AppOutput_MiredMix, or when any child
    /// AppOutput_BL has ParGroupWarmTemperature above zero. The result decides simple simulation,
    /// the level correction rule, the report columns and header bit 0x200.
    /// </summary>
    private bool ExistTunableWhiteOutput()
    {
      if (this.GetElementByXmlName("AppOutput_MiredMix") != null)
      {
        return true; // There is a MiredMix output
      }
      else
      {
        for (int i = 0; i < Count; i++)
        {
          AppOutput_BL outputBL = this.GetElement(i) as AppOutput_BL;
          if (outputBL != null)
          {
            if (outputBL.ParGroupWarmTemperature > 0)
            {
              return true;
            }
          }
        }
        return false;
      }
    }



    /// <summary>
    /// Calculates the Colour Temperature Limits
    /// </summary>
    /// <param name="parMinColourTemp">changes the Parameter, if the result is lower then given parameter</param>
    /// <param name="parMaxColourTemp">changes the Parameter, if the result is higher then given parameter</param>
    private bool CalculateColourTemperatureLimits(ref double parMinColourTemp, ref double parMaxColourTemp)
    {
      // The incoming values are overwritten with 1000 and 30000, then each AppOutput_BL child may
      // adjust them through its own CalculateColourTemperatureLimits. Returns true if any child
      // returned true, and false when there are no such children.
      bool ret = false;
      parMinColourTemp = 1000.0;
      parMaxColourTemp = 30000;
      for (int i = 0; i < Count; i++)
      {
        AppOutput_BL outputBL = (this.GetElement(i) as AppOutput_BL);
        if (outputBL != null)
        {
          ret |= outputBL.CalculateColourTemperatureLimits(ref parMinColourTemp, ref parMaxColourTemp);
        }
      }
      return ret;
    }

    /// <summary>
    ///  control correction for mood change
    /// </summary>
    public bool IsLightValueChanged()
    {
      // Same rule as the generated header: without tunable white the level always changes;
      // otherwise changeLevel decides.
      if (!ExistTunableWhiteOutput())
      {
        return true;     // return if not exist tunable white at all       
      }
      return changeLevel.Wert;
    }

    /// <summary>
    /// Maps a mood position to its letter: 0 gives A, and 2 gives 0x43, C, so profileMoodC. Returns
    /// the title of the selected fade entry. Returns null when parId is not below moodSize, the
    /// parameter is missing, there is no application, or the index is past the container list.
    /// </summary>
    public string HelperGetModeTitleById(byte parId)
    {
      if (parId >= 0 && parId < this.moodSize.Wert)
      {
        char moodLiteral = Convert.ToChar(0x41 + parId);
        string idName = "profileMood" + moodLiteral;
        ValidByte choice = this.GetParameterByName(idName) as ValidByte;
        if (choice != null)
        {
          AppApplication app = this.Application;
          if (app != null)
          {
            if (choice.Wert < app.defaultParameter.effectFadeContainer.list.Count)
            {
              return app.defaultParameter.effectFadeContainer.list[choice.Wert].title;
            }
          }
        }
      }

      return null;
    }

    /// <summary>
    /// Maps mood_A to mood_F onto the profile parameters and adds the selected entry's title to
    /// parStringContainer, returning true. An unknown mood name, a missing parameter or
    /// application, or an index past the list returns false with nothing added. moodSize is not
    /// checked here, so inactive moods still resolve.
    /// </summary>
    public bool GetMoodText(string parMood, StringContainer parStringContainer)
    {
      string idName;

      switch (parMood)
      {
        case "mood_A":
          idName = "profileMoodA";
          break;
        case "mood_B":
          idName = "profileMoodB";
          break;
        case "mood_C":
          idName = "profileMoodC";
          break;
        case "mood_D":
          idName = "profileMoodD";
          break;
        case "mood_E":
          idName = "profileMoodE";
          break;
        case "mood_F":
          idName = "profileMoodF";
          break;
        default:
          return false;
      }

      ValidByte choice = this.GetParameterByName(idName) as ValidByte;
      if (choice != null)
      {
        AppApplication app = this.Application;
        if (app != null)
        {
          if (choice.Wert < app.defaultParameter.effectFadeContainer.list.Count)
          {
            parStringContainer.Add(app.defaultParameter.effectFadeContainer.list[choice.Wert].title);
            return true;
          }
        }
      }

      return false;
    }

  }
}
