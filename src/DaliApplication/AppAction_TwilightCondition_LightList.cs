/*
 * Configures a twilight regulation action that drives a light control list from coupler light
 * sensors, and generates the Bralatix source and persistent setpoints for it. A static descriptor
 * list, built once by InitClass, defines each editable value with its editor range. Each instance
 * wraps these descriptors in valid-value fields, and FillDataItemDiscriptorList chooses which to
 * show from the reference mode and switch flags. Before generation, GenerateInit resets the
 * grouping state and GenerateResolveDependency lets one action absorb other twilight actions with
 * the same inputs. The absorbing action writes the shared sensor loop in GenerateAddEventList, and
 * each absorbed action adds only a reference copy and its own light control call through
 * HelperAddOnlyAction.
 */
using System;
using Common;
using Bralatix;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using DaliApplication.Forms;
using DaliCommunication;


namespace DaliApplication
{
	public class AppAction_TwilightCondition_LightList : AppAction
	{
		/// <summary>
		/// Shared by all instances and built once, so every instance's fields point at the same
		/// descriptors and editor limits.
		/// </summary>
		private static DataItemDiscriptorList dataItemList;

		/// <summary>
		/// Holds either "referenceLight" or "referenceSensor"; any other text follows the sensor
		/// branch in FillDataItemDiscriptorList, but is treated as neither mode during generation.
		/// </summary>
		public ValidString referenceMode;
		public ValidDouble referenceLightValue;
		public ValidDouble referenceSensorValue;
		public ValidDouble geometryFactor;
		public ValidDouble tolerance;
		/// <summary>
		/// Zero means "not calibrated": Check rejects it in reference-light mode and
		/// GetDataItemStringObject shows a no-calibration text instead of the number.
		/// </summary>
		public ValidDouble calibrateSensorValue;
		public ValidString fadeTime;
		public ValidBool lightOffEnabled;
		public ValidBool lightAutoOnEnabled;
		public ValidUInt32 switchOnDelay;
		public ValidUInt32 switchOffDelay;
		public ValidDouble level;

		/// <summary>
		/// Limits passed to the number editors; constMinTolerance also serves as the lower bound of
		/// referenceLightValue and as the default tolerance.
		/// </summary>
		const double constMinGeometryFactor = 1.0;
		const double constMaxGeometryFactor = 8.0;
		const double constMinTolerance = 10.0;
		const double constMaxTolerance = 90.0;
		const int conMinDelayTime = 0;
		const int conMaxDelayTime = 3600;


		/// <summary>
		/// Set by another twilight action during GenerateResolveDependency when this one shares its
		/// inputs; a set flag suppresses this action's own event list and ReStart line.
		/// </summary>
		public bool generateSubAction;

		/// <summary>
		/// Other twilight actions, light-list or relay, whose generated code is appended inside
		/// this action's sensor loop; null until the first match.
		/// </summary>
		ElementContainer generateSubList;


		[Browsable(false)]
		public override bool ExistDialog
		{
			// The dialog exists only when an application with a DALI unit is reachable, since the
			// calibration dialog needs that unit.
			get
			{
				AppApplication application = Application;
				if(application != null
						&& application.daliUnit != null)
				{
					return(true);
				}
				return(false);
			}
		}


