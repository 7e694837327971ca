/*
 * Mirrors a master lighting gear's state onto KNX BAOS channels by generating Bralatix script
 * lines. InitClass builds the static property descriptor list and the connect filter once, and
 * every instance binds its per-object values to those shared descriptors by name. The master gear
 * is not stored. MasterGear looks it up among this element's users each time, and property
 * listing, buttons, monitoring registration and code generation all depend on that lookup.
 * Channels come either from one BAOS function group (mode 1) or from individually set channels
 * (mode 0), with 0 meaning "not set".
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;

using Bralatix;

using DaliCommunication;

using Common;

using KNX_BAOS;

namespace DaliApplication
{
	public class AppOutput_KnxLightMonitor: AppOutput
	{
		/// <summary>
		/// Shared by all instances and filled once in InitClass. The constructor and
		/// FillDataItemDiscriptorList fetch entries by name, so every name looked up must match a
		/// name registered there.
		/// </summary>
		private static DataItemDiscriptorList dataItemList;
		/// <summary>
		/// Element xml names that may connect to this output, returned through ConnectXmlNameFilter
		/// and built once in InitClass.
		/// </summary>
		public static XmlNameFilter connectXmlNameFilter;

		public ValidByte index;
		public ValidByte mode;
		public ValidByte functionGroup;
		/// <summary>
		/// Each channel value of 0 means unset: the code generation and the property listing skip
		/// channels that are 0.
		/// </summary>
		public ValidUInt16 knx1BitChannel;
		public ValidUInt16 knx1ByteChannel;
		public ValidUInt16 knx1ByteChannelScene;
		public ValidUInt16 knx2ByteChannel;

		[Browsable( false )]
		public override XmlNameFilter ConnectXmlNameFilter
		{
			get
			{
				return connectXmlNameFilter;
			}
		}

		/// <summary>
		/// Appends the master gear's title in parentheses when a gear is found, e.g. "Monitor 1"
		/// with gear "Gear A" gives "Monitor 1 (Gear A)"; without a gear only the own title is
		/// returned.
		/// </summary>
		public override ValidString TitelFull
		{
			get
			{
				ValidString ret = new ValidString();

				AppOutput gear = MasterGear;

				if( gear == null )
				{
					ret.ValidText = Titel.Text;
					return ret;
				}

				ret.ValidText = Titel.Text + " (" + gear.Titel.Text + ")";

				return ret;
			}
		}

		/// <summary>
		/// Checks users in a fixed order: BLGear, then MiredMix, RgbMix, RgbwMix. The first match
		/// wins, so a connected BLGear takes priority over any mix output. It returns null when
		/// none is connected and is recomputed on every access.
		/// </summary>
		public AppOutput MasterGear
		{
			get
			{
				AppOutput masterOutput = null;

				masterOutput = UserGetElementByXmlName( "AppOutput_BLGear" ) as AppOutput;
				if( masterOutput == null )
					masterOutput = UserGetElementByXmlName( "AppOutput_MiredMix" ) as AppOutput;
				if( masterOutput == null )
					masterOutput = UserGetElementByXmlName( "AppOutput_RgbMix" ) as AppOutput;
				if( masterOutput == null )
					masterOutput = UserGetElementByXmlName( "AppOutput_RgbwMix" ) as AppOutput;

				return masterOutput;
			}
		}

		/// <summary>
		/// Each static part is built only while still null, so repeated calls do nothing once both
		/// exist.
		/// </summary>
		public static void InitClass()
		{
			if( dataItemList == null )
			{
				DataItemDiscriptor itemDiscriptor = null;

				dataItemList = new DataItemDiscriptorList();

				AppOutput.InitClassDefault( dataItemList );

				// Read-only; its shown value is produced by GetDataItemStringObject from
				// MasterGear, not from a stored field.
				itemDiscriptor = new DataItemDiscriptor( "masterGear", "IDS_P_MasterGear", "IDS_C_Default", false );
				itemDiscriptor.ReadOnly = true;
				dataItemList.list.Add( itemDiscriptor );

				// Values 0 and 1 are the only choices offered; SetDataItem, the property listing
				// and the code generation branch on them.
				itemDiscriptor = new DataItemDiscriptor( "mode", "IDS_P_Mode", "IDS_C_Default", TypeTranslation.ByList );
				DataItemEditor_ListToByte dataItemEditorMode = new DataItemEditor_ListToByte();
				dataItemEditorMode.AddItem( 0, Resource.GetString( "IDS_V_Individual" ) );
				dataItemEditorMode.AddItem( 1, Resource.GetString( "IDS_V_FunctionGroup" ) );
				itemDiscriptor.DataItemEditor = dataItemEditorMode;
				dataItemList.AddItem( itemDiscriptor );

				itemDiscriptor = new DataItemDiscriptor( "FunctionGroup", "IDS_P_KnxFunctionGroup", "IDS_C_Default", 150 );
				itemDiscriptor.DataItemEditor = new DataItemEditor_KnxBaosFunctionGroup( 4 );
				dataItemList.list.Add( itemDiscriptor );

				itemDiscriptor = new DataItemDiscriptor( "knx1BitChannel", "IDS_P_Knx1BitBaosChannel", "IDS_C_Default", 150 );
				itemDiscriptor.DataItemEditor = new DataItemEditor_KnxBaosChannel( 1, KnxBaos.TypeDirection.Out );
				dataItemList.list.Add( itemDiscriptor );

				itemDiscriptor = new DataItemDiscriptor( "knx1ByteChannel", "IDS_P_Knx1ByteBaosChannel", "IDS_C_Default", 150 );
				itemDiscriptor.DataItemEditor = new DataItemEditor_KnxBaosChannel( 5, KnxBaos.TypeDirection.Out );
				dataItemList.list.Add( itemDiscriptor );

				itemDiscriptor = new DataItemDiscriptor( "knx1ByteChannelScene", "IDS_P_Knx1ByteBaosChannelScene", "IDS_C_Default", 150 );
				itemDiscriptor.DataItemEditor = new DataItemEditor_KnxBaosChannel( 17, KnxBaos.TypeDirection.Out );
				dataItemList.list.Add( itemDiscriptor );

				itemDiscriptor = new DataItemDiscriptor( "knx2ByteChannel", "IDS_P_Knx2ByteTwBaosChannel", "IDS_C_Default", 150 );
				itemDiscriptor.DataItemEditor = new DataItemEditor_KnxBaosChannel( 7, KnxBaos.TypeDirection.Out );
				dataItemList.list.Add( itemDiscriptor );
			}

			// Built independently of the descriptor list, so each static is initialised on its own
			// null check.
			if( connectXmlNameFilter == null )
			{
				connectXmlNameFilter = new XmlNameFilter();
				connectXmlNameFilter = new XmlNameFilter();
				connectXmlNameFilter.Add( "AppAction_Button_LightList" );
				connectXmlNameFilter.Add( "AppAction_Pir_LightList" );
				connectXmlNameFilter.Add( "AppAction_Switch_LightList" );
				connectXmlNameFilter.Add( "AppAction_MultiSwitch_LightList" );
				connectXmlNameFilter.Add( "AppAction_Regulation_LightList" );
				connectXmlNameFilter.Add( "AppAction_TwilightCondition_LightList" );
				connectXmlNameFilter.Add( "AppAction_Impuls_LightList" );
				connectXmlNameFilter.Add( "AppAction_Knx_LightList" );
				connectXmlNameFilter.Add( "AppAction_KnxButton_LightList" );
				connectXmlNameFilter.Add( "AppAction_KnxPercent_LightList" );
				connectXmlNameFilter.Add( "AppAction_KnxRegulation_LightList" );
				connectXmlNameFilter.Add( "AppAction_SliderLevel_LightList" );
				connectXmlNameFilter.Add( "AppAction_LeadingLevel_LightList" );
				connectXmlNameFilter.Add( "AppAction_LeadingLevelIntern_LightList" );
				connectXmlNameFilter.Add( "AppAction_ButtonLevel_LightList" );
			}
		}

		public AppOutput_KnxLightMonitor()
		{
			// The first construction triggers the one-time static setup that the lookups below
			// rely on.
			if( dataItemList == null )
				InitClass();

			xmlName = "AppOutput_KnxLightMonitor";
			name = "IDS_T_KnxOutputLightMonitor";
			propertyGridColorStyleId = 1;

			InitDefault( dataItemList );

			// Each value is bound to the descriptor of the same name and added to dataItems. All
			// start at 0, which means individual mode with no group or channel set.
			mode = new ValidByte( dataItemList.GetDataItemByName( "mode" ), this );
			mode.ValidWert = 0;
			dataItems.Add( mode );
			functionGroup = new ValidByte( dataItemList.GetDataItemByName( "FunctionGroup" ), this );
			functionGroup.ValidWert = 0;
			dataItems.Add( functionGroup );
			knx1BitChannel = new ValidUInt16( dataItemList.GetDataItemByName( "knx1BitChannel" ), this );
			knx1BitChannel.ValidWert = 0;
			dataItems.Add( knx1BitChannel );
			knx1ByteChannel = new ValidUInt16( dataItemList.GetDataItemByName( "knx1ByteChannel" ), this );
			knx1ByteChannel.ValidWert = 0;
			dataItems.Add( knx1ByteChannel );
			knx1ByteChannelScene = new ValidUInt16( dataItemList.GetDataItemByName( "knx1ByteChannelScene" ), this );
			knx1ByteChannelScene.ValidWert = 0;
			dataItems.Add( knx1ByteChannelScene );
			knx2ByteChannel = new ValidUInt16( dataItemList.GetDataItemByName( "knx2ByteChannel" ), this );
			knx2ByteChannel.ValidWert = 0;
			dataItems.Add( knx2ByteChannel );
		}

		public override string TitelBase
		{
			get
			{
				return Resource.GetString( "IDS_T_KnxOutputLightMonitor" );
			}
		}

		/// <summary>
		/// Own items are added only while deep is between 1 and deepMax; the base call runs in
		/// every case. With onlyDefault a filtered, state-dependent list is built, otherwise the
		/// whole descriptor list is added.
		/// </summary>
		public override void FillDataItemDiscriptorList( DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax )
		{
			if( deep <= deepMax && deep > 0 )
			{
				if( onlyDefault )
				{
					list.AddItem( dataItemList.GetDataItemByName( "titel" ) );

					if( IsTemplateProject )
						list.AddItem( dataItemList.GetDataItemByName( "titleTemplate" ) );

					list.AddItem( dataItemList.GetDataItemByName( "comment" ) );
					list.AddItem( dataItemList.GetDataItemByName( "masterGear" ) );

					// The BAOS object is reached through the application, and either may be null;
					// then the mode selector stays hidden.
					KnxBaos knxBaos = null;
					AppApplication appAppliaction = Application;

					if( appAppliaction != null )
						knxBaos = appAppliaction.knxBaos;

					bool bIndivisual = false;

					// Outside SyrovioMode the mode selector is hidden and the individual channels
					// are always shown.
					if( knxBaos != null && knxBaos.SyrovioMode )
					{
						list.AddItem( dataItemList.GetDataItemByName( "mode" ) );

						// A nonzero mode shows only the function group selector; the individual
						// channels are then omitted.
						if( mode.Wert == 0 )
							bIndivisual = true;
						else
							HelperAddKnxFunctionGroupDiscriptor( dataItemList, list, "FunctionGroup" );
					}
					else
						bIndivisual = true;

					if( bIndivisual )
					{
						HelperAddKnxChannelDiscriptor( dataItemList, list, "knx1BitChannel" );
						HelperAddKnxChannelDiscriptor( dataItemList, list, "knx1ByteChannel" );

						// The TW channel is offered only when the DALI unit supports KnxTwState
						// and the master gear supports colour temperature. The same test gates its
						// use in GenerateValueAddToLightControlList, so a hidden channel is also
						// ignored there.
						if( appAppliaction != null
							&& appAppliaction.daliUnit != null && appAppliaction.daliUnit.CheckIfFeatureSupported( TypeFeatureSupported.KnxTwState )
							&& IsMasterGearSupportTw() )
							HelperAddKnxChannelDiscriptor( dataItemList, list, "knx2ByteChannel" );
						// The scene channel is offered only when the unit supports KnxSceneState
						// and the master gear has at least one scene, matching the test used
						// during code generation.
						if( appAppliaction != null
							&& appAppliaction.daliUnit != null && appAppliaction.daliUnit.CheckIfFeatureSupported( TypeFeatureSupported.KnxSceneState )
							&& IsMasterGearSceneUsing() )
							HelperAddKnxChannelDiscriptor( dataItemList, list, "knx1ByteChannelScene" );
					}

					list.AddItem( dataItemList.GetDataItemByName( "useInRegion" ) );
				}
				else
					list.AddList( dataItemList );
			}
			base.FillDataItemDiscriptorList( list, onlyDefault, deep, deepMax );
		}

		public override StringObject GetDataItemStringObject( DataItemDiscriptor discriptor )
		{
			// The masterGear entry has no backing value, so its text is the gear's title, or null
			// when no gear is connected.
			if( discriptor.Name == "masterGear" )
			{
				AppOutput gear = MasterGear;

				if( gear != null )
					return gear.Titel.ToStringObject();

				return null;
			}

			return base.GetDataItemStringObject( discriptor );
		}

		public override string GetTextInfo( string formatText )
		{
			// Only the "PropertyExpander" format gets the labelled full title; any other format,
			// including null, goes to the base class.
			if( formatText != null && formatText == "PropertyExpander" )
			{
				return Resource.GetString( "IDS_N_OutputDevice" ) + ": " + TitelFull.Text;
			}

			return base.GetTextInfo( formatText );
		}

		/// <summary>
		/// Returns the own title only, without the gear suffix that TitelFull adds.
		/// </summary>
		public override string ToString()
		{
			return titel.Text;
		}

		/// <summary>
		/// After the base has applied the new value, switching mode clears the other mode's
		/// settings: mode 0 resets the function group, and a nonzero mode resets the 1-bit and
		/// 1-byte channels. The TW and scene channels are left as they are.
		/// </summary>
		public override bool SetDataItem( string name, DataItemDiscriptor discriptor, ref string valueString, ref string parError )
		{
			bool bChanged = base.SetDataItem( name, discriptor, ref valueString, ref parError );

			if( discriptor.Name == "mode" )
			{
				if( mode.Wert == 0 )
					functionGroup.ValidWert = 0;
				else
				{
					knx1BitChannel.ValidWert = 0;
					knx1ByteChannel.ValidWert = 0;
				}
			}

			return bChanged;
		}

		public override ButtonParameterContainer GetButtonParameterContainer()
		{
			// The base container may be null, so a new one is created to hold the buttons added
			// here.
			ButtonParameterContainer buttonContainer = base.GetButtonParameterContainer();

			if( buttonContainer == null )
				buttonContainer = new ButtonParameterContainer();

			String text = null;
			Image image = null;

			text = Resource.GetString( "IDS_L_KnxBaos" );
			image = Resource.GetBitmap( "KNX_logo32", "LibrarySyrovio" );
			buttonContainer.Add( text, image, new EventHandler( DlgButtonOpenKnxBaosDialog ) );

			// The disconnect button is offered only while a master gear is found.
			if( MasterGear != null )
			{
				text = Resource.GetString( "IDS_Tt_RemovedConnection" );
				image = Resource.GetBitmap( "DeletConnection", "LibrarySyrovio" );
				buttonContainer.Add( text, image, new EventHandler( DlgButtonRemovedConnection ) );
			}

			return buttonContainer;
		}

		public void DlgButtonOpenKnxBaosDialog( object sender, EventArgs e )
		{
			AppApplication appApp = Application;

			if( appApp != null )
				appApp.KnxOpenBaosSearchForm( this );
		}

		/// <summary>
		/// Asks the gear to delete this element, then sends change messages so the masterGear and
		/// title displays refresh. The gear is told to update as well. Nothing happens without a
		/// gear.
		/// </summary>
		public void DlgButtonRemovedConnection( object sender, EventArgs e )
		{
			AppOutput gear = MasterGear;

			if( gear != null )
			{
				gear.Delete( this );
				SendChangeMessage( "masterGear" );
				SendChangeMessage( "toString" );

				gear.SendChangeMessage( "makeUpdate" );
			}
		}

		/// <summary>
		/// The clone starts with a fresh guid and the constructor defaults, so mode, group and
		/// channels are not copied. A title is set only when parCopyExtension is given. The
		/// container is taken from parSystem if it is an AppApplication, else from this output. A
		/// valid title template produces an auto title; otherwise the current title plus the
		/// extension is used.
		/// </summary>
		public override Element MakeClone( string parCopyExtension, Element parSystem )
		{
			AppOutput_KnxLightMonitor clone = new AppOutput_KnxLightMonitor();
			Guid guid = Guid.NewGuid();

			clone.guid.ValidText = guid.ToString();

			if( parCopyExtension != null )
			{
				AppOutputContainer oc = null;
				AppApplication sys = parSystem as AppApplication;

				if( sys != null )
					oc = sys.outputContainer;
				else
					oc = OutputContainer;

				if( oc != null )
				{
					if( titleTemplate != null & titleTemplate.Valid )
					{
						String autoTitelbase = StringUtil.Cleanup( titleTemplate.Text, false, true, true, true );

						oc.AutoTitel( clone, autoTitelbase, TitleSeperator.Blank, true, null );
					}
					else
						oc.ChangeTitel( clone, StringUtil.MakeCopyString( Titel.Text, parCopyExtension ) );
				}
			}

			return clone;
		}

		/// <summary>
		/// Unlike MasterGear, this only looks for an AppOutput_BLGear user; mix outputs do not
		/// count.
		/// </summary>
		public bool IsWithGearConnected()
		{
			for( int cnt = 0; cnt < UserCount; cnt++ )
			{
				Element item = UserGetElement( cnt );

				AppOutput_BLGear gearItem = item as AppOutput_BLGear;
				if( gearItem != null )
					return true;
			}

			return false;
		}

		/// <summary>
		/// Always reports success; an unset function group is reported as a warning during code
		/// generation instead.
		/// </summary>
		public override bool Check( ErrorContainer parError )
		{
			return true;
		}

		/// <summary>
		/// Adds this output to the monitoring list of the master gear's light control list; without
		/// a gear or list nothing is registered.
		/// </summary>
		public override void UpdateMonitoringValueConnection()
		{
			AppOutput gear = MasterGear;

			if( gear != null )
			{
				AppLightControlList lightControlList = gear.UserGetElementByXmlName( "AppLightControlList" ) as AppLightControlList;
				if( lightControlList != null )
					lightControlList.AddDeviceToMonitoringList( this );
			}
		}

		/// <summary>
		/// Emits lines that send the current on/off and level values once. Returns true even when a
		/// warning was added.
		/// </summary>
		public override bool GenerateValueLanUpdateAddBralatix( BralatixData bralatixData, ref byte parTab, ErrorContainer error )
		{
			AppOutput gear = MasterGear;

			if( gear != null )
			{
				AppLightControlList lightControlList = gear.UserGetElementByXmlName( "AppLightControlList" ) as AppLightControlList;
				if( lightControlList != null )
				{
					String lightControlListVar = lightControlList.GenerateGetArrayName();
					UInt16 baosChannel = 0, baosChannelLevelUse = 0;

					// In group mode the on/off channel is the group's first channel and the level
					// channel is two above it. For example, a first channel of 10 gives channels
					// 10 and 12. With an unset group both stay 0 and nothing is emitted after the
					// warning.
					if( mode.Wert == 1 )
					{
						if( !functionGroup.Valid || functionGroup.Wert == 0 )
							error.AddWarning( Resource.GetString( "IDS_E_KnxFunctionGroupNotSet" ), "BAOS function group not set", this, GetConnectedRegionsString( false ), Titel.Text );
						else
						{
							baosChannel = KnxBaos.GetFirstChannelOfFunctionGroup( functionGroup.Wert );
							baosChannelLevelUse = (UInt16)( baosChannel + 2 );
						}
					}
					else
					{
						baosChannel = knx1BitChannel.Wert;
						baosChannelLevelUse = knx1ByteChannel.Wert;
					}

					if( baosChannel > 0 )
						bralatixData.AddBralatixSourceLine( parTab, "KnxBaosSendValueLightControlList( " + lightControlListVar + "[], " + baosChannel.ToString() + ", 0, 0 )" );
					// The 100 delay is inserted only between two sends, i.e. when both an on/off
					// and a level channel are set.
					if( baosChannelLevelUse > 0 )
					{
						if( baosChannel > 0 )
							bralatixData.AddBralatixSourceLine( parTab, "Delay( 100 )" );
					}
					if( baosChannelLevelUse > 0 )
						bralatixData.AddBralatixSourceLine( parTab, "KnxBaosSendValueLightControlList( " + lightControlListVar + "[], 0, " + baosChannelLevelUse.ToString() + ", 0 )" );
				}
			}

			return true;
		}

		public override bool GenerateFeedbackChangeFilterSupported()
		{
			return true;
		}

		/// <summary>
		/// Produces one of two script forms. With a change filter variable, each channel gets its
		/// own If block on one filter bit: 0 on/off, 1 level, 4 TW, 2 scene. Without one, a
		/// combined send is emitted, optionally guarded by the level-changed variable. Returns true
		/// in every case.
		/// </summary>
		public override bool GenerateValueAddToLightControlList( AppLightControlList parLightControlList, BralatixData bralatixData, byte parTab, String parVariableLevelChanged, String parVariableChangeFilter, ErrorContainer error )
		{
			if( parLightControlList != null )
			{
				String lightControlListVar = parLightControlList.GenerateGetArrayName();
				UInt16 sendChannelOnOff = 0;
				UInt16 sendChannelLevel = 0;
				Boolean bChannelOnOffTw = false;
				Boolean bChannelSceneOnOff = false;
				Boolean bSendOneTrigger = false;

				// The group path mirrors GenerateValueLanUpdateAddBralatix: first channel of the
				// group, level two above, and zero for both with a warning when the group is
				// unset.
				if( mode.Wert == 1 )
				{
					//Channel by Knx Baos function group
					if( !functionGroup.Valid || functionGroup.Wert == 0 )
						error.AddWarning( Resource.GetString( "IDS_E_KnxFunctionGroupNotSet" ), "BAOS function group not set", this, GetConnectedRegionsString( false ), Titel.Text );
					else
					{
						sendChannelOnOff = KnxBaos.GetFirstChannelOfFunctionGroup( functionGroup.Wert );
						sendChannelLevel = (UInt16)( sendChannelOnOff + 2 );
					}
				}
				else
				{
					//Channel by GA settings
					sendChannelOnOff = knx1BitChannel.Wert;
					sendChannelLevel = knx1ByteChannel.Wert;

					//Supported Tw
					AppApplication applicationProjekt = Application;
					// The TW and scene flags are set only in individual mode, and only when a
					// channel above 0 is set and the same unit and gear conditions as in the
					// property listing hold.
					if( applicationProjekt != null
						&& applicationProjekt.daliUnit != null && applicationProjekt.daliUnit.CheckIfFeatureSupported( TypeFeatureSupported.KnxTwState )
						&& IsMasterGearSupportTw()
						&& knx2ByteChannel.Valid && knx2ByteChannel.Wert > 0 )
						bChannelOnOffTw = true;
					if( applicationProjekt != null
						&& applicationProjekt.daliUnit != null && applicationProjekt.daliUnit.CheckIfFeatureSupported( TypeFeatureSupported.KnxSceneState )
						&& IsMasterGearSceneUsing()
						&& knx1ByteChannelScene.Valid && knx1ByteChannelScene.Wert > 0 )
						bChannelSceneOnOff = true;
				}

				// A non-empty change filter selects the per-bit form; null or empty falls through
				// to the combined form below.
				if( !String.IsNullOrEmpty( parVariableChangeFilter ) )
				{
					//Level changed vorhanden
					if( sendChannelOnOff > 0 )
					{
						//Set State On/Off
						bralatixData.AddBralatixSourceLine( parTab, "BitsCheck( " + parVariableChangeFilter + ", $global_Temp, 0 )       //On/Off" );
						bralatixData.AddBralatixSourceLine( parTab, "If( $global_Temp > 0 )" );
						bralatixData.AddBralatixSourceLine( parTab + 2, "KnxBaosSendValueLightControlList( " + lightControlListVar + "[], " + sendChannelOnOff.ToString() + ", 0, 0, 1, 0 )" );
						bralatixData.AddBralatixSourceLine( parTab, "EndIf" );
						bSendOneTrigger = true;
					}
					if( sendChannelLevel > 0 )
					{
						//Set Level
						bralatixData.AddBralatixSourceLine( parTab, "BitsCheck( " + parVariableChangeFilter + ", $global_Temp, 1 )       //level" );
						bralatixData.AddBralatixSourceLine( parTab, "If( $global_Temp > 0 )" );
						bralatixData.AddBralatixSourceLine( parTab + 2, "KnxBaosSendValueLightControlList( " + lightControlListVar + "[], 0, " + sendChannelLevel.ToString() + ", 0, 1, 0 )" );
						bralatixData.AddBralatixSourceLine( parTab, "EndIf" );
						bSendOneTrigger = true;
					}
					if( bChannelOnOffTw )
					{
						//Set Tw
						bralatixData.AddBralatixSourceLine( parTab, "BitsCheck( " + parVariableChangeFilter + ", $global_Temp, 4 )       //TW" );
						bralatixData.AddBralatixSourceLine( parTab, "If( $global_Temp > 0 )" );
						bralatixData.AddBralatixSourceLine( parTab + 2, "KnxBaosSendValueLightControlList( " + lightControlListVar + "[], 0, " + knx2ByteChannel.ToString() + ", 1, 1, 0 )" );
						bralatixData.AddBralatixSourceLine( parTab, "EndIf" );
						bSendOneTrigger = true;
					}
					if( bChannelSceneOnOff )
					{
						//Set Scene
						bralatixData.AddBralatixSourceLine( parTab, "BitsCheck( " + parVariableChangeFilter + ", $global_Temp, 2 )       //Scene " );
						bralatixData.AddBralatixSourceLine( parTab, "If( $global_Temp > 0 )" );
						bralatixData.AddBralatixSourceLine( parTab + 2, "KnxBaosSendValueLightControlList( " + lightControlListVar + "[], 0, " + knx1ByteChannelScene.ToString() + ", 2, 1, 0 )" );
						bralatixData.AddBralatixSourceLine( parTab, "EndIf" );
						bSendOneTrigger = true;
					}

					// The trigger and delay are added once after all blocks, and only when at
					// least one block was emitted.
					if( bSendOneTrigger )
					{
						bralatixData.AddBralatixSourceLine( parTab, "KnxBaosSendTrigger()" );
						bralatixData.AddBralatixSourceLine( parTab, "Delay( 100 )" );
					}
				}
				else
				{
					//Level condition
					if( !String.IsNullOrEmpty( parVariableLevelChanged ) )
					{
						bralatixData.AddBralatixSourceLine( parTab, "If( " + parVariableLevelChanged + " != 0 )" );
						parTab += 2;
					}

					if( sendChannelOnOff > 0 || sendChannelLevel > 0 )
					{
						Byte useChangefilter = 0;

						// A TW send follows in this case, and the combined send is then emitted
						// with a 1 in this argument position instead of 0.
						if( bChannelOnOffTw )
							useChangefilter = 1;

						bralatixData.AddBralatixSourceLine( parTab, "KnxBaosSendValueLightControlList( " + lightControlListVar + "[], " + sendChannelOnOff.ToString() + ", " + sendChannelLevel.ToString() + ", 0, " + useChangefilter.ToString() + ", 0 )" );
						bSendOneTrigger = true;
					}
					// The TW and scene sends differ from the combined one in the third argument (1
					// and 2 versus 0), and the last two arguments are swapped to 0, 1.
					if( bChannelOnOffTw )
					{
						bralatixData.AddBralatixSourceLine( parTab, "KnxBaosSendValueLightControlList( " + lightControlListVar + "[], 0, " + knx2ByteChannel.ToString() + ", 1, 0, 1 )" );
						bSendOneTrigger = true;
					}
					if( bChannelSceneOnOff )
					{
						bralatixData.AddBralatixSourceLine( parTab, "KnxBaosSendValueLightControlList( " + lightControlListVar + "[], 0, " + knx1ByteChannelScene.ToString() + ", 2, 0, 1 )" );
						bSendOneTrigger = true;
					}

					if( bSendOneTrigger )
						bralatixData.AddBralatixSourceLine( parTab, "Delay( 100 )" );

					if( !String.IsNullOrEmpty( parVariableLevelChanged ) )
					{
						parTab -= 2;
						bralatixData.AddBralatixSourceLine( parTab, "EndIf" );
					}
				}
			}

			return true;
		}

		/// <summary>
		/// In mode 0 the channels are checked in the order 1-bit, 1-byte, 2-byte, scene, and the
		/// first match reports "title.item text". In other modes, KnxBaos decides group membership
		/// and only the title is reported. An invalid or zero group never matches.
		/// </summary>
		public override bool IfBaosChannelUsed( UInt16 parChannel, ref string parUsingInfo )
		{
			if( mode.Wert == 0 )
			{
				if( knx1BitChannel.Valid && knx1BitChannel.Wert == parChannel )
				{
					parUsingInfo = Titel.Text + "." + knx1BitChannel.DataItem.Text;
					return true;
				}
				if( knx1ByteChannel.Valid && knx1ByteChannel.Wert == parChannel )
				{
					parUsingInfo = Titel.Text + "." + knx1ByteChannel.DataItem.Text;
					return true;
				}
				if( knx2ByteChannel.Valid && knx2ByteChannel.Wert == parChannel )
				{
					parUsingInfo = Titel.Text + "." + knx2ByteChannel.DataItem.Text;
					return true;
				}
				if( knx1ByteChannelScene.Valid && knx1ByteChannelScene.Wert == parChannel )
				{
					parUsingInfo = Titel.Text + "." + knx1ByteChannelScene.DataItem.Text;
					return true;
				}
			}
			else
			{
				if( functionGroup.Valid && functionGroup.Wert > 0 && KnxBaos.IfChannelPartOfFunctionGroup( functionGroup.Wert, parChannel ) )
				{
					parUsingInfo = Titel.Text;
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// True only when the master gear's supported scenes include the ColourTemperature flag;
		/// false without a gear.
		/// </summary>
		public bool IsMasterGearSupportTw()
		{
			AppOutput master = MasterGear;
			if( master != null )
			{
				if( ( master.SupportedScenes & TypeSupportedScenes.ColourTemperature ) == TypeSupportedScenes.ColourTemperature )
					return true;
			}

			return false;
		}

		/// <summary>
		/// Fills a new title list from the master gear and reports whether it has any entry; false
		/// without a gear.
		/// </summary>
		public bool IsMasterGearSceneUsing()
		{
			AppOutput master = MasterGear;
			if( master != null )
			{
				AppScenesTitelList scenes = new AppScenesTitelList();

				master.FillScenesTitelList( scenes );

				if( scenes.Count > 0 )
					return true;
			}

			return false;
		}

	}
}
