/*
 * Defines a lighting action that turns a one-byte KNX value into generated Bralatix event-list
 * source. The value drives either a percent level or a colour temperature on the assigned light
 * control list. The editable settings are described once in a static descriptor list, and each
 * instance copies it in its constructor, where it binds its Valid* fields and sets their defaults.
 * Before GenerateAddEventList can emit code, SetLightControlList must supply a list. The title
 * feeds both the generated variable name and the event-list name. MakeClone copies the settings
 * under a new guid and a container-assigned title.
 */
using System;
using Common;
using Bralatix;

namespace DaliApplication
{
   public class AppAction_KnxPercent_LightList : AppAction
   {
      /// <summary>
      /// Holds a key from the fade-time list, such as the default "fadeTime_1";
      /// GenerateAddEventList turns it into a DALI fade time with GetDaliFadeTime.
      /// </summary>
      public ValidString fadeTime;
      /// <summary>
      /// Either "level" or "colourTemperatur"; the colour path is taken only when
      /// CheckMiredSupported also holds.
      /// </summary>
      public ValidString action;
      public ValidBool effectEnable;
      /// <summary>
      /// Only the value "pir_Disabled" changes generated behaviour, through
      /// GenerateInteractionQuery.
      /// </summary>
      public ValidString pirConnection;
      public ValidBool pirTimerEnabled;

      /// <summary>
      /// Shared by every instance and built once by InitClass; instances work on their own list
      /// made from it.
      /// </summary>
      static DataItemDiscriptorList dataItemListClass = null;
      DataItemDiscriptorList dataItemList;

      /// <summary>
      /// Builds the shared descriptor set only when it is still null, so later calls leave it
      /// unchanged.
      /// </summary>
      public static void InitClass()
      {
         if (dataItemListClass == null)
         {
            DataItemDiscriptor discriptor = null;
            DataItemEditor_ListToString dataItemEditor = null;
            dataItemListClass = new DataItemDiscriptorList();
            dataItemListClass.list.Add(new DataItemDiscriptor("guid", 150));
            dataItemListClass.list.Add(new DataItemDiscriptor("titel", "IDS_Title", 150));
            dataItemListClass.list.Add(new DataItemDiscriptor("toString", 150));
			/*********************************************************************/
			discriptor = new DataItemDiscriptor("fadeTime", "IDS_P_FadeTime", "IDS_C_Default", 75);
			// The fade-time editor gets its choices from FillListForFadeTime rather than from
			// AddItem calls.
			dataItemEditor = new DataItemEditor_ListToString(true);
			dataItemEditor.FillListForFadeTime();
			discriptor.DataItemEditor = dataItemEditor;
			dataItemListClass.list.Add(discriptor);
			/*********************************************************************/
			discriptor = new DataItemDiscriptor("action", "IDS_P_Action", "IDS_C_Default", TypeTranslation.ByList);
			dataItemEditor = new DataItemEditor_ListToString(true);
			discriptor.DataItemEditor = dataItemEditor;
			dataItemEditor.AddItem("level", "IDS_V_LightLevel");
			dataItemEditor.AddItem("colourTemperatur", "IDS_V_ColourTemperatur");
			dataItemListClass.list.Add(discriptor);
			/*********************************************************************/
			discriptor = new DataItemDiscriptor("effectEnable", "IDS_P_EffectEnable", "IDS_C_Extended", false);
			discriptor.DataItemEditor = new DataItemEditor_Bool();
			dataItemListClass.list.Add(discriptor);
			/*********************************************************************/
			discriptor = new DataItemDiscriptor("pirConnection", "IDS_P_PirConnection", "IDS_C_Extended", TypeTranslation.ByList);
			dataItemEditor = new DataItemEditor_ListToString(true);
			discriptor.DataItemEditor = dataItemEditor;
			dataItemEditor.AddItem("pir_Disabled", "IDS_V_PirDisabled");
			dataItemEditor.AddItem("pir_Enabled_30s", "IDS_V_PirEnabled30s");
			dataItemEditor.AddItem("pir_Enabled", "IDS_V_PirEnabled");
			dataItemListClass.list.Add(discriptor);
			/*********************************************************************/
			discriptor = new DataItemDiscriptor("pirTimerEnabled", "IDS_P_PirTimerEnabled", "IDS_C_Extended", 75);
			discriptor.DataItemEditor = new DataItemEditor_Bool();
			dataItemListClass.list.Add(discriptor);
			/*********************************************************************/
		 }
      }