		public static void InitClass()
		{
			// The guard makes repeated calls harmless; only the first call builds the list.
			if(dataItemList == null)
			{
				dataItemList = new DataItemDiscriptorList();
				// These first five descriptors get only a name and a width; the ones after them
				// carry resource texts, a category and an editor.
				dataItemList.list.Add(new DataItemDiscriptor("guid", 150));
				dataItemList.list.Add(new DataItemDiscriptor("titel", 150));
				dataItemList.list.Add(new DataItemDiscriptor("toString", 150));
				dataItemList.list.Add(new DataItemDiscriptor("referenceVariableArrayAddress", 150));
				dataItemList.list.Add(new DataItemDiscriptor("referenceVariableArraySize", 150));

				DataItemDiscriptor dataItemD = null;
				DataItemEditor_ListToString dataItemEditor = null;

				dataItemD = new DataItemDiscriptor("function", "IDS_Function", "IDS_C_Default", TypeTranslation.ByList);
				dataItemEditor = new DataItemEditor_ListToString(true);
				dataItemD.DataItemEditor = dataItemEditor;
				dataItemList.AddItem(dataItemD);

				dataItemD = new DataItemDiscriptor("referenceMode", "IDS_P_ReferenceMode", "IDS_C_Default", TypeTranslation.ByList);
				dataItemEditor = new DataItemEditor_ListToString(true);
				dataItemD.DataItemEditor = dataItemEditor;
				dataItemEditor.AddItem("referenceSensor", "IDS_V_ReferenceSensor");
				dataItemEditor.AddItem("referenceLight", "IDS_V_ReferenceLight");
				dataItemList.AddItem(dataItemD);

				dataItemD = new DataItemDiscriptor("referenceLightValue", "IDS_P_ReferenceLightValue", "IDS_C_Default", false);
				dataItemD.DataItemEditor = new DataItemEditor_Number(constMinTolerance, 100.0, DataItemEditor_Number.TypeResolution.Decimals_1, "%");
				dataItemList.list.Add(dataItemD);

				dataItemD = new DataItemDiscriptor("referenceSensorValue", "IDS_P_ReferenceSensorValue", "IDS_C_Default", false);
				dataItemD.DataItemEditor = new DataItemEditor_Number(0.5, 100.0, DataItemEditor_Number.TypeResolution.Decimals_1, "%");
				dataItemList.list.Add(dataItemD);

				dataItemD = new DataItemDiscriptor("geometryFactor", "IDS_P_GeometryFactor", "IDS_C_Default", false);
				dataItemD.DataItemEditor = new DataItemEditor_Number(constMinGeometryFactor, constMaxGeometryFactor, DataItemEditor_Number.TypeResolution.Decimals_1, null);
				dataItemList.list.Add(dataItemD);

				dataItemD = new DataItemDiscriptor("tolerance", "IDS_P_Tolerance", "IDS_C_Default", false);
				dataItemD.DataItemEditor = new DataItemEditor_Number(constMinTolerance, constMaxTolerance, DataItemEditor_Number.TypeResolution.Decimals_0, "%");
				dataItemList.list.Add(dataItemD);

				// The access right is read only once, when the static list is built, so the
				// read-only state of the calibration value does not follow later changes of access
				// for the life of the list.
				bool readOnly = !GlobalAccessValue.CheckAccess(AccessRight.ExpertI);
				dataItemD = new DataItemDiscriptor("calibrateSensorValue", "IDS_P_CalibrateSensorValue", "IDS_C_Calibration", readOnly);
				dataItemD.DataItemEditor = new DataItemEditor_Number(0.0, 100, DataItemEditor_Number.TypeResolution.Decimals_1, "%");
				dataItemList.list.Add(dataItemD);

				// Fade time and level are translated both by value and by list, so an entry can be
				// a listed name or a plain value.
				dataItemD = new DataItemDiscriptor("fadeTime", "IDS_P_FadeTime", "IDS_C_Default", TypeTranslation.Value | TypeTranslation.ByList);
				dataItemEditor = new DataItemEditor_ListToString(true);
				dataItemEditor.FillListForFadeTime();
				dataItemD.DataItemEditor = dataItemEditor;
				dataItemList.list.Add(dataItemD);

				dataItemD = new DataItemDiscriptor("lightOffEnabled", "IDS_P_LightOffEnabled", "IDS_C_Default", false);
				dataItemD.DataItemEditor = new DataItemEditor_Bool();
				dataItemList.list.Add(dataItemD);

				dataItemD = new DataItemDiscriptor("lightAutoOnEnabled", "IDS_P_LightAutoOnEnabled", "IDS_C_Default", false);
				dataItemD.DataItemEditor = new DataItemEditor_Bool();
				dataItemList.list.Add(dataItemD);

				dataItemD = new DataItemDiscriptor("switchOnDelay", "IDS_P_SwitchOnDelay", "IDS_C_Default", false);
				// Delays are edited as 0 to 3600 with minute resolution;
				// GenerateAddInitBralatix_Declaration later divides them by the sensor interval to
				// get loop counts.
				dataItemD.DataItemEditor = new DataItemEditor_Number(conMinDelayTime, conMaxDelayTime, DataItemEditor_Number.TypeResolution.Minute);
				dataItemList.list.Add(dataItemD);

				dataItemD = new DataItemDiscriptor("switchOffDelay", "IDS_P_SwitchOffDelay", "IDS_C_Default", false);
				dataItemD.DataItemEditor = new DataItemEditor_Number(conMinDelayTime, conMaxDelayTime, DataItemEditor_Number.TypeResolution.Minute);
				dataItemList.list.Add(dataItemD);

				dataItemD = new DataItemDiscriptor("level", "IDS_P_Level", "IDS_C_Default", TypeTranslation.Value | TypeTranslation.ByList);
				dataItemD.DataItemEditor = new DataItemEditor_Number(1, 100, DataItemEditor_Number.TypeResolution.Level, "%");
				dataItemList.list.Add(dataItemD);

				dataItemD = new DataItemDiscriptor("debugEventListName", "IDS_P_DebugEventListName", "IDS_C_Debug", true);
				dataItemList.list.Add(dataItemD);

				dataItemD = new DataItemDiscriptor("debugVariableArray", "IDS_P_DebugVariableArray", "IDS_C_Debug", true);
				dataItemList.list.Add(dataItemD);
			}
		}

