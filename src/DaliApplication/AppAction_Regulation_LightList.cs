/*
 * Represents one constant-light regulation action: its user-editable settings, its checks and the
 * Bralatix script it emits. A static descriptor list, built once by InitClass, is shared by every
 * instance, and each instance binds its Valid* fields to those descriptors in the constructor. The
 * editor, dialogs and checks read and write these fields. The generation methods turn them into
 * script text and persistent variable values. GenerateInit sets the flags that decide whether the
 * calibration and store-setpoint event lists are emitted, and GenerationAfterBralatixCompile later
 * reads back where the compiler placed the setpoint array.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Common;
using DaliApplication.Forms;
using DaliCommunication;
using DaliControlDevice;
using DaliControlGear;
using DaliInputDevice;
using Bralatix;

namespace DaliApplication
{
	public class AppAction_Regulation_LightList : AppAction
	{
		/// <summary>
		/// Shared by all instances and built only once. Any change made to a descriptor here, such
		/// as the ReadOnly flag set in FillDataItemDiscriptorList, affects every regulation action.
		/// </summary>
		static DataItemDiscriptorList dataItemListClass;

		/// <summary>
		/// Each Valid* field below is bound to the descriptor of the same name in the constructor.
		/// Its name must match the descriptor name, because the base data-item handling and
		/// SendMessage compare those names.
		/// </summary>
		public ValidDouble geometryFactor;
		public ValidDouble tolerance;
		public ValidBool   lightOffEnabled;
		public ValidBool   lightAutoOnEnabled;
		public ValidUInt32 lightOffDelay;
		public ValidBool   fastDimUp;
		public ValidDouble calibrateSensorValue;
		public ValidDouble referenceBallastLevel;
		public ValidDouble referenceRegulationValue;
		public ValidString sensorCombination;
		public ValidUInt16 referenceVariableArrayAddress;
		public ValidByte   referenceVariableArraySize;
		public ValidDouble levelMax;
		public ValidDouble levelMin;
		/// <summary>
		/// Set by GenerateInit when a storeSetpoint or sensorCalibration function is captured. The
		/// generation methods read both flags to decide whether to emit the calibration array lines
		/// and the extra event lists.
		/// </summary>
		bool               generationUseStoreSetpoint;
		bool               generationUseCalibratin;

		/// <summary>
		/// These bounds feed the number editors for geometry factor and tolerance.
		/// constMaxLightOffDelay also clamps the typed delay in CheckDataItem, so 4000 seconds
		/// becomes 3600.
		/// </summary>
		const double  constMinGeometryFactor = 1.0;
		const double  constMaxGeometryFactor = 8.0;
		const double  constMinTolerance      = 5.0;
		const double  constMaxTolerance      = 30.0;
		const UInt32  constMinLightOffDelay  = 0;
		const UInt32  constMaxLightOffDelay  = 3600;


		/// <summary>
		/// The dialog exists only when the action belongs to an application that has a DALI unit.
		/// Without a unit, the dialog buttons built in GetButtonParameterContainer could not reach
		/// any hardware.
		/// </summary>
		[Browsable(false)]
		public override bool ExistDialog
		{
			get
			{
				AppApplication application = Application;
				if (application != null && application.daliUnit != null)
					return true;
				else
					return false;
			}
		}


		/// <summary>
		/// Builds the class-wide descriptor list on first use; later calls do nothing because the
		/// list is no longer null. The constructor calls it as well, so creating an instance is
		/// enough to initialise the list.
		/// </summary>
		public static void InitClass()
		{
			if (dataItemListClass == null)
			{
				DataItemDiscriptor item = null;
				DataItemEditor_ListToString dataItemEditor = null;

				dataItemListClass = new DataItemDiscriptorList();

				// The first five descriptors carry no editor or category text. They exist so that
				// the constructor and the script generation can look up guid, titel, the display
				// name and the compiled array location by name.
				dataItemListClass.list.Add(new DataItemDiscriptor("guid", 150));
				dataItemListClass.list.Add(new DataItemDiscriptor("titel", 150));
				dataItemListClass.list.Add(new DataItemDiscriptor("toString", 150)); // Name for $R.. source
				dataItemListClass.list.Add(new DataItemDiscriptor("referenceVariableArrayAddress", 150));
				dataItemListClass.list.Add(new DataItemDiscriptor("referenceVariableArraySize", 150));

				// The function list editor gets no entries here. Only sensorCombination below is
				// given its two selectable values.
				item = new DataItemDiscriptor("function", "IDS_Function", "IDS_C_Default", TypeTranslation.ByList);
				dataItemEditor = new DataItemEditor_ListToString(true);
				item.DataItemEditor = dataItemEditor;
				dataItemListClass.AddItem(item);

				item = new DataItemDiscriptor("geometryFactor", "IDS_P_GeometryFactor", "IDS_C_Default", false);
				item.DataItemEditor = new DataItemEditor_Number(constMinGeometryFactor, constMaxGeometryFactor, DataItemEditor_Number.TypeResolution.Decimals_1);
				dataItemListClass.list.Add(item);

				item = new DataItemDiscriptor("tolerance", "IDS_P_Tolerance", "IDS_C_Default", false);
				item.DataItemEditor = new DataItemEditor_Number(constMinTolerance, constMaxTolerance, DataItemEditor_Number.TypeResolution.Decimals_0, "%");
				dataItemListClass.list.Add(item);

				item = new DataItemDiscriptor("lightOffEnabled", "IDS_P_LightOffEnabled", "IDS_C_Default", false);
				item.DataItemEditor = new DataItemEditor_Bool();
				dataItemListClass.list.Add(item);

				item = new DataItemDiscriptor("lightAutoOnEnabled", "IDS_P_LightAutoOnEnabled", "IDS_C_Default", false);
				item.DataItemEditor = new DataItemEditor_Bool();
				dataItemListClass.list.Add(item);

				// lightOffDelay has no number editor. It is entered as a time string and goes
				// through CheckDataItem and SetDataItem, and GetDataItemStringObject shows it as a
				// time string.
				item = new DataItemDiscriptor("lightOffDelay", "IDS_P_LightOffDelay", "IDS_C_Default", 75);
				dataItemListClass.AddItem(item);

				item = new DataItemDiscriptor("fastDimUp", "IDS_P_FastFadeUp", "IDS_C_Default", false);
				item.DataItemEditor = new DataItemEditor_Bool();
				dataItemListClass.list.Add(item);

				item = new DataItemDiscriptor("calibrateSensorValue", "IDS_P_CalibrateSensorValue", "IDS_C_Calibration", false);
				item.DataItemEditor = new DataItemEditor_Number(0, 200.0, DataItemEditor_Number.TypeResolution.Decimals_1, "%");
				dataItemListClass.list.Add(item);

				item = new DataItemDiscriptor("referenceBallastLevel", "IDS_P_ReferenceBallastLevel", "IDS_C_Calibration", false);
				item.DataItemEditor = new DataItemEditor_Number(0, 400.0, DataItemEditor_Number.TypeResolution.Level, "%");
				dataItemListClass.list.Add(item);

				item = new DataItemDiscriptor("referenceRegulationValue", "IDS_ReferenceRegulationValue", "IDS_C_Default", false);
				item.DataItemEditor = new DataItemEditor_Number(10.0, 250.0, DataItemEditor_Number.TypeResolution.Level, "%");
				dataItemListClass.list.Add(item);

				// The two keys stored in sensorCombination decide the combination byte passed to
				// CopySensorReply: "MinimalValue" gives 1, and anything else, including
				// "averageValue", gives 0.
				item = new DataItemDiscriptor("sensorCombination", "IDS_P_SensorCombination", "IDS_C_Default", TypeTranslation.ByList);
				dataItemEditor = new DataItemEditor_ListToString(true);
				item.DataItemEditor = dataItemEditor;
				dataItemEditor.AddItem("averageValue", "IDS_V_AverageValue");
				dataItemEditor.AddItem("MinimalValue", "IDS_V_MinimalValue");
				dataItemListClass.AddItem(item);

				item = new DataItemDiscriptor("levelMax", "IDS_P_LevelMax", "IDS_C_Default", false);
				item.DataItemEditor = new DataItemEditor_Number(1.0, 100.0, DataItemEditor_Number.TypeResolution.Level, "%");
				dataItemListClass.list.Add(item);

				item = new DataItemDiscriptor("levelMin", "IDS_P_LevelMin", "IDS_C_Default", false);
				item.DataItemEditor = new DataItemEditor_Number(1.0, 100.0, DataItemEditor_Number.TypeResolution.Level, "%");
				dataItemListClass.list.Add(item);

				// The three debug descriptors have no backing field. debugVariableArraySetPoint
				// gets its text from GetDataItemStringObject; the other two fall through to the
				// base lookup.
				item = new DataItemDiscriptor("debugEventListName", "IDS_P_DebugEventListName", "IDS_C_Debug", true);
				dataItemListClass.list.Add(item);

				item = new DataItemDiscriptor("debugVariableArray", "IDS_P_DebugVariableArray", "IDS_C_Debug", true);
				dataItemListClass.list.Add(item);

				item = new DataItemDiscriptor("debugVariableArraySetPoint", "IDS_P_DebugVariableArraySetPoint", "IDS_C_Debug", true);
				dataItemListClass.list.Add(item);
			}
		}


		/// <summary>
		/// Binds every Valid* field to its shared descriptor and registers it in dataItems, then
		/// sets the defaults: geometry factor 2.8, tolerance 10 %, delay 300 s, reference 80 %,
		/// average combination and levels 1 to 100 %.
		/// </summary>
		public AppAction_Regulation_LightList() : base()
		{
			if (dataItemListClass == null)
				InitClass();

			xmlName = "AppAction_Regulation_LightList";
			name = "IDS_N_ActionRegulationLightList";

			guid = new ValidString(dataItemListClass.GetDataItemByName("guid"), this);
			dataItems.Add(guid);

			titel = new ValidString(dataItemListClass.GetDataItemByName("titel"), this);
			dataItems.Add(titel);

			geometryFactor = new ValidDouble(dataItemListClass.GetDataItemByName("geometryFactor"), this);
			geometryFactor.ValidWert = 2.8; // Default value
			dataItems.Add(geometryFactor);

			tolerance = new ValidDouble(dataItemListClass.GetDataItemByName("tolerance"), this);
			tolerance.ValidWert = 10.0; // Default value
			dataItems.Add(tolerance);

			lightOffEnabled = new ValidBool(dataItemListClass.GetDataItemByName("lightOffEnabled"), this);
			lightOffEnabled.ValidWert = false;
			dataItems.Add(lightOffEnabled);

			lightAutoOnEnabled = new ValidBool(dataItemListClass.GetDataItemByName("lightAutoOnEnabled"), this);
			lightAutoOnEnabled.ValidWert = false;
			dataItems.Add(lightAutoOnEnabled);

			lightOffDelay = new ValidUInt32(dataItemListClass.GetDataItemByName("lightOffDelay"), this);
			lightOffDelay.ValidWert = 300; // 5 min
			dataItems.Add(lightOffDelay);

			fastDimUp = new ValidBool(dataItemListClass.GetDataItemByName("fastDimUp"), this);
			fastDimUp.ValidWert = false;
			dataItems.Add(fastDimUp);

			calibrateSensorValue = new ValidDouble(dataItemListClass.GetDataItemByName("calibrateSensorValue"), this);
			calibrateSensorValue.ValidWert = 0;
			dataItems.Add(calibrateSensorValue);

			referenceBallastLevel = new ValidDouble(dataItemListClass.GetDataItemByName("referenceBallastLevel"), this);
			// Left cleared. This field only gets a value from XML, and ReadAttributeXml converts
			// it into calibrateSensorValue and referenceRegulationValue and clears it again.
			referenceBallastLevel.Clear();
			dataItems.Add(referenceBallastLevel);

			referenceRegulationValue = new ValidDouble(dataItemListClass.GetDataItemByName("referenceRegulationValue"), this);
			referenceRegulationValue.ValidWert = 80; // Default value
			dataItems.Add(referenceRegulationValue);

			sensorCombination = new ValidString(dataItemListClass.GetDataItemByName("sensorCombination"), this);
			sensorCombination.ValidText = "averageValue"; // Default value
			dataItems.Add(sensorCombination);

			referenceVariableArrayAddress = new ValidUInt16(dataItemListClass.GetDataItemByName("referenceVariableArrayAddress"), this);
			dataItems.Add(referenceVariableArrayAddress);

			referenceVariableArraySize = new ValidByte(dataItemListClass.GetDataItemByName("referenceVariableArraySize"), this);
			dataItems.Add(referenceVariableArraySize);

			levelMax = new ValidDouble(dataItemListClass.GetDataItemByName("levelMax"), this);
			levelMax.ValidWert = 100.0;
			dataItems.Add(levelMax);

			levelMin = new ValidDouble(dataItemListClass.GetDataItemByName("levelMin"), this);
			levelMin.ValidWert = 1.0;
			dataItems.Add(levelMin);
		}


		/// <summary>
		/// Short prefix returned for this action type; it is presumably used by the base class when
		/// it builds default titles.
		/// </summary>
		public override string TitelBase
		{
			get { return "ActReg"; }
		}


		/// <summary>
		/// When this action's calibrateSensorValue changes, an extra change message for "toString"
		/// is sent first, so views bound to that item refresh as well. The original message is
		/// always passed on to the base afterwards.
		/// </summary>
		public override void SendMessage(ChangeMessage message)
		{
			if (message.element == this && message.type == TypeMessage.ChangeValue && message.name == "calibrateSensorValue")
				SendChangeMessage("toString"); // For debug position
			base.SendMessage(message);
		}


		/// <summary>
		/// Adds descriptors only when deep lies in 1..deepMax. With onlyDefault, it adds a filtered
		/// set that depends on access rights and current values; otherwise it adds the whole class
		/// list. The base class call runs in every case.
		/// </summary>
		public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
		{
			if (deep <= deepMax && deep > 0)
			{
				if (onlyDefault)
				{
					DataItemDiscriptor discriptor = null;
					bool ifSwarm = IfSwarm();

					// The connection descriptor comes first, and only if the base helper finds
					// one.
					discriptor = GetDataItemDescriptorOtherActionConnection(dataItemListClass);
					if (discriptor != null)
						list.AddItem(discriptor);

					list.AddItem(dataItemListClass.GetDataItemByName("referenceRegulationValue"));

					// Light-off and its dependent items are hidden for swarm setups. lightOffDelay
					// and lightAutoOnEnabled appear only when lightOffEnabled is already true, so
					// they stay hidden until light-off is switched on.
					if (!ifSwarm)
						list.AddItem(dataItemListClass.GetDataItemByName("lightOffEnabled"));

					if (lightOffEnabled.Wert)
					{
						list.AddItem(dataItemListClass.GetDataItemByName("lightOffDelay"));
						list.AddItem(dataItemListClass.GetDataItemByName("lightAutoOnEnabled"));
					}

					AppApplication application = Application;
					if (application != null && application.daliUnit != null)
					{
						// fastDimUp is offered to Evaluation users or when it is already on, so a
						// set value stays visible. In both cases the DALI unit must report
						// FastDimUp support.
						if (GlobalAccessValue.CheckAccess(AccessRight.Evaluation) || fastDimUp.Wert)
						{
							if (application.daliUnit.CheckIfFeatureSupported(TypeFeatureSupported.FastDimUp))
								list.AddItem(dataItemListClass.GetDataItemByName("fastDimUp"));
						}
					}

					if (GlobalAccessValue.CheckAccess(AccessRight.ExpertI))
						list.AddItem(dataItemListClass.GetDataItemByName("geometryFactor"));

					if (GlobalAccessValue.CheckAccess(AccessRight.ExpertIII))
						list.AddItem(dataItemListClass.GetDataItemByName("tolerance"));

					// levelMax and levelMin are shown to ExpertI users, or to anyone once they
					// differ from their defaults. For example, a levelMax of 90 is shown even
					// without expert rights, so a non-default limit is never hidden.
					if (GlobalAccessValue.CheckAccess(AccessRight.ExpertI) || levelMax.Wert < 100.0)
						list.AddItem(dataItemListClass.GetDataItemByName("levelMax"));

					if (GlobalAccessValue.CheckAccess(AccessRight.ExpertI) || levelMin.Wert > 1.0)
						list.AddItem(dataItemListClass.GetDataItemByName("levelMin"));

					// The combination choice only matters when more than one coupler light sensor
					// uses this action.
					if (UserCountOfXmlName("AppInput_CouplerLightSensor") > 1)
						list.AddItem(dataItemListClass.GetDataItemByName("sensorCombination"));

					// calibrateSensorValue is always listed, but it can be edited only with
					// ExpertI rights. The ReadOnly flag is set on the shared descriptor, so the
					// last call decides it for all instances.
					discriptor = dataItemListClass.GetDataItemByName("calibrateSensorValue");
					if (GlobalAccessValue.CheckAccess(AccessRight.ExpertI))
						discriptor.ReadOnly = false;
					else
						discriptor.ReadOnly = true;
					list.AddItem(discriptor);
				}
				else
					list.AddList(dataItemListClass);
			}

			base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
		}


		/// <summary>
		/// Overrides the displayed text for a few items and returns the base value for all others.
		/// A null descriptor gives null.
		/// </summary>
		public override StringObject GetDataItemStringObject(DataItemDiscriptor discriptor)
		{
			if (discriptor == null)
				return null;

			StringObject value = base.GetDataItemStringObject(discriptor);
			switch (discriptor.Name)
			{
				// Both calibration items show a "no calibration" text whenever
				// calibrateSensorValue is invalid or zero. The legacy referenceBallastLevel is
				// therefore never shown with a raw value unless a calibration is present.
				case "calibrateSensorValue":
				case "referenceBallastLevel":
					if (calibrateSensorValue.Valid && calibrateSensorValue.Wert != 0)
						return value;
					else
						return new StringObject(Resource.GetString("IDS_I_NoCalibration"));

				// Shows the lower-cased persistent setpoint array name, or null when no name is
				// generated.
				case "debugVariableArraySetPoint":
					{
						string variableName = GenerateGetVariableName("SetpointArray");
						if (variableName != null)
							return new StringObject(variableName.ToLower());
					}
					return null;

				// Shows the stored seconds as a time string; CheckDataItem and SetDataItem parse
				// that same format back.
				case "lightOffDelay":
					return new StringObject(StringUtil.NumberToTimeString(lightOffDelay.Wert));
			}

			return value;
		}


		public override string ToString()
		{
			return "Regulation " + titel.Text;
		}


		/// <summary>
		/// Creates a fresh instance with a new guid and copies the setting values. titel, guid and
		/// referenceBallastLevel are not copied. The clone gets a derived title only when
		/// parCopyExtension is not null.
		/// </summary>
		public override Element MakeClone(string parCopyExtension, Element parSystem)
		{
			AppAction_Regulation_LightList clone = new AppAction_Regulation_LightList();

			Guid g = Guid.NewGuid();
			clone.guid.ValidText = g.ToString();

			clone.geometryFactor.SetValidDouble = geometryFactor;
			clone.tolerance.SetValidDouble = tolerance;
			clone.lightOffEnabled.SetValidBool = lightOffEnabled;
			clone.lightAutoOnEnabled.SetValidBool = lightAutoOnEnabled;
			clone.lightOffDelay.SetValidUInt32 = lightOffDelay;
			clone.calibrateSensorValue.SetValidDouble = calibrateSensorValue;
			clone.referenceRegulationValue.SetValidDouble = referenceRegulationValue;
			clone.sensorCombination.SetValidString = sensorCombination;
			clone.referenceVariableArrayAddress.SetValidUInt16 = referenceVariableArrayAddress;
			clone.referenceVariableArraySize.SetValidByte = referenceVariableArraySize;
			clone.fastDimUp.SetValidBool = fastDimUp;
			clone.levelMax.SetValidDouble = levelMax;
			clone.levelMin.SetValidDouble = levelMin;
			
			// The title change goes through an action container: the one of parSystem when it is
			// an AppApplication, otherwise this action's own container. If neither is found, the
			// clone keeps its default title.
			if (parCopyExtension != null)
			{
				AppActionContainer actionContainer = null;
				AppApplication application = parSystem as AppApplication;

				if (application != null)
					actionContainer = application.actionContainer;
				else
					actionContainer = this.ActionContainer;

				if (actionContainer != null)
					actionContainer.ChangeTitel(clone, StringUtil.MakeCopyString(this.Titel.Text, parCopyExtension));
			}

			return clone;
		}
	
		
		/// <summary>
		/// Adds dialog buttons to the base container. Calibration and regulation buttons need an
		/// online adapter with line voltage and at least one usable coupler light sensor. The
		/// preview button needs Evaluation rights and a complete calibration. Any exception ends
		/// the building, and the container built so far is returned.
		/// </summary>
		public override ButtonParameterContainer GetButtonParameterContainer()
		{
			ButtonParameterContainer buttonParameterContainer = base.GetButtonParameterContainer();
			bool ifCalibrateSensor = false;

			// ifCalibrateSensor becomes true as soon as one user sensor has a control instance. In
			// that case the regulation dialog button is not offered.
			for (int i = 0; i < UserCount; i++)
			{
				AppInput_CouplerLightSensor inputCouplerLightSensor = UserGetElement(i) as AppInput_CouplerLightSensor;
				if (inputCouplerLightSensor != null)
				{
					if (inputCouplerLightSensor.RealControlInstance != null)
					{
						ifCalibrateSensor = true;
						break;
					}
				}
			}

			try
			{
				if (Application != null)
				{
					DaliUnit_BaseExtended daliUnit = Application.daliUnit;
					if (daliUnit != null && daliUnit.adapter != null && daliUnit.adapter.isOnline.Wert && daliUnit.daliUnitProperties.lineVoltage.Wert)
					{
						AppInput_CouplerLightSensor inputCouplerLightSensor = null;
						// Searches for the first coupler light sensor whose device title is
						// usable. Every iteration that does not break resets the variable to null,
						// so it is non-null after the loop only if a usable sensor was found.
						foreach (UserItem user in this.user)
						{
							inputCouplerLightSensor = user.user as AppInput_CouplerLightSensor;
							if (inputCouplerLightSensor != null)
							{
								DeviceTitel deviceTitel = inputCouplerLightSensor.ConnectDeviceTitel;
								if (deviceTitel != null && deviceTitel.CheckUsable())
									break;
							}

							inputCouplerLightSensor = null;
						}

						if (inputCouplerLightSensor != null)
						{
							if (buttonParameterContainer == null)
								buttonParameterContainer = new ButtonParameterContainer();

							// The regulation dialog button also needs ExpertIII rights. It appears
							// only when CollectControlGear marks no port as used and no
							// AppOutput_KnxLight is counted.
							if (!ifCalibrateSensor && GlobalAccessValue.CheckAccess(AccessRight.ExpertIII))
							{
								int countControlGear = 0;
								bool[] portUsed = new bool[daliUnit.daliPortContainer.Count];
								CollectControlGear(ref countControlGear, null, portUsed, true);

								bool existControlGear = false;
								if (portUsed != null)
								{
									for (int i = 0; i < portUsed.Length; i++)
									{
										if (portUsed[i])
										{
											existControlGear = true;
											break;
										}
									}
								}

								bool existOutputKnxLight = false;
								if (CountOfXmlName("AppOutput_KnxLight") > 0)
									existOutputKnxLight = true;

								if (!existControlGear && !existOutputKnxLight)
								{
									string titel = Resource.GetString("IDS_Tt_RegulationDialog");
									Image image = Resource.GetBitmap("Button_Config", "LibrarySyrovio");
									buttonParameterContainer.Add(titel, image, DlgButtonOpenRegulationDialog);
								}
							}

							// The sensor calibration button is added whenever a usable sensor
							// exists, whatever the rights.
							string titel_ = Resource.GetString("IDS_Tt_SensorCalibration");
							Image image_ = Resource.GetBitmap("RegulationSetUpLight", "LibrarySyrovio");
							buttonParameterContainer.Add(titel_, image_, DlgButtonOpenRegulationLightDialog);
						}
					}

					// The preview needs a valid reference value, a valid geometry factor and a
					// calibration above 0, because RegulationPreviewForm receives all three
					// values.
					if (GlobalAccessValue.CheckAccess(AccessRight.Evaluation))
					{
						if (referenceRegulationValue.Valid && calibrateSensorValue.Valid && calibrateSensorValue.Wert > 0 && geometryFactor.Valid)
						{
							string titel = "Regulation Preview";
							Image image = Resource.GetBitmap("Button_PrintPreview", "LibrarySyrovio");
							buttonParameterContainer.Add(titel, image, DlgButtonOpenRegulationPreviewDialog);
						}
					}
				}
			}
			catch
			{ }

			return buttonParameterContainer;
		}


		/// <summary>
		/// Opens the regulation form for the collected control gear and sensors, then writes the
		/// confirmed calibration and geometry factor back. The form is refused when any output is a
		/// colour-mix type. It returns silently when the voltage check fails or no gear or sensor
		/// is found.
		/// </summary>
		public void DlgButtonOpenRegulationDialog(object sender, EventArgs e)
		{
			for (int i = 0; i < Count; i++)
			{
				AppOutput output = GetElement(i) as AppOutput;
				if (output != null)
				{
					if (output.XmlName == "AppOutput_MiredMix" || output.XmlName == "AppOutput_RgbMix" || output.XmlName == "AppOutput_RgbwMix")
					{
						MessageBox.Show(Resource.GetString("IDS_E_RegulationDialogNoUsable"));
						return;
					}
				}
			}

			AppRegulationForm regulationForm = new AppRegulationForm();
			DaliUnit_BaseExtended daliUnit = Application.DaliUnit;
			double value = 0;

			// The connection is checked first, so a missing or offline unit gives a message box. A
			// failed DALI voltage check afterwards gives no message.
			if (daliUnit == null || daliUnit.IsOnline() == false)
			{
				MessageBox.Show(Resource.GetString("IDS_E_LostConnection"));
				return;
			}
			if (daliUnit != null && daliUnit.IsDaliVoltageOk() == true)
			{
				regulationForm.DaliUnit = daliUnit;
				regulationForm.Mode = AppRegulationForm.TypeMode.Regulation;

				ControlGearContainer localControlGearContainer = new ControlGearContainer(daliUnit.daliPortContainer);
				int countControlGear = 0;
				bool[] portUsed = new bool[daliUnit.daliPortContainer.Count];
				this.CollectControlGear(ref countControlGear, localControlGearContainer, portUsed, true);
				if (localControlGearContainer.Count > 0)
					regulationForm.LocalGearContainerRegulation = localControlGearContainer;
				else
					return;

				InputDeviceContainer inputDeviceContainer = new InputDeviceContainer();
				ControlInstanceContainer controlInstanceContainer = new ControlInstanceContainer();
				int index = 0;
				
				// Walks the coupler light sensors by increasing index until the lookup returns
				// null. A sensor with a real input channel goes into the input container. Only a
				// sensor without one contributes its control instance.
				while (true)
				{
					AppInput_CouplerLightSensor input = UserGetElementByXmlName("AppInput_CouplerLightSensor", index) as AppInput_CouplerLightSensor;
					if (input == null)
						break;

					InputChannel inputChannel = input.RealInputChannel;
					if (inputChannel != null)
					{
						inputDeviceContainer.Add(inputChannel);
					}
					else
					{
						ControlInstance controlInstance = input.RealControlInstance;

						if (controlInstance != null)
							controlInstanceContainer.Add(controlInstance);
					}

					index++;
				}
				
				if (inputDeviceContainer.Count > 0 || controlInstanceContainer.Count > 0)
				{
					regulationForm.LocalControlInstanceContainer = controlInstanceContainer;
					regulationForm.LocalInputDeviceContainer = inputDeviceContainer;

					regulationForm.GeometrieFaktor = geometryFactor.Wert;
				}
				else
					return;

				if (calibrateSensorValue.Valid && referenceRegulationValue.Valid && calibrateSensorValue.Wert > 0.0 && referenceRegulationValue.Wert > 0.0)
				{
					// Pre-loads the form with the current calibration as an absolute sensor value.
					// For example, calibration 40 and reference 80 give a reference sensor value
					// of 40 * 80 / 100 = 32 at ballast level 80.
					regulationForm.Actual_referenceSensorValue = (calibrateSensorValue.Wert * referenceRegulationValue.Wert) / 100.0;
					regulationForm.Actual_referenceBallastValue = referenceRegulationValue.Wert;
					regulationForm.Actual_referenceOk = true;
				}

				if (regulationForm.ShowDialog() == DialogResult.OK)
				{
					if (regulationForm.Result_referenceOk)
					{
						// Turns the form's result back into a calibration percentage, the inverse
						// of the pre-load. For example, sensor 30 at ballast 75 gives 30 * 100 /
						// 75 = 40. A result of 100 or more is rejected with a message, and nothing
						// is stored.
						value = (regulationForm.Result_referenceSensorValue * 100.0) / regulationForm.Result_referenceBallastValue;
						if (value >= 100.0)
						{
							MessageBox.Show(Resource.GetString("IDS_I_InvalidCalibrationValue"));
							return;
						}

						calibrateSensorValue.ValidWert = value;
						referenceRegulationValue.ValidWert = regulationForm.Result_referenceBallastValue;

						// After a new calibration is stored on the action, each user sensor's own
						// calibrateSensorValue is cleared, so only the action's value remains set.
						for (int i = 0; i < UserCount; i++)
						{
							AppInput_CouplerLightSensor inputCouplerLightSensor = UserGetElement(i) as AppInput_CouplerLightSensor;
							if (inputCouplerLightSensor != null)
								inputCouplerLightSensor.calibrateSensorValue.Clear();
						}
					}

					if (regulationForm.Result_geometrieFactorOk)
					{
						geometryFactor.ValidWert = regulationForm.Result_geometrieFactor;
					}

					// The application is marked as changed only when the form delivered a new
					// reference or geometry factor. The Update message below is sent after every
					// OK.
					if (regulationForm.Result_referenceOk || regulationForm.Result_geometrieFactorOk)
					{
						AppApplication application = Application;
						if (application != null)
							application.ChangedParameter();
					}

					SendMessage(new ChangeMessage(this, TypeMessage.Update));
					return;
				}
			}
		}


		/// <summary>
		/// Opens the calibration form for this action, with the application and its DALI unit,
		/// after a connection check. The form's result is not evaluated here.
		/// </summary>
		public void DlgButtonOpenRegulationLightDialog(object sender, EventArgs e)
		{
			if (Application.DaliUnit == null || Application.DaliUnit.IsOnline() == false)
			{
				MessageBox.Show(Resource.GetString("IDS_E_LostConnection"));
				return;
			}

			AppRegulationCalibrationForm regulationCalibrationForm = new AppRegulationCalibrationForm();
			regulationCalibrationForm.SetData(Application.daliUnit, Application, this);
			regulationCalibrationForm.ShowDialog();
		}


		/// <summary>
		/// Opens a preview with the current reference value, calibration and geometry factor.
		/// GetButtonParameterContainer only offers this button when all three are valid and the
		/// calibration is above 0.
		/// </summary>
		public void DlgButtonOpenRegulationPreviewDialog(object sender, EventArgs e)
		{
			RegulationPreviewForm regulationPreviewForm = new RegulationPreviewForm();
			regulationPreviewForm.SetData(referenceRegulationValue.Wert, calibrateSensorValue.Wert, geometryFactor.Wert);
			regulationPreviewForm.ShowDialog();
		}


		/// <summary>
		/// Only lightOffDelay is handled here. It accepts a time string, caps it at 3600 seconds
		/// and rewrites valueString in normalised time format. For example, an input worth 4000 s
		/// comes back as the time string for 3600. An unparsable string returns false.
		/// </summary>
		public override bool CheckDataItem(string name, DataItemDiscriptor discriptor, ref string valueString, ref string parError)
		{
			if (name == "lightOffDelay")
			{
				UInt32 value = 0;
				if (StringUtil.TimeStringToNumber(valueString, ref value))
				{
					if (value < 0)
						value = 0;

					if (value > constMaxLightOffDelay)
						value = constMaxLightOffDelay;

					valueString = StringUtil.NumberToTimeString(value);
				}
				else
					return false;

				return true;
			}

			return base.CheckDataItem(name, discriptor, ref valueString, ref parError);
		}


		/// <summary>
		/// Stores the parsed lightOffDelay without a range limit, since the 3600 cap is applied
		/// only in CheckDataItem. All other items go to the base class.
		/// </summary>
		public override bool SetDataItem(string name, DataItemDiscriptor discriptor, ref string valueString, ref string parError)
		{
			UInt32 index = 0;

			if (name == "lightOffDelay")
			{
				if (StringUtil.TimeStringToNumber(valueString, ref index))
				{
					lightOffDelay.ValidWert = index;
					return true;
				}
				else
					return false;
			}

			return base.SetDataItem(name, discriptor, ref valueString, ref parError);
		}


		public override void ReadAttributeXml(XmlReader reader)
		{
			base.ReadAttributeXml(reader);

			// Bei Versionsupdate von alter Kalibrierung auf neue umrechnen
			if (referenceBallastLevel.Valid && referenceBallastLevel.Wert > 0)
			{
				// The legacy ballast level becomes the new reference level. calibrateSensorValue
				// is rescaled to a percentage of that level. Example: calibration 20 at ballast
				// level 50 gives 20 * 100 / 50 = 40, and reference 50.
				referenceRegulationValue.ValidWert = referenceBallastLevel.Wert;

				double value = calibrateSensorValue.Wert * 100 / referenceBallastLevel.Wert;
				// The converted value is capped at 96. Clearing referenceBallastLevel afterwards
				// ensures the conversion runs only once for loaded data.
				if (value >= 96)
					value = 96;

				referenceBallastLevel.Clear();

				// Values below 15 keep two decimals, larger ones keep one. For example, 12.345
				// becomes 12.35 and 40.26 becomes 40.3.
				if (value < 15)
					calibrateSensorValue.ValidWert = Math.Round(value, 2);
				else
					calibrateSensorValue.ValidWert = Math.Round(value, 1);
			}
		}


		public override void ClearLightControlList()
		{
			lightControlList = null;
		}


		/// <summary>
		/// Links this action to a light control list only when the action is active. An inactive
		/// action returns true without linking. A list that already has a regulation causes an
		/// error and false, so each list carries at most one regulation.
		/// </summary>
		public override bool SetLightControlList(AppLightControlList parLightControlList, ErrorContainer parError)
		{
			if (this.ActionActivated == false)
				return true;

			if (parLightControlList.actionRegulation == null)
			{
				lightControlList = parLightControlList;
				lightControlList.actionRegulation = this;
				return true;
			}
			else
			{
				parError.AddError("Doppelte Regelung!", this);
				return false;
			}
		}
		 

		/// <summary>
		/// Collects warnings for a regulation that never starts, for a missing calibration and for
		/// a calibration above the geometry limit. It returns false only for an out-of-range
		/// calibration or an unclear regulation-ballast relation.
		/// </summary>
		public override bool Check(bool parIncludeDevices, ErrorContainer parError)
		{
			// Check if regulation is never started
			bool ExistRegulationStarted = false;
			// Starting counts as possible if any of the four start or toggle functions is
			// captured.
			ExistRegulationStarted |= CaptureIsFunctionSet("startRegulation");
			ExistRegulationStarted |= CaptureIsFunctionSet("startRegulationScaled");
			ExistRegulationStarted |= CaptureIsFunctionSet("toggleRegulation");
			ExistRegulationStarted |= CaptureIsFunctionSet("toggleRegulationScaled");


			// Check if exist an output without powerOnBehavior setPoint 
			bool positivCheck = true;
			// ioLight records that at least one BL gear or MiredMix output exists. positivCheck
			// stays true only while every such output powers on with "goToLevel".
			bool ioLight = false;
			bool defaultPowerOnBehaviour = false;
			{
				AppApplication application = this.Application;
				// A BL gear set to "default" counts as "goToLevel" only when the application
				// default is "goToLevel".
				if (application != null && application.defaultParameter.powerOnBehaviour.Text == "goToLevel")
					defaultPowerOnBehaviour = true;
			}

			for (int index = 0; index < Count; index++)
			{
				Element element = GetElement(index);

				AppOutput_BLGroup outputBLGroup = element as AppOutput_BLGroup;
				if (outputBLGroup != null)
				{
					for (int j = 0; j < outputBLGroup.Count; j++)
					{
						AppOutput_BLGear appOutput_BLGear = outputBLGroup.GetElement(j) as AppOutput_BLGear;
						if (appOutput_BLGear != null)
						{
							ioLight = true;
							// A "default" gear is skipped when the application default fits.
							// Otherwise the inner loop is left with positivCheck false, and the
							// check after it also leaves the outer loop.
							if (appOutput_BLGear.powerOnBehaviour.Text == "default")
							{
								if (defaultPowerOnBehaviour)
									continue;
								positivCheck = false;
								break;
							}
							if (appOutput_BLGear.powerOnBehaviour.Text != "goToLevel")
							{
								positivCheck = false;
								break;
							}
						}
					}

					if (positivCheck == false)
						break;
					continue;
				}

				// MiredMix outputs are compared directly with "goToLevel", so a "default" setting
				// on them fails the check.
				AppOutput_MiredMix appOutput_MiredMix = element as AppOutput_MiredMix;
				if (appOutput_MiredMix != null)
				{
					ioLight = true;
					if (appOutput_MiredMix.powerOnBehaviour.Text != "goToLevel")
					{
						positivCheck = false;
						break;
					}
				}
			}

			// If the outputs power on to a level, the regulation can start by itself unless
			// light-off is enabled without auto-on. Example: lightOffEnabled true and
			// lightAutoOnEnabled false leave the flag unchanged.
			if (ioLight)
			{
				if (positivCheck)
				{
					if (lightOffEnabled.Wert == false)
						ExistRegulationStarted = true;
					else if (lightAutoOnEnabled.Wert)
						ExistRegulationStarted = true;
				}
			}

			if (ExistRegulationStarted == false)
			{
				if (parError != null)
					parError.AddWarning(Resource.GetString("IDS_E_RegulationNotStarted"), "Regulation will never be started", this, GetConnectedOutputRegionsString(), GetConnectedOutputString());
			}

			// Check calibration
			if (calibrateSensorValue.Valid == false || calibrateSensorValue.Wert == 0)
			{
				if (parError != null)
					parError.AddWarning(Resource.GetString("IDS_E_NoCalibration"), "No regulation calibration parameter set.", this, GetConnectedOutputRegionsString(), GetConnectedOutputString());
			}
			else if (calibrateSensorValue.Wert <= 0 || calibrateSensorValue.Wert >= 90)
			{
				// Reached only when a nonzero calibration is set. Any value outside 0 to 90
				// exclusive is an error and returns at once, so the geometry and relation checks
				// below are skipped.
				if (parError != null)
					parError.AddError(Resource.GetString("IDS_E_InvalidCalibrationValue"), "Invalid sensor calibration value", this, GetConnectedRegionsString(), GetConnectedOutputString());
				return false;
			}

			// Warning if calibration is too high 
			// Daten auf Prozent des Sensorwert runden.
			double maxCalibration = Math.Round(97.0 / geometryFactor.Wert, 1);
			// The limit is 97 divided by the geometry factor, rounded to one decimal. With factor
			// 2.8 it is 34.6, so a calibration of 40 gives the reduce-sensor warning.
			if (calibrateSensorValue.Wert > maxCalibration)
			{
				if (parError != null)
				{
					string prearangedText = String.Format(Resource.GetString("IDS_E_ReduceSensorValue"), maxCalibration.ToString());
					parError.AddWarning(prearangedText, "Reduce sensor value below " + maxCalibration.ToString() + " %", this, GetConnectedRegionsString(), GetConnectedOutputString());
				}
			}

			// Check regulation-ballast relation
			if (lightControlList != null)
			{
				// This check runs only when SetLightControlList has linked a list. An unclear
				// relation is an error, and the check returns false.
				if (lightControlList.CheckUnclearRegulationBallastRelation())
				{
					if (parError != null)
						parError.AddError(null, "No clear regulation - ballast relation.", this, GetConnectedOutputRegionsString(), GetConnectedOutputString());
					return false;
				}
			}
			
			return true;
		}


		/// <summary>
		/// Records whether storeSetpoint and sensorCalibration are captured, for the generation
		/// methods. It clears the compiled array address and size; GenerationAfterBralatixCompile
		/// sets them again only if the compiler reports the array.
		/// </summary>
		public override void GenerateInit()
		{
			if (CaptureIsFunctionSet("storeSetpoint"))
				generationUseStoreSetpoint = true;
			else
				generationUseStoreSetpoint = false;

			if (CaptureIsFunctionSet("sensorCalibration"))
				generationUseCalibratin = true;
			else
				generationUseCalibratin = false;

			referenceVariableArrayAddress.Clear();
			referenceVariableArraySize.Clear();
		}


		/// <summary>
		/// Name of the global regulation list array. The emitted init lines fill its slots 0 to 10,
		/// and the loop writes the combined sensor result into slot 1.
		/// </summary>
		public override string GenerateGetArrayName()
		{
			return "$global_" + StringUtil.Cleanup(titel.Text);
		}


		/// <summary>
		/// SetpointArray is a persistent array (suffix _SP) that holds calibration, reference and
		/// geometry factor. CalibrationArray is a global array (suffix _C) used by the calibration
		/// lists. Any other action name gives the regulation list array.
		/// </summary>
		public override string GenerateGetVariableName(string parActionName)
		{
			switch (parActionName)
			{
				case "SetpointArray":
					return "$persistent_" + StringUtil.Cleanup(titel.Text + "_SP");

				case "CalibrationArray":
					return "$global_" + StringUtil.Cleanup(titel.Text + "_C");
			}

			return GenerateGetArrayName();
		}


		public override string GenerateGetSignalEventListName()
		{
			return StringUtil.Cleanup("ev_" + titel?.ToString());
		}


		/// <summary>
		/// A null action is treated as "default". Unknown actions also get the default list name.
		/// </summary>
		public override string GenerateGetSignalEventListName(string action)
		{
			if (action == null)
				action = "default";

			switch (action)
			{
				case "default":
					return StringUtil.Cleanup("ev_" + titel?.ToString());

				case "takeSetPoint":
					return StringUtil.Cleanup("ev_SetPoint_" + titel?.ToString());

				case "calibration":
					return StringUtil.Cleanup("ev_Calibration_" + titel?.ToString());

				case "regulationParameter":
					// Regulation parameters have no event list of their own. This matches
					// GenerateHelper_ExistSignalEventBralatix, which answers true only for this action.
					return null;
			}

			return StringUtil.Cleanup("ev_" + titel?.ToString());
		}


		/// <summary>
		/// Emits the init lines and persistent values for an active action; an inactive action
		/// emits nothing and returns true. The persistent setpoint array gets the calibration,
		/// reference level and geometry factor. The regulation list array gets its pointer, flag
		/// and limit slots.
		/// </summary>
		public override bool GenerateAddInitBralatix_Declaration(BralatixData bralatixData, ref byte tab, ErrorContainer error)
		{
			if (this.ActionActivated == false)
				return true;

			string variablePointer = GenerateGetArrayName();
			string variableParameter = GenerateGetVariableName("SetpointArray");

			// Start Parameter
			bralatixData.AddBralatixSourceLine(tab, "");
			bralatixData.AddBralatixSourceLine(tab, "//Regelung Sensorwerte: " + titel?.ToString());
			// Each $global_Init line references one slot of the persistent setpoint array; the
			// numeric values for these slots are set through persistentVariablesConfigContainer
			// below.
			bralatixData.AddBralatixSourceLine(tab, "$global_Init = " + variableParameter + "[0]"); // Sollwert Offset
			bralatixData.AddBralatixSourceLine(tab, "$global_Init = " + variableParameter + "[1]"); // Sollwert Referenz
			bralatixData.AddBralatixSourceLine(tab, "$global_Init = " + variableParameter + "[2]"); // Geometrie-Faktor

			// Calibration sensor value
			short value = 0;
			// Calibration percent is scaled so that 100 % maps to 32767 and truncated to short.
			// For example, 40 gives 40 * 32767 / 100 = 13106.8, which becomes 13106. No
			// calibration stores 0.
			if (calibrateSensorValue.Valid && calibrateSensorValue.Wert > 0)
				value = (short)(calibrateSensorValue.Wert * 32767.0 / 100.0);
			else
				value = 0;
			bralatixData.persistentVariablesConfigContainer.SetVariableValue(variableParameter, 0, value);

			// Regulation level (Referenz ballast level)
			short value1 = (short)Math.Round(referenceRegulationValue.Wert, 0);
			// The reference level is rounded to a whole number. For example, 80.4 is stored as 80.
			bralatixData.persistentVariablesConfigContainer.SetVariableValue(variableParameter, 1, value1);

			// Geometrie-Faktor (* 16)x
			byte value2 = (byte)(geometryFactor.Wert * 16);
			// The geometry factor is stored times 16 and truncated: 2.8 gives 44.8, which becomes
			// 44. This slot has no cap, unlike list slot 4 below.
			bralatixData.persistentVariablesConfigContainer.SetVariableValue(variableParameter, 2, value2);

			// Regelungsliste
			bralatixData.AddBralatixSourceLine(tab, "");
			bralatixData.AddBralatixSourceLine(tab, "//Regelungs-Liste: " + titel?.ToString());

			// Off statt [0]
			bralatixData.AddBralatixSourceLine(tab, variablePointer + "[0] = 0   //Off");

			// Pointer dali Variable
			bralatixData.AddBralatixSourceLine(tab, "SetVariableAddress( " + variablePointer + "[2], " + variableParameter + "[0] )");

			// Pointer EventList
			string eventListName = GenerateGetSignalEventListName();
			bralatixData.AddBralatixSourceLine(tab, "SetEventListId( " + variablePointer + "[3], " + eventListName + " )");

			// Geometriefaktor
			value2 = (byte)(geometryFactor.Wert * 16);
			// List slot 4 caps the scaled factor at 127. For example, the maximum factor 8.0 gives
			// 128, which is cut to 127, while 2.8 still gives 44.
			if (value2 > 127)
				value2 = 127;
			bralatixData.AddBralatixSourceLine(tab, variablePointer + "[4] = " + value2.ToString() + "   //G * 16");

			// Toleranz + ControlOn Flag
			bool existRegulationLimits = false;
			// Limits are written only when either bound differs from its default of 1 % or 100 %.
			// Flag bit 0x400 marks that slots 9 and 10 are present.
			if (levelMax.Wert != 100.0 || levelMin.Wert != 1.0)
				existRegulationLimits = true;
						
			// The low byte is the tolerance scaled so that 100 % is 255, truncated. 0x100 is set
			// for light-off, and 0x200 for auto-on only together with light-off. Example: 10 %
			// gives 25 = 0x19; with light-off and auto-on it becomes 0x0319.
			ushort regulationFlags = (ushort)(tolerance.Wert * 255.0 / 100.0);
			if (lightOffEnabled.Wert)
			{
				regulationFlags |= 0x100;
				if (lightAutoOnEnabled.Wert)
					regulationFlags |= 0x200;
			}
			if (existRegulationLimits)
				regulationFlags |= 0x400;
			bralatixData.AddBralatixSourceLine(tab, variablePointer + "[5] = 0x" + regulationFlags.ToString("X4") + "   //Flag + Tolerance (256%)");

			bralatixData.AddBralatixSourceLine(tab, variablePointer + "[6] = 0   //Scale");
			bralatixData.AddBralatixSourceLine(tab, variablePointer + "[7] = 0   //off counter");
			bralatixData.AddBralatixSourceLine(tab, variablePointer + "[8] = " + lightOffDelay.Wert.ToString() + "  //off delay");
			// Both limits are converted from percent to a byte level by
			// DaliUtil.InverseDimmkurvePercentToDali. levelMin goes into slot 9 and levelMax into
			// slot 10.
			if (existRegulationLimits)
			{
				byte limit = DaliUtil.InverseDimmkurvePercentToDali(levelMin.Wert);
				bralatixData.AddBralatixSourceLine(tab, variablePointer + "[9] = " + limit.ToString());
				limit = DaliUtil.InverseDimmkurvePercentToDali(levelMax.Wert);
				bralatixData.AddBralatixSourceLine(tab, variablePointer + "[10] = " + limit.ToString());
			}

			// The calibration array is initialised only when one of the calibration-related
			// functions is used, matching the extra event lists that GenerateAddEventList emits
			// for the same flags.
			if (generationUseStoreSetpoint || generationUseCalibratin)
			{
				string variableCalibration = GenerateGetVariableName("CalibrationArray");

				bralatixData.AddBralatixSourceLine(tab, "");
				bralatixData.AddBralatixSourceLine(tab, variableCalibration + "[3] = -1   //only calibration");
				bralatixData.AddBralatixSourceLine(tab, variableCalibration + "[4] = 0    //light level");
			}

			return true;
		}


		public override bool GenerateExistInlineEventBralatix()
		{
			return true;
		}


		/// <summary>
		/// Only AppInput_RegulationParameter inputs produce code. Their signal event is read into a
		/// local variable named after the title and applied to the linked list. The UDP variant
		/// also sends feedback with its idName. Other inputs, and an inactive action, emit nothing.
		/// </summary>
		public override bool GenerateAddInlineEventBralatixSub(BralatixData bralatixData, ref byte tab, AppInput parInput, ErrorContainer error)
		{
			if (this.ActionActivated == false)
				return true;

			if (parInput != null && parInput.XmlName == "AppInput_RegulationParameter")
			{
				string variableParameter = StringUtil.Cleanup("$local_rp_" + this.titel.Text);
				string variableRegulationList = lightControlList.GenerateGetArrayName();
				bralatixData.AddBralatixSourceLine(tab, "ReadSignalEvent( " + variableParameter + " )");
				bralatixData.AddBralatixSourceLine(tab, "LightControlListRegulationSetParameter( " + variableRegulationList + "[], " + variableParameter + " )");
				
				AppInput_UdpRegulationParameter udpRegulationParameter = parInput as AppInput_UdpRegulationParameter;
				if (udpRegulationParameter != null)
					bralatixData.AddBralatixSourceLine(tab, "UdpSendFeedbackLightControlList( " + variableRegulationList + "[], " + udpRegulationParameter.idName.Wert.ToString() + ", 7 )");
			}
			
			return true;
		}


		/// \brief Add action.
		/// 
		/// Add all event lists to the bralatix file
		public override bool GenerateAddEventList(BralatixData bralatixData, ErrorContainer error)
		{
			// An inactive action returns true and emits nothing. Without a linked light control
			// list it reports an error. The same happens when no sensor with a device title is
			// found.
			if (this.ActionActivated == false)
				return true;

			byte tab = 2;
			AppInput_CouplerLightSensor input;
			DeviceTitel deviceTitel;
			
			if (lightControlList == null)
			{
				error.AddError("No light output", "No light output", this, GetConnectedRegionsString(), GetConnectedOutputString());
				return false;
			}

			string lightControlListName = lightControlList.GenerateGetArrayName();
			List<AppHelperlSensorData> sensorContainer = new List<AppHelperlSensorData>();

			// One sensor entry is built for each coupler light sensor with a device title. The
			// entry takes the title's port, short address and channel, and is marked IEC when the
			// sensor has a control instance.
			foreach (UserItem user in this.user)
			{
				input = user.user as AppInput_CouplerLightSensor;
				if (input != null)
				{
					deviceTitel = input.ConnectDeviceTitel;
					if (deviceTitel != null)
					{
						bool flagTypeIec = false;
						if (input.RealControlInstance != null)
							flagTypeIec = true;

						AppHelperlSensorData sensorData = new AppHelperlSensorData(deviceTitel.port.Wert, deviceTitel.shortAddress.Wert, deviceTitel.channel.Wert, flagTypeIec);
						sensorContainer.Add(sensorData);
					}
				}
			}

			if (sensorContainer.Count == 0)
			{
				error.AddError("No sensor in the regulation.", this);
				return false;
			}

			// With auto-configuration, the last-listed sensor of each port gets four extra entries
			// at addresses +1 to +4. For example, sensors on port 0 at addresses 3 and 7 yield
			// extras 8 to 11 only. Entries appended at the end are not visited again, because the
			// loop runs downward.
			if (Application.autoConfiguration.Wert)
			{
				byte usedPort = 0;
				for (int i = sensorContainer.Count - 1; i >= 0; i--)
				{
					if ((usedPort & (1 << sensorContainer[i].port)) == 0)
					{
						for (byte j = 1; j < 5; j++)
						{
							AppHelperlSensorData sensorData = new AppHelperlSensorData(sensorContainer[i].port, (byte)(sensorContainer[i].address + j), sensorContainer[i].channel);
							sensorContainer.Add(sensorData);
						}

						// usedPort is one bit per port, so a port index must stay below 8 for the
						// shift to fit in the byte.
						usedPort |= (byte)(1 << sensorContainer[i].port);  // Add used port
					}
				}
			}

			bralatixData.AddBralatixSourceLine(0, "");
			bralatixData.AddBralatixSourceLine(0, "");
			bralatixData.AddBralatixSourceLine(0, "//Regelungs-Loop: " + titel?.ToString());
			bralatixData.AddBralatixSourceLine(0, "EventList " + GenerateGetSignalEventListName());
			bralatixData.AddBralatixSourceLine(tab, "");

			// Temp-Array für Sensordaten löschen
			string sensorTempArray = "$global_Rep_" + StringUtil.Cleanup(this.titel.Text);
			// The temp array has two slots per sensor entry. Writing 0 to the last index sizes it;
			// for example, 3 entries set index 5.
			int endSensorArray = (sensorContainer.Count * 2) - 1;
			bralatixData.AddBralatixSourceLine(tab, sensorTempArray + "[" + endSensorArray.ToString() + "] = 0");
			bralatixData.AddBralatixSourceLine(tab, "");

			// The main loop queries all sensors into slot 1 of the regulation list array, then
			// runs the regulation step (with argument 1 when fastDimUp is on) and jumps back to
			// Loop.
			bralatixData.AddBralatixSourceLine(0, "Loop:");

			// Vorbereitung
			if (GenerateHelper_CheckCase(bralatixData, ref tab, error) == false)
				return false;

			// Result variable
			string result = GenerateGetArrayName() + "[1]";
			HelperAddSensorQuerySequence(sensorContainer, bralatixData, tab, result, sensorTempArray);
			
			if (fastDimUp.Wert)
				bralatixData.AddBralatixSourceLine(tab, "LightControlListRegulation( " + lightControlListName + "[], 1 )");
			else
				bralatixData.AddBralatixSourceLine(tab, "LightControlListRegulation( " + lightControlListName + "[] )");
			bralatixData.AddBralatixSourceLine(tab, "Jump( Loop )");
			
			bralatixData.AddBralatixSourceLine(0, "EndList");

			// Calibration and store setPoint mit DALI
			string variableParameter = GenerateGetVariableName("CalibrationArray");
			string storeBallastLevel = "$global_" + this.titel?.ToString() + "_T";
			// The calibration list saves the current level, then measures the sensors at level 0
			// into calibration slot 1. It measures at the maximum level into slot 0, waiting 3000
			// ms after each change, and then computes the setpoint from the calibration array.
			if (generationUseCalibratin || generationUseStoreSetpoint)
			{
				// Calibration
				tab = 2;

				bralatixData.AddBralatixSourceLine(0, "");
				bralatixData.AddBralatixSourceLine(0, "");
				bralatixData.AddBralatixSourceLine(0, "//Calibration: " + titel?.ToString());
				bralatixData.AddBralatixSourceLine(0, "EventList " + GenerateGetSignalEventListName("calibration"));

				bralatixData.AddBralatixSourceLine(tab, "LightControlListRegulationStartCalibration( " + lightControlListName + "[] )");

				// Store Ballast level
				bralatixData.AddBralatixSourceLine(tab, "LightControlListGetLevel( " + lightControlListName + "[], " + storeBallastLevel + " )");

				// Calibrate off value
				bralatixData.AddBralatixSourceLine(tab, "LightControlListSetLevel( " + lightControlListName + "[], 0, 1 )");
				bralatixData.AddBralatixSourceLine(tab, "Delay( 3000 )");
				result = variableParameter + "[1]";
				HelperAddSensorQuerySequence(sensorContainer, bralatixData, tab, result, sensorTempArray);

				// Calibrate maximum value
				bralatixData.AddBralatixSourceLine(tab, "LightControlListGetMaxLevel( " + lightControlListName + "[], " + variableParameter + "[2] )");
				bralatixData.AddBralatixSourceLine(tab, "LightControlListSetLevel( " + lightControlListName + "[], " + variableParameter + "[2], 1 )");
				bralatixData.AddBralatixSourceLine(tab, "Delay( 3000 )");
				result = variableParameter + "[0]";
				HelperAddSensorQuerySequence(sensorContainer, bralatixData, tab, result, sensorTempArray);

				bralatixData.AddBralatixSourceLine(tab, "LightControlListRegulationCalculateSetPoint( " + lightControlListName + "[], " + variableParameter + "[] )");

				// Calibration error test
				string setpointArray = GenerateGetVariableName("SetpointArray");
				// A negative setpoint slot 0 makes the lights alternate between levels 84 and 254,
				// ending on 84. The saved level is restored afterwards in every case.
				bralatixData.AddBralatixSourceLine(tab, "If( " + setpointArray + "[0] < 0 )");
				bralatixData.AddBralatixSourceLine(tab + 2, "LightControlListSetLevel( " + lightControlListName + "[], 84, 0 )");
				bralatixData.AddBralatixSourceLine(tab + 2, "Delay( 500 )");
				bralatixData.AddBralatixSourceLine(tab + 2, "LightControlListSetLevel( " + lightControlListName + "[], 254, 0 )");
				bralatixData.AddBralatixSourceLine(tab + 2, "Delay( 500 )");
				bralatixData.AddBralatixSourceLine(tab + 2, "LightControlListSetLevel( " + lightControlListName + "[], 84, 0 )");
				bralatixData.AddBralatixSourceLine(tab + 2, "Delay( 500 )");
				bralatixData.AddBralatixSourceLine(tab + 2, "LightControlListSetLevel( " + lightControlListName + "[], 254, 0 )");
				bralatixData.AddBralatixSourceLine(tab + 2, "Delay( 500 )");
				bralatixData.AddBralatixSourceLine(tab + 2, "LightControlListSetLevel( " + lightControlListName + "[], 84, 0 )");
				bralatixData.AddBralatixSourceLine(tab, "EndIf");

				// Reset level
				bralatixData.AddBralatixSourceLine(tab, "LightControlListSetLevel( " + lightControlListName + "[], " + storeBallastLevel + ", 1 )");
				bralatixData.AddBralatixSourceLine(tab, "LightControlListRegulationStopCalibration( " + lightControlListName + "[] )");

				bralatixData.AddBralatixSourceLine(0, "EndList");
			}

			// Store Setpoint mit DALI
			if (generationUseStoreSetpoint)
			{
				tab = 2;

				bralatixData.AddBralatixSourceLine(0, "");
				bralatixData.AddBralatixSourceLine(0, "");
				bralatixData.AddBralatixSourceLine(0, "//Setpoint: " + titel?.ToString());
				bralatixData.AddBralatixSourceLine(0, "EventList " + GenerateGetSignalEventListName("takeSetPoint"));

				// The store-setpoint list reads the current level into slot 4 and exits when it is
				// 0. Otherwise it enables calibration mode, waits 2000 ms, reads the sensors into
				// slot 3 and then starts the calibration list.
				bralatixData.AddBralatixSourceLine(tab, variableParameter + "[3] = -1 ");

				// Get curren ballast level
				bralatixData.AddBralatixSourceLine(tab, "LightControlListGetLevel( " + lightControlListName + "[], " + variableParameter + "[4] )");
				bralatixData.AddBralatixSourceLine(tab, "If( " + variableParameter + "[4] == 0 )");
				bralatixData.AddBralatixSourceLine(tab + 2, "Exit()");
				bralatixData.AddBralatixSourceLine(tab, "EndIf");

				// Enable regulation and read sensors
				bralatixData.AddBralatixSourceLine(tab, "LightControlListRegulationStartCalibration( " + lightControlListName + "[] )");
				bralatixData.AddBralatixSourceLine(tab, "Delay( 2000 )");
				result = variableParameter + "[3]";
				HelperAddSensorQuerySequence(sensorContainer, bralatixData, tab, result, sensorTempArray);

				// Start calibration sequence for next ballast level.
				bralatixData.AddBralatixSourceLine(tab, "Start( " + GenerateGetSignalEventListName("calibration") + ")");

				bralatixData.AddBralatixSourceLine(0, "EndList");
			}

			return true;
		}


		/// <summary>
		/// Emits one query block per sensor entry into slots i*2 of the temp array, then one
		/// CopySensorReply that combines them into parVariableResult. The tab changes inside the
		/// loop are undone in the same iteration, so the final line uses the caller's indent.
		/// </summary>
		void HelperAddSensorQuerySequence(List<AppHelperlSensorData> parSensorContainer, BralatixData bralatixData, byte tab, string parVariableResult, string parSensorTempArray)
		{
            AppHelperlSensorData sensorData = null;
			bool autoConfiguration = Application.autoConfiguration.Wert;

			for (byte i = 0; i < parSensorContainer.Count; i++)
			{
				sensorData = parSensorContainer[i];
				if (sensorData != null)
				{
					string portConst = AppUtil.PortToBralatixConst(sensorData.port);
					// The short address is shifted left with the low bit set. For example, address
					// 5 becomes 11.
					byte address = (byte)((sensorData.address << 1) | 1);
					if (autoConfiguration)
					{
						// With auto-configuration, each query runs only when entry 15+i of the
						// port's configuration array is above 0. Otherwise the temp slot is set to
						// 0xFF00.
						string configurationArray = Application.AutoConfigurationGetArrayName(sensorData.port);
						bralatixData.AddBralatixSourceLine(tab, "If( " + configurationArray + "[" + (15 + i).ToString() + "] > 0 )");
						tab += 2;
					}
					bralatixData.AddBralatixSourceLine(tab, "PrepareGroupSend( " + portConst + ", 2 )");

					bralatixData.AddBralatixSourceLine(tab, "Query( " + portConst + ", " + parSensorTempArray + "[" + (i * 2).ToString() + "] )");
					// IEC sensors and other sensors get different Send3Byte argument orders: for
					// IEC the channel comes before the opcode, for the others after it.
					if (sensorData.flagTypeIec)
					{
						bralatixData.AddBralatixSourceLine(tab, "Send3Byte( " + portConst + ", " + address.ToString() + ", " + sensorData.channel.ToString() + ", 0x8C, 4 )  //IEC");
						bralatixData.AddBralatixSourceLine(tab, "Send3Byte( " + portConst + ", " + address.ToString() + ", " + sensorData.channel.ToString() + ", 0x8D, 1 )  //IEC ");
					}
					else
					{
						bralatixData.AddBralatixSourceLine(tab, "Send3Byte( " + portConst + ", " + address.ToString() + ", 0xC1, " + sensorData.channel.ToString() + ", 4 )");
						bralatixData.AddBralatixSourceLine(tab, "Send3Byte( " + portConst + ", " + address.ToString() + ", 0xC2, " + sensorData.channel.ToString() + ", 1 )");
					}

					if (autoConfiguration)
					{
						tab -= 2;
						bralatixData.AddBralatixSourceLine(tab, "Else");
						bralatixData.AddBralatixSourceLine(tab + 2, parSensorTempArray + "[" + (i * 2).ToString() + "] = 0xFF00");
						bralatixData.AddBralatixSourceLine(tab, "Endif");
					}
				}
			}

			// Copy data frame array 
			byte combination = 0;
			// Only the text "MinimalValue" selects combination 1; every other value, including
			// "averageValue", gives 0.
			if (this.sensorCombination.Text == "MinimalValue")
				combination = 1;

			bralatixData.AddBralatixSourceLine(tab, "CopySensorReply( " + parVariableResult + ", " + parSensorTempArray + "[], 15, " + parSensorContainer.Count.ToString() + ", " + combination.ToString() + " )");
		}


		/// <summary>
		/// After compiling, it looks up the persistent setpoint array's address and size. A
		/// negative result leaves the field cleared as GenerateInit left it. The size is cast to
		/// byte.
		/// </summary>
		public override bool GenerationAfterBralatixCompile(BralatixData bralatixData, ErrorContainer error)
		{
			int index;
			string variableParameter = GenerateGetVariableName("SetpointArray");

			if (bralatixData != null)
			{
				index = bralatixData.compileVariableContainer.GetAddressByName(variableParameter);
				if (index >= 0)
					referenceVariableArrayAddress.ValidWert = (ushort)index;
				index = bralatixData.compileVariableContainer.GetArraySizeByName(variableParameter);
				if (index >= 0)
					referenceVariableArraySize.ValidWert = (byte)index;
			}

			return true;
		}


		/// <summary>
		/// True only for "regulationParameter", which matches the null event list name returned for
		/// that action.
		/// </summary>
		public override bool GenerateHelper_ExistSignalEventBralatix(string action)
		{
			if (action == "regulationParameter")
				return true;
			else
				return false;
		}


		public override void GenerationAddFunctionTypeId(StringContainer parStringContainer)
		{
			if (parStringContainer != null)
				parStringContainer.Add("regulation");
		}


		/// <summary>
		/// True when some user input is a real (non-dummy) device and some output is either not a
		/// BLGroup or a BLGroup that contains a non-dummy BL gear. Any non-BLGroup element counts
		/// as soon as it is met.
		/// </summary>
		public bool IsRegulationUsed()
		{
			Common.Element element;
			bool existSensorInput = false;
			for (int i = 0; i < UserCount; i++)
			{
				element = UserGetElement(i);
				if (element is AppInput)
				{
					AppInput appInput = (AppInput)element;
					if (appInput.dummyDevice.Wert == false)
					{
						existSensorInput = true;
						break;
					}
				}
			}

			if (existSensorInput)
			{
				AppOutput_BLGroup blGroup;
				AppOutput_BLGear blGear;
				for ( int i = 0; i < Count; i++ )
				{
					element = GetElement(i);
					blGroup = element as AppOutput_BLGroup;
					if (blGroup != null)
					{
						for (int j = 0; j < blGroup.Count; j++)
						{
							blGear = blGroup.GetElement(j) as AppOutput_BLGear;
							if (blGear != null)
							{
								if (blGear.dummyDevice.Wert == false)
									return true;
							}
						}
					}
					else
					{
						return true;
					}
				}
			}
			return false;
		}


		/// <summary>
		/// Settings count as present only when a valid calibration above 0 is stored.
		/// </summary>
		public bool ExistRegulationSettings()
		{
			if (this.calibrateSensorValue.Valid && this.calibrateSensorValue.Wert > 0)
				return true;
			return false;
		}
	}
}
