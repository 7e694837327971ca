/*
 * Holds the application-wide default parameters: behaviour on system failure and power-on, fade
 * times, dim speed, default button action, location and time zone, and a broadcast flag and
 * coupler mode for each port A to D. InitClass builds one static descriptor list, and every
 * constructed instance binds its Valid* items to those descriptors, sets their defaults and
 * appends them to dataItems. FillDataItemDiscriptorList picks which items to show from the current
 * values and from the application's port count and feature support. The masks and port queries
 * turn the per-port settings into bits (A=0x01 to D=0x08) or answers for port indices 0 to 3.
 * GenerateAddInitBralatix_Declaration turns location and dim speed into SetProperty source lines,
 * and the XML methods add four effect containers to the base attributes.
 */
using System;
using System.Windows.Forms;
using System.Text;
using System.Xml;

using Common;
using Common.Controls;
using DaliApplication.Forms;
using DaliCommunication;
using DaliControlGear;
using System.Drawing;

namespace DaliApplication
{
	public class AppDefaultParameter : Common.ElementDataItems
	{
		/// <summary>
		/// Shared by all instances and null until InitClass runs; the constructor calls InitClass
		/// on first use, so each instance's items point at the same descriptors.
		/// </summary>
		private static DataItemDiscriptorList dataItemList;

		public ValidString sysFailureBehaviour;
		public ValidDouble levelSysFailure;
		public ValidString powerOnBehaviour;
		public ValidDouble levelPowerOn;
		public ValidString fadeTime;
		public ValidString fadeTimePirLightOff;
		public ValidDouble dimSpeed;
		public ValidString defaultButtonAction;

		/// <summary>
		/// Latitude and longitude are read in degrees by GenerateAddInitBralatix_Declaration, where
		/// the longitude is divided by 15 and added to timeZone.
		/// </summary>
		public ValidDouble latitude; 
		public ValidDouble longitude; 
		public ValidInt16 timeZone;
		
		/// <summary>
		/// True marks a port as broadcast; IsBroadcastPort and ExistBroadcastPort read the flag
		/// directly, while PortMaskBroadcastGear sets a bit for each port where it is false.
		/// </summary>
		public ValidBool broadcastEvgPort_A;
		public ValidBool broadcastEvgPort_B;
		public ValidBool broadcastEvgPort_C;
		public ValidBool broadcastEvgPort_D;
		
		/// <summary>
		/// Holds one of the five texts listed in InitClass; the masks and CouplerModePreferred
		/// compare these exact strings, so renaming a list entry changes their results.
		/// </summary>
		public ValidString couplerModePort_A;
		public ValidString couplerModePort_B;
		public ValidString couplerModePort_C;
		public ValidString couplerModePort_D;
		
