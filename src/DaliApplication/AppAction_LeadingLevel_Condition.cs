/*
 * Builds a condition action for the generated Bralatix script whose state comes from the master
 * gear behind each connected leading-level input, read with ReadBallastParameter. The static
 * descriptor list is built once by InitClass and shared by every instance. The constructor binds
 * guid, titel, switchMode and invert to that list, and FillDataItemDiscriptorList exposes
 * switchMode only when there are several inputs. The two generators emit mirrored script:
 * GenerateConditionCaptureState wraps an increment of the caller's condition variable in an If,
 * while GenerateConditionCheckForExit wraps Exit() in the opposite If. Both name their script
 * variables through GenerateGetArrayName and GenerateGetVariableName.
 */
using System;



namespace DaliApplication
{
	public class AppAction_LeadingLevel_Condition : AppAction
	{
		/// <summary>
		/// Shared by every instance and built lazily by InitClass; the constructor and
		/// FillDataItemDiscriptorList look descriptors up here by name, so each name they use must
		/// be added here.
		/// </summary>
		static Common.DataItemDiscriptorList dataItemList;
		public Common.ValidString switchMode;
		public Common.ValidBool invert;


		///<summary>
		///Initialize the DataItem list
		///</summary>
		///<returns></returns>
		public static void InitClass()
		{
			// The guard makes repeated calls harmless, because the list is populated only on the
			// first call.
			if (dataItemList == null)
			{
				Common.DataItemDiscriptor di;

				Common.DataItemEditor_ListToString elsCombo = null;


				dataItemList = new Common.DataItemDiscriptorList();

				dataItemList.list.Add(new Common.DataItemDiscriptor("guid", 150));
				dataItemList.list.Add(new Common.DataItemDiscriptor("titel", 150));
				dataItemList.list.Add(new Common.DataItemDiscriptor("toString", 150));

				// The function descriptor gets a list editor, but no entries are added to it here.
				di = new Common.DataItemDiscriptor("function", "IDS_Function", "IDS_C_Default", Common.TypeTranslation.ByList);

				elsCombo = new Common.DataItemEditor_ListToString(true);

				di.DataItemEditor = elsCombo;

				dataItemList.AddItem(di);



				// The two item keys are the exact strings the generators compare switchMode.Text
				// against; any other text falls through to the parallel branch.
				di = new Common.DataItemDiscriptor("switchMode", "IDS_P_SwitchMode", "IDS_C_Default", Common.TypeTranslation.ByList);

				elsCombo = new Common.DataItemEditor_ListToString(true);

				di.DataItemEditor = elsCombo;
				elsCombo.AddItem("serialMode", "IDS_V_SerialMode");
				elsCombo.AddItem("parallelMode", "IDS_V_ParallelMode");

				dataItemList.list.Add(di);


				di = new Common.DataItemDiscriptor("invert", "IDS_P_Invert", "IDS_C_Default", 75);
				di.DataItemEditor = new Common.DataItemEditor_Bool();
				dataItemList.list.Add(di);
			}
		}


		public AppAction_LeadingLevel_Condition()
		{
			// Makes sure the static list exists before the lookups below, even if InitClass was
			// never called beforehand.
			if (dataItemList == null)
				InitClass();

			xmlName = "AppAction_LeadingLevel_Condition";
			name = "IDS_N_ActionLeadingLevelEnableCondition";

			guid = new Common.ValidString(dataItemList.GetDataItemByName("guid"), this);
			dataItems.Add(guid);

			titel = new Common.ValidString(dataItemList.GetDataItemByName("titel"), this);
			dataItems.Add(titel);


			switchMode = new Common.ValidString(dataItemList.GetDataItemByName("switchMode"), this);
			// Defaults to parallel mode and not inverted, so a fresh action with several inputs
			// holds when at least one master reads above zero.
			switchMode.ValidText = "parallelMode";
			dataItems.Add(switchMode);


			invert = new Common.ValidBool(dataItemList.GetDataItemByName("invert"), this);
			invert.ValidWert = false;
			dataItems.Add(invert);
		}


		public override string TitelBase
		{
			get
			{
				return "ActLeadingLevelCondition";
			}
		}