		/// <summary>
		/// Sets defaults that start an action in reference-light mode at 80%, geometry 2.8,
		/// tolerance 10%, no calibration, switch-off delay 300 and level 100%; with calibration at
		/// 0, Check fails until the sensor is calibrated.
		/// </summary>
		public AppAction_TwilightCondition_LightList()
		{
			// Instances can be built before any explicit InitClass call, so the constructor builds
			// the shared list on demand.
			if(dataItemList == null)
			{
				InitClass();
			}

			xmlName = "AppAction_TwilightCondition_LightList";
			name = "IDS_N_ActionTwilightConditionLightList";

			// Each value is registered in dataItems so the base class can handle it generically;
			// the order of adds fixes the order in that collection.
			guid = new ValidString(dataItemList.GetDataItemByName("guid"), this);
			dataItems.Add(guid);

			titel = new ValidString(dataItemList.GetDataItemByName("titel"), this);
			dataItems.Add(titel);

			referenceMode = new ValidString(dataItemList.GetDataItemByName("referenceMode"), this);
			referenceMode.ValidText = "referenceLight";
			dataItems.Add(referenceMode);

			referenceLightValue = new ValidDouble(dataItemList.GetDataItemByName("referenceLightValue"), this);
			referenceLightValue.ValidWert = 80.0;
			dataItems.Add(referenceLightValue);

			referenceSensorValue = new ValidDouble(dataItemList.GetDataItemByName("referenceSensorValue"), this);
			referenceSensorValue.ValidWert = 20.0;
			dataItems.Add(referenceSensorValue);

			geometryFactor = new ValidDouble(dataItemList.GetDataItemByName("geometryFactor"), this);
			geometryFactor.ValidWert = 2.8;
			dataItems.Add(geometryFactor);

			tolerance = new ValidDouble(dataItemList.GetDataItemByName("tolerance"), this);
			tolerance.ValidWert = constMinTolerance;
			dataItems.Add(tolerance);

			calibrateSensorValue = new ValidDouble(dataItemList.GetDataItemByName("calibrateSensorValue"), this);
			calibrateSensorValue.ValidWert = 0.0;
			dataItems.Add(calibrateSensorValue);

			fadeTime = new ValidString(dataItemList.GetDataItemByName("fadeTime"), this);
			fadeTime.ValidText = "default";
			dataItems.Add(fadeTime);

			lightOffEnabled = new ValidBool(dataItemList.GetDataItemByName("lightOffEnabled"), this);
			lightOffEnabled.ValidWert = false;
			dataItems.Add(lightOffEnabled);

			lightAutoOnEnabled = new ValidBool(dataItemList.GetDataItemByName("lightAutoOnEnabled"), this);
			lightAutoOnEnabled.ValidWert = false;
			dataItems.Add(lightAutoOnEnabled);

			switchOnDelay = new ValidUInt32(dataItemList.GetDataItemByName("switchOnDelay"), this);
			switchOnDelay.ValidWert = 0;
			dataItems.Add(switchOnDelay);

			switchOffDelay = new ValidUInt32(dataItemList.GetDataItemByName("switchOffDelay"), this);
			switchOffDelay.ValidWert = 300;
			dataItems.Add(switchOffDelay);

			level = new ValidDouble(dataItemList.GetDataItemByName("level"), this);
			level.ValidWert = 100.0;
			dataItems.Add(level);
		}

		public override string TitelBase
		{
			get { return("ActTw"); }
		}

		/// <summary>
		/// Contributes descriptors only when deep lies in 1..deepMax; the base class is asked for
		/// its own entries in every case.
		/// </summary>
		public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
		{
			if(deep <= deepMax
					&& deep > 0)
			{
				// In default view, only entries relevant to the current settings appear: light
				// mode shows the light reference, tolerance, calibration and, for ExpertI users,
				// the geometry factor; sensor mode shows the sensor reference and, with auto-on,
				// the level; each delay shows only when its switch is on, and fade time when
				// either switch is on.
				if(onlyDefault)
				{
					DataItemDiscriptor dataItemD = null;

					dataItemD = GetDataItemDescriptorOtherActionConnection(dataItemList);
					if(dataItemD != null)
					{
						list.AddItem(dataItemD);
					}

					list.AddItem(dataItemList.GetDataItemByName("referenceMode"));
					if(referenceMode.Text == "referenceLight")
					{
						list.AddItem(dataItemList.GetDataItemByName("referenceLightValue"));
						if(GlobalAccessValue.CheckAccess(AccessRight.ExpertI))
						{
							list.AddItem(dataItemList.GetDataItemByName("geometryFactor"));
						}
						list.AddItem(dataItemList.GetDataItemByName("tolerance"));
					}
					else //referenceMode == "referenceSensor")
					{
						list.AddItem(dataItemList.GetDataItemByName("referenceSensorValue"));
					}
					list.AddItem(dataItemList.GetDataItemByName("lightOffEnabled"));
					if(lightOffEnabled.Wert)
					{
						list.AddItem(dataItemList.GetDataItemByName("switchOffDelay"));
					}
					list.AddItem(dataItemList.GetDataItemByName("lightAutoOnEnabled"));
					if(lightAutoOnEnabled.Wert)
					{
						list.AddItem(dataItemList.GetDataItemByName("switchOnDelay"));
					}
					if(referenceMode.Text != "referenceLight")
					{
						if(lightAutoOnEnabled.Wert)
						{
							list.AddItem(dataItemList.GetDataItemByName("level"));
						}
					}
					if(lightOffEnabled.Wert
							|| lightAutoOnEnabled.Wert)
					{
						list.AddItem(dataItemList.GetDataItemByName("fadeTime"));
					}
					if(referenceMode.Text == "referenceLight")
					{
						list.AddItem(dataItemList.GetDataItemByName("calibrateSensorValue"));
					}
				}
				else
				{
					// The full view adds every descriptor, including the debug and identity
					// entries, regardless of mode.
					list.AddList(dataItemList);
				}
			}

			base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
		}

		public override StringObject GetDataItemStringObject(DataItemDiscriptor discriptor)
		{
			if(discriptor != null)
			{
				// An invalid or zero calibration is shown as a "no calibration" text instead of
				// the number 0.
				if(discriptor.Name == "calibrateSensorValue")
				{
					if(!calibrateSensorValue.Valid
						|| calibrateSensorValue.Wert == 0.0)
					{
						return(new StringObject(Resource.GetString("IDS_I_NoCalibration")));
					}
				}
			}

			return(base.GetDataItemStringObject(discriptor));
		}

		public override string ToString()
		{
			return("TwilightCondition " + titel.Text);
		}

