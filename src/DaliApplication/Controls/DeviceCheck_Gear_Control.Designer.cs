using System;
using System.Drawing;
using System.Windows.Forms;
using Common;
using DaliCommunication;
using DaliControlGear;
using CytaVik.Professional;
using BSE.Windows.Forms;
using Common.Controls;

namespace DaliApplication.Controls
{
	public class DeviceCheck_Gear_Control : UserControl
	{
		private enum TypeDimDirection
		{
			Nothing,
			Up,
			Down,
		}

		private const byte conPort_Noting = 0;
		private const byte conPort_Group = 1;
		private const byte conPort_Address = 2;

		private ElementContainer gearList = new ElementContainer();

		private AppApplication application = null;
		private DaliUnit_BaseExtended daliUnit = null;
		private ControlGearSearch controlGearSearch = null;

		private Element selectElement = null;
		private bool modeBlink = false;

		public MessageListenerHelper messageListenerHelper_DaliUnit = null;
		private StringContainer messageFilterList_DaliUnit = null;

		private ElementContainer selectRelayContainer = new ElementContainer();
		public MessageListenerHelper messageListenerHelper_Relay = null;

		private MessageListenerHelper messageListenerHelper_Title = null;
		private StringContainer messageFilterList_Title = null;

		private System.Threading.Timer checkLevelTimer = null;
		private ControlGear checkLevelGear = null;
		private bool flagCheckLevel = false;

		private ConfigurationChangeManger configurationChangeManger = null;
		private bool setLevelActive = false;
		private byte[] setLevelPortGroupState = new byte[4];
		private const int conGruppLimit = 2;

		public System.Threading.Timer dimTimer = null;
		private TypeDimDirection dimDirection = TypeDimDirection.Nothing;
		private bool dimMode = false;
		private bool running = false;
		private int dimStepTime = 150;
		private int dimStepStart = 400;
		private byte limitLevelMin = (byte)84;
		private byte actualLevel = 0;
		private AppOutput_BLGroup group_setGroupLevel = null;

		private delegate void TypeDlgUpdateLightLevel(string parText, int parValue, bool parVisible);
		private delegate void TypeDlgSendGroupLevel(byte parLevel);

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button btn_AllOn;
		private System.Windows.Forms.Button btn_StartBlink;
		private System.Windows.Forms.Button btn_AllOff;
		private System.Windows.Forms.GroupBox groupBox_SingleGear;
		private System.Windows.Forms.Button btn_CheckLevel;
		private BSE.Windows.Forms.ProgressBar progressBar_LightLevel;
		private System.Windows.Forms.GroupBox groupBox_CheckLevel;
		private System.Windows.Forms.Button btn_Off;
		private System.Windows.Forms.Button btn_On;
		private Common.Controls.LabelControl Label_Device;
		private System.Windows.Forms.GroupBox groupBox_All;
		private Common.Controls.LabelControl labelControl_Relay;
		private System.Windows.Forms.Button btn_Rename;
		private Common.Controls.TextBoxControl textBoxControl_SelectDevice;
		private System.Windows.Forms.CheckBox checkBox_Auto;
		private System.Windows.Forms.GroupBox groupBox_CheckState;
		private DeviceCheck_StateBralatixVariable_Control deviceCheck_StateBralatixVariable_Control;
		private System.Windows.Forms.GroupBox groupBox_GroupLevel;
		private System.Windows.Forms.Button btn_Down;
		private BSE.Windows.Forms.ProgressBar progressBar_GroupLevel;
		private System.Windows.Forms.Button btn_Up;


		public DeviceCheck_Gear_Control()
		{
			InitializeComponent();
		}

		private void DeviceCheck_Gear_Control_Load(object sender, EventArgs e)
		{
			btn_AllOn.Text = Resource.GetString("IDS_On");
			btn_AllOff.Text = Resource.GetString("IDS_Off");
			btn_StartBlink.Text = Resource.GetString("IDS_B_Blink");

			btn_On.Text = Resource.GetString("IDS_On");
			btn_Off.Text = Resource.GetString("IDS_Off");

			btn_CheckLevel.Text = Resource.GetString("IDS_B_QueryLevel");
		}

		public void SetApplication(AppApplication parApplication)
		{
			application = parApplication;

			SetSelection(null);
		}

		public void SetDaliUnit(DaliUnit_BaseExtended parDaliUnit)
		{
			if (daliUnit != parDaliUnit)
			{
				daliUnit = parDaliUnit;

				this.deviceCheck_StateBralatixVariable_Control.SetDaliUnit(daliUnit);

				if (daliUnit != null)
				{
					controlGearSearch = daliUnit.GetControlGearSearch(false);
				}
				else
				{
					controlGearSearch = null;
				}


				if (messageListenerHelper_DaliUnit == null)
				{
					messageFilterList_DaliUnit = new StringContainer();
					messageFilterList_DaliUnit.Add("play");
					messageFilterList_DaliUnit.Add("isOnline");

					messageListenerHelper_DaliUnit = new MessageListenerHelper(this, this.DoChangeMessageEventHandler_DaliUnit,
							"DeviceCheck_Gear");
				}
				messageListenerHelper_DaliUnit.SingleConnect(daliUnit);
			}
		}

		public void SetSelectionAllGear()
		{
			this.groupBox_All.Visible = true;

			this.groupBox_SingleGear.Visible = false;
			this.groupBox_CheckLevel.Visible = false;
			this.groupBox_GroupLevel.Visible = false;
			this.Label_Device.Visible = false;
			this.textBoxControl_SelectDevice.Visible = false;
			this.labelControl_Relay.Visible = false;
			this.btn_Rename.Visible = false;

			UpdateBlink();
			this.deviceCheck_StateBralatixVariable_Control.SetData();
			this.groupBox_CheckState.Visible = false;
		}

