/*
 * Defines an action that reacts to lamp failures on up to four ports and drives a light control
 * list. A static descriptor list is built once and shared by all instances, and each instance
 * binds its own valid-value fields to those descriptors with default values.
 * FillDataItemDiscriptorList exposes the settings to editors. SetLightControlList must be called
 * before GenerateAddEventList; that method writes Bralatix script text with a change event list
 * that checks the ports and switches the light list, plus a separate looping blink list when the
 * "blink" reaction is chosen.
 */
namespace DaliApplication
{
    public class AppAction_FailureState_LightList : AppAction
	{
		/// <summary>
		/// Shared by every instance and created only once, in InitClass. The constructor and
		/// FillDataItemDiscriptorList look descriptors up in it by name, so names used there must
		/// match the ones registered here.
		/// </summary>
		private static Common.DataItemDiscriptorList dataItemList = null;

		public Common.ValidString fadeTime;
		public Common.ValidString mode;
		public Common.ValidString failureOn;
		public Common.ValidDouble levelOn;
		public Common.ValidBool port_A;
		public Common.ValidBool port_B;
		public Common.ValidBool port_C;
		public Common.ValidBool port_D;

		public static void InitClass()
		{
			if (dataItemList == null)
			{
				Common.DataItemDiscriptor d = null;
				Common.DataItemEditor_ListToString e = null;

				dataItemList = new Common.DataItemDiscriptorList();

				dataItemList.list.Add(new Common.DataItemDiscriptor("guid", 150));
				dataItemList.list.Add(new Common.DataItemDiscriptor("titel", "IDS_Title", 150));
				dataItemList.list.Add(new Common.DataItemDiscriptor("toString", 150));

				d = new Common.DataItemDiscriptor("fadeTime", "IDS_P_FadeTime", "IDS_C_Default", 75);
				e = new Common.DataItemEditor_ListToString(true);
				// The fade time editor gets its list of choices from FillListForFadeTime rather
				// than from explicit AddItem calls.
				e.FillListForFadeTime();
				d.DataItemEditor = e;
				dataItemList.list.Add(d);

				// The values "lampFailure", "missingGear" and "lampFailureAndMissingGear" are the
				// strings that GenerateAddEventList turns into error types 1, 2 and 3.
				d = new Common.DataItemDiscriptor("mode", "IDS_P_Mode", "IDS_C_Default", Common.TypeTranslation.ByList);
				e = new Common.DataItemEditor_ListToString(true);
				d.DataItemEditor = e;
				e.AddItem("lampFailure", "IDS_V_LampFailure");
				e.AddItem("missingGear", "IDS_V_MissingGear");
				e.AddItem("lampFailureAndMissingGear", "IDS_V_LampFailureAndMissingGear");
				dataItemList.list.Add(d);

				// This descriptor is registered as "switchOn", but it backs the failureOn field,
				// so any lookup for it must use "switchOn".
				d = new Common.DataItemDiscriptor("switchOn", "IDS_P_FailureOn", "IDS_C_Default", Common.TypeTranslation.ByList);
				e = new Common.DataItemEditor_ListToString(true);
				d.DataItemEditor = e;
				e.AddItem("switch", "IDS_V_Switch");
				e.AddItem("blink", "IDS_V_Blink");
				dataItemList.list.Add(d);

				d = new Common.DataItemDiscriptor("levelOn", "IDS_P_Level", "IDS_C_Default", 75);
                // The editor limits the level to 5.0 through 100.0 percent; GenerateAddEventList
                // converts it with InverseDimmkurvePercentToDali.
                d.DataItemEditor = new Common.DataItemEditor_Number(5.0, 100.0, Common.DataItemEditor_Number.TypeResolution.Level, "%");
				dataItemList.list.Add(d);

				d = new Common.DataItemDiscriptor("port_A", "IDS_P_FailurePort_A", "IDS_C_Ports", false);
				d.DataItemEditor = new Common.DataItemEditor_Bool();
				dataItemList.AddItem(d);

				d = new Common.DataItemDiscriptor("port_B", "IDS_P_FailurePort_B", "IDS_C_Ports", false);
				d.DataItemEditor = new Common.DataItemEditor_Bool();
				dataItemList.AddItem(d);

				d = new Common.DataItemDiscriptor("port_C", "IDS_P_FailurePort_C", "IDS_C_Ports", false);
				d.DataItemEditor = new Common.DataItemEditor_Bool();
				dataItemList.AddItem(d);

				d = new Common.DataItemDiscriptor("port_D", "IDS_P_FailurePort_D", "IDS_C_Ports", false);
				d.DataItemEditor = new Common.DataItemEditor_Bool();
				dataItemList.AddItem(d);
			}
		}

