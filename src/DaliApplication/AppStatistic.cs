/*
 * Builds a per-port statistics table for a four-port DALI installation, where each row holds a
 * title, a value for each of ports A to D, and a total worked out when the row is shown. The
 * container creates eight rows and recounts them from the application's output, input and
 * control-device containers. Each row first collects its counts in temp fields, starting from
 * ClearTemp, and only Update copies them into the displayed values, so a recount replaces the old
 * numbers. Both the gear pass and the coupler pass add to the current row, so ReadDaliDeviceFinish
 * clears it once, runs both passes, and then publishes it.
 */
using System.Windows.Forms;
using Common;
using DaliControlDevice;
using DaliInputDevice;


namespace DaliApplication
{
	/// <summary>
	/// One statistics row: a localized title plus four per-port values, with the total text derived
	/// from those values when the row is displayed.
	/// </summary>
	public class AppStatisticItem : ElementDataItems
	{
		public const string conBallasts = "Ballasts";
		public const string conCouplers = "Couplers";
		public const string conGroups = "Groups";
		public const string conScenes = "Scenes";
		public const string conCurrent = "Current";
		public const string conRegulation = "Regulation";
		public const string conPresence = "Presence";
		
		
		
		/// <summary>
		/// Shared by every row and built by the first constructor call; later instances reuse the
		/// same descriptors.
		/// </summary>
		private static DataItemDiscriptorList dataItemList;
		
		/// <summary>
		/// Empty means the row holds plain counts, which are shown bare and get a total; a
		/// non-empty unit is appended to each port value and suppresses the total.
		/// </summary>
		private string unit = string.Empty;

		/// <summary>
		/// Working accumulators filled by the container; they have no effect on what is displayed
		/// until Update copies them over.
		/// </summary>
		public double tempValuePortA;
		public double tempValuePortB;
		public double tempValuePortC;
		public double tempValuePortD;
	

		public ValidDouble valuePortA;
		public ValidDouble valuePortB;
		public ValidDouble valuePortC;
		public ValidDouble valuePortD;
		
		
		/// <summary>
		/// In the code shown, only the emergency light row has this set.
		/// </summary>
		public AccessRight accessRight;
		

		
		public AppStatisticItem(string parTitel, string parUnit)
		{	
			this.xmlName = "AppStatisticItem";
			this.name = "StatisticItem";
			
			
			
			
			if (dataItemList == null)
			{
				DataItemDiscriptor dataItemDiscriptor = null;
				dataItemList = new DataItemDiscriptorList();
				
				dataItemDiscriptor = new DataItemDiscriptor("titel", "IDS_P_Title", "IDS_C_Default", true);
				dataItemList.list.Add(dataItemDiscriptor);
				
				
				dataItemDiscriptor = new DataItemDiscriptor("valuePortA", "IDS_L_Port_A", "IDS_C_Default", true);
				dataItemList.list.Add(dataItemDiscriptor);
				dataItemDiscriptor = new DataItemDiscriptor("valuePortB", "IDS_L_Port_B", "IDS_C_Default", true);
				dataItemList.list.Add(dataItemDiscriptor);
				dataItemDiscriptor = new DataItemDiscriptor("valuePortC", "IDS_L_Port_C", "IDS_C_Default", true);
				dataItemList.list.Add(dataItemDiscriptor);
				dataItemDiscriptor = new DataItemDiscriptor("valuePortD", "IDS_L_Port_D", "IDS_C_Default", true);
				dataItemList.list.Add(dataItemDiscriptor);
				
				
				// There is no ValidDouble member behind valueTotal; its text is computed on demand
				// in GetDataItemStringObject.
				dataItemDiscriptor = new DataItemDiscriptor("valueTotal", "IDS_L_Total", "IDS_C_Default", true);
				dataItemList.list.Add(dataItemDiscriptor);
			}
			
			unit = parUnit;
			
			this.titel = new ValidString(dataItemList.GetDataItemByName("titel"), this);
			this.titel.ValidText = parTitel;
			this.dataItems.Add(this.titel);
			
			
			this.valuePortA = new ValidDouble(dataItemList.GetDataItemByName("valuePortA"), this);
			// Each port starts at 0, which FormatValue shows as "-" until a positive value is
			// published.
			this.valuePortA.ValidWert = 0.0;
			this.dataItems.Add(this.valuePortA);
			
			this.valuePortB = new ValidDouble(dataItemList.GetDataItemByName("valuePortB"), this);
			this.valuePortB.ValidWert = 0.0;
			this.dataItems.Add(this.valuePortB);
			
			this.valuePortC = new ValidDouble(dataItemList.GetDataItemByName("valuePortC"), this);
			this.valuePortC.ValidWert = 0.0;
			this.dataItems.Add(this.valuePortC);
			
			this.valuePortD = new ValidDouble(dataItemList.GetDataItemByName("valuePortD"), this);
			this.valuePortD.ValidWert = 0.0;
			this.dataItems.Add(this.valuePortD);
		}
		
		
		