		public void SetSelection(Element element)
		{
			bool selectDevice = false;
			bool selectRename = false;
			string deviceText = string.Empty;
			string renameText = string.Empty;


			if (this.messageListenerHelper_Title != null)
			{
				this.messageListenerHelper_Title.Disconnect();
			}

			#region Übergang auf neue Struktur 13.08.2014
			if (element is AppActionMappingDesignOutput)
			{
				AppActionMappingDesignOutput actionMappingDesignOutput = element as AppActionMappingDesignOutput;
				if (actionMappingDesignOutput != null)
				{
					if (actionMappingDesignOutput.GetOutputCount() == 1)
					{
						AppOutput_BLGroup actionOutputGroup = actionMappingDesignOutput.GetOutput(0) as AppOutput_BLGroup;
						if (actionOutputGroup != null)
						{
							element = actionOutputGroup;
						}
					}
				}
			}
			#endregion

			this.deviceCheck_StateBralatixVariable_Control.SetData();

			this.selectElement = null;
			if (this.messageListenerHelper_Relay != null)
			{
				this.messageListenerHelper_Relay.Disconnect(this.selectRelayContainer);
			}
			this.selectRelayContainer.Clear();
			if (element is AppOutput_Relay)
			{
				this.selectRelayContainer.Add(element);
			}

			else if (element != null)
			{
				int n = 0;
				while (true)
				{
					AppOutput_Relay appOutput_Relay = element.GetElementByXmlName("AppOutput_Relay", n) as AppOutput_Relay;
					if (appOutput_Relay == null)
					{
						break;
					}
					this.selectRelayContainer.Add(appOutput_Relay);
					n++;
				}
			}
			if (this.selectRelayContainer.Count <= 0)
			{
				this.deviceCheck_StateBralatixVariable_Control.SetData(this.application, element as AppOutput);
				AppOutput_BLGear appOutput_BLGear = element as AppOutput_BLGear;
				if (appOutput_BLGear != null)
				{
					this.selectElement = appOutput_BLGear;

					selectDevice = true;
					selectRename = true;
					this.gearList.Clear();
					CollectGearFromOutput(appOutput_BLGear);

					deviceText = Resource.GetString("IDS_Ballast");
					renameText = appOutput_BLGear.Titel.Text;
				}
				else
				{
					AppOutput_BLGroup group = element as AppOutput_BLGroup;
					if (group != null)
					{
						this.selectElement = group;

						selectDevice = true;
						if (group.XmlName == "AppOutput_BLGroup")
						{
							selectRename = true;
						}
						this.gearList.Clear();

						CollectGearFromOutput(group);

						deviceText = Resource.GetString("IDS_Group");
						renameText = group.Titel.Text;
					}
					else
					{
						AppOutput_MiredMix miredMix = element as AppOutput_MiredMix;
						if (miredMix != null)
						{
							this.selectElement = miredMix;

							selectDevice = true;
							selectRename = true;
							this.gearList.Clear();
							CollectGearFromOutput(miredMix);

							deviceText = Resource.GetString("IDS_L_TunableWhite");
							renameText = miredMix.Titel.Text;
						}
						else
						{
							AppOutput_RgbMix rgbMix = element as AppOutput_RgbMix;
							if (rgbMix != null)
							{
								this.selectElement = rgbMix;

								selectDevice = true;
								selectRename = true;
								this.gearList.Clear();
								CollectGearFromOutput(rgbMix);

								deviceText = Resource.GetString("IDS_L_Rgb");
								renameText = rgbMix.Titel.Text;
							}
							else
							{
								AppOutput_RgbwMix rgbwMix = element as AppOutput_RgbwMix;
								if (rgbwMix != null)
								{
									this.selectElement = rgbwMix;

									selectDevice = true;
									selectRename = true;
									this.gearList.Clear();
									CollectGearFromOutput(rgbwMix);

									deviceText = Resource.GetString("IDS_L_Rgbw");
									renameText = rgbwMix.Titel.Text;
								}
								else
								{
									AppAction action = element as AppAction;
									if (action != null)
									{
										this.selectElement = action;

										selectDevice = true;
										this.gearList.Clear();

										System.Text.StringBuilder actionString = null;
										for (int n = 0; n < action.Count; n++)
										{
											AppOutput output = action.GetElement(n) as AppOutput;
											if (output != null)
											{
												CollectGearFromOutput(output);

												if (output is AppOutput_Relay)
												{
													this.selectRelayContainer.Add(output);
												}

												if (actionString == null)
												{
													actionString = new System.Text.StringBuilder();
												}
												else
												{
													actionString.Append(", ");
												}
												actionString.Append(output.Titel.Text);
											}
											this.deviceCheck_StateBralatixVariable_Control.SetData(this.application, action);
										}

										deviceText = Common.Resource.GetString("IDS_L_FunctionToGroup");
										if (actionString != null)
										{
											renameText = actionString.ToString();
										}
										else
										{
											renameText = string.Empty;
										}
									}
									else
									{
										#region AppActionMapping
										AppActionMapping mapping = element as AppActionMapping;
										if (mapping != null)
										{
											this.selectElement = mapping;

											selectDevice = true;
											this.gearList.Clear();

											int n = 0;
											System.Text.StringBuilder ownerName = null;
											while (true)
											{
												AppOutput appOutput = mapping.GetOutput(n);
												if (appOutput == null)
												{
													break;
												}
												CollectGearFromOutput(appOutput);
												if (appOutput is AppOutput_Relay)
												{
													this.selectRelayContainer.Add(appOutput);
												}
												if (ownerName == null)
												{
													ownerName = new System.Text.StringBuilder();
												}
												else
												{
													ownerName.Append(", ");
												}
												ownerName.Append(appOutput.Titel.Text);
												n++;
											}
											deviceText = Common.Resource.GetString("IDS_L_FunctionToGroup");
											if (ownerName != null)
											{
												renameText = ownerName.ToString();
											}
										}
										#endregion
										else
										{
											#region AppActionMappingDesignOutput
											AppActionMappingDesignOutput mapping_2014 = element as AppActionMappingDesignOutput;
											if (mapping_2014 != null)
											{
												this.selectElement = mapping_2014;
												selectDevice = true;
												this.gearList.Clear();

												System.Text.StringBuilder ownerName = null;
												for (int n = 0; n < mapping_2014.GetOutputCount(); n++)
												{
													AppOutput appOutput = mapping_2014.GetOutput(n);
													if (appOutput != null)
													{
														CollectGearFromOutput(appOutput);
														if (appOutput is AppOutput_Relay)
														{
															this.selectRelayContainer.Add(appOutput);
														}
														if (ownerName == null)
														{
															ownerName = new System.Text.StringBuilder();
														}
														else
														{
															ownerName.Append(", ");
														}
														ownerName.Append(appOutput.Titel.Text);
													}
												}
												if (ownerName != null)
												{
													renameText = ownerName.ToString();
												}
												else
												{
													deviceText = Common.Resource.GetString("IDS_L_FunctionToGroup");
												}
											}
											#endregion
										}
									}
								}
							}
						}
					}
				}
			}

			if (this.deviceCheck_StateBralatixVariable_Control.IsVisible)
			{
				if (this.deviceCheck_StateBralatixVariable_Control.IsOutputSelected)
				{
					this.groupBox_CheckState.Location = new System.Drawing.Point(3, 410);
				}
				else
				{
					this.groupBox_CheckState.Location = new System.Drawing.Point(3, 272);
				}
				this.groupBox_CheckState.Visible = true;

			}
			else
			{
				this.groupBox_CheckState.Visible = false;
			}

			UpdateRelay();
			if (this.selectRelayContainer.Count > 0)
			{
				this.groupBox_SingleGear.Visible = false;
				this.Label_Device.Visible = false;
				this.textBoxControl_SelectDevice.Visible = false;
				this.groupBox_CheckLevel.Visible = false;
				this.groupBox_GroupLevel.Visible = false;
				this.btn_Rename.Visible = false;
				return;
			}
			else
			{
				if (selectRename)
				{
					this.Label_Device.Text = deviceText;
					this.textBoxControl_SelectDevice.Text = renameText;

					this.Label_Device.Visible = true;
					this.textBoxControl_SelectDevice.Enabled = true;
					this.btn_Rename.Visible = true;

					if (this.messageListenerHelper_Title == null)
					{
						this.messageFilterList_Title = new StringContainer();
						this.messageFilterList_Title.Add("titel");

						this.messageListenerHelper_Title = new MessageListenerHelper(this, this.DoChangeMessageEventHandler_Title,
								TypeMessageFilter.ChangeMessageFilterPositiv, messageFilterList_Title, "CheckGear");
					}
					this.messageListenerHelper_Title.SingleConnect(this.selectElement);
				}
				else
				{
					this.Label_Device.Visible = false;
					this.textBoxControl_SelectDevice.Visible = false;
					this.btn_Rename.Visible = false;
				}

				this.btn_Rename.Enabled = false;

				if (this.gearList == null || this.gearList.Count == 0)
				{
					this.groupBox_SingleGear.Visible = false;

					if (!selectDevice)
					{
						this.Label_Device.Visible = false;
						this.groupBox_CheckLevel.Visible = false;
						this.textBoxControl_SelectDevice.Visible = false;
						this.groupBox_All.Visible = true;
					}
					else
					{
						if (selectRename)
						{
							this.textBoxControl_SelectDevice.Visible = true;
						}
						else
						{
							this.textBoxControl_SelectDevice.Visible = false;
						}
						this.groupBox_All.Visible = false;
					}

				}
				else
				{
					this.groupBox_SingleGear.Visible = true;
					this.Label_Device.Text = deviceText;
					this.textBoxControl_SelectDevice.Text = renameText;
					this.Label_Device.Visible = true;
					this.groupBox_CheckLevel.Visible = true;
					this.textBoxControl_SelectDevice.Visible = true;
					this.groupBox_All.Visible = false;
				}
			}

			#region block
			bool oldModeBlink = this.modeBlink;

			UpdateBlink();
			UpdateCheckLevel();
			UpdateSetGroupLevel();

			if (this.checkBox_Auto.Checked)
			{
				if (this.btn_StartBlink.Enabled && this.btn_StartBlink.Visible)
				{
					if (oldModeBlink)
					{
						this.btn_StartTest_Click(null, null);
					}
				}
				else
				{
					this.checkBox_Auto.Checked = false;
				}
			}
			#endregion
		}