      /// <summary>
      /// Field order matters: dataItemList must exist before any GetDataItemByName lookup. Each
      /// setting is also added to dataItems in the order shown.
      /// </summary>
      public AppAction_KnxPercent_LightList() : base()
      {
         if (dataItemListClass == null)
         {
            InitClass();
         }
         if (dataItemList == null)
         {
            dataItemList = new DataItemDiscriptorList(dataItemListClass);
         }
         xmlName = "AppAction_KnxPercent_LightList";
         name = "IDS_N_ActionKnxPercentLightList";
         /*********************************************************************/
         guid = new ValidString(dataItemList.GetDataItemByName("guid"), this);
         dataItems.Add(guid);
         /*********************************************************************/
         titel = new ValidString(dataItemList.GetDataItemByName("titel"), this);
         dataItems.Add(titel);
         /*********************************************************************/
         fadeTime = new ValidString(dataItemList.GetDataItemByName("fadeTime"), this);
         // Defaults for a new action are fade time "fadeTime_1", action "level", effect off, PIR
         // "pir_Enabled" and PIR timer on.
         fadeTime.ValidText = "fadeTime_1";
         dataItems.Add(fadeTime);
         /*********************************************************************/
         action = new ValidString(dataItemList.GetDataItemByName("action"), this);
         action.ValidText = "level";
         dataItems.Add(action);
         /*********************************************************************/
         effectEnable = new ValidBool(dataItemList.GetDataItemByName("effectEnable"), this);
         effectEnable.ValidWert = false;
         dataItems.Add(effectEnable);
         /*********************************************************************/
         pirConnection = new ValidString(dataItemList.GetDataItemByName("pirConnection"), this);
         pirConnection.ValidText = "pir_Enabled";
         dataItems.Add(pirConnection);
         /*********************************************************************/
         pirTimerEnabled = new ValidBool(dataItemList.GetDataItemByName("pirTimerEnabled"), this);
         pirTimerEnabled.ValidWert = true;
         dataItems.Add(pirTimerEnabled);
         /*********************************************************************/
      }

      public override string TitelBase
      {
         get
         {
            return "KnxPercentGear";
         }
      }

      /// <summary>
      /// Adds this action's descriptors only when 0 &lt; deep &lt;= deepMax. It always hands on to
      /// the base afterwards, so with deep 0 or deep above deepMax only the base's items are added.
      /// </summary>
      public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
      {
         if (deep <= deepMax && deep > 0)
         {
            if (onlyDefault)
            {
               // In default-only mode, the action choice is offered only to gear that supports
               // mired, and the PIR settings appear only when a PIR is connected.
               if (CheckMiredSupported())
               {
                  list.AddItem(dataItemList.GetDataItemByName("action"));
               }
               if (IsPirConnected)
               {
                  list.AddItem(dataItemList.GetDataItemByName("pirConnection"));
                  list.AddItem(dataItemList.GetDataItemByName("pirTimerEnabled"));
               }
            }
            else
            {
               list.AddList(dataItemList);
            }
         }
         base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
      }

      public override string ToString()
      {
         return titel.Text;
      }

      /// <summary>
      /// Gives the clone a fresh guid and copies the other settings one by one. The title is set
      /// only if a container is found. The container is the application's when parSystem is an
      /// AppApplication, otherwise this action's own container. With no container, the clone keeps
      /// whatever title its constructor left.
      /// </summary>
      public override Element MakeClone(string parCopyExtension, Element parSystem)
      {
         AppAction_KnxPercent_LightList action_KNXPercent = new AppAction_KnxPercent_LightList();
         System.Guid guid = System.Guid.NewGuid();
         action_KNXPercent.guid.ValidText = guid.ToString();
         action_KNXPercent.fadeTime.SetValidString = fadeTime;
         action_KNXPercent.action.SetValidString = action;
         action_KNXPercent.effectEnable.SetValidBool = effectEnable;
         action_KNXPercent.pirConnection.SetValidString = pirConnection;
         action_KNXPercent.pirTimerEnabled.SetValidBool = pirTimerEnabled;

         AppActionContainer container = null;
         AppApplication app = parSystem as AppApplication;
         if (app != null)
         {
            container = app.actionContainer;
         }
         else
         {
            container = ActionContainer;
         }
         if (container != null)
         {
            if (parCopyExtension != null)
            {
               // A non-null copy extension makes a derived copy title; a null one passes the same
               // title to ChangeTitel for the clone.
               container.ChangeTitel(action_KNXPercent, StringUtil.MakeCopyString(this.Titel.Text, parCopyExtension));
            }
            else
            {
               container.ChangeTitel(action_KNXPercent, Titel.Text);
            }
         }
         return action_KNXPercent;
      }

      public override void ClearLightControlList()
      {
         lightControlList = null;
      }

      /// <summary>
      /// Stores the list without any check and always reports success; GenerateAddEventList relies
      /// on this stored list.
      /// </summary>
      public override bool SetLightControlList(AppLightControlList parLightControlList, Common.ErrorContainer parError)
      {
         lightControlList = parLightControlList;

         return true;
      }

      public override void GenerateInit()
      {
      }

      /// <summary>
      /// Answers true only for the "disablePir" query while pirConnection is "pir_Disabled"; every
      /// other query or setting gives false.
      /// </summary>
      public override bool GenerateInteractionQuery(string queryId)
      {
         if (queryId == "disablePir" &&
             pirConnection.Text == "pir_Disabled")
         {
            return true;
         }
         return false;
      }