		/// <summary>
		/// Maps a descriptor name to display text; names handled here never reach the base class,
		/// and all other names fall through to it.
		/// </summary>
		public override StringObject GetDataItemStringObject(DataItemDiscriptor discriptor)
		{
			switch(discriptor.Name)
			{
				case "titel":
					return new StringObject(Resource.GetString(this.titel.Text));
				case "valuePortA":
					return FormatValue(this.valuePortA);
				case "valuePortB":
					return FormatValue(this.valuePortB);
				case "valuePortC":
					return FormatValue(this.valuePortC);
				case "valuePortD":
					return FormatValue(this.valuePortD);
				case "valueTotal":
					// Only unitless rows get a total. For example, ports 1, 2, 0 and 0 give "3",
					// and an all-zero row gives "-"; a row with a unit, such as current in mA,
					// returns null instead.
					if (this.unit == null || this.unit == string.Empty)
					{
						double value = this.valuePortA.Wert + this.valuePortB.Wert + this.valuePortC.Wert + this.valuePortD.Wert;
						if (value > 0)
						{
							return new StringObject(value.ToString());
						}
						else
						{
							return new StringObject("-");
						}
					}
					return null;
			}
			return base.GetDataItemStringObject(discriptor);
		}
		

		/// <summary>
		/// Any value of zero or below shows "-". A positive 4.0 on a row with unit "mA" becomes "4
		/// mA" through double.ToString, so fractional values use the current culture's decimal
		/// separator.
		/// </summary>
		private StringObject FormatValue(ValidDouble parValidDouble)
		{
			if (parValidDouble.Wert > 0)
			{
				if (this.unit == null || this.unit == string.Empty)
				{
					return parValidDouble.ToStringObject();
				}
				else
				{
					return new StringObject(parValidDouble.Wert.ToString() + " " + this.unit);
				}
			}
			else
			{
				return new StringObject("-");
			}
		}


		/// <summary>
		/// Publishes the accumulated temp values as the displayed ones; call it after a counting
		/// pass has finished.
		/// </summary>
		public void Update()
		{
			this.valuePortA.ValidWert = this.tempValuePortA;
			this.valuePortB.ValidWert = this.tempValuePortB;
			this.valuePortC.ValidWert = this.tempValuePortC;
			this.valuePortD.ValidWert = this.tempValuePortD;
		}
		
		/// <summary>
		/// Counting passes add to the temp fields with ++ and +=, so this must run before each
		/// recount, or the new counts are added on top of the old ones.
		/// </summary>
		public void ClearTemp()
		{
			this.tempValuePortA = 0;
			this.tempValuePortB = 0;
			this.tempValuePortC = 0;
			this.tempValuePortD = 0;
		}
	}
	
	
	
	/// <summary>
	/// Owns the statistics rows and recomputes them from the application's devices and
	/// configuration.
	/// </summary>
	public class AppStatisticContainer : Element
	{
		/// <summary>
		/// Current added per addressed control gear, and the fallback for couplers with no
		/// memory-bank data; output controllers add twice this value. The current row shows it in
		/// mA.
		/// </summary>
		private const double conGearCurrent = 2.0;
		
		
		
		private AppStatisticItem ballastsItem;
		private AppStatisticItem couplersItem;
		private AppStatisticItem groupsItem;
		private AppStatisticItem scenesItem;
		private AppStatisticItem currentItem;
		private AppStatisticItem regulationItem;
		private AppStatisticItem presenceItem;
		private AppStatisticItem emergencyLight;
		
		private AppApplication application;
		
		
		
