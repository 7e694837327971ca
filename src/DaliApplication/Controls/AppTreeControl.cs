/*
 * Two tree views, one for rooms and one for devices, share one image list, one suspend flag and
 * one suspend index. TreeRoomChangeApplication clears the room tree and rebuilds it from the
 * current application. It builds either areas holding zones or zones directly under the root,
 * depending on an application option. Node constructor callbacks hang further branches under each
 * node: a zone gets its action cases and its action mappings, and each action case gets its own
 * mappings. Filter callbacks pick which container elements become children, reading the zone and
 * action case from the tag each branch carries.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Common;
using Common.Controls;
using ViewBoxes;

namespace DaliApplication.Controls
{
    public partial class AppTreeControl : UserControl
    {
        private const string locConUdpOutput = "locConUdpOutput";
        private Common.MessageListenerHelper messageListener;
        private Common.StringContainer messageFilterList;
        private const string tagGroupNode = "tagGroupNode";

        /// <summary>
        /// Application the room tree is built from; while it is null, a rebuild leaves the room
        /// tree empty.
        /// </summary>
        private AppApplication actualApplication = null;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private Common.Controls.BaseTreeControl baseTreeControl_Room;
        private Common.Controls.BaseTreeControl baseTreeControl_Device;

        public Common.Controls.BaseTreeControl BaseTreeControl_Room { get { return this.baseTreeControl_Room; } }
        public Common.Controls.BaseTreeControl BaseTreeControl_Device { get { return this.baseTreeControl_Device; } }

        bool suspend = false;
        /// <summary>
        /// Setting forwards the same flag to both trees so they stay in step; the getter returns
        /// the value last set here, not the trees' own fields, which can also be changed through
        /// the public tree properties.
        /// </summary>
        public bool Suspend
        {
            get { return suspend; }
            set
            {
                suspend = value;
                this.baseTreeControl_Room.suspend = value;
                this.baseTreeControl_Device.suspend = value;
            }
        }

        /// <summary>
        /// Write-only: the value is pushed to both trees and not kept here.
        /// </summary>
        public int SuspendIndex
        {
            set
            {
                this.baseTreeControl_Room.suspendIndex = value;
                this.baseTreeControl_Device.suspendIndex = value;
            }
        }

        /// <summary>
        /// Backing delegate for the public event; subscriptions are added to and removed from this
        /// field.
        /// </summary>
        private event UserSelectionChangeEventHandler m_OnTreeSelectionChange;
        public event UserSelectionChangeEventHandler OnTreeSelectionChange
        {
            add { m_OnTreeSelectionChange += value; }
            remove { m_OnTreeSelectionChange -= value; }
        }

        /// <summary>
        /// Any exception from designer setup or image loading is swallowed, so the control is still
        /// constructed; the debug names tell the two trees apart.
        /// </summary>
        public AppTreeControl()
        {
            try
            {
                InitializeComponent();
                BuildImageList();
                this.baseTreeControl_Room.debugName = "Tree Room";
                this.baseTreeControl_Device.debugName = "Tree Device";
            }
            catch { }
        }

        /// <summary>
        /// Loads each named bitmap into one ImageList keyed by its name, so image keys such as
        /// "Home16" or "map16_3" used by the branches resolve in either tree.
        /// </summary>
        private void BuildImageList()
        {
            try
            {
                ImageList imageList = new ImageList();
                Image image = null;
                foreach (string name in new List<string> { "Transparent16", "UserDraw16", "binary", "binarydiff",
                                        "Blocked16", "BrightnessAndContrastAdjustment", "Button_Network", "Button_PowerOn",
                                        "Clock_16", "Coupler16", "DataTable16", "diff_inline_btn", "Encoder16",
                                        "Encoder16_3", "Error16", "Events16", "Group16", "Groups16_1", "Home16",
                                        "LedBlack16", "LedBlack16", "Ledblue16", "Ledlightgray16", "Ledgreen16",
                                        "Ledlightblue16", "Ledlightgreen16", "Ledorange16", "Ledpurple16", "Ledred16",
                                        "Ledyellow16", "Area", "map16_3", "ok16", "Relay16", "Room16",
                                        "SeriousWarning16", "Sensor16_1", "Switch16", "Sun16", "TreeCode",
                                        "TreeLeaf", "TreeRoot", "Units16", "Warning16", "XSDSchema_GraphTopToBtm",
                                        "XSDSchema_GraphTopToBtm2", "ZoomBlurEffect", "Button16","Leddarkgray16","AboutImg",
                                        "Button_Lan1","LevelMonitor","LevelMonitorIntern","SinglePerson","ClockEvent",
                                        "ClockSwitch","ActionMapping","Button_Copy2","RemoteConnect","RemoteConnectExtern",
                                        "DALI_PRO_CONT_4_16","LanImport","LanTest","KNX_logo32",
                                        "KNX_In","KNX_Out", "AddNoiseEffect", "Effect_RGB", "Effect_DaylightSimulation","Button_Config",
                                        "SliderLevel","SliderRgb","SliderTunableWhite","LanApp", "CouplerInput",
                                        "SingleInput","Sequence","Sequences","SetInactive","SettingsIcon","NewGroupUnused",
                                        "DividingWall_On", "Object1"} )
                {
                    // The inner try means a bitmap that fails to load skips only its own key, and
                    // the rest of the list is still filled.
                    try
                    {
                        image = Resource.GetBitmap(name, "LibrarySyrovio");
                        imageList.Images.Add(name, image);
                    }
                    catch { }
                }
                // Both trees get the same list instance rather than a copy each.
                this.baseTreeControl_Room.ImageList = imageList;
                this.baseTreeControl_Device.ImageList = imageList;
            }
            catch { }
        }

        /// <summary>
        /// Rebuilds the room tree from scratch; the zone nodes below are built by
        /// DlgNodeConstructor_Zone in both layouts, so they get the same sub-branches either way.
        /// </summary>
        private void TreeRoomChangeApplication()
        {
            // Clearing first keeps a repeated call from adding a second root branch beside the old
            // one.
            this.baseTreeControl_Room.RemoveAllBranches();
            if (this.actualApplication != null)
            {
                TreeControlFixBranch branch = null;
                // When the option is set, the root lists areas and zones sit one level lower under
                // each area; otherwise zones are listed directly under the root.
                if (this.actualApplication.applicationOptions.visibleArea.Wert)
                {
                    // Runs before the area branch is created, so the branch is built over the area
                    // container as it is after this call.
                    this.actualApplication.CleanRegionArea();
                    branch = new TreeControlFixBranch(this.actualApplication.areaContainer, true, false, new NodeConstructorHandler(DlgNodeConstructor_Area));
                    branch.containerInstanceCreateHelper = new AppCreateHelper(this.actualApplication, null);
                    // The container node and the item nodes get separate menu builders and
                    // separate image keys.
                    branch.dlgContainerBuildTbCmList = new BuildTbCmList(this.DlgBuildMenuList_Areas);
                    branch.containerImageKey = "Home16";
                    branch.dlgItemBuildTbCmList = new BuildTbCmList(this.DlgBuildMenuList_Area);
                    branch.itemImageKey = "Area";
                    branch.AddChangeFilterName("titel");
                    branch.AddChangeFilterName("toString");
                    this.baseTreeControl_Room.AddBranch(branch);
                }
                else
                {
                    // Flat layout: the root is the region container itself, and its zone items use
                    // the zone menu instead of the zone-in-area menu.
                    branch = new TreeControlFixBranch(this.actualApplication.viewBoxRegionContainer, true, false, new NodeConstructorHandler(DlgNodeConstructor_Zone));
                    branch.containerInstanceCreateHelper = new AppCreateHelper(this.actualApplication, null);
                    branch.dlgContainerBuildTbCmList = new BuildTbCmList(this.DlgBuildMenuList_Zones);
                    branch.containerImageKey = "Home16";
                    branch.dlgItemBuildTbCmList = new BuildTbCmList(this.DlgBuildMenuList_Zone);
                    branch.itemImageKey = "map16_3";
                    branch.AddChangeFilterName("titel");
                    branch.AddChangeFilterName("toString");
                    this.baseTreeControl_Room.AddBranch(branch);
                }
            }
        }

        /// <summary>
        /// Adds under an area node a sub-branch over the area's own children, building each with
        /// the zone constructor; nothing is added if the element is not an Area or no application
        /// is set.
        /// </summary>
        private void DlgNodeConstructor_Area(BaseTreeControl tree, TreeNode node, Element element, object tag)
        {
            Area area = element as Area;
            if (area != null && this.actualApplication != null)
            {
                TreeControlSubBranch branch = new TreeControlSubBranch(area, false, new NodeConstructorHandler(DlgNodeConstructor_Zone));
                branch.AddChangeFilterName("titel");
                branch.AddChangeFilterName("label");
                branch.dlgItemBuildTbCmList = new BuildTbCmList(this.DlgBuildMenuList_ZoneInArea);
                branch.itemImageKey = "map16_3";
                branch.AddToTreeControl(tree, node);
            }
        }

        /// <summary>
        /// Gives each zone node two sub-branches: its action cases, then the action mappings that
        /// belong to the zone without a case.
        /// </summary>
        private void DlgNodeConstructor_Zone(BaseTreeControl tree, TreeNode node, Element element, object tag)
        {
            ViewBoxRegion viewBoxRegion = element as ViewBoxRegion;
            if (viewBoxRegion != null)
            {
                TreeControlSubBranch branch1 = new TreeControlSubBranch(viewBoxRegion, false, new NodeConstructorHandler(DlgNodeConstructor_RegionActionCase));
                branch1.AddChangeFilterName("titel");
                branch1.AddChangeFilterName("titleTemplate");
                branch1.dlgFilter = new FilterHandler(DlgFilter_ActionCase);
                // The region is stored as the tag so DlgNodeConstructor_RegionActionCase receives
                // it alongside each action case.
                branch1.tag = viewBoxRegion;
                branch1.itemImageKey = "DividingWall_On";
                branch1.AddToTreeControl(tree, node);

                // The application is found by walking up from the region by XML name, not from
                // actualApplication; if either lookup fails, only the action-case branch is added.
                ViewBoxRegionContainer viewBoxRegionContainer = viewBoxRegion.UserGetElementByXmlName("ViewBoxRegionContainer") as ViewBoxRegionContainer;
                if (viewBoxRegionContainer != null)
                {
                    AppApplication application = viewBoxRegionContainer.UserGetElementByXmlName("AppApplication") as AppApplication;
                    if (application != null)
                    {
                        TreeControlSubBranch branch2 = new TreeControlSubBranch(application.actionMappingContainer, false);
                        branch2.AddChangeFilterName("titel");
                        branch2.AddChangeFilterName("label");
                        branch2.AddChangeFilterName("titleTemplate");
                        branch2.dlgFilter = new FilterHandler(DlgFilter_ActionMapping);
                        // The region sits at index 0 of the tag, where DlgFilter_ActionMapping
                        // reads it.
                        branch2.tag = new TagDataExpander(viewBoxRegion);
                        branch2.itemImageKey = "ActionMapping";
                        branch2.dlgItemGetText = new GetTextHandler(GetText_ItemActionMapping);
                        branch2.AddToTreeControl(tree, node);
                    }
                }
            }
        }

        /// <summary>
        /// Builds, under an action case node, a branch over all of the application's action
        /// mappings, narrowed to those bound to this case within this zone.
        /// </summary>
        public void DlgNodeConstructor_RegionActionCase(BaseTreeControl tree, TreeNode node, Element element, object tag)
        {
            ViewBoxRegion viewBoxRegion = tag as ViewBoxRegion;
            AppAction_Case actionCase = element as AppAction_Case;
            if (viewBoxRegion != null && actionCase != null)
            {
                ViewBoxRegionContainer viewBoxRegionContainer = viewBoxRegion.UserGetElementByXmlName("ViewBoxRegionContainer") as ViewBoxRegionContainer;
                if (viewBoxRegionContainer != null)
                {
                    AppApplication application = viewBoxRegionContainer.UserGetElementByXmlName("AppApplication") as AppApplication;
                    if (application != null)
                    {
                        TreeControlSubBranch branch = new TreeControlSubBranch(application.actionMappingContainer, false);
                        branch.AddChangeFilterName("titel");
                        branch.AddChangeFilterName("label");
                        branch.dlgFilter = new FilterHandler(DlgFilter_ActionMappingActionCase);
                        // Index 0 holds the region and index 1 the case, the order
                        // DlgFilter_ActionMappingActionCase reads them in.
                        branch.tag = new TagDataExpander(viewBoxRegion, actionCase);
                        branch.itemImageKey = "ActionMapping";
                        branch.dlgItemGetText = new GetTextHandler(GetText_ItemActionMapping);
                        branch.AddToTreeControl(tree, node);
                    }
                }
            }
        }

        /// <summary>
        /// Node text comes from the mapping's label when it is non-empty; for example, a mapping
        /// with an empty label falls back to ToString, and a null element yields an empty string.
        /// </summary>
        public string GetText_ItemActionMapping(Element element, TreeNode node, object tag)
        {
            AppActionMapping actionMapping = element as AppActionMapping;
            if (actionMapping != null && !string.IsNullOrEmpty(actionMapping.label.Text))
            {
                return actionMapping.label.Text;
            }
            if (element != null)
            {
                return element.ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// Keeps only action case elements; the tag is not used.
        /// </summary>
        public bool DlgFilter_ActionCase(Element element, object tag)
        {
            if (element is AppAction_Case)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Shows a mapping directly under a zone only if the zone has no action case at all, the
        /// mapping's PropActionCase is null, and the application reports it as part of the zone. As
        /// soon as a zone has any action case, this filter rejects every mapping, and mappings
        /// appear only under the case nodes.
        /// </summary>
        public bool DlgFilter_ActionMapping(Element element, object tag)
        {
            // If the tag is not a TagDataExpander, the region stays null and is passed on as null.
            ViewBoxRegion viewBoxRegion = null;
            TagDataExpander tde = tag as TagDataExpander;
            if (tde != null)
            {
                viewBoxRegion = tde.Get(0) as ViewBoxRegion;
            }

            bool actionCaseExist = AppAction_Case.ExistActionCaseInElement(viewBoxRegion);
            if (!actionCaseExist)
            {
                // Elements other than action mappings are rejected by the XML name check.
                if (element != null && element.XmlName == "AppActionMapping")
                {
                    AppActionMapping actionMapping = element as AppActionMapping;
                    if (actionMapping.PropActionCase == null)
                    {
                        return AppApplication.IsActionMappingPartOfViewRegion(actionMapping, viewBoxRegion);
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Accepts a mapping when its actionCase equals the case at tag index 1 and the application
        /// reports it as part of the region at tag index 0; any other tag or element yields false.
        /// </summary>
        public bool DlgFilter_ActionMappingActionCase(Element element, object tag)
        {
            TagDataExpander tde = tag as TagDataExpander;
            if (tde != null)
            {
                if (element != null && element.XmlName == "AppActionMapping")
                {
                    AppActionMapping actionMapping = element as AppActionMapping;
                    return (actionMapping.actionCase == tde.Get(1) && AppApplication.IsActionMappingPartOfViewRegion(actionMapping, tde.Get(0) as ViewBoxRegion));
                }
            }
            return false;
        }
    }
}
