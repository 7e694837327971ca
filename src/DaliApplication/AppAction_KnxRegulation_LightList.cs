/*
 * Represents one KNX light-level regulation as an action whose settings are validated values bound
 * to a descriptor list shared by all instances, and turns those settings into Bralatix source
 * lines for a runtime regulation loop. InitClass builds the shared descriptors once, the
 * constructor binds each field to its descriptor with a default, and FillDataItemDiscriptorList
 * picks which ones the property grid shows, depending on access rights and other values. Two
 * dialogs, opened through button handlers, read or write calibrateSensorValue,
 * referenceRegulationValue and geometryFactor. Check gives warnings and errors for the
 * configuration. Code generation needs GenerateInit first, because it sets the flags that the
 * declaration and event-list methods read; GenerationAfterBralatixCompile then stores the compiled
 * address and size of the setpoint array.
 */
using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;

using System.ComponentModel;

using Common;
using Bralatix;

using DaliApplication.Forms;

namespace DaliApplication
{
	/*************************************************************************************************************************************************************************************/
	/*************************************************************************************************************************************************************************************/
	// AppAction_KnxRegulation_LightList
	/*************************************************************************************************************************************************************************************/
	/*************************************************************************************************************************************************************************************/
	public class AppAction_KnxRegulation_LightList : AppAction
	{
		/// <summary>
		/// Descriptors are shared by every instance and built on first use by InitClass. Changes to
		/// a descriptor, such as the ReadOnly flag set in FillDataItemDiscriptorList, therefore
		/// affect all instances.
		/// </summary>
		static DataItemDiscriptorList dataItemListClass = null;
		
		public ValidDouble			geometryFactor;						// Wert "Geometrie-Faktor"
		/// <summary>
		/// Edited in percent between constMinTolerance and constMaxTolerance. The declaration code
		/// scales it to 0..255 in the low byte of list element [5].
		/// </summary>
		public ValidDouble			tolerance;							// Wert "Hysterese"
		public ValidBool			lightOffEnabled;					// Wert "Ausschalten erlaubt"
		public ValidBool            lightAutoOnEnabled;                 // Wert "Automatisches einschalten in Hellaus-Pause"
		/// <summary>
		/// CheckDataItem caps text input at constMaxLightOffDelay. The raw number is written to
		/// list element [8].
		/// </summary>
		public ValidUInt32			lightOffDelay;						// Wert "Ausschaltverzögerung",
		/// <summary>
		/// After a dialog calibration this holds the sensor reading per 100 percent of
		/// referenceRegulationValue. Zero or invalid is treated as "no calibration" by the display,
		/// by Check and by ExistRegulationSettings.
		/// </summary>
		public ValidDouble			calibrateSensorValue;				// Wert "Messwert-Kalibration",
		/// <summary>
		/// Read only in ReadAttributeXml, which converts a stored positive value into
		/// referenceRegulationValue and a relative calibrateSensorValue, then clears it.
		/// </summary>
		public ValidDouble			referenceBallastLevel;				// Wert "Referenz-Busgerätewert",
		public ValidDouble			referenceRegulationValue;			// Wert "Solltwert für aktuellen KNX-Regelungslevel"
		public ValidString          sensorCombination;					// Wert "Verknüpfung mehrerer Sensoren" (avarage / minimal)
		/// <summary>
		/// Stays invalid until GenerationAfterBralatixCompile finds the setpoint array in the
		/// compiled variables. GenerateInit clears it at the start of every generation.
		/// </summary>
		public ValidUInt16          referenceVariableArrayAddress;		// Wert "Erste Variablenadresse im Pixelmap
		public ValidByte            referenceVariableArraySize;			// Wert "Gesamtanzahl an Pixelmap-Variablen in der Regelung"

		/// <summary>
		/// Set by GenerateInit from the captured functions. The declaration and event-list
		/// generation read it, so GenerateInit must run first.
		/// </summary>
		bool generationUseStoreSetpoint = false;
		/// <summary>
		/// True when the "sensorCalibration" function is captured. Either flag causes the
		/// calibration event list and the calibration array initialisation to be generated.
		/// </summary>
		bool generationUseCalibratin = false;