		/// <summary>
		/// All rows must exist before the two recount calls, because those calls write into them.
		/// The application's containers are read during construction, so they must already be set
		/// up.
		/// </summary>
		public AppStatisticContainer(AppApplication parApplication)
		{
			this.xmlName = "AppStatisticContainer";
			this.name = "StatisticContainer";
			
			this.application = parApplication;


			this.ballastsItem = new AppStatisticItem("IDS_L_BallastAddresses", string.Empty);
			this.Add(this.ballastsItem);
			
			this.couplersItem = new AppStatisticItem("IDS_L_CouplerAddresses", string.Empty);
			this.Add(this.couplersItem);
			
			this.groupsItem = new AppStatisticItem("IDS_Groups", string.Empty);
			this.Add(this.groupsItem);
			
			this.scenesItem = new AppStatisticItem("IDS_Scenes", string.Empty);
			this.Add(this.scenesItem);
			
			this.currentItem = new AppStatisticItem("IDS_Current", "mA");
			this.Add(this.currentItem);
			
			this.regulationItem = new AppStatisticItem("IDS_L_LightSensorInRegulation", string.Empty);
			this.Add(this.regulationItem);
			
			this.presenceItem = new AppStatisticItem("IDS_L_PirInFunction", string.Empty);
			this.Add(this.presenceItem);

			this.emergencyLight = new AppStatisticItem("IDS_EmergencyLight", string.Empty);
			this.emergencyLight.accessRight = AccessRight.Evaluation;
			this.Add(this.emergencyLight);
			
			this.ReadDaliDeviceFinish();
			
			this.ConfigurationChange();
		}
		

		/// <summary>
		/// The current row is cleared here rather than in either pass, because both Update_Gear and
		/// Update_Coupler add to it; clearing it inside one pass would lose the other pass's share.
		/// </summary>
		public void ReadDaliDeviceFinish()
		{
			this.currentItem.ClearTemp();
			this.Update_Gear();
			this.Update_Coupler();
			this.currentItem.Update();
			
		}
		
		/// <summary>
		/// Counts control gear that has both a valid port and a valid short address, adding 1
		/// ballast and conGearCurrent of current per gear, plus 1 emergency light where flagged.
		/// Port values outside 0 to 3 match no case and are skipped.
		/// </summary>
		private void Update_Gear()
		{
			bool isEmergencyLight = false;
			this.ballastsItem.ClearTemp();
			this.emergencyLight.ClearTemp();
			
			for (int i = 0; i < this.application.outputContainer.Count; i++)
			{
				AppOutput_BLGear appOutput = this.application.outputContainer.GetElement(i) as AppOutput_BLGear;
				if (appOutput != null)
				{
					DaliControlGear.ControlGear gear = appOutput.RealControlGear;
					if (gear != null)
					{
						if (gear.port.Valid && gear.shortAddress.Valid)
						{
							isEmergencyLight = gear.IsEmergencyLight;
							
							switch (gear.port.Wert)
							{
								case 0: //Port A
									this.ballastsItem.tempValuePortA++;
									this.currentItem.tempValuePortA = this.currentItem.tempValuePortA + conGearCurrent;
									if (isEmergencyLight)
									{
										this.emergencyLight.tempValuePortA++;
										
									}
									break;
								case 1: //Port B
									this.ballastsItem.tempValuePortB++;
									this.currentItem.tempValuePortB = this.currentItem.tempValuePortB + conGearCurrent;
									if (isEmergencyLight)
									{
										this.emergencyLight.tempValuePortB++;
									}
									break;
								case 2: //Port C
									this.ballastsItem.tempValuePortC++;
									this.currentItem.tempValuePortC = this.currentItem.tempValuePortC + conGearCurrent;
									if (isEmergencyLight)
									{
										this.emergencyLight.tempValuePortC++;
									}
									break;
								case 3: //Port D
									this.ballastsItem.tempValuePortD++;
									this.currentItem.tempValuePortD = this.currentItem.tempValuePortD + conGearCurrent;
									if (isEmergencyLight)
									{
										this.emergencyLight.tempValuePortD++;
									}
									break;
							}
						}
					}
				}
			}
			// Only the ballast and emergency rows are published here; the shared current row is
			// published by the caller.
			this.ballastsItem.Update();
			this.emergencyLight.Update();
		}
		
