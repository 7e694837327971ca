/*
 * Builds an action that switches the presence lock of a light control list from the combined state
 * of its connected inputs. Its static descriptor list adds autoLightOff to the switchMode and
 * invert items. SetLightControlList has to run before GenerateAddEventList, which fails when no
 * list is set. The event list that GenerateAddEventList declares is named by
 * GenerateGetSignalEventListName. GenerateAddInitBralatix_Function restarts a list under that same
 * name. Check accepts the action only when IsPirConnected is true.
 */
using System;
using System.Text;



namespace DaliApplication
{
	public class AppAction_Switch_EnablePresence : AppAction
	{
		static Common.DataItemDiscriptorList dataItemList;
		public Common.ValidString switchMode;
		public Common.ValidBool invert;
		/// <summary>
		/// When true, the branch that sets the lock flag to 1 also emits a LightControlListLightOff
		/// call.
		/// </summary>
		public Common.ValidBool autoLightOff;


		///<summary>
		///Initialize the DataItem list
		///</summary>
		///<returns></returns>
		public static void InitClass()
		{
			if (dataItemList == null)
			{
				Common.DataItemDiscriptor di;

				Common.DataItemEditor_ListToString elsCombo = null;


				dataItemList = new Common.DataItemDiscriptorList();

				dataItemList.list.Add(new Common.DataItemDiscriptor("guid", 150));
				dataItemList.list.Add(new Common.DataItemDiscriptor("titel", 150));
				dataItemList.list.Add(new Common.DataItemDiscriptor("toString", 150));

				di = new Common.DataItemDiscriptor("function", "IDS_Function", "IDS_C_Default", Common.TypeTranslation.ByList);

				elsCombo = new Common.DataItemEditor_ListToString(true);

				di.DataItemEditor = elsCombo;

				dataItemList.AddItem(di);



				di = new Common.DataItemDiscriptor("switchMode", "IDS_P_SwitchMode", "IDS_C_Default", Common.TypeTranslation.ByList);

				elsCombo = new Common.DataItemEditor_ListToString(true);

				di.DataItemEditor = elsCombo;
				elsCombo.AddItem("serialMode", "IDS_V_SerialMode");
				elsCombo.AddItem("parallelMode", "IDS_V_ParallelMode");

				dataItemList.list.Add(di);


				di = new Common.DataItemDiscriptor("invert", "IDS_P_Invert", "IDS_C_Default", 75);
				di.DataItemEditor = new Common.DataItemEditor_Bool();
				dataItemList.list.Add(di);


				di = new Common.DataItemDiscriptor("autoLightOff", "IDS_P_AutoLightOff", "IDS_C_Default", 75);
				di.DataItemEditor = new Common.DataItemEditor_Bool();
				dataItemList.list.Add(di);
			}
		}


		public AppAction_Switch_EnablePresence()
		{
			if (dataItemList == null)
				InitClass();

			xmlName = "AppAction_Switch_EnablePresence";
			name = "IDS_N_ActionSwitchEnablePresence";

			guid = new Common.ValidString(dataItemList.GetDataItemByName("guid"), this);
			dataItems.Add(guid);

			titel = new Common.ValidString(dataItemList.GetDataItemByName("titel"), this);
			dataItems.Add(titel);


			switchMode = new Common.ValidString(dataItemList.GetDataItemByName("switchMode"), this);
			switchMode.ValidText = "parallelMode";
			dataItems.Add(switchMode);


			invert = new Common.ValidBool(dataItemList.GetDataItemByName("invert"), this);
			invert.ValidWert = false;
			dataItems.Add(invert);

			
			
			// Defaults to off, like invert, while switchMode defaults to parallel.
			autoLightOff = new Common.ValidBool(dataItemList.GetDataItemByName("autoLightOff"), this);
			autoLightOff.ValidWert = false;
			dataItems.Add(autoLightOff);

		}


		public override string TitelBase
		{
			get
			{
				return "ActSwitchEnablePresence";
			}
		}