		public override void FillDataItemDiscriptorList(Common.DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
		{
			// Action-specific descriptors are added only for a depth from 1 to deepMax; the base
			// descriptors are appended in every case.
			if ((deep <= deepMax) && (deep > 0))
			{
				Common.DataItemDiscriptor ddComboOutputConnectionsOut = GetDataItemDescriptorOtherActionConnection(AppAction_LeadingLevel_Condition.dataItemList);

				if (ddComboOutputConnectionsOut != null)
				{
					list.AddItem(ddComboOutputConnectionsOut);
				}

				// switchMode changes the generated test only when there is more than one input, so
				// it is hidden when there is a single input.
				if (InputCount > 1)
				{
					list.AddItem(dataItemList.GetDataItemByName("switchMode"));
				}

				list.AddItem(dataItemList.GetDataItemByName("invert"));
			}

			base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
		}



		public override Common.Element MakeClone(string parCopyExtension, Common.Element parSystem)
		{
			// The clone starts from the constructor defaults, gets a fresh guid and copies only
			// switchMode and invert; its title is assigned through the container below.
			AppAction_LeadingLevel_Condition result = new AppAction_LeadingLevel_Condition();

			Guid newGuid = Guid.NewGuid();
			
			result.guid.ValidText = newGuid.ToString();
			result.switchMode.SetValidString = switchMode;
			result.invert.SetValidBool = invert;

			
			AppActionContainer container = null;
			// The container comes from the target application when parSystem is one, otherwise
			// from this action's own container; with neither, the clone keeps its default title.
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
				// A non-null extension derives a copy title through MakeCopyString, while null
				// reuses this action's title unchanged.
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
			return true;
		}



		/// <summary>
		/// The cleaned-up title gives each action its own global script variable. It holds the
		/// count of active masters, or the raw reading when there is a single input.
		/// </summary>
		public override string GenerateGetArrayName()
		{
			return "$global_" + Common.StringUtil.Cleanup(titel.Text);
		}

		public override string GenerateGetVariableName(string parActionName)
		{
			// Only the exact name Temp gets the _Temp suffix, and every other name maps to the
			// array name. Example: a cleaned title X yields $global_X_Temp for Temp and $global_X
			// otherwise.
			if (parActionName == "Temp")
			{
				return "$global_" +  Common.StringUtil.Cleanup(titel.Text) + "_Temp";
			}
			
			return GenerateGetArrayName();
		}

		public override bool GenerateConditionCaptureState(string parConditionVariable, Bralatix.BralatixData bralatixData, byte tab, Common.ErrorContainer error, ref int parCounter)
		{
			bool masterFound = false;
			string statusVariable;
			string tempVariable;

			AppOutput_BLGear gearMaster = null;
			AppInput_LeadingLevel masterElement = null;
			DaliControlGear.ControlGear masterGear = null;


			statusVariable = GenerateGetArrayName();
			tempVariable = GenerateGetVariableName("Temp");

			// With no inputs nothing is emitted, parCounter stays unchanged and the call counts as
			// success.
			if (InputCount == 0)
			{
				return true;
			}


			if (InputCount > 1)
			{
				// With several inputs the status variable is reset, then each master's reading
				// adds 1 when it is above zero, so the variable ends as the number of active
				// masters.
				bralatixData.AddBralatixSourceLine(tab, statusVariable + " = 0");

				for (int i = 0; i < UserCount; i++)
				{
					// Users that are not AppInput_LeadingLevel are skipped without changing the
					// count.
					masterElement = UserGetElement(i) as AppInput_LeadingLevel;

					if (masterElement != null)
					{
						// get real master
						gearMaster = masterElement.MasterGear;

						// A master whose RealControlGear is null is skipped without a line; a
						// missing MasterGear instead stops the loop.
						if (gearMaster != null)
						{
							masterGear = gearMaster.RealControlGear;

							if (masterGear != null)
							{
								bralatixData.AddBralatixSourceLine(tab, "ReadBallastParameter( " + tempVariable + ", " + masterGear.port.Wert.ToString() + ", " + masterGear.shortAddress.Wert.ToString() + ", 100 )");

								bralatixData.AddBralatixSourceLine(tab, "If( " + tempVariable + " > 0 )");
								bralatixData.AddBralatixSourceLine(tab + 2, statusVariable + " += 1");
								bralatixData.AddBralatixSourceLine(tab, "EndIf");
								masterFound = true;
							}
						}
						else
						{
							// Clears masterFound even if earlier masters were found, so the
							// missing-master error below is reported.
							masterFound = false;
							break;
						}
					}
				}

				// Example with InputCount 3 and two active masters: the status is 2, so serial (==
				// 3) fails and parallel (>= 1) passes; invert negates whichever test is chosen.
				if (switchMode.Text == "serialMode")
				{
					if (invert.Wert == false)
					{
						bralatixData.AddBralatixSourceLine(tab, "If( " + statusVariable + " == " + InputCount.ToString() + " )   //Serial Connection");
					}
					else
					{
						bralatixData.AddBralatixSourceLine(tab, "If( " + statusVariable + " != " + InputCount.ToString() + " )   //Serial Connection");
					}
				}
				else
				{
					if (invert.Wert == false)
					{
						bralatixData.AddBralatixSourceLine(tab, "If( " + statusVariable + " >= 1 )   //Parallel Connection");	
					}
					else
					{
						bralatixData.AddBralatixSourceLine(tab, "If( " + statusVariable + " == 0 )   //Parallel Connection");	
					}
				}
			}
			else
			{
				// With a single input the reading goes straight into the status variable, with no
				// temp variable and no counting.
				masterElement = UserGetElementByXmlName("AppInput_LeadingLevel") as AppInput_LeadingLevel;

				if (masterElement != null)
				{
					// get real master
					gearMaster = masterElement.MasterGear;

					if (gearMaster != null)
					{
						masterGear = gearMaster.RealControlGear;

						if (masterGear != null)
						{
							bralatixData.AddBralatixSourceLine(tab, "ReadBallastParameter( " + statusVariable + ", " + masterGear.port.Wert.ToString() + ", " + masterGear.shortAddress.Wert.ToString() + ", 100 )");

							if (invert.Wert == false)
							{
								bralatixData.AddBralatixSourceLine(tab, "If( " + statusVariable + " > 0 )");
							}
							else
							{
								bralatixData.AddBralatixSourceLine(tab, "If( " + statusVariable + " == 0 )");
							}

							masterFound = true;
						}
					}
				}
			}

			// parCounter rises by one for each increment line emitted here.
			bralatixData.AddBralatixSourceLine((byte)(tab + 2), parConditionVariable + " += 1");

			parCounter++;

			bralatixData.AddBralatixSourceLine(tab, "EndIf");

			
			// A false result always comes with an error entry that names the connected regions and
			// outputs.
			if (masterFound == false)
			{
				error.AddError("Missing master ECG", "Missing master ECG", this, this.GetConnectedRegionsString(), this.GetConnectedOutputString());
			}

			return masterFound;
		}


		/// <summary>
		/// Emits the same master readings as GenerateConditionCaptureState but negates each test,
		/// and guards an Exit() call so the script leaves when the condition does not hold;
		/// parCounter is not involved.
		/// </summary>
		public override bool GenerateConditionCheckForExit(Bralatix.BralatixData bralatixData, byte tab, Common.ErrorContainer error)
		{
			bool masterFound = false;
			string statusVariable;
			string tempVariable;

			AppOutput_BLGear gearMaster = null;
			AppInput_LeadingLevel masterElement = null;
			DaliControlGear.ControlGear masterGear = null;


			statusVariable = GenerateGetArrayName();
			tempVariable = GenerateGetVariableName("Temp");

			if (InputCount == 0)
			{
				return true;
			}


			if (InputCount > 1)
			{
				bralatixData.AddBralatixSourceLine(tab, statusVariable + " = 0");

				for (int i = 0; i < UserCount; i++)
				{
					masterElement = UserGetElement(i) as AppInput_LeadingLevel;

					if (masterElement != null)
					{
						// get real master
						gearMaster = masterElement.MasterGear;

						if (gearMaster != null)
						{
							masterGear = gearMaster.RealControlGear;

							if (masterGear != null)
							{
								bralatixData.AddBralatixSourceLine(tab, "ReadBallastParameter( " + tempVariable + ", " + masterGear.port.Wert.ToString() + ", " + masterGear.shortAddress.Wert.ToString() + ", 100 )");

								bralatixData.AddBralatixSourceLine(tab, "If( " + tempVariable + " > 0 )");
								bralatixData.AddBralatixSourceLine(tab + 2, statusVariable + " += 1");
								bralatixData.AddBralatixSourceLine(tab, "EndIf");
								masterFound = true;
							}
						}
						else
						{
							masterFound = false;
							break;
						}
					}
				}

				// These are the exact negations of the capture-state tests: serial exits when
				// status != InputCount and parallel exits when status == 0, while invert swaps
				// them back.
				if (switchMode.Text == "serialMode")
				{
					if (invert.Wert == false)
					{
						bralatixData.AddBralatixSourceLine(tab, "If( " + statusVariable + " != " + InputCount.ToString() + " )   //Serial Connection");
					}
					else
					{
						bralatixData.AddBralatixSourceLine(tab, "If( " + statusVariable + " == " + InputCount.ToString() + " )   //Serial Connection");
					}
				}
				else
				{
					if (invert.Wert == false)
					{
						bralatixData.AddBralatixSourceLine(tab, "If( " + statusVariable + " == 0 )   //Parallel Connection");	
					}
					else
					{
						bralatixData.AddBralatixSourceLine(tab, "If( " + statusVariable + " >= 1 )   //Parallel Connection");	
					}
				}
			}
			else
			{
				masterElement = UserGetElementByXmlName("AppInput_LeadingLevel") as AppInput_LeadingLevel;

				if (masterElement != null)
				{
					// get real master
					gearMaster = masterElement.MasterGear;

					if (gearMaster != null)
					{
						masterGear = gearMaster.RealControlGear;

						if (masterGear != null)
						{
							bralatixData.AddBralatixSourceLine(tab, "ReadBallastParameter( " + statusVariable + ", " + masterGear.port.Wert.ToString() + ", " + masterGear.shortAddress.Wert.ToString() + ", 100 )");

							// Exits when the single master reads 0, or when it reads above 0 if
							// invert is set.
							if (invert.Wert == false)
							{
								bralatixData.AddBralatixSourceLine(tab, "If( " + statusVariable + " == 0 )");
							}
							else
							{
								bralatixData.AddBralatixSourceLine(tab, "If( " + statusVariable + " > 0 )");
							}

							masterFound = true;
						}
					}
				}
			}

			bralatixData.AddBralatixSourceLine((byte)(tab + 2), "Exit()");

			bralatixData.AddBralatixSourceLine(tab, "EndIf");

			
			if (masterFound == false)
			{
				error.AddError("Missing master ECG", "Missing master ECG", this, this.GetConnectedRegionsString(), this.GetConnectedOutputString());
			}

			return masterFound;
		}
	}
}