		/// <summary>
		/// Sets a bit for each port that is not a broadcast port, A=0x01 to D=0x08; C and D count
		/// only when the application is found and has at least 3 or 4 ports. Example: A flagged, B
		/// not, a 2-port unit gives 0x02; the constructor defaults give 0x0F on a 4-port unit and
		/// 0x03 when no application is found.
		/// </summary>
		public uint PortMaskBroadcastGear
		{
			get {
				AppApplication  app = Application;
				uint portMask = 0;
				if(!broadcastEvgPort_A.Wert) { portMask |= 0x01; }
				if(!broadcastEvgPort_B.Wert) { portMask |= 0x02; }
				if(!broadcastEvgPort_C.Wert && app != null && app.DaliUnitPortSize >= 3) { portMask |= 0x04; }
				if(!broadcastEvgPort_D.Wert && app != null && app.DaliUnitPortSize >= 4) { portMask |= 0x08; }
				return portMask;
			}
		}
		/// <summary>
		/// A port joins this mask for CouplerModeSyrovio or any of the three Auto modes, so an
		/// Auto port appears here and in PortMaskCouplerIec; C and D are not limited by port count.
		/// </summary>
		public uint PortMaskCouplerSyrovio
		{
			get
			{
				// Example: A=Iec, B=Auto, C=Syrovio, D=AutoIec gives 0x02|0x04|0x08 = 0x0E here,
				// and 0x01|0x02|0x08 = 0x0B in PortMaskCouplerIec.
				uint ret = 0;
				if (this.couplerModePort_A.Text == "CouplerModeSyrovio" || this.couplerModePort_A.Text == "CouplerModeAuto" || this.couplerModePort_A.Text == "CouplerModeAutoSyrovio" || this.couplerModePort_A.Text == "CouplerModeAutoIec") { ret |= 0x01; }
				if (this.couplerModePort_B.Text == "CouplerModeSyrovio" || this.couplerModePort_B.Text == "CouplerModeAuto" || this.couplerModePort_B.Text == "CouplerModeAutoSyrovio" || this.couplerModePort_B.Text == "CouplerModeAutoIec") { ret |= 0x02; }
				if(this.couplerModePort_C.Text == "CouplerModeSyrovio" ||this.couplerModePort_C.Text == "CouplerModeAuto" || this.couplerModePort_C.Text == "CouplerModeAutoSyrovio" || this.couplerModePort_C.Text == "CouplerModeAutoIec"){ ret |= 0x04; }
				if (this.couplerModePort_D.Text == "CouplerModeSyrovio" || this.couplerModePort_D.Text == "CouplerModeAuto" || this.couplerModePort_D.Text == "CouplerModeAutoSyrovio" || this.couplerModePort_D.Text == "CouplerModeAutoIec") { ret |= 0x08; }
				return ret;
			}
		}
		/// <summary>
		/// Counterpart of PortMaskCouplerSyrovio with CouplerModeIec; with the constructor
		/// defaults (all Syrovio) this mask is 0 and the Syrovio mask is 0x0F.
		/// </summary>
		public uint PortMaskCouplerIec
		{
			get
			{
				uint ret = 0;
				if (this.couplerModePort_A.Text == "CouplerModeIec" || this.couplerModePort_A.Text == "CouplerModeAuto" || this.couplerModePort_A.Text == "CouplerModeAutoSyrovio" || this.couplerModePort_A.Text == "CouplerModeAutoIec") { ret |= 0x01; }
				if (this.couplerModePort_B.Text == "CouplerModeIec" || this.couplerModePort_B.Text == "CouplerModeAuto" || this.couplerModePort_B.Text == "CouplerModeAutoSyrovio" || this.couplerModePort_B.Text == "CouplerModeAutoIec") { ret |= 0x02; }
				if (this.couplerModePort_C.Text == "CouplerModeIec" || this.couplerModePort_C.Text == "CouplerModeAuto" || this.couplerModePort_C.Text == "CouplerModeAutoSyrovio" || this.couplerModePort_C.Text == "CouplerModeAutoIec") { ret |= 0x04; }
				if (this.couplerModePort_D.Text == "CouplerModeIec" || this.couplerModePort_D.Text == "CouplerModeAuto" || this.couplerModePort_D.Text == "CouplerModeAutoSyrovio" || this.couplerModePort_D.Text == "CouplerModeAutoIec") { ret |= 0x08; }
				return ret;
			}
		}

		/// <summary>
		/// Looks the element up by the XML name "AppApplication" on every access and yields null
		/// when it is absent or of another type; callers store it in a local and check for null.
		/// </summary>
		public AppApplication Application
		{
			get
			{
				return UserGetElementByXmlName("AppApplication") as AppApplication;
			}
		}

