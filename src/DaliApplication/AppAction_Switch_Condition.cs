/*
 * Builds a condition action whose state is the sum of its connected inputs' script variables
 * rather than a gear reading. It shares one lazily built static descriptor list. Its two
 * generators emit mirrored If blocks: one increments the caller's condition variable, the other
 * calls Exit(). BralatixStateQuery and BralatixStateResult repeat the same input selection and
 * tests off-line. The query names the variables that the result later reads from the helper, and
 * the result returns Aktiviert or Deaktiviert. Any change to a test has to be made in all three
 * places to keep them in agreement.
 */
using System;



namespace DaliApplication
{
	public class AppAction_Switch_Condition : AppAction
	{
		/// <summary>
		/// Built once by InitClass and shared by all instances; the lookups by name in the
		/// constructor and FillDataItemDiscriptorList depend on these entries.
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



				// The generators and BralatixStateResult check switchMode.Text only for
				// serialMode, so any other text behaves as parallel.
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


		public AppAction_Switch_Condition()
		{
			if (dataItemList == null)
				InitClass();

			xmlName = "AppAction_Switch_Condition";
			name = "IDS_N_ActionSwitchEnableCondition";

			guid = new Common.ValidString(dataItemList.GetDataItemByName("guid"), this);
			dataItems.Add(guid);

			titel = new Common.ValidString(dataItemList.GetDataItemByName("titel"), this);
			dataItems.Add(titel);


			switchMode = new Common.ValidString(dataItemList.GetDataItemByName("switchMode"), this);
			// The defaults are parallel and not inverted, so with several inputs the condition
			// holds when the sum is at least 1.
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
				return "ActSwitchCondition";
			}
		}



