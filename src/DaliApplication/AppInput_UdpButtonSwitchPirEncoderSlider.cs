/*
 * Defines six network (UDP) input elements: a button, a switch, a presence sensor, an encoder, a
 * level slider and a mired slider. Each sits in an input container and holds connected action
 * elements as its children. Every class builds a static descriptor list and an XML name filter on
 * first use, shared by all its instances, and reports a fixed ComType string. The button, encoder
 * and slider classes also report a feedback type that depends on feedbackEnable, which their
 * GenerateInit may switch on. Cloning follows one sequence in every class: fresh GUID, default
 * copy, optional template title, retitling through the input container, then UpdateClone.
 */
namespace DaliApplication {
	using System;
	using System.Resources;
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using System.Windows.Forms;
	using System.Xml;
	using System.Text;
	using Common;
	using Bralatix;
	using DaliCommunication;

	/// <summary>
	/// Summary description for AppInput_UdpButton.
	/// </summary>
	public class AppInput_UdpButton: AppInput_Udp {
		// ********************
		// Parameter
		// ********************
		private static DataItemDiscriptorList	dataItemList;
		/// <summary>
		/// Shared by all button instances and filled once by InitClass with the XML names of the
		/// action types that may be connected under a button; ConnectXmlNameFilter hands out this
		/// same static instance.
		/// </summary>
		public static XmlNameFilter				connectXmlNameFilter;
		[Browsable(false)]
		public override XmlNameFilter ConnectXmlNameFilter {
			get {
				return connectXmlNameFilter;
			}
		}
		// ********************
		// UDP-Frame-Information
		// ********************
		public override String ComType {
			get {
				return "Button".ToString();
			}
		}
		/// <summary>
		/// Returns -1 when feedback is disabled. Otherwise it walks the children in order and lets
		/// each light list, sequencer manager or relay with supportUdpFeedback set adjust one
		/// running value. That value starts at -1, which is also the result when no child
		/// qualifies. The result depends on child order, because the sequencer manager and relay
		/// branches assign without comparing against earlier choices.
		/// </summary>
		public override int FeedbackType {
			get {
				if( this.feedbackEnable.Wert == true ) {
					int						retValue;

					retValue = -1;
					for( int i = 0; i < this.Count; i++ ) {
						Element				elem;

						elem = this.GetElement( i );
						{
							AppAction_Button_LightList		actionLightList;

							actionLightList = elem as AppAction_Button_LightList;
							if( actionLightList != null ) {
								// Light lists are only considered while the running value is below
								// ManagerFeedback, so once a sequencer manager has set
								// ManagerFeedback (or anything not below it), later light lists no
								// longer change the result.
								if( retValue < (int)DaliCommunication.UdpFeedbackType.ManagerFeedback ) {
									if( actionLightList.supportUdpFeedback.Wert == true ) {
										if( actionLightList.UseParameterScene() == true ) {
											// A scene parameter sets LongFeedback regardless of
											// what earlier light lists chose.
											retValue = (int)DaliCommunication.UdpFeedbackType.LongFeedback;
										} else if( actionLightList.UseParameterEffectState() == true ) {
											// Effect state only writes NumberFeedback when nothing
											// is chosen yet or the current value compares greater,
											// so it can lower the value but never raise it.
											if( retValue == -1 || retValue > (int)DaliCommunication.UdpFeedbackType.NumberFeedback ) {
												retValue = (int)DaliCommunication.UdpFeedbackType.NumberFeedback;
											}
										} else if( actionLightList.UseParameterPirState() == true ) {
											// Same rule as for effect state: PirFeedback is taken
											// only if the slot is empty or currently holds a
											// greater value.
											if( retValue == -1 || retValue > (int)DaliCommunication.UdpFeedbackType.PirFeedback ) {
												retValue = (int)DaliCommunication.UdpFeedbackType.PirFeedback;
											}
										} else if( actionLightList.UseParameterLightOff() == true || actionLightList.UseParameterLightOn() == true ) {
											// Plain on/off light lists contribute StateFeedback
											// only as a fallback when no earlier child has set any
											// value.
											if( retValue == -1 ) {
												retValue = (int)DaliCommunication.UdpFeedbackType.StateFeedback;
											}
										}
									}
								}
							} else {
								AppAction_Button_SequencerManager			actionSequencerManager;
	
								actionSequencerManager = elem as AppAction_Button_SequencerManager;
								if( actionSequencerManager != null ) {
									if( actionSequencerManager.supportUdpFeedback.Wert == true ) {
										if( actionSequencerManager.UseParameterPirState() == true ) {
											// A sequencer manager overwrites whatever was chosen
											// before, giving PirFeedback for a presence-state
											// parameter and ManagerFeedback otherwise.
											retValue = (int)DaliCommunication.UdpFeedbackType.PirFeedback;
										} else {
											retValue = (int)DaliCommunication.UdpFeedbackType.ManagerFeedback;
										}
									}
								} else {
									AppAction_Button_Relay			actionRelay;
	
									actionRelay = elem as AppAction_Button_Relay;
									if( actionRelay != null ) {
										if( actionRelay.supportUdpFeedback.Wert == true ) {
											// A relay with feedback support also overwrites
											// unconditionally, so a relay placed after a light
											// list replaces that light list's choice with
											// StateFeedback.
											retValue = (int)DaliCommunication.UdpFeedbackType.StateFeedback;
										}
									}
								}
							}
						}
					}
					return retValue;
				} else {
					return -1;
				}
			}
		}
		/// <summary>
		/// Derives the number sent with the feedback from light-list children only; 0 when feedback
		/// is disabled or no light list applies. Each light list overwrites the value, so the last
		/// matching child in the list decides.
		/// </summary>
		public override int FeedbackParameter {
			get {
				int						retValue;

				retValue = 0;
				if( this.feedbackEnable.Wert == true ) {
					String					sParName;
	
					for( int i = 0; i < this.Count; i++ ) {
						AppAction_Button_LightList		actionLightList;
	
						actionLightList = this.GetElement( i ) as AppAction_Button_LightList;
						if( actionLightList != null ) {
							if( actionLightList.UseParameterScene() == true ) {
								if( actionLightList.lightControlList != null ) {
									// The scene is looked up by its title text in the light list's
									// control list. Without a control list the value stays at
									// whatever was set before.
									retValue = actionLightList.lightControlList.GetSceneNumber( actionLightList.scene.TitelText );
								}
							}
							// Checked after the scene step, so a light list that uses both
							// parameters ends with the effect-state value.
							if( actionLightList.UseParameterEffectState() == true ) {
								sParName = actionLightList.shortAction.Text;
								// For StartEffect or ToggleEffect the mood text maps mood_B to 1
								// through mood_F to 5, and any other mood text gives 0. Example:
								// effectMood "mood_D" yields 3.
								if( sParName == "StartEffect" || sParName == "ToggleEffect" ) {
									sParName = actionLightList.effectMood.Text;
									retValue = 0;
									switch( sParName ) {
										case "mood_B"			: retValue = 1;				break;
										case "mood_C"			: retValue = 2;				break;
										case "mood_D"			: retValue = 3;				break;
										case "mood_E"			: retValue = 4;				break;
										case "mood_F"			: retValue = 5;				break;
										default :
										break;
									}
								} else {
									// Any other short action on an effect-state light list reports
									// 255 instead of a mood index.
									retValue = 255;
								}
							}
						}
					}
				}
				return retValue;
			}
		}
		// ********************
		// Logic-Information
		// ********************
		public override String TypeName {
			get {
				return Resource.GetString( "IDS_Button" );
			}
		}
		// ********************
		// Init
		// ********************
		public static void InitClass() {
			// Each static part is built only while still null, so repeated calls are harmless and
			// leave existing lists untouched. The descriptor list gets the common UDP input items
			// from the base class.
			if( dataItemList == null ) {
				dataItemList = new DataItemDiscriptorList();
				AppInput_Udp.InitClassDefault( dataItemList );
			}
			if( connectXmlNameFilter == null ) {
				connectXmlNameFilter = new XmlNameFilter();
				connectXmlNameFilter.Add( "AppAction_Button_LightList" );
				connectXmlNameFilter.Add( "AppAction_Button_Relay" );
				connectXmlNameFilter.Add( "AppAction_Sequencer" );
				connectXmlNameFilter.Add( "AppAction_Button_SequencerManager" );
				connectXmlNameFilter.Add( "AppAction_Button_Udp" );
				connectXmlNameFilter.Add( "AppAction_Button_KnxBlind" );
			}
		}
		public AppInput_UdpButton() {
			// InitClass runs on first construction, so the static list is ready before
			// InitDefaultPanel reads it.
			if( dataItemList == null ) {
				InitClass();
			}
			this.xmlName = "AppInput_UdpButton";
			this.name = Resource.GetString( "IDS_N_Network" ) + " " + Resource.GetString( "IDS_Button" );
			this.propertyGridColorStyleId = 1;
			this.InitDefaultPanel( dataItemList, true, true );
		}
		public override String TitelBase {
			get {
				return Resource.GetString( "IDS_T_AppButton" );
			}
		}
		/// <summary>
		/// Descriptors of this class take precedence; a name not found here falls through to the
		/// base class lookup.
		/// </summary>
		public override DataItemDiscriptor GetDataItemDiscriptorByName( string parName ) {
			DataItemDiscriptor			disc;

			disc = dataItemList.GetDataItemByName( parName );
			if( disc != null ) {
				return disc;
			} else {
				return base.GetDataItemDiscriptorByName( parName );
			}
		}
		public override void FillDataItemDiscriptorList( DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax ) {
			// This class's descriptors are added only for depths 1 through deepMax; depth 0 or a
			// depth beyond deepMax skips them. The base call at the end runs in every case.
			// onlyDefault selects the default subset instead of the whole list.
			if( deep <= deepMax ) {
				if( deep > 0 ) {
					if( onlyDefault == true ) {
						this.FillDataItemDiscriptorList_Base( list, dataItemList, true, true );
					} else {
						list.AddList( dataItemList );
					}
				}
			}
			base.FillDataItemDiscriptorList( list, onlyDefault, deep, deepMax );
		}
		/// <summary>
		/// Builds a new button with its own GUID, copies the common state through MakeCloneDefault
		/// and finishes with UpdateClone. A null parCopyExtension keeps the copied title. Otherwise
		/// the title is replaced through the input container.
		/// </summary>
		public override Element MakeClone( string parCopyExtension, Element parSystem ) {
			AppInput_UdpButton clone;
			Guid guidNew;
			AppInputContainer ic;
			AppApplication app;

			clone = new AppInput_UdpButton();
			guidNew = System.Guid.NewGuid();
			clone.guid.ValidText = guidNew.ToString();
			this.MakeCloneDefault( clone );
			// In a template project the clone also receives this element's title template.
			if( this.IsTemplateProject == true ) {
				clone.titleTemplate.SetValidString = this.titleTemplate;
			}
			if( parCopyExtension != null ) {
				ic = null;
				// The application passed in, when it is one, supplies the input container;
				// otherwise this element's own container is used. If neither exists the clone
				// keeps the copied title.
				app = parSystem as AppApplication;
				if( app != null ) {
					ic = app.inputContainer;
				} else {
					ic = InputContainer;
				}
				if( ic != null ) {
					// A valid title template is cleaned up and handed to AutoTitel. Otherwise the
					// clone is renamed from this title combined with the copy extension by
					// MakeCopyString.
					if( this.titleTemplate != null & this.titleTemplate.Valid == true ) {
						string			templateTitle;
						templateTitle = StringUtil.Cleanup( this.titleTemplate.Text, false, true, true, true );
						ic.AutoTitel( clone, templateTitle, Element.TitleSeperator.Blank, true, null );
					} else {
						ic.ChangeTitel( clone, StringUtil.MakeCopyString( this.Titel.Text, parCopyExtension ) );
					}
				}
			}
			// UpdateClone runs after retitling, so it sees the clone's final title.
			this.UpdateClone( clone );
			return clone;
		}
		/// <summary>
		/// After the base initialisation, and only when the panel is in use, this switches
		/// feedbackEnable on if any child can report feedback. This loop only ever sets the flag to
		/// true.
		/// </summary>
		public override void GenerateInit() {
			base.GenerateInit();
			if( this.usePanel.Wert == true ) {
				for( int i = 0; i < this.Count; i++ ) {
					Element						elem;
					
					elem = this.GetElement( i );
					{
						AppAction_Button_LightList		actionLightList;
						
						actionLightList = elem as AppAction_Button_LightList;
						if( actionLightList != null ) {
							// A light list needs both supportUdpFeedback and UseUdpFeedback;
							// sequencer managers and relays need only supportUdpFeedback.
							if( actionLightList.supportUdpFeedback.Wert == true && actionLightList.UseUdpFeedback() == true ) {
								this.feedbackEnable.ValidWert = true;
							}
						} else {
							AppAction_Button_SequencerManager			actionSequencerManager;
							
							actionSequencerManager = elem as AppAction_Button_SequencerManager;
							if( actionSequencerManager != null ) {
								if( actionSequencerManager.supportUdpFeedback.Wert == true ) {
									this.feedbackEnable.ValidWert = true;
								}
							} else {
								AppAction_Button_Relay			actionRelay;
								
								actionRelay = elem as AppAction_Button_Relay;
								if( actionRelay != null ) {
									if( actionRelay.supportUdpFeedback.Wert == true ) {
										this.feedbackEnable.ValidWert = true;
									}
								}
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Feedback code is needed if the base class already requires it or if this button has
		/// feedback enabled.
		/// </summary>
		public override Boolean GenerateFeedbackLanUpdateBralatixExist() {
			Boolean						retValue;

			retValue = base.GenerateFeedbackLanUpdateBralatixExist();
			if( retValue == false ) {
				if( this.feedbackEnable.Wert == true ) {
					retValue = true;
				}
			}
			return retValue;
		}
		/// <summary>
		/// The base class writes its feedback code first and may change parTab. Relay feedback
		/// lines are added only when that step succeeds and use the updated tab value.
		/// </summary>
		public override Boolean GenerateFeedbackLanUpdateAddBralatix( BralatixData bralatixData, ref byte parTab, ErrorContainer error ) {
			Boolean						retValue;

			retValue = base.GenerateFeedbackLanUpdateAddBralatix( bralatixData, ref parTab, error );
			if( retValue == true ) {
				retValue = this.GenerateFeedbackAddToRelais( parTab, bralatixData, error );
			}
			return retValue;
		}
		/// <summary>
		/// Collects the relay masks of all child actions into one byte with bitwise OR. Example:
		/// masks 1 and 4 give 5. A nonzero mask emits one UdpSendFeedbackRelay line with this
		/// input's idName, followed by a Delay(10) line. No lines are written when no child reports
		/// a relay. The method returns true in all cases.
		/// </summary>
		public bool GenerateFeedbackAddToRelais( int parTab, BralatixData bralatixData, ErrorContainer error ) {
			byte					state;
	
			state = 0;
			for( int i = 0; i < this.Count; i++ ) {
				Element				elem;
	
				elem = this.GetElement( i );
				{
					AppAction		action;
	
					action = elem as AppAction;
					if( action != null ) {
						// Any AppAction child contributes, not only relay actions; non-action
						// children are skipped.
						state |= action.HelperGetRelayMask();
					}
				}
			}
			if( state > 0 ) {
				bralatixData.AddBralatixSourceLine( parTab, "UdpSendFeedbackRelay( " + state.ToString() + ", " + this.idName.ToString() + ", 0, 0 )" );
				bralatixData.AddBralatixSourceLine( parTab, "Delay( 10 )" );
			}
			return true;
		}
		/// <summary>
		/// Adds nothing to the base serialisation; all state is written by the base class.
		/// </summary>
		public override void WriteXml( Common.XmlWriter writer ) {
			base.WriteXml( writer );
			return;
		}
	} // CLASS
	/// <summary>
	/// Summary description for AppInput_UdpSwitch.
	/// </summary>
	public class AppInput_UdpSwitch: AppInput_Udp {
		// ********************
		// Parameter
		// ********************
		private static DataItemDiscriptorList	dataItemList;
		/// <summary>
		/// Shared by all switch instances and lists the XML names of the action types a network
		/// switch accepts, such as light lists, relays, presence enabling and conditions.
		/// </summary>
		public static XmlNameFilter				connectXmlNameFilter;
		[Browsable(false)]
		public override XmlNameFilter ConnectXmlNameFilter {
			get {
				return connectXmlNameFilter;
			}
		}
		// ********************
		// UDP-Frame-Information
		// ********************
		public override String ComType {
			get {
				return "Switch".ToString();
			}
		}
		// ********************
		// Logic-Information
		// ********************
		public override String TypeName {
			get {
				return Resource.GetString( "IDS_Switch" );
			}
		}
		// ********************
		// Init
		// ********************
		public static void InitClass() {
			// Built once per class, exactly as for the button: common UDP descriptors first, then
			// the accepted action names.
			if( dataItemList == null ) {
				dataItemList = new DataItemDiscriptorList();
				AppInput_Udp.InitClassDefault( dataItemList );
			}
			if( connectXmlNameFilter == null ) {
				connectXmlNameFilter = new XmlNameFilter();
				connectXmlNameFilter.Add( "AppAction_CaseDividingWall" );
				connectXmlNameFilter.Add( "AppAction_Switch_LightList" );
				connectXmlNameFilter.Add( "AppAction_MultiSwitch_LightList" );
				connectXmlNameFilter.Add( "AppAction_Switch_Relay" );
				connectXmlNameFilter.Add( "AppAction_Switch_EnablePresence" );
				connectXmlNameFilter.Add( "AppAction_Switch_Condition" );
				connectXmlNameFilter.Add( "AppAction_Switch_Udp" );
			}
		}
		/// <summary>
		/// The trailing false and the missing FeedbackType override mean the switch reports no
		/// feedback type of its own.
		/// </summary>
		public AppInput_UdpSwitch() {
			if( dataItemList == null ) {
				InitClass();
			}
			this.xmlName = "AppInput_UdpSwitch";
			this.name = Resource.GetString( "IDS_N_Network" ) + " " + Resource.GetString( "IDS_Switch" );
			this.propertyGridColorStyleId = 1;
			this.InitDefaultPanel( dataItemList, true, false );
		}
		public override String TitelBase {
			get {
				return Resource.GetString( "IDS_T_InputUdpSwitch" );
			}
		}
		/// <summary>
		/// In the default view the switch lists a fixed set of items instead of the base helper.
		/// The title template appears only in template-only applications. idName appears only when
		/// the application shows valuable data or LAN net settings. Index and order appear only for
		/// developer access.
		/// </summary>
		public override void FillDataItemDiscriptorList( DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax ) {
			if( deep <= deepMax ) {
				if( deep > 0 ) {
					if( onlyDefault == true ) {
						AppApplication					app;
						app = this.Application;
						list.AddItem( dataItemList.GetDataItemByName( "titel" ) );
						if( app != null && app.onlyTemplate.Wert == true ) {
							list.AddItem( dataItemList.GetDataItemByName( "titleTemplate" ) );
						}
						list.AddItem( dataItemList.GetDataItemByName( "comment" ) );
						list.AddItem( dataItemList.GetDataItemByName( "region" ) );
						if( app != null ) {
							if( app.applicationOptions.visibleValuableData.Wert == true || app.applicationOptions.visibleLanNet.Wert == true ) {
								list.AddItem( dataItemList.GetDataItemByName( "idName" ) );
							}
						}
						if( GlobalAccessValue.CheckAccess( AccessRight.Developer ) == true ) {
							list.AddItem( dataItemList.GetDataItemByName( "index" ) );
							list.AddItem( dataItemList.GetDataItemByName( "order" ) );
						}
					} else {
						list.AddList( dataItemList );
					}
				}
			}
			base.FillDataItemDiscriptorList( list, onlyDefault, deep, deepMax );
		}
		public override StringObject GetDataItemStringObject( DataItemDiscriptor discriptor ) {
			// idName is shown raw for an Iot2 application and otherwise as "i" plus at least two
			// uppercase hex digits. Example: 26 becomes "i1A" and 300 becomes "i12C". An invalid
			// idName yields null. All other items go to the base class.
			if( discriptor.Name == "idName" ) {
				if( this.idName.Valid == true ) {
					AppApplication application;

					application = this.Application;
					if( application != null && application.DaliProType == TypeFilterDaliPro.Iot2 ) {
						return this.idName.ToStringObject();
					} else {
						return new StringObject( "i" + this.idName.Wert.ToString( "X2" ) );
					}
				} else {
					return null;
				}
			} else {
				return base.GetDataItemStringObject( discriptor );
			}
		}
		/// <summary>
		/// Same cloning sequence as the button: new GUID, default copy, template title in template
		/// projects, retitling through the input container when an extension is given, then
		/// UpdateClone.
		/// </summary>
		public override Element MakeClone( string parCopyExtension, Element parSystem ) {
			AppInput_UdpSwitch		clone;
			Guid					guidNew;
			AppInputContainer		ic;
			AppApplication			app;

			clone = new AppInput_UdpSwitch();
			guidNew = System.Guid.NewGuid();
			clone.guid.ValidText = guidNew.ToString();
			this.MakeCloneDefault( clone );
			if( this.IsTemplateProject == true ) {
				clone.titleTemplate.SetValidString = this.titleTemplate;
			}
			if( parCopyExtension != null ) {
				ic = null;
				app = parSystem as AppApplication;
				if( app != null ) {
					ic = app.inputContainer;
				} else {
					ic = InputContainer;
				}
				if( ic != null ) {
					if( this.titleTemplate != null & this.titleTemplate.Valid == true ) {
						string			templateTitle;
						templateTitle = StringUtil.Cleanup( this.titleTemplate.Text, false, true, true, true );
						ic.AutoTitel( clone, templateTitle, Element.TitleSeperator.Blank, true, null );
					} else {
						ic.ChangeTitel( clone, StringUtil.MakeCopyString( this.Titel.Text, parCopyExtension ) );
					}
				}
			}
			this.UpdateClone( clone );
			return clone;
		}
		/// <summary>
		/// The variable name is "$global_" followed by the cleaned full title. Renaming the switch
		/// therefore changes the variable that state queries read.
		/// </summary>
		public override String GenerateGetVariableName() {
			return "$global_" + StringUtil.Cleanup( this.TitelFull.Text );
		}
		public override Boolean BralatixStateSupported() {
			return true;
		}
		/// <summary>
		/// Registers the one variable whose value BralatixStateResult later reads from the same
		/// helper.
		/// </summary>
		public override AppCheckBralatixStateHelper BralatixStateQuery() {
			AppCheckBralatixStateHelper			helper;
			string							varName;

			helper = new AppCheckBralatixStateHelper();
			varName = this.GenerateGetVariableName();
			helper.AddVariable( varName );
			return helper;
		}
		/// <summary>
		/// A value of 0 is shown as open (off), and any other value as closed (on).
		/// </summary>
		public override String BralatixStateResult( AppCheckBralatixStateHelper parBralatixStateHelper ) {
			string							retValue;
			string							varName;

			retValue = String.Empty;
			varName = this.GenerateGetVariableName();
			if( parBralatixStateHelper.GetValue( varName ) == 0 ) {
				retValue = Resource.GetString( "IDS_State_Open" ) + " (" + Resource.GetString( "IDS_Off" ) + ")";
			} else {
				retValue = Resource.GetString( "IDS_State_Closed" ) + " (" + Resource.GetString( "IDS_On" ) + ")";
			}
			return retValue;
		}
	} // CLASS
	/// <summary>
	/// Summary description for AppInput_UdpPir.
	/// </summary>
	public class AppInput_UdpPir: AppInput_Udp {
		// ********************
		// Parameter
		// ********************
		private static DataItemDiscriptorList	dataItemList;
		/// <summary>
		/// Shared by all presence inputs and names the sequencer, sequencer manager, light list and
		/// relay actions that presence input can drive.
		/// </summary>
		public static XmlNameFilter				connectXmlNameFilter;
		[Browsable(false)]
		public override XmlNameFilter ConnectXmlNameFilter {
			get {
				return connectXmlNameFilter;
			}
		}
		// ********************
		// UDP-Frame-Information
		// ********************
		public override String ComType {
			get {
				return "Presence".ToString();
			}
		}
		// ********************
		// Logic-Information
		// ********************
		public override String TypeName {
			get {
				return Resource.GetString( "IDS_Pirsensor" );
			}
		}
		// ********************
		// Init
		// ********************
		public static void InitClass() {
			if( dataItemList == null ) {
				dataItemList = new DataItemDiscriptorList();
				AppInput_Udp.InitClassDefault( dataItemList );
			}
			if( connectXmlNameFilter == null ) {
				connectXmlNameFilter = new XmlNameFilter();
				connectXmlNameFilter.Add( "AppAction_Impuls_SequencerManager" );
				connectXmlNameFilter.Add( "AppAction_Pir_LightList" );
				connectXmlNameFilter.Add( "AppAction_Pir_Relay" );
				connectXmlNameFilter.Add( "AppAction_Sequencer" );
			}
		}
		/// <summary>
		/// Builds the static lists on first use before InitDefaultPanel reads them. The name
		/// combines the network prefix with the movement-input label.
		/// </summary>
		public AppInput_UdpPir() {
			if( dataItemList == null ) {
				InitClass();
			}
			this.xmlName = "AppInput_UdpPir";
			this.name = Resource.GetString( "IDS_N_Network" ) + " " + Resource.GetString( "IDS_L_InputMovement" );
			this.propertyGridColorStyleId = 1;
			this.InitDefaultPanel( dataItemList, true, false );
		}
		public override String TitelBase {
			get {
				return Resource.GetString( "IDS_T_InputUdpPir" );
			}
		}
		/// <summary>
		/// Uses the same explicit default item set as the switch: title, conditional template
		/// title, comment, region, conditional idName, and developer-only index and order.
		/// </summary>
		public override void FillDataItemDiscriptorList( DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax ) {
			if( deep <= deepMax ) {
				if( deep > 0 ) {
					if( onlyDefault == true ) {
						AppApplication					app;
						app = this.Application;
						list.AddItem( dataItemList.GetDataItemByName( "titel" ) );
						if( app != null && app.onlyTemplate.Wert == true ) {
							list.AddItem( dataItemList.GetDataItemByName( "titleTemplate" ) );
						}
						list.AddItem( dataItemList.GetDataItemByName( "comment" ) );
						list.AddItem( dataItemList.GetDataItemByName( "region" ) );
						if( app != null ) {
							if( app.applicationOptions.visibleValuableData.Wert == true || app.applicationOptions.visibleLanNet.Wert == true ) {
								list.AddItem( dataItemList.GetDataItemByName( "idName" ) );
							}
						}
						if( GlobalAccessValue.CheckAccess( AccessRight.Developer ) == true ) {
							list.AddItem( dataItemList.GetDataItemByName( "index" ) );
							list.AddItem( dataItemList.GetDataItemByName( "order" ) );
						}
					} else {
						list.AddList( dataItemList );
					}
				}
			}
			base.FillDataItemDiscriptorList( list, onlyDefault, deep, deepMax );
		}
		/// <summary>
		/// Same cloning sequence as the other inputs, producing a presence input with a new GUID.
		/// </summary>
		public override Element MakeClone( string parCopyExtension, Element parSystem ) {
			AppInput_UdpPir			clone;
			Guid					guidNew;
			AppInputContainer		ic;
			AppApplication			app;

			clone = new AppInput_UdpPir();
			guidNew = System.Guid.NewGuid();
			clone.guid.ValidText = guidNew.ToString();
			this.MakeCloneDefault( clone );
			if( this.IsTemplateProject == true ) {
				clone.titleTemplate.SetValidString = this.titleTemplate;
			}
			if( parCopyExtension != null ) {
				ic = null;
				app = parSystem as AppApplication;
				if( app != null ) {
					ic = app.inputContainer;
				} else {
					ic = InputContainer;
				}
				if( ic != null ) {
					if( this.titleTemplate != null & this.titleTemplate.Valid == true ) {
						string			templateTitle;
						templateTitle = StringUtil.Cleanup( this.titleTemplate.Text, false, true, true, true );
						ic.AutoTitel( clone, templateTitle, Element.TitleSeperator.Blank, true, null );
					} else {
						ic.ChangeTitel( clone, StringUtil.MakeCopyString( this.Titel.Text, parCopyExtension ) );
					}
				}
			}
			this.UpdateClone( clone );
			return clone;
		}
	} // CLASS
	/// <summary>
	/// Summary description for AppInput_UdpEncoder.
	/// </summary>
	public class AppInput_UdpEncoder: AppInput_Udp {
		// ********************
		// Parameter
		// ********************
		private static DataItemDiscriptorList	dataItemList;
		/// <summary>
		/// Shared by all encoder inputs; only encoder light-list actions can be connected.
		/// </summary>
		public static XmlNameFilter				connectXmlNameFilter;
		[Browsable(false)]
		public override XmlNameFilter ConnectXmlNameFilter {
			get {
				return connectXmlNameFilter;
			}
		}
		// ********************
		// UDP-Frame-Information
		// ********************
		public override String ComType {
			get {
				return "Encoder".ToString();
			}
		}
		/// <summary>
		/// The encoder has a single feedback kind, StateFeedback, and reports -1 when feedback is
		/// disabled.
		/// </summary>
		public override int FeedbackType {
			get {
				if( this.feedbackEnable.Wert == true ) {
					return (int)DaliCommunication.UdpFeedbackType.StateFeedback;
				} else {
					return -1;
				}
			}
		}
		// ********************
		// Logic-Information
		// ********************
		public override String TypeName {
			get {
				return Resource.GetString( "IDS_Encoder" );
			}
		}
		// ********************
		// Init
		// ********************
		public static void InitClass() {
			if( dataItemList == null ) {
				dataItemList = new DataItemDiscriptorList();
				AppInput_Udp.InitClassDefault( dataItemList );
			}
			if( connectXmlNameFilter == null ) {
				connectXmlNameFilter = new XmlNameFilter();
				connectXmlNameFilter.Add( "AppAction_Encoder_LightList" );
			}
		}
		public AppInput_UdpEncoder() {
			if( dataItemList == null ) {
				InitClass();
			}
			this.xmlName = "AppInput_UdpEncoder";
			this.name = Resource.GetString( "IDS_N_Network" ) + " " + Resource.GetString( "IDS_Encoder" );
			this.propertyGridColorStyleId = 1;
			// Unlike the button and switch, the encoder passes false then true to
			// InitDefaultPanel, the same pair it later hands to FillDataItemDiscriptorList_Base.
			this.InitDefaultPanel( dataItemList, false, true );
		}
		public override String TitelBase {
			get {
				return Resource.GetString( "IDS_T_ComTypeEncoder" );
			}
		}
		/// <summary>
		/// Adds this class's descriptors for depths 1 through deepMax, either the default subset or
		/// the whole list, and then always defers to the base class.
		/// </summary>
		public override void FillDataItemDiscriptorList( DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax ) {
			if( deep <= deepMax ) {
				if( deep > 0 ) {
					if( onlyDefault == true ) {
						this.FillDataItemDiscriptorList_Base( list, dataItemList, false, true );
					} else {
						list.AddList( dataItemList );
					}
				}
			}
			base.FillDataItemDiscriptorList( list, onlyDefault, deep, deepMax );
		}
		/// <summary>
		/// Same cloning sequence as the other inputs, producing an encoder with a new GUID.
		/// </summary>
		public override Element MakeClone( string parCopyExtension, Element parSystem ) {
			AppInput_UdpEncoder		clone;
			Guid					guidNew;
			AppInputContainer		ic;
			AppApplication			app;

			clone = new AppInput_UdpEncoder();
			guidNew = System.Guid.NewGuid();
			clone.guid.ValidText = guidNew.ToString();
			this.MakeCloneDefault( clone );
			if( this.IsTemplateProject == true ) {
				clone.titleTemplate.SetValidString = this.titleTemplate;
			}
			if( parCopyExtension != null ) {
				ic = null;
				app = parSystem as AppApplication;
				if( app != null ) {
					ic = app.inputContainer;
				} else {
					ic = InputContainer;
				}
				if( ic != null ) {
					if( this.titleTemplate != null & this.titleTemplate.Valid == true ) {
						string			templateTitle;
						templateTitle = StringUtil.Cleanup( this.titleTemplate.Text, false, true, true, true );
						ic.AutoTitel( clone, templateTitle, Element.TitleSeperator.Blank, true, null );
					} else {
						ic.ChangeTitel( clone, StringUtil.MakeCopyString( this.Titel.Text, parCopyExtension ) );
					}
				}
			}
			this.UpdateClone( clone );
			return clone;
		}
		/// <summary>
		/// Feedback is always switched on for an encoder during generation, regardless of its
		/// children.
		/// </summary>
		public override void GenerateInit() {
			base.GenerateInit();
			this.feedbackEnable.ValidWert = true;
		}
	} // CLASS
	/// <summary>
	/// Summary description for AppInput_UdpSliderLevel.
	/// </summary>
	public class AppInput_UdpSliderLevel: AppInput_Udp {
		// ********************
		// Parameter
		// ********************
		private static DataItemDiscriptorList	dataItemList;
		public static XmlNameFilter				connectXmlNameFilter;
		[Browsable(false)]
		public override XmlNameFilter ConnectXmlNameFilter {
			get {
				return connectXmlNameFilter;
			}
		}
		// ********************
		// UDP-Frame-Information
		// ********************
		public override String ComType {
			get {
				return "SliderLevel".ToString();
			}
		}
		/// <summary>
		/// A level slider reports SliderLevelFeedback when enabled and -1 otherwise; GenerateInit
		/// always enables it.
		/// </summary>
		public override int FeedbackType {
			get {
				if( this.feedbackEnable.Wert == true ) {
					return (int)DaliCommunication.UdpFeedbackType.SliderLevelFeedback;
				} else {
					return -1;
				}
			}
		}
		/// <summary>
		/// Computes the effective minimum level from every AppOutput_BL found under the child
		/// actions. The result is the largest valid LevelMin among them, so every output's own
		/// minimum is respected. Example: outputs with minimums 10 and 25 give 25. Without any
		/// valid output minimum the freshly created value is returned unchanged.
		/// </summary>
		public ValidDouble LevelMin {
			get {
				ValidDouble					minLevel;

				minLevel = new ValidDouble();
				for( int i = 0; i < this.Count; i++ ) {
					AppAction				action;

					action = this.GetElement( i ) as AppAction;
					if( action != null ) {
						for( int j = 0; j < action.Count; j++ ) {
							AppOutput_BL	outputBL;

							outputBL = action.GetElement( j ) as AppOutput_BL;
							if( outputBL != null ) {
								ValidDouble				levelMinOut;

								levelMinOut = outputBL.LevelMin;
								// Outputs whose LevelMin is null or invalid are skipped, so they
								// neither set nor lower the result.
								if( levelMinOut != null && levelMinOut.Valid == true ) {
									if( minLevel.Valid == false ) {
										minLevel.ValidWert = levelMinOut.Wert;
									} else {
										// Raises the running value, never lowers it, so the final
										// result is the maximum of the minimums.
										if( minLevel.Wert < levelMinOut.Wert ) {
											minLevel.ValidWert = levelMinOut.Wert;
										}
									}
								}
							}
						}
					}
				}
				return minLevel;
			}
		}
		// ********************
		// Logic-Information
		// ********************
		public override String TypeName {
			get {
				return Resource.GetString( "IDS_N_ActionSliderLevelLightList" );
			}
		}
		// ********************
		// Init
		// ********************
		public static void InitClass() {
			if( dataItemList == null ) {
				DataItemDiscriptor			dataItem;

				dataItemList = new DataItemDiscriptorList();
				AppInput_Udp.InitClassDefault( dataItemList );
				// levelMin is a computed, display-only item added to the common descriptors; its
				// text comes from LevelMin in GetDataItemStringObject, not from a stored field.
				dataItem = new DataItemDiscriptor( "levelMin", "IDS_P_LevelMin", "IDS_C_Default", true );
				dataItem.DataItemEditor = new DataItemEditor_String();
				dataItemList.list.Add( dataItem );
			}
			if( connectXmlNameFilter == null ) {
				connectXmlNameFilter = new XmlNameFilter();
				connectXmlNameFilter.Add( "AppAction_SliderLevel_LightList" );
			}
		}
		public AppInput_UdpSliderLevel() {
			if( dataItemList == null ) {
				InitClass();
			}
			this.xmlName = "AppInput_UdpSliderLevel";
			// The display name is a fixed literal here rather than a resource lookup.
			this.name = "Remote Slider Level";
			this.propertyGridColorStyleId = 1;
			this.InitDefaultPanel( dataItemList, false, true );
		}
		public override String TitelBase {
			get {
				return Resource.GetString( "IDS_T_ComTypeSliderLevel" );
			}
		}
		public override void FillDataItemDiscriptorList( DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax ) {
			if( deep <= deepMax ) {
				if( deep > 0 ) {
					if( onlyDefault == true ) {
						this.FillDataItemDiscriptorList_Base( list, dataItemList, false, true );
					} else {
						list.AddList( dataItemList );
					}
				}
			}
			base.FillDataItemDiscriptorList( list, onlyDefault, deep, deepMax );
		}
		/// <summary>
		/// levelMin is always recomputed from the connected outputs when requested. Every other
		/// item falls through to the base class.
		/// </summary>
		public override StringObject GetDataItemStringObject( DataItemDiscriptor discriptor ) {
			if( discriptor.Name == "levelMin" ) {
				ValidDouble			levelMin;

				levelMin = this.LevelMin;
				if( levelMin != null ) {
					return levelMin.ToStringObject();
				}	else {
					return null;
				}
			} else {
				return base.GetDataItemStringObject( discriptor );
			}
		}
		public override Element MakeClone( string parCopyExtension, Element parSystem ) {
			AppInput_UdpSliderLevel	clone;
			Guid					guidNew;
			AppInputContainer		ic;
			AppApplication			app;

			clone = new AppInput_UdpSliderLevel();
			guidNew = System.Guid.NewGuid();
			clone.guid.ValidText = guidNew.ToString();
			this.MakeCloneDefault( clone );
			if( this.IsTemplateProject == true ) {
				clone.titleTemplate.SetValidString = this.titleTemplate;
			}
			if( parCopyExtension != null ) {
				ic = null;
				app = parSystem as AppApplication;
				if( app != null ) {
					ic = app.inputContainer;
				} else {
					ic = InputContainer;
				}
				if( ic != null ) {
					if( this.titleTemplate != null & this.titleTemplate.Valid == true ) {
						string			templateTitle;
						templateTitle = StringUtil.Cleanup( this.titleTemplate.Text, false, true, true, true );
						ic.AutoTitel( clone, templateTitle, Element.TitleSeperator.Blank, true, null );
					} else {
						ic.ChangeTitel( clone, StringUtil.MakeCopyString( this.Titel.Text, parCopyExtension ) );
					}
				}
			}
			this.UpdateClone( clone );
			return clone;
		}
		/// <summary>
		/// Feedback is always switched on for a level slider during generation.
		/// </summary>
		public override void GenerateInit() {
			base.GenerateInit();
			this.feedbackEnable.ValidWert = true;
		}
	} // CLASS
	/// <summary>
	/// Summary description for AppInput_UdpSliderMired.
	/// </summary>
	public class AppInput_UdpSliderMired: AppInput_Udp {
		// ********************
		// Parameter
		// ********************
		private static DataItemDiscriptorList	dataItemList;
		public static XmlNameFilter				connectXmlNameFilter;
		[Browsable(false)]
		public override XmlNameFilter ConnectXmlNameFilter {
			get {
				return connectXmlNameFilter;
			}
		}
		// ********************
		// UDP-Frame-Information
		// ********************
		public override String ComType {
			get {
				return "SliderMired".ToString();
			}
		}
		/// <summary>
		/// A mired slider reports SliderMiredFeedback when enabled and -1 otherwise; GenerateInit
		/// always enables it.
		/// </summary>
		public override int FeedbackType {
			get {
				if( this.feedbackEnable.Wert == true ) {
					return (int)DaliCommunication.UdpFeedbackType.SliderMiredFeedback;
				} else {
					return -1;
				}
			}
		}
		/// <summary>
		/// Mired is one million divided by the colour temperature in kelvin, so the minimum mired
		/// comes from the maximum kelvin. Example: 6500 K gives 153 after truncation. The value is
		/// -1 when no output supplied limits.
		/// </summary>
		public int MiredMin {
			get {
				double				colorTempMin = 0.0, colorTempMax = 0.0;

				if( this.CalculateColourTemperatureLimits( ref colorTempMin, ref colorTempMax ) == true ) {
					return (int)( 1000000.0f / colorTempMax );
				} else {
					return -1;
				}
			}
		}
		/// <summary>
		/// The maximum mired comes from the minimum kelvin. Example: 2700 K gives 1000000 / 2700 =
		/// 370.37, truncated to 370. The value is -1 when no output supplied limits.
		/// </summary>
		public int MiredMax {
			get {
				double				colorTempMin = 0.0, colorTempMax = 0.0;

				if( this.CalculateColourTemperatureLimits( ref colorTempMin, ref colorTempMax ) == true ) {
					return (int)( 1000000.0f / colorTempMin );
				} else {
					return -1;
				}
			}
		}
		// ********************
		// Logic-Information
		// ********************
		public override String TypeName {
			get {
				return Resource.GetString( "IDS_N_ActionSliderMiredLightList" );
			}
		}
		// ********************
		// Init
		// ********************
		public static void InitClass() {
			if( dataItemList == null ) {
				DataItemDiscriptor			dataItem;

				dataItemList = new DataItemDiscriptorList();
				AppInput_Udp.InitClassDefault( dataItemList );
				// colourTemperatureRange is a computed item whose text is built from the connected
				// outputs in GetDataItemStringObject.
				dataItem = new DataItemDiscriptor( "colourTemperatureRange", "IDS_P_ColorTemperatureRange", "IDS_C_Default", true );
				dataItemList.AddItem( dataItem );
			}
			if( connectXmlNameFilter == null ) {
				connectXmlNameFilter = new XmlNameFilter();
				connectXmlNameFilter.Add( "AppAction_SliderMired_LightList" );
			}
		}
		public AppInput_UdpSliderMired() {
			if( dataItemList == null ) {
				InitClass();
			}
			this.xmlName = "AppInput_UdpSliderMired";
			this.name = "Remote Slider Mired";
			this.propertyGridColorStyleId = 1;
			this.InitDefaultPanel( dataItemList, false, true );
		}
		public override String TitelBase {
			get {
				return Resource.GetString( "IDS_T_ComTypeSliderMired" );
			}
		}
		/// <summary>
		/// The default view adds label, the computed colour temperature range, inRegionVisible and
		/// lanAccessText to the set the switch shows. The title template, idName, index and order
		/// follow the same conditions as there.
		/// </summary>
		public override void FillDataItemDiscriptorList( DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax ) {
			if( deep <= deepMax ) {
				if( deep > 0 ) {
					if( onlyDefault == true ) {
						AppApplication					app;

						app = this.Application;
						list.AddItem( dataItemList.GetDataItemByName( "titel" ) );
						list.AddItem( dataItemList.GetDataItemByName( "label" ) );
						if( app != null && app.onlyTemplate.Wert == true ) {
							list.AddItem( dataItemList.GetDataItemByName( "titleTemplate" ) );
						}
						list.AddItem( dataItemList.GetDataItemByName( "comment" ) );
						list.AddItem( dataItemList.GetDataItemByName( "colourTemperatureRange" ) );
						list.AddItem( dataItemList.GetDataItemByName( "region" ) );
						list.AddItem( dataItemList.GetDataItemByName( "inRegionVisible" ) );
						list.AddItem( dataItemList.GetDataItemByName( "lanAccessText" ) );
						if( app != null ) {
							if( app.applicationOptions.visibleValuableData.Wert == true || app.applicationOptions.visibleLanNet.Wert == true ) {
								list.AddItem( dataItemList.GetDataItemByName( "idName" ) );
							}
						}
						if( GlobalAccessValue.CheckAccess( AccessRight.Developer ) == true ) {
							list.AddItem( dataItemList.GetDataItemByName( "index" ) );
							list.AddItem( dataItemList.GetDataItemByName( "order" ) );
						}
					} else {
						list.AddList( dataItemList );
					}
				}
			}
			base.FillDataItemDiscriptorList( list, onlyDefault, deep, deepMax );
		}
		/// <summary>
		/// The range is shown as "min K - max K", for example "2700 - 6500" formatted as "2700 K -
		/// 6500 K". Null is returned when no output supplied limits. Other items go to the base
		/// class.
		/// </summary>
		public override StringObject GetDataItemStringObject( DataItemDiscriptor discriptor ) {
			if( discriptor.Name == "colourTemperatureRange" ) {
				double				colorTempMin = 0.0, colorTempMax = 0.0;

				if( this.CalculateColourTemperatureLimits( ref colorTempMin, ref colorTempMax ) == true ) {
					return new StringObject( colorTempMin.ToString() + " K - " + colorTempMax.ToString() + " K" );
				} else {
					return null;
				}
			} else {
				return base.GetDataItemStringObject( discriptor );
			}
		}
		public override Element MakeClone( string parCopyExtension, Element parSystem ) {
			AppInput_UdpSliderMired		clone;
			Guid					guidNew;
			AppInputContainer		ic;
			AppApplication			app;

			clone = new AppInput_UdpSliderMired();
			guidNew = System.Guid.NewGuid();
			clone.guid.ValidText = guidNew.ToString();
			this.MakeCloneDefault( clone );
			if( this.IsTemplateProject == true ) {
				clone.titleTemplate.SetValidString = this.titleTemplate;
			}
			if( parCopyExtension != null ) {
				ic = null;
				app = parSystem as AppApplication;
				if( app != null ) {
					ic = app.inputContainer;
				} else {
					ic = InputContainer;
				}
				if( ic != null ) {
					if( this.titleTemplate != null & this.titleTemplate.Valid == true ) {
						string			templateTitle;
						templateTitle = StringUtil.Cleanup( this.titleTemplate.Text, false, true, true, true );
						ic.AutoTitel( clone, templateTitle, Element.TitleSeperator.Blank, true, null );
					} else {
						ic.ChangeTitel( clone, StringUtil.MakeCopyString( this.Titel.Text, parCopyExtension ) );
					}
				}
			}
			this.UpdateClone( clone );
			return clone;
		}
		public override void GenerateInit() {
			base.GenerateInit();
			this.feedbackEnable.ValidWert = true;
		}
		/// <summary>
		/// Asks every AppOutput_BL under the child actions for its colour temperature limits,
		/// passing the same running pair by reference to each. The pair starts at 1000 K and 30000
		/// K. The result is true if at least one output reported limits.
		/// </summary>
		public bool CalculateColourTemperatureLimits( ref double parMinColourTemp, ref double parMaxColourTemp ) {
			bool						retValue;
			double						minColourTemp, maxColourTemp;

			retValue = false;
			// These starting values are what the caller receives when there are no outputs or none
			// reports limits; the false return marks that case.
			minColourTemp = 1000.0f;
			maxColourTemp = 30000.0f;
			for( int i = 0; i < this.Count; i++ ) {
				AppAction				action;

				action = this.GetElement( i ) as AppAction;
				if( action != null ) {
					for( int j = 0; j < action.Count; j++ ) {
						AppOutput_BL	outputBL;

						outputBL = action.GetElement( j ) as AppOutput_BL;
						if( outputBL != null ) {
							// OR keeps the result true once any output has succeeded, even if
							// later outputs report nothing.
							retValue |= outputBL.CalculateColourTemperatureLimits( ref minColourTemp, ref maxColourTemp );
						}
					}
				}
			}
			// The bounds are written back even when the return value is false, so callers must
			// check the result before using them.
			parMinColourTemp = minColourTemp;
			parMaxColourTemp = maxColourTemp;
			return retValue;
		}
	} // CLASS
} // Namespace
