/*
 * Represents a lighting group in a DALI design application and derives its group-wide values from
 * the child gear elements (AppOutput_BLGear) it contains. Examples are the minimum level, the
 * colour temperature limits, the supported scene features and whether the group is activated. Gear
 * settings written on the group are pushed down into each child. InitClass builds a shared
 * descriptor list once, and the constructor copies it into a per-instance list and binds the
 * group's own validated fields to it by name. FillDataItemDiscriptorList chooses which properties
 * the grid shows, while GetDataItemStringObject and CaptureValueRange supply their values. Offset
 * mode is offered only when CheckCanBeOffsetGroup finds exclusive gear and a non-offset sibling
 * group under a shared action; Check reports the case where only offset groups remain.
 */
using Common;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Text;
using Common.Controls;
using System.Windows.Forms.Design;
using System.Linq;

namespace DaliApplication
{
   public class AppOutput_BLGroup : AppOutput_BL
   {
      /// <summary>
      /// Shared by all instances and filled once by InitClass; each constructor copies it into
      /// dataItemList.
      /// </summary>
      protected static DataItemDiscriptorList dataItemListClass = null; // Static!
      /// <summary>
      /// Per-instance list: it is seeded from dataItemListClass and extended in the constructor
      /// with levelSysFailure, levelPowerOn, levelMin and levelMax. Every descriptor lookup in this
      /// class goes through it.
      /// </summary>
      protected DataItemDiscriptorList dataItemList = null;             // Non-Static
      /// <summary>
      /// Holds the action xml names that may connect to a group. It is filled once by InitClass and
      /// returned by ConnectXmlNameFilter.
      /// </summary>
      public static XmlNameFilter connectXmlNameFilter = null;

		/// <summary>
		/// Starts as false. It only takes effect in titles, grid and state text when
		/// CheckCanBeOffsetGroup also returns true.
		/// </summary>
		public ValidBool  offsetGroup = null;
		/// <summary>
		/// Percentage entered within conOffsetLimitMin..conOffsetLimitMax with one decimal; the
		/// constructor starts it at -20.
		/// </summary>
		public ValidDouble offsetValue = null;
		public const double conOffsetLimitMin = -70;
		public const double conOffsetLimitMax = 70;
		/// <summary>
		/// Listed in the grid only while offsetGroup is on and OffsetDynamicUseful finds a
		/// regulation action among the users.
		/// </summary>
		public ValidBool offsetDynamic = null;
      /// <summary>
      /// Both reserve flags start as false. They are listed only with evaluation access and the
      /// fast-mapping option visible.
      /// </summary>
      public ValidBool reservePortA = null;
      public ValidBool reservePortB = null;
      /// <summary>
      /// Holds an index into the application's emergency light profile list, or 255 for "-". It is
      /// offered only when a child gear reports GearDT1Property.
      /// </summary>
      public ValidByte emergencyLightProfile = null;


      /// <summary>
      /// Starts from Titel. In a template project the text is replaced by the template in braces,
      /// or by "{___}" when no valid template exists. An active offset is then appended, so title
      /// "Hall" with offset -20 yields "Hall (-20 %)".
      /// </summary>
      public override ValidString TitelFull
      {
         get 
         {
				bool errorOnlyOffset = false;
            ValidString ret = new ValidString();
            ret.SetValidString = this.Titel;
            if (IsTemplateProject)
            {
               if ((titleTemplate != null) && (titleTemplate.Valid))
               {
                  ret.ValidText = "{" + titleTemplate.Text + "}";
               }
               else
               {
                  ret.ValidText = "{___}";
               }
            }

				// Passing false means the case where only offset groups remain does not count, so
				// the suffix appears only when a non-offset sibling group exists.
				if (this.offsetGroup.Wert)
				   if (CheckCanBeOffsetGroup(false, ref errorOnlyOffset))
					   ret.ValidText = ret.Text + " (" + this.offsetValue.Wert.ToString() + " %)";

            return ret;
         }
      }

      public override XmlNameFilter ConnectXmlNameFilter
      {
         get { return AppOutput_BLGroup.connectXmlNameFilter; }
      }

      /// <summary>
      /// Returns the largest count of other groups sharing any one action with this group, not a
      /// total. If action X holds this group and two others and action Y holds one other, the
      /// result is 2. Users that are not actions are skipped, and the result is 0 without any.
      /// </summary>
      public int OtherGroupsCount
      {
         get
         {
            int ret = 0;
            for (int i = 0 ; i < UserCount ; i++)
            {
                Element appAction = UserGetElement(i) as AppAction;
                if (appAction != null)
                {
                    int zaehler = 0;
                    for (int k = 0; k < appAction.Count; k++)
                    {
                        Element otherGroup = appAction.GetElement(k) as AppOutput_BLGroup;
                        if ((otherGroup != null) && (otherGroup != this))
                        {
                            zaehler++;
                        }
                    }
                    if (ret < zaehler)
                    {
                        ret = zaehler;
                    }
                }
            }
            return ret;
         }
      }

      /// <summary>
      /// Returns the highest valid LevelMin among child gears, so children at 0.5 and 3 give 3.
      /// Because the search starts at -1 and only a positive maximum is stored, the result stays
      /// unset with no gears, no valid values or only zeros.
      /// </summary>
      public override ValidDouble LevelMin
      {
         get
         {
            double parWert = -1;
            for (int i = 0; i < Count; i++)
            {
               AppOutput_BLGear currentGear = GetElement(i) as AppOutput_BLGear;
               if (currentGear != null)
               {
                  ValidDouble localParWert = currentGear.LevelMin;
                  if (localParWert != null)
                  {
                     if (localParWert.Valid)
                     {
                        if (parWert < localParWert.Wert)
                        {
                           parWert = localParWert.Wert;
                        }
                     }
                  }
               }
            }
            ValidDouble ret = new ValidDouble();
            if (parWert > 0)
            {
               ret.ValidWert = parWert;
            }
            return ret;
         }
      }

      /// <summary>
      /// Returns the highest positive value reported by the child gears. Non-positive values are
      /// ignored, and -1 means none was found.
      /// </summary>
      public override double ParGroupWarmTemperature
      {
         get
         {
            double ret = -1;
            for (int i = 0; i < Count; i++)
            {
               AppOutput_BLGear currentGear = GetElement(i) as AppOutput_BLGear;
               if (currentGear != null)
               {
                  double tmp = currentGear.ParGroupWarmTemperature;
                  if (tmp > 0)
                  {
                     if (ret < tmp)
                     {
                        ret = tmp;
                     }
                  }
               }
            }
            return ret;
         }
      }

      /// <summary>
      /// Returns the lowest positive value among the child gears. The ret &lt; 0 test lets the
      /// first positive value replace the -1 start, so 6500, 5000 and 0 give 5000; -1 means none
      /// was found.
      /// </summary>
      public override double ParGroupCouldTemperature
      {
         get
         {
            double ret = -1;
            for (int i = 0; i < Count; i++)
            {
               AppOutput_BLGear currentGear = GetElement(i) as AppOutput_BLGear;
               if (currentGear != null)
               {
                  double tmp = currentGear.ParGroupCouldTemperature;
                  if (tmp > 0)
                  {
                     if ((ret > tmp) || (ret < 0))
                     {
                        ret = tmp;
                     }
                  }
               }
            }
            return ret;
         }
      }

      /// <summary>
      /// Bitwise union of the children's flags: the group reports a feature if any single gear
      /// supports it, and Nothing when it has no gear.
      /// </summary>
      [Browsable(false)]
      public override TypeSupportedScenes SupportedScenes
      {
         get
         {
            TypeSupportedScenes ret = TypeSupportedScenes.Nothing;
            for (int i = 0; i < Count; i++)
            {
               AppOutput_BLGear currentGear = GetElement(i) as AppOutput_BLGear;
               if (currentGear != null)
               {
                  ret |= currentGear.SupportedScenes;
               }
            }
            return ret;
         }
      }