		private void CollectGearFromOutput(AppOutput appOutput)
		{
			AppOutput_BLGear appOutput_BLGear = null;

			appOutput_BLGear = appOutput as AppOutput_BLGear;
			if (appOutput_BLGear != null)
			{
				if (appOutput_BLGear.RealControlGear != null)
				{
					gearList.Add(appOutput_BLGear.RealControlGear);
				}
				return;
			}

			AppOutput_BLGroup appOutput_BLGroup = appOutput as AppOutput_BLGroup;
			if (appOutput_BLGroup != null)
			{
				for (int n = 0; n < appOutput_BLGroup.Count; n++)
				{
					appOutput_BLGear = appOutput_BLGroup.GetElement(n) as AppOutput_BLGear;
					if (appOutput_BLGear != null)
					{
						if (appOutput_BLGear.RealControlGear != null)
						{
							gearList.Add(appOutput_BLGear.RealControlGear);
						}
					}
				}

				return;
			}

			AppOutput_MiredMix miredMix = appOutput as AppOutput_MiredMix;
			if (miredMix != null)
			{
				AppOutput_BLGroupMiredMix warmGroup = miredMix.GroupWarm;
				if (warmGroup != null)
				{
					for (int n = 0; n < warmGroup.Count; n++)
					{
						appOutput_BLGear = warmGroup.GetElement(n) as AppOutput_BLGear;
						if (appOutput_BLGear != null)
						{
							if (appOutput_BLGear.RealControlGear != null)
							{
								gearList.Add(appOutput_BLGear.RealControlGear);
							}
						}
					}
				}

				AppOutput_BLGroupMiredMix coldGroup = miredMix.GroupCould;
				if (coldGroup != null)
				{
					for (int n = 0; n < coldGroup.Count; n++)
					{
						appOutput_BLGear = coldGroup.GetElement(n) as AppOutput_BLGear;
						if (appOutput_BLGear != null)
						{
							if (appOutput_BLGear.RealControlGear != null)
							{
								gearList.Add(appOutput_BLGear.RealControlGear);
							}
						}
					}
				}

				return;
			}

			AppOutput_RgbMix rgbMix = appOutput as AppOutput_RgbMix;
			if (rgbMix != null)
			{
				for (int m = 0; m < 3; m += 1)
				{
					AppOutput_BLGroupRgbMix rgbGroup = rgbMix.GetRgbGroup((byte)m);
					if (rgbGroup != null)
					{
						for (int n = 0; n < rgbGroup.Count; n++)
						{
							appOutput_BLGear = rgbGroup.GetElement(n) as AppOutput_BLGear;
							if (appOutput_BLGear != null)
							{
								if (appOutput_BLGear.RealControlGear != null)
								{
									gearList.Add(appOutput_BLGear.RealControlGear);
								}
							}
						}
					}
				}

				return;
			}

			AppOutput_RgbwMix rgbwMix = appOutput as AppOutput_RgbwMix;
			if (rgbwMix != null)
			{
				for (int m = 0; m < 4; m += 1)
				{
					AppOutput_BLGroupRgbwMix rgbwGroup = rgbwMix.GetRgbwGroup((byte)m);
					if (rgbwGroup != null)
					{
						for (int n = 0; n < rgbwGroup.Count; n++)
						{
							appOutput_BLGear = rgbwGroup.GetElement(n) as AppOutput_BLGear;
							if (appOutput_BLGear != null)
							{
								if (appOutput_BLGear.RealControlGear != null)
								{
									gearList.Add(appOutput_BLGear.RealControlGear);
								}
							}
						}
					}
				}
			}
		}

		public void CancelTest()
		{
			if (controlGearSearch != null)
			{
				controlGearSearch.CancelSelectGear();
			}

			modeBlink = false;
			btn_StartBlink.Enabled = true;
		}

		public void DoChangeMessageEventHandler_DaliUnit(ChangeMessage message)
		{
			if (message.type == TypeMessage.ChangeValue)
			{
				string name = message.name;
				if (name == "play" || name == "isOnline")
				{
					if (daliUnit != null)
					{
						if (daliUnit.configurationBinary.play.Wert == true)
						{
							this.UpdateBlink();
							this.UpdateCheckLevel();
							this.UpdateSetGroupLevel();
						}
					}
				}
			}
		}

		public void DoChangeMessageEventHandler_Title(ChangeMessage message)
		{
			if (this.selectElement != null)
			{
				this.textBoxControl_SelectDevice.Text = this.selectElement.Titel.Text;
			}
		}

		#region Schalten alle Geräte
		private void btn_AllOn_Click(object sender, EventArgs e)
		{
			if (this.selectRelayContainer.Count > 0)
			{
				for (int n = 0; n < this.selectRelayContainer.Count; n++)
				{
					Relay relay = this.selectRelayContainer[n].GetElementByXmlName("Relay") as Relay;
					if (relay != null)
					{
						relay.Close();
					}
				}
			}
			else if (controlGearSearch != null)
			{
				controlGearSearch.AllGearLightOn();
			}
		}

		private void btn_AllOff_Click(object sender, EventArgs e)
		{
			if (selectRelayContainer.Count > 0)
			{
				for (int n = 0; n < this.selectRelayContainer.Count; n++)
				{
					Relay relay = this.selectRelayContainer[n].GetElementByXmlName("Relay") as Relay;
					if (relay != null)
					{
						relay.Open();
					}
				}
			}
			else if (controlGearSearch != null)
			{
				controlGearSearch.AllGearLightOff();
			}
		}

		#endregion

		#region Blinken	