		public override void FillDataItemDiscriptorList(Common.DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
		{
			if ((deep <= deepMax) && (deep > 0))
			{
				// Descriptors are added only for depth 1 to deepMax, and switchMode is offered
				// only with several inputs, where it changes the generated test.
				Common.DataItemDiscriptor ddComboOutputConnectionsOut = GetDataItemDescriptorOtherActionConnection(AppAction_Switch_Condition.dataItemList);

				if (ddComboOutputConnectionsOut != null)
				{
					list.AddItem(ddComboOutputConnectionsOut);
				}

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
			// The clone gets a fresh guid plus copies of switchMode and invert. Its title is set
			// through the target application's container, or else this action's, and keeps its
			// default when neither exists.
			AppAction_Switch_Condition result = new AppAction_Switch_Condition();

			Guid newGuid = Guid.NewGuid();
			
			result.guid.ValidText = newGuid.ToString();
			result.switchMode.SetValidString = switchMode;
			result.invert.SetValidBool = invert;

			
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
			return true;
		}


		public override bool GenerateConditionCaptureState(string parConditionVariable, Bralatix.BralatixData bralatixData, byte tab, Common.ErrorContainer error, ref int parCounter)
		{
			string inputAddr;

			AppInput input = null;

			
			// With no inputs nothing is emitted, parCounter is unchanged and the call succeeds.
			if (InputCount == 0)
			{
				return true;
			}


			if (InputCount > 1)
			{
				// A global sum variable per action, named $global_In followed by the cleaned
				// title; it is reset to 0 before each summation.
				string tempInputName = "$global_In" + Common.StringUtil.Cleanup(this.titel.Text);

				bralatixData.AddBralatixSourceLine(tab, tempInputName + " = 0");

				for (int i = 0; i < UserCount; i++)
				{
					// Every user that is an AppInput adds its variable to the sum, and other users
					// are ignored.
					input = UserGetElement(i) as AppInput;

					if (input != null)
					{
						inputAddr = input.GenerateGetVariableName();

						bralatixData.AddBralatixSourceLine(tab, tempInputName + " += " + inputAddr);
					}
				}

				// Example with InputCount 2 and inputs reading 1 and 0: the sum is 1, so serial
				// (== 2) fails and parallel (>= 1) passes; invert negates whichever test is
				// chosen.
				if (switchMode.Text == "serialMode")
				{
					if (invert.Wert == false)
					{
						bralatixData.AddBralatixSourceLine(tab, "If( " + tempInputName + " == " + InputCount.ToString() + " )   //Serial Connection");
					}
					else
					{
						bralatixData.AddBralatixSourceLine(tab, "If( " + tempInputName + " != " + InputCount.ToString() + " )   //Serial Connection");
					}
				}
				else
				{
					if (invert.Wert == false)
					{
						bralatixData.AddBralatixSourceLine(tab, "If( " + tempInputName + " >= 1 )   //Parallel Connection");	
					}
					else
					{
						bralatixData.AddBralatixSourceLine(tab, "If( " + tempInputName + " == 0 )   //Parallel Connection");	
					}
				}
			}
			else
			{
				// With a single input, the first user that is an AppInput is taken and later ones
				// are not examined.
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

					if (invert.Wert == false)
					{
						bralatixData.AddBralatixSourceLine(tab, "If( " + inputAddr + " > 0 )");
					}
					else
					{
						bralatixData.AddBralatixSourceLine(tab, "If( " + inputAddr + " == 0 )");
					}
				}
				else
				{
					// Without any AppInput, no line is emitted for this condition and false is
					// returned after logging the error.
					error.AddError("Missing input Device", this);
					return false;
				}
			}

			// parCounter rises once for each condition that emits its increment.
			bralatixData.AddBralatixSourceLine((byte)(tab + 2), parConditionVariable + " += 1");

			parCounter++;

			bralatixData.AddBralatixSourceLine(tab, "EndIf");
			
			return true;
		}


		/// <summary>
		/// Mirrors GenerateConditionCaptureState with every test negated and puts Exit() inside the
		/// If, so the script ends when the condition does not hold; parCounter is not involved.
		/// </summary>
		public override bool GenerateConditionCheckForExit(Bralatix.BralatixData bralatixData, byte tab, Common.ErrorContainer error)
		{
			string inputAddr;

			AppInput input = null;

			
			if (InputCount == 0)
			{
				return true;
			}


			if (InputCount > 1)
			{
				string tempInputName = "$global_In" + Common.StringUtil.Cleanup(this.titel.Text);

				bralatixData.AddBralatixSourceLine(tab, tempInputName + " = 0");

				for (int i = 0; i < UserCount; i++)
				{
					input = UserGetElement(i) as AppInput;

					if (input != null)
					{
						inputAddr = input.GenerateGetVariableName();

						bralatixData.AddBralatixSourceLine(tab, tempInputName + " += " + inputAddr);
					}
				}

				// Serial exits when the sum differs from InputCount and parallel exits when the
				// sum is 0; invert turns these back into the capture-state tests.
				if (switchMode.Text == "serialMode")
				{
					if (invert.Wert == false)
					{
						bralatixData.AddBralatixSourceLine(tab, "If( " + tempInputName + " != " + InputCount.ToString() + " )   //Serial Connection");
					}
					else
					{
						bralatixData.AddBralatixSourceLine(tab, "If( " + tempInputName + " == " + InputCount.ToString() + " )   //Serial Connection");
					}
				}
				else
				{
					if (invert.Wert == false)
					{
						bralatixData.AddBralatixSourceLine(tab, "If( " + tempInputName + " == 0 )   //Parallel Connection");
					}
					else
					{
						bralatixData.AddBralatixSourceLine(tab, "If( " + tempInputName + " >= 1 )   //Parallel Connection");
					}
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

					// With a single input, exits on 0, or on any value above 0 when invert is set.
					if (invert.Wert == false)
					{
						bralatixData.AddBralatixSourceLine(tab, "If( " + inputAddr + " == 0 )");
					}
					else
					{
						bralatixData.AddBralatixSourceLine(tab, "If( " + inputAddr + " > 0 )");
					}
				}
				else
				{
					error.AddError("Missing input Device", this);
					return false;
				}
			}

			bralatixData.AddBralatixSourceLine((byte)(tab + 2), "Exit()");

			bralatixData.AddBralatixSourceLine(tab, "EndIf");
			
			return true;
		}




		public override bool GenerateHelper_ExistSignalEventBralatix(string action)
		{
			return true;
		}


		public override bool GenerateHelper_StoreStaticInputState()
		{
			return true;
		}


		public override bool BralatixStateSupported()
		{
			return true;
		}


		/// <summary>
		/// Collects the input variables whose live values BralatixStateResult needs. The collection
		/// rules match the code generators: all AppInputs for several inputs, the first one for a
		/// single input. Returns null when there are no inputs.
		/// </summary>
		public override AppCheckBralatixStateHelper BralatixStateQuery()
		{
			AppInput input = null;

			if (InputCount == 0)
			{
				return null;
			}


			AppCheckBralatixStateHelper variables = new AppCheckBralatixStateHelper();

			if (InputCount > 1)
			{
				for (int i = 0; i < UserCount; i++)
				{
					input = UserGetElement(i) as AppInput;

					if (input != null)
					{
						string inputAddr = input.GenerateGetVariableName();
				
						variables.AddVariable(inputAddr);
					}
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
					string inputAddr = input.GenerateGetVariableName();
				
					variables.AddVariable(inputAddr);
				}
			}

			return variables;
		}
	
	
		/// <summary>
		/// Evaluates the condition off-line from the helper's values for the variables that
		/// BralatixStateQuery named, using the same tests as GenerateConditionCaptureState. It
		/// returns Aktiviert when the test holds, Deaktiviert otherwise, and an empty string with
		/// no inputs. Example: serial, not inverted, InputCount 2, values 1 and 1 give a sum of 2,
		/// which equals InputCount, so the result is Aktiviert.
		/// </summary>
		public override string BralatixStateResult(AppCheckBralatixStateHelper parBralatixStateHelper)
		{
			AppInput input = null;

			if (InputCount == 0)
			{
				return string.Empty;
			}


			int value=0;
			bool zustand=false;

			if (InputCount > 1)
			{
				for (int i = 0; i < UserCount; i++)
				{
					input = UserGetElement(i) as AppInput;

					if (input != null)
					{
						string inputAddr = input.GenerateGetVariableName();

						// Values are summed just as in the generated script, so the serial and
						// parallel tests below see the same total.
						value += parBralatixStateHelper.GetValue(inputAddr);
					}
				}

				if (switchMode.Text == "serialMode")
				{
					if (invert.Wert == false)
					{
						if (value == InputCount)
						{
							zustand=true;
						}
					}
					else
					{
						if (value != InputCount)
						{
							zustand=true;
						}
					}
				}
				else
				{
					if (invert.Wert == false)
					{
						if (value >= 1)
						{
							zustand=true;
						}
					}
					else
					{
						if (value == 0)
						{
							zustand=true;
						}
					}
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

				// With a single input but no AppInput user, zustand stays false and the result is
				// Deaktiviert.
				if (input != null)
				{
					string inputAddr = input.GenerateGetVariableName();

					value = parBralatixStateHelper.GetValue(inputAddr);

					if (invert.Wert == false)
					{
						if (value > 0)
						{
							zustand=true;
						}
					}
					else
					{
						if (value == 0)
						{
							zustand=true;
						}
					}
				}
			}

			if(zustand == true)
			{	
				return "Aktiviert";
			}
			else
			{
				return "Deaktiviert";
			}
		}
	}


}