		/// <summary>
		/// Builds the descriptors on first use, then creates each field from its descriptor, sets
		/// its default and registers it in dataItems. The defaults are fade time "default", mode
		/// "lampFailure", reaction "switch", level 100 and all four ports enabled.
		/// </summary>
		public AppAction_FailureState_LightList()
		{
			if (dataItemList == null)
			{
				InitClass();
			}

			xmlName = "AppAction_FailureState_LightList";
			name = "IDS_N_ActionFailureLightList";

			guid = new Common.ValidString(dataItemList.GetDataItemByName("guid"), this);
			dataItems.Add(guid);
			titel = new Common.ValidString(dataItemList.GetDataItemByName("titel"), this);
			dataItems.Add(titel);

			fadeTime = new Common.ValidString(dataItemList.GetDataItemByName("fadeTime"), this);
            fadeTime.ValidText = "default";
			dataItems.Add(fadeTime);

			mode = new Common.ValidString(dataItemList.GetDataItemByName("mode"), this);
			mode.ValidText = "lampFailure";
			dataItems.Add(mode);

			// The failureOn field is bound to the "switchOn" descriptor.
			failureOn = new Common.ValidString(dataItemList.GetDataItemByName("switchOn"), this);
			failureOn.ValidText = "switch";
			dataItems.Add(failureOn);

			levelOn = new Common.ValidDouble(dataItemList.GetDataItemByName("levelOn"), this);
			levelOn.ValidWert = 100.0;
			dataItems.Add(levelOn);

			port_A = new Common.ValidBool(dataItemList.GetDataItemByName("port_A"), this);
			port_A.ValidWert = true;
			dataItems.Add(port_A);

			port_B = new Common.ValidBool(dataItemList.GetDataItemByName("port_B"), this);
			port_B.ValidWert = true;
			dataItems.Add(port_B);

			port_C = new Common.ValidBool(dataItemList.GetDataItemByName("port_C"), this);
			port_C.ValidWert = true;
			dataItems.Add(port_C);

			port_D = new Common.ValidBool(dataItemList.GetDataItemByName("port_D"), this);
			port_D.ValidWert = true;
			dataItems.Add(port_D);
		}

		public override string TitelBase
		{
			get { return "Failure"; }
		}