		private void UpdateBlink()
		{
			if (controlGearSearch != null)
			{
				controlGearSearch.StopBlinking();
			}
			modeBlink = false;

			if (selectElement != null && daliUnit != null && daliUnit.IsDaliVoltageOk())
			{
				btn_StartBlink.Visible = true;
				if (this.flagCheckLevel == false)
				{
					btn_StartBlink.Enabled = true;
				}
				else
				{
					btn_StartBlink.Enabled = false;
				}
			}
			else
			{
				btn_StartBlink.Visible = false;
			}
		}

		private void checkBox_Auto_CheckedChanged(object sender, EventArgs e)
		{
			if (!checkBox_Auto.Checked)
			{
				UpdateBlink();
				UpdateCheckLevel();
			}
		}

		private void btn_StartTest_Click(object sender, EventArgs e)
		{
			if (this.gearList.Count > 0)
			{
				if (controlGearSearch != null)
				{
					modeBlink = true;
					UpdateCheckLevel();

					controlGearSearch.SelectGearList(this.gearList, true, null, true);

					btn_StartBlink.Enabled = false;
				}
			}
		}

		#endregion

		#region Schalten

		private void btn_On_Click(object sender, EventArgs e)
		{
			if (this.gearList.Count > 0)
			{
				if (controlGearSearch != null)
				{
					controlGearSearch.SelectGearListLightOn(this.gearList);

					this.UpdateBlink();
					this.UpdateCheckLevelOnlyIfNotRunning();
				}
			}
		}

		private void btn_Off_Click(object sender, EventArgs e)
		{
			if (this.gearList.Count > 0)
			{
				if (controlGearSearch != null)
				{
					controlGearSearch.SelectGearListLightOff(this.gearList);

					this.UpdateBlink();
					this.UpdateCheckLevelOnlyIfNotRunning();
				}
			}
		}
		#endregion

		private void UpdateCheckLevel()
		{
			if (this.checkLevelTimer != null)
			{
				this.checkLevelTimer.Dispose();
				this.checkLevelTimer = null;
			}
			this.flagCheckLevel = false;

			this.progressBar_LightLevel.Visible = false;

			AppOutput_BLGear appOutput_Gear = this.selectElement as AppOutput_BLGear;
			if (appOutput_Gear != null)
			{
				this.checkLevelGear = appOutput_Gear.RealControlGear;
			}
			else
			{
				this.checkLevelGear = null;
			}

			if (this.checkLevelGear != null)
			{
				this.groupBox_CheckLevel.Visible = true;

				if (this.modeBlink == false)
				{
					btn_CheckLevel.Enabled = true;
				}
				else
				{
					btn_CheckLevel.Enabled = false;
				}
			}
			else
			{
				this.groupBox_CheckLevel.Visible = false;
			}
		}

		private void UpdateCheckLevelOnlyIfNotRunning()
		{
			if (this.checkLevelTimer == null)
			{
				AppOutput_BLGear appOutput_Gear = this.selectElement as AppOutput_BLGear;
				if (appOutput_Gear != null)
				{
					this.checkLevelGear = appOutput_Gear.RealControlGear;
				}
				else
				{
					this.checkLevelGear = null;
				}

				if (this.checkLevelGear != null)
				{
					this.groupBox_CheckLevel.Visible = true;

					if (this.modeBlink == false)
					{
						btn_CheckLevel.Enabled = true;
					}
					else
					{
						btn_CheckLevel.Enabled = false;
					}
					this.groupBox_GroupLevel.Visible = false;
				}
				else
				{
					this.groupBox_CheckLevel.Visible = false;
					this.groupBox_GroupLevel.Visible = false;
				}
			}
		}

		private void btn_CheckLevel_Click(object sender, EventArgs e)
		{
			if (this.checkLevelTimer != null)
			{
				this.checkLevelTimer.Dispose();
				this.checkLevelTimer = null;
			}

			this.flagCheckLevel = true;
			btn_CheckLevel.Enabled = false;
			this.UpdateBlink();

			this.checkLevelTimer = new System.Threading.Timer(this.DlgCheckLevelTimer, null, 1000, System.Threading.Timeout.Infinite);
		}

		public void DlgCheckLevelTimer(object state)
		{
			if (this.checkLevelTimer != null)
			{
				this.checkLevelTimer.Dispose();
				this.checkLevelTimer = null;
			}

			if (this.checkLevelGear != null && this.flagCheckLevel)
			{
				DaliSequence sequence = new DaliSequence();
				sequence.AddTwoByteCommand(this.checkLevelGear.HighByteEins, 160,
						new DaliSequenceReplyEventHandler(this.DlgCheckLevel));
				this.checkLevelGear.SendSequence(sequence);
			}
		}

		private void DlgCheckLevel(byte parPort, Common.TypeReply parReplyType, byte parReplyValue, object parTag)
		{
			switch (parReplyType)
			{
				case TypeReply.Value:
					if (parReplyValue == 255)
					{
						UpdateLightLevel("?", 0, true);
					}
					else
					{
						double dimLevelPercent = DaliUtil.DimmkurveDaliToPercent(parReplyValue);
						UpdateLightLevel(dimLevelPercent.ToString() + "%", (int)dimLevelPercent, true);
					}
					break;

				case TypeReply.Timeout:
				case TypeReply.Invalid:
					UpdateLightLevel("?", 0, true);
					break;
			}

			this.checkLevelTimer = new System.Threading.Timer(this.DlgCheckLevelTimer, null, 400, System.Threading.Timeout.Infinite);
		}

		private void UpdateLightLevel(string parText, int parValue, bool parVisible)
		{
			if (this.InvokeRequired)
			{
				TypeDlgUpdateLightLevel work = new TypeDlgUpdateLightLevel(DlgUpdateLightLevel);
				this.Invoke(work, new object[] { parText, parValue, parVisible });
			}
			else
			{
				DlgUpdateLightLevel(parText, parValue, parVisible);
			}
		}

		private void DlgUpdateLightLevel(string parText, int parValue, bool parVisible)
		{
			this.progressBar_LightLevel.Text = parText;
			this.progressBar_LightLevel.Value = parValue;
			this.progressBar_LightLevel.Visible = parVisible;
		}

		private void UpdateSetGroupLevel()
		{
			bool showGroupLevel = false;

			this.setLevelActive = false;

			group_setGroupLevel = this.selectElement as AppOutput_BLGroup;
			if (group_setGroupLevel == null)
			{
				AppAction_Regulation_LightList action = null;
				AppActionMapping mapping = this.selectElement as AppActionMapping;
				if (mapping != null)
				{
					action = mapping.GetElementByXmlName("AppAction_Regulation_LightList") as AppAction_Regulation_LightList;
				}
				else
				{
					action = this.selectElement as AppAction_Regulation_LightList;
				}

				if (action != null)
				{
					for (int n = 0; n < action.Count; n++)
					{
						AppOutput_BLGroup group = action.GetElement(n) as AppOutput_BLGroup;
						if (group != null)
						{
							if (group_setGroupLevel == null)
							{
								group_setGroupLevel = group;
							}
							else
							{
								group_setGroupLevel = null;
								break;
							}
						}
					}
				}
			}

			if (group_setGroupLevel != null)
			{
				if (this.gearList != null && this.gearList.Count > 0)
				{
					if (this.modeBlink == false)
					{
						showGroupLevel = true;
						actualLevel = 0;
						this.progressBar_GroupLevel.Visible = false;
					}
				}
			}
			this.groupBox_GroupLevel.Visible = showGroupLevel;
		}