		// ------------------------------------  Standard  Methoden ---------------------------------------
		public static void InitClass()
		{
			// The descriptors are built only once; later calls leave the existing list as it is.
			if(dataItemList == null)
			{
				DataItemDiscriptor item = null;
				DataItemEditor_ListToString edList = null;

				dataItemList = new DataItemDiscriptorList();

				//--------  Groups -------------
				dataItemList.list.Add(new DataItemDiscriptor("toString",150));

				// SystemFailureBehaviour
				item = new DataItemDiscriptor("sysFailureBehaviour","IDS_P_SysFailureBehaviour","IDS_C_Default");
				// Each entry pairs a stored text with a resource key; the stored text is what the
				// code compares, such as "goToLevel" in FillDataItemDiscriptorList.
				edList = new DataItemEditor_ListToString(true);
				item.DataItemEditor = edList;
				edList.AddItem("noChange","IDS_V_NoChange");
				edList.AddItem("goToLevel","IDS_V_GoToLevel");
				dataItemList.AddItem(item);

				// LevelSysFailure
				item = new DataItemDiscriptor("levelSysFailure","IDS_P_LevelSysFailure","IDS_C_Default");
				// Limited to 0 to 100 %; levelPowerOn below uses the LevelZero resolution instead
				// of Level.
				item.DataItemEditor = new DataItemEditor_Number(0,100,DataItemEditor_Number.TypeResolution.Level,"%");
				dataItemList.AddItem(item);

				// PowerOnBehaviour
				item =  new DataItemDiscriptor("powerOnBehaviour","IDS_P_PowerOnBehaviour","IDS_C_Default");
				edList = new DataItemEditor_ListToString(true);
				item.DataItemEditor = edList;
				edList.AddItem("goToLastLevel","IDS_V_GoToLastLevel");
				edList.AddItem("goToLevel","IDS_V_GoToLevel");
				dataItemList.AddItem(item);
				
				// LevelPowerOn
				item = new DataItemDiscriptor("levelPowerOn","IDS_P_LevelPowerOn","IDS_C_Default");
				item.DataItemEditor = new DataItemEditor_Number(0,100,DataItemEditor_Number.TypeResolution.LevelZero,"%"); 
				dataItemList.AddItem(item);

				// fade time 
				item = new DataItemDiscriptor("fadeTime","IDS_P_FadeTime","IDS_C_Default",75);
				edList = new DataItemEditor_ListToString(true);
				// Both fade time items get the same list from FillListForFadeTime; the constructor
				// sets their texts to "fadeTime_1" and "fadeTime_10".
				edList.FillListForFadeTime();
				item.DataItemEditor = edList;
				dataItemList.AddItem(item);
				
				// fade time pir light off
				item = new DataItemDiscriptor("fadeTimePirLightOff","IDS_P_FadeTimeLightOff","IDS_C_Default",75);
				edList = new DataItemEditor_ListToString(true);
				edList.FillListForFadeTime();
				item.DataItemEditor = edList;
				dataItemList.AddItem(item);			

				// dimming speed
				item = new DataItemDiscriptor("dimSpeed","IDS_P_DimmingSpeed","IDS_C_Default");
				// Dimming speed is limited to 2 to 25 s in 0.1 s steps; this range keeps the
				// register value in GenerateAddInitBralatix_Declaration between 1 and 17.
				item.DataItemEditor = new DataItemEditor_Number(2,25,DataItemEditor_Number.TypeResolution.Decimals_1,"s");
				// Worked range: 2 s gives round(169 / 10) = 17 and 25 s gives round(169 / 125) =
				// 1.
				dataItemList.AddItem(item);
				
				// defaultButtonAction
				item = new DataItemDiscriptor("defaultButtonAction","IDS_P_DefaultButtonAction","IDS_C_Default");
				edList = new DataItemEditor_ListToString(true);
				item.DataItemEditor = edList;
				edList.AddItem("toggleLastLevel","IDS_V_ToggleLastLevel");
				edList.AddItem("toggleLevel","IDS_V_ToggleLevel");
				edList.AddItem("goToLevel","IDS_V_GoToLevel");
				dataItemList.AddItem(item);

				// latitude
				item = new DataItemDiscriptor("latitude",75);
				dataItemList.AddItem(item);

				// longitude
				item = new DataItemDiscriptor("longitude",75);
				dataItemList.AddItem(item);

				// timeZone
				item = new DataItemDiscriptor("timeZone",75);
				dataItemList.AddItem(item);

				// broadcastEvgPort_A
				item = new DataItemDiscriptor("broadcastEvgPort_A", "IDS_P_BroadcastEvgPort_A", "IDS_C_BroadcastIcon", true);
				item.DataItemEditor = new DataItemEditor_Bool();
				dataItemList.AddItem(item);

				// broadcastEvgPort_B
				item = new DataItemDiscriptor("broadcastEvgPort_B", "IDS_P_BroadcastEvgPort_B", "IDS_C_BroadcastIcon", true);
				item.DataItemEditor = new DataItemEditor_Bool();
				dataItemList.AddItem(item);

				// broadcastEvgPort_C
				item = new DataItemDiscriptor("broadcastEvgPort_C", "IDS_P_BroadcastEvgPort_C", "IDS_C_BroadcastIcon", true);
				item.DataItemEditor = new DataItemEditor_Bool();
				dataItemList.AddItem(item);

				// broadcastEvgPort_D
				item = new DataItemDiscriptor("broadcastEvgPort_D", "IDS_P_BroadcastEvgPort_D", "IDS_C_BroadcastIcon", true);
				item.DataItemEditor = new DataItemEditor_Bool();
				dataItemList.AddItem(item);
				
				
				// The four coupler mode lists are identical; their texts must stay the same as the
				// literals in the masks, MakeDefaultConfiguration and CouplerModePreferred.
				item = new DataItemDiscriptor("couplerModePort_A", "IDS_P_CouplerModePort_A", "IDS_C_CouplerMode");
				edList = new DataItemEditor_ListToString(true);
				item.DataItemEditor = edList;
				edList.AddItem("CouplerModeSyrovio", "IDS_V_CouplerModeSyrovio");
				edList.AddItem("CouplerModeIec", "IDS_V_CouplerModeIec");
				edList.AddItem("CouplerModeAuto", "IDS_V_CouplerModeAuto");
				edList.AddItem("CouplerModeAutoSyrovio", "IDS_V_CouplerModeAutoSyrovio");
				edList.AddItem("CouplerModeAutoIec", "IDS_V_CouplerModeAutoIec");
				dataItemList.AddItem(item);

				item = new DataItemDiscriptor("couplerModePort_B", "IDS_P_CouplerModePort_B", "IDS_C_CouplerMode");
				edList = new DataItemEditor_ListToString(true);
				item.DataItemEditor = edList;
				edList.AddItem("CouplerModeSyrovio", "IDS_V_CouplerModeSyrovio");
				edList.AddItem("CouplerModeIec", "IDS_V_CouplerModeIec");
				edList.AddItem("CouplerModeAuto", "IDS_V_CouplerModeAuto");
				edList.AddItem("CouplerModeAutoSyrovio", "IDS_V_CouplerModeAutoSyrovio");
				edList.AddItem("CouplerModeAutoIec", "IDS_V_CouplerModeAutoIec");
				dataItemList.AddItem(item);
				
				
				item = new DataItemDiscriptor("couplerModePort_C", "IDS_P_CouplerModePort_C", "IDS_C_CouplerMode");
				edList = new DataItemEditor_ListToString(true);
				item.DataItemEditor = edList;
				edList.AddItem("CouplerModeSyrovio", "IDS_V_CouplerModeSyrovio");
				edList.AddItem("CouplerModeIec", "IDS_V_CouplerModeIec");
				edList.AddItem("CouplerModeAuto", "IDS_V_CouplerModeAuto");
				edList.AddItem("CouplerModeAutoSyrovio", "IDS_V_CouplerModeAutoSyrovio");
				edList.AddItem("CouplerModeAutoIec", "IDS_V_CouplerModeAutoIec");
				dataItemList.AddItem(item);

				item = new DataItemDiscriptor("couplerModePort_D", "IDS_P_CouplerModePort_D", "IDS_C_CouplerMode");
				edList = new DataItemEditor_ListToString(true);
				item.DataItemEditor = edList;
				edList.AddItem("CouplerModeSyrovio", "IDS_V_CouplerModeSyrovio");
				edList.AddItem("CouplerModeIec", "IDS_V_CouplerModeIec");
				edList.AddItem("CouplerModeAuto", "IDS_V_CouplerModeAuto");
				edList.AddItem("CouplerModeAutoSyrovio", "IDS_V_CouplerModeAutoSyrovio");
				edList.AddItem("CouplerModeAutoIec", "IDS_V_CouplerModeAutoIec");
				dataItemList.AddItem(item);
			}
		}


