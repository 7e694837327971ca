/*
 * Rebuilds the device tree for the loaded application object. It clears every branch, then returns
 * early when no application is loaded. Otherwise it adds top-level nodes in a fixed order: DALI
 * (ballasts, groups and couplers), KNX, the controller, and the advanced features (clock, LAN,
 * app-to-app, leading level, sequencer, effects). Most lists below these nodes are
 * TreeControlFixBranch objects: each is configured with a container, the XML names it shows, and
 * text, image, filter and menu delegates, and only then attached with AddToTreeControl.
 * MakeInputDaliChannelBranch builds the per-type coupler input branches; every step reads the
 * shared actualApplication and writes into baseTreeControl_Device.
 */
using System;
using System.Data;
using System.Text;

using System.Windows.Forms;
using Common;
using Common.Controls;
using DaliCommunication;


namespace DaliApplication.Controls
{
	public partial class AppTreeControl : UserControl
	{
		/// <summary>
		/// entsprechend wird die Baumansicht dargestellt, nachdem ein bestimmtes Application-Object in dieAnwendung geladen wurde
		/// </summary>
		private void TreeDeviceChangeApplication()
		{
			// The option is read as a raw UInt32 and cast to the flags enum. It is tested bit by
			// bit further down; for example, when the ControlEvents bit is set, (userFeatureLevel
			// & ControlEvents) is nonzero and the control event branch can appear.
			TypeUserFeatureLevel userFeatureLevel = TypeUserFeatureLevel.Nothing;
			userFeatureLevel = (TypeUserFeatureLevel)Options.GetOptionUInt32("userFeatureLevel");

			// Clearing happens before the null check, so switching to no application leaves an
			// empty tree instead of the previous application's nodes.
			this.baseTreeControl_Device.RemoveAllBranches();

			if(this.actualApplication == null)
				return;

			// A single variable is reused for every branch. Each branch is fully configured and
			// attached before the reference is overwritten with the next one.
			Common.Controls.TreeControlFixBranch treeControlFixBranch = null;

			// node holds the current top-level node, nodeLogicUnits the current grouping node
			// below it, and nodeOthers the parent of leaf branches. All three are reassigned many
			// times as the method moves from section to section.
			TreeNode node = null;
			TreeNode nodeLogicUnits = null;
			TreeNode nodeOthers = null;



            // DALI
            node = new TreeNode(Common.Resource.GetString("IDS_N_Dali"));
			// Adds the DALI root under the tree view's own node collection, with its tag, menu
			// builder and image key, and with the application passed as the last argument. The
			// controller and LAN nodes pass the DALI unit in that position, and the effect nodes
			// pass their element.
			this.baseTreeControl_Device.AddNode(this.baseTreeControl_Device.TreeView.Nodes, node, null, "selectAppApplication_Dali", this.DlgBuildMenuList_Dali, "Units16", null, this.actualApplication);
			node.Expand();
            {
                // The ballast grouping node uses the same tag string that the gear branch below is
                // given, "selectAppOutputContainer_Gear".
                nodeLogicUnits = new TreeNode(Common.Resource.GetString("IDS_Ballasts"));
                this.baseTreeControl_Device.AddNode(node.Nodes, nodeLogicUnits, null, "selectAppOutputContainer_Gear", this.DlgBuildMenuList_AllDaliOutputs, "Units16");
                node.Expand();

                if (true)
                {
                    // The gear branch reads the output container and builds its item nodes through
                    // DlgNodeConstructor_OutputMixDali. The four shown XML names put single gear
                    // and the three colour-mix output types into one shared list.
                    treeControlFixBranch = new TreeControlFixBranch(this.actualApplication.outputContainer, true, false, this.DlgNodeConstructor_OutputMixDali);
                    treeControlFixBranch.containerImageKey = "Sun16";
                    treeControlFixBranch.dlgContainerGetText = this.GetText_ContainerOutput_Dali;
                    treeControlFixBranch.AddShownXmlName("AppOutput_BLGear");
                    treeControlFixBranch.AddShownXmlName("AppOutput_MiredMix");
                    treeControlFixBranch.AddShownXmlName("AppOutput_RgbMix");
                    treeControlFixBranch.AddShownXmlName("AppOutput_RgbwMix");
                    treeControlFixBranch.containerInstanceCreateHelper = new AppCreateHelper(this.actualApplication);
                    treeControlFixBranch.dlgContainerBuildTbCmList = this.DlgBuildMenuList_ECGContainer;
                    treeControlFixBranch.dlgItemBuildTbCmList = this.DlgBuildMenuList_ECG;
                    treeControlFixBranch.AddUpdateUnlimitedXmlName("AppOutput_BLGear");
                    treeControlFixBranch.AddUpdateUnlimitedXmlName("DeviceTitel");
                    treeControlFixBranch.tag = "selectAppOutputContainer_Gear";
                    // Multi-selection is enabled only on this branch. DlgFilterOutput decides
                    // which output elements get nodes.
                    treeControlFixBranch.multiSelection = true;
                    treeControlFixBranch.dlgFilter = this.DlgFilterOutput;
                    treeControlFixBranch.dlgItemGetText = this.GetText_ItemOutput_Dali;
                    // Changing any of these properties on an output, including its relay index,
                    // group or preselected port, makes the branch regenerate the affected nodes.
                    treeControlFixBranch.AddChangeFilterName("toString");
                    treeControlFixBranch.AddChangeFilterName("titel");
                    treeControlFixBranch.AddChangeFilterName("titleTemplate");
                    treeControlFixBranch.AddChangeFilterName("existing");
                    treeControlFixBranch.AddChangeFilterName("relayIndex");
                    treeControlFixBranch.AddChangeFilterName("activated");
                    treeControlFixBranch.AddChangeFilterName("group");
                    treeControlFixBranch.AddChangeFilterName("preselectPort");
                    treeControlFixBranch.AddToTreeControl(this.baseTreeControl_Device, nodeLogicUnits.Nodes);
                }

                if (true)
                {
                    //DALI-Gruppen
                    treeControlFixBranch = new TreeControlFixBranch(this.actualApplication.outputContainer, true, false, this.DlgNodeConstructor_OutputDaliGroup);
                    treeControlFixBranch.tag = tagGroupNode;
                    treeControlFixBranch.containerImageKey = "Groups16_1";
                    treeControlFixBranch.dlgContainerGetText = this.GetText_ContainerOutput_Group;
                    treeControlFixBranch.AddShownXmlName("AppOutput_BLGroup");
                    treeControlFixBranch.itemImageKey = "Group16";
                    treeControlFixBranch.dlgItemGetText = this.GetText_ItemOutput_Group;
                    treeControlFixBranch.dlgContainerBuildTbCmList = this.DlgBuildMenuList_Groups;
                    treeControlFixBranch.dlgItemBuildTbCmList = this.DlgBuildMenuList_Group;
                    treeControlFixBranch.containerInstanceCreateHelper = new AppCreateHelper(this.actualApplication);
                    treeControlFixBranch.dlgContainerGetText = this.GetText_ContainerOutput_Group;
                    treeControlFixBranch.AddChangeFilterName("toString");
                    treeControlFixBranch.AddChangeFilterName("titel");
                    treeControlFixBranch.AddChangeFilterName("titleTemplate");
                    treeControlFixBranch.AddChangeFilterName("existing");
                    // Group nodes are also refreshed when their offset group or offset value
                    // changes, because these properties are used only by group outputs.
                    treeControlFixBranch.AddChangeFilterName("offsetGroup");
                    treeControlFixBranch.AddChangeFilterName("offsetValue");
                    treeControlFixBranch.AddToTreeControl(this.baseTreeControl_Device, nodeLogicUnits.Nodes);
                }
            }

            // The Couplers node is a second child of the DALI node, since node still refers to
            // DALI at this point. nodeLogicUnits now points to the Couplers node for the two
            // coupler regions below.
            nodeLogicUnits = new TreeNode(Common.Resource.GetString("IDS_N_Couplers"));
            this.baseTreeControl_Device.AddNode(node.Nodes, nodeLogicUnits, null, "selectAppApplication_Option", this.DlgBuildMenuList_Coupler, "Units16");
            nodeLogicUnits.Expand();

            #region Input Devices on Dali-Bus

            // visibleCouplerTree selects the layout. "visibleAsInput" shows only this region,
            // "visibleAsCoupler" shows only the next one, and "visibleAsInputAndCoupler" shows
            // both. Any other text shows neither, which leaves the Couplers node empty.
            if(   this.actualApplication.applicationOptions.visibleCouplerTree.Text == "visibleAsInput"
               || this.actualApplication.applicationOptions.visibleCouplerTree.Text == "visibleAsInputAndCoupler"
               )
            {
                // In the combined mode the inputs get their own intermediate node, so they do not
                // mix with the device list. In the single mode the branches hang directly under
                // Couplers.
                if (this.actualApplication.applicationOptions.visibleCouplerTree.Text == "visibleAsInputAndCoupler")
                {
                    nodeOthers = new TreeNode(Common.Resource.GetString("IDS_N_ViewInputs"));
                    this.baseTreeControl_Device.AddNode(nodeLogicUnits.Nodes, nodeOthers, null, "selectAppApplication_Option", this.DlgBuildMenuList_CouplerInput, "SingleInput");
                    nodeOthers.Expand();
                }
                else
                    nodeOthers = nodeLogicUnits;



                // One branch is created per input type, and the order of these calls sets the
                // order in which the branches appear: button, switch, PIR and light sensor, then
                // the optional slider and encoder branches.
                treeControlFixBranch = MakeInputDaliChannelBranch(this.actualApplication, "AppInput_CouplerButton");
                treeControlFixBranch.AddToTreeControl(this.baseTreeControl_Device, nodeOthers.Nodes);

                treeControlFixBranch = MakeInputDaliChannelBranch(this.actualApplication, "AppInput_CouplerSwitch");
                treeControlFixBranch.AddToTreeControl(this.baseTreeControl_Device, nodeOthers.Nodes);

                treeControlFixBranch = MakeInputDaliChannelBranch(this.actualApplication, "AppInput_CouplerPir");
                treeControlFixBranch.AddToTreeControl(this.baseTreeControl_Device, nodeOthers.Nodes);


                treeControlFixBranch = MakeInputDaliChannelBranch(this.actualApplication, "AppInput_CouplerLightSensor");
                treeControlFixBranch.AddToTreeControl(this.baseTreeControl_Device, nodeOthers.Nodes);

                // The slider branch exists only for the Iot2 type of the application.
                if (this.actualApplication.DaliProType == TypeFilterDaliPro.Iot2)
                {
                    treeControlFixBranch = MakeInputDaliChannelBranch(this.actualApplication, "AppInput_CouplerSlider");
                    treeControlFixBranch.AddToTreeControl(this.baseTreeControl_Device, nodeOthers.Nodes);
                }

                // The encoder branch is added only when the input container already holds an
                // encoder element at index 0. Without such an element the branch is not shown.
                if (this.actualApplication.inputContainer.GetElementByXmlName("AppInput_CouplerEncoder", 0) != null)
                {
                    treeControlFixBranch = MakeInputDaliChannelBranch(this.actualApplication, "AppInput_CouplerEncoder");
                    treeControlFixBranch.AddToTreeControl(this.baseTreeControl_Device, nodeOthers.Nodes);
                }

            }
            #endregion

            #region Coupler Devices on Dali-Bus
            if(   this.actualApplication.applicationOptions.visibleCouplerTree.Text == "visibleAsCoupler"
               || this.actualApplication.applicationOptions.visibleCouplerTree.Text == "visibleAsInputAndCoupler"
               )
            {
                // This mirrors the input region: in the combined mode the coupler devices get
                // their own node, and otherwise they go straight under Couplers.
                if (this.actualApplication.applicationOptions.visibleCouplerTree.Text == "visibleAsInputAndCoupler")
                {
                    nodeOthers = new TreeNode(Common.Resource.GetString("IDS_N_ViewDevices"));
                    this.baseTreeControl_Device.AddNode(nodeLogicUnits.Nodes, nodeOthers, null, "selectAppApplication_Option", this.DlgBuildMenuList_Coupler, "CouplerInput");
                    nodeOthers.Expand();
                }
                else
                    nodeOthers = nodeLogicUnits;


                // These coupler branches read the device title container instead of the input
                // container. Only the Gateway branch passes true as the third argument.
                treeControlFixBranch = MakeInputDaliCouplerBranch(this.actualApplication.DeviceTitelContainer, "PushButtonCoupler", false);
                treeControlFixBranch.AddToTreeControl(this.baseTreeControl_Device, nodeOthers.Nodes);

                treeControlFixBranch = MakeInputDaliCouplerBranch(this.actualApplication.DeviceTitelContainer, "SensorCoupler", false);
                treeControlFixBranch.AddToTreeControl(this.baseTreeControl_Device, nodeOthers.Nodes);

                treeControlFixBranch = MakeInputDaliCouplerBranch(this.actualApplication.DeviceTitelContainer, "Gateway", true);
                treeControlFixBranch.AddToTreeControl(this.baseTreeControl_Device, nodeOthers.Nodes);
            }
            #endregion

            #region KNX
            //KNX
            if (this.actualApplication.applicationOptions.visibleKnx.Wert)
			{
				// The KNX root is added at the top level only when the option is on. Its text is a
				// literal rather than a resource string.
				nodeLogicUnits = new TreeNode("KNX");
                this.baseTreeControl_Device.AddNode(this.baseTreeControl_Device.TreeView.Nodes, nodeLogicUnits, null, "selectAppApplication_Knx", this.DlgBuildMenuList_Knx, "KNX_logo32");
				nodeLogicUnits.Expand();

				if(true)
				{	//KNX Eingänge
					// The KNX input branch is built without a node constructor.
					// DlgFilter_KnxContainer_Input decides which elements of the shared input
					// container appear. It is attached by passing the KNX TreeNode itself rather
					// than its Nodes collection.
					treeControlFixBranch						= new TreeControlFixBranch(this.actualApplication.inputContainer, true, false, null);
					treeControlFixBranch.tag					= "KnxBaos";
					treeControlFixBranch.dlgFilter				= this.DlgFilter_KnxContainer_Input;
					treeControlFixBranch.containerImageKey		= "KNX_In";
					treeControlFixBranch.dlgContainerGetText	= this.DlgGetText_KnxContainer_Input;
					treeControlFixBranch.dlgItemGetText			= this.DlgGetText_Knx_InputOutput;
					treeControlFixBranch.dlgContainerBuildTbCmList		= this.DlgBuildMenuList_AllKnxInput;
					treeControlFixBranch.containerInstanceCreateHelper	= new AppCreateHelper(actualApplication);
					treeControlFixBranch.dlgItemBuildTbCmList	= this.DlgBuildMenuList_KnxInput;
					treeControlFixBranch.AddChangeFilterName("toString");
					treeControlFixBranch.AddChangeFilterName("titel");
					treeControlFixBranch.AddChangeFilterName("titleTemplate");
					treeControlFixBranch.AddChangeFilterName("activated");
					treeControlFixBranch.AddToTreeControl(this.baseTreeControl_Device, nodeLogicUnits);
				}

				if(true)
				{	//KNX Ausgänge
					// The KNX outputs follow the same pattern as the inputs, but on the output
					// container with their own filter, texts and menus. Both lists share
					// DlgGetText_Knx_InputOutput for item text.
					treeControlFixBranch								= new TreeControlFixBranch(this.actualApplication.outputContainer, true, false, null);
					treeControlFixBranch.tag							= "selectAppOutputContainer_Knx";
					treeControlFixBranch.dlgFilter						= this.DlgFilter_KnxContainer_Output;
					treeControlFixBranch.containerImageKey				= "KNX_Out";
					treeControlFixBranch.dlgContainerGetText			= this.DlgGetText_KnxContainer_Output;
					treeControlFixBranch.dlgItemGetText					= this.DlgGetText_Knx_InputOutput;
					treeControlFixBranch.dlgContainerBuildTbCmList		= this.DlgBuildMenuList_AllKnxOutput;
					treeControlFixBranch.containerInstanceCreateHelper	= new AppCreateHelper(actualApplication);
					treeControlFixBranch.dlgItemBuildTbCmList			= this.DlgBuildMenuList_KnxOutput;
					// Funktionen zum Generieren der TreeNodes aktualisieren, wenn folgende Properties und Childroperties geändert wurden.
					treeControlFixBranch.AddChangeFilterName("toString");
					treeControlFixBranch.AddChangeFilterName("titel");
					treeControlFixBranch.AddChangeFilterName("titleTemplate");
					treeControlFixBranch.AddChangeFilterName("activated");
					treeControlFixBranch.AddToTreeControl(this.baseTreeControl_Device, nodeLogicUnits);
				}
			}
			#endregion KNX

			#region Daliunits
			node = new TreeNode(Common.Resource.GetString("IDS_Controller"));
			node.Text = Common.Resource.GetString("IDS_Controller");
            // The controller node is a top-level node associated with the application's DALI unit
            // rather than with the application.
            this.baseTreeControl_Device.AddNode(this.baseTreeControl_Device.TreeView.Nodes, node, null, "selectDaliUnit", this.DlgBuildMenuList_Control, "DALI_PRO_CONT_4_16", null, this.actualApplication.daliUnit);
            node.Expand();

            // The relay branch appears only when at least one AppOutput_Relay element exists. It
            // sets only an item menu builder, and it also refreshes when energySaveRelay changes.
            if (this.actualApplication.outputContainer.GetElementByXmlName("AppOutput_Relay") != null)
            {
                treeControlFixBranch                    = new TreeControlFixBranch(this.actualApplication.outputContainer, true, false);
                treeControlFixBranch.containerImageKey  = "Relay16";
                treeControlFixBranch.dlgContainerGetText= this.GetText_ContainerOutput__Relay;
                treeControlFixBranch.AddShownXmlName("AppOutput_Relay");
                treeControlFixBranch.dlgItemGetText     = this.GetText_ItemOutput_Relay;
                treeControlFixBranch.itemImageKey       = "Relay16";
                treeControlFixBranch.dlgItemBuildTbCmList     = this.DlgBuildMenuList_InternRelais;
                treeControlFixBranch.AddChangeFilterName("energySaveRelay");
                treeControlFixBranch.AddChangeFilterName("toString");
                treeControlFixBranch.AddChangeFilterName("titel");
                treeControlFixBranch.AddToTreeControl(this.baseTreeControl_Device, node.Nodes);
            }

			//ControlEvent
            bool existControlEvent = this.actualApplication.ExistConfigurationToControlEvents();
			// Control events are shown when a configuration for them exists or when the user
			// feature level has the ControlEvents bit. With no configuration and the bit clear,
			// the branch is omitted; an existing configuration keeps the branch visible even when
			// the bit is clear.
			bool visibleControlEvents = (userFeatureLevel&TypeUserFeatureLevel.ControlEvents)!=0;

            if (existControlEvent || visibleControlEvents)
            {
                treeControlFixBranch = new TreeControlFixBranch(this.actualApplication.inputContainer, true, false);
                treeControlFixBranch.containerImageKey = "Events16";
                treeControlFixBranch.dlgContainerGetText = this.GetText_ContainerInput_Events;
                treeControlFixBranch.itemImageKey = "Events16";
                treeControlFixBranch.dlgItemBuildTbCmList = this.DlgBuildMenuList_InputEvents;


                if (existControlEvent || visibleControlEvents)
                {
                    // Lamp failure and emergency light events are always listed in this branch.
                    // The divider, swarm and valuable-data options each add one further input
                    // type.
                    treeControlFixBranch.AddShownXmlName("AppInput_LampFailure");
                    treeControlFixBranch.AddShownXmlName("AppInput_EmergencyLight");
                    if(this.actualApplication.applicationOptions.visibleDivider.Wert)
                        treeControlFixBranch.AddShownXmlName("XML_AppInput_ActionCaseStart");
                    if(this.actualApplication.applicationOptions.visibleSwarm.Wert)
                        treeControlFixBranch.AddShownXmlName("XML_AppInput_SwarmZoneState");
                    if(this.actualApplication.applicationOptions.visibleValuableData.Wert)
                        treeControlFixBranch.AddShownXmlName("AppInput_SceneReservation");
                }
                treeControlFixBranch.AddToTreeControl(this.baseTreeControl_Device, node.Nodes);
            }

            #region State Change events;

            // State change events require both the Evaluation access right and the Iot2 type. If
            // either is missing, no state branch is created.
            if (GlobalAccessValue.CheckAccess(Common.AccessRight.Evaluation) && this.actualApplication.DaliProType == TypeFilterDaliPro.Iot2)
            {
                // DlgNodeConstructor_StateVariable builds the item nodes, and
                // DlgFilter_StateContainer_Input decides which inputs count as state events.
                treeControlFixBranch = new TreeControlFixBranch(this.actualApplication.inputContainer, true, false, this.DlgNodeConstructor_StateVariable);
                treeControlFixBranch.dlgFilter         = this.DlgFilter_StateContainer_Input;
                treeControlFixBranch.containerImageKey = "Events16";
                treeControlFixBranch.dlgContainerGetText = this.DlgGetText_StateContainer_Input;
                treeControlFixBranch.dlgContainerBuildTbCmList = this.DlgBuildMenuList_AllStateInput;
                treeControlFixBranch.containerInstanceCreateHelper = new AppCreateHelper(actualApplication);
                treeControlFixBranch.dlgItemBuildTbCmList  = this.DlgBuildMenuList_StateInput;
                treeControlFixBranch.AddChangeFilterName("toString");
                treeControlFixBranch.AddChangeFilterName("titel");
                treeControlFixBranch.AddChangeFilterName("activated");
                treeControlFixBranch.AddToTreeControl(this.baseTreeControl_Device, node.Nodes);
            }

            #endregion State Change events;
            #endregion Daliunits


            /************************************************************************************/
            /* Erweiterte Funktionen                                                            */
            /************************************************************************************/

            //WeitereFunktionen

            node = new TreeNode(Common.Resource.GetString("IDS_L_AdvancedFeatures"));
			node.Text = Common.Resource.GetString("IDS_L_AdvancedFeatures");
            // The advanced features root is added with no tag and no associated object, passed as
            // nulls. It only groups the sections that follow.
            this.baseTreeControl_Device.AddNode(this.baseTreeControl_Device.TreeView.Nodes, node, null, null, this.DlgBuildMenuList_Extended, "DALI_PRO_CONT_4_16", null, null);
            node.Expand();

			#region Uhr
			// visibleClock requires both the RTC option and RTC support on the DALI unit. The
			// effects section reuses it to decide on the daylight simulation node.
			bool visibleClock = false;
			//Uhreingang
			if(this.actualApplication.applicationOptions.visibleRtc.Wert && this.actualApplication.DaliUnitRtcSupport)
				visibleClock = true;

			if(visibleClock == true)
			{
				nodeOthers							= new TreeNode(Common.Resource.GetString("IDS_RTC"));
				// The clock node's image keys are set on the TreeNode directly, because AddNode
				// receives null for its image key here.
				nodeOthers.ImageKey = "Clock_16";
				nodeOthers.SelectedImageKey = "Clock_16";
				this.baseTreeControl_Device.AddNode(node.Nodes, nodeOthers, null, "selectAppApplication_Rtc", this.DlgBuildMenuList_RTC, null);
                nodeOthers.Expand();


				if(true)
				{	//Rtc-Events Input
					// The clock event branch shows only AppInput_ClockEvent elements and uses the
					// same string as its tag.
					treeControlFixBranch								= new TreeControlFixBranch(this.actualApplication.inputContainer, true, false);
					treeControlFixBranch.tag							= "AppInput_ClockEvent";
					treeControlFixBranch.containerImageKey				= "ClockEvent";
					treeControlFixBranch.dlgContainerGetText			= this.GetText_ContainerInput_SingleType;
                    treeControlFixBranch.AddShownXmlName("AppInput_ClockEvent");
                    
					treeControlFixBranch.dlgContainerBuildTbCmList		= this.DlgBuildMenuList_RTC;
					treeControlFixBranch.dlgItemBuildTbCmList			= this.DlgBuildMenuList_RTCSingle;
					treeControlFixBranch.AddChangeFilterName("toString");
					treeControlFixBranch.AddChangeFilterName("titel");
					treeControlFixBranch.AddChangeFilterName("titleTemplate");
					treeControlFixBranch.AddToTreeControl(this.baseTreeControl_Device, nodeOthers.Nodes);
				}

				if(true)
				{	//Rtc-Range Input
					// One range branch lists three input types together: clock ranges,
					// clock-to-date ranges and date ranges. It uses the same RTC menu builders as
					// the event branch.
					treeControlFixBranch								= new TreeControlFixBranch(this.actualApplication.inputContainer, true, false);
					treeControlFixBranch.tag							= "AppInput_ClockRange";
					treeControlFixBranch.containerImageKey				= "ClockSwitch";
					treeControlFixBranch.dlgContainerGetText			= this.GetText_ContainerInput_SingleType;
                    treeControlFixBranch.AddShownXmlName("AppInput_ClockRange");
                    treeControlFixBranch.AddShownXmlName("AppInput_Clock2DateRange");
					treeControlFixBranch.AddShownXmlName("AppInput_DateRange");
					treeControlFixBranch.dlgContainerBuildTbCmList		= this.DlgBuildMenuList_RTC;
					treeControlFixBranch.dlgItemBuildTbCmList			= this.DlgBuildMenuList_RTCSingle;
					treeControlFixBranch.AddChangeFilterName("toString");
					treeControlFixBranch.AddChangeFilterName("titel");
					treeControlFixBranch.AddChangeFilterName("titleTemplate");
					treeControlFixBranch.AddToTreeControl(this.baseTreeControl_Device, nodeOthers.Nodes);
				}
			}
			#endregion Uhr

            #region LAN-Kommunikation verbunden
            // The LAN network node is associated with the DALI unit and holds separate Inputs and
            // Outputs child nodes.
            if (this.actualApplication.applicationOptions.visibleLanNet.Wert)
            {
                nodeOthers = new TreeNode(Common.Resource.GetString("IDS_L_Lan_Ne"));
                this.baseTreeControl_Device.AddNode(node.Nodes, nodeOthers, null, "selectDaliUnit_Lan", this.DlgBuildMenuList_RemoteNet, "Button_Lan1", null, this.actualApplication.daliUnit);
                nodeOthers.Expand();


                if (true)
                {
                    var nodeInputs = new TreeNode(Common.Resource.GetString("IDS_L_Lan_Inputs"));
                    this.baseTreeControl_Device.AddNode(nodeOthers.Nodes, nodeInputs, null, "selectAppApplication_Option", this.DlgBuildMenuList_AllRemoteInput_Net, "Units16");
                    nodeInputs.Expand();

                    // Button, switch and PIR receivers are always listed. Leading level needs the
                    // Evaluation right, and state needs the Developer right. Each branch comes
                    // from MakeRemoteInputBranch with true as the third argument.
                    treeControlFixBranch = MakeRemoteInputBranch(this.actualApplication, "AppInput_UdpButton", true);
                    treeControlFixBranch.AddToTreeControl(this.baseTreeControl_Device, nodeInputs.Nodes);
					
					treeControlFixBranch = MakeRemoteInputBranch(this.actualApplication, "AppInput_UdpSwitch", true);
					treeControlFixBranch.AddToTreeControl(this.baseTreeControl_Device, nodeInputs.Nodes);
										
					treeControlFixBranch = MakeRemoteInputBranch(this.actualApplication, "AppInput_UdpPir", true);
					treeControlFixBranch.AddToTreeControl(this.baseTreeControl_Device, nodeInputs.Nodes);

                    if (GlobalAccessValue.CheckAccess(Common.AccessRight.Evaluation))
                    {
                        treeControlFixBranch = MakeRemoteInputBranch(this.actualApplication, "AppInput_UdpLeadingLevel", true);
                        treeControlFixBranch.AddToTreeControl(this.baseTreeControl_Device, nodeInputs.Nodes);
                    }

                    if (GlobalAccessValue.CheckAccess(Common.AccessRight.Developer))
                    {
                        treeControlFixBranch = MakeRemoteInputBranch(this.actualApplication, "AppInput_UdpState", true);
						treeControlFixBranch.AddToTreeControl(this.baseTreeControl_Device, nodeInputs.Nodes);
					}
				}

				if(true)
				{
                    var nodeOutputs = new TreeNode(Common.Resource.GetString("IDS_L_Lan_Outputs"));
                    this.baseTreeControl_Device.AddNode(nodeOthers.Nodes, nodeOutputs, null, "selectAppApplication_Option", this.DlgBuildMenuList_AllRemoteOutputSender, "Units16");
                    nodeOutputs.Expand();

					userFeatureLevel	= (TypeUserFeatureLevel)Options.GetOptionUInt32("userFeatureLevel");

					// The sender branches follow the same pattern as the inputs: button, switch
					// and PIR always, light level with Evaluation and state with Developer.
					treeControlFixBranch = MakeRemoteOutputBranch(this.actualApplication, "AppOutput_UdpSenderButton");
					treeControlFixBranch.AddToTreeControl(this.baseTreeControl_Device, nodeOutputs.Nodes);
					
					treeControlFixBranch = MakeRemoteOutputBranch(this.actualApplication, "AppOutput_UdpSenderSwitch");
					treeControlFixBranch.AddToTreeControl(this.baseTreeControl_Device, nodeOutputs.Nodes);
										
					treeControlFixBranch = MakeRemoteOutputBranch(this.actualApplication, "AppOutput_UdpSenderPir");
					treeControlFixBranch.AddToTreeControl(this.baseTreeControl_Device, nodeOutputs.Nodes);
										
                    if (GlobalAccessValue.CheckAccess(Common.AccessRight.Evaluation))
					{
						treeControlFixBranch = MakeRemoteOutputBranch(this.actualApplication, "AppOutput_UdpSenderLightLevel");
						treeControlFixBranch.AddToTreeControl(this.baseTreeControl_Device, nodeOutputs.Nodes);
					}

                    if (GlobalAccessValue.CheckAccess(Common.AccessRight.Developer))
					{
						treeControlFixBranch = MakeRemoteOutputBranch(this.actualApplication, "AppOutput_UdpSenderState");
						treeControlFixBranch.AddToTreeControl(this.baseTreeControl_Device, nodeOutputs.Nodes);
					}
				}
			}
			#endregion LAN-Kommunikation verbunden

			// The app-to-app node carries the application as its associated object. It holds two
			// branches, one for views and one for access data, and both are attached by passing
			// the TreeNode itself.
			if(this.actualApplication.applicationOptions.visibleLan.Wert)
			{
				#region LAN-Kommunikation App
				var nodeAppToApp = new TreeNode(Common.Resource.GetString("IDS_L_Lan_App"));
				this.baseTreeControl_Device.AddNode(node.Nodes, nodeAppToApp, null, "selectAppApplication_App", this.DlgBuildMenuList_RemoteApp, "LanApp", null, this.actualApplication);
				nodeAppToApp.Expand();

				if(true)
				{	// Sichten der DeviceInfos
	                // The view branch reads lanAppViewContainer and is the only branch here
	                // constructed with true as its third argument. Its nodes are built by
	                // DlgNodeConstructor_LanAppView.
	                treeControlFixBranch = new TreeControlFixBranch(this.actualApplication.lanAppViewContainer, true, true, this.DlgNodeConstructor_LanAppView);
					treeControlFixBranch.containerImageKey		= "NewGroupUnused";
					treeControlFixBranch.dlgContainerGetText	= this.DlgGetText_AppLanAppViewContainer;
					treeControlFixBranch.dlgContainerBuildTbCmList	= this.DlgBuildMenuList_AppLanAppViewContainer;
					treeControlFixBranch.itemImageKey			= "map16_3";
					treeControlFixBranch.dlgItemBuildTbCmList	= this.DlgBuildMenuList_AppLanAppView;
					treeControlFixBranch.AddChangeFilterName("toString");
					treeControlFixBranch.AddChangeFilterName("titel");
					treeControlFixBranch.AddChangeFilterName("titleTemplate");
					treeControlFixBranch.AddToTreeControl(this.baseTreeControl_Device, nodeAppToApp);
				}
				#endregion Lan-App-Kommunikation

				#region LAN-Daten

	            // The access data branch reads lanAccessContainer.
	            // Filter_AppLanAccessDataContainer decides which entries appear, each shown with
	            // the SinglePerson image.
	            treeControlFixBranch = new TreeControlFixBranch(this.actualApplication.lanAccessContainer, true, false, null);
				treeControlFixBranch.containerImageKey			= "AboutImg";
				treeControlFixBranch.dlgFilter					= this.Filter_AppLanAccessDataContainer;
				treeControlFixBranch.dlgContainerGetText		= this.DlgGetText_AppLanAccessDataContainer;
				treeControlFixBranch.dlgContainerBuildTbCmList	= this.DlgBuildMenuList_AppLanAccessDataContainer;
				treeControlFixBranch.containerInstanceCreateHelper	= new AppCreateHelper(this.actualApplication);
				treeControlFixBranch.itemImageKey				= "SinglePerson";
				treeControlFixBranch.dlgItemBuildTbCmList		= this.DlgBuildMenuList_AppLanAccessData;
				treeControlFixBranch.AddChangeFilterName("toString");
				treeControlFixBranch.AddChangeFilterName("titel");
	            treeControlFixBranch.AddToTreeControl(this.baseTreeControl_Device, nodeAppToApp);

				#endregion LAN-Daten
			}

			//Mastereingänge
			bool visibleExpertIII = GlobalAccessValue.CheckAccess(Common.AccessRight.ExpertIII);
			bool existLeadingLevel = false;
			if(this.actualApplication.inputContainer.GetElementByXmlName("AppInput_LeadingLevel") != null)
				existLeadingLevel = true;

			// Leading level inputs are shown when such an input already exists, or when the user
			// has the ExpertIII right and the LeadingLevel feature bit. For example, ExpertIII
			// with the bit clear and no existing element hides the branch.
			if(existLeadingLevel || (visibleExpertIII && (userFeatureLevel&TypeUserFeatureLevel.LeadingLevel)!=0))
			{	//Mastereingänge
				treeControlFixBranch = new TreeControlFixBranch(this.actualApplication.inputContainer, true, false);
				treeControlFixBranch.containerImageKey = "TreeCode";
				treeControlFixBranch.dlgContainerGetText = this.GetText_ContainerInput_SingleType;
				treeControlFixBranch.containerImageKey = "LevelMonitorIntern";
				treeControlFixBranch.tag				= "AppInput_LeadingLevel";
				treeControlFixBranch.dlgContainerBuildTbCmList = this.DlgBuildMenuList_LeadingLevel;
				treeControlFixBranch.dlgItemBuildTbCmList = this.DlgBuildMenuList_LeadingLevelingle;
				// Only AppInput_LeadingLevel elements are shown. The tag carries the same name.
				treeControlFixBranch.AddShownXmlName("AppInput_LeadingLevel");
				treeControlFixBranch.AddToTreeControl(this.baseTreeControl_Device, node.Nodes);
			}

			#region Sequencer
			//Sequencer
            if (this.actualApplication.applicationOptions.visibleSequenzer.Wert)
			{
                // The sequencer branch reads the action container, not the input or output
                // container. It shows only AppAction_Sequencer elements built by
                // DlgNodeConstructor_Sequencer.
                treeControlFixBranch = new TreeControlFixBranch(this.actualApplication.actionContainer, true, false, this.DlgNodeConstructor_Sequencer);
                treeControlFixBranch.containerImageKey = "TreeCode";
                treeControlFixBranch.dlgContainerGetText = this.GetText_Container_Sequencer;
                treeControlFixBranch.AddShownXmlName("AppAction_Sequencer");
                treeControlFixBranch.dlgContainerBuildTbCmList = this.DlgBuildMenuList_Sequencer;
                treeControlFixBranch.dlgItemBuildTbCmList = this.DlgBuildMenuList_SequencerSingle;
                treeControlFixBranch.containerImageKey = "Sequences";
                treeControlFixBranch.itemImageKey = "Sequence";
                treeControlFixBranch.AddToTreeControl(this.baseTreeControl_Device, node.Nodes);
            } 
			#endregion Sequencer

			#region Effects
			bool visibleTunableWhite;
			bool visibleRgb;

			if(this.actualApplication.ExistConfigurationToEffect_TunableWhite())
				visibleTunableWhite = true;
			else
			{
				if(this.actualApplication.applicationOptions.visibleTunableWhite.Wert)
					visibleTunableWhite = (userFeatureLevel&TypeUserFeatureLevel.TunableWhite)!=0;
				else
					visibleTunableWhite = false;
			}

			// RGB is visible when an RGB effect configuration exists, or when the RGB option is on
			// and the Rgb feature bit is set. The option alone, without the bit, hides it unless a
			// configuration exists.
			if(this.actualApplication.ExistConfigurationToEffect_Rgb() || (this.actualApplication.applicationOptions.visibleRgb.Wert && (userFeatureLevel&TypeUserFeatureLevel.Rgb)!=0))
				visibleRgb = true;
			else
				visibleRgb = false;


            // The Effects node is created when the clock is visible, RGB is visible or the
            // Developer bit is set. With only the Developer bit and no fade support, the node is
            // added without children.
            if (visibleClock || visibleRgb || (userFeatureLevel & TypeUserFeatureLevel.Developer) != 0)
            {
                nodeLogicUnits = new TreeNode(Common.Resource.GetString("IDS_L_Effect"));
                this.baseTreeControl_Device.AddNode(node.Nodes, nodeLogicUnits, null, null, null, "AddNoiseEffect");
                nodeLogicUnits.Expand();

                if (visibleClock)
                {
                    // The title comes from resources, but a fixed title replaces it when a DALI
                    // unit is present and its properties report the feature enabled.
                    string titel = Common.Resource.GetString("IDS_N_ActionEffectDayLightSimulation");

					if((this.actualApplication.daliUnit != null)&&(this.actualApplication.daliUnit.daliUnitProperties.IfFeatureEnabled(DaliCommunication.DaliUnitProperties.TypeFeatureEnabled.Biolux)))
						titel = "DRARORIA BIOLUX HCL";
					
                    nodeOthers = new TreeNode(titel);
                    // Each effect node is bound to its input element. If no element of that XML
                    // name exists yet, the element is obtained through GetContainerElement
                    // instead, so the node always carries an element reference.
                    Element daylightSimulationElement = this.actualApplication.inputContainer.GetElementByXmlName("AppInput_EffectDayLightSimulation");
                    if(daylightSimulationElement == null)
                        daylightSimulationElement = this.actualApplication.inputContainer.GetContainerElement("AppInput_EffectDayLightSimulation", false, true);
                    this.baseTreeControl_Device.AddNode(nodeLogicUnits.Nodes, nodeOthers, null, "nothing", this.DlgBuildMenuList_Effect_DaylightSimulation, "Effect_DaylightSimulation", null, daylightSimulationElement);
                }
                if (visibleRgb)
                {
                    nodeOthers = new TreeNode(Common.Resource.GetString("IDS_N_ActionEffectRgb"));
                    Element rgbElement = this.actualApplication.inputContainer.GetElementByXmlName("AppInput_EffectRgb");
                    if (rgbElement == null)
                        rgbElement = this.actualApplication.inputContainer.GetContainerElement("AppInput_EffectRgb", false, true);
                    this.baseTreeControl_Device.AddNode(nodeLogicUnits.Nodes, nodeOthers, null, "nothing", this.DlgBuildMenuList_Effect_ColorSequence, "Effect_RGB", null, rgbElement);
                }
				// The fade effect depends only on the DALI unit reporting EffectFade support, not
				// on any application option or feature bit. The null checks keep a missing unit
				// from being dereferenced.
				if((this.actualApplication != null)&&(this.actualApplication.daliUnit != null)&&(this.actualApplication.daliUnit.CheckIfFeatureSupported(TypeFeatureSupported.EffectFade)))
				{
					nodeOthers = new TreeNode(Common.Resource.GetString("IDS_N_ActionEffectFade"));
					Element fadeElement = this.actualApplication.inputContainer.GetElementByXmlName("AppInput_EffectFade");
					if(fadeElement == null)
						fadeElement = this.actualApplication.inputContainer.GetContainerElement("AppInput_EffectFade", false, true);
					this.baseTreeControl_Device.AddNode(nodeLogicUnits.Nodes, nodeOthers, null, "nothing", this.DlgBuildMenuList_Effect_FadeSequence, "AddNoiseEffect", null, fadeElement);
				}
            }
			#endregion Effects
		}
		/// <summary>
		/// Assigned as dlgItemUpdateLedNode in MakeInputDaliChannelBranch. It receives the item
		/// element, the parent node, the expanded state and the tag.
		/// </summary>
		private void UpdateLedNodeHandler_CouplerSingle(Element element, TreeNode parNode, bool isExpanded, object tag)
		{
			try
			{
			}
			catch { }
		}