      /// <summary>
      /// True as soon as any child gear has activated set; an empty group reports false.
      /// </summary>
      public override bool IsActivated
      {
         get
         {
            for (int i = 0; i < Count; i++)
            {
               AppOutput_BLGear currentGear = GetElement(i) as AppOutput_BLGear;
               if ((currentGear != null) && (currentGear.activated.Wert))
               {
                  return true;
               }
            }
            return false;
         }
      }


      /// <summary>
      /// The null checks make repeated calls do nothing, so the descriptors and the connect filter
      /// are each built only on the first call; the constructor triggers it.
      /// </summary>
      public static void InitClass()
      {
         if (dataItemListClass == null)
         {
            DataItemDiscriptor di = null;
            DataItemEditor_ListToString diEditor = null;
            dataItemListClass = new DataItemDiscriptorList();
            dataItemListClass.AddItem(new DataItemDiscriptor("guid", "IDS_P_ValidGuid", "IDS_C_Default", false));

            dataItemListClass.AddItem(new DataItemDiscriptor("titel", "IDS_Title", "IDS_C_Default", false));

            dataItemListClass.AddItem(new DataItemDiscriptor("toString", 150));

            // titelFull, useInRegion and useGears are created with true as the last argument.
            // GetDataItemStringObject computes these values instead of reading a stored field.
            di = new DataItemDiscriptor("titelFull", "IDS_P_TitleFull", "IDS_C_Default", true);
            dataItemListClass.list.Add(di);

            di = new DataItemDiscriptor("titleTemplate", "IDS_P_TitleBase", "IDS_C_Default", false);
            di.DataItemEditor = new DataItemEditor_String();
            dataItemListClass.list.Add(di);

            dataItemListClass.AddItem(new DataItemDiscriptor("slaveLight", 75));

            di = new DataItemDiscriptor("activated", "IDS_P_Activated", "IDS_C_GearProperties", false);
            di.DataItemEditor = new DataItemEditor_Bool();
            dataItemListClass.list.Add(di);

            di = new DataItemDiscriptor("comment", "IDS_P_Comment", "IDS_C_Default", false);
            di.DataItemEditor = new DataItemEditor_String();
            dataItemListClass.list.Add(di);

				di = new DataItemDiscriptor("offsetGroup", "IDS_P_OffsetGroup", "IDS_C_Default", false);
				di.DataItemEditor = new DataItemEditor_Bool();
				dataItemListClass.AddItem(di);

				di = new DataItemDiscriptor("offsetValue", "IDS_P_OffsetValue", "IDS_C_Default", false);
				// Uses the class limits, so offsetValue is entered between -70 and 70 with one
				// decimal and a % unit.
				di.DataItemEditor = new DataItemEditor_Number(AppOutput_BLGroup.conOffsetLimitMin, AppOutput_BLGroup.conOffsetLimitMax, DataItemEditor_Number.TypeResolution.Decimals_1, "%");
				dataItemListClass.AddItem(di);

				di = new DataItemDiscriptor("offsetDynamic", "IDS_P_OffsetDynamic", "IDS_C_Default", false);
				di.DataItemEditor = new DataItemEditor_Bool();
				dataItemListClass.AddItem(di);

            di = new DataItemDiscriptor("sysFailureBehaviour", "IDS_P_SysFailureBehaviour", "IDS_C_GearProperties", false);
            // Both behaviour lists share the "goToLevel" key. FillDataItemDiscriptorList compares
            // the captured text against it to decide whether the matching level field is shown.
            diEditor = new DataItemEditor_ListToString(true);
            di.DataItemEditor = diEditor;
            diEditor.AddItem("default", "IDS_V_Default");
            diEditor.AddItem("noChange", "IDS_V_NoChange");
            diEditor.AddItem("goToLevel", "IDS_V_GoToLevel");
            dataItemListClass.AddItem(di);

            di = new DataItemDiscriptor("powerOnBehaviour", "IDS_P_PowerOnBehaviour", "IDS_C_GearProperties", false);
            diEditor = new DataItemEditor_ListToString(true);
            di.DataItemEditor = diEditor;
            diEditor.AddItem("default", "IDS_V_Default");
            diEditor.AddItem("goToLastLevel", "IDS_V_GoToLastLevel");
            diEditor.AddItem("goToLevel", "IDS_V_GoToLevel");
            dataItemListClass.AddItem(di);

            // The 2000–10000 K range is only the starting range. FillDataItemDiscriptorList may
            // overwrite MinValue and MaxValue from mired ranges when tunable-white gear is found.
            di = new DataItemDiscriptor("colourTemperaturePowerOn", "IDS_P_ColorTemperature", "IDS_C_GearProperties", 75);
            di.DataItemEditor = new DataItemEditor_Number(2000.0, 10000.0, DataItemEditor_Number.TypeResolution.Decimals_0, "K");
            dataItemListClass.list.Add(di);

            di = new DataItemDiscriptor("rgbPowerOn", "IDS_P_Rgb", "IDS_C_GearProperties", 75);
            di.DataItemEditor = new DataItemEditor_RGB(true);
            dataItemListClass.list.Add(di);

            dataItemListClass.AddItem(new DataItemDiscriptor("useInRegion", "IDS_P_UseInRegion", "IDS_Usage", true));

            dataItemListClass.AddItem(new DataItemDiscriptor("useGears", "IDS_Ballast", "IDS_Usage", true));

            di = new DataItemDiscriptor("colorMode", "IDS_P_ColorMode", "IDS_C_RealDeviceColour", false);
            // Maps byte 0 and 1 to the two colour modes; FillDataItemDiscriptorList lists it only
            // when both tw and rgb gear are present.
            DataItemEditor_ListToByte c = new DataItemEditor_ListToByte();
            c.AddItem(0, "Tunable White");
            c.AddItem(1, "RGB");
            di.DataItemEditor = c;
            dataItemListClass.AddItem(di);

            di = new DataItemDiscriptor("preselectPort", "IDS_P_PreselectPort", "IDS_C_VirtualDevice", false);
            // Maps 0xff to "Virtual" and 0 to 3 to ports A to D.
            c = new DataItemEditor_ListToByte();
            c.AddItem(0xff, "Virtual");
            c.AddItem(0, "A");
            c.AddItem(1, "B");
            c.AddItem(2, "C");
            c.AddItem(3, "D");
            di.DataItemEditor = c;
            dataItemListClass.AddItem(di);
               
            di = new DataItemDiscriptor("reservePortA", "IDS_P_ReservePortA", "IDS_C_Extended", false);
            di.DataItemEditor = new DataItemEditor_Bool();
            dataItemListClass.AddItem(di);

            di = new DataItemDiscriptor("reservePortB", "IDS_P_ReservePortB", "IDS_C_Extended", false);
            di.DataItemEditor = new DataItemEditor_Bool();
            dataItemListClass.AddItem(di);

            // Created empty on purpose, because FillDataItemDiscriptorList clears and refills this
            // editor from the application's profiles every time it runs.
            di = new DataItemDiscriptor("emergencyLightProfile", "IDS_P_EmergencyLightProfile", "IDS_C_RealDeviceEmergency", TypeTranslation.ByList);
            c = new DataItemEditor_ListToByte();
            di.DataItemEditor = c;
            dataItemListClass.AddItem(di);
         }

         // Entries are added as given; CleanUpXmlNameFilter later deletes the colour-specific ones
         // from a filter passed to it when the group's gear lacks the feature.
         if (connectXmlNameFilter == null)
         {
            connectXmlNameFilter = new XmlNameFilter();
            connectXmlNameFilter.Add("AppAction_Button_LightList");
            connectXmlNameFilter.Add("AppAction_Switch_LightList");
            connectXmlNameFilter.Add("AppAction_MultiSwitch_LightList");
            connectXmlNameFilter.Add("AppAction_Pir_LightList");
            connectXmlNameFilter.Add("AppAction_Regulation_LightList");
            connectXmlNameFilter.Add("AppAction_TwilightCondition_LightList");
            connectXmlNameFilter.Add("AppAction_Impuls_LightList");
            connectXmlNameFilter.Add("AppAction_Knx_LightList");
            connectXmlNameFilter.Add("AppAction_KnxButton_LightList");
            connectXmlNameFilter.Add("AppAction_KnxPercent_LightList");
            connectXmlNameFilter.Add("AppAction_KnxScene_LightList");
            connectXmlNameFilter.Add("AppAction_KnxRegulation_LightList");
            connectXmlNameFilter.Add("AppAction_SliderLevel_LightList");
            connectXmlNameFilter.Add("AppAction_Encoder_LightList");
            connectXmlNameFilter.Add("AppAction_LeadingLevel_LightList");
            connectXmlNameFilter.Add("AppAction_LeadingLevelIntern_LightList");
            connectXmlNameFilter.Add("AppAction_FailureState_LightList");
            connectXmlNameFilter.Add("AppAction_Switch_EnablePresence");
            connectXmlNameFilter.Add("AppAction_Switch_Condition");
            connectXmlNameFilter.Add("AppAction_LeadingLevel_Condition");
            connectXmlNameFilter.Add("AppAction_SliderMired_LightList");
            connectXmlNameFilter.Add("AppAction_Effect_Light");
            connectXmlNameFilter.Add("AppAction_Effect_DayLightSimulation");
            connectXmlNameFilter.Add("AppAction_Effect_Fade");
            connectXmlNameFilter.Add("AppAction_ButtonLevel_LightList");
            connectXmlNameFilter.Add("AppAction_ButtonLevelMired_LightList");
            connectXmlNameFilter.Add("AppAction_SunFollow_LightList");
            connectXmlNameFilter.Add("AppAction_StateVariable_LightList");
            connectXmlNameFilter.Add("AppAction_SwarmCorridor_LightList");
            connectXmlNameFilter.Add("AppAction_SceneReservation_LightList");
            connectXmlNameFilter.Add("AppAction_SceneReservation_LightList");
            connectXmlNameFilter.Add("AppAction_EmergencyLight_LightList");
            connectXmlNameFilter.Add("AppAction_ButtonLevelRgb_LightList");
            connectXmlNameFilter.Add("AppAction_ButtonLevelRgbw_LightList");
            connectXmlNameFilter.Add("AppAction_Effect_LightRgb");
            connectXmlNameFilter.Add("AppAction_ChangeScene_LightList");
         }
      }