		/// <summary>
		/// Each item is made from its named descriptor with this instance as owner, given a default
		/// value and added to dataItems; GetDataItemByName needs the names used in InitClass.
		/// </summary>
		public AppDefaultParameter()
		{
			if(dataItemList == null){InitClass();}
		
			this.xmlName = "AppDefaultParameter";
			
			name = "AppDefaultParameter";
			this.sysFailureBehaviour = new ValidString(dataItemList.GetDataItemByName("sysFailureBehaviour"),this);
			// With goToLevel as the default, levelSysFailure (100 %) is shown in the list from the
			// start.
			this.sysFailureBehaviour.ValidText = "goToLevel";
			dataItems.Add(this.sysFailureBehaviour);
			
			this.levelSysFailure = new ValidDouble(dataItemList.GetDataItemByName("levelSysFailure"),this);
			dataItems.Add(this.levelSysFailure);
			this.levelSysFailure.ValidWert = 100;
			
			this.powerOnBehaviour = new ValidString(dataItemList.GetDataItemByName("powerOnBehaviour"),this);
			// The default goToLastLevel keeps levelPowerOn hidden in FillDataItemDiscriptorList,
			// even though it holds 100.
			this.powerOnBehaviour.ValidText = "goToLastLevel";
			dataItems.Add(this.powerOnBehaviour);

			this.levelPowerOn = new ValidDouble(dataItemList.GetDataItemByName("levelPowerOn"),this);
			dataItems.Add(this.levelPowerOn);
			this.levelPowerOn.ValidWert = 100;

			this.fadeTime = new ValidString(dataItemList.GetDataItemByName("fadeTime"),this);
			dataItems.Add(this.fadeTime);
			this.fadeTime.ValidText = "fadeTime_1";

			this.fadeTimePirLightOff = new ValidString(dataItemList.GetDataItemByName("fadeTimePirLightOff"), this);
			dataItems.Add(this.fadeTimePirLightOff);
			this.fadeTimePirLightOff.ValidText = "fadeTime_10";

			this.dimSpeed = new ValidDouble(dataItemList.GetDataItemByName("dimSpeed"),this);
			dataItems.Add(this.dimSpeed);
			// 8.5 s is written as dim speed register value 4 by
			// GenerateAddInitBralatix_Declaration.
			this.dimSpeed.ValidWert = 8.5;
				
			this.defaultButtonAction = new ValidString(dataItemList.GetDataItemByName("defaultButtonAction"),this);
			this.defaultButtonAction.ValidText = "toggleLastLevel";
			dataItems.Add(this.defaultButtonAction);

			this.latitude = new ValidDouble(dataItemList.GetDataItemByName("latitude"),this);
			// These defaults feed the sun-position properties: with 52.52, 13.41 and 1, the
			// longitude correction is round(256 × (1 − 0.894)) = 27.
			this.latitude.ValidWert = 52.52;
			dataItems.Add(this.latitude);

			this.longitude = new ValidDouble(dataItemList.GetDataItemByName("longitude"),this);
			this.longitude.ValidWert = 13.41;
			dataItems.Add(this.longitude);

			this.timeZone = new ValidInt16(dataItemList.GetDataItemByName("timeZone"),this);
			this.timeZone.ValidWert = 1;
			dataItems.Add(this.timeZone);
			
			
			this.broadcastEvgPort_A = new ValidBool(dataItemList.GetDataItemByName("broadcastEvgPort_A"), this);
			// With all four flags false, ExistBroadcastPort is false and PortMaskBroadcastGear
			// covers every port the unit has.
			this.broadcastEvgPort_A.ValidWert = false;
			dataItems.Add(this.broadcastEvgPort_A);

			this.broadcastEvgPort_B = new ValidBool(dataItemList.GetDataItemByName("broadcastEvgPort_B"), this);
			this.broadcastEvgPort_B.ValidWert = false;
			dataItems.Add(this.broadcastEvgPort_B);

			this.broadcastEvgPort_C = new ValidBool(dataItemList.GetDataItemByName("broadcastEvgPort_C"), this);
			this.broadcastEvgPort_C.ValidWert = false;
			dataItems.Add(this.broadcastEvgPort_C);

			this.broadcastEvgPort_D = new ValidBool(dataItemList.GetDataItemByName("broadcastEvgPort_D"), this);
			this.broadcastEvgPort_D.ValidWert = false;
			dataItems.Add(this.broadcastEvgPort_D);
			

			// All four ports start in CouplerModeSyrovio; MakeDefaultConfiguration replaces this
			// with an Auto mode.
			this.couplerModePort_A = new ValidString(dataItemList.GetDataItemByName("couplerModePort_A"), this);
			this.couplerModePort_A.ValidText = "CouplerModeSyrovio";
			dataItems.Add(this.couplerModePort_A);

			this.couplerModePort_B = new ValidString(dataItemList.GetDataItemByName("couplerModePort_B"), this);
			this.couplerModePort_B.ValidText = "CouplerModeSyrovio";
			dataItems.Add(this.couplerModePort_B);

			this.couplerModePort_C = new ValidString(dataItemList.GetDataItemByName("couplerModePort_C"), this);
			this.couplerModePort_C.ValidText = "CouplerModeSyrovio";
			dataItems.Add(this.couplerModePort_C);

			this.couplerModePort_D = new ValidString(dataItemList.GetDataItemByName("couplerModePort_D"), this);
			this.couplerModePort_D.ValidText = "CouplerModeSyrovio";
			dataItems.Add(this.couplerModePort_D);
		}
		