		/// <summary>
		/// Copies every setting into a fresh instance with a new GUID; the title is not copied and
		/// is set only when a copy extension is given.
		/// </summary>
		public override Element MakeClone(string parCopyExtension, Element parSystem)
		{
			AppAction_TwilightCondition_LightList newElement = new AppAction_TwilightCondition_LightList();
			newElement.guid.ValidText = Guid.NewGuid().ToString();
			newElement.referenceMode.SetValidString = referenceMode;
			newElement.referenceLightValue.SetValidDouble = referenceLightValue;
			newElement.referenceSensorValue.SetValidDouble = referenceSensorValue;
			newElement.geometryFactor.SetValidDouble = geometryFactor;
			newElement.tolerance.SetValidDouble = tolerance;
			newElement.calibrateSensorValue.SetValidDouble = calibrateSensorValue;
			newElement.fadeTime.SetValidString = fadeTime;
			newElement.lightOffEnabled.SetValidBool = lightOffEnabled;
			newElement.lightAutoOnEnabled.SetValidBool = lightAutoOnEnabled;
			newElement.switchOnDelay.SetValidUInt32 = switchOnDelay;
			newElement.switchOffDelay.SetValidUInt32 = switchOffDelay;
			newElement.level.SetValidDouble = level;

			if(parCopyExtension != null)
			{
				AppActionContainer actionContainer = null;
				// The title is changed through the target application's action container when
				// parSystem is an application, otherwise through this action's own container, so
				// the container can keep titles distinct.
				AppApplication application = parSystem as AppApplication;
				if(application != null)
				{
					actionContainer = application.actionContainer;
				}
				else
				{
					actionContainer = ActionContainer;
				}
				if(actionContainer != null)
				{
					actionContainer.ChangeTitel(newElement, StringUtil.MakeCopyString(Titel.Text, parCopyExtension));
				}
			}

			return(newElement);
		}

		/// <summary>
		/// Extends the base buttons with a calibration button and a preview button, creating the
		/// container when the base returned null.
		/// </summary>
		public override ButtonParameterContainer GetButtonParameterContainer()
		{
			ButtonParameterContainer buttonParameterContainer = base.GetButtonParameterContainer();

			AppApplication application = Application;
			if(application != null)
			{
				DaliUnit_BaseExtended daliUnit = application.daliUnit;
				// The calibration button needs an online adapter, line voltage present,
				// reference-light mode and a coupler sensor among the users whose connected device
				// is usable.
				if(daliUnit != null
					&& daliUnit.adapter != null
					&& daliUnit.adapter.isOnline.Wert
					&& daliUnit.daliUnitProperties.lineVoltage.Wert
					&& referenceMode.Text == "referenceLight")
				{
					AppInput_CouplerLightSensor couplerLightSensor = null;
					// The variable is reset to null at the end of each pass, so after the loop it
					// is non-null only when the break fired on a usable sensor.
					foreach(UserItem useritem in user)
					{
						couplerLightSensor = useritem.user as AppInput_CouplerLightSensor;
						if(couplerLightSensor != null)
						{
							DeviceTitel connectDeviceTitel = couplerLightSensor.ConnectDeviceTitel;
							if(connectDeviceTitel != null && connectDeviceTitel.CheckUsable())
							{
								break;
							}
						}
						couplerLightSensor = null;
					}

					if(couplerLightSensor != null)
					{
						if(buttonParameterContainer == null)
						{
							buttonParameterContainer = new ButtonParameterContainer();
						}
						string toolTip = Resource.GetString("IDS_Tt_SensorCalibration");
						Image image = Resource.GetBitmap("RegulationSetUpLight", "LibrarySyrovio");
						buttonParameterContainer.Add(toolTip, image, DlgButtonOpenRegulationLightDialog);
					}
				}
			}

			// The preview needs Evaluation access and a valid light reference, geometry factor and
			// non-zero calibration, because those values are handed to the preview form.
			if(GlobalAccessValue.CheckAccess(AccessRight.Evaluation)
				&& referenceMode.Text == "referenceLight"
				&& referenceLightValue.Valid
				&& calibrateSensorValue.Valid
				&& calibrateSensorValue.Wert > 0.0
				&& geometryFactor.Valid)
			{
				if(buttonParameterContainer == null)
				{
					buttonParameterContainer = new ButtonParameterContainer();
				}
				String toolTip = "Twilight Preview";
				Image image = Resource.GetBitmap("Button_PrintPreview", "LibrarySyrovio");
				buttonParameterContainer.Add(toolTip, image, DlgButtonOpenRegulationPreviewDialog);
			}

			return(buttonParameterContainer);
		}

		/// <summary>
		/// Opens the calibration form modally with the application's DALI unit and this action; it
		/// relies on Application being set, as checked when the button was offered.
		/// </summary>
		public void DlgButtonOpenRegulationLightDialog(Object sender, EventArgs e)
		{
			AppRegulationCalibrationForm form = new AppRegulationCalibrationForm();
			form.SetData(Application.daliUnit, Application, this);
			form.ShowDialog();
		}

		public void DlgButtonOpenRegulationPreviewDialog(Object sender, EventArgs e)
		{
			TwilightPreviewForm form = new TwilightPreviewForm();
			form.SetData(referenceLightValue.Wert, calibrateSensorValue.Wert, geometryFactor.Wert, tolerance.Wert);
			form.ShowDialog();
		}

		public override void ClearLightControlList()
		{
			lightControlList = null;
		}

		/// <summary>
		/// Links this action to a light control list; a list can own one twilight action, so a
		/// second one is refused with an error and false, leaving the first link in place.
		/// </summary>
		public override bool SetLightControlList(AppLightControlList parLightControlList, ErrorContainer parError)
		{
			Boolean result = false;

			if(parLightControlList.actionTwilight == null)
			{
				lightControlList = parLightControlList;
				lightControlList.actionTwilight = this;
				result = true;
			}
			else
			{
				parError.AddError("Doppelte Twilight!", this);
			}

			return(result);
		}