      /// <summary>
      /// After making sure the shared list exists, builds the per-instance list and adds four level
      /// descriptors with 0–100 % editors, where levelMin and levelMax start at 0.1. It then
      /// creates each validated field bound to its descriptor by name and registers it in
      /// dataItems. Explicit start values are set only for the offset and reserve fields.
      /// </summary>
      public AppOutput_BLGroup()
      {
         if (dataItemListClass == null)
         {
            InitClass();
         }

         if (dataItemList == null)
         {
            DataItemDiscriptor di = null;
            this.dataItemList = new DataItemDiscriptorList(AppOutput_BLGroup.dataItemListClass);

            di = new DataItemDiscriptor("levelSysFailure", "IDS_P_LevelSysFailure", "IDS_C_GearProperties", false);
            di.DataItemEditor = new DataItemEditor_Number(0, 100, DataItemEditor_Number.TypeResolution.LevelZero, "%");
            dataItemList.AddItem(di);

            di = new DataItemDiscriptor("levelPowerOn", "IDS_P_LevelPowerOn", "IDS_C_GearProperties", false);
            di.DataItemEditor = new DataItemEditor_Number(0, 100, DataItemEditor_Number.TypeResolution.LevelZero, "%");
            dataItemList.AddItem(di);

            di = new DataItemDiscriptor("levelMin", "IDS_P_LevelMin", "IDS_C_GearProperties", false);
            di.DataItemEditor = new DataItemEditor_Number(0.1, 100, DataItemEditor_Number.TypeResolution.Level, "%");
            dataItemList.AddItem(di);

            di = new DataItemDiscriptor("levelMax", "IDS_P_LevelMax", "IDS_C_GearProperties", false);
            di.DataItemEditor = new DataItemEditor_Number(0.1, 100, DataItemEditor_Number.TypeResolution.Level, "%");
            dataItemList.AddItem(di);
         }

         xmlName = "AppOutput_BLGroup";
         name = "IDS_N_BLGroup";
         this.propertyGridColorStyleId = 0x1;
         this.SendChangeMessageUpdateWithAdd = true;


         // Fields are bound by descriptor name, so each name here must match one registered in
         // InitClass or in the constructor above.
         this.guid = new ValidString(dataItemList.GetDataItemByName("guid"), this);
         dataItems.Add(this.guid);

         this.titel = new ValidString(dataItemList.GetDataItemByName("titel"), this);
         dataItems.Add(this.titel);

         this.titleTemplate = new ValidString(dataItemList.GetDataItemByName("titleTemplate"), this);
         dataItems.Add(this.titleTemplate);

         this.comment = new ValidString(dataItemList.GetDataItemByName("comment"), this);
         dataItems.Add(this.comment);

         this.slaveLight = new ValidBool(dataItemList.GetDataItemByName("slaveLight"), this);
         dataItems.Add(this.slaveLight);

			this.offsetGroup = new ValidBool(dataItemList.GetDataItemByName("offsetGroup"), this);
			this.offsetGroup.ValidWert = false;
			dataItems.Add(this.offsetGroup);

			this.offsetValue = new ValidDouble(dataItemList.GetDataItemByName("offsetValue"), this);
			// A start offset of -20 percent, which lies inside the editor's ±70 range.
			this.offsetValue.ValidWert = -20;
			dataItems.Add(this.offsetValue);

			this.offsetDynamic = new ValidBool(dataItemList.GetDataItemByName("offsetDynamic"), this);
			this.offsetDynamic.ValidWert = false;
			dataItems.Add(this.offsetDynamic);

         this.reservePortA = new ValidBool(dataItemList.GetDataItemByName("reservePortA"), this);
         this.reservePortA.ValidWert = false;
         dataItems.Add(this.reservePortA);

         this.reservePortB = new ValidBool(dataItemList.GetDataItemByName("reservePortB"), this);
         this.reservePortB.ValidWert = false;
         dataItems.Add(this.reservePortB);

         this.emergencyLightProfile = new ValidByte(dataItemList.GetDataItemByName("emergencyLightProfile"), this);
         dataItems.Add(this.emergencyLightProfile);
      }
      

      public override string TitelBase
      {
         get 
         {
            // Localized base text for groups, independent of the group's own title.
            return Resource.GetString("IDS_Group");
         }
      }

      /// <summary>
      /// With an AppOutputContainer among the users, naming is delegated to its AutoTitel with an
      /// underscore separator, and DlgCompareTitel decides clashes. Without one the title is set
      /// directly and success is reported.
      /// </summary>
      public bool ChangeTitel(string newTitel)
      {
         AppOutputContainer appOutputContainer = UserGetElementByXmlName("AppOutputContainer") as AppOutputContainer;
         if (appOutputContainer != null)
         {
            return appOutputContainer.AutoTitel(this, newTitel, Element.TitleSeperator.UnderScore,
                                       false, new AutoTitelCompareEventHandler(this.DlgCompareTitel));
         }
         else
         {
            titel.ValidText = newTitel;
            return true;
         }
      }

