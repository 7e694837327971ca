/*
 * Supplies the tree-branch factories and the delegate callbacks (filters, item and container
 * texts, image keys, menu builders, node constructors) that AppTreeControl uses to show an
 * application's couplers, ballast outputs and groups, mix groups, state variables, user profiles,
 * views, LAN and KNX channels and sequencers. The Make… methods configure a TreeControlFixBranch
 * and hand it delegates defined here. Node constructors run for a node and hang a further
 * sub-branch or leaf under it with AddToTreeControl(tree, node). All of them share the control's
 * actualApplication field, which must be set before they run. Some constructors also change the
 * model by adding a missing settings element to the element being shown.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Common;
using Common.Controls;
using DaliCommunication;

namespace DaliApplication.Controls
{
	public partial class AppTreeControl : UserControl
	{

		#region Koppler
		/// <summary>
		/// flagSubCoubler chooses how each item expands: NodeConstructor_WithSubCoupler adds a
		/// nested list of DeviceTitel entries that in turn expand through NodeConstructor_Coupler,
		/// while NodeConstructor_Coupler lists the device's inputs directly. The category becomes
		/// the branch tag, so the filter and text delegates receive it.
		/// </summary>
		private TreeControlFixBranch MakeInputDaliCouplerBranch(Element element, string category, bool flagSubCoubler)
		{
			TreeControlFixBranch fb = null;

			if(flagSubCoubler)
			{
				fb = new TreeControlFixBranch(element, true, false, new NodeConstructorHandler(NodeConstructor_WithSubCoupler));
			}
			else
			{
				fb = new TreeControlFixBranch(element, true, false, new NodeConstructorHandler(NodeConstructor_Coupler));
			}

			fb.dlgFilter = new FilterHandler(DlgCouplerFilter);
			fb.dlgContainerGetText      = new GetTextHandler(GetText_ContainerCoupler);
			fb.containerImageKey = "TreeCode";
			fb.dlgItemGetText           = new GetTextHandler(GetText_Coupler);
			fb.itemImageKey = "Sensor16_1";
			fb.tag = category;
			// Registers the property names for the branch's change filter; the other branches in
			// this file register similar sets, some adding relayIndex, activated or label.
			fb.AddChangeFilterName("toString");
			fb.AddChangeFilterName("titel");
			fb.AddChangeFilterName("titleTemplateCoupler");
			fb.AddChangeFilterName("existing");

			// Both helpers take the actualApplication reference at build time, so a later
			// reassignment of the field does not reach this branch.
			fb.containerInstanceCreateHelper = new AppCreateHelper(actualApplication, null);
			fb.itemInstanceCreateHelper = new AppCreateHelper(actualApplication, null);

			// Single items and the container get separate menu builders.
			fb.dlgItemBuildTbCmList = new BuildTbCmList(DlgBuildMenuList_CouplerDeviceSingle);
			fb.dlgContainerBuildTbCmList = new BuildTbCmList(DlgBuildMenuList_CouplerDevice);

			return fb;
		}
		#endregion

		#region Lampenansicht
		/// <summary>
		/// Walks from an AppOutput_BLGear to its connected DeviceTitel, then to the ControlGear
		/// element found by XML name, and reports the level only when it is valid. Any other
		/// element, a missing link in that chain or an invalid level returns the fixed fallback
		/// text. node and tag are not used.
		/// </summary>
		public string ProvideToolTipHandler(Element element, TreeNode node, object tag)
		{
			AppOutput_BLGear gear = element as AppOutput_BLGear;
			if(gear != null)
			{
				DeviceTitel dt = gear.ConnectDeviceTitel;
				if (dt != null)
				{
					DaliControlGear.ControlGear cg = dt.UserGetElementByXmlName("ControlGear") as DaliControlGear.ControlGear;
					if (cg != null)
					{
						if (cg.level.Valid)
						{
							// The raw level byte goes unchanged to
							// DaliUtil.DimmkurveDaliToPercentString, which produces the percent
							// text.
							byte arc = cg.level.Wert;
							return "Level = " + DaliUtil.DimmkurveDaliToPercentString(arc);
						}
					}
				}
			}

			// Fixed fallback text for every case in which no valid level could be read.
			return "Keine Ahnung";
		}
		#endregion

		#region BL_Kanäle
		#region Output

		/// <summary>
		/// Macht aus "Mixed_Controls" zwei AppOutput_BLGearGroup
		/// 
		/// Ein appOutput_RgbMix-Objekt besteht aus 3 appOutput_BLGear-Objekten.
		/// Diese müssen zu einer einzige Gruppe zusammengefasst werden.
		/// </summary>
		public void DlgNodeConstructor_OutputMixDali(BaseTreeControl tree, TreeNode node, Element element, object tag)
		{
			// The three mix kinds follow the same pattern and differ only in slot count (2 for
			// MiredMix, 3 for RgbMix, 4 for RgbwMix) and in the XML names. For each action found,
			// the group element inside it gets its own fixed branch under node. Example: an RgbMix
			// holding three actions, each with a group, gives three Group16 branches, each listing
			// its AppOutput_BLGear children. A slot without an action or group is skipped, so
			// fewer branches appear.
			Element aktionElement = null;
			Element blGroupElement = null;

			// An element has a single XmlName, so at most one of the three blocks runs; a null
			// element or any other name adds nothing.
			if ((element != null) && (element.XmlName == "AppOutput_MiredMix"))
			{
				for (int iSlot = 0; iSlot < 2; iSlot++)
				{
					// Looks up the action by name and slot index.
					aktionElement = element.GetElementByXmlName("AppAction_MiredMix", iSlot);
					if (aktionElement != null)
					{
						blGroupElement = aktionElement.GetElementByXmlName("AppOutput_BLGroupMiredMix");

						if (blGroupElement != null)
						{
							// The null node constructor means the gear items get no further
							// expansion here. The tag is the group element itself, so the mix menu
							// builders receive the group.
							TreeControlFixBranch fb = new TreeControlFixBranch(blGroupElement, true, false, null)
							{
								tag = blGroupElement,
								dlgItemGetText = new GetTextHandler(GetText_ItemOutput_Dali),
								containerImageKey = "Group16",
								dlgContainerBuildTbCmList = new BuildTbCmList(DlgBuildMenuList_MixGroup),
								dlgItemBuildTbCmList = new BuildTbCmList(DlgBuildMenuList_MixGroupGear)
							};
							// Only AppOutput_BLGear children are shown; relayIndex is added to the
							// usual change names.
							fb.AddShownXmlName("AppOutput_BLGear");
							fb.AddChangeFilterName("toString");
							fb.AddChangeFilterName("titel");
							fb.AddChangeFilterName("titleTemplate");
							fb.AddChangeFilterName("existing");
							fb.AddChangeFilterName("relayIndex");
							fb.AddToTreeControl(tree, node);
						}
					}
				}
			}

			// Same pattern as the MiredMix block, using three slots and the RGB names.
			if ((element != null) && (element.XmlName == "AppOutput_RgbMix"))
			{
				for (int iSlot = 0; iSlot < 3; iSlot++)
				{
					aktionElement = element.GetElementByXmlName("AppAction_RgbMix", iSlot);
					if (aktionElement != null)
					{
						blGroupElement = aktionElement.GetElementByXmlName("AppOutput_BLGroupRgbMix");

						if (blGroupElement != null)
						{
							TreeControlFixBranch fb = new TreeControlFixBranch(blGroupElement, true, false, null)
							{
								tag = blGroupElement,
								dlgItemGetText = new GetTextHandler(GetText_ItemOutput_Dali),
								containerImageKey = "Group16",
								dlgContainerBuildTbCmList = new BuildTbCmList(DlgBuildMenuList_MixGroup),
								dlgItemBuildTbCmList = new BuildTbCmList(DlgBuildMenuList_MixGroupGear)
							};
							fb.AddShownXmlName("AppOutput_BLGear");
							fb.AddChangeFilterName("toString");
							fb.AddChangeFilterName("titel");
							fb.AddChangeFilterName("titleTemplate");
							fb.AddChangeFilterName("existing");
							fb.AddChangeFilterName("relayIndex");
							fb.AddToTreeControl(tree, node);
						}
					}
				}
			}

			// Same pattern again, using four slots and the RGBW names.
			if ((element != null) && (element.XmlName == "AppOutput_RgbwMix"))
			{
				for (int iSlot = 0; iSlot < 4; iSlot++)
				{
					aktionElement = element.GetElementByXmlName("AppAction_RgbwMix", iSlot);
					if (aktionElement != null)
					{
						blGroupElement = aktionElement.GetElementByXmlName("AppOutput_BLGroupRgbwMix");

						if (blGroupElement != null)
						{
							TreeControlFixBranch fb = new TreeControlFixBranch(blGroupElement, true, false, null)
							{
								tag = blGroupElement,
								dlgItemGetText = new GetTextHandler(GetText_ItemOutput_Dali),
								containerImageKey = "Group16",
								dlgContainerBuildTbCmList = new BuildTbCmList(DlgBuildMenuList_MixGroup),
								dlgItemBuildTbCmList = new BuildTbCmList(DlgBuildMenuList_MixGroupGear)
							};
							fb.AddShownXmlName("AppOutput_BLGear");
							fb.AddChangeFilterName("toString");
							fb.AddChangeFilterName("titel");
							fb.AddChangeFilterName("titleTemplate");
							fb.AddChangeFilterName("existing");
							fb.AddChangeFilterName("relayIndex");
							fb.AddToTreeControl(tree, node);
						}
					}
				}
			}
		}
		#endregion

		#region Gruppen
		/// <summary>
		/// Only an AppOutput_BLGroup gets a sub-branch; any other element leaves the node
		/// unchanged.
		/// </summary>
		public void DlgNodeConstructor_OutputDaliGroup(BaseTreeControl tree, TreeNode node, Element element, object tag)
		{
			AppOutput_BLGroup outputGroup = element as AppOutput_BLGroup;
			if (outputGroup != null)
			{
				TreeControlSubBranch sb = new TreeControlSubBranch(outputGroup, false)
				{
					dlgFilter               = new FilterHandler(DlgFilter_BallastInGroup),
					dlgItemGetText            = new GetTextHandler(GetText_ItemOutput_Dali)
				};
				// Registers AppOutput_BLGear for updates; activated is watched here in addition to
				// the common change names.
				sb.AddUpdateUnlimitedXmlName("AppOutput_BLGear");
				sb.AddChangeFilterName("toString");
				sb.AddChangeFilterName("titel");
				sb.AddChangeFilterName("titleTemplate");
				sb.AddChangeFilterName("existing");
				sb.AddChangeFilterName("activated");

				sb.dlgItemBuildTbCmList = new BuildTbCmList(DlgBuildMenuList_GroupGear);
				sb.dlgFilter = new FilterHandler(DlgFilterOutput);
				// Tagging with the group lets the filter and menu delegates tell which group the
				// gear items belong to.
				sb.tag = outputGroup;
				sb.AddToTreeControl(tree, node);
			}
		}
		#endregion
		#endregion

		#region DaliCoupler
		/// <summary>
		/// Follows DeviceTitel → DeviceTitelContainer → AppApplication and lists that application's
		/// inputContainer in a sub-branch. The DeviceTitel is passed as tag, so the input filter
		/// and text delegates know which device the list is for. If any link in the chain is
		/// missing, nothing is added.
		/// </summary>
		public void NodeConstructor_Coupler(BaseTreeControl tree, TreeNode node, Element element, object tag)
		{
			DeviceTitel dt = element as DeviceTitel;
			if(dt != null)
			{
				DeviceTitelContainer dtc = element.UserGetElementByXmlName("DeviceTitelContainer") as DeviceTitelContainer;
				if(dtc != null)
				{
					AppApplication aa = dtc.UserGetElementByXmlName("AppApplication") as AppApplication;
					if(aa != null)
					{
						TreeControlSubBranch sb = new TreeControlSubBranch(aa.inputContainer, false)
						{
							dlgFilter = new FilterHandler(DlgCouplerInputFilter),
							tag = dt,
							dlgItemGetText = new GetTextHandler(GetText_ItemInput_Coupler)
						};
						sb.AddChangeFilterName("toString");
						sb.AddChangeFilterName("titel");
						sb.AddChangeFilterName("existing");
						sb.AddToTreeControl(tree, node);
					}
				}
			}
		}

		#region DaliTaster SubCoupler
		/// <summary>
		/// Lists the DeviceTitelContainer below a DeviceTitel. Each entry is expanded by
		/// NodeConstructor_Coupler, which gives the two-level device-then-inputs tree. The tag here
		/// is the fixed string GlassTouch, not the category given to MakeInputDaliCouplerBranch, so
		/// DlgCouplerFilter receives that string at this level.
		/// </summary>
		public void NodeConstructor_WithSubCoupler(BaseTreeControl tree, TreeNode node, Element element, object tag)
		{
			if(element is DeviceTitel)
			{
				DeviceTitelContainer dtc = element.UserGetElementByXmlName("DeviceTitelContainer") as DeviceTitelContainer;
				if(dtc != null)
				{
					TreeControlSubBranch sb = new TreeControlSubBranch(dtc, true, new NodeConstructorHandler(NodeConstructor_Coupler))
					{
						dlgFilter = new FilterHandler(DlgCouplerFilter),
						dlgItemGetText = new GetTextHandler(GetText_Coupler),
						itemImageKey = "Sensor16_1",
						tag = "GlassTouch"
					};
					sb.AddChangeFilterName("toString");
					sb.AddChangeFilterName("titel");
					sb.AddChangeFilterName("existing");
					sb.AddChangeFilterName("activated");
					sb.dlgItemBuildTbCmList = new BuildTbCmList(DlgBuildMenuList_CouplerDeviceSingle);
					sb.AddToTreeControl(tree, node);
				}
			}
		}

		#endregion
		#endregion

		#region Zustandscontainer Inputs
		/// <summary>
		/// Returns true only for an exact XmlName of AppInput_StateVariable; null returns false.
		/// </summary>
		public bool DlgFilter_StateContainer_Input(Element element, object tag)
		{
			if(element != null)
			{
				if(element.XmlName == "AppInput_StateVariable")
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Counts children by type with is, so derived classes are counted too. Example: five
		/// children, two of them state variables, give the resource text followed by " (2)". A
		/// non-container element gives " (0)".
		/// </summary>
		public string DlgGetText_StateContainer_Input(Element element, TreeNode node, object tag)
		{
			int count = 0;

			AppInputContainer aic = element as AppInputContainer;
			if(aic != null)
			{
				for(int iSlot=0; iSlot < aic.Count; iSlot++)
				{
					if(aic.GetElement(iSlot) is AppInput_StateVariable)
					{
						count++;
					}
				}
			}

			return Resource.GetString("IDS_L_StateVariables") + " (" + count.ToString() + ")";
		}

		/// <summary>
		/// Ensures a settings element exists. When none is found, one is obtained from the
		/// application's output container and added to element, so later builds find it directly. A
		/// SettingsIcon leaf is then added. element must not be null, since it is dereferenced
		/// without a check.
		/// </summary>
		public void DlgNodeConstructor_StateVariable(BaseTreeControl tree, TreeNode node, Element element, object tag)
		{
			Element settingsElement = element.GetElementByXmlName("AppOutput_StateVariableControl");
			if(settingsElement == null)
			{
				settingsElement = this.actualApplication.outputContainer.GetContainerElement("AppOutput_StateVariableControl", false, true);
				element.Add(settingsElement);
			}

			new TreeNodeElement(settingsElement, "SettingsIcon").AddToTreeControl(tree, node);
		}
		#endregion

		#region Benutzerprofil
		/// <summary>
		/// verbessert die Beschriftung im TreeView
		/// </summary>
		public string DlgGetText_AppLanAccessDataContainer(Common.Element element, TreeNode node, object tag)
		{
			// Any other element type returns the empty string.
			string text = String.Empty;

			AppLanAccessDataContainer container = element as AppLanAccessDataContainer;
			if(container != null)
			{
				// Shows the container's CountUserItem value in parentheses.
				text = Resource.GetString("IDS_L_Userprofiles") + " (" + container.CountUserItem + ")";
			}

			return text;
		}

		/// <summary>
		/// wenn dieses true liefert, wird das Element abgelehnt
		/// </summary>
		public bool Filter_AppLanAccessDataContainer(Element element, object tag)
		{
			// Returns true only for AppLanAccessData whose index value is 1 or more. Example:
			// index 0 returns false and index 3 returns true; non-access elements return false.
			AppLanAccessData accessData = element as AppLanAccessData;
			if((accessData != null) && (accessData.index.Wert >= 1))
			{
				return true;
			}

			return false;
		}
		#endregion

		#region Ansichten

		/// <summary>
		/// Builds a sub-branch over the view itself and tags it with the view, so the
		/// single-control menu builder knows which view it belongs to.
		/// </summary>
		public void DlgNodeConstructor_LanAppView(BaseTreeControl tree, TreeNode node, Element element, object tag)
		{
			AppLanAppView appLanAppView = element as AppLanAppView;

			if(appLanAppView != null)
			{
				TreeControlSubBranch sb = new TreeControlSubBranch(appLanAppView, true)
				{
					tag = appLanAppView,
					dlgItemBuildTbCmList           = new BuildTbCmList(DlgBuildMenuList_AppViewSingleControl),
					dlgItemGetText					= new GetTextHandler(this.GetText_ItemInputOutput_App)
				};
				sb.AddChangeFilterName("titel");
				sb.AddChangeFilterName("toString");
				sb.AddChangeFilterName("label");
				sb.AddChangeFilterName("titleTemplate");
				sb.AddToTreeControl(tree, node);
			}
		}

		/// <summary>
		/// Uses the container's total Count, unlike the per-type counts elsewhere in this file.
		/// </summary>
		public string DlgGetText_AppLanAppViewContainer(Element element, TreeNode node, object tag)
		{
			string text = String.Empty;

			AppLanAppViewContainer container = element as AppLanAppViewContainer;
			if(container != null)
			{
				text = Resource.GetString("IDS_N_View") + " (" + container.Count + ")";
			}

			return text;
		}
		#endregion

		#region Public Kanäle und LAN-Verbindungen
		/// <summary>
		/// wenn dieses true liefert, wird das Element abgelehnt
		/// </summary>
		public bool Filter_LanPublicContainer_Input(Element element, object tag)
		{
			// Type test, so every class derived from AppInput_Udp also returns true.
			if (element is AppInput_Udp)
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// The label is appended in parentheses only when it differs from the title, and external
		/// inputs are wrapped in square brackets. Example: title "A", label "B", external set gives
		/// "[&lt;full title&gt; (B)]". A non-LAN element gives "??" without brackets, because input
		/// is null.
		/// </summary>
		public string GetText_ConnectedLanInput(Element element, TreeNode node, object tag)
		{
			string text = "??";

			AppLanInput input = element as AppLanInput;
			if (input != null)
			{
				if(input.titel.Text == input.label.Text)
				{
					text = input.TitelFull.Text;
				}
				else
				{
					text = input.TitelFull.Text + " (" + input.label.Text + ")";
				}
			}
			if(input != null && input.external.Wert)
			{
				return "[" + text + "]";
			}
			else
			{
				return text;
			}
		}

		/// <summary>
		/// Hangs the outputs connected to a public input below it, using the connection filter,
		/// text and image-key delegates, and tags the branch with the input for the connection
		/// menu.
		/// </summary>
		public void DlgNodeConstructor_LanPublicInput_Connections(BaseTreeControl tree, TreeNode node, Element element, object tag)
		{
			AppInput appInput = element as AppInput;

			if (appInput != null)
			{
				new TreeControlSubBranch(appInput, false)
				{
					dlgFilter = new FilterHandler(Filter_ConnectedLanOutput),
					dlgItemGetText = new GetTextHandler(GetText_ConnectedLanOutput),
					dlgItemGetImageKey = new GetImageKeyHandler(DlgGetImageKey_AppInput_ConnectionToOutput),
					tag = appInput,

					dlgItemBuildTbCmList = new BuildTbCmList(DlgBuildMenuList_RemoteInputConnection),
				}.AddToTreeControl(tree, node);
			}
		}

		/// <summary>
		/// Exact XmlName comparison with no null check, so element must not be null.
		/// </summary>
		public bool Filter_ConnectedLanOutput(Element element, object tag)
		{
			if(element.XmlName == "LanOutput")
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Same title and label format as GetText_ConnectedLanInput but never bracketed; a
		/// non-AppLanOutput element returns "??".
		/// </summary>
		public string GetText_ConnectedLanOutput(Element element, TreeNode node, object tag)
		{
			AppLanOutput output = element as AppLanOutput;
			if (output != null)
			{
				if(output.titel.Text == output.label.Text)
				{
					return output.TitelFull.Text;
				}
				else
				{
					return output.TitelFull.Text + " (" + output.label.Text + ")";
				}
			}

			return "??";
		}

		/// <summary>
		/// parNet decides whether items get a connections sub-branch and which filter and
		/// container-text delegates apply. xmlName selects the container image key and the single
		/// shown child type. Example: ("AppInput_UdpSwitch", true) gives Switch16, the connections
		/// node constructor and the Net filter and text; an unlisted name keeps the branch's
		/// default image key.
		/// </summary>
		private TreeControlFixBranch MakeRemoteInputBranch(AppApplication appApplication, string xmlName, bool parNet)
		{
			TreeControlFixBranch fb = null;
			if (parNet)
			{
				fb = new TreeControlFixBranch(appApplication.inputContainer, false, false, new NodeConstructorHandler(DlgNodeConstructor_LanPublicInput_Connections));
			}
			else
			{
				fb = new TreeControlFixBranch(appApplication.inputContainer, false, false, null);
			}

			switch (xmlName)
			{
				case "AppInput_UdpButton": fb.containerImageKey = "Button16"; break;
				case "AppInput_UdpSwitch": fb.containerImageKey = "Switch16"; break;
				case "AppInput_UdpPir": fb.containerImageKey = "ZoomBlurEffect"; break;
				case "AppInput_UdpEncoder": fb.containerImageKey = "Encoder16_3"; break;
				case "AppInput_UdpLeadingLevel": fb.containerImageKey = "LevelMonitor"; break;
				case "AppInput_UdpSliderLevel": fb.containerImageKey = "SliderLevel"; break;
				case "AppInput_UdpSliderMired": fb.containerImageKey = "SliderTunableWhite"; break;
				case "AppInput_UdpSliderRgb": fb.containerImageKey = "SliderRgb"; break;
				case "AppInput_RegulationParameter": fb.containerImageKey = "SliderLevel"; break;
				case "AppInput_TimeSlider": fb.containerImageKey = "SliderLevel"; break;
				case "AppInput_UdpState": fb.containerImageKey = "SliderLevel"; break;
			}
			string sNetApp = parNet ? "Net" : "App";
			// The tag bundles the XML name with "Net" or "App", so the shared delegates can tell
			// the two variants apart.
			fb.tag = new TagDataExpander(xmlName, sNetApp);
			fb.itemTypeNode = TypeNode.Led;
			fb.itemTypeNode = Common.Controls.TypeNode.Default;
			// Only children with this exact XML name appear as items.
			fb.AddShownXmlName(xmlName);
			if (parNet)
			{
				fb.dlgFilter = new FilterHandler(DlgFilter_LanInput_Net);
				fb.dlgContainerGetText = new GetTextHandler(GetText_ContainerInput_Remote_Net);
			}
			else
			{
				fb.dlgFilter = new FilterHandler(DlgFilter_LanInput_App);
				fb.dlgContainerGetText = new GetTextHandler(GetText_ContainerInput_Remote_App);
			}

			// Items get the RemoteInput menu and the container gets the RemoteInputSingle menu.
			fb.dlgItemBuildTbCmList = new BuildTbCmList(DlgBuildMenuList_RemoteInput);
			fb.dlgContainerBuildTbCmList = new BuildTbCmList(DlgBuildMenuList_RemoteInputSingle);

			fb.AddChangeFilterName("toString");
			fb.AddChangeFilterName("titel");
			fb.AddChangeFilterName("titleTemplate");
			fb.AddChangeFilterName("existing");
			fb.AddChangeFilterName("activated");
			fb.AddChangeFilterName("label");
			return fb;
		}
		#endregion

		#region Lan Ausgänge Outputs

		/// <summary>
		/// Type test, so every class derived from AppOutput_UdpSender also returns true.
		/// </summary>
		public bool Filter_LanPublicContainer_Output(Element element, object tag)
		{
			if(element is AppOutput_UdpSender)
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// zeigt die Verbindungen zu dieser Ausgabe an
		/// </summary>
		public void DlgNodeConstructor_AppOutputUdp_Connections(BaseTreeControl tree, TreeNode node, Element element, object tag)
		{
			// Mirrors DlgNodeConstructor_LanPublicInput_Connections for the output side, listing
			// the connected LAN inputs with their own image keys and menu.
			AppOutput appOutput = element as AppOutput;

			if(appOutput != null)
			{
				new TreeControlSubBranch(appOutput, false)
				{
					dlgFilter = new FilterHandler(Filter_ConnectedLanInputs),
					dlgItemGetText = new GetTextHandler(GetText_ConnectedLanInput),
					dlgItemGetImageKey = new GetImageKeyHandler(DlgGetImageKey_AppOutput_ConnectionToInput),
					tag = appOutput,

					dlgItemBuildTbCmList = new BuildTbCmList(DlgBuildMenuList_RemoteOutputConnection),
				}.AddToTreeControl(tree, node);
			}
		}

		/// <summary>
		/// Exact XmlName comparison with no null check, so element must not be null.
		/// </summary>
		public bool Filter_ConnectedLanInputs(Element element, object tag)
		{
			if(element.XmlName == "AppLanInput")
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Unlike the input branch, every output item gets the connections node constructor and the
		/// first flag is true. The tag is the plain xmlName string, not a TagDataExpander.
		/// </summary>
		private TreeControlFixBranch MakeRemoteOutputBranch(AppApplication appApplication, string xmlName)
		{
			TreeControlFixBranch fb = null;

			fb = new TreeControlFixBranch(appApplication.outputContainer, true, false, new NodeConstructorHandler(DlgNodeConstructor_AppOutputUdp_Connections));

			switch(xmlName)
			{
				case "AppOutput_UdpSenderButton": fb.containerImageKey = "Button16"; break;
				case "AppOutput_UdpSenderLightLevel": fb.containerImageKey = "LevelMonitor"; break;
				case "AppOutput_UdpSenderSwitch": fb.containerImageKey = "Switch16"; break;
				case "AppOutput_UdpSenderPir": fb.containerImageKey = "ZoomBlurEffect"; break;
				case "AppOutput_UdpSenderSensorValue": fb.containerImageKey = "BrightnessAndContrastAdjustment"; break;
				case "AppOutput_UdpSenderState": fb.containerImageKey = "SliderLevel"; break;
			}
			fb.dlgContainerGetText = new GetTextHandler(GetText_ContainerOutput_Remote);
			fb.tag = xmlName;
			fb.itemTypeNode = TypeNode.Led;
			fb.itemTypeNode = Common.Controls.TypeNode.Default;
			fb.AddShownXmlName(xmlName);
			fb.dlgItemBuildTbCmList = new BuildTbCmList(DlgBuildMenuList_RemoteOutputSender);
			fb.dlgContainerBuildTbCmList = new BuildTbCmList(DlgBuildMenuList_RemoteOutputSingle);
			fb.AddChangeFilterName("toString");
			fb.AddChangeFilterName("titel");
			fb.AddChangeFilterName("existing");
			fb.AddChangeFilterName("activated");
			fb.AddChangeFilterName("label");

			return fb;
		}
		#endregion

		#region Knx Kanäle

		#region Eingänge Inputs
		/// <summary>
		/// Accepts exactly these five XML names; null and any other name return false.
		/// </summary>
		public bool DlgFilter_KnxContainer_Input(Element element, object tag)
		{
			if(element != null)
			{
				if(
				   (element.XmlName == "AppInput_KnxInput")
				|| (element.XmlName == "AppInput_KnxInputPercent")
				|| (element.XmlName == "AppInput_KnxInputScene")
				|| (element.XmlName == "AppInput_KnxInputMotion")
				|| (element.XmlName == "AppInput_KnxInputLightlevel")
				)
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Counts only children that are AppInput_KnxInput by type, including derived classes, so
		/// the number can differ from the set accepted by the XML-name filter above.
		/// </summary>
		public string DlgGetText_KnxContainer_Input(Element element, TreeNode node, object tag)
		{
			int count = 0;

			AppInputContainer aic = element as AppInputContainer;
			if(aic != null)
			{
				for(int iSlot=0; iSlot < aic.Count; iSlot++)
				{
					if(aic.GetElement(iSlot) is AppInput_KnxInput)
					{
						count++;
					}
				}
			}

			return Resource.GetString("IDS_L_KnxInputs") + " (" + count.ToString() + ")";
		}
		#endregion
		#region Ausgänge Outputs
		/// <summary>
		/// Type tests, so derived classes of the four output types are accepted as well.
		/// </summary>
		public bool DlgFilter_KnxContainer_Output(Element element, object tag)
		{
			if(element is AppOutput_KnxLight)
			{
				return true;
			}
			if(element is AppOutput_KnxLightMonitor)
			{
				return true;
			}
			if(element is AppOutput_KnxBlind)
			{
				return true;
			}
			if(element is AppOutput_KnxError)
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// The else-if chain counts each element at most once, even if it matches several of the
		/// types; the types are the same as in DlgFilter_KnxContainer_Output.
		/// </summary>
		public string DlgGetText_KnxContainer_Output(Element element, TreeNode node, object tag)
		{
			int count = 0;

			AppOutputContainer aoc = element as AppOutputContainer;
			if(aoc != null)
			{
				for(int iSlot=0; iSlot < aoc.Count; iSlot++)
				{
					Element el = aoc.GetElement(iSlot);
					if(el is AppOutput_KnxLight)
					{
						count++;
					}
					else if(el is AppOutput_KnxLightMonitor)
					{
						count++;
					}
					else if(el is AppOutput_KnxBlind)
					{
						count++;
					}
					else if(el is AppOutput_KnxError)
					{
						count++;
					}
				}
			}

			return Resource.GetString("IDS_L_KnxOutputs") + " (" + count.ToString() + ")";
		}

		#endregion
		/// <summary>
		/// erzeugt Text Knx-Ein-Ausgabe
		/// </summary>
		public string DlgGetText_Knx_InputOutput(Element element, TreeNode node, object tag)
		{
			// In template-only mode the text is "{regions - template title}", with "___" for a
			// missing part. Example: regions "R1" and no valid template give "{R1 - ___}".
			// Otherwise the element's ToString is used, and an element that is neither an input
			// nor an output gives the empty string.
			System.Text.StringBuilder sb = new System.Text.StringBuilder();

			AppInput appInput = element as AppInput;
			if (appInput != null)
			{
				// The onlyTemplate flag is read on each call, so switching it changes the texts at
				// the next refresh.
				if (this.actualApplication.onlyTemplate.Wert)
				{
					sb.Append("{");

					string aString = appInput.GetConnectedRegionsString(true);
					if(!string.IsNullOrEmpty(aString))
					{
						sb.Append(aString);
					}
					else
					{
						sb.Append("___");
					}

					sb.Append(" - ");
					if (appInput.titleTemplate != null && appInput.titleTemplate.Valid)
					{
						sb.Append(appInput.titleTemplate.Text);
					}
					else
					{
						sb.Append("___");
					}
					sb.Append("}");

					return sb.ToString();
				}
				else
				{
					sb.Append(element.ToString());
				}
			}
			else
			{
				AppOutput appOutput = element as AppOutput;
				if (appOutput != null)
				{
					if (this.actualApplication.onlyTemplate.Wert)
					{
						sb.Append("{");
						// On the output side the regions string is appended without the "___"
						// substitute, so empty regions give "{ - title}".
						sb.Append(appOutput.GetConnectedRegionsString(true));
						sb.Append(" - ");
						if (appOutput.titleTemplate != null && appOutput.titleTemplate.Valid)
						{
							sb.Append(appOutput.titleTemplate.Text);
						}
						else
						{
							sb.Append("___");
						}
						sb.Append("}");

						return sb.ToString();
					}
					else
					{
						sb.Append(element.ToString());
					}
				}
			}
			return sb.ToString();
		}
		#endregion

		#region Sequencer
		/// <summary>
		/// Works like DlgNodeConstructor_StateVariable, but a missing settings element is created
		/// and added to element only when the Experimental access right is granted; without it the
		/// model is left unchanged.
		/// </summary>
		public void DlgNodeConstructor_Sequencer(BaseTreeControl tree, TreeNode node, Element element, object tag)
		{
			Element settingsElement = element.GetElementByXmlName("AppOutput_SequencerControl");
			if(settingsElement == null && GlobalAccessValue.CheckAccess(AccessRight.Experimental))
			{
				settingsElement = this.actualApplication.outputContainer.GetContainerElement("AppOutput_SequencerControl", false, true);
				element.Add(settingsElement);
			}

			new TreeNodeElement(settingsElement, "SettingsIcon").AddToTreeControl(tree, node);
		}

		#endregion

		#region allgemeine Zusatzfunktionen
		/// <summary>
		/// The image key comes from a string tag holding an XML name. A non-string tag or an
		/// unlisted name keeps TreeCode. Any exception is swallowed and the key set so far is
		/// returned.
		/// </summary>
		public string DlgGetImageKey_ContainerInput_Dali(Element element, System.Windows.Forms.TreeNode node, bool isExpanded, object tag)
		{
			string key = "TreeCode";
			try
			{
				string xmlString = tag as string;
				if (xmlString != null)
				{
					switch (xmlString)
					{
						case "AppInput_CouplerButton":
							key = "Button16";
							break;
						case "AppInput_UdpButton":
							key = "Coupler16";
							break;
						case "AppInput_CouplerSwitch":
							key = "Switch16";
							break;
						case "AppInput_CouplerPir":
							key = "ZoomBlurEffect";
							break;
						case "AppInput_CouplerLightSensor":
							key = "BrightnessAndContrastAdjustment";
							break;
						case "AppInput_CouplerEncoder":
							key = "Encoder16_3";
							break;
						case "AppInput_CouplerSlider":
							key = "Encoder16_3";
							break;
					}
				}
			}
			catch
			{
			}
			return key;
		}

		/// <summary>
		/// External connections get RemoteConnectExtern, internal ones RemoteConnect, and a
		/// non-AppLanOutput element gets TreeCode.
		/// </summary>
		public string DlgGetImageKey_AppInput_ConnectionToOutput(Element element, System.Windows.Forms.TreeNode node, bool isExpanded, object tag)
		{
			string key = "TreeCode";
			AppLanOutput output = element as AppLanOutput;
			if(output != null)
			{
				if(output.external.Wert)
				{
					key = "RemoteConnectExtern";
				}
				else
				{
					key = "RemoteConnect";
				}
			}
			return key;
		}

		/// <summary>
		/// Same choice as for connected outputs, applied to AppLanInput.
		/// </summary>
		public string DlgGetImageKey_AppOutput_ConnectionToInput(Element element, System.Windows.Forms.TreeNode node, bool isExpanded, object tag)
		{
			string key = "TreeCode";
			AppLanInput input = element as AppLanInput;
			if(input != null)
			{
				if(input.external.Wert)
				{
					key = "RemoteConnectExtern";
				}
				else
				{
					key = "RemoteConnect";
				}
			}
			return key;
		}

		#region Text Container für Ausgaben
		/// <summary>
		/// Counts the children whose XmlName is exactly AppOutput_BLGear. Example: three gears give
		/// the resource text followed by " (3)". A non-container element still gives " (0)". Any
		/// exception is swallowed, which returns "" if it occurs before the text is built.
		/// </summary>
		public string GetText_ContainerOutput_Dali(Element element, TreeNode node, object tag)
		{
			string text = "";

			try
			{
				int count = 0;

				AppOutputContainer aoc = element as AppOutputContainer;
				if ((aoc != null) && (aoc.container != null))
				{
					for (int iSlot = 0; iSlot < aoc.container.Count; iSlot++)
					{
						if (aoc.GetElement(iSlot).XmlName == "AppOutput_BLGear")
						{
							count++;
						}
					}
				}

				text = Resource.GetString("IDS_N_SingleGears");
				text = text + " (" + count.ToString() + ")";
			}
			catch
			{
			}
			return text;
		}

		/// <summary>
		/// Counts exact AppOutput_BLGroup names by enumerating the inner container, with the same
		/// exception handling as above.
		/// </summary>
		public string GetText_ContainerOutput_Group(Element element, TreeNode node, object tag)
		{
			string text = "";

			try
			{
				int count = 0;

				AppOutputContainer aoc = element as AppOutputContainer;
				if ((aoc != null) && (aoc.container != null))
				{
					foreach (Element el in aoc.container)
					{
						if (el.XmlName == "AppOutput_BLGroup")
						{
							count++;
						}
					}
				}

				text = Resource.GetString("IDS_Groups");
				text = text + " (" + count.ToString() + ")";
			}
			catch
			{
			}
			return text;
		}

		/// <summary>
		/// Counts all three mix kinds together into one number.
		/// </summary>
		public string GetText_ContainerOutput_MixGroup(Element element, TreeNode node, object tag)
		{
			string text = "";

			try
			{
				int count = 0;

				AppOutputContainer aoc = element as AppOutputContainer;
				if ((aoc != null) && (aoc.container != null))
				{
					foreach (Element item in aoc.container)
					{
						switch (item.XmlName)
						{
							case "AppOutput_MiredMix": count++; break;
							case "AppOutput_RgbMix": count++; break;
							case "AppOutput_RgbwMix": count++; break;
						}
					}
				}

				text = Resource.GetString("IDS_L_CombinedGead");
				text = text + " (" + count.ToString() + ")";
			}
			catch
			{
			}
			return text;
		}
		#endregion
		#region Text Items für Ausgaben
		/// <summary>
		/// In template-only mode the text uses the same "{regions - template}" format with "___"
		/// placeholders. In every other case, including a non-AppOutput element, it falls back to
		/// element.Titel.Text.
		/// </summary>
		public string GetText_ItemOutput_Group(Element element, TreeNode node, object tag)
		{
			AppOutput appOutput = element as AppOutput;
			if (appOutput != null && this.actualApplication.onlyTemplate.Wert)
			{
				StringBuilder sb = new StringBuilder();
				sb.Append("{");

				string aString = appOutput.GetConnectedRegionsString(true);
				if (!string.IsNullOrEmpty(aString))
				{
					sb.Append(aString);
				}
				else
				{
					sb.Append("___");
				}

				sb.Append(" - ");
				if (appOutput.titleTemplate != null && appOutput.titleTemplate.Valid)
				{
					sb.Append(appOutput.titleTemplate.Text);
				}
				else
				{
					sb.Append("___");
				}
				sb.Append("}");

				return sb.ToString();
			}
			else
			{
				return element.Titel.Text;
			}
		}

		/// <summary>
		/// Counts AppAction_Sequencer children by exact name; any exception is swallowed and
		/// returns the text built so far.
		/// </summary>
		public string GetText_Container_Sequencer(Element element, TreeNode node, object tag)
		{
			string text = "";

			try
			{
				int count = 0;

				AppActionContainer aao = element as AppActionContainer;
				if ((aao != null) && (aao.container != null))
				{
					for (int iSlot = 0; iSlot < aao.Count; iSlot++)
					{
						if (aao.GetElement(iSlot).XmlName == "AppAction_Sequencer")
						{
							count++;
						}
					}
				}

				text = Resource.GetString("IDS_Sequencer");
				text = text + " (" + count.ToString() + ")";
			}
			catch
			{
			}
			return text;
		}
		#endregion
		#endregion
	}
}