		/// <summary>
		/// Runs this action's own checks only in reference-light mode, then always runs the base
		/// check; a failure in any of them gives false, and every failure adds its own error when
		/// parError is given.
		/// </summary>
		public override bool Check(bool parIncludeDevices, ErrorContainer parError)
		{
			Boolean result = true;

			if(referenceMode.Text == "referenceLight")
			{
				if(!referenceLightValue.Valid
					|| !calibrateSensorValue.Valid
					|| calibrateSensorValue.Wert == 0.0)
				{
					if(parError != null)
					{
						parError.AddError(Resource.GetString("IDS_SensorValueInvalid"), "Invalid sensor reference value", this, GetConnectedInputRegionsString(), GetConnectedInputString());
					}
					result = false;
				}
				// The calibration must stay below the limit derived from reference and geometry;
				// for 80% and 2.8 the limit is 26.9, so a calibration of 30 fails here while 20
				// passes.
				double calibrateSensorValueLimit = HelperCalculateCalibratonValueLimit();
				if(calibrateSensorValue.Wert >= calibrateSensorValueLimit)
				{
					if(parError != null)
					{
						parError.AddError(Resource.GetString("IDS_E_OverflowTwilight"), "Reference values to high", this, GetConnectedInputRegionsString(), GetConnectedInputString());
					}
					result = false;
				}
			}

			if(!base.Check(parIncludeDevices, parError))
			{
				result = false;
			}

			return(result);
		}

		/// <summary>
		/// Must run before GenerateResolveDependency on every action, otherwise flags and sub lists
		/// from an earlier generation would remain.
		/// </summary>
		public override void GenerateInit()
		{
			generateSubAction = false;
			generateSubList = null;
		}

		/// <summary>
		/// An action already absorbed by another skips this, so when A and B share inputs and A
		/// runs first, A marks B and lists it, and B then adds nothing; which action becomes the
		/// master depends on container order.
		/// </summary>
		public override void GenerateResolveDependency()
		{
			if(!generateSubAction)
			{
				AppActionContainer actionContainer = ActionContainer;
				if(actionContainer != null)
				{
					for(int i = 0; i < actionContainer.Count; i++)
					{
						AppAction tmpAppAction = actionContainer.GetElement(i) as AppAction;
						if(tmpAppAction != null
							&& tmpAppAction != this)
						{
							if(tmpAppAction.XmlName == "AppAction_TwilightCondition_LightList"
								|| tmpAppAction.XmlName == "AppAction_TwilightCondition_Relay")
							{
								// Only actions with the same inputs share one sensor loop; the
								// match is both flagged as a sub action and collected here.
								if(CompareForSameInputs(tmpAppAction))
								{
									AppAction_TwilightCondition_LightList tmpAppActionTwilightCondition_LightList = tmpAppAction as AppAction_TwilightCondition_LightList;
									if(tmpAppActionTwilightCondition_LightList != null)
									{
										tmpAppActionTwilightCondition_LightList.generateSubAction = true;
									}
									else
									{
										AppAction_TwilightCondition_Relay tmpAppActionTwilightCondition_Relay = tmpAppAction as AppAction_TwilightCondition_Relay;
										if(tmpAppActionTwilightCondition_Relay != null)
										{
											tmpAppActionTwilightCondition_Relay.generateSubAction = true;
										}
									}

									if(generateSubList == null)
									{
										generateSubList = new ElementContainer();
									}

									generateSubList.Add(tmpAppAction);
								}
							}
						}
					}
				}
			}
		}

		public override string GenerateGetArrayName()
		{
			return("$global_" + StringUtil.Cleanup(titel.Text));
		}

		/// <summary>
		/// "SetpointArray" selects the persistent setpoint array, named from the title with an
		/// "_SP" suffix; any other name gives the global parameter array.
		/// </summary>
		public override string GenerateGetVariableName(string parActionName)
		{
			if(parActionName == "SetpointArray")
			{
				return("$persistent_" + StringUtil.Cleanup(titel.Text + "_SP"));
			}
			else
			{
				return(GenerateGetArrayName());
			}
		}

		public override string GenerateGetSignalEventListName()
		{
			return(StringUtil.Cleanup("ev_" + titel));
		}