		/// <summary>
		/// Adds items only when 0 &lt; deep &lt;= deepMax, but always calls the base afterwards.
		/// The list reflects the values at the time of the call: level items appear only when their
		/// behaviour is "goToLevel", dimSpeed needs the application and either no DALI unit or
		/// DimSpeed support, and port C and D items need 3 or 4 ports.
		/// </summary>
		public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
		{
			if(deep <= deepMax && deep > 0)
			{
				AppApplication  app = Application;
				
				list.AddItem(dataItemList.GetDataItemByName("fadeTime"));
				list.AddItem(dataItemList.GetDataItemByName("fadeTimePirLightOff"));
				if(app != null)
				{
					// With no DALI unit set, dimSpeed is still offered;
					// GenerateAddInitBralatix_Declaration writes it only when a unit is present
					// and supports the feature.
					if(app.daliUnit == null || app.daliUnit.CheckIfFeatureSupported(TypeFeatureSupported.DimSpeed))
					{
						list.AddItem(dataItemList.GetDataItemByName("dimSpeed"));	
					}
				}
				list.AddItem(dataItemList.GetDataItemByName("sysFailureBehaviour"));
				
				if(this.sysFailureBehaviour.Text == "goToLevel")
				{
					list.AddItem(dataItemList.GetDataItemByName("levelSysFailure"));
				}
				list.AddItem(dataItemList.GetDataItemByName("powerOnBehaviour"));
				
				if(this.powerOnBehaviour.Text == "goToLevel")
				{
					list.AddItem(dataItemList.GetDataItemByName("levelPowerOn"));
				}
				
				list.AddItem(dataItemList.GetDataItemByName("defaultButtonAction"));

				list.AddItem(dataItemList.GetDataItemByName("broadcastEvgPort_A"));
				list.AddItem(dataItemList.GetDataItemByName("broadcastEvgPort_B"));
				if(app != null && app.DaliUnitPortSize >= 3)
				{
					list.AddItem(dataItemList.GetDataItemByName("broadcastEvgPort_C"));
				}
				if (app != null && app.DaliUnitPortSize >= 4)
				{
					list.AddItem(dataItemList.GetDataItemByName("broadcastEvgPort_D"));
				}

				list.AddItem(dataItemList.GetDataItemByName("couplerModePort_A"));
				list.AddItem(dataItemList.GetDataItemByName("couplerModePort_B"));
				if (app != null && app.DaliUnitPortSize >= 3)
				{
					list.AddItem(dataItemList.GetDataItemByName("couplerModePort_C"));
				}
				if (app != null && app.DaliUnitPortSize >= 4)
				{
					list.AddItem(dataItemList.GetDataItemByName("couplerModePort_D"));
				}
			}
			
			base.FillDataItemDiscriptorList(list, onlyDefault,deep,deepMax);
		}
		