		// Consts
		const double constMinGeometryFactor = 1.0;
		/// <summary>
		/// Multiplied by 16 during generation, so this range becomes 16..128. The list entry clamps
		/// 128 to 127, but the setpoint entry does not.
		/// </summary>
		const double constMaxGeometryFactor = 8.0;
		/// <summary>
		/// Lower bound of the tolerance editor in percent. With the 255/100 scaling, 5 becomes 12.
		/// </summary>
		const double constMinTolerance = 5.0;
		/// <summary>
		/// Upper bound of the tolerance editor. 30 percent scales to 76, which still fits the low
		/// byte of the flag word.
		/// </summary>
		const double constMaxTolerance = 30.0;
		const uint constMinLightOffDelay = 0;
		/// <summary>
		/// Cap applied by CheckDataItem. Larger entered values are reduced to this before being
		/// formatted back to text.
		/// </summary>
		const uint constMaxLightOffDelay = 60 * 60;
		/*********************************************************************************************************************************************************************************/
		// public Functions
		/*********************************************************************************************************************************************************************************/
		/*********************************************************************************************************************************************************************************/
		// Config
		/*********************************************************************************************************************************************************************************/
		[Browsable(false)]
		public override bool ExistDialog
		{
			// The dialog exists only when the owning application and its daliUnit are both
			// present; a missing application alone is enough to return false.
			get
			{
				AppApplication application = Application;
				if (application != null && application.daliUnit != null) return true;
				return false;
			}
		}
		/********************************************************************************************************************************************************************************/
		public static void InitClass()
		{
			// The null guard makes repeated calls do nothing, so the constructor can call this
			// unconditionally on first construction.
			if (dataItemListClass == null)
			{
				DataItemDiscriptor tmp = null;
				DataItemEditor_ListToString editorList = null;

				// Descriptor names added here must match the GetDataItemByName lookups in the
				// constructor and in FillDataItemDiscriptorList.
				dataItemListClass = new DataItemDiscriptorList();
				dataItemListClass.list.Add(new DataItemDiscriptor("guid", 150));
				dataItemListClass.list.Add(new DataItemDiscriptor("titel", 150));
				dataItemListClass.list.Add(new DataItemDiscriptor("toString", 150));
				// These two are added only here and never in the onlyDefault branch, so they
				// appear only when the full list is requested.
				dataItemListClass.list.Add(new DataItemDiscriptor("referenceVariableArrayAddress", 150));   // Wert "Erste Variablenadresse im Pixelmap
				dataItemListClass.list.Add(new DataItemDiscriptor("referenceVariableArraySize", 150));		//Wert "Gesamtanzahl an Pixelmap-Variablen in der Regelung"
                tmp = new DataItemDiscriptor("function", "IDS_Function", "IDS_C_Default", TypeTranslation.ByList);
                editorList = new DataItemEditor_ListToString(true);
                tmp.DataItemEditor = editorList;
                dataItemListClass.AddItem(tmp);

                tmp = new DataItemDiscriptor("geometryFactor", "IDS_P_GeometryFactor", "IDS_C_Default", false);
                // Geometry factor editor with one decimal, bounded by the shared constants.
                tmp.DataItemEditor = new DataItemEditor_Number(constMinGeometryFactor, constMaxGeometryFactor, DataItemEditor_Number.TypeResolution.Decimals_1, null);
                dataItemListClass.list.Add(tmp);

                tmp = new DataItemDiscriptor("tolerance", "IDS_P_Tolerance", "IDS_C_Default", false);
                // Tolerance is edited as whole percent values.
                tmp.DataItemEditor = new DataItemEditor_Number(constMinTolerance, constMaxTolerance, DataItemEditor_Number.TypeResolution.Decimals_0, "%");
                dataItemListClass.list.Add(tmp);

                tmp = new DataItemDiscriptor("lightOffEnabled", "IDS_P_LightOffEnabled", "IDS_C_Default", false);
                tmp.DataItemEditor = new DataItemEditor_Bool();
                dataItemListClass.list.Add(tmp);

                tmp = new DataItemDiscriptor("lightAutoOnEnabled", "IDS_P_LightAutoOnEnabled", "IDS_C_Default", false);
                tmp.DataItemEditor = new DataItemEditor_Bool();
                dataItemListClass.list.Add(tmp);

                // No editor is attached to this descriptor. Input goes through the CheckDataItem
                // and SetDataItem overrides, and GetDataItemStringObject shows it as a time
                // string.
                tmp = new DataItemDiscriptor("lightOffDelay", "IDS_P_LightOffDelay", "IDS_C_Default", 75);
                dataItemListClass.AddItem(tmp);

                tmp = new DataItemDiscriptor("calibrateSensorValue", "IDS_P_CalibrateSensorValue", "IDS_C_Calibration", false);
                // The 0..5000 range matches the bounds used by Check and by the declaration code,
                // where only values strictly between 0 and 5000 count.
                tmp.DataItemEditor = new DataItemEditor_Number(0, 5000, DataItemEditor_Number.TypeResolution.Decimals_1, "Lux");
                dataItemListClass.list.Add(tmp);

                tmp = new DataItemDiscriptor("referenceBallastLevel", "IDS_P_ReferenceBallastLevel", "IDS_C_Calibration", false);
                // Kept as a descriptor so the stored value can still be read for conversion in
                // ReadAttributeXml.
                tmp.DataItemEditor = new DataItemEditor_Number(0, 400, DataItemEditor_Number.TypeResolution.Level, "%");
                dataItemListClass.list.Add(tmp);

                tmp = new DataItemDiscriptor("referenceRegulationValue", "IDS_ReferenceRegulationValue", "IDS_C_Default", false);
                // Range of the regulation reference in percent. Generation rounds it to a whole
                // number for setpoint element [1].
                tmp.DataItemEditor = new DataItemEditor_Number(10, 250, DataItemEditor_Number.TypeResolution.Level, "%");
                dataItemListClass.list.Add(tmp);

                tmp = new DataItemDiscriptor("sensorCombination", "IDS_P_SensorCombination", "IDS_C_Default", TypeTranslation.ByList);
                editorList = new DataItemEditor_ListToString(true);
                tmp.DataItemEditor = editorList;
                // These keys must match the text compared in HelperAddSensorQuerySequence. Any
                // value other than "MinimalValue" generates the average calculation.
                editorList.AddItem("averageValue", "IDS_V_AverageValue");
                editorList.AddItem("MinimalValue", "IDS_V_MinimalValue");
                dataItemListClass.AddItem(tmp);

               
                // The debug entries have no backing field in this class. Of them, only
                // debugVariableArraySetPoint is answered by GetDataItemStringObject here.
                tmp = new DataItemDiscriptor("debugEventListName", "IDS_P_DebugEventListName", "IDS_C_Debug", true);
                dataItemListClass.list.Add(tmp);

                tmp = new DataItemDiscriptor("debugVariableArray", "IDS_P_DebugVariableArray", "IDS_C_Debug", true);
                dataItemListClass.list.Add(tmp);

                tmp = new DataItemDiscriptor("debugVariableArraySetPoint", "IDS_P_DebugVariableArraySetPoint", "IDS_C_Debug", true);
                dataItemListClass.list.Add(tmp);
            }
		}
		/*********************************************************************************************************************************************************************************/
		// Construktor
		/*********************************************************************************************************************************************************************************/
		public AppAction_KnxRegulation_LightList() : base()
		{	
			// Ensures the shared descriptors exist before the lookups below. Each lookup name must
			// have been added in InitClass.
			if (dataItemListClass == null) InitClass();
			
            xmlName = "AppAction_KnxRegulation_LightList";
            name = "IDS_N_ActionRegulationLightList";
			
			// Each value is registered in dataItems with this action as owner, which is how the
			// base class reaches it by name.
			guid = new ValidString(dataItemListClass.GetDataItemByName("guid"), this); dataItems.Add(guid);
			titel = new ValidString(dataItemListClass.GetDataItemByName("titel"), this); dataItems.Add(titel);
			
			geometryFactor = new ValidDouble(dataItemListClass.GetDataItemByName("geometryFactor"), this);
			// Default 2.8 becomes 44 in the setpoint array, because 2.8 × 16 = 44.8 is truncated
			// by the byte cast.
			geometryFactor.ValidWert = 2.8; dataItems.Add(geometryFactor);
			
			tolerance = new ValidDouble(dataItemListClass.GetDataItemByName("tolerance"),this);
			// Default 10 percent becomes 25 in generation, because 10 × 255 / 100 = 25.5 is
			// truncated.
			tolerance.ValidWert = 10.0; dataItems.Add(tolerance);

			lightOffEnabled = new ValidBool(dataItemListClass.GetDataItemByName("lightOffEnabled"),this);
			// Off by default, so the light-off delay and auto-on options stay hidden in the
			// default list.
			lightOffEnabled.ValidWert = false; dataItems.Add(lightOffEnabled);

			lightAutoOnEnabled = new ValidBool(dataItemListClass.GetDataItemByName("lightAutoOnEnabled"), this);
			lightAutoOnEnabled.ValidWert = false; dataItems.Add(lightAutoOnEnabled);

			lightOffDelay = new ValidUInt32(dataItemListClass.GetDataItemByName("lightOffDelay"),this);
			// Default light-off delay, written unchanged to list element [8].
			lightOffDelay.ValidWert = 300; dataItems.Add(lightOffDelay);

			calibrateSensorValue = new ValidDouble(dataItemListClass.GetDataItemByName("calibrateSensorValue"),this);
			calibrateSensorValue.ValidWert = 0.0; dataItems.Add(calibrateSensorValue);

			referenceBallastLevel = new ValidDouble(dataItemListClass.GetDataItemByName("referenceBallastLevel"),this);
			// Starting cleared means ReadAttributeXml converts only a value that was actually read
			// from storage.
			referenceBallastLevel.Clear(); dataItems.Add(referenceBallastLevel);	// Wird nicht mehr verwendet!

			referenceRegulationValue = new ValidDouble(dataItemListClass.GetDataItemByName("referenceRegulationValue"),this);
			// With a calibration value this default gives the dialog a reference sensor value of
			// calibrateSensorValue × 0.8.
			referenceRegulationValue.ValidWert = 80; dataItems.Add(referenceRegulationValue);

			sensorCombination = new ValidString(dataItemListClass.GetDataItemByName("sensorCombination"), this);
			// Average is the default combination, which generates calculation type 0.
			sensorCombination.ValidText = "averageValue"; dataItems.Add(sensorCombination);

            // The address and size have no defaults and stay invalid until a compile fills them.
            referenceVariableArrayAddress = new ValidUInt16(dataItemListClass.GetDataItemByName("referenceVariableArrayAddress"), this);
            dataItems.Add(referenceVariableArrayAddress);

            referenceVariableArraySize = new ValidByte(dataItemListClass.GetDataItemByName("referenceVariableArraySize"), this);
            dataItems.Add(referenceVariableArraySize);

        }
		/**********************************************************************************************************************************/
		public override String TitelBase { get { return("ActKnxReg"); } }
		/**********************************************************************************************************************************/
		public override void SendMessage(ChangeMessage message)
		{
			// A change of calibrateSensorValue on this action also announces a change of the
			// "toString" item, so views showing that item are refreshed.
			if (message.element == this && message.type == TypeMessage.ChangeValue && message.name == "calibrateSensorValue")
			{
				SendChangeMessage("toString");
			}

			// Every message, including the one handled above, still goes to the base.
			base.SendMessage(message);
		}
		/********************************************************************************************************************************/
		public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
		{
			// Only depths from 1 to deepMax add this action's descriptors. Other depths leave the
			// list to the base call below.
			if (deep <= deepMax && deep > 0)
			{
				if (onlyDefault)
				{
					DataItemDiscriptor discriptor = null;

					// The descriptor for other action connections comes first, and only if one is
					// returned.
					discriptor = GetDataItemDescriptorOtherActionConnection(dataItemListClass);
					if (discriptor != null) list.AddItem(discriptor);

					list.AddItem(dataItemListClass.GetDataItemByName("referenceRegulationValue"));

					list.AddItem(dataItemListClass.GetDataItemByName("lightOffEnabled"));
					// The delay and auto-on options are shown only while light-off is enabled, and
					// they are re-evaluated on every fill.
					if (lightOffEnabled.Wert == true)
					{
						list.AddItem(dataItemListClass.GetDataItemByName("lightOffDelay"));
                        list.AddItem(dataItemListClass.GetDataItemByName("lightAutoOnEnabled"));
					}

					// Geometry factor requires ExpertI access, while tolerance requires the
					// higher-level check ExpertIII.
					if (GlobalAccessValue.CheckAccess(AccessRight.ExpertI)) list.AddItem(dataItemListClass.GetDataItemByName("geometryFactor"));
					if (GlobalAccessValue.CheckAccess(AccessRight.ExpertIII)) list.AddItem(dataItemListClass.GetDataItemByName("tolerance"));

					// Combining sensors matters only with more than one KNX light level input, so
					// the choice is hidden otherwise.
					if (UserCountOfXmlName("AppInput_KnxInputLightlevel") > 1)
					{
						list.AddItem(dataItemListClass.GetDataItemByName("sensorCombination"));
					}

					// ReadOnly is written on the shared descriptor, so the access check of the
					// most recent fill applies to every instance until the next one.
					discriptor = dataItemListClass.GetDataItemByName("calibrateSensorValue");
					if (GlobalAccessValue.CheckAccess(AccessRight.ExpertI))
					{
						discriptor.ReadOnly = false;
					}
					else
					{
						discriptor.ReadOnly = true;
					}
					list.AddItem(discriptor);						
				}
				else list.AddList(dataItemListClass);
			}
			
			// The base adds its own descriptors whatever the depth or mode.
			base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
		}
		/*********************************************************************************************************************************************************************************/
		/** 
		 * Gibt die für die Gui notwendigen String zurück.
		 *
		 * @param discriptor Identifikator des Wertes. 
		 * @return Übergebenen StringObject.
		 */
		public override StringObject GetDataItemStringObject(DataItemDiscriptor discriptor)
		{
			// A null descriptor returns null before the base is consulted.
			if (discriptor == null) return null;
			// Cases without an explicit return keep this base string.
			StringObject stringObject = base.GetDataItemStringObject(discriptor);

			switch (discriptor.Name)
			{
				case "calibrateSensorValue":
					// A valid, non-zero calibration keeps the base string. A zero or invalid value
					// is replaced by the "no calibration" text, so 0.0 never shows as a number.
					if (calibrateSensorValue.Valid && calibrateSensorValue.Wert != 0.0)
					{
						// nix tun
					}
					else
					{
						return new StringObject(Resource.GetString("IDS_I_NoCalibration"));
					}
					break;

				case "referenceBallastLevel":
					break;

				case "debugVariableArraySetPoint":

					// Shows the lower-cased setpoint array name, the same name used for the
					// persistent variables during generation.
					string tempName = GenerateGetVariableName("SetpointArray");
					if (tempName != null)
					{
						return new StringObject(tempName.ToLower());
					}
					return null;

				case "lightOffDelay":
					// Formatted with the same conversion CheckDataItem uses, so shown and entered
					// values share one time format; 300 is passed as the number 300.
					String tmp = StringUtil.NumberToTimeString(lightOffDelay.Wert);
					return new StringObject(tmp);
			}
			return stringObject;
		}