		/// <summary>
		/// Declares the persistent setpoints and the initial content of the global parameter array;
		/// returns false with an error when the light reference is outside 0..100 exclusive, which
		/// is checked in both modes.
		/// </summary>
		public override bool GenerateAddInitBralatix_Declaration(BralatixData bralatixData, ref byte tab, ErrorContainer error)
		{
			string setpointArrayName = GenerateGetVariableName("SetpointArray");
			bralatixData.AddBralatixSourceLine(tab, "");
			bralatixData.AddBralatixSourceLine(tab, "//Twilight persistent: " + titel);
			// Reads the three setpoint entries into $global_Init in the generated code, in index
			// order 0, 1, 2.
			bralatixData.AddBralatixSourceLine(tab, "$global_Init = " + setpointArrayName + "[0]");
			bralatixData.AddBralatixSourceLine(tab, "$global_Init = " + setpointArrayName + "[1]");
			bralatixData.AddBralatixSourceLine(tab, "$global_Init = " + setpointArrayName + "[2]");

			Int16 refValue = 0;
			if(referenceMode.Text == "referenceLight")
			{
				// Scales a percentage to the Int16 range with truncation: a calibration of 50
				// gives 50*32767/100 = 16383.5, stored as 16383.
				refValue = (Int16)(calibrateSensorValue.Wert * 32767 / 100);
				bralatixData.persistentVariablesConfigContainer.SetVariableValue(setpointArrayName, 0, refValue);

				Int16 refLightValue = (Int16)Math.Round(referenceLightValue.Wert);
				bralatixData.persistentVariablesConfigContainer.SetVariableValue(setpointArrayName, 1, refLightValue);

				// The geometry factor is stored in sixteenths and truncated: 2.8 gives 44.8,
				// stored as 44; the editor maximum of 8 gives 128, which still fits in a byte.
				Byte geometryFactorInt = (Byte)(geometryFactor.Wert * 16);
				bralatixData.persistentVariablesConfigContainer.SetVariableValue(setpointArrayName, 2, geometryFactorInt);
			}
			else
			{
				// In sensor mode an invalid sensor reference leaves entry 0 at 0, and entries 1
				// and 2 are always 0.
				if(referenceSensorValue.Valid)
				{
					refValue = (Int16)(referenceSensorValue.Wert * 32767 / 100);
				}
				bralatixData.persistentVariablesConfigContainer.SetVariableValue(setpointArrayName, 0, refValue);
				bralatixData.persistentVariablesConfigContainer.SetVariableValue(setpointArrayName, 1, 0);
				bralatixData.persistentVariablesConfigContainer.SetVariableValue(setpointArrayName, 2, 0);
			}

			String arrayName = GenerateGetArrayName();

			bralatixData.AddBralatixSourceLine(tab, "");
			bralatixData.AddBralatixSourceLine(tab, "//Twilight-Liste: " + titel);
			bralatixData.AddBralatixSourceLine(tab, arrayName + "[0] = 0   //Default");

			// This check comes after the persistent values are stored and some lines are emitted,
			// so on failure those remain in bralatixData.
			if(!referenceLightValue.Valid
				|| referenceLightValue.Wert <= 0.0
				|| referenceLightValue.Wert >= 100.0)
			{
				error.AddError("ReferenceLightValue outside of range.", this);
				return(false);
			}
			// Entry 2 of the parameter array is made to point at the first setpoint entry in the
			// generated code.
			bralatixData.AddBralatixSourceLine(tab, "SetVariableAddress( " + arrayName + "[2], " + setpointArrayName + "[0] )");

			Byte dimmingValueForLevel = 0xF6; //min
			// Sensor mode uses the configured level when valid and otherwise keeps the default;
			// light mode always uses the light reference as the level.
			if(referenceMode.Text == "referenceSensor")
			{
				if(level.Valid)
				{
					dimmingValueForLevel = DaliUtil.InverseDimmkurvePercentToDali(level.Wert);
				}
			}
			else
			{
				dimmingValueForLevel = DaliUtil.InverseDimmkurvePercentToDali(referenceLightValue.Wert);
			}

			// The fade time code from GetDaliFadeTime goes into the high byte and the DALI level
			// into the low byte: a code of 3 with level 0xF6 gives 0x3F6.
			UInt16 valueLevelFadetime = (UInt16)((GetDaliFadeTime(fadeTime) << 8) | dimmingValueForLevel);
			bralatixData.AddBralatixSourceLine(tab, arrayName + "[3] = 0x" + valueLevelFadetime.ToString("X") + "   //level, fadeTime");

			bralatixData.AddBralatixSourceLine(tab, arrayName + "[5] = 1   //default enable");
			bralatixData.AddBralatixSourceLine(tab, arrayName + "[6] = 0   //on timer");
			bralatixData.AddBralatixSourceLine(tab, arrayName + "[7] = 0   //off timer");

			// The interval option is clamped to 1 when outside 1..20; delays are then turned into
			// loop counts with integer division, e.g. a switch-off delay of 300 at an interval of
			// 5 gives 60, and 7 at 5 gives 1.
			Byte twilightSensorInterval = Options.GetOptionByte("twilightSensorInterval");
			if(twilightSensorInterval < 1 || twilightSensorInterval > 20)
			{
				twilightSensorInterval = 1;
			}
			//twilightSensorInterval to loops
			UInt32 loopSwitchOn = switchOnDelay.Wert / twilightSensorInterval;
			bralatixData.AddBralatixSourceLine(tab, arrayName + "[8] = " + loopSwitchOn.ToString() + "  //on limit");
			UInt32 loopSwitchOff = switchOffDelay.Wert / twilightSensorInterval;
			bralatixData.AddBralatixSourceLine(tab, arrayName + "[9] = " + loopSwitchOff.ToString() + "  //off limit");

			// The tolerance, 10..90 from its editor, fills the low byte and switch and mode flags
			// are ORed above it: tolerance 10 with both switches in sensor mode gives 0x000A |
			// 0x100 | 0x200 | 0x2000 = 0x230A, printed with at least four hex digits.
			Int32 paramFlag = (Int32)tolerance.Wert;
			if(lightOffEnabled.Wert)
			{
				paramFlag = paramFlag | 0x00000100;
			}
			if(lightAutoOnEnabled.Wert)
			{
				paramFlag = paramFlag | 0x00000200;
			}
			if(referenceMode.Text == "referenceSensor")
			{
				paramFlag = paramFlag | 0x00002000;
			}

			bralatixData.AddBralatixSourceLine(tab, arrayName + "[10] = 0x" + paramFlag.ToString("X4") + "  //param");

			return(true);
		}