      /// <summary>
      /// Two elements clash only when both are AppOutput_BL with titles, share the same XmlName and
      /// have titles equal ignoring case, e.g. "Hall" and "HALL". Elements of different xml types
      /// never clash.
      /// </summary>
      public bool DlgCompareTitel(Element e1, Element e2)
      {
         AppOutput_BL o1 = e1 as AppOutput_BL;
         AppOutput_BL o2 = e2 as AppOutput_BL;

         if ((o1 != null) && (o2 != null) && (o1.Titel != null) && (o2.Titel != null) && (o1.XmlName == o2.XmlName))
         {
            if (string.Compare(o1.Titel.Text, o2.Titel.Text, true) == 0)
            {
               return true;
            }
         }
         return false;
      }

      /// <summary>
      /// Acts only for deep in 1..deepMax. Default mode assembles the visible property set from the
      /// group's state, and non-default mode adds the whole per-instance list. The base call runs
      /// in every case, even outside the depth range.
      /// </summary>
      public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
      {
         if ((deep <= deepMax) && (deep > 0))
         {
            if (onlyDefault)
            {
               DataItemDiscriptor di = null;

               AppApplication appApplication = this.Application;
                // Template-only applications edit titleTemplate in place of titel.
                if ((appApplication != null) && (appApplication.onlyTemplate.Wert))
                {
                    list.AddItem(dataItemList.GetDataItemByName("titleTemplate"));
                }
                else
                {
                    list.AddItem(dataItemList.GetDataItemByName("titel"));
                }
                
               list.AddItem(dataItemList.GetDataItemByName("comment"));
               // The guid is shown only with the EvalGuid access right.
               if (GlobalAccessValue.CheckAccess(AccessRight.EvalGuid))
               {
                  list.AddItem(dataItemList.GetDataItemByName("guid"));
               }


				   bool errorOnlyOffset = false;
				   // With parFixErrorPossible true, an offset group whose sibling groups are all
				   // offset still gets its flag listed; Check reports that very state as an error.
				   if (CheckCanBeOffsetGroup(true, ref errorOnlyOffset))
				   {
					   list.AddItem(dataItemList.GetDataItemByName("offsetGroup"));
					   if (this.offsetGroup.Wert)
					   {
						   list.AddItem(dataItemList.GetDataItemByName("offsetValue"));
						   if (OffsetDynamicUseful())
							   list.AddItem(dataItemList.GetDataItemByName("offsetDynamic"));
					   }
				   }


               // Every gear-dependent property below appears only when the group has children.
               if (Count > 0)
               {
                  // Infoaufruf, welche Schaltmöglichkeiten unter den Ballasten sind
                  bool tw = false;
                  bool rgb = false;
                  bool rgbw = false;
                  for (int i = 0; i < Count; i++)
                  {
                      AppOutput_BLGear blGear = GetElement(i) as AppOutput_BLGear;
                      if ((blGear != null) && (blGear.RealControlGear != null))
                     {
                         // The colour type feature byte decides the flags: bit 0x02 sets tw, and
                         // the top three bits (mask 0xe0, shifted right 5) set rgb at 3 or more
                         // and rgbw at 4 or more. A value of 0x82 gives tw, and 0x80 >> 5 = 4
                         // gives both rgb and rgbw.
                         DaliControlGear.ControlGear209 cg209 = blGear.RealControlGear.GetDeviceTypeElement(8) as DaliControlGear.ControlGear209;
                        if (cg209 != null)
                        {
                           if ((cg209.p209_ColourTypeFeature.Wert & 0x02) != 0)
                           {
                              tw = true;
                           }
                           if (((cg209.p209_ColourTypeFeature.Wert & 0xe0) >> 5) >= 3)
                           {
                              rgb = true;
                           }
                           if (((cg209.p209_ColourTypeFeature.Wert & 0xe0) >> 5) >= 4)
                           {
                              rgbw = true;
                           }
                           // A value of 4 or more also satisfies the rgb test, so once tw and rgbw
                           // are set no later gear can change the flags.
                           if (tw && rgbw)
                           {
                              break;
                           }
                        }
                     }
                  }
                  list.AddItem(dataItemList.GetDataItemByName("sysFailureBehaviour"));
                  ValueRange vr = new ValueRange();
                  // The level field follows its behaviour only when the captured value is one
                  // valid text equal to "goToLevel"; in any other state it is not listed.
                  CaptureValueRange("sysFailureBehaviour", ref vr);
                  if ((vr.State == ValueRange.TypeValueRangeState.ValidText) && (vr.text == "goToLevel"))
                  {
                     list.AddItem(dataItemList.GetDataItemByName("levelSysFailure"));
                  }
                  list.AddItem(dataItemList.GetDataItemByName("powerOnBehaviour"));
                  vr = new ValueRange();
                  CaptureValueRange("powerOnBehaviour", ref vr);
                  if ((vr.State == ValueRange.TypeValueRangeState.ValidText) && (vr.text == "goToLevel"))
                  {
                     list.AddItem(dataItemList.GetDataItemByName("levelPowerOn"));
                     // Tunable white takes precedence: when tw is set the RGB power-on colour is
                     // not offered even if rgb is also set.
                     if (tw)
                     {
                        di = dataItemList.GetDataItemByName("colourTemperaturePowerOn");
                        if (di != null)
                        {
                           DataItemEditor_Number diEditortw = di.DataItemEditor as DataItemEditor_Number;
                           if (diEditortw != null)
                           {
                              ValueRange vrMaxMired = new ValueRange();
                              // The Kelvin editor bounds are taken crosswise: maxMired's minimum
                              // becomes MinValue and minMired's maximum becomes MaxValue. Each
                              // bound is replaced only when its capture yields a double value or
                              // range.
                              CaptureValueRange("maxMired", ref vrMaxMired);
                              if ((vrMaxMired.State == ValueRange.TypeValueRangeState.ValueDouble) || (vrMaxMired.State == ValueRange.TypeValueRangeState.RangeDouble))
                              {
                                 diEditortw.MinValue = vrMaxMired.wertMinDouble;
                              }
                              ValueRange vrMinMired = new ValueRange();
                              CaptureValueRange("minMired", ref vrMinMired);
                              if ((vrMinMired.State == ValueRange.TypeValueRangeState.ValueDouble) || (vrMinMired.State == ValueRange.TypeValueRangeState.RangeDouble))
                              {
                                 diEditortw.MaxValue = vrMinMired.wertMaxDouble;
                              }
                           }
                        }
                        list.AddItem(di);
                     }
                     else if (rgb)
                     {
                        di = dataItemList.GetDataItemByName("rgbPowerOn");
                        if (di != null)
                        {
                           DataItemEditor_RGB dierw = di.DataItemEditor as DataItemEditor_RGB;
                           if (dierw != null)
                           {
                              // The editor gets a white channel only when the scan found gear
                              // reporting 4 or more in the top bits.
                              dierw.RgbwMode = rgbw;
                           }
                           list.AddItem(di);
                        }
                     }
                  }
                  list.AddItem(dataItemList.GetDataItemByName("levelMin"));
                  list.AddItem(dataItemList.GetDataItemByName("levelMax"));
                  // colorMode is listed only when the group has both tunable-white and RGB capable
                  // gear.
                  if (tw)
                  {
                     if (rgb)
                     {
                        list.AddItem(dataItemList.GetDataItemByName("colorMode"));
                     }
                  }

                  if (HelperContainsEmergencyLight())
                  {
                     di = dataItemList.GetDataItemByName("emergencyLightProfile");
                     if (di != null)
                     {
                        DataItemEditor_ListToByte dierw = di.DataItemEditor as DataItemEditor_ListToByte;
                        if (dierw != null)
                        {
                           // The list is rebuilt on each fill: first 255 as "-", then only used
                           // profiles keyed by list index. With profiles 0 and 2 used, the entries
                           // are 255, 0 and 2. Without an application nothing is listed.
                           dierw.Clear();
                           AppApplication application = Application;
                           if (application != null)
                           {
                              dierw.AddItem(255, "-");
                              for (int i = 0; i < application.defaultParameter.emergencyLightProfilContainer.list.Count; i++)
                              {
                                 if (application.defaultParameter.emergencyLightProfilContainer.list[i].used)
                                 {
                                    dierw.AddItem((byte)i, application.defaultParameter.emergencyLightProfilContainer.list[i].title);
                                 }
                              }
                              list.AddItem(di);
                           }
                        }
                     }
                  }


                  // preselectPort needs both the maintenance and the offline addressing options to
                  // be visible.
                  if ((appApplication != null) &&
                      (appApplication.applicationOptions.visibleMaintenance.Wert) &&
                      (appApplication.applicationOptions.visibleOfflineAddressing.Wert))
                  {
                     list.AddItem(this.dataItemList.GetDataItemByName("preselectPort"));
                  }
                  list.AddItem(this.dataItemList.GetDataItemByName("useInRegion"));

                  if (GlobalAccessValue.CheckAccess(AccessRight.Evaluation) && (appApplication != null) && (appApplication.applicationOptions.visibleFastMapping.Wert))
                  {
                     list.AddItem(this.dataItemList.GetDataItemByName("reservePortA"));
                     list.AddItem(this.dataItemList.GetDataItemByName("reservePortB"));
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
      /// For group-specific names, captures the value range under the descriptor's name and formats
      /// it with the matching editor or ValueRange helper. Names not handled here go to the base
      /// class.
      /// </summary>
      public override StringObject GetDataItemStringObject(DataItemDiscriptor discriptor)
      {
         ValueRange vr = null;
         DataItemDiscriptor di = null;
         string fieldName = discriptor.Name;
         switch (fieldName)
         {
            case "titel": if (Titel != null) { return Titel.ToStringObject(); } else { return null; }
            case "titelFull":
               ValidString ts = TitelFull;
               if (ts != null)
               {
                  return ts.ToStringObject();
               }
               else
               {
                  return null;
               }
            case "activated":
               vr = new ValueRange(); CaptureValueRange(discriptor.Name, ref vr);
               di = dataItemList.GetDataItemByName("activated");
               if ((di != null) && (di.DataItemEditor != null))
               {
                  return di.DataItemEditor.ToStringObject(vr);
               }
               else
               {
                  return null;
               }
            case "colourTemperaturePowerOn":
               vr = new ValueRange(); CaptureValueRange(discriptor.Name, ref vr);
               // Colour temperature and RGB are formatted by ValueRange helpers instead of an
               // editor.
               return new StringObject(vr.ToTwString());
            case "rgbPowerOn":
               vr = new ValueRange(); CaptureValueRange(discriptor.Name, ref vr);
               return vr.ToRgbStringObject(discriptor);
            case "levelMin":
            case "levelMax":
            case "levelSysFailure":
            case "levelPowerOn":
				// offsetValue shares the percentage formatting of the level fields.
				case "offsetValue":
					vr = new ValueRange(); CaptureValueRange(discriptor.Name, ref vr);
               return new StringObject(vr.ToProzentString());
            case "sysFailureBehaviour":
            case "powerOnBehaviour":
               vr = new ValueRange(); CaptureValueRange(discriptor.Name, ref vr);
               // Behaviour text is shown only when the capture yields one valid text; in any other
               // state the cell shows "!" with the flag set to true.
               if (vr.State == ValueRange.TypeValueRangeState.ValidText)
               {
                  ValidString vs = new ValidString(); vs.ValidText = vr.text;
                  return vs.ToStringObject(discriptor);
               }
               else
               {
                  return new StringObject("!", true);
               }
            case "colorMode":
               vr = new ValueRange();
               CaptureValueRange(discriptor.Name, ref vr);
               di = dataItemList.GetDataItemByName("colorMode");
               if ((di != null) && (di.DataItemEditor != null))
               {
                  return di.DataItemEditor.ToStringObject(vr);
               }
               else
               {
                  return null;
               }
            case "preselectPort":
				   vr = new ValueRange(); CaptureValueRange(discriptor.Name, ref vr);
				   di = this.dataItemList.GetDataItemByName("preselectPort");
				   if ((di != null) && (di.DataItemEditor != null))
				   {
				      return di.DataItemEditor.ToStringObject(vr);
				   }
				   else
				   {
                   return null;
               }
            case "useInRegion":
               // Joins the regions of all child gears through GetConnectedRegionsForGroups.
               StringContainer sc = this.GetConnectedRegionsForGroups();
               if ((sc != null))
               {
                   return new StringObject(sc.ToString());   
               }
               else
               {
                   return null;
               }
           
            // Produces a comma-separated list of child gear titles, e.g. "A, B". It returns null
            // when no child is a gear, and the first title gets no leading separator.
            case "useGears":
                {
                   StringBuilder usedGears = null;
                   for (int i = 0; i < Count; i++)
                      if (GetElement(i) is AppOutput_BLGear cg)
                      {
                         if (usedGears == null)
                         {
                            usedGears = new StringBuilder();
                         }
                         else
                         {
                            usedGears.Append(", ");
                         }
                         usedGears.Append(cg.Titel.Text);
                      }
                   if (usedGears != null)
                      return new StringObject(usedGears.ToString());
                   else
                      return null; 
                }
            default: return base.GetDataItemStringObject(discriptor);
         }
      }

      /// <summary>
      /// Yields text such as "Group Hall: count = 3, Slave", or "Group Hall: No gear" when the
      /// container is null or empty. The count covers every child, not only gears.
      /// </summary>
      public override string ToString()
      {
         StringBuilder sb = new StringBuilder();
         if ((container == null) || (container.Count==0))
         {
            sb.Append("Group " + this.titel.Text + ": No gear");
         }
         else
         {
            sb.Append("Group " + this.titel.Text + ": count = " + this.container.Count.ToString());    
         }
         if (generateSlaveLight || slaveLight.Wert)
         {
            sb.Append(", Slave");
         }
         return sb.ToString();
      }

      /// <summary>
      /// PropertyControl appends " (Offset)" under the same condition TitelFull uses.
      /// StateImageName picks an LED icon from the captured activated state. Any other state
      /// returns null without reaching the base class.
      /// </summary>
      public override string GetTextInfo(string formatText)
      {
         if (formatText != null)
         {
            switch (formatText)
            {
               case "PropertyControl":
					      bool errorOnlyOffset = false;
					      if ((this.offsetGroup.Wert) && (this.CheckCanBeOffsetGroup(false, ref errorOnlyOffset)))
					      {
						      return this.Name + " (Offset)";
					      }
					      return Name;
               case "PropertyExpander":
                  return Titel.Text;
               case "StateImageName":
                  ValueRange vr = new ValueRange();
                  CaptureValueRange("activated", ref vr);
                  switch (vr.State)
                  {
                     case ValueRange.TypeValueRangeState.Value:
                        // A single value with minimum 0 is shown as dark gray. Otherwise the icon
                        // is yellow when Check(null) passes and red when it fails, and a Range
                        // state gives light gray.
                        if (vr.wertMin == 0)
                        {
                           return "Leddarkgray16";
                        }
                        else
                        {
                           if (Check(null))
                           {
                              return "Ledyellow16";
                           }
                           else
                           {
                              return "Ledred16";
                           }
                        }
                     case ValueRange.TypeValueRangeState.Range:
                        return "Ledlightgray16";
                  }
                  return null;
            }
         }
         return base.GetTextInfo(formatText);
      }

      /// <summary>
      /// Returns at once without capturing anything when parRealChanged is set. Otherwise the three
      /// offset fields are captured from this group, and the base class is still called with the
      /// same name. The preselectPort case adds nothing here.
      /// </summary>
      public override void CaptureValueRange(string name, ref ValueRange valueRange, bool parRealChanged)
      {
         if (parRealChanged)
         {
            return;
         }
         switch (name)
         {
				case "offsetGroup":
					valueRange.CaptureValidBool(this.offsetGroup);
					break;

				case "offsetValue":
					valueRange.CaptureValidDouble(this.offsetValue);
					break;

				case "offsetDynamic":
					valueRange.CaptureValidBool(this.offsetDynamic);
					break;

            case "preselectPort":
               break;
         }
         base.CaptureValueRange(name, ref valueRange, parRealChanged);
      }

      /// <summary>
      /// After the base class has added the user, every child AppOutput receives a "toString"
      /// change message.
      /// </summary>
      public override void AddToUser(Element item, TypeMessageFilter messageFilter, StringContainer changeMessageFilter)
      {
         base.AddToUser(item, messageFilter, changeMessageFilter);
         for (int i = 0; i < Count; i++)
         {
            AppOutput ao = GetElement(i) as AppOutput;
            if (ao != null)
            {
               ao.SendChangeMessage("toString");
            }
         }
      }

      /// <summary>
      /// Mirrors AddToUser: once the base class has removed the user, each child AppOutput receives
      /// a "toString" change message.
      /// </summary>
      public override void DeleteFromUser(Element item, bool parLastSurvive, bool blockToStringMessage)
      {
         base.DeleteFromUser(item, parLastSurvive,blockToStringMessage);
         for (int i = 0; i < Count; i++)
         {
            AppOutput ao = GetElement(i) as AppOutput;
            if (ao != null)
            {
               ao.SendChangeMessage("toString");
            }
         }
      }

      /// <summary>
      /// The listed gear parameters are not stored on the group. Each value is forwarded to every
      /// child AppOutput_BL that has a parameter of that name, using the child's own descriptor.
      /// For these names the method returns false whatever the children do. Other names are handled
      /// by the base class.
      /// </summary>
      public override bool SetDataItem(string name, DataItemDiscriptor discriptor, ref string valueString, ref string parError)
      {
         bool ret = false;
         switch (name)
         {
            case "sysFailureBehaviour":
            case "levelSysFailure":
            case "powerOnBehaviour":
            case "levelPowerOn":
            case "levelMin":
            case "levelMax":
            case "colorMode":
            case "preselectPort":
            case "colourTemperaturePowerOn":
            case "rgbPowerOn":

               int i;
               for (i = 0; i < Count; i++)
               {
                  AppOutput_BL bl = GetElement(i) as AppOutput_BL;
                  if (bl != null)
                  {
                     ValidBase vb = bl.GetParameterByName(name);
                     if (vb != null)
                     {
                        DataItemDiscriptor dataItemDiscriptor = vb.DataItem;
                        // A fresh copy per child, because SetDataItem takes the string by ref and
                        // one child's changes must not reach the next child.
                        string vs = valueString;
                        bl.SetDataItem(name, dataItemDiscriptor, ref vs, ref parError, true);
                     }
                  }
               }
               // The warning is shown once, after all children have been updated.
               if ((name == "sysFailureBehaviour") || (name == "levelSysFailure"))
               {
                  string mesage = Resource.GetString("IDS_Warning_SystemFailureLevelGlobalChanged");
                  string caption = Resource.GetString("IDS_Warning");
                  MessageBoxOnTop.Show(mesage, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
               }
               break;
            default:
               ret = base.SetDataItem(name, discriptor, ref valueString, ref parError);
               break;
         }
         return ret;
      }

      /// <summary>
      /// The delete button is always present; the emergency profile button is added only when
      /// HelperContainsEmergencyLight finds suitable gear.
      /// </summary>
      public override ButtonParameterContainer GetButtonParameterContainer()
      {
         string tooltipp = null;
         Image im = null;

         ButtonParameterContainer ret = new ButtonParameterContainer();
         tooltipp = Resource.GetString("IDS_Tt_DeleteGroup");
         im = Resource.GetBitmap("Button_ItemDelete", "LibrarySyrovio");
         ret.Add(tooltipp, im, new EventHandler(this.DlgButtonRemoveAction));

         if (HelperContainsEmergencyLight())
         {
            tooltipp = "Emergency light profiles";
            im = Resource.GetBitmap("Calendar_scheduleHS", "LibrarySyrovio");
            ret.Add(tooltipp, im, new EventHandler(this.DlgButtonEmergencyLightProfiles));
         }

         return ret;
      }

      /// <summary>
      /// Only a "No" answer stops here; the actual removal is left to the application's
      /// DesignDestroyGroup.
      /// </summary>
      public void DlgButtonRemoveAction(object sender, EventArgs e)
      {
         if (MessageBox.Show(Resource.GetString("IDS_Q_GroupDelete"), string.Empty, MessageBoxButtons.YesNo) == DialogResult.No)
         {
            return;
         }
         AppApplication appApplication = this.Application;
         if (appApplication != null)
         {
            appApplication.DesignDestroyGroup(this);
         }
      }

      /// <summary>
      /// Opens the profile form with the current profile index preselected, or with -1 when the
      /// group's profile is not valid.
      /// </summary>
      public void DlgButtonEmergencyLightProfiles(object sender, EventArgs e)
      {
         AppApplication appApplication = Application;
         if (appApplication != null)
         {
            int actualIndex = -1;
            if (emergencyLightProfile.Valid)
            {
               actualIndex = emergencyLightProfile.Wert;
            }
            appApplication.defaultParameter.emergencyLightProfilContainer.OpenForm(actualIndex, appApplication);
         }
      }

      /// <summary>
      /// Removes action types the gear cannot serve: mired actions without ColourTemperature, the
      /// RGB button without RGB, the RGBW button without RGBW, and the RGB effect only when both
      /// are missing. If the gear reports only RGB, the filter keeps the RGB button and effect but
      /// loses the mired and RGBW entries. A null filter is ignored.
      /// </summary>
      public override void CleanUpXmlNameFilter(XmlNameFilter parXmlNameFilter)
      {
         if (parXmlNameFilter != null)
         {
            TypeSupportedScenes supportedScenes = this.SupportedScenes;
            if ((supportedScenes & TypeSupportedScenes.ColourTemperature) != TypeSupportedScenes.ColourTemperature)
            {
               parXmlNameFilter.Delete("AppAction_SliderMired_LightList");
               parXmlNameFilter.Delete("AppAction_ButtonLevelMired_LightList");
            }
            if ((supportedScenes & TypeSupportedScenes.RGB) != TypeSupportedScenes.RGB)
            {
               parXmlNameFilter.Delete("AppAction_ButtonLevelRgb_LightList");
            }
            if ((supportedScenes & TypeSupportedScenes.RGBW) != TypeSupportedScenes.RGBW)
            {
               parXmlNameFilter.Delete("AppAction_ButtonLevelRgbw_LightList");
            }
            if (((supportedScenes & TypeSupportedScenes.RGB) != TypeSupportedScenes.RGB) && ((supportedScenes & TypeSupportedScenes.RGBW) != TypeSupportedScenes.RGBW))
            {
               parXmlNameFilter.Delete("AppAction_Effect_LightRgb");
            }
         }
      }

      public override TypeMessageFilter GetDefaultAddMessageFilter(Element parElement)
      {
         // Paired with GetDefaultAddChangeMessageFilterList, which supplies the positive list of
         // messages passed on.
         return TypeMessageFilter.OnlyChangeMessageFilterPositiv;
      }

      public override StringContainer GetDefaultAddChangeMessageFilterList(Element parElement)
      {
         // A newly added element receives only these four change messages from the group.
         StringContainer ret = new StringContainer();
         ret.Add("toString");
         ret.Add("titel");
         ret.Add("titleTemplate");
         ret.Add("makeUpdate");
         return ret;
      }

      /// <summary>
      /// Returns true when no child gear belongs to any group other than this one. Each gear's
      /// AppOutput_BLGroup users are walked by index until the lookup returns null, and an empty
      /// group counts as exclusive.
      /// </summary>
      public bool CheckAllGearExclusiv()
      {
         for (int i = 0; i < Count; i++)
         {
            AppOutput_BLGear bg = GetElement(i) as AppOutput_BLGear;
            if (bg != null)
            {
               int k = 0;
               while (true)
               {
                  Element tmpElement = bg.UserGetElementByXmlName("AppOutput_BLGroup", k);
                  k++;
                  if (tmpElement == null)
                     break;
                  if (tmpElement != this)
                  {
                     return false;
                  }
               }
            }
         }
         return true;
      }
      
	   /// <summary>
	   /// Requires exclusive gear. It then scans each action user for other groups and returns true
	   /// at the first one that is not offset. If every sibling found is offset and this group is
	   /// offset too, parErrorOnlyOffset is set and the result equals parFixErrorPossible. With no
	   /// sibling, or gear shared with another group, the result is false and the flag stays false.
	   /// </summary>
	   public bool CheckCanBeOffsetGroup(bool parFixErrorPossible, ref bool parErrorOnlyOffset)
	   {
		   parErrorOnlyOffset = false;
		   bool tmpErrorSet = false;
		   if (CheckAllGearExclusiv())
		   {
			   for (int i = 0; i < UserCount; i++)
			   {
				   AppAction aa = UserGetElement(i) as AppAction;
				   if (aa != null)
				   {
					   for (int j = 0; j < aa.Count; j++)
					   {
						   AppOutput_BLGroup bg = aa.GetElement(j) as AppOutput_BLGroup;
						   if ((bg != null) && (bg != this))
						   {
							   if (!bg.offsetGroup.Wert)
							   {
								   return true;
							   }
							   tmpErrorSet = true;
						   }
					   }
				   }
			   }
		   }
		   if (this.offsetGroup.Wert)
		   {
			   if (tmpErrorSet)
			   {
				   parErrorOnlyOffset = true;
				   if (parFixErrorPossible)
				   {
					   return true;
				   }
			   }
		   }

		   return false;
	   }

		public bool OffsetDynamicUseful()
	   {
		   // Returns true only with exclusive gear and at least one user of xml type
		   // AppAction_Regulation_LightList.
		   if (CheckAllGearExclusiv())
		   {
			   for (int i = 0; i < UserCount; i++)
			   {
				   AppAction aa = UserGetElement(i) as AppAction;
				   if (aa != null)
				   {
					   if (aa.XmlName == "AppAction_Regulation_LightList")
						   return true;
				   }
			   }
		   }
		   return false;
	   }

		/// <summary>
		/// Runs the offset check with parFixErrorPossible false and reads only the error flag. When
		/// only offset groups exist, an error carrying connected regions and title is added if
		/// parError is given. The base check is then skipped, and a null parError is allowed.
		/// </summary>
		public override bool Check(ErrorContainer parError)
      {
         bool ret = true;

			bool dummy = false;
			this.CheckCanBeOffsetGroup(false, ref dummy);
			if (dummy)
			{
				if (parError != null)
				{
					parError.AddError("Only offset groups are existing", "Only offset groups are existing", this, GetConnectedRegionsString(false), Titel.Text);
				}
				ret = false;
			}

			if (ret)
            ret = base.Check(parError);
         return ret;
      }

      /// <summary>
      /// Walks each gear's children from last to first, so indices still to visit do not shift if
      /// Destroy removes the scene from the gear.
      /// </summary>
      public void DelteAllScenes()
      {
         for (int i = 0; i < Count; i++)
         {
            AppOutput_BLGear blGear = GetElement(i) as AppOutput_BLGear;
            if (blGear != null)
            {
               for (int j = blGear.Count - 1; j >= 0; j--)
               {
                  AppScene appScene = blGear.GetElement(j) as AppScene;
                  if (appScene != null)
                  {
                     appScene.Destroy();
                  }
               }
            }
         }
      }


      /// <summary>
      /// Creates a fresh group. The guid is kept only when cloning into a template-only application
      /// that has no element with that guid yet; otherwise a new one is generated. A title is
      /// assigned only when parCopyExtension is non-null, and this method adds no children.
      /// </summary>
      public override Element MakeClone(string parCopyExtension, Element parSystem)
      {
         AppOutput_BLGroup outputBL;
         Element ret = outputBL = new AppOutput_BLGroup();
         AppApplication migrateApp = parSystem as AppApplication;
         if ((migrateApp != null) && (migrateApp.onlyTemplate.Wert) && (this.guid != null) && (!string.IsNullOrEmpty(this.guid.Text)) && (migrateApp.GetElementByGuid(this.guid.Text, 2)==null))
         {
            outputBL.guid.SetValidString = this.guid;
         }
         else
         {
            Guid neueGuid; // Create a new GUID
				neueGuid = Guid.NewGuid();
            outputBL.guid.ValidText = neueGuid.ToString();
         }
         if (parCopyExtension != null)
         {
            AppOutputContainer outputContainer = null;
            AppApplication app = parSystem as AppApplication;
            if (app != null)
            {
               // Titles are made unique inside the target application's output container when one
               // is given, otherwise inside this group's own container.
               outputContainer = app.outputContainer;
            }
            else
            {
               outputContainer = this.OutputContainer;
            }
            if (outputContainer != null)
            {
                // A valid template is cleaned, extended with the copy suffix when that is
                // non-empty, and auto-titled with a blank separator. Without a template, the
                // current title gets the copy suffix instead.
                if (this.titleTemplate != null & this.titleTemplate.Valid)
                {
                    string parValue = StringUtil.Cleanup(this.titleTemplate.Text, false, true, true, true);
                    if (!string.IsNullOrEmpty(parCopyExtension))
                    {
                        parValue = StringUtil.MakeCopyString(parValue, parCopyExtension);
                    }
                    outputContainer.AutoTitel(outputBL, parValue, Element.TitleSeperator.Blank, false, null);
                }
                else
                {
                    outputContainer.ChangeTitel(outputBL, StringUtil.MakeCopyString(this.Titel.Text, parCopyExtension));
                }
            }
         }
         if (IsTemplateProject)
         {
            outputBL.titleTemplate.SetValidString = this.titleTemplate;
         }
         return ret;
      }

      /// <summary>
      /// Groups match only when both hold the same non-empty set of elements and agree on one
      /// action case. Two empty groups never match.
      /// </summary>
      public bool Compare(AppOutput_BLGroup parGroup)
      {
         if (parGroup == null)
         {
            return false;
         }
         if ((this.Count != parGroup.Count) || (this.Count == 0))
         {
            return false;
         }
         for (int i = 0; i < this.Count; i++)
         {
            Element element = this.GetElement(i);
            if (!parGroup.Contains(element))
            {
               return false;
            }
         }
         // Across this group's actions, all non-null PropActionCase values must be the same
         // instance, and an action with a case that follows one without a case rejects. Every
         // action of parGroup must then carry exactly that case, or null when this group had none.
         // This cases [C, C] with other [C] match, while other [null] does not.
         AppAction actionCase = null;
         bool actionCaseExist = false;

         for (int i = 0; i < this.UserCount; i++)
         {
            AppAction action = this.UserGetElement(i) as AppAction;
            if (action != null)
            {
               if (action.PropActionCase != null)
               {
                  if (actionCase == null)
                  {
                     actionCase = action.PropActionCase;
                  }
                  else if (actionCase != action.PropActionCase)
                  {
                     return false;
                  }
                  if (actionCaseExist)
                  {
                     return false;
                  }
               }
               else
               {
                  actionCaseExist = true;
               }
            }
         }
         for (int i = 0; i < parGroup.UserCount; i++)
         {
            AppAction otherAction = parGroup.UserGetElement(i) as AppAction;
            if (otherAction != null)
            {
               if (otherAction.PropActionCase != actionCase)
               {
                  return false;
               }
            }
         }
         return true;
      }

      public override bool AddScene(string sceneTitel, string gearTitel, double lightValue, int callIndex)
      {
         // The incremented callIndex caps nesting at 10 levels. The first child AppOutput_BL that
         // accepts the scene ends the search with true.
         callIndex++;
         if (callIndex > 10)
         {
            return false;
         }
         for (int i = 0; i < Count; i++)
         {
            AppOutput_BL actualGear = GetElement(i) as AppOutput_BL;
            if (actualGear != null)
            {
               if (actualGear.AddScene(sceneTitel, gearTitel, lightValue, callIndex))
               {
                  return true;
               }
            }
         }
         return false;
      }

      /// <summary>
      /// Bitwise union of the child gears' bitmaps, so a bit is set if any gear sets it.
      /// </summary>
      public override byte GetSceneGearBitMap()
      {
         byte ret = 0x00000000;
         for (int i = 0; i < Count; i++)
         {
            AppOutput_BLGear gear = GetElement(i) as AppOutput_BLGear;
            if (gear != null)
            {
               ret |= gear.GetSceneGearBitMap();
            }
         }
         return ret;
      }

      /// <summary>
      /// For each gear with real control gear, the percentage is converted to a DALI value, and
      /// gears without a preselected port get a change item for scene_N or levelPowerOn. Every such
      /// gear also gets the value in the config record keyed by port and short address. A null
      /// parBralatixData does nothing.
      /// </summary>
      public void AddConfigForScene(Bralatix.BralatixData parBralatixData, double parLightLevel, byte parSceneNumeber, bool parPowerOnLevel)
      {
         if (parBralatixData != null)
         {
            for (int i = 0; i < Count; i++)
            {
               AppOutput_BLGear gear = GetElement(i) as AppOutput_BLGear;
               if (gear != null)
               {
                  DaliControlGear.ControlGear controlGear = gear.RealControlGear;
                  if (controlGear != null)
                  {
                     byte lightDali = 0x00;
                     // Reads the curve flag from the group's gear element, while
                     // AddChangeItemForLevel reads the curve from the real device instead.
                     if (!gear.linearDimmingCurve)
                     {
                        lightDali = DaliUtil.InverseDimmkurvePercentToDali(parLightLevel);
                     }
                     else
                     {
                        // Linear scaling maps 100 percent to 254, so 40 percent gives 40 × 254 /
                        // 100 = 101.6, rounded to 102.
                        lightDali = (byte)Math.Round(((parLightLevel * 254.0) / 100.0), 0);
                     }
                     
                     if (!gear.IsPreselectPort)
                     {
                        string propertyString = "";
                        if (parPowerOnLevel == false)
                        {
                           propertyString = "scene_" + parSceneNumeber.ToString();
                        }
                        else
                        {
                           propertyString = "levelPowerOn";
                        }
                        DaliCommunication.ChangeItem ci = 
                        new DaliCommunication.ChangeItem(controlGear, propertyString, lightDali);
                        parBralatixData.changeItemContainer_Main.Add(ci);
                     }
                       DaliControlGear.ControlGearConfig102 gearConfig = parBralatixData.controlGearConfigContainer.GetMakeGear(controlGear.port.Wert, controlGear.shortAddress.Wert);
                        if (gearConfig != null)
                        {
                           if (parPowerOnLevel == false)
                           {
                              gearConfig.scenes[parSceneNumeber].ValidWert = lightDali;
                           }
                           else
                           {
                              gearConfig.levelPowerOn.ValidWert = lightDali;
                           }
                        }
                  }
               }
            }
         }
      }

      /// <summary>
      /// Returns true as soon as any child gear reports a scene.
      /// </summary>
      public bool ExistAnyScene()
      {
         for (int i = 0; i < Count; i++)
         {
            AppOutput_BLGear gear = GetElement(i) as AppOutput_BLGear;
            if (gear != null)
            {
               if (gear.ExistAnyScene())
               {
                  return true;
               }
            }
         }
         return false;
      }

      /// <summary>
      /// For each gear with real control gear, the curve is treated as linear only when device type
      /// element 6 reports a valid dimming curve of 1. A fade time item is queued before the level
      /// item for each gear. The 254 start value is always overwritten by one branch.
      /// </summary>
      public void AddChangeItemForLevel(DaliCommunication.ChangeItemContainer parChangeItemContainer, double parLightLevel)
      {
         for (int i = 0; i < Count; i++)
         {
            AppOutput_BLGear gear = GetElement(i) as AppOutput_BLGear;
            if (gear != null)
            {
               DaliControlGear.ControlGear controlGear = gear.RealControlGear;
               if (controlGear != null)
               {
                  bool dimmCurveLinear = false;
                  DaliControlGear.ControlGear207 cg = controlGear.GetDeviceTypeElement(6) as DaliControlGear.ControlGear207;
                  if ((cg != null) && (cg.p207_DimmingCurve.Valid) && (cg.p207_DimmingCurve.Wert == 1))
                  {
                     dimmCurveLinear = true;
                  }

                  byte lightDali = 254;
                  if (dimmCurveLinear)
                  {
                     // The linear case mirrors AddConfigForScene: 50 percent gives 50 × 254 / 100
                     // = 127.
                     lightDali = (byte)Math.Round((parLightLevel * 254.0) / 100.0);
                  }
                  else
                  {
                     lightDali = DaliUtil.InverseDimmkurvePercentToDali(parLightLevel);
                  }

                  parChangeItemContainer.Add(new DaliCommunication.ChangeItem(controlGear, "fadeTime", 1, true));

                  parChangeItemContainer.Add(new DaliCommunication.ChangeItem(controlGear, "level", lightDali, true));

               }
            }
         }
      }

      /// <summary>
      /// Gathers the connected regions of every child gear into one container; gears with none add
      /// nothing of their own.
      /// </summary>
      public StringContainer GetConnectedRegionsForGroups()
      {
          StringContainer r = new StringContainer();
          for (int i = 0; i < Count; i++)
          {
              if (this.GetElement(i) is AppOutput_BLGear o)
              {
                  StringContainer s = o.GetConnectedRegions();
                  r.Add(s);
              }
          }
          return r;
      }

      /// <summary>
      /// Returns true when any action user carries exactly this case instance; a null argument
      /// matches actions without a case.
      /// </summary>
      public bool CompareActionCase(AppAction_Case parActionCase)
      {
         for (int i = 0; i < this.UserCount; i++)
         {
            AppAction a = this.UserGetElement(i) as AppAction;
            if ((a != null) && (a.PropActionCase == parActionCase))
            {
               return true;
            }
         }
         return false;
      }
      /// <summary>
      /// Gates all emergency light UI: true when any child gear has GearDT1Property set.
      /// </summary>
      public bool HelperContainsEmergencyLight()
      {
         for (int j = 0; j < Count; j++)
         {
            AppOutput_BLGear blGear = GetElement(j) as AppOutput_BLGear;
            if (blGear != null && blGear.GearDT1Property)
            {
               return true;
            }
         }
         return false;
      }

      /// <summary>
      /// True only when such gear exists and the group's valid profile equals the id. Profile 255,
      /// the "-" entry, therefore matches only a query for 255.
      /// </summary>
      public bool IsEmergencyLightProfileUsed(byte parProfileId)
      {
         if (HelperContainsEmergencyLight())
            if (emergencyLightProfile.Valid && emergencyLightProfile.Wert == parProfileId)
               return true;
         return false;
      }
   }
}