		public override void FillDataItemDiscriptorList(Common.DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
		{
			if ((deep <= deepMax) && (deep > 0))
			{
				Common.DataItemDiscriptor ddComboOutputConnectionsOut = GetDataItemDescriptorOtherActionConnection(AppAction_Switch_EnablePresence.dataItemList);

				if (ddComboOutputConnectionsOut != null)
				{
					list.AddItem(ddComboOutputConnectionsOut);
				}

				if (InputCount > 1)
				{
					list.AddItem(dataItemList.GetDataItemByName("switchMode"));
				}

				list.AddItem(dataItemList.GetDataItemByName("invert"));

				// autoLightOff is always offered, whereas switchMode depends on there being
				// several inputs.
				list.AddItem(dataItemList.GetDataItemByName("autoLightOff"));
			}

			base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
		}



		public override Common.Element MakeClone(string parCopyExtension, Common.Element parSystem)
		{
			AppAction_Switch_EnablePresence result = new AppAction_Switch_EnablePresence();

			Guid newGuid = Guid.NewGuid();
			
			result.guid.ValidText = newGuid.ToString();
			result.switchMode.SetValidString = switchMode;
			result.invert.SetValidBool = invert;
			// These three settings are copied directly, while the title goes through the container
			// below and the guid is fresh.
			result.autoLightOff.SetValidBool = autoLightOff;

			
			AppActionContainer container = null;
			AppApplication parApplication = parSystem as AppApplication;

			if (parApplication != null)
			{
				container = parApplication.actionContainer;
			}
			else
			{
				container = this.ActionContainer;
			}

			if (container != null)
			{
				if (parCopyExtension != null)
				{
					container.ChangeTitel(result, Common.StringUtil.MakeCopyString(Titel.Text, parCopyExtension));
				}
				else
				{
					container.ChangeTitel(result, Titel.Text);
				}
			}

			return result;
		}


		public override void ClearLightControlList()
		{
			this.lightControlList = null;
		}

		public override bool SetLightControlList(AppLightControlList parLightControlList, Common.ErrorContainer parError)
		{
			this.lightControlList = parLightControlList;

			return true;
		}


		public override bool Check(bool parIncludeDevices, Common.ErrorContainer parError)
		{
			bool result = false;

			if (IsPirConnected == true)
			{
				result = true;
			}
			else
			{
				// With a null parError the check fails without recording an error.
				if (parError != null)
				{
					parError.AddError(Common.Resource.GetString("IDS_E_NoPresenceExist"), "Presence function missing", this, string.Empty, string.Empty);
				}
			}

			return result;
		}


		public override bool GenerateAddInitBralatix_Function(Bralatix.BralatixData bralatixData, ref byte tab, Common.ErrorContainer error)
		{
			// GenerateAddEventList declares no event list when there are no inputs.
			if (InputCount == 0)
			{
				return true;
			}

			bralatixData.AddBralatixSourceLine(tab, "");
			// Uses the same name that GenerateAddEventList declares, so the ReStart refers to that
			// event list.
			bralatixData.AddBralatixSourceLine(tab, "ReStart( " + this.GenerateGetSignalEventListName() + " )");

			return true;
		}


		public override string GenerateGetSignalEventListName()
		{
			// Cleanup runs over the ev_ prefix as well as the title.
			return Common.StringUtil.Cleanup("ev_" + this.titel.Text);
		}

		public override bool GenerateAddEventList(Bralatix.BralatixData bralatixData, Common.ErrorContainer error)
		{
			string inputAddr;

			AppInput input = null;

			string lightControlListName;
			
			// Checked before the input count, so an action without a light control list fails even
			// when it has no inputs.
			if (this.lightControlList == null)
			{
				error.AddError("No light output", "No light output", this, this.GetConnectedRegionsString(), this.GetConnectedOutputString());
				return false;
			}

			lightControlListName = this.lightControlList.GenerateGetArrayName();

			if (InputCount == 0)
			{
				return true;
			}


			// The event list is written at fixed indents 0, 2 and 4, since this method receives no
			// tab.
			bralatixData.AddBralatixSourceLine(0, "");
			bralatixData.AddBralatixSourceLine(0, "//Switch-Pir Update: " + this.titel.Text);

			bralatixData.AddBralatixSourceLine(0, "EventList " + this.GenerateGetSignalEventListName());

			if (InputCount > 1)
			{
				// The sum variable here is $local_In plus the cleaned title, unlike the $global_In
				// sum that the switch condition action uses.
				string tempInputName = "$local_In" + Common.StringUtil.Cleanup(this.titel.Text);

				bralatixData.AddBralatixSourceLine(2, tempInputName + " = 0");

				for (int i = 0; i < UserCount; i++)
				{
					input = UserGetElement(i) as AppInput;

					if (input != null)
					{
						inputAddr = input.GenerateGetVariableName();

						bralatixData.AddBralatixSourceLine(2, tempInputName + " += " + inputAddr);
					}
				}

				// The If never includes invert here; invert is applied instead by swapping the two
				// branch bodies below.
				if (switchMode.Text == "serialMode")
				{
					bralatixData.AddBralatixSourceLine(2, "If( " + tempInputName + " == " + InputCount.ToString() + " )   //Serial Connection");
				}
				else
				{
					bralatixData.AddBralatixSourceLine(2, "If( " + tempInputName + " >= 1 )   //Parallel Connection");	
				}
			}
			else
			{
				for (int i = 0; i < UserCount; i++)
				{
					input = UserGetElement(i) as AppInput;

					if (input != null)
					{
						break;
					}
				}

				if (input != null)
				{
					inputAddr = input.GenerateGetVariableName();

					bralatixData.AddBralatixSourceLine(2, "If( " + inputAddr + " > 0 )");
				}
				else
				{
					error.AddError("Missing input Device", this);
					return false;
				}
			}

			// Not inverted: an active condition sets the flag lock to 1 and, with autoLightOff,
			// calls LightControlListLightOff, while an inactive one sets 0. Inverted swaps the two
			// bodies, so an active condition sets 0.
			if (this.invert.Wert == false)
			{
				bralatixData.AddBralatixSourceLine(4, "LightControlListPirSetFlagLock( " + lightControlListName + "[], 1 )");

				if (this.autoLightOff.Wert == true)
				{
					bralatixData.AddBralatixSourceLine(4, "LightControlListLightOff( " + lightControlListName + "[], 1, 2 )");	
				}

				bralatixData.AddBralatixSourceLine(2, "Else    //Off");
				bralatixData.AddBralatixSourceLine(4, "LightControlListPirSetFlagLock( " + lightControlListName + "[], 0 )");
			}
			else
			{
				bralatixData.AddBralatixSourceLine(4, "LightControlListPirSetFlagLock( " + lightControlListName + "[], 0 )");

				bralatixData.AddBralatixSourceLine(2, "Else    //On");
				bralatixData.AddBralatixSourceLine(4, "LightControlListPirSetFlagLock( " + lightControlListName + "[], 1 )");

				if (this.autoLightOff.Wert == true)
				{
					bralatixData.AddBralatixSourceLine(4, "LightControlListLightOff( " + lightControlListName + "[], 1, 2 )");	
				}
			}

			// EndIf closes the If from either input branch above, and EndList closes the EventList
			// header.
			bralatixData.AddBralatixSourceLine(2, "EndIf");
			
			bralatixData.AddBralatixSourceLine(0, "EndList");

			
			return true;
		}
	}


}