		/// <summary>
		/// Counts couplers in two sources, addressed input channels and output controllers, adding
		/// each one's share of current to the still-open current row.
		/// </summary>
		private void Update_Coupler()
		{
			this.couplersItem.ClearTemp();
			
			for (int i = 0; i < this.application.inputContainer.Count; i++)
			{
				AppInput appInput = this.application.inputContainer.GetElement(i) as AppInput;
				if (appInput != null)
				{
					InputChannel inputChannel = appInput.RealInputChannel;
					if (inputChannel != null)
					{
						// Inputs whose device is missing or has no valid port or short address are
						// left out of both the coupler count and the current total.
						if (inputChannel.inputDevice != null && inputChannel.inputDevice.port.Valid && inputChannel.inputDevice.shortAddress.Valid)
						{
							// If the memory bank reports both currentConsumption and deviceCount,
							// the consumption is split evenly. For example, 20 with deviceCount 4
							// gives 5.0 per channel. A reported deviceCount of 0 is replaced by 4,
							// or by 2 for PIR and light-sensor couplers, giving 10.0 from 20. If
							// either value is missing, the share stays at conGearCurrent.
							double deviceCurrent = conGearCurrent;
							uint currentConsumption = 0;
							if (inputChannel.inputDevice.memoryBank.GetValueByName("currentConsumption", ref currentConsumption))
							{
								uint deviceCount = 0;
								if (inputChannel.inputDevice.memoryBank.GetValueByName("deviceCount", ref deviceCount))
								{
									if (deviceCount == 0)
									{
										deviceCount = 4;
										if (appInput.XmlName == "AppInput_CouplerPir" || appInput.XmlName == "AppInput_CouplerLightSensor")
										{
											deviceCount = 2;
										}
									}
									deviceCurrent = currentConsumption / (double) deviceCount;
								}
							}
							
							switch (inputChannel.inputDevice.port.Wert)
							{
								case 0: //Port A
									this.couplersItem.tempValuePortA++;
									this.currentItem.tempValuePortA = this.currentItem.tempValuePortA + deviceCurrent;
									break;
								case 1: //Port B
									this.couplersItem.tempValuePortB++;
									this.currentItem.tempValuePortB = this.currentItem.tempValuePortB + deviceCurrent;
									break;
								case 2: //Port C
									this.couplersItem.tempValuePortC++;
									this.currentItem.tempValuePortC = this.currentItem.tempValuePortC + deviceCurrent;
									break;
								case 3: //Port D
									this.couplersItem.tempValuePortD++;
									this.currentItem.tempValuePortD = this.currentItem.tempValuePortD + deviceCurrent;
									break;
							}
						}
					}
				}
			}
			
			// add output controller (CD_DALI)
			if (this.application.daliUnit != null)
			{
				for (int i = 0 ; i < this.application.daliUnit.controlDeviceContainer.Count; i++)
				{
					ControlDevice controlDevice = this.application.daliUnit.controlDeviceContainer.GetElement(i) as ControlDevice;
					if (controlDevice != null)
					{
						// Only control devices with a positive instanceSize count; each one adds
						// one coupler and conGearCurrent * 2.0, which is 4.0, to its port.
						if (controlDevice.instanceSize.Wert > 0)
						{
							double deviceCurrent = conGearCurrent * 2.0;
							switch (controlDevice.port.Wert)
							{
								case 0: //Port A
									this.couplersItem.tempValuePortA++;
									this.currentItem.tempValuePortA = this.currentItem.tempValuePortA + deviceCurrent;
									break;
								case 1: //Port B
									this.couplersItem.tempValuePortB++;
									this.currentItem.tempValuePortB = this.currentItem.tempValuePortB + deviceCurrent;
									break;
								case 2: //Port C
									this.couplersItem.tempValuePortC++;
									this.currentItem.tempValuePortC = this.currentItem.tempValuePortC + deviceCurrent;
									break;
								case 3: //Port D
									this.couplersItem.tempValuePortD++;
									this.currentItem.tempValuePortD = this.currentItem.tempValuePortD + deviceCurrent;
									break;
							}
						}
					}
				}
			}
			// The current row is deliberately not updated here; ReadDaliDeviceFinish publishes it
			// after both passes have run.
			this.couplersItem.Update();
		}
		

