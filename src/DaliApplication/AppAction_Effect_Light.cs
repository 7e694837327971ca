/*
 * Holds a light effect action's settings (minimum and maximum on time, off time and level, plus a
 * power-on autostart flag) and turns them into Bralatix source lines and constant data. One static
 * descriptor list, built once, supplies the editors and names that each instance binds its values
 * to. SetLightControlList ties the action to exactly one light control list, and the generators
 * read the gears from that list. Code generation runs in this order: GenerateInit resets the
 * constant data index, GenerateAddInitBralatix_Declaration writes the arrays and constant data and
 * records that index, and GenerateAddEventList passes the index to the effect call.
 */
using Common;
using Bralatix;

namespace DaliApplication
{
	public class AppAction_Effect_Light: AppAction
	{
		/// <summary>
		/// Shared by every instance and built only once, so the editor bounds changed in
		/// FillDataItemDiscriptorList are visible to all instances that use these descriptors.
		/// </summary>
		private static DataItemDiscriptorList dataItemList;

		/// <summary>
		/// Stored in the descriptor list under the names below; note the mixed casing
		/// ("RandomTimeOnMin" and "randomLevelMin"), since lookups must match it exactly.
		/// </summary>
		public ValidBool powerOnAutostart;
		public ValidDouble randomTimeOnMin;
		public ValidDouble randomTimeOnMax;
		public ValidDouble randomTimeOffMin;
		public ValidDouble randomTimeOffMax;
		public ValidDouble randomLevelMin;
		public ValidDouble randomLevelMax;

		/// <summary>
		/// Limits, in seconds, for every time editor; the upper limit of 3200 becomes 32000 after
		/// the ×10 scaling in the declaration, which still fits in a short.
		/// </summary>
		private const double conMinDelayTime = 0.1;
		private const double conMaxDelayTime = 3200;

		/// <summary>
		/// Lets this action accept only a single input.
		/// </summary>
		public override bool OnlySingleInput
		{
			get { return true; }
		}


		public static void InitClass()
		{
			// The null check keeps repeated calls, including the one from each constructor, from
			// rebuilding or duplicating the descriptors.
			if (dataItemList == null)
			{
				dataItemList = new DataItemDiscriptorList();
				DataItemDiscriptor itemDiscriptor = null;

				dataItemList.list.Add(new DataItemDiscriptor("guid", 150));
				dataItemList.list.Add(new DataItemDiscriptor("titel", "IDS_Title", 150));
				dataItemList.list.Add(new DataItemDiscriptor("toString", 150));

				// ------------------------------------------------------------
				itemDiscriptor = new DataItemDiscriptor("powerOnAutostart", "IDS_P_PowerOnAutostart", "IDS_C_Default", false);
				itemDiscriptor.DataItemEditor = new DataItemEditor_Bool();
				dataItemList.list.Add(itemDiscriptor);

				// ------------------------------------------------------------
				itemDiscriptor = new DataItemDiscriptor("RandomTimeOnMin", "IDS_P_RandomTimeOnMin", "IDS_C_Default", 75);
				// All four time editors share the 0.1–3200 range here; FillDataItemDiscriptorList
				// later narrows each min/max pair against the current values.
				itemDiscriptor.DataItemEditor = new DataItemEditor_Number(conMinDelayTime, conMaxDelayTime, DataItemEditor_Number.TypeResolution.MinuteMs);
				dataItemList.AddItem(itemDiscriptor);


				// ------------------------------------------------------------
				itemDiscriptor = new DataItemDiscriptor("RandomTimeOnMax", "IDS_P_RandomTimeOnMax", "IDS_C_Default", 75);
				itemDiscriptor.DataItemEditor = new DataItemEditor_Number(conMinDelayTime, conMaxDelayTime, DataItemEditor_Number.TypeResolution.MinuteMs);
				dataItemList.AddItem(itemDiscriptor);

				// ------------------------------------------------------------
				itemDiscriptor = new DataItemDiscriptor("RandomTimeOffMin", "IDS_P_RandomTimeOffMin", "IDS_C_Default", 75);
				itemDiscriptor.DataItemEditor = new DataItemEditor_Number(conMinDelayTime, conMaxDelayTime, DataItemEditor_Number.TypeResolution.MinuteMs);
				dataItemList.AddItem(itemDiscriptor);


				// ------------------------------------------------------------
				itemDiscriptor = new DataItemDiscriptor("RandomTimeOffMax", "IDS_P_RandomTimeOffMax", "IDS_C_Default", 75);
				itemDiscriptor.DataItemEditor = new DataItemEditor_Number(conMinDelayTime, conMaxDelayTime, DataItemEditor_Number.TypeResolution.MinuteMs);
				dataItemList.AddItem(itemDiscriptor);

				// ------------------------------------------------------------
				itemDiscriptor = new DataItemDiscriptor("randomLevelMin", "IDS_P_RandomLevelMin", "IDS_C_Default", 75);
				// Levels are edited as percentages from 1 to 100 and are only converted to DALI
				// values during generation.
				itemDiscriptor.DataItemEditor = new DataItemEditor_Number(1, 100, DataItemEditor_Number.TypeResolution.Level, "%");
				dataItemList.AddItem(itemDiscriptor);

				// ------------------------------------------------------------
				itemDiscriptor = new DataItemDiscriptor("randomLevelMax", "IDS_P_RandomLevelMax", "IDS_C_Default", 75);
				itemDiscriptor.DataItemEditor = new DataItemEditor_Number(1, 100, DataItemEditor_Number.TypeResolution.Level, "%");
				dataItemList.AddItem(itemDiscriptor);
			}
		}