		/********************************************************************************************************************************************************************************/
		public override string ToString()
		{
			// The display text contains only a fixed prefix and the title text.
			return "KNX-Regulation " + titel.Text;
		}
		/*********************************************************************************************************************************************************************************/
		public override Element MakeClone(string parCopyExtension, Element parSystem)
		{
			// The new action starts with constructor defaults, so fields not copied below, such as
			// referenceBallastLevel, remain cleared.
			AppAction_KnxRegulation_LightList newAction = new AppAction_KnxRegulation_LightList();
			
			// Guid neu erzeugen
			Guid guid = Guid.NewGuid(); newAction.guid.ValidText = guid.ToString();
			
			// normale ValidWert 
			newAction.geometryFactor.SetValidDouble = geometryFactor;
			newAction.tolerance.SetValidDouble = tolerance;
			newAction.lightOffEnabled.SetValidBool = lightOffEnabled;
			newAction.lightAutoOnEnabled.SetValidBool = lightAutoOnEnabled;
			newAction.lightOffDelay.SetValidUInt32 = lightOffDelay;

			// Calibration and reference are copied together, because the dialog and generation
			// always interpret calibrateSensorValue relative to referenceRegulationValue.
			newAction.calibrateSensorValue.SetValidDouble = calibrateSensorValue;
			newAction.referenceRegulationValue.SetValidDouble = referenceRegulationValue;
			newAction.sensorCombination.SetValidString = sensorCombination;

			// The compiled address and size are copied even though a later GenerateInit clears
			// them again.
			newAction.referenceVariableArrayAddress.SetValidUInt16 = referenceVariableArrayAddress;
			newAction.referenceVariableArraySize.SetValidByte = referenceVariableArraySize;

			// Kopierebene extension dranhängen (Namen und Beschreibungen)
			if (parCopyExtension != null)
			{
				AppActionContainer tmp = null;
				// When parSystem is an application, the copy is titled through that application's
				// container; otherwise this action's own container is used.
				AppApplication application = (parSystem as AppApplication);
				if (application != null)
				{
					tmp = application.actionContainer;
				}
				else tmp =ActionContainer;
				
				// The title is set only when a copy extension is given and a container was found.
				// Without an extension the copy keeps its default title.
				if (tmp != null) tmp.ChangeTitel(newAction,StringUtil.MakeCopyString(Titel.Text, parCopyExtension));
			}
			
			return newAction;
		}
		/*********************************************************************************************************************************************************************************/
		public override ButtonParameterContainer GetButtonParameterContainer()
		{
			// May be null. A container is created below only if a button is actually added.
			ButtonParameterContainer buttonParameterContainer = base.GetButtonParameterContainer();

			try
			{
				if (Application != null)
				{
					// The calibration button is offered only when the unit's adapter is online,
					// line voltage is present, and at least one user of this action is a KNX
					// light-level input.
					DaliCommunication.DaliUnit_BaseExtended daliUnit = Application.daliUnit;
					// Button für Regelung einstellen
					if (daliUnit != null && daliUnit.adapter != null && daliUnit.adapter.isOnline.Wert == true && daliUnit.daliUnitProperties.lineVoltage.Wert == true)
					{
						AppInput_KnxInputLightlevel knxLightSensorInput = null;
						// Stops at the first user that is a KNX light-level input. If none
						// matches, the variable ends as null and no button is added.
						foreach (UserItem userItem in user)
						{
							knxLightSensorInput = userItem.user as AppInput_KnxInputLightlevel;
							if (knxLightSensorInput != null) break;
							knxLightSensorInput = null;
						}

						if (knxLightSensorInput != null)
						{
							if (buttonParameterContainer == null) buttonParameterContainer = new ButtonParameterContainer();
							String tmp = Resource.GetString("IDS_Tt_SensorCalibration");
							Image image = Resource.GetBitmap("RegulationSetUpLight", "LibrarySyrovio");
							// This button opens the KNX calibration form, not the DALI regulation
							// dialog defined below.
							buttonParameterContainer.Add(tmp, image, DlgButtonOpenRegulationLightDialog);
						}
					}
				}
			}
			catch { } // nichts tun

			// Any exception in the block above leaves whatever was added so far, possibly only the
			// base result.
			return buttonParameterContainer;
		}
		/*********************************************************************************************************************************************************************************/
		public void DlgButtonOpenRegulationDialog(object sender, EventArgs e)
		{
			// welche Leuchtmittel
				for (int i = 0; i < Count; i++)
				{
					// Any mired, RGB or RGBW mix output among this action's elements ends the
					// method with a message, before any connection check.
					AppOutput output = GetElement(i) as AppOutput;
					if (output != null)
					{
						if ((output.XmlName == "AppOutput_MiredMix") ||
							(output.XmlName == "AppOutput_RgbMix") ||
							(output.XmlName == "AppOutput_RgbwMix"))
						{
							MessageBox.Show(Resource.GetString("IDS_E_RegulationDialogNoUsable"));
							return;
						}
					}
				}
				
			// The form is created before the online check, so a failed check simply discards it.
			AppRegulationForm appRegulationForm = new AppRegulationForm();
			DaliCommunication.DaliUnit_BaseExtended daliUnit = Application.DaliUnit;
			
			if (daliUnit == null || daliUnit.IsOnline() == false)
			{
				MessageBox.Show(Resource.GetString("IDS_E_LostConnection"));
				return;
			}
			
			// If DALI voltage is not OK, the method returns without any message or dialog.
			if (daliUnit != null && daliUnit.IsDaliVoltageOk())
			{
				appRegulationForm.DaliUnit = daliUnit;
				appRegulationForm.Mode = AppRegulationForm.TypeMode.Regulation;
				DaliControlGear.ControlGearContainer controlGearContainer = new DaliControlGear.ControlGearContainer(daliUnit.daliPortContainer);
				
				int tmp = 0;
				bool[] excludeList = new bool[daliUnit.daliPortContainer.Count];
				// Collects the control gear for the dialog. The exclude list has one entry per
				// DALI port, and an empty result ends the method without a dialog.
				CollectControlGear(ref tmp, controlGearContainer, excludeList, true);
				if (controlGearContainer.Count > 0)
				{
					appRegulationForm.LocalGearContainerRegulation = controlGearContainer;
				}
				else
				{
					return;
				}
				
				DaliInputDevice.InputDeviceContainer inputDeviceContainer = new DaliInputDevice.InputDeviceContainer();
				
				int index = 0;
				// Walks coupler light-sensor users by increasing index until the lookup returns
				// null. Each one contributes the InputChannel of its connected device, if it has
				// one.
				while (true)
				{
					AppInput_CouplerLightSensor appInputCouplerLightSensor = UserGetElementByXmlName("AppInput_CouplerLightSensor", index) as AppInput_CouplerLightSensor;
					if (appInputCouplerLightSensor == null) break;
					
					DaliCommunication.DeviceTitel deviceTitel = appInputCouplerLightSensor.ConnectDeviceTitel;
					if (deviceTitel != null)
					{
						DaliInputDevice.InputChannel inputChannel = deviceTitel.UserGetElementByXmlName("InputChannel") as DaliInputDevice.InputChannel;
						if (inputChannel != null) inputDeviceContainer.Add(inputChannel);
					}
					index++;
				}
				
				// Without at least one input channel the dialog is not opened. The geometry factor
				// is passed only on this path.
				if (inputDeviceContainer.Count > 0)
				{
					appRegulationForm.LocalInputDeviceContainer = inputDeviceContainer;
					appRegulationForm.GeometrieFaktor = geometryFactor.Wert;
				}
				else
				{
					return;
				}
				
				
				// Converts the stored relative calibration back to an absolute reference. For
				// example, calibration 4.0 and reference 80 give a reference sensor value of 4.0 ×
				// 80 / 100 = 3.2 at ballast 80.
				if (calibrateSensorValue.Valid && referenceRegulationValue.Valid && (calibrateSensorValue.Wert > 0) && (referenceRegulationValue.Wert > 0))
				{
					appRegulationForm.Actual_referenceSensorValue =	calibrateSensorValue.Wert * referenceRegulationValue.Wert / 100;
					appRegulationForm.Actual_referenceBallastValue = referenceRegulationValue.Wert;
					appRegulationForm.Actual_referenceOk = true;
				}
				
				if (appRegulationForm.ShowDialog() == DialogResult.OK)
				{
					if (appRegulationForm.Result_referenceOk)
					{
						// Inverse of the conversion above: sensor 3.2 at ballast 80 gives 3.2 ×
						// 100 / 80 = 4.0. A ballast value of 0 with a positive reading gives
						// infinity and is rejected here.
						double sensortValue = appRegulationForm.Result_referenceSensorValue * 100 / appRegulationForm.Result_referenceBallastValue;
						if (sensortValue >= 100)
						{
							// On this rejection nothing is stored, including a geometry factor the
							// dialog may have returned.
							MessageBox.Show(Resource.GetString("IDS_I_InvalidCalibrationValue"));
							return;
						}
						
						calibrateSensorValue.ValidWert = sensortValue;
						referenceRegulationValue.ValidWert = appRegulationForm.Result_referenceBallastValue;
						
						// Clears the calibration of coupler sensors, leaving this action's
						// calibrateSensorValue as the calibration in use.
						for (int i = 0; i < UserCount; i++)
						{
							AppInput_CouplerLightSensor appInputLightSensor = UserGetElementByXmlName("AppInput_CouplerLightSensor", i) as AppInput_CouplerLightSensor;
							if (appInputLightSensor != null) appInputLightSensor.calibrateSensorValue.Clear();
						}
					}
					
					// The geometry factor is taken independently of whether the reference result
					// was accepted.
					if (appRegulationForm.Result_geometrieFactorOk) geometryFactor.ValidWert = appRegulationForm.Result_geometrieFactor;
					
					// The application is told about changed parameters only when the dialog
					// returned a reference or a geometry factor.
					if (appRegulationForm.Result_referenceOk || appRegulationForm.Result_geometrieFactorOk)
					{
						AppApplication appApplication = Application;
						if (appApplication != null) appApplication.ChangedParameter();
					}
					
					SendMessage(new ChangeMessage(this, TypeMessage.Update)); // Dialog neu öffnen
				}
			}
		}
		/*********************************************************************************************************************************************************************************/
		public void DlgButtonOpenRegulationLightDialog(object sender, EventArgs e)
		{
			// Only the online state is checked here. The KNX calibration form receives the unit,
			// the application and this action.
			if (Application.DaliUnit == null || Application.DaliUnit.IsOnline() == false)
			{
				MessageBox.Show(Resource.GetString("IDS_E_LostConnection"));
				return;
			}

			AppRegulationKnxCalibrationForm appRegulationForm = new AppRegulationKnxCalibrationForm();
			appRegulationForm.SetData(Application.daliUnit, Application, this);
			appRegulationForm.ShowDialog();
		}
		/********************************************************************************************************************************************************************************/
		public override bool CheckDataItem(string name, DataItemDiscriptor discriptor, ref string valueString, ref String parError)
		{
			// Only lightOffDelay is handled here; every other name is passed to the base check.
			if (name == "lightOffDelay")
			{
				uint tmp = 0;
				// If parsing fails, false is returned and valueString is left as entered.
				if (StringUtil.TimeStringToNumber(valueString, ref tmp))
				{
					if (tmp < 0) tmp = 0;
					// Values above the cap are reduced, so an entry parsing to 5400 becomes 3600
					// and is written back as time text.
					if (tmp > constMaxLightOffDelay) tmp = constMaxLightOffDelay;
					valueString = StringUtil.NumberToTimeString(tmp);
					return true;
				}
				return false;
			}

			return base.CheckDataItem(name, discriptor, ref valueString, ref parError);
		}
		/********************************************************************************************************************************************************************************/
		public override bool SetDataItem(string name, DataItemDiscriptor discriptor, ref string valueString, ref String parError)
		{
			uint tmp = 0;
			if (name == "lightOffDelay")
			{
				// Stores the parsed number without clamping. The cap is applied in CheckDataItem.
				if (StringUtil.TimeStringToNumber(valueString, ref tmp))
				{
					lightOffDelay.ValidWert = tmp;
					return true;
				}
				return false;
			}
			return base.SetDataItem(name, discriptor, ref valueString, ref parError);
		}
		/********************************************************************************************************************************************************************************/
		public override void ReadAttributeXml(XmlReader reader)
		{
			// The base reads the attributes first, so referenceBallastLevel holds the stored value
			// before the conversion below.
			base.ReadAttributeXml(reader);
			// The conversion runs only for a positive stored reference. It moves that value into
			// referenceRegulationValue and makes the calibration relative to it.
			if (referenceBallastLevel.Valid && referenceBallastLevel.Wert > 0)
			{
				referenceRegulationValue.ValidWert = referenceBallastLevel.Wert;

				// For example, calibration 25 and ballast 300 give 8.333…, which is stored as
				// 8.33. Calibration 50 and ballast 200 give 25.0, and results of 96 or more are
				// capped at 96.
				double calibration= 100 * calibrateSensorValue.Wert / referenceBallastLevel.Wert;
				if (calibration >= 96) calibration = 96;
				
				// Clearing makes the conversion happen once; a later save no longer holds the
				// reference, so the next read skips this block.
				referenceBallastLevel.Clear();                        // löschen der alten Referenz

				if (calibration < 15) calibrateSensorValue.ValidWert = Math.Round(calibration,2);
				else calibrateSensorValue.ValidWert = Math.Round(calibration,1);
			}
		}
		/********************************************************************************************************************************************************************************/
		public override void ClearLightControlList()
		{
			// Removes only this side of the link. The list's actionRegulation reference is not
			// touched here.
			lightControlList = null;
		}
		/********************************************************************************************************************************************************************************/
		public override bool SetLightControlList(AppLightControlList parLightControlList, ErrorContainer parError)
		{
			// A light control list accepts a single regulation. The first caller links both
			// directions, and any later one gets the "Doppelte Regelung!" error while the list
			// stays unchanged.
			if (parLightControlList.actionRegulation == null)
			{
				lightControlList = parLightControlList;
				lightControlList.actionRegulation = this;
				return true;
			}
			else
			{
				parError.AddError("Doppelte Regelung!",this);
				return false;
			}
		}
		/*********************************************************************************************************************************************************************************/
		/*********************************************************************************************************************************************************************************/
		public override bool Check(bool parIncludeDevices, ErrorContainer parError)
		{
			// Starts false and becomes true if any start or toggle regulation function is
			// captured.
			bool ok = false;
			
			ok |= CaptureIsFunctionSet("startRegulation");
			ok |= CaptureIsFunctionSet("startRegulationScaled");
			ok |= CaptureIsFunctionSet("toggleRegulation");
			ok |= CaptureIsFunctionSet("toggleRegulationScaled");

			bool ok2 = true;
			bool ballastFounded = false;
			bool defaultBehaviourOk = false;
			
			AppApplication application = Application;
			// An application default power-on of "goToLevel" lets gears set to "default" pass the
			// check below.
			if (application != null && application.defaultParameter.powerOnBehaviour.Text == "goToLevel") defaultBehaviourOk = true;
			
			// Every ballast gear in a BL group must power on to a level, either directly or by
			// inheriting a "goToLevel" application default. The first gear that fails ends both
			// loops.
			for (int i = 0; i < Count; i++)
			{
				Element element = GetElement(i);
				AppOutput_BLGroup blGroup = element as AppOutput_BLGroup;
				if (blGroup != null)
				{
					for (int j = 0; j < blGroup.Count; j++)
					{
						AppOutput_BLGear blGear = blGroup.GetElement(j) as AppOutput_BLGear;
						if (blGear != null)
						{
							ballastFounded = true;
							
							if (blGear.powerOnBehaviour.Text == "default")
							{
								if (defaultBehaviourOk == true) continue;
								
								ok2 = false;
								break;
							}
							else if (blGear.powerOnBehaviour.Text != "goToLevel")
							{
								ok2 = false;
								break;
							}
						}
					}
					
					if (ok2 == false) break;
				}
				
				// Mired mix outputs must be set to "goToLevel" directly; "default" is not accepted
				// for them.
				AppOutput_MiredMix miredMix = element as AppOutput_MiredMix;
				if (miredMix != null)
				{
					ballastFounded = true;
					if (miredMix.powerOnBehaviour.Text != "goToLevel")
					{
						ok2 = false;
						break;
					}
				}
			}
			
			// Without a start function, the regulation still counts as started when ballasts were
			// found, all of them power on to a level, and light-off is disabled or auto-on is
			// enabled.
			if (ballastFounded == true)
			{
				if (ok2 == true)
				{
					if (lightOffEnabled.Wert == false) ok = true;
					else if (lightAutoOnEnabled.Wert == true) ok = true;
				}
			}
			
			// Adds only a warning; checking continues.
			if (ok == false)
			{
				if (parError != null)
				{
					parError.AddWarning(Resource.GetString("IDS_E_RegulationNotStarted"), "Regulation will never be started", this, GetConnectedOutputRegionsString(), GetConnectedOutputString());
				}
			}
			
			// A missing or zero calibration is also only a warning.
			if (calibrateSensorValue.Valid == false || calibrateSensorValue.Wert == 0.0)
			{
				if (parError != null)
				{
					parError.AddWarning(Resource.GetString("IDS_E_NoCalibration"), "No regulation calibration parameter set.", this, GetConnectedOutputRegionsString(), GetConnectedOutputString());
				}
			}
			else if (calibrateSensorValue.Wert <= 0 || calibrateSensorValue.Wert >= 5000)
			{
				if (parError != null)
				{
					// A calibration at or above 5000 is an error and makes Check return false,
					// even when no error container was given.
					parError.AddError(Resource.GetString("IDS_E_InvalidCalibrationValue"), "Invalid sensor calibration value", this, GetConnectedRegionsString(), GetConnectedOutputString());
				}
				return false;
			}
			
			if (lightControlList != null)
			{
				// An unclear relation between regulation and ballasts is an error and makes Check
				// return false.
				if (lightControlList.CheckUnclearRegulationBallastRelation())
				{
					if (parError != null)
					{
						parError.AddError(null, "No clear regulation - ballast relation.", this, GetConnectedOutputRegionsString(), GetConnectedOutputString());
					}
					return false;
				}
			}
			
			// Reached when no error was found; warnings added above do not change the result.
			return true;
		}
		/*********************************************************************************************************************************************************************************/
		/*********************************************************************************************************************************************************************************/
		public override void GenerateInit()
		{
			// Records the captured functions for the later generation calls, which read only these
			// flags.
			if (CaptureIsFunctionSet("storeSetpoint")) generationUseStoreSetpoint = true;
			else generationUseStoreSetpoint = false;
			
			if (CaptureIsFunctionSet("sensorCalibration")) generationUseCalibratin = true;
			else generationUseCalibratin = false;
			
			// Cleared so they hold values only after GenerationAfterBralatixCompile fills them from the
			// current compile.
			referenceVariableArrayAddress.Clear();
			referenceVariableArraySize.Clear();
		}
		/*********************************************************************************************************************************************************************************/
		public override String GenerateGetArrayName()
		{
			// Name of this action's regulation list array, built from the cleaned title. Element
			// [1] receives the combined sensor value in the main event list.
			return "$global_" + StringUtil.Cleanup(titel.Text);
		}
		/*********************************************************************************************************************************************************************************/
		public override String GenerateGetVariableName(String parActionName)
		{
			switch (parActionName)
			{
				case "SetpointArray":
					// The setpoint array is persistent, with suffix _SP, while the calibration
					// array is global, with suffix _C. Any other requested name falls back to the
					// list array name.
					return "$persistent_" + StringUtil.Cleanup(titel.Text + "_SP");
					
				case "CalibrationArray":
				    return "$global_" + StringUtil.Cleanup(titel.Text + "_C");
			}
			return GenerateGetArrayName();
		}
		/*********************************************************************************************************************************************************************************/
		public override String GenerateGetSignalEventListName()
		{
			// Same name as the "default" and "Knx2byte" cases of the overload below, which the
			// main event list and list element [3] rely on.
			String tmp = "ev_" + titel?.ToString();
			return StringUtil.Cleanup(tmp);
		}
		public override String GenerateGetSignalEventListName(String action)
		{
			// A null action is treated as "default", and unrecognised actions fall through to the
			// same default name at the end.
			if (action == null) action = "default";

			if (action == "Knx2byte" || action == "default")
			{
				String tmp = "ev_" + titel?.ToString();
				return StringUtil.Cleanup(tmp);
			}
			else if (action == "takeSetPoint")
			{
				String tmp = "ev_SetPoint_" + titel?.ToString();
				return StringUtil.Cleanup(tmp);
			}
			else if (action == "calibration")
			{	
				String tmp = "ev_Calibration_" + titel?.ToString();
				return StringUtil.Cleanup(tmp);
			}
			else if (action == "regulationParameter")
			{
				// No event list name is returned for regulation parameters, so
				// GenerateHelper_ExistSignalEventBralatix reports this case to be handled as a signal
				// event.
				return null;
			}
			return StringUtil.Cleanup("ev_" + titel?.ToString());
		}
		/*********************************************************************************************************************************************************************************/
		public override bool GenerateAddInitBralatix_Declaration(BralatixData bralatixData, ref byte tab, ErrorContainer error)
		{
			String arrayName = GenerateGetArrayName();
			
			String setPointVarName = GenerateGetVariableName("SetpointArray");
			
			bralatixData.AddBralatixSourceLine(tab, "");
			bralatixData.AddBralatixSourceLine(tab, "//Regelung Sensorwerte: " + titel?.ToString());
			// The three setpoint elements used below are referenced in the source so that [0] to
			// [2] are declared.
			bralatixData.AddBralatixSourceLine(tab, "$global_Init = " + setPointVarName + "[0]");
			bralatixData.AddBralatixSourceLine(tab, "$global_Init = " + setPointVarName + "[1]");
			bralatixData.AddBralatixSourceLine(tab, "$global_Init = " + setPointVarName + "[2]");
			
			// Werte zuweisen
			if (calibrateSensorValue.Valid && calibrateSensorValue.Wert > 0 && calibrateSensorValue.Wert < 5000)
			{
				// The short cast truncates, so a calibration of 4.7 is stored as 4. A value
				// outside (0, 5000) or an invalid one stores 0 instead.
				bralatixData.persistentVariablesConfigContainer.SetVariableValue(setPointVarName, 0, (short)calibrateSensorValue.Wert);
			}
			else
			{
				bralatixData.persistentVariablesConfigContainer.SetVariableValue(setPointVarName, 0, 0);
			}
			
			// Math.Round with zero digits rounds halves to even, so 80.5 is stored as 80 and 81.5
			// as 82.
			short tmp = (short)Math.Round(referenceRegulationValue.Wert, 0);
			
			bralatixData.persistentVariablesConfigContainer.SetVariableValue(setPointVarName, 1, tmp);
			
			// Regelung gering variabel wird hier in die Setpoint-Array übergeben
			byte byteGeometryFactor = (byte)(geometryFactor.Wert * 16);
			
			// Setpoint [2] gets the byte value before the 127 clamp below, so a factor of 8.0
			// stores 128 here but 127 in list element [4].
			bralatixData.persistentVariablesConfigContainer.SetVariableValue(setPointVarName, 2, byteGeometryFactor);
			
			bralatixData.AddBralatixSourceLine(tab, "");
			bralatixData.AddBralatixSourceLine(tab, "//Regelungs-Liste: " + titel?.ToString());
			// The list layout is: [0] off, [1] the sensor result written by the event list, [2]
			// the address of setpoint [0], [3] the signal event list id, and [4] onward the
			// parameters.
			bralatixData.AddBralatixSourceLine(tab, arrayName + "[0] = 0   //Off");
			bralatixData.AddBralatixSourceLine(tab, "SetVariableAddress( " + arrayName + "[2], " + setPointVarName + "[0] )");
			
			String signalEventListName = GenerateGetSignalEventListName();
			bralatixData.AddBralatixSourceLine(tab, "SetEventListId( " + arrayName + "[3], " + signalEventListName + " )");
			
			// Only the value written to list element [4] is clamped, so 128 becomes 127.
			if (byteGeometryFactor > 127) byteGeometryFactor = 127;
			
			bralatixData.AddBralatixSourceLine(tab, arrayName + "[4] = " + byteGeometryFactor.ToString() + "   //G * 16");
			
			// The low byte is the tolerance scaled to 255, and bit 0x100 enables light-off. For
			// example, 10 percent gives 0x0019, 0x0119 with light-off, and 0x0319 when auto-on is
			// also set. The auto-on bit is never set without the light-off bit.
			ushort result = (ushort)(tolerance.Wert * 255 / 100);
			if (lightOffEnabled.Wert == true)
			{
				result |= 0x100;
				if (lightAutoOnEnabled.Wert == true) result |= 0x200;
			}
			bralatixData.AddBralatixSourceLine(tab, arrayName + "[5] = 0x" + result.ToString("X4") + "   //Flag + Tolerance (256%)");
			
			bralatixData.AddBralatixSourceLine(tab, arrayName + "[6] = 0   //Scale");
			bralatixData.AddBralatixSourceLine(tab, arrayName + "[7] = 0   //off counter");
			bralatixData.AddBralatixSourceLine(tab, arrayName + "[8] = " + lightOffDelay.Wert.ToString() + "  //off delay");

			// Calibration array elements [3] and [4] are initialised only when one of the two
			// event lists that use them will be generated.
			if (generationUseStoreSetpoint == true || generationUseCalibratin == true)
			{
				String generateGetVariableName = GenerateGetVariableName("CalibrationArray");
				bralatixData.AddBralatixSourceLine(tab, "");
				bralatixData.AddBralatixSourceLine(tab, generateGetVariableName + "[3] = -1   //only calibration");
				bralatixData.AddBralatixSourceLine(tab, generateGetVariableName + "[4] = 0    //light level");
			}
			
			return true;
		}
		/*********************************************************************************************************************************************************************************/
		/*********************************************************************************************************************************************************************************/
		