		private void btn_Up_MouseDown(object sender, MouseEventArgs e)
		{
			try
			{
				if (this.dimTimer == null)
				{
					this.dimDirection = DeviceCheck_Gear_Control.TypeDimDirection.Up;
					this.dimMode = false;
					this.dimTimer = new System.Threading.Timer(this.DimAction, null, this.dimStepStart, this.dimStepTime);
				}

			}
			catch
			{
			}
		}

		private void btn_Up_MouseUp(object sender, MouseEventArgs e)
		{
			try
			{
				if (this.dimTimer != null)
				{
					this.dimTimer.Dispose();
					this.dimTimer = null;
				}

				if (this.dimMode == false)
				{
					if (actualLevel == 0)
					{
						actualLevel = 254;
					}
					if (actualLevel < 254)
					{
						actualLevel++;
					}
					SendGroupLevel(actualLevel);
				}

				this.dimMode = false;
			}
			catch
			{
			}
		}

		private void btn_Down_MouseDown(object sender, MouseEventArgs e)
		{
			try
			{
				if (this.dimTimer == null)
				{
					this.dimDirection = DeviceCheck_Gear_Control.TypeDimDirection.Down;
					this.dimMode = false;
					this.dimTimer = new System.Threading.Timer(this.DimAction, null, this.dimStepStart, this.dimStepTime);
				}
			}
			catch
			{
			}
		}

		private void btn_Down_MouseUp(object sender, MouseEventArgs e)
		{
			try
			{
				if (this.dimTimer != null)
				{
					this.dimTimer.Dispose();
					this.dimTimer = null;
				}

				if (this.dimMode == false)
				{
					if (actualLevel == 0)
					{
						actualLevel = this.limitLevelMin;
					}
					if (actualLevel > this.limitLevelMin)
					{
						actualLevel--;
					}
					SendGroupLevel(actualLevel);
				}

				this.dimMode = false;
			}
			catch
			{
			}
		}

		public void DimAction(object state)
		{
			try
			{
				if (this.running)
				{
					return;
				}
				this.running = true;

				switch (dimDirection)
				{
					case DeviceCheck_Gear_Control.TypeDimDirection.Up:
						if (actualLevel == 0)
						{
							actualLevel = 254;
							SendGroupLevel(actualLevel);
						}
						if (actualLevel < 254)
						{
							actualLevel++;
							SendGroupLevel(actualLevel);
						}
						else
						{
							if (this.dimTimer != null)
							{
								this.dimTimer.Dispose();
								this.dimTimer = null;
							}
						}
						break;

					case DeviceCheck_Gear_Control.TypeDimDirection.Down:
						if (actualLevel == 0)
						{
							actualLevel = this.limitLevelMin;
							SendGroupLevel(actualLevel);
						}
						if (actualLevel > this.limitLevelMin)
						{
							actualLevel--;
							SendGroupLevel(actualLevel);
						}
						else
						{
							if (this.dimTimer != null)
							{
								this.dimTimer.Dispose();
								this.dimTimer = null;
							}
						}
						break;
				}

				this.running = false;
				this.dimMode = true;
			}
			catch
			{
			}
		}

		private void SendGroupLevel(byte parLevel)
		{
			if (this.InvokeRequired)
			{
				TypeDlgSendGroupLevel work = new TypeDlgSendGroupLevel(DlgSendGroupLevel);
				this.Invoke(work, new object[] { parLevel });
			}
			else
			{
				DlgSendGroupLevel(parLevel);
			}
		}

		private void DlgSendGroupLevel(byte parLevel)
		{
			ChangeItemContainer changeItemContainer = null;

			if (selectElement == null || selectElement.Count == 0)
			{
				return;
			}
			if (this.setLevelActive == false)
			{
				this.setLevelActive = true;
				#region Gruppentabelle Rücksetzen
				if (this.daliUnit != null)
				{
					this.configurationChangeManger = this.daliUnit.GetElementByXmlName("ConfigurationChangeManger") as ConfigurationChangeManger;
					if (this.configurationChangeManger == null)
					{
						this.configurationChangeManger = new ConfigurationChangeManger(this.daliUnit);
						this.daliUnit.Add(this.configurationChangeManger);
					}
				}

				int[] portGearCount = new int[4];
				for (int n = 0; n < this.gearList.Count; n++)
				{
					ControlGear gear = this.gearList[n] as ControlGear;
					if (gear != null)
					{
						if (gear.port.Valid && gear.port.Wert < 4)
						{
							if (gear.shortAddress.Valid && gear.shortAddress.Wert < 255)
							{
								portGearCount[gear.port.Wert]++;
							}
						}
					}
				}

				for (int n = 0; n < 4; n++)
				{
					if (portGearCount[n] == 0)
					{
						setLevelPortGroupState[n] = conPort_Noting;
					}
					else if (portGearCount[n] > conGruppLimit)
					{
						setLevelPortGroupState[n] = conPort_Group;
					}
					else
					{
						setLevelPortGroupState[n] = conPort_Address;
					}
				}

				for (int n = 0; n < this.gearList.Count; n++)
				{
					ControlGear gear = this.gearList[n] as ControlGear;
					if (gear != null)
					{
						if (gear.port.Valid && gear.shortAddress.Valid && gear.shortAddress.Wert < 255 &&
									setLevelPortGroupState[gear.port.Wert] == conPort_Group)
						{
							if (changeItemContainer == null)
							{
								changeItemContainer = new ChangeItemContainer();
							}

							ChangeItem item = new ChangeItem(gear, "group_15", (byte)1, true, true, null, null);
							changeItemContainer.Add(item);
						}
					}
				}
				if (changeItemContainer != null)
				{
					for (int n = 0; n < this.daliUnit.controlGearContainer.Count; n++)
					{
						ControlGear gear = this.daliUnit.controlGearContainer.GetElement(n) as ControlGear;
						if (gear != null)
						{
							if (gear.port.Valid && gear.shortAddress.Valid && gear.shortAddress.Wert < 255 &&
									setLevelPortGroupState[gear.port.Wert] == conPort_Group)
							{
								if (!this.gearList.Contains(gear))
								{
									ChangeItem item = new ChangeItem(gear, "group_15", (byte)0, true, true, null, null);
									changeItemContainer.Add(item);
								}
							}
						}
					}
				}
				#endregion
			}

			if (changeItemContainer != null)
			{
				this.configurationChangeManger.MakeChangeActionWithDialog(changeItemContainer, 1);
			}


			for (int m = 0; m < this.daliUnit.PortSize; m++)
			{
				DaliPort port = this.daliUnit.daliPortContainer.GetElement(m) as DaliPort;
				if (port != null)
				{
					DaliSequence daliSequence = null;
					switch (setLevelPortGroupState[m])
					{
						case conPort_Group:
							daliSequence = new DaliSequence(TypePriority.Priority_4);
							if (this.dimMode == false)
							{
								daliSequence.AddTwoByteCommand(159, 9, null);
							}
							daliSequence.AddTwoByteCommand(158, parLevel, null);
							port.SendSequence(daliSequence);
							break;

						case conPort_Address:
							for (int n = 0; n < this.gearList.Count; n++)
							{
								ControlGear gear = this.gearList[n] as ControlGear;
								if (gear != null)
								{
									if (gear.port.Valid && gear.port.Wert == m)
									{
										if (gear.shortAddress.Valid && gear.shortAddress.Wert < 255)
										{
											daliSequence = new DaliSequence(TypePriority.Priority_4);
											if (this.dimMode == false)
											{
												daliSequence.AddTwoByteCommand(159, 9, null);
											}

											byte daliEins = (byte)(gear.shortAddress.Wert << 1);
											daliSequence.AddTwoByteCommand(daliEins, parLevel, null);
											port.SendSequence(daliSequence);
										}
									}
								}
							}
							break;
					}
				}
			}

			double dimLevelPercent = DaliUtil.DimmkurveDaliToPercent(parLevel);
			UpdateGroupLevel(dimLevelPercent.ToString() + "%", (int)dimLevelPercent, true);
		}