		/// <summary>
		/// Each value is created from its shared descriptor, given a default and registered in
		/// dataItems. The defaults are on and off times of 3 to 10 and both levels at 100, with
		/// autostart off.
		/// </summary>
		public AppAction_Effect_Light()
		{
			if (dataItemList == null)
			{
				InitClass();
			}

			xmlName = "AppAction_Effect_Light";
			name = "IDS_N_ActionEffectLight";

			guid = new ValidString(dataItemList.GetDataItemByName("guid"), this);
			dataItems.Add(guid);
			titel = new ValidString(dataItemList.GetDataItemByName("titel"), this);
			dataItems.Add(titel);

			// ------------------------------------------------------------
			powerOnAutostart = new ValidBool(dataItemList.GetDataItemByName("powerOnAutostart"), this);
			powerOnAutostart.ValidWert = false;
			dataItems.Add(powerOnAutostart);

			// ------------------------------------------------------------
			randomTimeOnMin = new ValidDouble(dataItemList.GetDataItemByName("RandomTimeOnMin"), this);
			randomTimeOnMin.ValidWert = 3;
			dataItems.Add(randomTimeOnMin);

			// ------------------------------------------------------------
			randomTimeOnMax = new ValidDouble(dataItemList.GetDataItemByName("RandomTimeOnMax"), this);
			randomTimeOnMax.ValidWert = 10;
			dataItems.Add(randomTimeOnMax);

			// ------------------------------------------------------------
			randomTimeOffMin = new ValidDouble(dataItemList.GetDataItemByName("RandomTimeOffMin"), this);
			randomTimeOffMin.ValidWert = 3;
			dataItems.Add(randomTimeOffMin);

			// ------------------------------------------------------------
			randomTimeOffMax = new ValidDouble(dataItemList.GetDataItemByName("RandomTimeOffMax"), this);
			randomTimeOffMax.ValidWert = 10;
			dataItems.Add(randomTimeOffMax);


			// ------------------------------------------------------------
			randomLevelMin = new ValidDouble(dataItemList.GetDataItemByName("randomLevelMin"), this);
			randomLevelMin.ValidWert = 100;
			dataItems.Add(randomLevelMin);

			// ------------------------------------------------------------
			randomLevelMax = new ValidDouble(dataItemList.GetDataItemByName("randomLevelMax"), this);
			randomLevelMax.ValidWert = 100;
			dataItems.Add(randomLevelMax);
		}