		#region MakeInputChannelBranch

		/// <summary>
		/// Builds a branch that shows exactly one input type, given by xmlName, which is also used
		/// as its tag. The branch is returned unattached, so the caller must call AddToTreeControl.
		/// </summary>
		private Common.Controls.TreeControlFixBranch MakeInputDaliChannelBranch(AppApplication appApplication, string xmlName)
        {
            // Unlike most branches in this file, this one is constructed with false as its second
            // argument. The container image key comes from a delegate instead of a fixed key.
            var tcfb = new Common.Controls.TreeControlFixBranch(appApplication.inputContainer, false, false)
            {
				dlgContainerGetImageKey = this.DlgGetImageKey_ContainerInput_Dali,
                dlgContainerGetText = this.GetText_ContainerInput_SingleType,
                tag = xmlName,
                itemTypeNode = Common.Controls.TypeNode.Default,
                dlgItemUpdateLedNode = this.UpdateLedNodeHandler_CouplerSingle,
            };
            tcfb.AddShownXmlName(xmlName);
			tcfb.AddUpdateUnlimitedXmlName("DeviceTitel");
			// Items get the full coupler text, and DlgFilterInput decides which inputs of that
			// type are listed. Separate menu builders serve the container node and the single
			// items.
			tcfb.dlgItemGetText = this.GetText_ItemInput_CouplerFull;
            tcfb.dlgFilter = this.DlgFilterInput;
            tcfb.dlgItemBuildTbCmList = this.DlgBuildMenuList_CouplerInputSingleItem;
            tcfb.dlgContainerBuildTbCmList = this.DlgBuildMenuList_CouplerInputSingle;
            // Both create helpers use the actualApplication field rather than the appApplication
            // parameter. Every call in this file passes that same field, so both refer to the same
            // object.
            tcfb.containerInstanceCreateHelper = new AppCreateHelper(actualApplication);
            tcfb.itemInstanceCreateHelper = new AppCreateHelper(actualApplication);
            tcfb.AddChangeFilterName("toString");
            tcfb.AddChangeFilterName("titel");
            // Along with the shared title properties, the coupler-specific titles and the short
            // address also trigger regeneration of the item text.
            tcfb.AddChangeFilterName("titleCoupler");
            tcfb.AddChangeFilterName("titleTemplate");
            tcfb.AddChangeFilterName("titleTemplateCoupler");
            tcfb.AddChangeFilterName("existing");
            tcfb.AddChangeFilterName("activated");
            tcfb.AddChangeFilterName("preselectPort");
            tcfb.AddChangeFilterName("shortAddress");

            // The caller owns the returned branch and decides where it is attached.
            return tcfb;
        }
        #endregion MakeInputChannelBranch
    }
}