		private void UpdateGroupLevel(string parText, int parValue, bool parVisible)
		{
			if (this.progressBar_GroupLevel.InvokeRequired)
			{
				TypeDlgUpdateLightLevel work = new TypeDlgUpdateLightLevel(DlgUpdateGroupLevel);
				this.Invoke(work, new object[] { parText, parValue, parVisible });
			}
			else
			{
				DlgUpdateGroupLevel(parText, parValue, parVisible);
			}
		}

		private void DlgUpdateGroupLevel(string parText, int parValue, bool parVisible)
		{
			this.progressBar_GroupLevel.Text = parText;
			this.progressBar_GroupLevel.Value = parValue;
			this.progressBar_GroupLevel.Visible = parVisible;
		}

		private void progressBar_GroupLevel_DoubleClick(object sender, EventArgs e)
		{
			if (this.progressBar_GroupLevel.Visible == true)
			{
				if (this.progressBar_GroupLevel.Value >= 10)
				{
					if (this.group_setGroupLevel != null)
					{
						AppAction_Regulation_LightList list = this.group_setGroupLevel.UserGetElementByXmlName("AppAction_Regulation_LightList")
								as AppAction_Regulation_LightList;
						if (list != null)
						{
							DialogResult result = MessageBox.Show("Accept the current light value as the regulation value?", string.Empty, MessageBoxButtons.YesNo);
							if (result == DialogResult.Yes)
							{
								list.referenceRegulationValue.ValidWert = this.progressBar_GroupLevel.Value;
							}
						}
					}
				}
			}
		}

		#region Check Relay
		private void UpdateRelay()
		{
			if (this.selectRelayContainer.Count > 0)
			{
				UpdateRelayState();

				this.groupBox_All.Visible = true;
				this.labelControl_Relay.Visible = true;

				if (this.messageListenerHelper_Relay == null)
				{
					this.messageListenerHelper_Relay = new MessageListenerHelper(this, this.DoChangeMessageEventHandler_Relay,
							true, "DeviceCheck_Relay");
				}
				this.messageListenerHelper_Relay.Connect(this.selectRelayContainer);
			}
			else
			{
				this.labelControl_Relay.Visible = false;
				if (this.messageListenerHelper_Relay != null)
				{
					this.messageListenerHelper_Relay.Disconnect();
				}
			}
		}

		private void DoChangeMessageEventHandler_Relay(ChangeMessage message)
		{
			if (message.type == TypeMessage.ChangeValue)
			{
				if (message.name == "state")
				{
					this.UpdateRelayState();
				}
			}
		}

		private void UpdateRelayState()
		{
			if (this.selectRelayContainer.Count > 0)
			{
				bool open = false;
				bool close = false;
				for (int n = 0; n < this.selectRelayContainer.Count; n++)
				{
					Relay relay = this.selectRelayContainer[n].GetElementByXmlName("Relay") as Relay;
					if (relay != null)
					{
						if (relay.state.Valid)
						{
							if (relay.state.Wert == true)
							{
								open = true;
							}
							else
							{
								close = true;
							}
						}
					}
				}
				if (open == true)
				{
					if (close == true)
					{
						this.labelControl_Relay.Text = "Different";
					}
					else
					{
						this.labelControl_Relay.Text = "On";
					}
				}
				else
				{
					if (close == true)
					{
						this.labelControl_Relay.Text = "Off";
					}
					else
					{
						this.labelControl_Relay.Text = "?";
					}
				}
			}
			else
			{
				this.labelControl_Relay.Text = string.Empty;
			}
		}

		#endregion
		#region Rename	

		private void textBoxControl_SelectDevice_TextChanged(object sender, EventArgs e)
		{
			bool isChange = false;

			if (textBoxControl_SelectDevice.Text.Length > 0)
			{
				isChange = true;
			}

			if (btn_Rename.Enabled != isChange)
			{
				btn_Rename.Enabled = isChange;
			}
		}

