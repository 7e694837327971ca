using Common;
using NewLib.Controls;
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
namespace DaliApplication.Panels
{
	public class Panel_AppScenes : WeifenLuo.WinFormsUI.Docking.ToolWindow
	{
		private AppApplication application;
		private DaliCommunication.ConfigurationChangeManger configurationChangeManager;
		private Element selectElement;
		private string selectType;
		private DaliCommunication.DeviceTitel selectScene;
		private ElementContainer selectValueContainer;
		private Common.Controls.ControlMenu controlMenu;
		private AppScenesTitelList scenesTitelList;
		private AppScenesValueList scenesValueList;
		private System.Threading.Timer liveTimer;
		private bool liveUpdateRunning;
		private DaliCommunication.DaliUnit_BaseExtended daliUnit;
		public MessageListenerHelper messageListenerHelper_DaliUnit;
		private StringContainer messageFilterList_DaliUnit;
		private System.ComponentModel.IContainer components;
		private Common.Controls.BaseListControl baseListControl_ScenesValue;
		private System.Windows.Forms.Button btn_Show;
		private NewLib.Controls.SliderEdit SliderEdit_SceneValueBrightness;
		private NewLib.Controls.SliderTuneableWhite SliderTuneableWhite_SceneValueColorTemperature;
		private Common.Controls.ComboBoxElementControl comboBoxElementControl;
		private DaliApplication.Controls.AppToolbarControl appToolbarControl;
		private Common.Controls.LabelControl labelControl_Comment;
		private CheckBox checkBox_Live;
		private Label label_Scene;
		private NewLib.Controls.SliderRGBWCircle sliderRGBCircle_SceneValueRGB;
		private double liveActualLevel = -1.0;
		private double liveLastLevel = -1.0;
		private double liveActualColorTemperature = -1.0;
		private double liveLastColorTemperature = -1.0;
		private double liveActualColorRGB_Red = -1.0;
		private double liveLastColorRGB_Red = -1.0;
		private double liveActualColorRGB_Green = -1.0;
		private double liveLastColorRGB_Green = -1.0;
		private double liveActualColorRGB_Blue = -1.0;
		private double liveLastColorRGB_Blue = -1.0;
		private double liveActualColorRGB_White = -1.0;
		private double liveLastColorRGB_White = -1.0;
		public Panel_AppScenes()
		{
			InitializeComponent();
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
			SceneInit();
			BroadcastMessageCenter.ReceiveEventHandler += DlgReceiveBroadcastMessage;
		}
		private void Panel_AppScenes_Load(object sender, EventArgs e)
		{
			try
			{
				base.TabText = Resource.GetString("IDS_LP_Scenes");
				Text = Resource.GetString("IDS_LP_Scenes");
				label_Scene.Text = Resource.GetString("IDS_Scene");
				labelControl_Comment.Visible = false;
				this.SliderEdit_SceneValueBrightness.Title = Resource.GetString("IDS_Brightness");
				this.SliderEdit_SceneValueBrightness.Maximum = 100.0;
				this.SliderEdit_SceneValueBrightness.Minimum = 0.0;
				this.SliderEdit_SceneValueBrightness.Decimals = 1;
				this.SliderTuneableWhite_SceneValueColorTemperature.Title = Resource.GetString("IDS_ColourTemperature");
				this.sliderRGBCircle_SceneValueRGB.Title = Resource.GetString("IDS_RGB");
				this.sliderRGBCircle_SceneValueRGB.ShowTextEdit = true;
				this.sliderRGBCircle_SceneValueRGB.OnRgbChangeEventHandler += DlgSliderRGBCircle_RgbChange;
				UpdateSelectElement(false);
				UpdateShowState(true);
			}
			catch
			{
			}
		}
		public void DlgReceiveBroadcastMessage(object sender, EventArgs e)
		{
			BroadcastMessage broadcastMessage = sender as BroadcastMessage;
			if (broadcastMessage != null)
			{
				broadcastMessage.InvokeHelper(this, DlgBroadcastMessageInvoke, e);
			}
		}
		public void DlgBroadcastMessageInvoke(BroadcastMessage message, EventArgs e)
		{
			Element element = null;
			string text = string.Empty;
			AppActionMapping appActionMapping = null;
			string type;
			switch (type = message.Type)
			{
			case "selectAppApplication":
			case "actualAppApplication":
			{
				AppApplication appApplication = message.Data1 as AppApplication;
				if (this.application != appApplication)
				{
					scenesTitelList.StopConnection();
					this.application = appApplication;
					scenesTitelList.StartConnection();
					configurationChangeManager = null;
					SetSelectedElement(null, null);
				}
				if (this.application != null && this.application.daliUnit != null)
				{
					SetDaliUnit(this.application.daliUnit);
				}
				else
				{
					SetDaliUnit(null);
				}
				return;
			}
			case "selectScene":
			{
				this.application = (message.Data1 as AppApplication);
				element = (message.Data3 as Element);
				if (element is AppAction)
				{
					text = "selectAppAction";
				}
				SetSelectedElement(element, text);
				DaliCommunication.DeviceTitel scene = message.Data2 as DaliCommunication.DeviceTitel;
				SelectScene(scene);
				break;
			}
			case "selectAppInput":
			{
				AppAction appAction = message.Data3 as AppAction;
				if (appAction != null)
				{
					SetSelectedElement(appAction, "selectAppAction");
				}
				break;
			}
			case "selectAppOutput":
			case "selectAppAction":
				this.application = (message.Data1 as AppApplication);
				element = (message.Data2 as Element);
				text = message.Type;
				if (element is AppOutput_BLGear)
				{
					Element mixGroup = element.UserGetElementByXmlName("AppOutput_BLGroupMiredMix");
					if (mixGroup != null)
					{
						Element mixAction = mixGroup.UserGetElementByXmlName("AppAction_MiredMix");
						if (mixAction != null)
						{
							element = mixAction.UserGetElementByXmlName("AppOutput_MiredMix");
							text = "selectAppOutput";
						}
					}
				}
				else if (element is AppOutput_BLGroupMiredMix)
				{
					Element mixAction = element.UserGetElementByXmlName("AppAction_MiredMix");
					if (mixAction != null)
					{
						element = mixAction.UserGetElementByXmlName("AppOutput_MiredMix");
						text = "selectAppOutput";
					}
				}
				SetSelectedElement(element, text);
				break;
			case "selectActionMapping":
			{
				appActionMapping = (message.Data2 as AppActionMapping);
				if (appActionMapping != null && appActionMapping.Count > 0)
				{
					AppAction propAction = appActionMapping.PropAction;
					if (propAction != null)
					{
						SetSelectedElement(propAction, "selectAppAction");
						break;
					}
				}
				break;
			}
			case "selectActionMappingActionDesignOutput":
			{
				Element designOutput = message.Data2 as Element;
				if (designOutput == null)
				{
					break;
				}
				appActionMapping = (designOutput.GetElementByXmlName("AppActionMapping") as AppActionMapping);
				if (appActionMapping == null)
				{
					SetSelectedElement(designOutput, "selectAppAction");
				}
				else
				{
					AppAction propAction2 = appActionMapping.PropAction;
					if (propAction2 != null)
					{
						SetSelectedElement(propAction2, "selectAppAction");
					}
				}
				break;
			}
			case "selectAppOutputContainer_Gear":
				this.application = (message.Data1 as AppApplication);
				element = (message.Data2 as Element);
				text = message.Type;
				SetSelectedElement(element, text);
				break;
			default:
				configurationChangeManager = null;
				SetSelectedElement(null, null);
				SetSelectedElement(element, text);
				break;
			}
		}
		public void SetDaliUnit(DaliCommunication.DaliUnit_BaseExtended parDaliUnit)
		{
			if (this.daliUnit != parDaliUnit)
			{
				this.daliUnit = parDaliUnit;
				if (this.messageListenerHelper_DaliUnit == null)
				{
					this.messageFilterList_DaliUnit = new StringContainer();
					this.messageFilterList_DaliUnit.Add("play");
					this.messageFilterList_DaliUnit.Add("isOnline");
					this.messageListenerHelper_DaliUnit = new MessageListenerHelper(this, DoChangeMessageEventHandler_DaliUnit, "DeviceCheck_Manager");
				}
				this.messageListenerHelper_DaliUnit.SingleConnect(this.daliUnit);
				UpdateShowState(true);
			}
		}
		public void DoChangeMessageEventHandler_DaliUnit(ChangeMessage message)
		{
			if (message.type == TypeMessage.ChangeValue)
			{
				string name;
				switch (name = message.name)
				{
				case "isOnline":
				case "lineVoltage":
					UpdateShowState(true);
					break;
				}
			}
		}
		public void SetSelectedElement(Element parSelectElement, string parSelectType)
		{
			selectElement = parSelectElement;
			this.selectType = parSelectType;
			baseListControl_ScenesValue.SetContainer(null);
			scenesTitelList.SetSelectElement(selectElement);
			if (selectScene == null)
			{
				scenesValueList.ClearContainer();
			}
			if (parSelectElement != null)
			{
				baseListControl_ScenesValue.SetContainer(scenesValueList);
			}
			else
			{
				baseListControl_ScenesValue.SetContainer(null);
			}
			UpdateSelectElement(true);
			CheckEnable();
		}
		private void CheckEnable()
		{
			bool parEnabled = false;
			if (selectScene != null)
			{
				parEnabled = true;
			}
			comboBoxElementControl.Enabled = parEnabled;
			baseListControl_ScenesValue.Enabled = parEnabled;
			SliderEdit_SceneValueBrightness.Enabled = parEnabled;
			SliderTuneableWhite_SceneValueColorTemperature.Enabled = parEnabled;
			sliderRGBCircle_SceneValueRGB.Enabled = parEnabled;
			UpdateShowState(parEnabled);
		}
		private void UpdateSelectElement(bool parFlagUpdateSceneList)
		{
			string text = string.Empty;
			string titel;
			string caption;
			Common.Controls.ControlMenuEntry.displayType parDisplayType_Add = Common.Controls.ControlMenuEntry.displayType.disabled;
			Common.Controls.ControlMenuEntry.displayType parDisplayType_Function = Common.Controls.ControlMenuEntry.displayType.disabled;
			if (parFlagUpdateSceneList)
			{
				comboBoxElementControl.SetContainer(null);
				scenesTitelList.Fill();
				comboBoxElementControl.SetContainer(scenesTitelList);
				if (scenesTitelList.Count == 0)
				{
					selectScene = null;
				}
				else
				{
					selectScene = (scenesTitelList[0] as DaliCommunication.DeviceTitel);
				}
				comboBoxElementControl.SelectElement = selectScene;
				CheckEnable();
			}
			if (selectElement != null)
			{
				if (selectElement is AppAction || selectElement is AppActionMappingDesignOutput)
				{
					System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
					for (int i = 0; i < selectElement.Count; i++)
					{
						AppOutput appOutput = selectElement.GetElement(i) as AppOutput;
						if (appOutput != null)
						{
							if (stringBuilder.Length > 0)
							{
								stringBuilder.Append(", ");
							}
							stringBuilder.Append(appOutput.Titel.Text);
						}
					}
					text = stringBuilder.ToString();
				}
				else if (selectElement is AppOutputContainer)
				{
					text = "All ECG";
				}
				else
				{
					text = selectElement.Titel.Text;
				}
				SliderEdit_SceneValueBrightness.Enabled = true;
				parDisplayType_Add = Common.Controls.ControlMenuEntry.displayType.enabled;
				if (selectScene != null)
				{
					parDisplayType_Function = Common.Controls.ControlMenuEntry.displayType.enabled;
				}
			}
			else
			{
				SliderEdit_SceneValueBrightness.Enabled = false;
				SliderTuneableWhite_SceneValueColorTemperature.Visible = false;
				sliderRGBCircle_SceneValueRGB.Visible = false;
			}
			if (!parFlagUpdateSceneList || scenesTitelList.Count == 0)
			{
				if (controlMenu == null)
				{
					controlMenu = new Common.Controls.ControlMenu();
				}
				else
				{
					controlMenu.Clear();
				}
				controlMenu.Title = StringUtil.StringToStringLimited(text, 50);
				titel = Resource.GetString("IDS_Add");
				caption = titel;
				controlMenu.AddMenuEntry("Button_ItemAdd", titel, caption, Common.Controls.ControlMenuEntry.Destination.ToolBar, parDisplayType_Add, Handler_SceneAdd, null);
				titel = Resource.GetString("IDS_L_Rename");
				caption = titel;
				controlMenu.AddMenuEntry("Button_Replace", titel, caption, Common.Controls.ControlMenuEntry.Destination.ToolBar, parDisplayType_Function, Handler_SceneRename, null);
				titel = Resource.GetString("IDS_Copy");
				caption = titel;
				controlMenu.AddMenuEntry("Button_Copy1", titel, caption, Common.Controls.ControlMenuEntry.Destination.ToolBar, parDisplayType_Function, Handler_Copy, null);
				titel = Resource.GetString("IDS_Delete");
				caption = titel;
				controlMenu.AddMenuEntry("Button_ItemDelete", titel, caption, Common.Controls.ControlMenuEntry.Destination.ToolBar, parDisplayType_Function, Handler_SceneDelete, null);
				appToolbarControl.SetControlMenu(controlMenu);
			}
		}
		private void Handler_SceneAdd(Common.Controls.ControlMenuEntry parControlMenuEntry, object parData, object parSender)
		{
			MakeNewScene();
		}
		private void Handler_SceneRename(Common.Controls.ControlMenuEntry parControlMenuEntry, object parData, object parSender)
		{
			RenameScene();
		}
		private void Handler_Copy(Common.Controls.ControlMenuEntry parControlMenuEntry, object parData, object parSender)
		{
			if (selectScene != null)
			{
				DaliCommunication.DeviceTitel component = scenesTitelList.CopyScene(selectElement, selectScene, selectScene.Titel.Text + "_copy");
				comboBoxElementControl.UpdateContent();
				comboBoxElementControl.SelectElement = component;
				application.ChangedParameter();
			}
		}
		private void Handler_SceneDelete(Common.Controls.ControlMenuEntry parControlMenuEntry, object parData, object parSender)
		{
			if (selectScene != null)
			{
				if (scenesValueList != null)
				{
					scenesValueList.DeleteScene();
				}
				scenesTitelList.Delete(selectScene);
				if (selectScene.UserGetElementByXmlName("AppScene") == null)
				{
					selectScene.Destroy();
				}
				selectScene = null;
				if (scenesTitelList.Count == 0)
				{
					selectScene = null;
				}
				else
				{
					selectScene = (scenesTitelList[0] as DaliCommunication.DeviceTitel);
				}
				UpdateSelectElement(true);
				application.ChangedParameter();
			}
		}
		public void SceneInit()
		{
			scenesTitelList = new AppScenesTitelList();
			scenesValueList = new AppScenesValueList();
			comboBoxElementControl.SetContainer(scenesTitelList);
			DataItemDiscriptorList list = new DataItemDiscriptorList();
			list.AddItem(new DataItemDiscriptor("outputTitel", "IDS_P_OutputTitle", 120));
			list.AddItem(new DataItemDiscriptor("level", "IDS_P_Level", 80));
			list.AddItem(new DataItemDiscriptor("colour", "IDS_P_Color", 95));
			baseListControl_ScenesValue.DataItemList = list;
			baseListControl_ScenesValue.DiagnosticName = "Scene Value";
			baseListControl_ScenesValue.SetContainer(scenesValueList);
		}
		private void SelectScene(DaliCommunication.DeviceTitel szene)
		{
			comboBoxElementControl.SelectElement = szene;
		}
		private void baseListControl_ScenesValue_OnSelectionListChange(ElementContainer elementContainer)
		{
			TypeSupportedScenes typeSupportedScenes = TypeSupportedScenes.Nothing;
			double level = 100.0;
			double colorTemperature = 0.0;
			byte red = 0;
			byte green = 0;
			byte blue = 0;
			byte white = 0;
			double minColorTemperature = 1000.0;
			double maxColorTemperature = 30000.0;
			selectValueContainer = elementContainer;
			liveActualLevel = -1.0;
			liveLastLevel = -1.0;
			liveActualColorTemperature = -1.0;
			liveLastColorTemperature = -1.0;
			liveActualColorRGB_Red = -1.0;
			liveLastColorRGB_Red = -1.0;
			liveActualColorRGB_Green = -1.0;
			liveLastColorRGB_Green = -1.0;
			liveActualColorRGB_Blue = -1.0;
			liveLastColorRGB_Blue = -1.0;
			liveActualColorRGB_White = -1.0;
			liveLastColorRGB_White = -1.0;
			liveUpdateRunning = false;
			if (elementContainer != null && elementContainer.Count > 0)
			{
				for (int i = 0; i < elementContainer.Count; i++)
				{
					AppScene appScene = elementContainer[i] as AppScene;
					if (appScene != null)
					{
						if (i == 0)
						{
							level = appScene.level.Wert;
						}
						if ((appScene.SupportedScenes & TypeSupportedScenes.ColourTemperature) == TypeSupportedScenes.ColourTemperature && (typeSupportedScenes & TypeSupportedScenes.ColourTemperature) != TypeSupportedScenes.ColourTemperature)
						{
							colorTemperature = appScene.colorTemperature.Wert;
							double minWarmColourTemp = appScene.MinWarmColourTemp;
							if (minColorTemperature < minWarmColourTemp)
							{
								minColorTemperature = minWarmColourTemp;
							}
							double maxCouldColourTemp = appScene.MaxCouldColourTemp;
							if (maxColorTemperature > maxCouldColourTemp)
							{
								maxColorTemperature = maxCouldColourTemp;
							}
						}
						if ((appScene.SupportedScenes & TypeSupportedScenes.RGB) == TypeSupportedScenes.RGB && (typeSupportedScenes & TypeSupportedScenes.RGB) != TypeSupportedScenes.RGB && (typeSupportedScenes & TypeSupportedScenes.RGBW) != TypeSupportedScenes.RGBW)
						{
							red = appScene.colorRGB_Red.Wert;
							green = appScene.colorRGB_Green.Wert;
							blue = appScene.colorRGB_Blue.Wert;
							white = 0;
						}
						if ((appScene.SupportedScenes & TypeSupportedScenes.RGBW) == TypeSupportedScenes.RGBW && (typeSupportedScenes & TypeSupportedScenes.RGB) != TypeSupportedScenes.RGB && (typeSupportedScenes & TypeSupportedScenes.RGBW) != TypeSupportedScenes.RGBW)
						{
							red = appScene.colorRGB_Red.Wert;
							green = appScene.colorRGB_Green.Wert;
							blue = appScene.colorRGB_Blue.Wert;
							white = appScene.colorRGB_White.Wert;
						}
						typeSupportedScenes |= appScene.SupportedScenes;
					}
				}
				if ((typeSupportedScenes & TypeSupportedScenes.Level) == TypeSupportedScenes.Level)
				{
					SliderEdit_SceneValueBrightness.ValueNoEvent = level;
				}
			}
			if ((typeSupportedScenes & TypeSupportedScenes.ColourTemperature) == TypeSupportedScenes.ColourTemperature)
			{
				SliderTuneableWhite_SceneValueColorTemperature.Maximum = 30000.0;
				SliderTuneableWhite_SceneValueColorTemperature.Minimum = 1000.0;
				if (colorTemperature > maxColorTemperature)
				{
					colorTemperature = maxColorTemperature;
				}
				if (colorTemperature < minColorTemperature)
				{
					colorTemperature = minColorTemperature;
				}
				SliderTuneableWhite_SceneValueColorTemperature.Visible = true;
				SliderTuneableWhite_SceneValueColorTemperature.ValueNoEvent = colorTemperature;
				SliderTuneableWhite_SceneValueColorTemperature.Maximum = maxColorTemperature;
				SliderTuneableWhite_SceneValueColorTemperature.Minimum = minColorTemperature;
			}
			else
			{
				SliderTuneableWhite_SceneValueColorTemperature.Visible = false;
			}
			if ((typeSupportedScenes & TypeSupportedScenes.RGB) == TypeSupportedScenes.RGB || (typeSupportedScenes & TypeSupportedScenes.RGBW) == TypeSupportedScenes.RGBW)
			{
				if ((typeSupportedScenes & TypeSupportedScenes.ColourTemperature) == TypeSupportedScenes.ColourTemperature)
				{
					sliderRGBCircle_SceneValueRGB.Location = new Point(562, 28);
				}
				else
				{
					sliderRGBCircle_SceneValueRGB.Location = new Point(446, 28);
				}
				sliderRGBCircle_SceneValueRGB.Visible = true;
				if ((typeSupportedScenes & TypeSupportedScenes.RGBW) == TypeSupportedScenes.RGBW)
				{
					sliderRGBCircle_SceneValueRGB.RgbwMode = true;
					sliderRGBCircle_SceneValueRGB.Title = Resource.GetString("IDS_RGBW");
					sliderRGBCircle_SceneValueRGB.SetRGBW(red, green, blue, white);
				}
				else
				{
					sliderRGBCircle_SceneValueRGB.RgbwMode = false;
					sliderRGBCircle_SceneValueRGB.Title = Resource.GetString("IDS_RGB");
					sliderRGBCircle_SceneValueRGB.SetRGB(red, green, blue);
				}
			}
			else
			{
				sliderRGBCircle_SceneValueRGB.Visible = false;
			}
			if (checkBox_Live.Checked)
			{
				ShowActualSzene(true);
			}
		}
		private void UpdateShowState(bool parVisible)
		{
			bool parEnabled = false;
			bool flag = true;
			if (daliUnit != null && daliUnit.IsOnline() && daliUnit.daliUnitProperties.lineVoltage.Wert)
			{
				parEnabled = (parVisible & flag);
			}
			checkBox_Live.Enabled = parEnabled;
		}
		private void btn_Show_Click(object sender, EventArgs e)
		{
			ShowActualSzene(false);
		}
		private void ShowActualSzene(bool parOnlySelected)
		{
			if (!liveUpdateRunning && application != null && application.daliUnit != null && application.daliUnit.IsOnline())
			{
				DaliCommunication.ChangeItemContainer changeIteemContainer = null;
				if (configurationChangeManager == null)
				{
					configurationChangeManager = (application.daliUnit.GetElementByXmlName("ConfigurationChangeManger") as DaliCommunication.ConfigurationChangeManger);
					if (configurationChangeManager == null)
					{
						configurationChangeManager = new DaliCommunication.ConfigurationChangeManger(application.daliUnit);
						application.daliUnit.Add(configurationChangeManager);
					}
				}
				if (scenesValueList != null)
				{
					if (parOnlySelected && selectValueContainer != null)
					{
						changeIteemContainer = new DaliCommunication.ChangeItemContainer();
						for (int i = 0; i < selectValueContainer.Count; i++)
						{
							AppScene appScene = selectValueContainer[i] as AppScene;
							if (appScene != null)
							{
								appScene.AddChangeItemForActualValue(changeIteemContainer);
							}
						}
					}
					else
					{
						changeIteemContainer = scenesValueList.GetChangeItemContainerForActualValue();
					}
					DaliCommunication.ChangeManagerAgentPorts changeManagerAgentPorts = new DaliCommunication.ChangeManagerAgentPorts(application.daliUnit.PortSize, null);
					changeManagerAgentPorts.AddChangeItemContainer(0, changeIteemContainer, false);
					changeManagerAgentPorts.InitChangeAction(configurationChangeManager, null, 0, DlgShowActualSzene_ChangeResult);
					liveUpdateRunning = changeManagerAgentPorts.StartChangeAction();
				}
			}
		}
		public void DlgShowActualSzene_ChangeResult(bool parCancel, ErrorContainer parErrorContainer)
		{
			liveUpdateRunning = false;
		}
		private void checkBox_Live_Click(object sender, EventArgs e)
		{
			if (checkBox_Live.Checked)
			{
				ShowActualSzene(true);
			}
		}
		public void MakeNewScene()
		{
			if (application != null && selectElement != null && scenesTitelList != null)
			{
				DaliApplication.Forms.SceneNameForm sceneNameForm = new DaliApplication.Forms.SceneNameForm();
				sceneNameForm.SetData(application, selectElement, scenesTitelList, null);
				if (sceneNameForm.ShowDialog() == DialogResult.OK)
				{
					DaliCommunication.DeviceTitel selectNewNameDeviceTitel = sceneNameForm.SelectNewNameDeviceTitel;
					scenesTitelList.MakeNewSceneData(selectElement, selectNewNameDeviceTitel);
					comboBoxElementControl.UpdateContent();
					comboBoxElementControl.SelectElement = selectNewNameDeviceTitel;
					application.ChangedParameter();
				}
			}
		}
		public void RenameScene()
		{
			if (selectElement != null && scenesTitelList != null && selectScene != null)
			{
				DaliApplication.Forms.SceneNameForm sceneNameForm = new DaliApplication.Forms.SceneNameForm();
				sceneNameForm.SetData(application, selectElement, scenesTitelList, selectScene);
				if (sceneNameForm.ShowDialog() == DialogResult.OK)
				{
					UpdateSelectElement(false);
					comboBoxElementControl.UpdateContent();
					comboBoxElementControl.SelectElement = sceneNameForm.SelectSceneResult;
					application.ChangedParameter();
				}
			}
		}
		private void comboBoxElementControl_OnSelectionChange(Element element)
		{
			selectScene = (element as DaliCommunication.DeviceTitel);
			UpdateSelectElement(false);
			baseListControl_ScenesValue.SetContainer(null);
			scenesValueList.Fill(selectElement, selectScene);
			baseListControl_ScenesValue.SetContainer(scenesValueList);
			if (selectScene == null)
			{
				labelControl_Comment.Text = string.Empty;
			}
			else
			{
				labelControl_Comment.Text = selectScene.comment.Text;
			}
			CheckEnable();
		}
		private void SliderEdit_SceneValueBrightness_ValueChanged(object sender, NewLib.Controls.SliderEditValueChangedEventArgs e)
		{
			if (selectValueContainer != null)
			{
				for (int i = 0; i < selectValueContainer.Count; i++)
				{
					AppScene appScene = selectValueContainer[i] as AppScene;
					if ((appScene.SupportedScenes & TypeSupportedScenes.Level) == TypeSupportedScenes.Level)
					{
						liveActualLevel = e.sliderValue;
						appScene.level.ValidWert = liveActualLevel;
						application.ChangedParameter();
						if (liveTimer == null)
						{
							liveTimer = new System.Threading.Timer(DlgLiveTimer, null, 0, 200);
						}
					}
				}
			}
		}
		private void SliderTuneableWhite_SceneValueColorTemperature_ValueChanged(object sender, NewLib.Controls.SliderTuneableWhiteValueChangedEventArgs e)
		{
			if (selectValueContainer != null)
			{
				for (int i = 0; i < selectValueContainer.Count; i++)
				{
					AppScene appScene = selectValueContainer[i] as AppScene;
					if (appScene != null && (appScene.SupportedScenes & TypeSupportedScenes.ColourTemperature) == TypeSupportedScenes.ColourTemperature)
					{
						appScene.colorTemperature.ValidWert = e.sliderValue;
						liveActualColorTemperature = e.sliderValue;
						application.ChangedParameter();
						if (liveTimer == null)
						{
							liveTimer = new System.Threading.Timer(DlgLiveTimer, null, 0, 200);
						}
					}
				}
			}
		}
		private void DlgSliderRGBCircle_RgbChange(uint parLongColorNumber, double parCalculatedLevel)
		{
			if (selectValueContainer != null)
			{
				for (int i = 0; i < selectValueContainer.Count; i++)
				{
					AppScene appScene = selectValueContainer[i] as AppScene;
					if (appScene != null)
					{
						if ((appScene.SupportedScenes & TypeSupportedScenes.RGB) == TypeSupportedScenes.RGB || (appScene.SupportedScenes & TypeSupportedScenes.RGBW) == TypeSupportedScenes.RGBW)
						{
							int parRr = 0;
							int parGr = 0;
							int parBr = 0;
							int parWr = 0;
							if ((appScene.SupportedScenes & TypeSupportedScenes.RGBW) == TypeSupportedScenes.RGBW)
							{
								ColorUtil.LongColorNumberToRgbw(parLongColorNumber, ref parRr, ref parGr, ref parBr, ref parWr);
							}
							else
							{
								ColorUtil.LongColorNumberToRgb(parLongColorNumber, ref parRr, ref parGr, ref parBr);
							}
							appScene.colorRGB_Red.ValidWert = (byte)parRr;
							appScene.colorRGB_Green.ValidWert = (byte)parGr;
							appScene.colorRGB_Blue.ValidWert = (byte)parBr;
							appScene.colorRGB_White.ValidWert = (byte)parWr;
							liveActualColorRGB_Red = (byte)parRr;
							liveActualColorRGB_Green = (byte)parGr;
							liveActualColorRGB_Blue = (byte)parBr;
							liveActualColorRGB_White = (byte)parWr;
							if (liveTimer == null)
							{
								liveTimer = new System.Threading.Timer(DlgLiveTimer, null, 0, 200);
							}
						}
					}
					if (parCalculatedLevel < 100.0 && (appScene.SupportedScenes & TypeSupportedScenes.Level) == TypeSupportedScenes.Level)
					{
						liveActualLevel = parCalculatedLevel;
						appScene.level.ValidWert = liveActualLevel;
						SliderEdit_SceneValueBrightness.ValueNoEvent = liveActualLevel;
						if (liveTimer == null)
						{
							liveTimer = new System.Threading.Timer(DlgLiveTimer, null, 0, 200);
						}
					}
				}
			}
		}
		private void DlgLiveTimer(object state)
		{
			try
			{
				bool valueChanged = false;
				if (liveActualLevel >= 0.0 && liveLastLevel != liveActualLevel)
				{
					liveLastLevel = liveActualLevel;
					valueChanged = true;
				}
				if (liveActualColorTemperature >= 0.0 && liveLastColorTemperature != liveActualColorTemperature)
				{
					liveLastColorTemperature = liveActualColorTemperature;
					valueChanged = true;
				}
				if (liveActualColorRGB_Red >= 0.0 && liveLastColorRGB_Red != liveActualColorRGB_Red)
				{
					liveLastColorRGB_Red = liveActualColorRGB_Red;
					valueChanged = true;
				}
				if (liveActualColorRGB_Green >= 0.0 && liveLastColorRGB_Green != liveActualColorRGB_Green)
				{
					liveLastColorRGB_Green = liveActualColorRGB_Green;
					valueChanged = true;
				}
				if (liveActualColorRGB_Blue >= 0.0 && liveLastColorRGB_Blue != liveActualColorRGB_Blue)
				{
					liveLastColorRGB_Blue = liveActualColorRGB_Blue;
					valueChanged = true;
				}
				if (liveActualColorRGB_White >= 0.0 && liveLastColorRGB_White != liveActualColorRGB_White)
				{
					liveLastColorRGB_White = liveActualColorRGB_White;
					valueChanged = true;
				}
				if (valueChanged)
				{
					if (checkBox_Live.Checked && !liveUpdateRunning)
					{
						ShowActualSzene(true);
					}
					application.ChangedParameter();
				}
				else
				{
					if (liveTimer != null)
					{
						liveTimer.Dispose();
						liveTimer = null;
					}
					liveLastLevel = -1.0;
					liveLastColorTemperature = -1.0;
					liveLastColorRGB_Red = -1.0;
					liveLastColorRGB_Green = -1.0;
					liveLastColorRGB_Blue = -1.0;
					liveLastColorRGB_White = -1.0;
				}
			}
			catch
			{
			}
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Common.DataItemDiscriptorList dataItemDiscriptorList = new Common.DataItemDiscriptorList();
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(DaliApplication.Panels.Panel_AppScenes));
			this.baseListControl_ScenesValue = new Common.Controls.BaseListControl();
			this.btn_Show = new System.Windows.Forms.Button();
			this.SliderEdit_SceneValueBrightness = new NewLib.Controls.SliderEdit();
			this.SliderTuneableWhite_SceneValueColorTemperature = new NewLib.Controls.SliderTuneableWhite();
			this.comboBoxElementControl = new Common.Controls.ComboBoxElementControl();
			this.appToolbarControl = new DaliApplication.Controls.AppToolbarControl();
			this.labelControl_Comment = new Common.Controls.LabelControl();
			this.checkBox_Live = new System.Windows.Forms.CheckBox();
			this.label_Scene = new System.Windows.Forms.Label();
			this.sliderRGBCircle_SceneValueRGB = new NewLib.Controls.SliderRGBWCircle();
			base.SuspendLayout();
			this.baseListControl_ScenesValue.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.baseListControl_ScenesValue.BackColor = System.Drawing.Color.Transparent;
			this.baseListControl_ScenesValue.BlockGoAutoToTheFirstLine = false;
			this.baseListControl_ScenesValue.DataItemList = dataItemDiscriptorList;
			this.baseListControl_ScenesValue.DiagnosticName = "BaseListControl";
			this.baseListControl_ScenesValue.DragEnabled = false;
			this.baseListControl_ScenesValue.Element = null;
			this.baseListControl_ScenesValue.FirstItemVisible = false;
			this.baseListControl_ScenesValue.FixTextColor = false;
			this.baseListControl_ScenesValue.IndexVisible = false;
			this.baseListControl_ScenesValue.Location = new System.Drawing.Point(8, 80);
			this.baseListControl_ScenesValue.MenuVisible = true;
			this.baseListControl_ScenesValue.MinimalUpdateTime = System.TimeSpan.Parse("00:00:00");
			this.baseListControl_ScenesValue.MultiSelect = true;
			this.baseListControl_ScenesValue.Name = "baseListControl_ScenesValue";
			this.baseListControl_ScenesValue.SelectElement = null;
			this.baseListControl_ScenesValue.Size = new System.Drawing.Size(305, 288);
			this.baseListControl_ScenesValue.TabIndex = 36;
			this.baseListControl_ScenesValue.TextColor = System.Drawing.Color.Black;
			this.baseListControl_ScenesValue.OnSelectionListChange += new Common.Controls.SelectionListChangeEventHandler(this.baseListControl_ScenesValue_OnSelectionListChange);
			this.btn_Show.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.btn_Show.Location = new System.Drawing.Point(139, 374);
			this.btn_Show.Name = "btn_Show";
			this.btn_Show.Size = new System.Drawing.Size(72, 27);
			this.btn_Show.TabIndex = 52;
			this.btn_Show.Text = "Show";
			this.btn_Show.UseVisualStyleBackColor = true;
			this.btn_Show.Visible = false;
			this.btn_Show.Click += new System.EventHandler(this.btn_Show_Click);
			this.SliderEdit_SceneValueBrightness.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.SliderEdit_SceneValueBrightness.AutoSize = true;
			this.SliderEdit_SceneValueBrightness.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.SliderEdit_SceneValueBrightness.BackColor = System.Drawing.Color.Transparent;
			this.SliderEdit_SceneValueBrightness.DontChange = System.Windows.Forms.CheckState.Unchecked;
			this.SliderEdit_SceneValueBrightness.FlagDynamicLevelDecimals = true;
			this.SliderEdit_SceneValueBrightness.Location = new System.Drawing.Point(330, 28);
			this.SliderEdit_SceneValueBrightness.Maximum = 100.0;
			this.SliderEdit_SceneValueBrightness.MinimumSize = new System.Drawing.Size(110, 100);
			this.SliderEdit_SceneValueBrightness.Name = "SliderEdit_SceneValueBrightness";
			this.SliderEdit_SceneValueBrightness.Selected = false;
			this.SliderEdit_SceneValueBrightness.ShowDontChange = false;
			this.SliderEdit_SceneValueBrightness.Size = new System.Drawing.Size(110, 366);
			this.SliderEdit_SceneValueBrightness.TabIndex = 56;
			this.SliderEdit_SceneValueBrightness.Title = "";
			this.SliderEdit_SceneValueBrightness.ValueNoEvent = 0.0;
			this.SliderEdit_SceneValueBrightness.ValueChanged += new NewLib.Controls.SliderEdit.SliderEditValueChangedEventHandler(this.SliderEdit_SceneValueBrightness_ValueChanged);
			this.SliderTuneableWhite_SceneValueColorTemperature.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.SliderTuneableWhite_SceneValueColorTemperature.AutoSize = true;
			this.SliderTuneableWhite_SceneValueColorTemperature.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.SliderTuneableWhite_SceneValueColorTemperature.BackColor = System.Drawing.Color.Transparent;
			this.SliderTuneableWhite_SceneValueColorTemperature.ColorMax = System.Drawing.Color.Yellow;
			this.SliderTuneableWhite_SceneValueColorTemperature.DontChange = System.Windows.Forms.CheckState.Unchecked;
			this.SliderTuneableWhite_SceneValueColorTemperature.Location = new System.Drawing.Point(446, 28);
			this.SliderTuneableWhite_SceneValueColorTemperature.MinimumSize = new System.Drawing.Size(110, 100);
			this.SliderTuneableWhite_SceneValueColorTemperature.Name = "SliderTuneableWhite_SceneValueColorTemperature";
			this.SliderTuneableWhite_SceneValueColorTemperature.Selected = false;
			this.SliderTuneableWhite_SceneValueColorTemperature.ShowDontChange = false;
			this.SliderTuneableWhite_SceneValueColorTemperature.Size = new System.Drawing.Size(110, 366);
			this.SliderTuneableWhite_SceneValueColorTemperature.TabIndex = 57;
			this.SliderTuneableWhite_SceneValueColorTemperature.Title = "";
			this.SliderTuneableWhite_SceneValueColorTemperature.Value = 1300.0;
			this.SliderTuneableWhite_SceneValueColorTemperature.ValueNoEvent = 1300.0;
			this.SliderTuneableWhite_SceneValueColorTemperature.ValueChanged += new NewLib.Controls.SliderTuneableWhite.SliderTuneableWhiteValueChangedEventHandler(this.SliderTuneableWhite_SceneValueColorTemperature_ValueChanged);
			this.comboBoxElementControl.Location = new System.Drawing.Point(73, 31);
			this.comboBoxElementControl.Name = "comboBoxElementControl";
			this.comboBoxElementControl.SelectElement = null;
            this.comboBoxElementControl.Size = new System.Drawing.Size(240, 22);
            this.comboBoxElementControl.TabIndex = 59;
			this.comboBoxElementControl.OnSelectionChange += new Common.Controls.SelectionChangeEventHandler(this.comboBoxElementControl_OnSelectionChange);
			this.appToolbarControl.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.appToolbarControl.BackColor = System.Drawing.Color.Transparent;
			this.appToolbarControl.Location = new System.Drawing.Point(0, 0);
			this.appToolbarControl.Name = "appToolbarControl";
			this.appToolbarControl.Size = new System.Drawing.Size(1025, 25);
			this.appToolbarControl.TabIndex = 60;
			this.labelControl_Comment.BackColor = System.Drawing.Color.White;
			this.labelControl_Comment.Location = new System.Drawing.Point(8, 56);
			this.labelControl_Comment.Name = "labelControl_Comment";
			this.labelControl_Comment.SaveBackColor = System.Drawing.Color.White;
			this.labelControl_Comment.SaveEnabled = true;
			this.labelControl_Comment.Size = new System.Drawing.Size(305, 20);
			this.labelControl_Comment.TabIndex = 61;
			this.labelControl_Comment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.checkBox_Live.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.checkBox_Live.AutoSize = true;
			this.checkBox_Live.Location = new System.Drawing.Point(11, 380);
			this.checkBox_Live.Name = "checkBox_Live";
			this.checkBox_Live.Size = new System.Drawing.Size(46, 17);
			this.checkBox_Live.TabIndex = 62;
			this.checkBox_Live.Text = "Live";
			this.checkBox_Live.UseVisualStyleBackColor = true;
			this.checkBox_Live.Click += new System.EventHandler(this.checkBox_Live_Click);
			this.label_Scene.Location = new System.Drawing.Point(8, 31);
			this.label_Scene.Name = "label_Scene";
			this.label_Scene.Size = new System.Drawing.Size(59, 22);
			this.label_Scene.TabIndex = 63;
			this.label_Scene.Text = "Scene:";
			this.label_Scene.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.sliderRGBCircle_SceneValueRGB.Location = new System.Drawing.Point(471, 31);
			this.sliderRGBCircle_SceneValueRGB.Name = "sliderRGBCircle_SceneValueRGB";
			this.sliderRGBCircle_SceneValueRGB.RgbwMode = false;
			this.sliderRGBCircle_SceneValueRGB.ShowTextEdit = false;
			this.sliderRGBCircle_SceneValueRGB.Size = new System.Drawing.Size(290, 380);
			this.sliderRGBCircle_SceneValueRGB.TabIndex = 64;
			this.sliderRGBCircle_SceneValueRGB.TextEditInColor = false;
			this.sliderRGBCircle_SceneValueRGB.TextInColor = false;
			this.sliderRGBCircle_SceneValueRGB.Title = "";
			this.BackColor = System.Drawing.Color.White;
			base.ClientSize = new System.Drawing.Size(1026, 417);
			base.Controls.Add(this.sliderRGBCircle_SceneValueRGB);
			base.Controls.Add(this.label_Scene);
			base.Controls.Add(this.checkBox_Live);
			base.Controls.Add(this.labelControl_Comment);
			base.Controls.Add(this.appToolbarControl);
			base.Controls.Add(this.comboBoxElementControl);
			base.Controls.Add(this.SliderTuneableWhite_SceneValueColorTemperature);
			base.Controls.Add(this.SliderEdit_SceneValueBrightness);
			base.Controls.Add(this.btn_Show);
			base.Controls.Add(this.baseListControl_ScenesValue);
			base.HideOnClose = true;
			base.Icon = ((System.Drawing.Icon)componentResourceManager.GetObject("$this.Icon"));
			base.Name = "Panel_AppScenes";
			base.TabText = "Scenes";
			this.Text = "Scenes";
			base.Load += new System.EventHandler(this.Panel_AppScenes_Load);
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