		public override bool GenerateExistInlineEventBralatix()
		{
			// Always reports inline event code, so the generator calls the method below for each
			// input.
			return true;
		}
		/*********************************************************************************************************************************************************************************/
		public override bool GenerateAddInlineEventBralatixSub(BralatixData bralatixData, ref byte tab, AppInput parInput, ErrorContainer error)
		{
			if (parInput != null)
			{
				// Only regulation parameter inputs produce lines. lightControlList must already be
				// linked through SetLightControlList, because it is dereferenced without a check.
				if (parInput.XmlName == "AppInput_RegulationParameter")
				{
					String tmpSetPointName = StringUtil.Cleanup("$local_rp_" + titel.Text);
					
					String tmpLightControlListName = lightControlList.GenerateGetArrayName();
					
					bralatixData.AddBralatixSourceLine(tab, "ReadSignalEvent( " + tmpSetPointName + " )");
					bralatixData.AddBralatixSourceLine(tab, "LightControlListRegulationSetParameter( " + tmpLightControlListName + "[], " + tmpSetPointName + " )");
					
					// A feedback send line is added only when the input is also a UDP regulation
					// parameter input.
					AppInput_UdpRegulationParameter tmppp = parInput as AppInput_UdpRegulationParameter;
					if (tmppp != null)
					{
						bralatixData.AddBralatixSourceLine(tab, "UdpSendFeedbackLightControlList( " + tmpLightControlListName + "[], " + tmppp.idName.Wert.ToString() + ", 7 )");
					}
				}
			}
			
			return true;
		}
		/*********************************************************************************************************************************************************************************/
		public override bool GenerateAddEventList(BralatixData bralatixData, ErrorContainer error)
		{
			// Indentation used for the body of each generated event list.
			byte tab = 2;
			AppInput_KnxInputLightlevel appInputLightSensor = null;
			
			// Without a linked light control list, nothing is emitted and generation fails.
			if (lightControlList == null)
			{
				error.AddError("No light output", "No light output", this, GetConnectedRegionsString(), GetConnectedOutputString());
				return false;
			}

			String arrayName = lightControlList.GenerateGetArrayName();
			
			ElementContainer sensorContainer = new ElementContainer();
			// Each KNX light-level user becomes one sensor. Its position in this container is also
			// its index in the repetition array.
			foreach (UserItem userItem in user)
			{
				appInputLightSensor = userItem.user as AppInput_KnxInputLightlevel;
				if (appInputLightSensor != null) sensorContainer.Add(appInputLightSensor);
			}
			
			if (sensorContainer.Count == 0)
			{
				error.AddError("No sensor in the regulation.", this);
				return false;
			}
			
			bralatixData.AddBralatixSourceLine(0, "");
			bralatixData.AddBralatixSourceLine(0, "");
			bralatixData.AddBralatixSourceLine(0, "//Regelungs-Action: " + titel?.ToString());
			bralatixData.AddBralatixSourceLine(0, "EventList " + GenerateGetSignalEventListName());
			
			String sensorRepetitionArrayName = "$global_Rep_" + StringUtil.Cleanup(titel.Text);
			
			// Writes the highest index the sensor query uses; with three sensors the line is "[2]
			// = 0".
			bralatixData.AddBralatixSourceLine(tab, sensorRepetitionArrayName + "[" + (sensorContainer.Count - 1).ToString() + "] = 0");
			bralatixData.AddBralatixSourceLine(tab, "");
			
			// The loop label that the Jump at the end of the list returns to.
			bralatixData.AddBralatixSourceLine(0, "Loop:");
			
			// If the case check fails, the lines already added stay in bralatixData and false is
			// returned.
			if (GenerateHelper_CheckCase(bralatixData, ref tab, error) == false) return false;
			
			String localArrayNameLevel = GenerateGetArrayName() + "[1]";
			// In the main loop the combined sensor value goes to list element [1], which the
			// regulation call then uses.
			HelperAddSensorQuerySequence(sensorContainer, bralatixData, tab, localArrayNameLevel, sensorRepetitionArrayName);
			
			bralatixData.AddBralatixSourceLine(tab, "LightControlListRegulation( " + arrayName + "[] )");
			
			bralatixData.AddBralatixSourceLine(tab, "Jump( Loop )");
			bralatixData.AddBralatixSourceLine(0, "EndList");
			
			String generateGetVariableName = GenerateGetVariableName("CalibrationArray");
			// Keeps the light level from before calibration, so the calibration list can restore
			// it at the end.
			String tmpLightVariableName = StringUtil.Cleanup("$global_" + titel?.ToString() + "_T");
			// The calibration list saves the level, measures at level 0 into C[1], measures at the
			// maximum level (kept in C[2]) into C[0], and then computes the setpoint. The
			// store-setpoint list starts it, which is why either flag generates it.
			if (generationUseCalibratin == true || generationUseStoreSetpoint == true)
			{
				// Kalibration
				tab = 2;
				bralatixData.AddBralatixSourceLine(0, "");
				bralatixData.AddBralatixSourceLine(0, "");
				bralatixData.AddBralatixSourceLine(0, "//Calibration: " + titel?.ToString());
				bralatixData.AddBralatixSourceLine(0, "EventList " + GenerateGetSignalEventListName("calibration"));
				
				bralatixData.AddBralatixSourceLine(tab, "LightControlListRegulationStartCalibration( " + arrayName + "[] )");
				bralatixData.AddBralatixSourceLine(tab, "LightControlListGetLevel( " + arrayName + "[], " + tmpLightVariableName + " )");
				bralatixData.AddBralatixSourceLine(tab, "LightControlListSetLevel( " + arrayName + "[], 0, 1 )");
				bralatixData.AddBralatixSourceLine(tab, "Delay( 3000 )");

				localArrayNameLevel = generateGetVariableName + "[1]";
				HelperAddSensorQuerySequence(sensorContainer, bralatixData, tab, localArrayNameLevel, sensorRepetitionArrayName);
				bralatixData.AddBralatixSourceLine(tab, "LightControlListGetMaxLevel( " + arrayName + "[], " + generateGetVariableName + "[2] )");
				bralatixData.AddBralatixSourceLine(tab, "LightControlListSetLevel( " + arrayName + "[], " + generateGetVariableName + "[2], 1 )");
				bralatixData.AddBralatixSourceLine(tab, "Delay( 3000 )");
				
				localArrayNameLevel = generateGetVariableName + "[0]";
				HelperAddSensorQuerySequence(sensorContainer, bralatixData, tab, localArrayNameLevel, sensorRepetitionArrayName);
				
				bralatixData.AddBralatixSourceLine(tab, "LightControlListRegulationCalculateSetPoint( " + arrayName + "[], " + generateGetVariableName + "[] )");

				String generateGetVariableNameSetpoint = GenerateGetVariableName("SetpointArray");
				
				// A negative setpoint [0] after the calculation makes the list level alternate
				// between two fixed values several times before the saved level is restored.
				bralatixData.AddBralatixSourceLine(tab, "If( " + generateGetVariableNameSetpoint + "[0] < 0 )");
				bralatixData.AddBralatixSourceLine(tab + 2, "LightControlListSetLevel( " + arrayName + "[], 84, 0 )");
				bralatixData.AddBralatixSourceLine(tab + 2, "Delay( 500 )");
				bralatixData.AddBralatixSourceLine(tab + 2, "LightControlListSetLevel( " + arrayName + "[], 254, 0 )");
				bralatixData.AddBralatixSourceLine(tab + 2, "Delay( 500 )");
				bralatixData.AddBralatixSourceLine(tab + 2, "LightControlListSetLevel( " + arrayName + "[], 84, 0 )");
				bralatixData.AddBralatixSourceLine(tab + 2, "Delay( 500 )");
				bralatixData.AddBralatixSourceLine(tab + 2, "LightControlListSetLevel( " + arrayName + "[], 254, 0 )");
				bralatixData.AddBralatixSourceLine(tab + 2, "Delay( 500 )");
				bralatixData.AddBralatixSourceLine(tab + 2, "LightControlListSetLevel( " + arrayName + "[], 84, 0 )");
				bralatixData.AddBralatixSourceLine(tab, "EndIf");
				
				bralatixData.AddBralatixSourceLine(tab, "LightControlListSetLevel( " + arrayName + "[], " + tmpLightVariableName + ", 1 )");
				
				bralatixData.AddBralatixSourceLine(tab, "LightControlListRegulationStopCalibration( " + arrayName + "[] )");
				bralatixData.AddBralatixSourceLine(0, "EndList");
			}
			
			// The setpoint list sets C[3] to -1, reads the current level into C[4], exits if it is
			// zero, measures into C[3], and then starts the calibration list.
			if (generationUseStoreSetpoint == true)
			{
				// Setpoint
				tab = 2;
				bralatixData.AddBralatixSourceLine(0, "");
				bralatixData.AddBralatixSourceLine(0, "");
				bralatixData.AddBralatixSourceLine(0, "//Setpoint: " + titel?.ToString());
				bralatixData.AddBralatixSourceLine(0, "EventList " + GenerateGetSignalEventListName("takeSetPoint"));
				
				bralatixData.AddBralatixSourceLine(tab, generateGetVariableName + "[3] = -1 "); // kalibration
				bralatixData.AddBralatixSourceLine(tab, "LightControlListGetLevel( " + arrayName + "[], " + generateGetVariableName + "[4] )");
				bralatixData.AddBralatixSourceLine(tab, "If( " + generateGetVariableName + "[4] == 0 )");
				bralatixData.AddBralatixSourceLine(tab + 2, "Exit()");
				bralatixData.AddBralatixSourceLine(tab, "EndIf");
				bralatixData.AddBralatixSourceLine(tab, "LightControlListRegulationStartCalibration( " + arrayName + "[] )");
				bralatixData.AddBralatixSourceLine(tab, "Delay( 2000 )");
				
				localArrayNameLevel = generateGetVariableName + "[3]";
				HelperAddSensorQuerySequence(sensorContainer, bralatixData, tab, localArrayNameLevel, sensorRepetitionArrayName);
				
				bralatixData.AddBralatixSourceLine(tab, "Start( " + GenerateGetSignalEventListName("calibration") + ")");
				bralatixData.AddBralatixSourceLine(0, "EndList");
			}
			
			return true;
		}
		/*********************************************************************************************************************************************************************************/
		private void  HelperAddSensorQuerySequence(ElementContainer parSensorContainer, BralatixData bralatixData, byte tab, String parVariableResult, String parSensorTempArray)
		{
			AppInput_KnxInputLightlevel appInputLightSensor = null;
			
			// Copies each sensor's variable into the repetition array at its container index;
			// entries that are not KNX light-level inputs are skipped.
			for (byte i = 0; i < parSensorContainer.Count; i++)
			{
				appInputLightSensor = parSensorContainer[i] as AppInput_KnxInputLightlevel;
				if (appInputLightSensor != null)
				{
					String tmp1 = appInputLightSensor.GenerateGetVariableName();
					bralatixData.AddBralatixSourceLine(tab, parSensorTempArray + "[" + i.ToString() + "] = " + tmp1);
				}
			}
			
			byte calculationType = 0; // for avarage value
			// Only the exact text "MinimalValue" selects type 1; any other text, including an
			// invalid value, generates type 0, the average.
			if (sensorCombination.Text == "MinimalValue") calculationType = 1; // for minimal value
			
			// One combining call per query writes the average or minimum of all copied sensor
			// values into the given result variable.
			bralatixData.AddBralatixSourceLine(tab, "KnxCopySensorValues( " + parVariableResult + ", " + parSensorTempArray + "[], " + parSensorContainer.Count.ToString() + ", " + calculationType.ToString() + " )");
		}
		/*********************************************************************************************************************************************************************************/
		public override bool GenerationAfterBralatixCompile(BralatixData bralatixData, ErrorContainer error)
		{
			int tmp = 0;
			// Looks up the same setpoint array name used in the declaration, so both must use
			// GenerateGetVariableName("SetpointArray").
			string referenceName = GenerateGetVariableName("SetpointArray");

			if (bralatixData != null)
			{
				// A negative result means the name was not found. The value then stays cleared
				// from GenerateInit.
				tmp = bralatixData.compileVariableContainer.GetAddressByName(referenceName);
				if (tmp >= 0) referenceVariableArrayAddress.ValidWert = (UInt16)tmp;
				tmp = bralatixData.compileVariableContainer.GetArraySizeByName(referenceName);
				// The size is stored as a byte, so it is only kept exactly for sizes up to 255.
				if (tmp >= 0) referenceVariableArraySize.ValidWert = (byte)tmp;
			}
			return true;
		}
		/*********************************************************************************************************************************************************************************/
		public override bool GenerateHelper_ExistSignalEventBralatix(String action)
		{
			// Only "regulationParameter" is reported as a signal event; this matches the overload
			// above, which returns no event list name for it.
			if (action == "regulationParameter") return true;

			return false;
		}
		/*********************************************************************************************************************************************************************************/
		public bool ExistRegulationSettings()
		{
			// Settings exist only when the calibration is valid and strictly positive, so 0 or a
			// negative value counts as none.
			if (calibrateSensorValue.Valid && calibrateSensorValue.Wert > 0) return true;
			return false;
		}
		/*********************************************************************************************************************************************************************************/
	}
}