		public override string GetTextInfo(string formatText)
		{
			// "PropertyExpander" gets the localized heading; every other format gets the fixed
			// English text.
			if(formatText == "PropertyExpander")
			{
				return Resource.GetString("IDS_L_GlobalSetting");
			}
			return "Default Device Parameter";
		}		

		public override bool SetDataItem(string name, DataItemDiscriptor discriptor, ref string valueString, ref string parError)
		{
			// The base stores the value first; the warning below is shown for both system-failure
			// items whatever the base returned.
			bool retValue = base.SetDataItem(name, discriptor, ref valueString, ref parError);
		
			if(name == "sysFailureBehaviour" || name == "levelSysFailure")
			{
				string message = Resource.GetString("IDS_Warning_SystemFailureLevelGlobalChanged");
				string title = Resource.GetString("IDS_Warning");
				MessageBoxOnTop.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			return retValue;
		}
		
		public override ButtonParameterContainer GetButtonParameterContainer()
		{
			// Keeps any buttons from the base and creates a container only when the base gave
			// none.
			ButtonParameterContainer container = base.GetButtonParameterContainer();

			if(container == null)
			{
				container = new ButtonParameterContainer();
			}

			string text;
			System.Drawing.Image img = null;

			text = "Broadcast ports";
			// The button caption is fixed English text, and its image is loaded from the
			// "LibrarySyrovio" resources.
			img = Resource.GetBitmap("Button_Config", "LibrarySyrovio");

			container.Add(text,img,new System.EventHandler(this.DlgButtonOpenBroadcastDialog));
			
			return container;
		}
		
		/// <summary>
		/// Opens the broadcast dialog modally; SetData hands it the application before ShowDialog,
		/// and nothing happens when no application is found.
		/// </summary>
		public void DlgButtonOpenBroadcastDialog(object sender, System.EventArgs e)
		{
			AppApplication app = UserGetElementByXmlName("AppApplication") as AppApplication;

			if(app != null)
			{
				BroadcastGearForm dlg = new BroadcastGearForm();
				dlg.SetData(app);
				dlg.ShowDialog();
			}
		}


		/// <summary>
		/// The effect containers are reset only when parDefaultEffectItems is true, but all four
		/// coupler modes are overwritten on every call, replacing the constructor's
		/// CouplerModeSyrovio.
		/// </summary>
		public void MakeDefaultConfiguration(bool parDefaultEffectItems, bool parFlagCouplerAutoMode)
		{
			if (parDefaultEffectItems)
			{
				this.daylightSimulationContainer.MakeDefaultData();
				this.colorSequenceContainer.MakeDefaultData();
				this.effectFadeContainer.MakeDefaultData();
				this.emergencyLightProfilContainer.MakeDefaultData();
			}
			// True selects plain Auto, which has no preference in CouplerModePreferred; false
			// selects Auto with Syrovio preferred.
			if (parFlagCouplerAutoMode)
			{
				couplerModePort_A.ValidText = "CouplerModeAuto";
				couplerModePort_B.ValidText = "CouplerModeAuto";
				couplerModePort_C.ValidText = "CouplerModeAuto";
				couplerModePort_D.ValidText = "CouplerModeAuto";
			}
			else
			{
				couplerModePort_A.ValidText = "CouplerModeAutoSyrovio";
				couplerModePort_B.ValidText = "CouplerModeAutoSyrovio";
				couplerModePort_C.ValidText = "CouplerModeAutoSyrovio";
				couplerModePort_D.ValidText = "CouplerModeAutoSyrovio";
			}
		}

		// write xml att
		public override int WriteAttributeXml(Common.XmlWriter writer)
		{
			int count = base.WriteAttributeXml(writer);

			count += this.daylightSimulationContainer.WriteAttributeXml(writer);
			count += this.colorSequenceContainer.WriteAttributeXml(writer);
			count += this.effectFadeContainer.WriteAttributeXml(writer);
			count += this.emergencyLightProfilContainer.WriteAttributeXml(writer);

			return count;
		}
		public override void ReadAttributeXml(Common.XmlReader reader)
		{
			base.ReadAttributeXml(reader);
			this.daylightSimulationContainer.ReadAttributeXml(reader);
			this.colorSequenceContainer.ReadAttributeXml(reader);
			this.effectFadeContainer.ReadAttributeXml(reader);
			this.emergencyLightProfilContainer.ReadAttributeXml(reader);
		}


		/// <summary>
		/// Created by field initializers, so they exist before the constructor body runs and are
		/// never null when the XML methods or MakeDefaultConfiguration use them.
		/// </summary>
		public AppDaylightSimulationContainer daylightSimulationContainer = new AppDaylightSimulationContainer();
		public AppColorSequenceContainer colorSequenceContainer = new AppColorSequenceContainer();
		public AppEffectFadeContainer effectFadeContainer = new AppEffectFadeContainer();
		public AppEmergencyLightProfilContainer emergencyLightProfilContainer = new AppEmergencyLightProfilContainer();
		
		
		/// <summary>
		/// Emits nothing without an application or DALI unit and always returns true. Location
		/// lines are skipped only for "DaliUnitProfessional_2P"; the dim speed line depends only on
		/// a valid value and DimSpeed support.
		/// </summary>
		public bool GenerateAddInitBralatix_Declaration(Bralatix.BralatixData bralatixData, ref byte tab, ErrorContainer error)
		{
			AppApplication  app = Application;

			if(app != null)  
			{
				if(app.daliUnit != null)
				{
					if (app.daliUnit.XmlName != "DaliUnitProfessional_2P")
					{
						// Degrees to radians; the cosine below repeats the same conversion.
						double gradToRadValue = 3.14159265358979323846 / 180;
						double radLatitude = latitude.Wert * gradToRadValue;
						double latSin = Math.Sin(radLatitude);
						// Sine and cosine are scaled by 32767 so that −1 to 1 fits a signed 16-bit
						// value; 52.52° gives about 26000 and 19940.
						short latSinAdr = (short)Math.Round(32767 * latSin);

						double radLatCos = latitude.Wert * gradToRadValue;
						double latCos = Math.Cos(radLatCos);
						short latCosAdr = (short)Math.Round(32767 * latCos);

						// Longitude / 15 is the hour offset of the sun, and timeZone corrects it;
						// the ×256 makes a fixed-point value with 8 fraction bits (13.41°, zone 1
						// → 0.106 → 27).
						double timeZoneFactor = (-longitude.Wert / 15.0) + timeZone.Wert;
						short longitudeKorrAdr = (short)Math.Round(256 * timeZoneFactor);
						
						bralatixData.AddBralatixSourceLine(tab, "SetProperty( 30, " + latSinAdr.ToString() + " )  //LatitudeSin");
						bralatixData.AddBralatixSourceLine(tab, "SetProperty( 31, " + latCosAdr.ToString() + " )  //LatitudeCos");
						bralatixData.AddBralatixSourceLine(tab, "SetProperty( 32, " + longitudeKorrAdr.ToString() + " )  //LongitudecCorrection");
					}
					if(dimSpeed.Valid && app.daliUnit.CheckIfFeatureSupported(TypeFeatureSupported.DimSpeed))
				   	{
						// The speed is converted to 0.2 s steps and 169 is divided by their count;
						// 8.5 s gives 169 / 42.5 = 3.98, which rounds to 4.
						double result = 169.0 / (dimSpeed.Wert / 0.2);
						byte adr = (byte) Math.Round(result , 0);
						// Speeds above 67.6 s would round to 0, so the value is raised to 1.
						if(adr == 0)
						{
							adr = 1;
						}
						bralatixData.AddBralatixSourceLine(tab, "SetProperty( 23, " + adr.ToString() + " )  //dim speed");
					}
				}
			}
			return true;
		}
		
		/// <summary>
		/// Port indices 0 to 3 map to A to D, and any other index gives false; unlike
		/// PortMaskBroadcastGear, the unit's port count is not checked.
		/// </summary>
		public bool IsBroadcastPort(byte parPort)
		{
			switch(parPort)
			{
				case 0:
					if(broadcastEvgPort_A.Wert)
					{
						return true;
					}
					break;
				case 1:
					if(broadcastEvgPort_B.Wert)
					{
						return true;
					}
					break;
				case 2:
					if(broadcastEvgPort_C.Wert)
					{
						return true;
					}
					break;
				case 3:
					if(broadcastEvgPort_D.Wert)
					{
						return true;
					}
					break;
			}
			return false;	
		}
 
		/// <summary>
		/// True when any of the four flags is set, including C and D on units with fewer ports.
		/// </summary>
		public bool ExistBroadcastPort()
		{
			if(broadcastEvgPort_A.Wert)
			{
				return true;
			}
			if(broadcastEvgPort_B.Wert)
			{
				return true;
			}
			if(broadcastEvgPort_C.Wert)
			{
				return true;
			}
			if(broadcastEvgPort_D.Wert)
			{
				return true;
			}
			return false;
		}
				
		/// <summary>
		/// Does nothing for a null container. A valid level is converted from percent through
		/// DaliUtil.InverseDimmkurvePercentToDali into the container's default, and an invalid
		/// level clears that default.
		/// </summary>
		public void ControlGearConfigSetDefault(ControlGearConfigContainer controlGearConfigContainer)
		{
			if(controlGearConfigContainer != null)
			{
				if(this.levelSysFailure.Valid)
				{
					controlGearConfigContainer.defaultLevelSysFailure.ValidWert = DaliUtil.InverseDimmkurvePercentToDali(this.levelSysFailure.Wert);	
				}
				else
				{
					controlGearConfigContainer.defaultLevelSysFailure.Clear();
				}
			}
		}

		/// <summary>
		/// With parFlagSyrovioDali2 false, a port counts as preferred only in
		/// CouplerModeAutoSyrovio; with it true, only in CouplerModeAutoIec. Fixed modes, plain
		/// Auto and indices outside 0 to 3 give false.
		/// </summary>
		public bool CouplerModePreferred(byte parPort, bool parFlagSyrovioDali2)
		{
			if (!parFlagSyrovioDali2)
			{
				switch (parPort)
				{
					case 0:
						if (this.couplerModePort_A.Text == "CouplerModeAutoSyrovio") return (true);
						break;
					case 1:
						if (this.couplerModePort_B.Text == "CouplerModeAutoSyrovio") return (true);
						break;
					case 2:
						if (this.couplerModePort_C.Text == "CouplerModeAutoSyrovio") return (true);
						break;
					case 3:
						if (this.couplerModePort_D.Text == "CouplerModeAutoSyrovio") return (true);
						break;
				}
			}
			else
			{
				switch (parPort)
				{
					case 0:
						if (this.couplerModePort_A.Text == "CouplerModeAutoIec") return (true);
						break;
					case 1:
						if (this.couplerModePort_B.Text == "CouplerModeAutoIec") return (true);
						break;
					case 2:
						if (this.couplerModePort_C.Text == "CouplerModeAutoIec") return (true);
						break;
					case 3:
						if (this.couplerModePort_D.Text == "CouplerModeAutoIec") return (true);
						break;
				}
			}
			return (false);
		}
	}
}
