/*
 * Shows and edits an application's action mappings as a grid of view boxes. Action and input boxes
 * sit in the left column, mapping boxes in the middle and output boxes on the right. Broadcast
 * messages choose what is shown: a zone region, a single mapping or a single mapping action. The
 * Show methods then rebuild the local region that viewBoxRegionControl draws. Change-message
 * listeners on the application and its actionMappingContainer keep that view in step with the
 * model. Drops add design inputs, outputs or actions to the container, and the resulting add
 * messages place their boxes.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using WeifenLuo.WinFormsUI.Docking;

using Common;


namespace DaliApplication.Panels
{
	/// <summary>
	/// Dockable tool window. All of its state lives in instance fields, and the box control reaches
	/// it only through the delegates and events wired in the constructor and InitializeComponent.
	/// </summary>
	public class Panel_AppViewBoxActionMapping : ToolWindow
	{
		/// <summary>
		/// Nothing shows the shared default region. Region lists all mappings of a zone for the
		/// selected case. ActionMapping covers both the single-mapping and single-action views. The
		/// mode decides whether adding a mapping or changing the case rebuilds the view.
		/// </summary>
		private enum TypeShowMode { Nothing, Region, ActionMapping }
		private TypeShowMode showMode;
		/// <summary>
		/// Area that a newly created zone region is added to in DlgBoxGuiConnectionFinalRequest. It
		/// comes from the Area user of the selected region or from a selectArea message.
		/// </summary>
		private ViewBoxes.Area area = null;
		/// <summary>
		/// Zone region whose mappings are being edited. Null means no zone: the divider is hidden,
		/// the toolbar title ends in '-', and the next finished connection creates a new region.
		/// </summary>
		private ViewBoxes.ViewBoxRegion actualViewBoxRegionDevice = null;
		/// <summary>
		/// Region actually drawn and the one every position helper works on. It is cached in the
		/// tag of the shown mapping, mapping action or zone region, so each of them keeps its own
		/// box layout. It falls back to defaultViewBoxRegion when nothing is shown.
		/// </summary>
		private ViewBoxes.ViewBoxRegion localViewBoxRegion = null;
		private AppApplication application = null;
		private AppActionMapping actionMapping = null;
		public MessageListenerHelper messageListenerHelper = null;
		public MessageListenerHelper messageListenerHelper_Region = null;
		StringContainer messageFilterList_Region = null;
		private MessageListenerHelper messageListenerHelper_App = null;
		StringContainer messageFilterList_App = null;

		/// <summary>
		/// Remember which single view is open so UpdateShow can rebuild it. The three Show methods
		/// for mapping, action and region clear both before setting one, so at most one is set.
		/// </summary>
		private AppActionMapping lastActionMapping = null;
		private AppActionMappingAction lastActionMappingAction = null;

		/// <summary>
		/// While suspend is true, all three change handlers drop messages. suspendIndex, set on
		/// suspendStop, makes them also drop messages numbered below it: with 120 stored, index 119
		/// is ignored and 120 is handled.
		/// </summary>
		public bool suspend = false;
		public int suspendIndex = 0;

		/// <summary>
		/// Lets UpdateDivider run DlgUpdateDivider through Invoke.
		/// </summary>
		private delegate void TypeDlgUpdateDivider();

		// feste Koordinaten
		private const int conX_MappingAction = 0;
		private const int conX_Mapping = 1;
		private const int conX_Output = 2;
		/// <summary>
		/// Grid column of mapping boxes. It is 1 normally and 0 when an application is set and its
		/// visibleSequenzer.Wert is false; in that case the mapping column shares column 0 with
		/// action and input boxes.
		/// </summary>
		public ushort ColumnX_Mapping
		{
			get
			{
				ushort tempValue = conX_MappingAction + 1;

				if (application != null && !application.applicationOptions.visibleSequenzer.Wert)
				{
					tempValue--;
				}

				return tempValue;
			}

		}
		/// <summary>
		/// Grid column of output boxes, always one right of ColumnX_Mapping: 2 with the sequencer
		/// shown and 1 with it hidden.
		/// </summary>
		public ushort ColumnX_Output
		{
			get
			{
				ushort tempValue = conX_MappingAction + 1 + 1;

				if (application != null && !application.applicationOptions.visibleSequenzer.Wert)
				{
					tempValue--;
				}

				return tempValue;
			}
		}


		/// <summary>
		/// Search modes for GetFreeYPosition. Only NextActionMapping, NextActionMappingAction,
		/// FreeInput and FreeOutput have a branch there; any other value returns the start row
		/// unchanged.
		/// </summary>
		private enum TypePositionCase { NextActionMapping, NextActionMappingAction, ActionMappingToActionMappingAction, OutputToActionMapping, FreeInput, FreeOutput }

		/// <summary>
		/// Bit flags, one per kind of box, which HelperAnalyseBoxUsing ORs together for both ends
		/// of a connection. The combined Connection_ values name the six pairs that can be
		/// connected. Because OR is symmetric, drag direction does not matter: DesignInput 1 |
		/// Output 16 gives 17 either way.
		/// </summary>
		private enum TypeConnectionPartner
		{
			Nothing = 0,
			DesignInput = 1,
			ActionMappingDesignAction = 2,
			ActionMappingAction = 4,
			ActionMapping = 8,
			Output = 16,
			Connection_DesignInputToOutput = DesignInput | Output,
			Connection_DesignInputToActionMappingDesignAction = DesignInput | ActionMappingDesignAction,
			Connection_DesignInputToActionMappingAction = DesignInput | ActionMappingAction,
			Connection_ActionMappingToOutput = ActionMapping | Output,
			Connection_ActionMappingActionToOutput = ActionMappingAction | Output,
			Connection_ActionMappingDesignActionToOutput = ActionMappingDesignAction | Output
		}

		/// <summary>
		/// Region shown in Nothing mode. ShowNothing clears it each time before adding the design
		/// boxes, so it carries nothing over from another view.
		/// </summary>
		ViewBoxes.ViewBoxRegion defaultViewBoxRegion = new ViewBoxes.ViewBoxRegion();

		public Panel_AppViewBoxActionMapping()
		{
			InitializeComponent();


			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);

			// Subscribes to all broadcasts; DlgReceiveBroadcastMessage filters out the ones this
			// panel sent.
			BroadcastMessageCenter.ReceiveEventHandler += new System.EventHandler(DlgReceiveBroadcastMessage);

			// These settings run after InitializeComponent and so override its designer values.
			// DragBetweenBoxes and ShowGridLines become false, and ConnectFromInsideBox becomes
			// true.
			viewBoxRegionControl.DragBetweenBoxes = false;
			viewBoxRegionControl.MoveFromInsideBox = false;
			viewBoxRegionControl.ConnectFromInsideBox = true;
			viewBoxRegionControl.ShowGridLines = false;

			// Grid positioning makes box coordinates column and row numbers, which is what
			// conX_MappingAction, ColumnX_Mapping and ColumnX_Output refer to.
			// DlgBoxPositionRequestGrid is installed as the position callback.
			viewBoxRegionControl.posType = Common.Controls.BoxControlPanel.PositionType.Grid;

			viewBoxRegionControl.delegatePositionRequest = new Common.Controls.BoxControlPanel.BoxPositionRequest(DlgBoxPositionRequestGrid);
			viewBoxRegionControl.delegateConnectRequest = new Common.Controls.BoxControlPanel.BoxConnectRequest(DlgBoxConnectRequest);
			viewBoxRegionControl.delegateBoxGuiConnectionFinalRequest = new Common.Controls.BoxControlPanel.BoxGuiConnectionFinalRequest(DlgBoxGuiConnectionFinalRequest);

			viewBoxRegionControl.delegateDragStartRequest = new Common.Controls.BoxControlPanel.DragStartRequest(DlgDragStartRequest);
			viewBoxRegionControl.delegateDragAndDropRequest = new Common.Controls.BoxControlPanel.DragAndDropRequest(DlgDragAndDropRequest);
			viewBoxRegionControl.delegateDragAndDroppedDestination = new Common.Controls.BoxControlPanel.DragAndDroppedDestination(DlgDragAndDroppedDestination);
			viewBoxRegionControl.delegateBoxSelected = new Common.Controls.BoxControlPanel.BoxSelected(DlgBoxSelected);


			defaultViewBoxRegion = new ViewBoxes.ViewBoxRegion();

			// Start in the empty default region so the control has a region to draw before any
			// selection arrives.
			localViewBoxRegion = defaultViewBoxRegion;
			viewBoxRegionControl.SetViewBoxRegion(localViewBoxRegion);
			viewBoxRegionControl.provideLineContectMenuStripHandler = new ViewBoxes.Controls.ProvideLineContectMenuStripHandler(DlgProvideLineContectMenuStrip);

			viewBoxRegionControl.debugName = "ActionMapping";
		}

		private void Panel_AppViewBoxActionMapping_Load(object sender, EventArgs e)
		{
			this.TabText = Resource.GetString("IDS_LP_ActionMapping");
			this.Text = Resource.GetString("IDS_LP_ActionMapping");
		}


		/// <summary>
		/// Skips messages this panel sent itself, so its own select broadcasts do not re-enter
		/// DlgBroadcastMessageInvoke. Other messages are passed on through the message's
		/// InvokeHelper with this panel as target.
		/// </summary>
		public void DlgReceiveBroadcastMessage(object sender, EventArgs e)
		{
			BroadcastMessage message = sender as BroadcastMessage;
			if (message != null)
			{
				// ist Absender auch ein Control
				if (message.Sender != this)
				{
					message.InvokeHelper(this, DlgBroadcastMessageInvoke, e);
				}
			}
		}


		/// <summary>
		/// Maps each broadcast type to a change of selection state plus a view rebuild; unknown
		/// types are ignored. Each case that changes actualViewBoxRegionDevice calls UpdateDivider
		/// before showing, because divider visibility depends on that field.
		/// </summary>
		public void DlgBroadcastMessageInvoke(BroadcastMessage message, EventArgs e)
		{
			AppApplication tempApplication;

			switch (message.Type)
			{
				case "selectAppApplication":
				case "actualAppApplication":
					{
						// application connect and disconnect
						tempApplication = message.Data1 as AppApplication;
						// Only a different application rebuilds anything. The same application
						// broadcast twice leaves listeners and view untouched.
						if (tempApplication != application)
						{
							application = tempApplication;
							if (application != null)
							{
								// connect listener
								if (messageListenerHelper == null)
								{
									messageListenerHelper = new MessageListenerHelper(this, new ChangeMessageEventHandler(this.DoChangeMessageEventHandler));
								}
								// The helper is created once and reused. SingleConnect attaches it
								// to the new application's actionMappingContainer, whose changes
								// arrive in DoChangeMessageEventHandler.
								messageListenerHelper.SingleConnect(application.actionMappingContainer);
							}
							else
							{
								// disconnect listener
								if (messageListenerHelper != null)
								{
									messageListenerHelper.Disconnect();
								}
							}

							// The application listener is positive-filtered to the
							// visibleSequencer and visibleDivider names, which
							// DoChangeMessageEventHandler_App handles.
							if (messageListenerHelper_App == null)
							{
								messageFilterList_App = new StringContainer();
								messageFilterList_App.Add("visibleSequencer");
								messageFilterList_App.Add("visibleDivider");
								messageListenerHelper_App = new MessageListenerHelper(this, new ChangeMessageEventHandler(DoChangeMessageEventHandler_App), TypeMessageFilter.ChangeMessageFilterPositiv, messageFilterList_App, "PanelMapping");
							}
							messageListenerHelper_App.SingleConnect(application);

							// A new application invalidates the previous zone and area, so both
							// are dropped and the view is emptied.
							area = null;
							actualViewBoxRegionDevice = null;

							UpdateDivider();

							ShowNothing();
						}
					}
					break;
				case "selectActionMapping":
					{
						application = message.Data1 as AppApplication;
						actionMapping = message.Data2 as AppActionMapping;
						actualViewBoxRegionDevice = message.Data4 as ViewBoxes.ViewBoxRegion;

						UpdateDivider();

						// The case selector follows the mapping's zone and preselects the
						// mapping's case before the single-mapping view is built.
						appCaseSelectorControl.SetViewBoxRegion(actualViewBoxRegionDevice);
						appCaseSelectorControl.SetSelectCase(actionMapping.PropActionCase);

						ShowSingleActionMapping(actionMapping);
					}
					break;
				case "selectActionMappingAction":
					{
						application = message.Data1 as AppApplication;
						AppActionMappingAction tempAppActionMappingAction = message.Data2 as AppActionMappingAction;
						actualViewBoxRegionDevice = message.Data4 as ViewBoxes.ViewBoxRegion;
						if (actualViewBoxRegionDevice != null)
						{
							// area follows the zone: it is the element found among the region's
							// users by XmlName "Area".
							area = actualViewBoxRegionDevice.UserGetElementByXmlName("Area") as ViewBoxes.Area;
						}

						UpdateDivider();

						ShowSingleActionMappingAction(tempAppActionMappingAction);
					}
					break;
				case "selectArea":
					{
						// Selecting an area leaves no zone: the case selector is reset and the
						// view emptied. area is kept for a region that the next connection may
						// create.
						area = message.Data2 as ViewBoxes.Area;
						actualViewBoxRegionDevice = null;

						appCaseSelectorControl.SetViewBoxRegion(null);
						appCaseSelectorControl.SetSelectCase(null);

						UpdateDivider();

						ShowNothing();
					}
					break;
				case "selectViewBoxRegion":
					{
						application = message.Data1 as AppApplication;
						actualViewBoxRegionDevice = message.Data2 as ViewBoxes.ViewBoxRegion;
						if (actualViewBoxRegionDevice != null)
						{
							area = actualViewBoxRegionDevice.UserGetElementByXmlName("Area") as ViewBoxes.Area;
						}

						UpdateDivider();

						// The region listener is created once and filtered to "titel". Renaming
						// the zone therefore only refreshes the toolbar title, via
						// DoChangeMessageEventHandler_Region.
						if (messageListenerHelper_Region == null)
						{
							messageFilterList_Region = new StringContainer();
							messageFilterList_Region.Add("titel");
							messageListenerHelper_Region = new MessageListenerHelper(this, new ChangeMessageEventHandler(DoChangeMessageEventHandler_Region), TypeMessageFilter.ChangeMessageFilterPositiv, messageFilterList_Region, "PanelMapping");
						}
						messageListenerHelper_Region.SingleConnect(actualViewBoxRegionDevice);

						appCaseSelectorControl.SetViewBoxRegion(actualViewBoxRegionDevice);

						ShowRoomRegionActionMappings(actualViewBoxRegionDevice);
					}
					break;
				case "selectAppAction":
					{
						// Only a case action that belongs to a ViewBoxRegion switches zone and
						// case. Any other selectAppAction leaves the panel as it is.
						AppAction_Case tempAppAction_Case = message.Data2 as AppAction_Case;
						if (tempAppAction_Case != null)
						{
							ViewBoxes.ViewBoxRegion tempViewBoxRegionDevice = tempAppAction_Case.UserGetElementByXmlName("ViewBoxRegion") as ViewBoxes.ViewBoxRegion;
							if (tempViewBoxRegionDevice != null)
							{
								application = message.Data1 as AppApplication;
								actualViewBoxRegionDevice = tempViewBoxRegionDevice;
								if (actualViewBoxRegionDevice != null)
								{
									area = actualViewBoxRegionDevice.UserGetElementByXmlName("Area") as ViewBoxes.Area;
								}

								UpdateDivider();

								appCaseSelectorControl.SetViewBoxRegion(actualViewBoxRegionDevice);
								appCaseSelectorControl.SetSelectCase(tempAppAction_Case);

								ShowRoomRegionActionMappings(actualViewBoxRegionDevice);
							}
						}
					}
					break;
				case "suspendStart":
					{
						suspend = true;
						viewBoxRegionControl.suspend = true;
					}
					break;
				case "suspendStop":
					{
						// The stored index lets the handlers ignore messages numbered before the
						// stop. The zone is then dropped and the view emptied.
						suspendIndex = message.Data1_Int;
						viewBoxRegionControl.suspendIndex = suspendIndex;
						suspend = false;
						viewBoxRegionControl.suspend = false;

						actualViewBoxRegionDevice = null;

						UpdateDivider();

						ShowNothing();
					}
					break;

			}

		}


		/// <summary>
		/// Handles change messages relayed by messageListenerHelper. Messages from
		/// actionMappingContainer update the view in place: new design inputs, outputs and actions
		/// get boxes, and a new mapping rebuilds only the zone view. A removed mapping triggers the
		/// output-box cleanup, and Update re-runs UpdateShow.
		/// </summary>
		public void DoChangeMessageEventHandler(ChangeMessage message)
		{
			if (suspend == true) return;
			if (message.index < suspendIndex) return;

			if (application != null)
			{
				if (message.source == application.actionMappingContainer)
				{
					switch (message.type)
					{
						case TypeMessage.AddElement:
							{
								if (message.element.XmlName == "AppActionMappingDesignInput" || message.element.XmlName == "AppActionMappingDesignOutput" || message.element.XmlName == "AppActionMappingAction" || message.element.XmlName == "AppActionMappingDesignAction")
								{
									ViewAddDesignInputOutput(localViewBoxRegion);
								}
								else if (message.element.XmlName == "AppActionMapping")
								{
									if (showMode == TypeShowMode.Region)
									{
										ShowRoomRegionActionMappings(actualViewBoxRegionDevice);

									}
								}
							}
							break;
						case TypeMessage.RemoveElement:
							{
								if (message.element.XmlName == "AppActionMapping")
								{
									CheckCleanUpMappingOutput(localViewBoxRegion);
								}
							}
							break;
						case TypeMessage.Update:
							{
								UpdateShow();
							}
							break;
					}
				}
				else
				{
					// A message from any other source that removes a mapping deletes the output
					// box showing it, together with that box's design output, then resets the
					// toolbar.
					if (message.type == TypeMessage.RemoveElement)
					{
						if (message.element.XmlName == "AppActionMapping")
						{
							ViewBoxes.ViewBox removeViewBox = GetViewBoxOfElmentInOutputHelper(message.element as AppActionMapping);
							if (removeViewBox != null)
							{
								AppActionMappingDesignOutput removeAppActionMappingDesignOutput = removeViewBox.GetElementByXmlName("AppActionMappingDesignOutput") as AppActionMappingDesignOutput;
								if (removeAppActionMappingDesignOutput != null)
								{
									removeAppActionMappingDesignOutput.Destroy();
								}

								removeViewBox.Destroy();
							}
						}
						UpdateToolbarControl(null);
					}
				}
			}
		}


		/// <summary>
		/// Reacts only to ChangeValue of the two filtered names. visibleSequencer shifts the column
		/// properties and so needs a full rebuild, while visibleDivider only toggles the divider.
		/// </summary>
		public void DoChangeMessageEventHandler_App(ChangeMessage message)
		{
			if (suspend == true) return;
			if (message.index < suspendIndex) return;

			if (message.type == TypeMessage.ChangeValue)
			{
				switch (message.name)
				{
					case "visibleSequencer":
						{
							UpdateShow();
						}
						break;
					case "visibleDivider":
						{
							UpdateDivider();
						}
						break;
				}
			}
		}


		public void DoChangeMessageEventHandler_Region(ChangeMessage message)
		{
			if (suspend == true) return;
			if (message.index < suspendIndex) return;

			if (message.type == TypeMessage.ChangeValue)
			{
				switch (message.name)
				{
					case "titel":
						{
							UpdateToolbarControl(null);
						}
						break;
				}
			}
		}


		/// <summary>
		/// Runs DlgUpdateDivider through Invoke, which waits until it is done, when the divider
		/// reports InvokeRequired, and directly otherwise.
		/// </summary>
		private void UpdateDivider()
		{
			if (panel_Divider.InvokeRequired)
			{
				TypeDlgUpdateDivider stateUpdater = new TypeDlgUpdateDivider(this.DlgUpdateDivider);
				this.Invoke(stateUpdater);
			}
			else
			{
				DlgUpdateDivider();
			}

		}

		/// <summary>
		/// The divider holding the case selector is visible only when a zone is selected, an
		/// application is set and its visibleDivider.Wert is true. Any missing piece hides it.
		/// </summary>
		private void DlgUpdateDivider()
		{
			bool flagVisibility = false;
			if (actualViewBoxRegionDevice != null)
			{
				if (application != null)
				{
					if (application.applicationOptions.visibleDivider.Wert)
					{
						flagVisibility = true;
					}
				}
			}
			panel_Divider.Visible = flagVisibility;
		}


		/// <summary>
		/// Answers the box control while a connection is being dragged. HelperAnalyseBoxUsing
		/// classifies the two boxes, and the pair is Accepted only when the application's
		/// DesignMappingCanBeConnected agrees. Unknown pairs and a missing application give None.
		/// No model change happens here; DlgBoxGuiConnectionFinalRequest makes it.
		/// </summary>
		public Common.Controls.BoxControlPanel.ConnectionResult DlgBoxConnectRequest(Common.Controls.BoxControl parBoxStart, object parTagBoxStart, Common.Controls.BoxControl parBoxConnectTo, object parTagBoxConnectTo)
		{
			Common.Controls.BoxControlPanel.ConnectionResult tempBoxConnectionResult = Common.Controls.BoxControlPanel.ConnectionResult.None;

			if (application != null)
			{
				AppActionMappingDesignInput designInput = null;
				AppActionMappingDesignAction actionMappingDesignAction = null;
				AppActionMappingAction actionMappingAction = null;
				AppActionMapping actionMapping = null;
				AppActionMappingDesignOutput designOutput = null;

				ViewBoxes.ViewBox viewBox1 = ViewBoxes.Controls.ViewBoxControl.GetViewBox(parBoxStart);
				ViewBoxes.ViewBox viewBox2 = ViewBoxes.Controls.ViewBoxControl.GetViewBox(parBoxConnectTo);


				switch (HelperAnalyseBoxUsing(viewBox1, viewBox2, ref designInput, ref actionMappingAction, ref actionMappingDesignAction, ref actionMapping, ref designOutput))
				{
					case TypeConnectionPartner.Connection_DesignInputToOutput:
						{
							// An input holding an action-case-start element needs a selected case,
							// and a swarm-zone-state input needs a zone in swarm mode. If either
							// rule fails, the connection is rejected with an info message.
							if (designInput.GetElementByXmlName("XML_AppInput_ActionCaseStart") != null)
							{
								if (appCaseSelectorControl.SelectCase == null)
								{
									ProtocolCenter.AddIfNotEqualToLast(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.DISPLAY, Resource.GetString("IDS_I_UsedOnlyInZoneSeparator"));
									return tempBoxConnectionResult;
								}
							}
							if (designInput.GetElementByXmlName("XML_AppInput_SwarmZoneState") != null)
							{
								if (actualViewBoxRegionDevice == null || actualViewBoxRegionDevice.swarmMode.Wert == false)
								{
									ProtocolCenter.AddIfNotEqualToLast(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.DISPLAY, Resource.GetString("IDS_I_UsedOnlyInSwarm"));
									return tempBoxConnectionResult;
								}
							}

							if (application.DesignMappingCanBeConnected(designInput, designOutput, appCaseSelectorControl.SelectCase) == true)
							{
								tempBoxConnectionResult = Common.Controls.BoxControlPanel.ConnectionResult.Accepted;
							}
						}
						break;
					case TypeConnectionPartner.Connection_ActionMappingToOutput:
						{
							if (application.DesignMappingCanBeConnected(actionMapping, designOutput, appCaseSelectorControl.SelectCase) == true)
							{
								tempBoxConnectionResult = Common.Controls.BoxControlPanel.ConnectionResult.Accepted;
							}
						}
						break;
					case TypeConnectionPartner.Connection_ActionMappingActionToOutput:
						{
							if (application.DesignMappingCanBeConnected(actionMappingAction, designOutput) == true)
							{
								tempBoxConnectionResult = Common.Controls.BoxControlPanel.ConnectionResult.Accepted;
							}
						}
						break;
					case TypeConnectionPartner.Connection_DesignInputToActionMappingDesignAction:
						{
							if (application.DesignMappingCanBeConnected(actionMappingDesignAction, designInput) == true)
							{
								tempBoxConnectionResult = Common.Controls.BoxControlPanel.ConnectionResult.Accepted;
							}
						}
						break;
					case TypeConnectionPartner.Connection_DesignInputToActionMappingAction:
						{
							// Same two rules as for input-to-output, but the rejection writes no
							// log entry.
							if (designInput.GetElementByXmlName("XML_AppInput_ActionCaseStart") != null)
							{
								if (appCaseSelectorControl.SelectCase == null)
								{
									return tempBoxConnectionResult;
								}
							}
							if (designInput.GetElementByXmlName("XML_AppInput_SwarmZoneState") != null)
							{
								if (actualViewBoxRegionDevice == null || actualViewBoxRegionDevice.swarmMode.Wert == false)
								{
									return tempBoxConnectionResult;
								}
							}
							if (application.DesignMappingCanBeConnected(actionMappingAction, designInput) == true)
							{
								tempBoxConnectionResult = Common.Controls.BoxControlPanel.ConnectionResult.Accepted;
							}
						}
						break;
					case TypeConnectionPartner.Connection_ActionMappingDesignActionToOutput:
						{
							if (application.DesignMappingCanBeConnected(actionMappingDesignAction, designOutput) == true)
							{
								tempBoxConnectionResult = Common.Controls.BoxControlPanel.ConnectionResult.Accepted;
							}
						}
						break;
				}
			}

			return tempBoxConnectionResult;
		}


		/// <summary>
		/// Carries out an accepted connection. Without a selected zone it first creates a region
		/// and adds it to area. area is the current one, else the first element of areaContainer
		/// (skipped when onlyTemplate is set), else a new area. After connecting, it broadcasts the
		/// zone and rebuilds the view itself, because DlgReceiveBroadcastMessage filters out its
		/// own broadcast. It returns false in every path.
		/// </summary>
		public bool DlgBoxGuiConnectionFinalRequest(Common.Controls.BoxControl parBoxStart, object parTagBoxStart, Common.Controls.BoxControl parBoxConnectTo, object parTagBoxConnectTo)
		{

			if (application != null)
			{
				AppActionMappingDesignInput designInput = null;
				AppActionMappingDesignAction actionMappingDesignAction = null;
				AppActionMappingAction actionMappingAction = null;
				AppActionMapping actionMapping = null;
				AppActionMappingDesignOutput designOutput = null;

				ViewBoxes.ViewBox viewBox1 = ViewBoxes.Controls.ViewBoxControl.GetViewBox(parBoxStart);
				ViewBoxes.ViewBox viewBox2 = ViewBoxes.Controls.ViewBoxControl.GetViewBox(parBoxConnectTo);

				TypeConnectionPartner typeConnect = HelperAnalyseBoxUsing(viewBox1, viewBox2, ref designInput, ref actionMappingAction, ref actionMappingDesignAction, ref actionMapping, ref designOutput);

				if (actualViewBoxRegionDevice == null)
				{
					actualViewBoxRegionDevice = application.RegionMakeNew();
					if (area == null)
					{
						if (application.onlyTemplate.Wert == false)
						{
							area = application.areaContainer.GetElement(0) as ViewBoxes.Area;
						}
						if (area == null)
						{
							area = application.AreaMakeNew();
						}
					}
					area.Add(actualViewBoxRegionDevice);

					UpdateDivider();

					appCaseSelectorControl.SetViewBoxRegion(actualViewBoxRegionDevice);
				}

				// Argument order differs between cases. Connections to a design action or mapping
				// action pass the action first and the input or output second, matching the order
				// DlgBoxConnectRequest checks.
				switch (typeConnect)
				{
					case TypeConnectionPartner.Connection_DesignInputToOutput:
						{
							application.DesignMappingConnect(designInput, designOutput, actualViewBoxRegionDevice, appCaseSelectorControl.SelectCase);
						}
						break;
					case TypeConnectionPartner.Connection_ActionMappingToOutput:
						{
							application.DesignMappingConnect(actionMapping, designOutput, actualViewBoxRegionDevice, appCaseSelectorControl.SelectCase);
						}
						break;
					case TypeConnectionPartner.Connection_ActionMappingActionToOutput:
						{
							application.DesignMappingConnect(actionMappingAction, designOutput, actualViewBoxRegionDevice, appCaseSelectorControl.SelectCase);
						}
						break;
					case TypeConnectionPartner.Connection_DesignInputToActionMappingDesignAction:
						{
							application.DesignMappingConnect(actionMappingDesignAction, designInput, actualViewBoxRegionDevice, appCaseSelectorControl.SelectCase);
						}
						break;
					case TypeConnectionPartner.Connection_DesignInputToActionMappingAction:
						{
							application.DesignMappingConnect(actionMappingAction, designInput, actualViewBoxRegionDevice, appCaseSelectorControl.SelectCase);
						}
						break;
					case TypeConnectionPartner.Connection_ActionMappingDesignActionToOutput:
						{
							application.DesignMappingConnect(actionMappingDesignAction, designOutput, actualViewBoxRegionDevice, appCaseSelectorControl.SelectCase);
						}
						break;
				}

				BroadcastMessageCenter.Send(this, "selectViewBoxRegion", application, actualViewBoxRegionDevice);
				ShowRoomRegionActionMappings(actualViewBoxRegionDevice);
			}


			return false;
		}


		/// <summary>
		/// Looks up each of the five element types by XmlName, first in one box and then in the
		/// other, setting the matching ref argument and flag. The result equals a Connection_ value
		/// only when exactly that pair of flags is set, so two boxes of the same type match no
		/// switch case. Ref arguments for types not found keep the caller's value.
		/// </summary>
		private TypeConnectionPartner HelperAnalyseBoxUsing(ViewBoxes.ViewBox parViewBox_1, ViewBoxes.ViewBox parViewBox_2, ref AppActionMappingDesignInput parDesignInput, ref AppActionMappingAction parActionMappingAction, ref AppActionMappingDesignAction parActionMappingDesignAction, ref AppActionMapping parActionMapping, ref AppActionMappingDesignOutput parDesignOutput)
		{
			TypeConnectionPartner tempTypeConnectionPartner = TypeConnectionPartner.Nothing;

			ViewBoxes.ViewBox tempViewBox = parViewBox_1;

			Element tempElement = null;

			for (int boxIndex = 0; boxIndex <= 1; boxIndex++)
			{
				// desing
				tempElement = tempViewBox.GetElementByXmlName("AppActionMappingDesignInput");
				if (tempElement is AppActionMappingDesignInput)
				{
					parDesignInput = tempElement as AppActionMappingDesignInput;
					tempTypeConnectionPartner |= TypeConnectionPartner.DesignInput;
				}

				tempElement = tempViewBox.GetElementByXmlName("AppActionMappingAction");
				if (tempElement is AppActionMappingAction)
				{
					parActionMappingAction = tempElement as AppActionMappingAction;
					tempTypeConnectionPartner |= TypeConnectionPartner.ActionMappingAction;
				}

				tempElement = tempViewBox.GetElementByXmlName("AppActionMappingDesignAction");
				if (tempElement is AppActionMappingDesignAction)
				{
					parActionMappingDesignAction = tempElement as AppActionMappingDesignAction;
					tempTypeConnectionPartner |= TypeConnectionPartner.ActionMappingDesignAction;
				}

				tempElement = tempViewBox.GetElementByXmlName("AppActionMapping");
				if (tempElement is AppActionMapping)
				{
					parActionMapping = tempElement as AppActionMapping;
					tempTypeConnectionPartner |= TypeConnectionPartner.ActionMapping;
				}

				tempElement = tempViewBox.GetElementByXmlName("AppActionMappingDesignOutput");
				if (tempElement is AppActionMappingDesignOutput)
				{
					parDesignOutput = tempElement as AppActionMappingDesignOutput;
					tempTypeConnectionPartner |= TypeConnectionPartner.Output;
				}

				// Second pass examines the other end of the connection.
				tempViewBox = parViewBox_2;
			}


			return tempTypeConnectionPartner;
		}




		/// <summary>
		/// Drags start only from a box, which supplies the drag data; dragDropEffects is left as
		/// the caller set it.
		/// </summary>
		public object DlgDragStartRequest(Common.Controls.BoxControl sender, Common.Controls.BoxControlDataBase parBoxData, ref System.Windows.Forms.DragDropEffects dragDropEffects)
		{
			if (sender != null)
			{
				return sender.DragStartRequest(parBoxData);
			}

			return null;
		}


		/// <summary>
		/// Result of the last DlgDragAndDropRequest for a box target. DlgDragAndDroppedDestination
		/// reads it to decide whether the box handles the drop, so it relies on the request having
		/// run for the same drag.
		/// </summary>
		System.Windows.Forms.DragDropEffects lastBoxControlDragDropEffects;

		/// <summary>
		/// Decides the drop effect. When a box is under the cursor, that box decides, using the
		/// selected case. Otherwise the panel checks a DragElemenCarrier in the drag data: Copy for
		/// elements it can turn into design boxes, None for the rest, including drags without a
		/// carrier.
		/// </summary>
		public DragDropEffects DlgDragAndDropRequest(Common.Controls.BoxControl sender, Common.Controls.BoxControlDataBase parBoxData, DragEventArgs e, ref Common.Controls.BoxControl.BoxSelectionType parSelectionType)
		{

			lastBoxControlDragDropEffects = DragDropEffects.None;

			if (sender != null)
			{
				lastBoxControlDragDropEffects = sender.DragAndDropRequest(parBoxData, e, appCaseSelectorControl.SelectCase);
				if (lastBoxControlDragDropEffects != DragDropEffects.None)
				{
					return lastBoxControlDragDropEffects;
				}
				return System.Windows.Forms.DragDropEffects.None;
			}


			// Neues Element aus der Listbox
			Object tempDataObject = null;
			if (parBoxData != null)
			{
				tempDataObject = parBoxData.UserData;
			}

			DragElemenCarrier itemData = (DragElemenCarrier)(e.Data.GetData(typeof(DragElemenCarrier)));

			if (itemData != null)
			{
				// Aktion
				if (itemData.element == null)
				{
					// Multiselection
					if (itemData.ExistSubElements == true)
					{
						// elements
						foreach (Element tempElement in itemData.subElements)
						{
							AppOutput_BLGear tempElementOutput = tempElement as AppOutput_BLGear;
							if (tempElementOutput != null)
							{
								if (tempElementOutput.IsUsedInMixLight == true)
								{
									ProtocolCenter.Add(LogbookTypes.RaiseCategory.WARNING, LogbookTypes.Logging.DISPLAY, Resource.GetString("IDS_I_GearFromMixNotUsable"));
									return System.Windows.Forms.DragDropEffects.None;
								}
								if (tempElementOutput.IsPartOfOffsetGroup() == false && tempElementOutput.IsUsedInMixLight == false)
								{
									return System.Windows.Forms.DragDropEffects.Copy;
								}
							}
							if (tempElement != null)
							{
								if (tempElement.XmlName == "AppOutput_MiredMix" || tempElement.XmlName == "AppOutput_RgbMix" || tempElement.XmlName == "AppOutput_RgbwMix")
								{
									return System.Windows.Forms.DragDropEffects.Copy;
								}
							}
						}
					}
				}
				else
				{
					// A single input is accepted when it belongs to an application. An output must
					// also not be a gear in an offset group, an energy-save relay, a UDP
					// light-level sender or a KNX light monitor. An action without an application
					// is accepted only as AppAction_Sequencer.
					AppApplication tempAppApplication = null;

					AppInput tempAppInput = itemData.element as AppInput;
					if (tempAppInput != null)
					{
						tempAppApplication = tempAppInput.Application;
						if (tempAppApplication == null)
						{
							return System.Windows.Forms.DragDropEffects.None;
						}
						else
						{
							return System.Windows.Forms.DragDropEffects.Copy;
						}
					}

					AppOutput tempAppOutput = itemData.element as AppOutput;
					if (tempAppOutput != null)
					{
						tempAppApplication = tempAppOutput.Application;
						AppOutput_BLGear tempAppOutputBLGear = tempAppOutput as AppOutput_BLGear;
						if (tempAppOutputBLGear != null)
						{
							if (tempAppOutputBLGear.IsPartOfOffsetGroup() == true)
							{
								ProtocolCenter.AddIfNotEqualToLast(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.DISPLAY, Resource.GetString("IDS_I_UsedInOffsetGroup"));
								return System.Windows.Forms.DragDropEffects.None;
							}
						}
						AppOutput_Relay tempAppOutputRelay = tempAppOutput as AppOutput_Relay;
						if (tempAppOutputRelay != null)
						{
							if (tempAppOutputRelay.energySaveRelay.Wert == true)
							{
								return System.Windows.Forms.DragDropEffects.None;
							}
						}
						if (tempAppOutput is AppOutput_UdpSenderLightLevel)
						{
							return System.Windows.Forms.DragDropEffects.None;
						}
						if (tempAppOutput is AppOutput_KnxLightMonitor)
						{
							return System.Windows.Forms.DragDropEffects.None;
						}
						if (tempAppApplication == null)
						{
							return System.Windows.Forms.DragDropEffects.None;
						}
						else
						{
							return System.Windows.Forms.DragDropEffects.Copy;
						}
					}

					// action to
					AppAction tempAppAction = itemData.element as AppAction;
					if (tempAppAction != null)
					{
						tempAppApplication = tempAppAction.Application;
						if (tempAppApplication == null)
						{
							if (tempAppAction.XmlName != "AppAction_Sequencer")
							{
								return System.Windows.Forms.DragDropEffects.None;
							}
						}
						return System.Windows.Forms.DragDropEffects.Copy;
					}
				}
			}

			return System.Windows.Forms.DragDropEffects.None;
		}


		/// <summary>
		/// Performs the drop. A box that accepted the drag handles it with a TagDataExpander
		/// holding the current zone and case. Otherwise the dragged elements are wrapped in new
		/// design elements and added to actionMappingContainer. The resulting AddElement message
		/// makes DoChangeMessageEventHandler place their boxes, so nothing is drawn here.
		/// </summary>
		public void DlgDragAndDroppedDestination(Common.Controls.BoxControl sender, Common.Controls.BoxControlDataBase parBoxData, System.Windows.Forms.DragEventArgs e)
		{
			if (sender != null && lastBoxControlDragDropEffects != DragDropEffects.None)
			{
				TagDataExpander tempTagDataExpander = new TagDataExpander(actualViewBoxRegionDevice, appCaseSelectorControl.SelectCase);
				sender.DragAndDropped(parBoxData, e, tempTagDataExpander);
				return;
			}

			DragElemenCarrier itemData = (DragElemenCarrier)(e.Data.GetData(typeof(DragElemenCarrier)));

			if (itemData != null)
			{

				if (itemData.element == null)
				{
					// Element from AppElementCollection

					if (itemData.ExistSubElements == true)
					{
						// elements
						AppActionMappingDesignOutput tempMappingOutput = new AppActionMappingDesignOutput();
						Element tempOutputGroup = null;

						foreach (Element tempElement in itemData.subElements)
						{
							AppOutput_BLGear tempAppOutputBLGear = tempElement as AppOutput_BLGear;
							if (tempAppOutputBLGear != null)
							{
								if (application != null && tempAppOutputBLGear.IsPartOfOffsetGroup() == false && tempAppOutputBLGear.IsUsedInMixLight == false)
								{
									if (tempOutputGroup == null)
									{
										tempOutputGroup = application.MakeNewOutput("AppOutput_BLGroup");
									}
									tempOutputGroup.Add(tempElement);
								}
							}
							if (tempElement != null)
							{
								if (tempElement.XmlName == "AppOutput_MiredMix" || tempElement.XmlName == "AppOutput_RgbMix" || tempElement.XmlName == "AppOutput_RgbwMix")
								{
									tempMappingOutput.Add(tempElement);
								}
							}
						}

						if (application != null)
						{
							if (tempOutputGroup != null || tempMappingOutput.Count > 0)
							{
								if (tempOutputGroup != null)
								{
									tempMappingOutput.Add(tempOutputGroup);
								}
								application.actionMappingContainer.Add(tempMappingOutput);
							}
						}
					}

				}
				else
				{
					AppInput tempAppInput = itemData.element as AppInput;
					if (tempAppInput != null)
					{
						// Dropping an input or output also makes its application the panel's
						// current one.
						application = tempAppInput.Application;
						if (application != null)
						{
							AppActionMappingDesignInput tempInput = new AppActionMappingDesignInput();
							tempInput.Add(tempAppInput);
							application.actionMappingContainer.Add(tempInput);
						}
						return;
					}

					AppOutput tempAppOutput = itemData.element as AppOutput;
					if (tempAppOutput != null)
					{
						application = tempAppOutput.Application;
						if (application != null)
						{
							AppActionMappingDesignOutput tempOutput = new AppActionMappingDesignOutput();

							// When the output has a connected mix light, that output is used
							// instead. A remaining gear is wrapped in a new BLGroup, and a gear in
							// an offset group ends the drop without adding anything.
							AppOutput tempAppOutputBLGear = tempAppOutput.GetConnectedMixLight;
							if (tempAppOutputBLGear != null)
							{
								tempAppOutput = tempAppOutputBLGear;
							}

							if (tempAppOutput is AppOutput_BLGear)
							{
								AppOutput_BLGear tempGear = tempAppOutput as AppOutput_BLGear;
								if (tempGear.IsPartOfOffsetGroup() == true)
								{
									return;
								}

								Element tempGroup = application.MakeNewOutput("AppOutput_BLGroup");
								tempGroup.Add(tempAppOutput);
								tempOutput.Add(tempGroup);
							}
							else
							{
								tempOutput.Add(tempAppOutput);
							}
							application.actionMappingContainer.Add(tempOutput);
						}
						return;
					}

					AppAction tempAppAction = itemData.element as AppAction;
					// Actions use the panel's current application, not the action's own, so they
					// are added only while one is set.
					if (tempAppAction != null && application != null)
					{
						AppActionMappingDesignAction tempActionMappingDesignAction = new AppActionMappingDesignAction(tempAppAction);
						application.actionMappingContainer.Add(tempActionMappingDesignAction);
					}

				}

			}

		}


		/// <summary>
		/// Turns a selection in the box control into a broadcast for other panels and loads the
		/// box's ControlMenu into the toolbar; an empty selection resets the toolbar. Element
		/// selections send selectAppInput, selectAppAction or selectAppOutput. For an input, the
		/// enclosing ActionMappingControl supplies the action that input feeds.
		/// </summary>
		public void DlgBoxSelected(Common.Controls.BoxControl sender, Common.Controls.BoxControlSelectionInfo parSelectionInfo)
		{
			if (parSelectionInfo.boxData == null)
			{
				UpdateToolbarControl(null);
				return;
			}

			Element tempElement = parSelectionInfo.boxData.UserData as Element;

			UpdateToolbarControl(parSelectionInfo.boxData.ControlMenu);

			if (tempElement != null)
			{
				if (tempElement is AppInput)
				{
					AppAction tempAppAction = null;

					Controls.ViewBoxActionMapping.ActionMappingControl tempParentMappingControl = parSelectionInfo.boxData.RootControl as Controls.ViewBoxActionMapping.ActionMappingControl;
					if (tempParentMappingControl != null)
					{
						tempAppAction = tempParentMappingControl.GetActionOfInput(tempElement as AppInput);
					}

					BroadcastMessageCenter.Send(this, "selectAppInput", application, tempElement, tempAppAction);

					return;
				}
				if (tempElement is AppAction)
				{
					BroadcastMessageCenter.Send(this, "selectAppAction", application, tempElement);
					return;
				}
				if (tempElement is AppOutput)
				{
					BroadcastMessageCenter.Send(this, "selectAppOutput", application, tempElement);
					return;
				}
			}
			else
			{
				// Selecting a whole box or category checks the box's elements in a fixed order:
				// mapping, mapping action, design output, design input, design action. It
				// broadcasts for the first one found; action boxes report their connected action
				// as selectAppAction. For a design input, a category also passes its UserData.
				if (parSelectionInfo.boxData.DataType == Common.Controls.BoxControl.BoxDataType.Box || parSelectionInfo.boxData.DataType == Common.Controls.BoxControl.BoxDataType.Category)
				{
					ViewBoxes.ViewBox tempViewBox = ViewBoxes.Controls.ViewBoxControl.GetViewBox(sender);
					if (tempViewBox != null)
					{
						AppActionMapping tempAppActionMapping = tempViewBox.GetElementByXmlName("AppActionMapping") as AppActionMapping;
						if (tempAppActionMapping != null)
						{
							BroadcastMessageCenter.Send(this, "selectActionMapping", application, tempAppActionMapping);
							return;
						}

						AppActionMappingAction tempAppActionMappingAction = tempViewBox.GetElementByXmlName("AppActionMappingAction") as AppActionMappingAction;
						if (tempAppActionMappingAction != null)
						{
							BroadcastMessageCenter.Send(this, "selectAppAction", application, tempAppActionMappingAction.ParConnectAction);
							return;
						}

						AppActionMappingDesignOutput tempAppActionMappingDesignOutput = tempViewBox.GetElementByXmlName("AppActionMappingDesignOutput") as AppActionMappingDesignOutput;
						if (tempAppActionMappingDesignOutput != null)
						{
							BroadcastMessageCenter.Send(this, "selectActionMappingActionDesignOutput", application, tempAppActionMappingDesignOutput);
							return;
						}

						AppActionMappingDesignInput tempAppActionMappingDesignInput = tempViewBox.GetElementByXmlName("AppActionMappingDesignInput") as AppActionMappingDesignInput;
						if (tempAppActionMappingDesignInput != null)
						{
							Object tempData = null;
							if (parSelectionInfo.boxData.DataType == Common.Controls.BoxControl.BoxDataType.Category)
							{
								tempData = parSelectionInfo.boxData.UserData;
							}
							BroadcastMessageCenter.Send(this, "selectActionMappingActionDesignInput", application, tempAppActionMappingDesignInput, tempData);
							return;
						}

						AppActionMappingDesignAction tempAppActionMappingDesignAction = tempViewBox.GetElementByXmlName("AppActionMappingDesignAction") as AppActionMappingDesignAction;
						if (tempAppActionMappingDesignAction != null)
						{
							BroadcastMessageCenter.Send(this, "selectAppAction", application, tempAppActionMappingDesignAction.ParConnectAction);
							return;
						}
					}
				}
			}
		}




		/// <summary>
		/// Snaps a moved box to its type's column and keeps the requested row, judged by the first
		/// element of a known type. Design inputs and mapping actions go to column 0, mappings to
		/// ColumnX_Mapping, design outputs to ColumnX_Output. A mapping box dropped at (2, 4) with
		/// the sequencer shown lands at (1, 4). Boxes without such an element, like a design-action
		/// box, are not moved. It returns true in every case.
		/// </summary>
		private bool DlgBoxPositionRequestGrid(Common.Controls.BoxControl parBox, Common.Controls.BoxControlDataBase parBoxDataStart, int parPosX, int parPosY)
		{

			Element tempElementData = null;
			ViewBoxes.ViewBox tempViewBox = null;
			bool tempFlag = false;

			tempViewBox = ViewBoxes.Controls.ViewBoxControl.GetViewBox(parBox);
			if (tempViewBox != null)
			{
				for (int i = 0; i < tempViewBox.Count; i++)
				{
					tempElementData = tempViewBox.GetElement(i);
					if (tempElementData != null)
					{
						switch (tempElementData.XmlName)
						{
							case "AppActionMappingDesignInput":
							case "AppActionMappingAction":
								{
									if (parPosX != conX_MappingAction)
									{
										parPosX = conX_MappingAction;
									}
									tempFlag = true;
								}
								break;
							case "AppActionMapping":
								{
									if (parPosX != ColumnX_Mapping)
									{
										parPosX = ColumnX_Mapping;

									}
									tempFlag = true;
								}
								break;
							case "AppActionMappingDesignOutput":
								{
									if (parPosX != ColumnX_Output)
									{
										parPosX = ColumnX_Output;
									}
									tempFlag = true;
								}
								break;
						}
					}

					if (tempFlag == true)
					{
						break;
					}
				}
				if (tempFlag == true && localViewBoxRegion != null)
				{
					localViewBoxRegion.MovePositionExclusiv(tempViewBox, (uint)parPosX, (uint)parPosY);
					localViewBoxRegion.RemoveEmptyRows(conX_MappingAction);
				}
			}


			return true;
		}


		/// <summary>
		/// Chooses the control class for a new view box from the XmlName of its first element.
		/// Mappings with connection class ActionOutput get ActionMappingActionControl, other
		/// mappings get ActionMappingControl, and design-output and output-view boxes both get
		/// ActionMappingOutputControl. Unknown types and an empty first slot give null.
		/// </summary>
		private ViewBoxes.Controls.ViewBoxControl viewBoxRegionControl_OnMakeNewViewBoxControlEventHandler(ViewBoxes.ViewBox viewBox, ViewBoxes.Controls.ViewBoxRegionControl viewBoxRegionControl)
		{
			Element tempElementData = viewBox.GetElement(0);
			if (tempElementData != null)
			{
				switch (tempElementData.XmlName)
				{
					case "AppActionMapping":
						{
							AppActionMapping appActionMapping = tempElementData as AppActionMapping;
							if (appActionMapping == null)
							{
								return null;
							}
							if (appActionMapping.actionConnectionClass == TypeActionConnectionClass.ActionOutput)
							{
								return new Controls.ViewBoxActionMapping.ActionMappingActionControl(viewBox, viewBoxRegionControl, actualViewBoxRegionDevice);
							}
						}
						break;
					case "AppActionMappingDesignInput":
						{
							return new Controls.ViewBoxActionMapping.ActionMappingDesignInputControl(viewBox, viewBoxRegionControl);
						}
					case "AppActionMappingDesignOutput":
						{
							return new Controls.ViewBoxActionMapping.ActionMappingOutputControl(viewBox, viewBoxRegionControl, actualViewBoxRegionDevice);
						}
					case "AppActionMappingOutputView":
						{
							return new Controls.ViewBoxActionMapping.ActionMappingOutputControl(viewBox, viewBoxRegionControl, actualViewBoxRegionDevice);
						}
					case "AppActionMappingAction":
						{
							return new Controls.ViewBoxActionMapping.ActionMappingActionControl(viewBox, viewBoxRegionControl, actualViewBoxRegionDevice);
						}
					case "AppActionMappingDesignAction":
						{
							return new Controls.ViewBoxActionMapping.ActionMappingDesignActionControl(viewBox, viewBoxRegionControl);
						}
					default:
						{
							return null;
						}

				}

				return new Controls.ViewBoxActionMapping.ActionMappingControl(viewBox, viewBoxRegionControl, actualViewBoxRegionDevice);
			}

			return null;
		}


		private void viewBoxRegionControl_OnSelectElementEventHandler(ViewBoxes.Controls.ViewBoxRegionControl source, Common.Element element)
		{
		}


		/// <summary>
		/// Accepts inputs and outputs that belong to an application; everything else, actions
		/// included, is refused.
		/// </summary>
		private bool viewBoxRegionControl_OnDragOverCopyEventHandler(DragElemenCarrier item, DragEventArgs e)
		{
			AppInput tempAppInput = item.element as AppInput;
			if (tempAppInput != null)
			{
				if (tempAppInput.Application == null)
				{
					return false;
				}
				else
				{
					return true;
				}
			}


			AppOutput tempAppOutput = item.element as AppOutput;
			if (tempAppOutput != null)
			{
				if (tempAppOutput.Application == null)
				{
					return false;
				}
				else
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Wraps a dropped input or output in a new design element and adds it to
		/// actionMappingContainer, whose add message creates the box. Unlike
		/// DlgDragAndDroppedDestination, gears are not grouped here. The element's application
		/// becomes the panel's current one.
		/// </summary>
		private void viewBoxRegionControl_OnDropCopyEventHandler(DragElemenCarrier item, System.Drawing.Point position)
		{
			AppInput tempAppInput = item.element as AppInput;
			if (tempAppInput != null)
			{
				application = tempAppInput.Application;
				if (application != null)
				{
					AppActionMappingDesignInput tempInput = new AppActionMappingDesignInput();
					tempInput.Add(tempAppInput);
					application.actionMappingContainer.Add(tempInput);
				}
				return;
			}


			AppOutput tempAppOutput = item.element as AppOutput;
			if (tempAppOutput != null)
			{
				application = tempAppOutput.Application;
				if (application != null)
				{
					AppActionMappingDesignOutput tempOutput = new AppActionMappingDesignOutput();
					tempOutput.Add(tempAppOutput);
					application.actionMappingContainer.Add(tempOutput);
				}
				return;
			}
		}



		private bool viewBoxRegionControl_OnDeleteViewBoxEventHandler(ViewBoxes.ViewBox viewBox, ViewBoxes.ViewBoxRegion viewBoxRegion)
		{
			return false;
		}


		/// <summary>
		/// Ignored without a zone. Otherwise the case is stored in the control's Tag and broadcast
		/// as selectAppAction. In Region mode the zone view is rebuilt, since it lists only
		/// mappings of the selected case.
		/// </summary>
		private void appCaseSelectorControl_OnCaseSelectionChange(AppAction_Case selectCase)
		{
			if (actualViewBoxRegionDevice != null)
			{
				viewBoxRegionControl.Tag = selectCase;
				BroadcastMessageCenter.Send(this, "selectAppAction", application, selectCase);
				if (showMode == TypeShowMode.Region)
				{
					ShowRoomRegionActionMappings(actualViewBoxRegionDevice);
				}
			}
		}


		/// <summary>
		/// Rebuilds what is on screen: the single mapping, else the single mapping action, else the
		/// current zone. With no zone, that last step falls back to ShowNothing.
		/// </summary>
		public void UpdateShow()
		{
			if (lastActionMapping != null)
			{
				ShowSingleActionMapping(lastActionMapping);
			}
			else if (lastActionMappingAction != null)
			{
				ShowSingleActionMappingAction(lastActionMappingAction);
			}
			else
			{
				ShowRoomRegionActionMappings(actualViewBoxRegionDevice);
			}
		}

		/// <summary>
		/// Shows one mapping with its connected mapping actions and its output. The region is
		/// cached in the mapping's tag and not cleared, so earlier boxes keep their positions and
		/// the ViewAdd methods reuse them. A null mapping shows nothing.
		/// </summary>
		public void ShowSingleActionMapping(AppActionMapping parActionMapping)
		{
			lastActionMapping = null;
			lastActionMappingAction = null;

			if (parActionMapping == null)
			{
				ShowNothing();
				return;
			}

			// Set before the toolbar update so that the title includes the mapping.
			lastActionMapping = parActionMapping;

			UpdateToolbarControl(null);

			localViewBoxRegion = parActionMapping.tag as ViewBoxes.ViewBoxRegion;
			if (localViewBoxRegion == null)
			{
				localViewBoxRegion = new ViewBoxes.ViewBoxRegion();
				parActionMapping.tag = localViewBoxRegion;
			}

			viewBoxRegionControl.SetViewBoxRegion(localViewBoxRegion);

			showMode = TypeShowMode.ActionMapping;
			// The local region's tag records the zone being edited.
			localViewBoxRegion.tag = actualViewBoxRegionDevice;
			ViewBoxes.ViewBox tempBoxMapping = ViewAddActionMapping(parActionMapping);

			// Connected actions go on consecutive rows starting at the mapping's row: a mapping at
			// row 3 puts actions at rows 3, 4, 5. The loop ends at the first index with no action.
			int index = 0;
			while (true)
			{
				AppActionMappingAction tempAction = parActionMapping.GetConnectActionMappingAction(index);
				if (tempAction == null)
				{
					break;
				}
				ViewAddActionMappingAction(tempAction, (uint)(tempBoxMapping.y.Wert + index), false);

				index++;
			}

			ViewAddDesignInputOutput(localViewBoxRegion);
		}


		/// <summary>
		/// Same pattern for one mapping action: its own cached region, the action box at the next
		/// free row of column 0, its connected mappings with their outputs, then the free design
		/// boxes.
		/// </summary>
		public void ShowSingleActionMappingAction(AppActionMappingAction parActionMappingAction)
		{
			lastActionMapping = null;
			lastActionMappingAction = null;

			if (parActionMappingAction == null)
			{
				ShowNothing();
				return;
			}

			lastActionMappingAction = parActionMappingAction;

			UpdateToolbarControl(null);

			localViewBoxRegion = parActionMappingAction.tag as ViewBoxes.ViewBoxRegion;
			if (localViewBoxRegion == null)
			{
				localViewBoxRegion = new ViewBoxes.ViewBoxRegion();
				parActionMappingAction.tag = localViewBoxRegion;
			}

			viewBoxRegionControl.SetViewBoxRegion(localViewBoxRegion);

			showMode = TypeShowMode.ActionMapping;
			localViewBoxRegion.tag = actualViewBoxRegionDevice;
			ViewAddActionMappingAction(parActionMappingAction, 0, true);

			ViewAddDesignInputOutput(localViewBoxRegion);
		}


		/// <summary>
		/// Shows each mapping action and mapping in the container that belongs to the zone and
		/// matches the selected case by reference, so a null case matches elements whose case is
		/// null. Unlike the single views, the cached region is cleared, so this layout is rebuilt
		/// from scratch each time.
		/// </summary>
		public void ShowRoomRegionActionMappings(ViewBoxes.ViewBoxRegion parRoomViewBoxRegion)
		{
			lastActionMapping = null;
			lastActionMappingAction = null;

			if (parRoomViewBoxRegion == null)
			{
				ShowNothing();
				return;
			}

			UpdateToolbarControl(null);

			localViewBoxRegion = parRoomViewBoxRegion.tag as ViewBoxes.ViewBoxRegion;
			if (localViewBoxRegion == null)
			{
				localViewBoxRegion = new ViewBoxes.ViewBoxRegion();
				parRoomViewBoxRegion.tag = localViewBoxRegion;
			}
			else
			{
				localViewBoxRegion.ClearContainer();
			}

			viewBoxRegionControl.SetViewBoxRegion(localViewBoxRegion);

			showMode = TypeShowMode.Region;
			// Region and zone now point at each other through their tags.
			localViewBoxRegion.tag = parRoomViewBoxRegion;

			uint tempPos_y_input;
			uint tempPos_y_mapping;
			uint tempPos_y_output;

			GetAppendYPositions(localViewBoxRegion, out tempPos_y_input, out tempPos_y_mapping, out tempPos_y_output);


			// Actions are placed first so that each one pulls in its connected mappings with
			// lines. The second pass adds the mappings no action refers to; ViewAddActionMapping
			// reuses boxes already in the region.
			for (int k = 0; k < application.actionMappingContainer.Count; k++)
			{
				AppActionMappingAction tempAppActionMappingAction = application.actionMappingContainer[k] as AppActionMappingAction;
				if (tempAppActionMappingAction != null)
				{
					if (tempAppActionMappingAction != null)
					{
						if (tempAppActionMappingAction.ActionCase == appCaseSelectorControl.SelectCase && AppApplication.IsActionMappingActionPartOfViewRegion(tempAppActionMappingAction, parRoomViewBoxRegion) == true)
						{
							ViewAddActionMappingAction(tempAppActionMappingAction, 0, true);
						}
					}
				}
			}

			for (int k = 0; k < application.actionMappingContainer.Count; k++)
			{
				AppActionMapping tempAppActionMapping = application.actionMappingContainer[k] as AppActionMapping;
				if (tempAppActionMapping != null)
				{
					if (tempAppActionMapping.actionCase == appCaseSelectorControl.SelectCase && AppApplication.IsActionMappingPartOfViewRegion(tempAppActionMapping, parRoomViewBoxRegion) == true)
					{
						ViewAddActionMapping(tempAppActionMapping);
					}
				}
			}


			ViewAddDesignInputOutput(localViewBoxRegion);
		}


		/// <summary>
		/// Switches back to the shared default region, clears it, and shows only the design inputs,
		/// outputs and actions; that last step needs an application.
		/// </summary>
		public void ShowNothing()
		{
			UpdateToolbarControl(null);

			showMode = TypeShowMode.Nothing;
			localViewBoxRegion = defaultViewBoxRegion;
			viewBoxRegionControl.SetViewBoxRegion(localViewBoxRegion);
			localViewBoxRegion.ClearContainer();

			ViewAddDesignInputOutput(localViewBoxRegion);
		}


		/// <summary>
		/// Finds or creates the action's box in column 0, at the next free row when parAutoY is set
		/// and at parY otherwise; an existing box keeps its position. It then makes sure each
		/// connected mapping has a box with its output and one line from the action box.
		/// </summary>
		private ViewBoxes.ViewBox ViewAddActionMappingAction(AppActionMappingAction parActionMappingAction, uint parY, bool parAutoY)
		{
			ViewBoxes.ViewBox tempViewBox = null;

			if (localViewBoxRegion != null)
			{
				tempViewBox = localViewBoxRegion.GetViewBoxOfElement(parActionMappingAction);
			}

			// ActionMappingAction
			if (tempViewBox == null)
			{
				tempViewBox = new ViewBoxes.ViewBox();
				if (parAutoY == true)
				{
					tempViewBox.y.ValidWert = GetFreeYPosition(TypePositionCase.NextActionMappingAction, 0, false);
				}
				else
				{
					tempViewBox.y.ValidWert = parY;
				}
				tempViewBox.x.ValidWert = conX_MappingAction;

				tempViewBox.Add(parActionMappingAction);

				if (localViewBoxRegion == null)
				{
					localViewBoxRegion = new ViewBoxes.ViewBoxRegion();
					parActionMappingAction.tag = localViewBoxRegion;
				}
				localViewBoxRegion.Add(tempViewBox);
			}

			// ActionMapping
			AppActionMapping tempAppActionMapping;

			int index = 0;
			while (true)
			{
				tempAppActionMapping = parActionMappingAction.GetConnectActionMapping(index);
				if (tempAppActionMapping == null)
				{
					break;
				}

				ViewBoxes.ViewBox tempViewBox_App = localViewBoxRegion.GetViewBoxOfElement(tempAppActionMapping);
				if (tempViewBox_App == null)
				{
					tempViewBox_App = ViewAddActionMapping(tempAppActionMapping);
				}

				// GetLineBetween stops repeated calls from stacking duplicate lines.
				if (localViewBoxRegion.GetLineBetween(tempViewBox, tempViewBox_App) == null)
				{
					ViewBoxes.ViewBoxLine tempViewBoxLine = new ViewBoxes.ViewBoxLine(tempViewBox, tempViewBox_App);
					localViewBoxRegion.Add(tempViewBoxLine);
				}

				index++;
			}

			return tempViewBox;
		}

		/// <summary>
		/// Finds or creates the mapping's box at the next free row of the mapping column. It then
		/// ensures the output box, passing the mapping's row so that a new output lines up on the
		/// same row.
		/// </summary>
		private ViewBoxes.ViewBox ViewAddActionMapping(AppActionMapping parActionMapping)
		{
			ViewBoxes.ViewBox tempViewBox = null;

			if (localViewBoxRegion != null)
			{
				tempViewBox = localViewBoxRegion.GetViewBoxOfElement(parActionMapping);
			}

			// ActionMappting
			if (tempViewBox == null)
			{
				tempViewBox = new ViewBoxes.ViewBox();
				tempViewBox.y.ValidWert = GetFreeYPosition(TypePositionCase.NextActionMapping, 0, false);
				tempViewBox.x.ValidWert = ColumnX_Mapping;

				tempViewBox.Add(parActionMapping);

				if (localViewBoxRegion == null)
				{
					localViewBoxRegion = new ViewBoxes.ViewBoxRegion();
					parActionMapping.tag = localViewBoxRegion;
				}
				localViewBoxRegion.Add(tempViewBox);
			}

			ViewAddOutput(parActionMapping, tempViewBox.y.Wert);


			return tempViewBox;
		}



		// Sucht und fügt neue Boxen
		private ViewBoxes.ViewBox ViewAddOutput(AppActionMapping parActionMapping, uint parY)
		{
			ViewBoxes.ViewBox tempViewBox = null;
			tempViewBox = GetViewBoxOfElmentInOutputHelper(parActionMapping);
			AppActionMappingDesignOutput tempOutput = null;

			if (tempViewBox == null)
			{
				tempViewBox = new ViewBoxes.ViewBox();
				tempViewBox.y.ValidWert = parY;
				tempViewBox.x.ValidWert = ColumnX_Output;

				tempOutput = new AppActionMappingDesignOutput();
				tempOutput.Add(parActionMapping);

				tempViewBox.Add(tempOutput);
				localViewBoxRegion.Add(tempViewBox);
			}
			else
			{
				tempOutput = tempViewBox.GetElementByXmlName("AppActionMappingDesignOutput") as AppActionMappingDesignOutput;
				if (tempOutput == null)
				{
					return null;
				}

			}

			ViewBoxes.ViewBox tempViewBoxActionMappint = localViewBoxRegion.GetViewBoxOfElement(parActionMapping);
			if (tempViewBoxActionMappint != null)
			{
				if (localViewBoxRegion.GetLineBetween(tempViewBoxActionMappint, tempViewBox) == null)
				{
					ViewBoxes.ViewBoxLine tempViewBoxLine = new ViewBoxes.ViewBoxLine(tempViewBoxActionMappint, tempViewBox);
					localViewBoxRegion.Add(tempViewBoxLine);
				}
			}


			return tempViewBox;
		}



		/// <summary>
		/// Linear scan of the local region that returns the first box whose design output contains
		/// the mapping, or null.
		/// </summary>
		private ViewBoxes.ViewBox GetViewBoxOfElmentInOutputHelper(AppActionMapping parActionMapping)
		{
			for (int i = 0; i < localViewBoxRegion.Count; i++)
			{
				ViewBoxes.ViewBox tempViewBox = localViewBoxRegion[i] as ViewBoxes.ViewBox;
				if (tempViewBox != null)
				{
					AppActionMappingDesignOutput tempOutput = tempViewBox.GetElementByXmlName("AppActionMappingDesignOutput") as AppActionMappingDesignOutput;
					if (tempOutput != null && tempOutput.Contains(parActionMapping) == true)
					{
						return tempViewBox;
					}
				}
			}

			return null;
		}




		/// <summary>
		/// Adds a box for each design input, design output and design action in the container that
		/// the region does not show yet. The three start rows are computed once and then counted
		/// up, so new boxes stack: if FreeInput gives row 3, two new design inputs go to rows 3 and
		/// 4.
		/// </summary>
		private void ViewAddDesignInputOutput(ViewBoxes.ViewBoxRegion parViewBoxRegion)
		{
			if (application == null || parViewBoxRegion == null)
			{
				return;
			}

			uint posY_Input;
			uint posY_Output;
			uint posY_Design;

			posY_Input = GetFreeYPosition(Panel_AppViewBoxActionMapping.TypePositionCase.FreeInput, 0, false);
			posY_Output = GetFreeYPosition(Panel_AppViewBoxActionMapping.TypePositionCase.FreeOutput, 0, false);
			posY_Design = GetFreeYPosition(Panel_AppViewBoxActionMapping.TypePositionCase.NextActionMappingAction, 0, false);

			for (int k = 0; k < application.actionMappingContainer.Count; k++)
			{
				AppActionMappingDesignInput tempAppActionMappingDesignInput = application.actionMappingContainer[k] as AppActionMappingDesignInput;
				if (tempAppActionMappingDesignInput != null)
				{
					ushort x = conX_MappingAction;

					ViewBoxes.ViewBox tempViewBox = parViewBoxRegion.GetViewBoxOfElement(tempAppActionMappingDesignInput);
					if (tempViewBox == null)
					{
						tempViewBox = new ViewBoxes.ViewBox();
						tempViewBox.y.ValidWert = posY_Input;
						posY_Input++;
						tempViewBox.x.ValidWert = x;
						tempViewBox.Add(tempAppActionMappingDesignInput);

						parViewBoxRegion.AddPositionExclusiv(tempViewBox);
					}
				}
				else
				{
					AppActionMappingDesignOutput tempAppActionMappingDesignOutput = application.actionMappingContainer[k] as AppActionMappingDesignOutput;
					if (tempAppActionMappingDesignOutput != null)
					{
						ushort x = ColumnX_Output;

						ViewBoxes.ViewBox tempViewBox = parViewBoxRegion.GetViewBoxOfElement(tempAppActionMappingDesignOutput);
						if (tempViewBox == null)
						{
							tempViewBox = new ViewBoxes.ViewBox();
							tempViewBox.y.ValidWert = (byte)posY_Output;
							posY_Output++;
							tempViewBox.x.ValidWert = x;
							tempViewBox.Add(tempAppActionMappingDesignOutput);

							parViewBoxRegion.AddPositionExclusiv(tempViewBox);
						}
					}
					else
					{
						AppActionMappingDesignAction tempAppActionMappingDesignAction = application.actionMappingContainer[k] as AppActionMappingDesignAction;
						if (tempAppActionMappingDesignAction != null)
						{
							ushort x = conX_MappingAction;

							ViewBoxes.ViewBox tempViewBox = parViewBoxRegion.GetViewBoxOfElement(tempAppActionMappingDesignAction);
							if (tempViewBox == null)
							{
								tempViewBox = new ViewBoxes.ViewBox();
								tempViewBox.y.ValidWert = (byte)posY_Design;
								posY_Design++;
								tempViewBox.x.ValidWert = x;
								tempViewBox.Add(tempAppActionMappingDesignAction);

								parViewBoxRegion.AddPositionExclusiv(tempViewBox);


							}
						}
					}
				}
			}


		}




		/// <summary>
		/// Returns a free row for a box type via GetNextPosition; with no local region the answer
		/// is 0. The Free cases first skip past the last mapping box and then past the last box of
		/// their own column. With mappings on rows 0–2 and outputs on rows 0–4, FreeOutput gives 3
		/// and then 5.
		/// </summary>
		private ushort GetFreeYPosition(TypePositionCase parPositionCase, ushort parY, bool parFlagMakeFree)
		{
			if (localViewBoxRegion == null)
			{
				return 0;
			}

			switch (parPositionCase)
			{
				case TypePositionCase.NextActionMappingAction:
					{
						parY = GetNextPosition(conX_MappingAction, parY, null);
					}
					break;
				case TypePositionCase.NextActionMapping:
					{
						parY = GetNextPosition(ColumnX_Mapping, parY, null);
					}
					break;
				case TypePositionCase.FreeInput:
					{
						parY = GetNextPosition(ColumnX_Mapping, parY, "AppActionMapping");

						parY = GetNextPosition(conX_MappingAction, parY, null);
					}
					break;
				case TypePositionCase.FreeOutput:
					{
						parY = GetNextPosition(ColumnX_Mapping, parY, "AppActionMapping");

						parY = GetNextPosition(ColumnX_Output, parY, null);
					}
					break;
			}
			return parY;
		}




		/// <summary>
		/// Returns one past the highest row among boxes in column parX whose row is at least parY,
		/// or parY itself when there are none. With a non-empty parXmlName, only boxes holding that
		/// element count. parY only grows, so container order does not matter: rows 0, 2 and 5 give
		/// 6 from start 3 and 6 from start 6.
		/// </summary>
		private ushort GetNextPosition(ushort parX, ushort parY, string parXmlName)
		{
			for (int i = 0; i < localViewBoxRegion.Count; i++)
			{
				ViewBoxes.ViewBox tempViewBox;
				tempViewBox = localViewBoxRegion.GetElement(i) as ViewBoxes.ViewBox;
				if (tempViewBox != null)
				{
					if (parXmlName != null)
					{
						if (parXmlName != string.Empty)
						{
							if (tempViewBox.GetElementByXmlName(parXmlName) == null)
							{
								continue;
							}
						}
					}
					if (tempViewBox.x.Wert == parX && parY <= tempViewBox.y.Wert)
					{
						parY = (ushort)(tempViewBox.y.Wert + 1);
					}
				}
			}
			return parY;
		}



		/// <summary>
		/// Computes the next free row for each of the three columns, ignoring boxes with an invalid
		/// x or y. Columns are tested in the order mapping, output, action.
		/// </summary>
		private void GetAppendYPositions(ViewBoxes.ViewBoxRegion parViewBoxRegion, out uint parMax_y_Input, out uint parMax_y_Mapping, out uint parMax_y_Output)
		{
			parMax_y_Input = 0;
			parMax_y_Mapping = 0;
			parMax_y_Output = 0;

			for (int i = 0; i < parViewBoxRegion.Count; i++)
			{
				ViewBoxes.ViewBox tempViewBox = parViewBoxRegion[i] as ViewBoxes.ViewBox;
				if (tempViewBox != null && tempViewBox.x.Valid == true && tempViewBox.y.Valid == true)
				{

					if (tempViewBox.x.Wert == ColumnX_Mapping)
					{
						if (parMax_y_Mapping <= tempViewBox.y.Wert)
						{
							parMax_y_Mapping = tempViewBox.y.Wert + 1;
						}
					}
					else if (tempViewBox.x.Wert == ColumnX_Output)
					{
						if (parMax_y_Output <= tempViewBox.y.Wert)
						{
							parMax_y_Output = tempViewBox.y.Wert + 1;
						}
					}
					else if (tempViewBox.x.Wert == conX_MappingAction)
					{
						if (parMax_y_Input <= tempViewBox.y.Wert)
						{
							parMax_y_Input = tempViewBox.y.Wert + 1;
						}
					}
				}
			}
		}


		/// <summary>
		/// Runs from the last box to the first, so a Destroy that removes a box from the region
		/// does not skip the next one. Empty boxes are destroyed, and so are design outputs with
		/// exactly one user and no content, together with their box. The toolbar is reset even when
		/// the region is null.
		/// </summary>
		private void CheckCleanUpMappingOutput(ViewBoxes.ViewBoxRegion parViewBoxRegion)
		{
			if (parViewBoxRegion != null)
			{
				for (int i = parViewBoxRegion.Count - 1; i >= 0; i--)
				{
					ViewBoxes.ViewBox tempViewBox = parViewBoxRegion[i] as ViewBoxes.ViewBox;
					if (tempViewBox != null)
					{
						if (tempViewBox.Count == 0)
						{
							// leere
							tempViewBox.Destroy();
						}
						else
						{
							// nicht von Mapping benutzte Output-Box aufräumen
							AppActionMappingDesignOutput tempMappingOutput = tempViewBox.GetElementByXmlName("AppActionMappingDesignOutput") as AppActionMappingDesignOutput;
							if (tempMappingOutput != null)
							{
								if (tempMappingOutput.UserCount == 1 && tempMappingOutput.Count == 0)
								{
									tempMappingOutput.Destroy();
									tempViewBox.Destroy();
								}
							}
						}
					}
				}
			}
			UpdateToolbarControl(null);
		}





		//
		// Line Menü
		//

		private class MenueItemData
		{
			/// <summary>
			/// Carries the line's mapping and output from DlgProvideLineContectMenuStrip to
			/// MenuItem_Delete_Click through the menu item's Tag.
			/// </summary>
			public AppActionMapping actionMapping;
			public AppActionMappingDesignOutput actionMappingDesignOutput;

			public MenueItemData(AppActionMapping parActionMapping, AppActionMappingDesignOutput parActionMappingDesignOutput)
			{
				actionMapping = parActionMapping;
				actionMappingDesignOutput = parActionMappingDesignOutput;
			}
		}

		/// <summary>
		/// Offers a Delete entry only for a line that starts at a mapping box and ends at a
		/// design-output box. For any other line, or a missing end, it returns null.
		/// </summary>
		public ContextMenuStrip DlgProvideLineContectMenuStrip(ViewBoxes.ViewBox parStartBox, ViewBoxes.ViewBox parEndBox)
		{
			if (parStartBox == null || parEndBox == null)
			{
				return null;
			}

			AppActionMapping tempActionMapping = parStartBox.GetElementByXmlName("AppActionMapping") as AppActionMapping;
			AppActionMappingDesignOutput tempDesignOutput = parEndBox.GetElementByXmlName("AppActionMappingDesignOutput") as AppActionMappingDesignOutput;
			if (tempActionMapping == null || tempDesignOutput == null)
			{
				return null;
			}

			MenueItemData tempItemData = new MenueItemData(tempActionMapping, tempDesignOutput);

			ContextMenuStrip tempContextMenuStrip = new ContextMenuStrip(new System.ComponentModel.Container());

			ToolStripMenuItem tempMenuItem = new ToolStripMenuItem();
			tempContextMenuStrip.Items.Add(tempMenuItem);
			tempMenuItem.Name = "MenueItem_Delete";
			tempMenuItem.Size = new System.Drawing.Size(152, 22);
			tempMenuItem.Text = Resource.GetString("IDS_Delete");
			tempMenuItem.Tag = tempItemData;
			tempMenuItem.Click += new EventHandler(this.MenuItem_Delete_Click);


			return tempContextMenuStrip;
		}

		/// <summary>
		/// Deletes the mapping behind a line but keeps its endpoints editable. The inputs using
		/// each of the mapping's actions go into a new design input, and the outputs of the first
		/// action into a new design output. The actions are then destroyed, and the new design
		/// elements are added to the container. CheckChangeCombinationSuspend and
		/// CheckChangeCombination bracket the whole change.
		/// </summary>
		private void MenuItem_Delete_Click(object sender, EventArgs e)
		{
			if (application == null)
			{
				return;
			}

			application.CheckChangeCombinationSuspend();

			AppAction actualAppAction = null;

			AppActionMappingDesignInput tempInput = null;
			AppActionMappingDesignOutput tempOutput = null;
			ToolStripMenuItem tempToolStripMenuItem = sender as ToolStripMenuItem;
			if (tempToolStripMenuItem != null)
			{
				MenueItemData tempMenueItemData = tempToolStripMenuItem.Tag as MenueItemData;
				if (tempMenueItemData != null)
				{
					tempInput = new AppActionMappingDesignInput();

					int index = 0;
					for (; index < tempMenueItemData.actionMapping.Count; index++)
					{
						AppAction tempActionOfActionMapping = tempMenueItemData.actionMapping[index] as AppAction;
						if (tempActionOfActionMapping != null)
						{
							// alle Inputs der Aktion ermitteln
							for (int i = 0; i < tempActionOfActionMapping.UserCount; i++)
							{
								AppInput tempAppInput = tempActionOfActionMapping.UserGetElement(i) as AppInput;
								if (tempAppInput != null)
								{
									tempInput.Add(tempAppInput);
								}
							}

							if (actualAppAction == null)
							{
								actualAppAction = tempActionOfActionMapping;
							}

						}
					}

					// Outputs in alter Aktion ermitteln
					if (actualAppAction != null && actualAppAction.Count > 0)
					{
						tempOutput = new AppActionMappingDesignOutput();

						index = 0;
						for (; index < actualAppAction.Count; index++)
						{
							AppOutput tempAppOutput = actualAppAction.GetElement(index) as AppOutput;
							if (tempAppOutput != null)
							{
								tempOutput.Add(tempAppOutput);
							}
						}
					}

					// Destroys from the end, so the remaining indices still hold if Destroy
					// removes the action from the mapping.
					index = tempMenueItemData.actionMapping.Count - 1;
					for (; index >= 0; index--)
					{
						AppAction tempActionOfActionMapping = tempMenueItemData.actionMapping[index] as AppAction;
						if (tempActionOfActionMapping != null)
						{
							tempActionOfActionMapping.Destroy();
						}
					}
				}
			}

			if (tempInput != null && tempInput.Count > 0)
			{
				application.actionMappingContainer.Add(tempInput);
			}
			if (tempOutput != null)
			{
				application.actionMappingContainer.Add(tempOutput);
			}

			application.CheckChangeCombination();

		}

		#region MenuItem Toolbar
		/// <summary>
		/// Loads a menu into the toolbar, using a new empty ControlMenu when none is given, after
		/// setting its title and adding MaximizeAll and MinimizeAll if missing. The title is the
		/// zone label, a colon and the zone's titel, then ' / ' and the open mapping or action, as
		/// in '&lt;label&gt;: Hall / &lt;mapping&gt;'. Without a zone it ends in '-'.
		/// </summary>
		public void UpdateToolbarControl(Common.Controls.ControlMenu parControlMenu)
		{
			Common.Controls.ControlMenu tempControlMenu = null;
			if (parControlMenu == null)
			{
				tempControlMenu = new Common.Controls.ControlMenu();
			}
			else
			{
				tempControlMenu = parControlMenu;
			}

			System.Text.StringBuilder title = new System.Text.StringBuilder();
			title.Append(Resource.GetString("IDS_Zone"));
			title.Append(": ");
			if (actualViewBoxRegionDevice != null)
			{
				title.Append(actualViewBoxRegionDevice.titel.Text);
				if (lastActionMapping != null)
				{
					title.Append(" / ");
					title.Append(lastActionMapping.ToString());
				}
				if (lastActionMappingAction != null)
				{
					title.Append(" / ");
					title.Append(lastActionMappingAction.ToString());
				}
			}
			else
			{
				title.Append("-");
			}

			tempControlMenu.Title = title.ToString();

			// Any exception while adding the two entries is swallowed, and the menu is still set.
			try
			{
				string commandString = string.Empty;
				commandString = "MaximizeAll";
				if (!tempControlMenu.ExistMenuEntry(commandString))
				{
					tempControlMenu.AddMenuEntry("MainExpand13", commandString, commandString, "", Common.Controls.ControlMenuEntry.Destination.ToolBar, DlgBoxMaximize, null);
				}
				commandString = "MinimizeAll";
				if (!tempControlMenu.ExistMenuEntry(commandString))
				{
					tempControlMenu.AddMenuEntry("MainCollapse13", commandString, commandString, "", Common.Controls.ControlMenuEntry.Destination.ToolBar, DlgBoxMinimize, null);
				}
			}
			catch
			{
			}

			appToolbarControl.SetControlMenu(tempControlMenu);
		}

		private void DlgBoxMaximize(Common.Controls.ControlMenuEntry parControlMenuEntry, object parData, object parSender)
		{
			// Max.
			try
			{
				viewBoxRegionControl.MaximizeAll();
			}
			catch
			{
			}
		}

		private void DlgBoxMinimize(Common.Controls.ControlMenuEntry parControlMenuEntry, object parData, object parSender)
		{
			// Min.
			try
			{
				viewBoxRegionControl.MinimizeAll();
			}
			catch
			{
			}
		}
		#endregion


		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Windows Form-Designer generierter Code

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Panel_AppViewBoxActionMapping));
			this.viewBoxRegionControl = new ViewBoxes.Controls.ViewBoxRegionControl();
			this.appCaseSelectorControl = new DaliApplication.Controls.AppCaseSelectorControl();
			this.panel_Divider = new System.Windows.Forms.Panel();
			this.appToolbarControl = new DaliApplication.Controls.AppToolbarControl();
			this.panel_Divider.SuspendLayout();
			this.SuspendLayout();
			// 
			// viewBoxRegionControl
			// 
			this.viewBoxRegionControl.AllowDrop = true;
			this.viewBoxRegionControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.viewBoxRegionControl.AutoScroll = true;
			this.viewBoxRegionControl.AutoScrollMinSize = new System.Drawing.Size(11, 11);
			this.viewBoxRegionControl.AutoShowBackgroundPicture = true;
			this.viewBoxRegionControl.BackColor = System.Drawing.Color.Transparent;
			this.viewBoxRegionControl.BackImage = null;
			this.viewBoxRegionControl.BackImageFile = "";
			this.viewBoxRegionControl.BackImageZoom = 1D;
			this.viewBoxRegionControl.ConnectFromInsideBox = false;
			this.viewBoxRegionControl.ConnectorDisplay = Common.Controls.BoxControlPanel.BoxConnectorDisplay.SelectedHighlight;
			this.viewBoxRegionControl.ConnectorOnTop = false;
			this.viewBoxRegionControl.DefaultPanelSize = new System.Drawing.Point(10, 10);
			this.viewBoxRegionControl.DlgBuildContentMenue = null;
			this.viewBoxRegionControl.DragBetweenBoxes = true;
			this.viewBoxRegionControl.FlagOptimizationSelection = false;
			this.viewBoxRegionControl.Location = new System.Drawing.Point(0, 62);
			this.viewBoxRegionControl.MoveFromInsideBox = false;
			this.viewBoxRegionControl.Name = "viewBoxRegionControl";
			this.viewBoxRegionControl.RegionIndex = ((byte)(0));
			this.viewBoxRegionControl.ShowGridLines = true;
			this.viewBoxRegionControl.Size = new System.Drawing.Size(897, 426);
			this.viewBoxRegionControl.TabIndex = 0;
			this.viewBoxRegionControl.Title = "";
			this.viewBoxRegionControl.ViewBoxRegion = null;
			this.viewBoxRegionControl.ViewColor = System.Drawing.Color.Transparent;
			this.viewBoxRegionControl.OnDragOverCopyEventHandler += new ViewBoxes.Controls.DragOverCopyEventHandler(this.viewBoxRegionControl_OnDragOverCopyEventHandler);
			this.viewBoxRegionControl.OnMakeNewViewBoxControlEventHandler += new ViewBoxes.Controls.MakeNewViewBoxControlEventHandler(this.viewBoxRegionControl_OnMakeNewViewBoxControlEventHandler);
			this.viewBoxRegionControl.OnDropCopyEventHandler += new ViewBoxes.Controls.DropCopyEventHandler(this.viewBoxRegionControl_OnDropCopyEventHandler);
			this.viewBoxRegionControl.OnSelectElementEventHandler += new ViewBoxes.Controls.SelectElementEventHandler(this.viewBoxRegionControl_OnSelectElementEventHandler);
			this.viewBoxRegionControl.OnDeleteViewBoxEventHandler += new ViewBoxes.Controls.DeleteViewBoxEventHandler(this.viewBoxRegionControl_OnDeleteViewBoxEventHandler);
			// 
			// appCaseSelectorControl
			// 
			this.appCaseSelectorControl.AllowDrop = true;
			this.appCaseSelectorControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.appCaseSelectorControl.BackColor = System.Drawing.Color.CornflowerBlue;
			this.appCaseSelectorControl.EnableInputDrop = true;
			this.appCaseSelectorControl.Location = new System.Drawing.Point(3, 3);
			this.appCaseSelectorControl.Name = "appCaseSelectorControl";
			this.appCaseSelectorControl.SelectCase = null;
			this.appCaseSelectorControl.Size = new System.Drawing.Size(891, 25);
			this.appCaseSelectorControl.TabIndex = 99;
			this.appCaseSelectorControl.OnCaseSelectionChange += new DaliApplication.Controls.CaseSelectionChangeEventHandler(this.appCaseSelectorControl_OnCaseSelectionChange);
			// 
			// panel_Divider
			// 
			this.panel_Divider.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.panel_Divider.Controls.Add(this.appCaseSelectorControl);
			this.panel_Divider.Location = new System.Drawing.Point(0, 30);
			this.panel_Divider.Name = "panel_Divider";
			this.panel_Divider.Size = new System.Drawing.Size(897, 29);
			this.panel_Divider.TabIndex = 102;
			this.panel_Divider.Visible = false;
			// 
			// appToolbarControl
			// 
			this.appToolbarControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.appToolbarControl.BackColor = System.Drawing.Color.Transparent;
			this.appToolbarControl.Location = new System.Drawing.Point(0, 0);
			this.appToolbarControl.Name = "appToolbarControl";
			this.appToolbarControl.Size = new System.Drawing.Size(897, 25);
			this.appToolbarControl.TabIndex = 104;
			// 
			// Panel_AppViewBoxActionMapping
			// 
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(897, 485);
			this.Controls.Add(this.viewBoxRegionControl);
			this.Controls.Add(this.appToolbarControl);
			this.Controls.Add(this.panel_Divider);
			this.HideOnClose = true;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.Name = "Panel_AppViewBoxActionMapping";
			this.TabText = "Applikation Editor";
			this.Text = "Vorlage";
			this.Load += new System.EventHandler(this.Panel_AppViewBoxActionMapping_Load);
			this.panel_Divider.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion
		private ViewBoxes.Controls.ViewBoxRegionControl viewBoxRegionControl;
		/// <summary>
		/// Its SelectCase is the case filter for zone views, the connection checks and connects,
		/// and drops onto boxes.
		/// </summary>
		private Controls.AppCaseSelectorControl appCaseSelectorControl;
		/// <summary>
		/// Hosts appCaseSelectorControl; DlgUpdateDivider sets its visibility.
		/// </summary>
		private Panel panel_Divider;
		private Controls.AppToolbarControl appToolbarControl;
	}

}