		public override string TitelBase
		{
			get { return "ActEffectSp"; }
		}

		/// <summary>
		/// Adds this action's descriptors only when the depth lies in 1..deepMax, then always hands
		/// on to the base class. In default mode it adds the editable subset (times, levels,
		/// autostart) without guid, titel and toString.
		/// </summary>
		public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
		{
			if ((deep <= deepMax) && (deep > 0))
			{
				if (onlyDefault)
				{
					DataItemDiscriptor dataItemDiscriptor = null;

					dataItemDiscriptor = dataItemList.GetDataItemByName("RandomTimeOnMin");
					DataItemEditor_Number dataItemEditor_Number = dataItemDiscriptor.DataItemEditor as DataItemEditor_Number;
					if (dataItemEditor_Number != null)
					{
						// The bounds cross-link each pair: with on min 3 and on max 10, the on-min
						// editor allows 0.1–10 and the on-max editor allows 3–3200.
						dataItemEditor_Number.MaxValue = this.randomTimeOnMax.Wert;
					}
					list.AddItem(dataItemDiscriptor);

					dataItemDiscriptor = dataItemList.GetDataItemByName("RandomTimeOnMax");
					dataItemEditor_Number = dataItemDiscriptor.DataItemEditor as DataItemEditor_Number;
					if (dataItemEditor_Number != null)
					{
						dataItemEditor_Number.MinValue = this.randomTimeOnMin.Wert;
					}
					list.AddItem(dataItemDiscriptor);

					dataItemDiscriptor = dataItemList.GetDataItemByName("RandomTimeOffMin");
					dataItemEditor_Number = dataItemDiscriptor.DataItemEditor as DataItemEditor_Number;
					if (dataItemEditor_Number != null)
					{
						dataItemEditor_Number.MaxValue = this.randomTimeOffMax.Wert;
					}
					list.AddItem(dataItemDiscriptor);

					dataItemDiscriptor = dataItemList.GetDataItemByName("RandomTimeOffMax");
					dataItemEditor_Number = dataItemDiscriptor.DataItemEditor as DataItemEditor_Number;
					if (dataItemEditor_Number != null)
					{
						dataItemEditor_Number.MinValue = this.randomTimeOffMin.Wert;
					}
					list.AddItem(dataItemDiscriptor);

					// ------------------------------------------------------------
					dataItemDiscriptor = dataItemList.GetDataItemByName("randomLevelMin");
					dataItemEditor_Number = dataItemDiscriptor.DataItemEditor as DataItemEditor_Number;
					if (dataItemEditor_Number != null)
					{
						dataItemEditor_Number.MaxValue = this.randomLevelMax.Wert;
					}
					list.AddItem(dataItemDiscriptor);

					dataItemDiscriptor = dataItemList.GetDataItemByName("randomLevelMax");
					dataItemEditor_Number = dataItemDiscriptor.DataItemEditor as DataItemEditor_Number;
					if (dataItemEditor_Number != null)
					{
						dataItemEditor_Number.MinValue = this.randomLevelMin.Wert;
					}
					list.AddItem(dataItemDiscriptor);

					// ------------------------------------------------------------
					list.AddItem(dataItemList.GetDataItemByName("powerOnAutostart"));
				}
				else
				{
					// The non-default mode adds the whole static list, guid, titel and toString
					// included.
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
		/// A light control list accepts only one effect. The first action to register sets itself
		/// as actionEffect and returns true; a second one gets an error and false, and the list is
		/// left unchanged.
		/// </summary>
		public override bool SetLightControlList(AppLightControlList parLightControlList, ErrorContainer parError)
		{
			if (parLightControlList.actionEffect == null)
			{
				lightControlList = parLightControlList;
				lightControlList.actionEffect = this;
				return true;
			}

			parError.AddError("Effekt functionality for output already existing.", "Effekt functionality for output already existing.", this, GetConnectedRegionsString(), GetConnectedOutputString());
			return false;
		}

        /// <summary>
        /// Stays -1 when the declaration step fails or is skipped, and GenerateAddEventList then
        /// writes -1 into the effect call.
        /// </summary>
        int tempConstDataStartIndex = -1;	// Der Startindex im ConstDataContainer. Wird in GenerateAddInitBralatix_Declaration gesetzt. Kann in GenerateAddEventList genutzt werden.

		public override void GenerateInit()
		{
			tempConstDataStartIndex = -1;
		}

		/// <summary>
		/// Both name generators depend on titel, so renaming the action changes the script
		/// identifiers.
		/// </summary>
		public override string GenerateGetArrayName()
		{
			return StringUtil.Cleanup("$global_" + titel.Text);
		}

		// das Datenarry
		public override string GenerateGetVariableName(string parActionName)
		{
			// Only "EffectParamArray" chooses the data array; any other name falls back to the
			// action's main array name.
			if (parActionName == "EffectParamArray")
			{
				return "$global_Data" + StringUtil.Cleanup(titel.Text);
			}

			return GenerateGetArrayName();
		}


		// zugehöriges licht - bralatix.
		public override bool GenerateAddInitBralatix_Declaration(BralatixData bralatixData, ref byte tab, ErrorContainer error)
		{
			string arrayName = GenerateGetArrayName();
			string paramArrayName = GenerateGetVariableName("EffectParamArray");
			// The names are built first, but nothing is written until a light control list is
			// present.
			if(lightControlList == null)
			{
				error.AddError("No light output", "No light output", this, GetConnectedRegionsString(), GetConnectedOutputString());
				return false;
			}

			bralatixData.AddBralatixSourceLine(tab, "");
			bralatixData.AddBralatixSourceLine(tab, "//Light Effect List: " + titel.Text);
			// The 0x100 bit is always set, and autostart adds 0x1000, so the word is written as
			// 0x1100 with autostart on and as 0x0100 with it off.
			int flags = 0x100;		// für  "guarded"
			if (powerOnAutostart.Wert)
			{
				flags |= 0x1000;
			}
			bralatixData.AddBralatixSourceLine(tab, arrayName + "[0] = 0x" + flags.ToString("x4"));
			string onEL = GenerateGetSignalEventListName();								// die eventlist, die gestartet wird
			// Slot 1 holds the id of this action's own event list, the one that
			// GenerateAddEventList emits under the same name.
			bralatixData.AddBralatixSourceLine(tab, "SetEventListId( " + arrayName + "[1], " + onEL + " )");
			bralatixData.AddBralatixSourceLine(tab, arrayName + "[2] = 0");
			bralatixData.AddBralatixSourceLine(tab, arrayName + "[3] = 0");
			bralatixData.AddBralatixSourceLine(tab, "");
			// The parameter array gets -1 at index 0 and 0 at index gearCount. With three gears,
			// these are [0] = -1 and [3] = 0.
			bralatixData.AddBralatixSourceLine(tab, paramArrayName + "[0] = -1");				// das sind die parameter für die eventlist.
			int gearCount = lightControlList.GearCount;
			// A list with no gears is reported as having no light output, and the generated source
			// stops after the parameter line.
			if(gearCount == 0)
			{
				error.AddError("No light output", "No light output", this, GetConnectedRegionsString(), GetConnectedOutputString());
				return false;
			}
			bralatixData.AddBralatixSourceLine(tab, paramArrayName + "[" + gearCount.ToString() + "] = 0");

			// The first constant, 1, marks where this action's block starts. After it come the
			// minimum and maximum level, the on-time minimum and maximum, the off-time minimum and
			// maximum, the address count and the addresses.
			tempConstDataStartIndex = bralatixData.constDataConfigContainer.SetConstData(1, Titel.Text);

			// The level percentages pass through the inverse dimming curve before storage, so DALI
			// values are stored here, not percentages.
			short daliLevel = DaliUtil.InverseDimmkurvePercentToDali(randomLevelMin.Wert);
			bralatixData.constDataConfigContainer.SetConstData(daliLevel, Titel.Text);
			daliLevel = DaliUtil.InverseDimmkurvePercentToDali(randomLevelMax.Wert);
			bralatixData.constDataConfigContainer.SetConstData(daliLevel, Titel.Text);

			// Times are stored in tenths of a second, and the cast truncates: 3 becomes 30, 0.1
			// becomes 1, and 0.25 becomes 2.
			short time = (short)(randomTimeOnMin.Wert * 10);
			bralatixData.constDataConfigContainer.SetConstData(time, Titel.Text);
			time = (short)(randomTimeOnMax.Wert * 10);
			bralatixData.constDataConfigContainer.SetConstData(time, Titel.Text);

			time = (short)(randomTimeOffMin.Wert * 10);
			bralatixData.constDataConfigContainer.SetConstData(time, Titel.Text);
			time = (short)(randomTimeOffMax.Wert * 10);
			bralatixData.constDataConfigContainer.SetConstData(time, Titel.Text);

			// Only the list's own gears that have a RealControlGear get an address entry, so the
			// count written first is the number of addresses that follow it.
			System.Collections.Generic.List<short> addresses = new System.Collections.Generic.List<short>();
			for (int i=0; i < gearCount; i++)
			{
				AppOutput_BLGear light =  lightControlList.GetElementByXmlName("AppOutput_BLGear", i) as AppOutput_BLGear;
				if(light != null && light.RealControlGear != null)
				{
					// The port goes in the high byte and the short address in the low byte, so
					// port 1 with short address 5 gives 0x0105, which is 261.
					addresses.Add((short) ((light.RealControlGear.port.Wert) << 8 | (light.RealControlGear.shortAddress.Wert)));
				}
			}
			bralatixData.constDataConfigContainer.SetConstData((short)addresses.Count, Titel.Text);
			foreach (short addr in addresses)
			{
				bralatixData.constDataConfigContainer.SetConstData(addr, Titel.Text);
			}

			return true;
		}

		// Liste selber.
		public override string GenerateGetSignalEventListName()
		{
			// Must match the id that the declaration wrote into array slot 1 and the header that
			// GenerateAddEventList writes.
			return StringUtil.Cleanup("ev_" + titel.Text);
		}

		public override bool GenerateAddEventList(BralatixData bralatixData, ErrorContainer error)
		{
			// Starting indentation for the body, which GenerateHelper_CheckCase can change through
			// ref before the call line is written.
			byte tab = 2;
			if (lightControlList == null)
			{
				error.AddError("Es gibt keine Licht-Datenstruktur", this);
				return false;
			}
			// The effect call receives the light control list's array, not this action's own
			// array, together with its own parameter array.
			string arrayName = lightControlList.GenerateGetArrayName();
			string paramArrayName = GenerateGetVariableName("EffectParamArray");

            bralatixData.AddBralatixSourceLine(0, "");
            bralatixData.AddBralatixSourceLine(0, "");
            bralatixData.AddBralatixSourceLine(0, "//Effect Action: " + titel?.ToString());
			bralatixData.AddBralatixSourceLine(0, "EventList " + GenerateGetSignalEventListName());
			// If the case check fails, the method returns false without writing EndList, which
			// leaves the list unterminated.
			if (!GenerateHelper_CheckCase(bralatixData, ref tab, error))
				return false;
			// tempConstDataStartIndex comes from the declaration step, so this method must run
			// after GenerateAddInitBralatix_Declaration within the same generation pass.
			bralatixData.AddBralatixSourceLine(tab, "LightControlListEffectLightBlinking( " + arrayName + "[], " + paramArrayName + "[], " + tempConstDataStartIndex.ToString() + " )");
			bralatixData.AddBralatixSourceLine(0, "EndList");
			return true;
		}
	}
}