      /// <summary>
      /// Only "Knx1byte" yields a name. It is built from the title, so renaming the action renames
      /// the generated variable; GenerateAddEventList uses this name in its body lines.
      /// </summary>
      public override string GenerateGetVariableName(string parActionName)
      {
         if (parActionName == "Knx1byte")
         {
            return StringUtil.Cleanup("$global_1byte_" + titel.Text);
         }
         return null;
      }

      /// <summary>
      /// Like the variable name, this is derived from the title and is null for any action other
      /// than "Knx1byte"; a null result makes GenerateAddEventList emit nothing.
      /// </summary>
      public override string GenerateGetSignalEventListName(string parAction)
      {
         if (parAction == "Knx1byte")
         {
            return StringUtil.Cleanup("ev_1byte_" + titel.Text);
         }
         return null;
      }

      public override bool GenerateAddEventList(BralatixData bralatixData, Common.ErrorContainer error)
      {
         string eventListName = null;
         string variableName = null;
         // Passed by reference to GenerateHelper_CheckCase, which may change it.
         byte condition_1 = 2;
         // A list not set by SetLightControlList, or cleared by ClearLightControlList, is reported
         // as an error.
         string ligthControlListName = lightControlList?.GenerateGetArrayName();
         if (ligthControlListName == null)
         {
            error.AddError("No LightControlList", this);
            return false;
         }
         byte effectEnable = 0;
         if (this.effectEnable.Wert)
         {
            effectEnable = 1;
         }
         byte actionTypeMask = 1;
         byte directDimming = 1;
         // Converted once here and reused by both generated calls below.
         int fadeTime = GetDaliFadeTime(this.fadeTime);

         eventListName = GenerateGetSignalEventListName("Knx1byte");
         if (eventListName != null)
         {
            variableName = GenerateGetVariableName("Knx1byte");
            // Lines opening and closing the list use first argument 0; the lines inside the list
            // body use 2.
            bralatixData.AddBralatixSourceLine(0, "");
            bralatixData.AddBralatixSourceLine(0, "//Knx 1 byte: " + titel.Text);
            bralatixData.AddBralatixSourceLine(0, "EventList " + eventListName);
            // A failure here stops generation after the header lines have already been added.
            if (!GenerateHelper_CheckCase(bralatixData, ref condition_1, error))
            {
               return false;
            }
            // When mired is not supported, a "colourTemperatur" setting still falls through to the
            // level call.
            if (CheckMiredSupported() && action.Text == "colourTemperatur")
            {
            // Look for min & max mired value
               double min = 1000;
               double max = 30000;
               for (int i = 0; i < Count; i++)
               {
                  AppOutput_BL outputBl = GetElement(i) as AppOutput_BL;
                  if (outputBl != null)
                  {
                     double min1 = min;
                     double max1 = max;
                     if (outputBl.CalculateColourTemperatureLimits(ref min1, ref max1))
                     {
                        if (min < min1)
                        {
                           min = min1;
                        }
                        if (max > max1)
                        {
                           max = max1;
                        }
                     }
                  }
               }
               int miredTo = DaliUtil.ColourTemperatureToMired(max);
               // The integer division truncates. Take miredTo = 100 and a mired of 400 for min:
               // miredFromTo = (400 - 100) / 10 = 30.
               int miredFromTo = ((DaliUtil.ColourTemperatureToMired(min) - miredTo)/10);

               // The emitted lines compute value * miredFromTo / 25 + miredTo, so value 0 gives
               // miredTo. With the numbers above, value 125 gives 125 * 30 = 3750, then 3750 / 25
               // = 150, then 150 + 100 = 250.
               bralatixData.AddBralatixSourceLine(2, variableName + " *= " + miredFromTo.ToString());
               bralatixData.AddBralatixSourceLine(2, variableName + " /= 25 ");
               bralatixData.AddBralatixSourceLine(2, variableName + " += " + miredTo.ToString());

               bralatixData.AddBralatixSourceLine(2, "LightControlListSetMired( " + ligthControlListName + "[], " + variableName + ", " + fadeTime.ToString() + ")");
            }
            else
            {
               // The level call passes the fade time and the effect flag (1 when effectEnable is
               // set, otherwise 0), followed by the fixed directDimming and actionTypeMask values.
               bralatixData.AddBralatixSourceLine(2, "LightControlListLevelProcent( " + ligthControlListName + "[], " + variableName + ", " + fadeTime.ToString() + ", " + effectEnable.ToString() + ", " + directDimming.ToString() + ", " + actionTypeMask.ToString() + ")");
            }
            bralatixData.AddBralatixSourceLine(0, "EndList");
         }
         // Also returns true when no event-list name was produced, in which case nothing is
         // emitted.
         return true;
      }
   }
}