		private void btn_Rename_Click(object sender, EventArgs e)
		{
			if (this.selectElement != null)
			{
				AppOutput_BLGear appOutput_BLGear = this.selectElement as AppOutput_BLGear;
				if (appOutput_BLGear != null)
				{
					this.application.outputContainer.ChangeTitel(appOutput_BLGear, this.textBoxControl_SelectDevice.Text);
					this.btn_Rename.Enabled = false;
					return;
				}

				AppOutput_BLGroup appOutput_BLGroup = this.selectElement as AppOutput_BLGroup;
				if (appOutput_BLGroup != null)
				{
					this.application.outputContainer.ChangeTitel(appOutput_BLGroup, this.textBoxControl_SelectDevice.Text);
					this.btn_Rename.Enabled = false;
					return;
				}

				AppOutput_MiredMix appOutput_MiredMix = this.selectElement as AppOutput_MiredMix;
				if (appOutput_MiredMix != null)
				{
					this.application.outputContainer.ChangeTitel(appOutput_MiredMix, this.textBoxControl_SelectDevice.Text);
					this.btn_Rename.Enabled = false;
					return;
				}

				AppOutput_RgbMix appOutput_RgbMix = this.selectElement as AppOutput_RgbMix;
				if (appOutput_RgbMix != null)
				{
					this.application.outputContainer.ChangeTitel(appOutput_RgbMix, this.textBoxControl_SelectDevice.Text);
					this.btn_Rename.Enabled = false;
					return;
				}

				AppOutput_RgbwMix appOutput_RgbwMix = this.selectElement as AppOutput_RgbwMix;
				if (appOutput_RgbwMix != null)
				{
					this.application.outputContainer.ChangeTitel(appOutput_RgbwMix, this.textBoxControl_SelectDevice.Text);
					this.btn_Rename.Enabled = false;
					return;
				}
			}
		}

		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.btn_AllOn = new System.Windows.Forms.Button();
			this.btn_StartBlink = new System.Windows.Forms.Button();
			this.btn_AllOff = new System.Windows.Forms.Button();
			this.groupBox_SingleGear = new System.Windows.Forms.GroupBox();
			this.checkBox_Auto = new System.Windows.Forms.CheckBox();
			this.btn_Off = new System.Windows.Forms.Button();
			this.btn_On = new System.Windows.Forms.Button();
			this.btn_CheckLevel = new System.Windows.Forms.Button();
			this.groupBox_CheckLevel = new System.Windows.Forms.GroupBox();
			this.progressBar_LightLevel = new BSE.Windows.Forms.ProgressBar();
			this.groupBox_All = new System.Windows.Forms.GroupBox();
			this.labelControl_Relay = new Common.Controls.LabelControl();
			this.btn_Rename = new System.Windows.Forms.Button();
			this.groupBox_CheckState = new System.Windows.Forms.GroupBox();
			this.deviceCheck_StateBralatixVariable_Control = new DeviceCheck_StateBralatixVariable_Control();
			this.textBoxControl_SelectDevice = new Common.Controls.TextBoxControl();
			this.Label_Device = new Common.Controls.LabelControl();
			this.groupBox_GroupLevel = new System.Windows.Forms.GroupBox();
			this.btn_Down = new System.Windows.Forms.Button();
			this.progressBar_GroupLevel = new BSE.Windows.Forms.ProgressBar();
			this.btn_Up = new System.Windows.Forms.Button();
			this.groupBox_SingleGear.SuspendLayout();
			this.groupBox_CheckLevel.SuspendLayout();
			this.groupBox_All.SuspendLayout();
			this.groupBox_CheckState.SuspendLayout();
			this.groupBox_GroupLevel.SuspendLayout();
			this.SuspendLayout();
			// 
			// btn_AllOn
			// 
			this.btn_AllOn.Location = new System.Drawing.Point(11, 20);
			this.btn_AllOn.Name = "btn_AllOn";
			this.btn_AllOn.Size = new System.Drawing.Size(166, 44);
			this.btn_AllOn.TabIndex = 6;
			this.btn_AllOn.Text = "On";
			this.btn_AllOn.UseVisualStyleBackColor = true;
			this.btn_AllOn.Click += new System.EventHandler(this.btn_AllOn_Click);
			// 
			// btn_StartBlink
			// 
			this.btn_StartBlink.Location = new System.Drawing.Point(12, 20);
			this.btn_StartBlink.Name = "btn_StartBlink";
			this.btn_StartBlink.Size = new System.Drawing.Size(166, 44);
			this.btn_StartBlink.TabIndex = 5;
			this.btn_StartBlink.Text = "Blink";
			this.btn_StartBlink.UseVisualStyleBackColor = true;
			this.btn_StartBlink.Click += new System.EventHandler(this.btn_StartTest_Click);
			// 
			// btn_AllOff
			// 
			this.btn_AllOff.Location = new System.Drawing.Point(11, 79);
			this.btn_AllOff.Name = "btn_AllOff";
			this.btn_AllOff.Size = new System.Drawing.Size(166, 44);
			this.btn_AllOff.TabIndex = 10;
			this.btn_AllOff.Text = "Off";
			this.btn_AllOff.UseVisualStyleBackColor = true;
			this.btn_AllOff.Click += new System.EventHandler(this.btn_AllOff_Click);
			// 
			// groupBox_SingleGear
			// 
			this.groupBox_SingleGear.Controls.Add(this.checkBox_Auto);
			this.groupBox_SingleGear.Controls.Add(this.btn_Off);
			this.groupBox_SingleGear.Controls.Add(this.btn_On);
			this.groupBox_SingleGear.Controls.Add(this.btn_StartBlink);
			this.groupBox_SingleGear.Location = new System.Drawing.Point(3, 57);
			this.groupBox_SingleGear.Name = "groupBox_SingleGear";
			this.groupBox_SingleGear.Size = new System.Drawing.Size(188, 215);
			this.groupBox_SingleGear.TabIndex = 17;
			this.groupBox_SingleGear.TabStop = false;
			// 
			// checkBox_Auto
			// 
			this.checkBox_Auto.AutoSize = true;
			this.checkBox_Auto.Location = new System.Drawing.Point(21, 70);
			this.checkBox_Auto.Name = "checkBox_Auto";
			this.checkBox_Auto.Size = new System.Drawing.Size(59, 21);
			this.checkBox_Auto.TabIndex = 8;
			this.checkBox_Auto.Text = "Auto";
			this.checkBox_Auto.UseVisualStyleBackColor = true;
			this.checkBox_Auto.CheckedChanged += new System.EventHandler(this.checkBox_Auto_CheckedChanged);
			// 
			// btn_Off
			// 
			this.btn_Off.Location = new System.Drawing.Point(12, 161);
			this.btn_Off.Name = "btn_Off";
			this.btn_Off.Size = new System.Drawing.Size(166, 44);
			this.btn_Off.TabIndex = 7;
			this.btn_Off.Text = "Off";
			this.btn_Off.UseVisualStyleBackColor = true;
			this.btn_Off.Click += new System.EventHandler(this.btn_Off_Click);
			// 
			// btn_On
			// 
			this.btn_On.Location = new System.Drawing.Point(12, 104);
			this.btn_On.Name = "btn_On";
			this.btn_On.Size = new System.Drawing.Size(166, 44);
			this.btn_On.TabIndex = 6;
			this.btn_On.Text = "On";
			this.btn_On.UseVisualStyleBackColor = true;
			this.btn_On.Click += new System.EventHandler(this.btn_On_Click);
			// 
			// btn_CheckLevel
			// 
			this.btn_CheckLevel.Location = new System.Drawing.Point(12, 19);
			this.btn_CheckLevel.Name = "btn_CheckLevel";
			this.btn_CheckLevel.Size = new System.Drawing.Size(166, 44);
			this.btn_CheckLevel.TabIndex = 6;
			this.btn_CheckLevel.Text = "Check Level";
			this.btn_CheckLevel.UseVisualStyleBackColor = true;
			this.btn_CheckLevel.Click += new System.EventHandler(this.btn_CheckLevel_Click);
			// 
			// groupBox_CheckLevel
			// 
			this.groupBox_CheckLevel.Controls.Add(this.progressBar_LightLevel);
			this.groupBox_CheckLevel.Controls.Add(this.btn_CheckLevel);
			this.groupBox_CheckLevel.Location = new System.Drawing.Point(3, 272);
			this.groupBox_CheckLevel.Name = "groupBox_CheckLevel";
			this.groupBox_CheckLevel.Size = new System.Drawing.Size(188, 127);
			this.groupBox_CheckLevel.TabIndex = 18;
			this.groupBox_CheckLevel.TabStop = false;
			// 
			// progressBar_LightLevel
			// 
			this.progressBar_LightLevel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.progressBar_LightLevel.BackgroundColor = System.Drawing.Color.Gray;
			this.progressBar_LightLevel.BorderColor = System.Drawing.Color.Black;
			this.progressBar_LightLevel.Location = new System.Drawing.Point(4, 82);
			this.progressBar_LightLevel.Maximum = 100;
			this.progressBar_LightLevel.Minimum = 0;
			this.progressBar_LightLevel.Name = "progressBar_LightLevel";
			this.progressBar_LightLevel.Size = new System.Drawing.Size(178, 39);
			this.progressBar_LightLevel.TabIndex = 20;
			this.progressBar_LightLevel.Value = 0;
			this.progressBar_LightLevel.ValueColor = System.Drawing.Color.Yellow;
			this.progressBar_LightLevel.Visible = false;
			// 
			// groupBox_All
			// 
			this.groupBox_All.Controls.Add(this.labelControl_Relay);
			this.groupBox_All.Controls.Add(this.btn_AllOff);
			this.groupBox_All.Controls.Add(this.btn_AllOn);
			this.groupBox_All.Location = new System.Drawing.Point(3, 10);
			this.groupBox_All.Name = "groupBox_All";
			this.groupBox_All.Size = new System.Drawing.Size(186, 164);
			this.groupBox_All.TabIndex = 56;
			this.groupBox_All.TabStop = false;
			// 
			// labelControl_Relay
			// 
			this.labelControl_Relay.BackColor = System.Drawing.Color.Transparent;
			this.labelControl_Relay.Location = new System.Drawing.Point(51, 131);
			this.labelControl_Relay.Name = "labelControl_Relay";
			this.labelControl_Relay.SaveBackColor = System.Drawing.Color.Transparent;
			this.labelControl_Relay.SaveEnabled = true;
			this.labelControl_Relay.Size = new System.Drawing.Size(76, 23);
			this.labelControl_Relay.TabIndex = 8;
			this.labelControl_Relay.Text = "??";
			this.labelControl_Relay.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btn_Rename
			// 
			this.btn_Rename.Enabled = false;
			this.btn_Rename.Location = new System.Drawing.Point(186, 34);
			this.btn_Rename.Name = "btn_Rename";
			this.btn_Rename.Size = new System.Drawing.Size(40, 20);
			this.btn_Rename.TabIndex = 57;
			this.btn_Rename.Text = "OK";
			this.btn_Rename.UseVisualStyleBackColor = true;
			this.btn_Rename.Visible = false;
			this.btn_Rename.Click += new System.EventHandler(this.btn_Rename_Click);
			// 
			// groupBox_CheckState
			// 
			this.groupBox_CheckState.Controls.Add(this.deviceCheck_StateBralatixVariable_Control);
			this.groupBox_CheckState.Location = new System.Drawing.Point(3, 443);
			this.groupBox_CheckState.Name = "groupBox_CheckState";
			this.groupBox_CheckState.Size = new System.Drawing.Size(188, 183);
			this.groupBox_CheckState.TabIndex = 59;
			this.groupBox_CheckState.TabStop = false;
			this.groupBox_CheckState.Visible = false;
			// 
			// deviceCheck_StateBralatixVariable_Control
			// 
			this.deviceCheck_StateBralatixVariable_Control.Location = new System.Drawing.Point(12, 19);
			this.deviceCheck_StateBralatixVariable_Control.Name = "deviceCheck_StateBralatixVariable_Control";
			this.deviceCheck_StateBralatixVariable_Control.Size = new System.Drawing.Size(166, 158);
			this.deviceCheck_StateBralatixVariable_Control.TabIndex = 0;
			this.deviceCheck_StateBralatixVariable_Control.Visible = false;
			// 
			// textBoxControl_SelectDevice
			// 
			this.textBoxControl_SelectDevice.EnabledSave = true;
			this.textBoxControl_SelectDevice.Location = new System.Drawing.Point(15, 32);
			this.textBoxControl_SelectDevice.Name = "textBoxControl_SelectDevice";
			this.textBoxControl_SelectDevice.Size = new System.Drawing.Size(165, 22);
			this.textBoxControl_SelectDevice.TabIndex = 58;
			this.textBoxControl_SelectDevice.VisibleSave = true;
			this.textBoxControl_SelectDevice.TextChanged += new System.EventHandler(this.textBoxControl_SelectDevice_TextChanged);
			// 
			// Label_Device
			// 
			this.Label_Device.AutoSize = true;
			this.Label_Device.BackColor = System.Drawing.Color.Transparent;
			this.Label_Device.Location = new System.Drawing.Point(12, 10);
			this.Label_Device.Name = "Label_Device";
			this.Label_Device.SaveBackColor = System.Drawing.Color.Transparent;
			this.Label_Device.SaveEnabled = true;
			this.Label_Device.Size = new System.Drawing.Size(55, 17);
			this.Label_Device.TabIndex = 46;
			this.Label_Device.Text = "Device:";
			this.Label_Device.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// groupBox_GroupLevel
			// 
			this.groupBox_GroupLevel.Controls.Add(this.btn_Down);
			this.groupBox_GroupLevel.Controls.Add(this.progressBar_GroupLevel);
			this.groupBox_GroupLevel.Controls.Add(this.btn_Up);
			this.groupBox_GroupLevel.Location = new System.Drawing.Point(3, 272);
			this.groupBox_GroupLevel.Name = "groupBox_GroupLevel";
			this.groupBox_GroupLevel.Size = new System.Drawing.Size(188, 188);
			this.groupBox_GroupLevel.TabIndex = 60;
			this.groupBox_GroupLevel.TabStop = false;
			this.groupBox_GroupLevel.Visible = false;
			// 
			// btn_Down
			// 
			this.btn_Down.Location = new System.Drawing.Point(11, 76);
			this.btn_Down.Name = "btn_Down";
			this.btn_Down.Size = new System.Drawing.Size(166, 44);
			this.btn_Down.TabIndex = 21;
			this.btn_Down.Text = "Down";
			this.btn_Down.UseVisualStyleBackColor = true;
			this.btn_Down.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_Down_MouseDown);
			this.btn_Down.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_Down_MouseUp);
			// 
			// progressBar_GroupLevel
			// 
			this.progressBar_GroupLevel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.progressBar_GroupLevel.BackgroundColor = System.Drawing.Color.Gray;
			this.progressBar_GroupLevel.BorderColor = System.Drawing.Color.Black;
			this.progressBar_GroupLevel.Location = new System.Drawing.Point(12, 140);
			this.progressBar_GroupLevel.Maximum = 100;
			this.progressBar_GroupLevel.Minimum = 0;
			this.progressBar_GroupLevel.Name = "progressBar_GroupLevel";
			this.progressBar_GroupLevel.Size = new System.Drawing.Size(166, 39);
			this.progressBar_GroupLevel.TabIndex = 20;
			this.progressBar_GroupLevel.Value = 0;
			this.progressBar_GroupLevel.ValueColor = System.Drawing.Color.Yellow;
			this.progressBar_GroupLevel.DoubleClick += new System.EventHandler(this.progressBar_GroupLevel_DoubleClick);
			// 
			// btn_Up
			// 
			this.btn_Up.Location = new System.Drawing.Point(12, 19);
			this.btn_Up.Name = "btn_Up";
			this.btn_Up.Size = new System.Drawing.Size(166, 44);
			this.btn_Up.TabIndex = 6;
			this.btn_Up.Text = "Up";
			this.btn_Up.UseVisualStyleBackColor = true;
			this.btn_Up.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_Up_MouseDown);
			this.btn_Up.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_Up_MouseUp);
			// 
			// DeviceCheck_Gear_Control
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.AutoScroll = true;
			this.Controls.Add(this.groupBox_GroupLevel);
			this.Controls.Add(this.groupBox_CheckState);
			this.Controls.Add(this.groupBox_SingleGear);
			this.Controls.Add(this.textBoxControl_SelectDevice);
			this.Controls.Add(this.btn_Rename);
			this.Controls.Add(this.groupBox_All);
			this.Controls.Add(this.Label_Device);
			this.Controls.Add(this.groupBox_CheckLevel);
			this.MinimumSize = new System.Drawing.Size(194, 189);
			this.Name = "DeviceCheck_Gear_Control";
			this.Size = new System.Drawing.Size(239, 694);
			this.Load += new System.EventHandler(this.DeviceCheck_Gear_Control_Load);
			this.groupBox_SingleGear.ResumeLayout(false);
			this.groupBox_SingleGear.PerformLayout();
			this.groupBox_CheckLevel.ResumeLayout(false);
			this.groupBox_All.ResumeLayout(false);
			this.groupBox_CheckState.ResumeLayout(false);
			this.groupBox_GroupLevel.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