		/// <summary>
		/// Only a master action restarts its event list; absorbed actions run inside the master's
		/// loop.
		/// </summary>
		public override bool GenerateAddInitBralatix_Function(BralatixData bralatixData, ref byte tab, ErrorContainer error)
		{
			if(!generateSubAction)
			{
				String eventListName = GenerateGetSignalEventListName();
				bralatixData.AddBralatixSourceLine(tab, "ReStart( " + eventListName + " )");
			}
			return(true);
		}

		/// <summary>
		/// Writes the event list holding the periodic sensor loop; absorbed actions return true
		/// without writing anything, and a master without a light control list or without any
		/// connected coupler sensor fails with an error.
		/// </summary>
		public override bool GenerateAddEventList(BralatixData bralatixData, ErrorContainer error)
		{
			byte tab = 2;

			AppInput_CouplerLightSensor couplerLightSensor = null;
			DeviceTitel connectDeviceTitel = null;

			if(generateSubAction)
			{
				return(true);
			}

			List<AppHelperlSensorData> sensorContainer = new List<AppHelperlSensorData>();

			if(lightControlList == null)
			{
				error.AddError("No light output", "No light output", this, GetConnectedRegionsString(), GetConnectedOutputString());
				return(false);
			}

			String arrayNameOut = lightControlList.GenerateGetArrayName();

			// Each coupler sensor user with a connected device contributes its port, short address
			// and channel; the last argument records whether a real control instance exists.
			foreach(UserItem userItem in user)
			{
				couplerLightSensor = userItem.user as AppInput_CouplerLightSensor;
				if(couplerLightSensor != null)
				{
					connectDeviceTitel = couplerLightSensor.ConnectDeviceTitel;
					if(connectDeviceTitel != null)
					{
						bool flagRealInput = false;
						if(couplerLightSensor.RealControlInstance != null)
						{
							flagRealInput = true;
						}
						AppHelperlSensorData appDataCoupler = new AppHelperlSensorData(connectDeviceTitel.port.Wert, connectDeviceTitel.shortAddress.Wert, connectDeviceTitel.channel.Wert, flagRealInput);
						sensorContainer.Add(appDataCoupler);
					}
				}
			}
			if(sensorContainer.Count == 0)
			{
				error.AddError("No sensor in the twilight.", this);
				return(false);
			}

			String arrayName = GenerateGetArrayName();

			bralatixData.AddBralatixSourceLine(0, "");
			bralatixData.AddBralatixSourceLine(0, "");
			bralatixData.AddBralatixSourceLine(0, "//Twilight-Loop: " + titel);
			bralatixData.AddBralatixSourceLine(0, "EventList " + GenerateGetSignalEventListName());

			String arrayNameLoop = "$local_Twa_" + StringUtil.Cleanup(titel.Text);
			String arrayNameRef = arrayName + "[1]";

			// For two sensors this writes index 3, while the query sequence places sensor j at
			// index j*2, i.e. 0 and 2.
			int anzahlLocalTwa = sensorContainer.Count * 2 - 1;
			bralatixData.AddBralatixSourceLine(tab, arrayNameLoop + "[" + anzahlLocalTwa + "] = 0");

			bralatixData.AddBralatixSourceLine(tab, "");
			bralatixData.AddBralatixSourceLine(0, "Loop:");
			// Each pass of the loop queries all sensors, copies the result into entry 1 of this
			// action's array, then runs this action's light control list.
			HelperAddSensorQuerySequence(sensorContainer, bralatixData, tab, arrayNameRef, arrayNameLoop);
			bralatixData.AddBralatixSourceLine(tab, "LightControlListTwilight( " + arrayNameOut + "[] )");

			// Absorbed actions reuse the same sensor result and append their own copy and light
			// control call; the first one that fails stops generation with false.
			if(generateSubList != null)
			{
				for(int j = 0; j < generateSubList.Count; j++)
				{
					AppAction_TwilightCondition_LightList tmpTwilight = generateSubList[j] as AppAction_TwilightCondition_LightList;
					if(tmpTwilight != null)
					{
						if(!tmpTwilight.HelperAddOnlyAction(bralatixData, tab, arrayNameRef, error))
						{
							return(false);
						}
					}
					else
					{
						AppAction_TwilightCondition_Relay tmpTwilightRelay = generateSubList[j] as AppAction_TwilightCondition_Relay;
						if(tmpTwilightRelay != null)
						{
							if(!tmpTwilightRelay.HelperAddOnlyAction(bralatixData, tab, arrayNameRef, error))
							{
								return(false);
							}
						}
					}
				}
			}

			// Same clamp as in the declaration, here converted to milliseconds: an option of 5
			// gives Delay( 5000 ), so loop counts and delay agree.
			int twilightSensorInterval = Options.GetOptionByte("twilightSensorInterval");
			if(twilightSensorInterval < 1 || twilightSensorInterval > 20)
			{
				twilightSensorInterval = 1;
			}
			twilightSensorInterval *= 1000;
			bralatixData.AddBralatixSourceLine(tab, "Delay( " + twilightSensorInterval + " )");
			bralatixData.AddBralatixSourceLine(tab, "Jump( Loop )");
			bralatixData.AddBralatixSourceLine(0, "EndList");

			return(true);

		}