		/// <summary>
		/// Recounts the configuration rows on their own, separate from the device read. An input
		/// counts only if it is activated, has at least one action, and has an addressed device.
		/// PIR couplers go to the presence row, light sensors to the regulation row, and other
		/// input types are ignored.
		/// </summary>
		public void ConfigurationChange()
		{
			this.regulationItem.ClearTemp();
			this.presenceItem.ClearTemp();
			
			for (int i = 0; i < this.application.inputContainer.Count; i++)
			{
				AppInput appInput = this.application.inputContainer.GetElement(i) as AppInput;
				if (appInput != null)
				{
					if (appInput.activated.Wert && appInput.ActionCount > 0)
					{
						InputChannel inputChannel = appInput.RealInputChannel;
						if (inputChannel != null)
						{
							if (inputChannel.inputDevice != null && inputChannel.inputDevice.port.Valid && inputChannel.inputDevice.shortAddress.Valid)
							{
								switch (appInput.XmlName)
								{
									case "AppInput_CouplerPir":
										switch (inputChannel.inputDevice.port.Wert)
										{
											case 0: //Port A
												this.presenceItem.tempValuePortA++;
												break;
											case 1: //Port B
												this.presenceItem.tempValuePortB++;
												break;
											case 2: //Port C
												this.presenceItem.tempValuePortC++;
												break;
											case 3: //Port D
												this.presenceItem.tempValuePortD++;
												break;
										}
										break;
									case "AppInput_CouplerLightSensor":
										switch (inputChannel.inputDevice.port.Wert)
										{
											case 0: //Port A
												this.regulationItem.tempValuePortA++;
												break;
											case 1: //Port B
												this.regulationItem.tempValuePortB++;
												break;
											case 2: //Port C
												this.regulationItem.tempValuePortC++;
												break;
											case 3: //Port D
												this.regulationItem.tempValuePortD++;
												break;
										}
										break;
								}
								
							}
						}
					}
				}
			}
			this.regulationItem.Update();
			this.presenceItem.Update();
		}
		

		
		
		/// <summary>
		/// Overwrites the group counts directly instead of accumulating them, then publishes them
		/// straight away.
		/// </summary>
		public void SetGroupSize(int parCountPortA, int parCountPortB, int parCountPortC, int parCountPortD)
		{
			this.groupsItem.tempValuePortA = parCountPortA;
			this.groupsItem.tempValuePortB = parCountPortB;
			this.groupsItem.tempValuePortC = parCountPortC;
			this.groupsItem.tempValuePortD = parCountPortD;
			this.groupsItem.Update();
		}
		
		public void SetSceneSize(int parCountPortA, int parCountPortB, int parCountPortC, int parCountPortD)
		{
			this.scenesItem.tempValuePortA = parCountPortA;
			this.scenesItem.tempValuePortB = parCountPortB;
			this.scenesItem.tempValuePortC = parCountPortC;
			this.scenesItem.tempValuePortD = parCountPortD;
			this.scenesItem.Update();
		}
		
		/// <summary>
		/// Removes the scene row from the container. The scenesItem field still refers to it, so
		/// SetSceneSize keeps working on the detached row.
		/// </summary>
		public void RemoveSceneItem()
		{
			this.Delete(this.scenesItem);
		}
		
		
		/// <summary>
		/// Returns the published current, not the temp value, so the result reflects the last
		/// completed ReadDaliDeviceFinish. Ports outside 0 to 3 return 0.
		/// </summary>
		public double GetCurrentPort(byte port)
		{
			switch (port)
			{
				case 0:
					return this.currentItem.valuePortA.Wert;
				case 1:
					return this.currentItem.valuePortB.Wert;
				case 2:
					return this.currentItem.valuePortC.Wert;
				case 3:
					return this.currentItem.valuePortD.Wert;
				default:
					return 0;
			}
		}
		
		/// <summary>
		/// Writes fixed sample counts straight into the displayed values, bypassing the temp
		/// fields; the next recount of these rows overwrites them.
		/// </summary>
		public void MakeDemoDaten()
		{
			this.ballastsItem.valuePortA.ValidWert = 1;
			this.ballastsItem.valuePortB.ValidWert = 2;
			this.ballastsItem.valuePortC.ValidWert = 3;
			this.ballastsItem.valuePortD.ValidWert = 4;
			this.couplersItem.valuePortA.ValidWert = 6;
			this.couplersItem.valuePortB.ValidWert = 5;
			this.couplersItem.valuePortC.ValidWert = 4;
			this.couplersItem.valuePortD.ValidWert = 3;
		}

	}
}