		public override void FillDataItemDiscriptorList(Common.DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
		{
			// Adds this class's descriptors only when depth is between 1 and deepMax. The base
			// method is called in every case.
			if ((deep <= deepMax) && (deep > 0))
			{
				// In default-only mode the descriptors are added one by one. The level is listed
				// only for the two reactions that use it, and any other reaction text hides it.
				if (onlyDefault)
				{
					list.AddItem(dataItemList.GetDataItemByName("fadeTime"));
					list.AddItem(dataItemList.GetDataItemByName("mode"));
					list.AddItem(dataItemList.GetDataItemByName("switchOn"));
					if ((failureOn.Text == "switch") || (failureOn.Text == "blink"))
					{
						list.AddItem(dataItemList.GetDataItemByName("levelOn"));
					}
					list.AddItem(dataItemList.GetDataItemByName("port_A"));
					list.AddItem(dataItemList.GetDataItemByName("port_B"));
					list.AddItem(dataItemList.GetDataItemByName("port_C"));
					list.AddItem(dataItemList.GetDataItemByName("port_D"));
				}
				else
				{
					list.AddList(dataItemList);
				}
			}

			base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
		}

		public override void ClearLightControlList()
		{
			lightControlList = null;
		}

		/// <summary>
		/// Only stores the reference and always returns true. A null list is not rejected here;
		/// GenerateAddEventList reports it instead.
		/// </summary>
		public override bool SetLightControlList(AppLightControlList parLightControlList, Common.ErrorContainer parError)
		{
			lightControlList = parLightControlList;
			return true;
		}

		public override string GenerateGetVariableName(string parAction)
		{
			// With "State" the name is "$global_Data", the cleaned title and "_State". For a title
			// "Hall" that Cleanup leaves unchanged, the result is "$global_DataHall_State".
			if (parAction == "State")
			{
				return "$global_Data" + Common.StringUtil.Cleanup(titel.Text) + "_State";
			}
			else
			{
				return GenerateGetArrayName();
			}
		}

		/// <summary>
		/// The action argument is ignored, so every call returns "ev_" plus the cleaned title plus
		/// "_Change".
		/// </summary>
		public override string GenerateGetSignalEventListName(string action)
		{
			return "ev_" + Common.StringUtil.Cleanup(titel.Text) + "_Change";
		}

		public override bool GenerateAddEventList(Bralatix.BralatixData bralatixData, Common.ErrorContainer error)
		{
			// Without a stored light list no script is written; an error is recorded and false is
			// returned.
			if (lightControlList == null)
			{
				error.AddError("No light output", "No light output", this, GetConnectedRegionsString(), GetConnectedOutputString());
				return false;
			}

			string lightListArray = lightControlList.GenerateGetArrayName();
			// In this class the blink list name carries an "ev_A_" prefix. The Stop, ReStart and
			// EventList lines below must all use this same string.
			string varEvTryAgainBlink = "ev_A_" + Common.StringUtil.Cleanup(titel.Text) + "_Blink";
			int fadeTime = GetDaliFadeTime(this.fadeTime);
			int dimmlevel = Common.DaliUtil.InverseDimmkurvePercentToDali(levelOn.Wert);

			// "missingGear" maps to 2 and "lampFailureAndMissingGear" maps to 3. "lampFailure" and
			// any unknown text both map to 1.
			byte errorType = 0;
            switch(mode.Text)
            {
                case "missingGear":
					errorType = 2;
					break;
                case "lampFailureAndMissingGear":
					errorType = 3;
					break;
                case "lampFailure":
                default:
					errorType = 1;
					break;
            }

			bralatixData.AddBralatixSourceLine(0, "");
			bralatixData.AddBralatixSourceLine(0, "//Lamp Failure: " + titel.Text);
			bralatixData.AddBralatixSourceLine(0, "EventList " + GenerateGetSignalEventListName("FailureChange"));
			// Builds a port bitmask with A=1, B=2, C=4 and D=8. For example, ports A and C enabled
			// give 5, and no ports give 0.
			byte ports = 0;
			if (port_A.Wert)
			{
				ports |= 1;
			}
			if (port_B.Wert)
			{
				ports |= 2;
			}
			if (port_C.Wert)
			{
				ports |= 4;
			}
			if (port_D.Wert)
			{
				ports |= 8;
			}
			string varState = GenerateGetVariableName("State");
			// The port check writes its result into the state variable. The branch taken when that
			// variable is 0 switches the list off; any other value switches it on or restarts
			// blinking.
			bralatixData.AddBralatixSourceLine(2, "CheckForLampFailureOnPort( " + ports.ToString() + ", " + errorType + ", " + varState + " )");
			bralatixData.AddBralatixSourceLine(2, "If( " + varState + " == 0 )");
			// A reaction other than "switch" or "blink" writes nothing into either branch, which
			// leaves an empty If/Else.
			switch (failureOn.Text)
			{
				case "switch":
					bralatixData.AddBralatixSourceLine(2, "LightControlListLightOff( " + lightListArray + "[], " + fadeTime.ToString() + ", 1, 2, 1 )");
					break;
				case "blink":
					// The blink list is stopped before the off command is sent, because its loop
					// would otherwise keep switching the lights back on.
					bralatixData.AddBralatixSourceLine(2, "Stop( " + varEvTryAgainBlink + " )");
					bralatixData.AddBralatixSourceLine(2, "LightControlListLightOff( " + lightListArray + "[], " + fadeTime.ToString() + ", 1, 2, 1 )");
					break;
			}
			bralatixData.AddBralatixSourceLine(2, "Else");
			switch (failureOn.Text)
			{
				case "switch":
					bralatixData.AddBralatixSourceLine(2, "LightControlListLightOn( " + lightListArray + "[], 1, " + fadeTime.ToString() + ", " + dimmlevel.ToString() + ", 0, 0 )");
					break;
				case "blink":
					bralatixData.AddBralatixSourceLine(2, "ReStart( " + varEvTryAgainBlink + " )");
					break;
			}
			bralatixData.AddBralatixSourceLine(2, "EndIf");
			bralatixData.AddBralatixSourceLine(0, "EndList");
			// The blink list loops forever: on at the converted level, wait 1000, off, wait 1000,
			// then jump back. Only the Stop in the state-0 branch ends it.
			if (failureOn.Text == "blink")
			{
				bralatixData.AddBralatixSourceLine(0, "");
				bralatixData.AddBralatixSourceLine(0, "//Lamp Failure Blink: " + titel.Text);
				bralatixData.AddBralatixSourceLine(0, "EventList " + varEvTryAgainBlink);
				bralatixData.AddBralatixSourceLine(0, "Loop:");
				bralatixData.AddBralatixSourceLine(2, "LightControlListLightOn( " + lightListArray + "[], 1, " + fadeTime.ToString() + ", " + dimmlevel.ToString() + ", 0, 0 )");
				bralatixData.AddBralatixSourceLine(2, "Delay( 1000 )");
				bralatixData.AddBralatixSourceLine(2, "LightControlListLightOff( " + lightListArray + "[], " + fadeTime.ToString() + ", 1 )");
				bralatixData.AddBralatixSourceLine(2, "Delay( 1000 )");
				bralatixData.AddBralatixSourceLine(2, "Jump( Loop )");
				bralatixData.AddBralatixSourceLine(0, "EndList");
			}

			return true;
		}
	}
}