		//es müssen alle Sensoren die auf die Twilight entität wirken mit echter Adresse abgefragt werden.
		//nicht mit dem Virtuellen Kanal!
		private void HelperAddSensorQuerySequence(List<AppHelperlSensorData> parSensorContainer, BralatixData bralatixData, byte tab, string parResultVariable, string parSensorVariable)
		{
			AppHelperlSensorData appData = null;
			bool autoConfiguration = Application.autoConfiguration.Wert;
			// Each sensor is prepared, queried into its even slot and sent two three-byte frames;
			// the byte layout differs between IEC and other sensors.
			for(byte j = 0; j < parSensorContainer.Count; j++)
			{
				appData = parSensorContainer[j];
				if(appData != null)
				{
					String portSentence = AppUtil.PortToBralatixConst(appData.port);
					// The short address is shifted left one bit with the low bit set: address 5
					// gives 11.
					Byte sendAdress = (byte)((appData.address << 1) | 1);

					bralatixData.AddBralatixSourceLine(tab, "PrepareGroupSend( " + portSentence + ", 2 )");
					bralatixData.AddBralatixSourceLine(tab, "Query( " + portSentence + ", " + parSensorVariable + "[" + (j * 2) + "] )");
					if(appData.flagTypeIec)
					{
						bralatixData.AddBralatixSourceLine(tab, "Send3Byte( " + portSentence + ", " + sendAdress + ", " + appData.channel + ", 0x8C, 4 )  //IEC");
						bralatixData.AddBralatixSourceLine(tab, "Send3Byte( " + portSentence + ", " + sendAdress + ", " + appData.channel + ", 0x8D, 1 )  //IEC ");
					}
					else
					{
						bralatixData.AddBralatixSourceLine(tab, "Send3Byte( " + portSentence + ", " + sendAdress + ", 0xC1, " + appData.channel + ", 4 )");
						bralatixData.AddBralatixSourceLine(tab, "Send3Byte( " + portSentence + ", " + sendAdress + ", 0xC2, " + appData.channel + ", 1 )");
					}
				}
			}
			// After all queries, the replies are combined into the result variable; the sensor
			// count tells the generated call how many even slots to read.
			bralatixData.AddBralatixSourceLine(tab, "CopySensorReply( " + parResultVariable + ", " + parSensorVariable + "[], 15, " + parSensorContainer.Count + " )");
		}

		/// <summary>
		/// Called by a master action from inside its loop: copies the master's sensor result into
		/// this action's reference entry and runs this action's own light control list, failing
		/// when no list is linked.
		/// </summary>
		public bool HelperAddOnlyAction(BralatixData bralatixData, byte tab, String parResultVariable, ErrorContainer error)
		{
			if(lightControlList == null)
			{
				error.AddError("No light output", "No light output", this, GetConnectedRegionsString(), GetConnectedOutputString());
				return(false);
			}
			String arrayNameOut = lightControlList.GenerateGetArrayName();
			String arrayName = GenerateGetArrayName();
			String arrayNameRef = arrayName + "[1]";

			bralatixData.AddBralatixSourceLine(tab, "");
			bralatixData.AddBralatixSourceLine(tab, arrayNameRef + " = " + parResultVariable);
			bralatixData.AddBralatixSourceLine(tab, "LightControlListTwilight( " + arrayNameOut + "[] )");
			return(true);
		}

		/// <summary>
		/// Always false: this action raises no signal events of its own.
		/// </summary>
		public override bool GenerateHelper_ExistSignalEventBralatix(string action)
		{
			return(false);
		}

		/**********************************************************
			GenerationAddFunctionTypeId()
		**********************************************************/
		public override void GenerationAddFunctionTypeId(StringContainer parStringContainer)
		{
			if(parStringContainer != null)
			{
				parStringContainer.Add("regulation");
			}
		}

		/// <summary>
		/// True only when at least one user is a non-dummy input and, among the children, some
		/// entry is not a DALI group or is a group holding a non-dummy gear; with no qualifying
		/// input or no children it is false.
		/// </summary>
		public bool IsTwilightUsed()
		{
			Boolean result = false;
			for(int i = 0; i < UserCount; i++)
			{
				AppInput inputOutputList = UserGetElement(i) as AppInput;
				if(inputOutputList != null
						&& !inputOutputList.dummyDevice.Wert)
				{
					result = true;
					break;
				}
			}

			if(result)
			{
				for(int i = 0; i < Count; i++)
				{
					// Any child that is not a DALI group, including one that is not an output at
					// all, counts as used immediately.
					AppOutput_BLGroup groupDali = (GetElement(i) as AppOutput) as AppOutput_BLGroup;
					if(groupDali != null)
					{
						for(int j = 0; j < groupDali.Count; j++)
						{
							AppOutput_BLGear outputDali = groupDali.GetElement(j) as AppOutput_BLGear;
							if(outputDali != null
									&& !outputDali.dummyDevice.Wert)
							{
								return(true);
							}
						}
					}
					else
					{
						return(true);
					}
				}
			}

			return(false);
		}

		//temporär, um zu checken in den alten Dokumenten, ob in alten Dokumenten Regelungen angesprochen werden, welche nicht kalibriert sind
		public bool ExistRegulationSettings()
		{
			// Settings exist only when the calibration is valid and greater than zero.
			if(calibrateSensorValue.Valid
					&& calibrateSensorValue.Wert > 0.0)
			{
				return(true);
			}
			return(false);
		}

		//Berechnung wann das Ende der Sensormessung an die Kalibrierung kommt
		public double HelperCalculateCalibratonValueLimit()
		{
			double parRelativeBrightness = referenceLightValue.Wert;
			double geoFactor = geometryFactor.Wert;
			double result = 98.0 / (1.2 * parRelativeBrightness / 100.0 * (1.0 + geoFactor));
			return(Math.Round(result, 1));
		}
	}
}
