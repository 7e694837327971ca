/*
 * A dockable properties panel shows the element picked elsewhere in the program in a single
 * PropertyControl. For each broadcast selection type it chooses which element to show, and whether
 * to show the element itself, its container, or both. Many cases also pass a filter delegate that
 * decides by XmlName which child elements appear. Before each message the panel clears the button
 * filter and the item-list handler, so those apply only to the selection that sets them. The last
 * application seen is remembered, so the application view can be restored after a "suspendStop"
 * broadcast.
 */
using System;
using System.Windows.Forms;

using Common;
using Common.Controls;
using RadioButton = System.Windows.Forms.RadioButton;
using DaliCommunication;
using DaliControlGear;
using WeifenLuo.WinFormsUI.Docking;

namespace DaliApplication.Panels
{
    public class Panel_AppProperties : ToolWindow
    {
        #region Felder
        private System.ComponentModel.IContainer components = null;
        private PropertyControl propertyControl;
        /// <summary>
        /// The two radio buttons and their group box are only set up in InitializeComponent. No
        /// handler for them appears in this class.
        /// </summary>
        private RadioButton radioButton_Real;
        private RadioButton radioButton_Changed;
        private GroupBox groupBox1;
        /// <summary>
        /// Updated whenever a case produces a non-null application. It is the element shown again
        /// on "suspendStop".
        /// </summary>
        private AppApplication lastApplicationElement = null;
        #endregion

        #region Initialisierung
        /// <summary>
        /// Any exception from InitializeComponent is swallowed.
        /// </summary>
        public Panel_AppProperties()
        {
            try
            {
                InitializeComponent();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Forwards the layout reset to the property control.
        /// </summary>
        public override void ClearLayout()
        {
            propertyControl.ClearLayout();
        }

        /// <summary>
        /// The broadcast subscription is made only on Load, so earlier messages are missed.
        /// </summary>
        private void PanelProperty_Load(object sender, EventArgs e)
        {
            try
            {
                TabText = Resource.GetString("IDS_Property");
                Text = Resource.GetString("IDS_Property");
                BroadcastMessageCenter.ReceiveEventHandler += new EventHandler(DlgReceiveBroadcastMessage);
            }
            catch
            {
            }
        }
        #endregion

        #region Nachrichtensystem
        /// <summary>
        /// Senders that are not a BroadcastMessage are ignored.
        /// </summary>
        public void DlgReceiveBroadcastMessage(object sender, EventArgs e)
        {
            BroadcastMessage LBroadcastMessage = sender as BroadcastMessage;
            if (LBroadcastMessage != null)
            {
                LBroadcastMessage.InvokeHelper(this, new BroadcastMessageInvokeHandler(DlgBroadcastMessageInvoke), e);
            }
        }

        public void DlgBroadcastMessageInvoke(BroadcastMessage message, EventArgs e)
        {
            Element LElement = null;
            AppApplication LApplicationElement = null;
            AppActionMapping LActionMapping = null;

            // Clearing these first stops a button filter or item list from the previous selection
            // from carrying over. Only "selectDaliUnit" and "selectAppApplication_App" set them
            // again.
            propertyControl.SetPropertyButtonFilter(null);
            propertyControl.SetPropertyGetItemListEventHandler(null);

            switch (message.Type)
            {
                case "selectAppApplication":
                    LApplicationElement = message.Data1 as AppApplication;
                    lastApplicationElement = LApplicationElement;
                    propertyControl.SetElement(LApplicationElement, TypeProperyShow.ElementAndContainer, new PropertyFilterElementEventHandler(DlgPropertyFilter_Application));
                    break;

                case "selectAppApplication_Dali":
                    LApplicationElement = message.Data1 as AppApplication;
                    propertyControl.SetElement(LApplicationElement, TypeProperyShow.ElementAndContainer, new PropertyFilterElementEventHandler(DlgPropertyFilter_Application_Dali));
                    break;

                case "selectAppApplication_Control":
                    LApplicationElement = message.Data1 as AppApplication;
                    propertyControl.SetElement(LApplicationElement, TypeProperyShow.ElementAndContainer, new PropertyFilterElementEventHandler(DlgPropertyFilter_Application_Control));
                    break;

                // The KNX views show only the container. The filter lets through the child named
                // KnxBaos.
                case "selectAppApplication_Knx":
                    LApplicationElement = message.Data1 as AppApplication;
                    propertyControl.SetElement(LApplicationElement, TypeProperyShow.OnlyContainer, new PropertyFilterElementEventHandler(DlgPropertyFilter_Application_Knx));
                    break;
                case "selectAppOutputContainer_Knx":
                    LApplicationElement = message.Data1 as AppApplication;
                    propertyControl.SetElement(LApplicationElement, TypeProperyShow.OnlyContainer, new PropertyFilterElementEventHandler(DlgPropertyFilter_Application_Knx));
                    break;

                case "selectAppApplication_App":
                    LApplicationElement = message.Data1 as AppApplication;
                    // The item-list handler must be set before SetElement so the element is shown
                    // with it. No filter is passed in this case.
                    propertyControl.SetPropertyGetItemListEventHandler(new PropertyGetItemListEventHandler(DlgPropertyGetItemList_Application_App));
                    propertyControl.SetElement(LApplicationElement, TypeProperyShow.OnlyElement, null);
                    break;

                case "selectAppInputContainer":
                    LApplicationElement = message.Data1 as AppApplication;
                    // A Data3 text containing "KnxBaos" switches to the KNX container view. Any
                    // other value uses the DALI filter.
                    if ((message.Data3 is string) && (((string)message.Data3).Contains("KnxBaos") == true))
                    {
                        propertyControl.SetElement(LApplicationElement, TypeProperyShow.OnlyContainer, new PropertyFilterElementEventHandler(DlgPropertyFilter_Application_Knx));
                    }
                    else
                    {
                        propertyControl.SetElement(LApplicationElement, TypeProperyShow.ElementAndContainer, new PropertyFilterElementEventHandler(DlgPropertyFilter_Application_Dali));
                    }
                    break;

                case "selectAppApplication_Option":
                case "selectAppLanAccessDataContainer":
                case "selectAppOutputContainer_Lan":
                case "selectAppOutputContainer":
                case "selectAppOutputContainer_Gear":
                    LApplicationElement = message.Data1 as AppApplication;
                    propertyControl.SetElement(LApplicationElement, TypeProperyShow.ElementAndContainer, new PropertyFilterElementEventHandler(DlgPropertyFilter_Application_Dali));
                    break;

                // A region in Data2 is shown on its own. Otherwise the application is shown as for
                // "selectAppApplication". LApplicationElement is set in both branches, so the
                // remembered application updates either way.
                case "selectViewBoxRegion":
                    LApplicationElement = message.Data1 as AppApplication;
                    ViewBoxes.ViewBoxRegion LViewBoxRegion = message.Data2 as ViewBoxes.ViewBoxRegion;
                    if (LViewBoxRegion != null)
                    {
                        propertyControl.SetElement(LViewBoxRegion, TypeProperyShow.OnlyElement, null);
                    }
                    else
                    {
                        LApplicationElement = message.Data1 as AppApplication;
                        propertyControl.SetElement(LApplicationElement, TypeProperyShow.ElementAndContainer, new PropertyFilterElementEventHandler(DlgPropertyFilter_Application));
                    }
                    break;

                case "selectArea":
                    LElement = message.Data2 as Element;
                    propertyControl.SetElement(LElement, TypeProperyShow.OnlyElement, null);
                    break;

                case "selectAppAction":
                    LElement = message.Data2 as Element;
                    propertyControl.SetElement(LElement, TypeProperyShow.OnlyElement, null);
                    break;

                case "selectAppOutput":
                    LElement = message.Data2 as Element;
                    propertyControl.SetElement(LElement, TypeProperyShow.OnlyElement, null);
                    break;

                case "selectAppInput":
                    LElement = message.Data2 as Element;
                    propertyControl.SetElement(LElement, TypeProperyShow.OnlyElement, new PropertyFilterElementEventHandler(DlgPropertyFilterForAction));
                    break;

                // Template-only applications show the mapping together with its container; all
                // others show only the container. Because LApplicationElement is set, the
                // remembered application also updates here.
                case "selectActionMapping":
                    LElement = message.Data2 as Element;
                    LApplicationElement = message.Data1 as AppApplication;
                    if ((LApplicationElement != null) && (LApplicationElement.onlyTemplate.Wert == true))
                    {
                        propertyControl.SetElement(LElement, TypeProperyShow.ElementAndContainer, null);
                    }
                    else
                    {
                        propertyControl.SetElement(LElement, TypeProperyShow.OnlyContainer, null);
                    }
                    break;

                // Data3, when it is a string, becomes an exact XmlName filter passed to SetElement
                // together with the value 1. Otherwise the filter stays null.
                case "selectActionMappingActionDesignInput":
                    LElement = message.Data2 as Element;

                    ElementFilter_XmlName LElementfilter_XmlName = null;
                    if (message.Data3 is string)
                    {
                        try
                        {
                            string LName = message.Data3 as string;
                            if (LName != null)
                            {
                                LElementfilter_XmlName = new ElementFilter_XmlName(LName);
                            }
                        }
                        catch
                        {
                        }
                    }
                    propertyControl.SetElement(LElement, TypeProperyShow.OnlyContainer, null, LElementfilter_XmlName, 1);
                    break;

                case "selectActionMappingActionDesignOutput":
                    LElement = message.Data2 as Element;

                    // Looks for an element named AppActionMapping through GetElementByXmlName on
                    // the selected element. When one is found, its action is shown under a
                    // temporary resource caption instead of the element itself.
                    LActionMapping = LElement.GetElementByXmlName("AppActionMapping") as AppActionMapping;
                    if (LActionMapping != null)
                    {
                        AppAction LActionPrepare = LActionMapping.PropAction;
                        propertyControl.SetElement(LActionPrepare, TypeProperyShow.OnlyContainer, null);

                        propertyControl.PropTemporaryPropertyControlText = Resource.GetString("IDS_N_OutputDevice");
                    }
                    else
                    {
                        propertyControl.SetElement(LElement, TypeProperyShow.OnlyContainer, null);
                    }
                    break;

                case "selectAppDeviceTitel":
                    LElement = message.Data2 as Element;
                    propertyControl.SetElement(LElement, TypeProperyShow.OnlyElement, null);
                    break;

                case "selectAppLanAccessData":
                case "selectAppLanInput":
                case "selectAppLanOutput":
                case "selectAppLanAppView":
                    LElement = message.Data2 as Element;
                    propertyControl.SetElement(LElement, TypeProperyShow.OnlyElement, null);
                    break;

                case "selectControlGear":
                    LElement = message.Data2 as Element;
                    propertyControl.SetElement(LElement, TypeProperyShow.OnlyElement, null);
                    break;

                // Container selections use the longer SetElement overload with the extra values 3
                // and true.
                case "selectControlGearContainer":
                case "selectControlGearContainerPort":
                    LElement = message.Data2 as Element;
                    propertyControl.SetElement(LElement, TypeProperyShow.OnlyElement, null, null, 3, true);
                    break;

                // The only case that sets a button filter. It is combined with the
                // online-dependent child filter.
                case "selectDaliUnit":
                    propertyControl.SetElement(message.Data1 as Element, TypeProperyShow.ElementAndContainer, new PropertyFilterElementEventHandler(DlgPropertyFilter_DaliUnit));
                    propertyControl.SetPropertyButtonFilter(new PropertyGetButtonFilterEventHandler(DlgPropertyGetButtonFilter_DaliUnit));
                    break;

                case "selectDaliUnit_Lan":
                    propertyControl.SetElement(message.Data1 as Element, TypeProperyShow.OnlyContainer, new PropertyFilterElementEventHandler(DlgPropertyFilter_DaliUnit_Lan));
                    break;

                case "suspendStart":
                    // Only raises the control's suspend flag. The displayed element stays
                    // unchanged.
                    propertyControl.suspend = true;
                    break;

                case "suspendStop":
                    // The index is stored before suspend is cleared. The last remembered
                    // application is then shown again with the application filter, which may be
                    // null if none has been seen yet.
                    propertyControl.suspendIndex = message.Data1_Int;
                    propertyControl.suspend = false;
                    LApplicationElement = lastApplicationElement;
                    propertyControl.SetElement(LApplicationElement, TypeProperyShow.ElementAndContainer, new PropertyFilterElementEventHandler(DlgPropertyFilter_Application));
                    break;

                // These message types deliberately keep the current display. Only message types
                // not listed at all fall to the default case and clear the view.
                case "selectScene":
                    break;

                case "actualDaliUnit":
                    break;

                case "actualAppApplication":
                    break;

                case "actualAppApplicationContainer":
                    break;

                case "globalAccessValueChange":
                    break;

                default:
                    propertyControl.SetElement(null, TypeProperyShow.OnlyElement, null);
                    break;
            }

            // Cases that leave LApplicationElement null keep the previous remembered application.
            if (LApplicationElement != null)
            {
                lastApplicationElement = LApplicationElement;
            }
        }

        /// <summary>
        /// Returns 1 for a child named DaliUnitProfessional_2P and 0 for anything else, including
        /// null.
        /// </summary>
        private UInt32 DlgPropertyGetButtonFilter_DaliUnit(Element parActualElement, Element parElement)
        {
            if (parElement != null && parElement.XmlName == "DaliUnitProfessional_2P")
            {
                return 1;
            }

            return 0;
        }

        /// <summary>
        /// Lets through only the default parameter and application option children. The DALI
        /// variant below applies the same rule.
        /// </summary>
        private bool DlgPropertyFilter_Application(Element parActualElement, Element parElement)
        {
            if (parElement != null)
            {
                string LName = parElement.XmlName;
                if ((LName == "AppDefaultParameter")
                || (LName == "AppApplicationOptions")
                   )
                {
                    return true;
                }
            }
            return false;
        }

        private bool DlgPropertyFilter_Application_Dali(Element parActualElement, Element parElement)
        {
            if (parElement != null)
            {
                string LName = parElement.XmlName;
                if ((LName == "AppDefaultParameter")
                || (LName == "AppApplicationOptions")
                   )
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Lets through only the application options child. The Option variant below applies the
        /// same rule.
        /// </summary>
        private bool DlgPropertyFilter_Application_Control(Element parActualElement, Element parElement)
        {
            if (parElement != null)
            {
                string LName = parElement.XmlName;
                if ((LName == "AppApplicationOptions")
                   )
                {
                    return true;
                }
            }
            return false;
        }

        private bool DlgPropertyFilter_Application_Knx(Element parActualElement, Element parElement)
        {
            if (parElement != null)
            {
                string LName = parElement.XmlName;
                if ((LName == "KnxBaos")
                   )
                {
                    return true;
                }
            }
            return false;
        }

        private bool DlgPropertyFilter_Application_Option(Element parActualElement, Element parElement)
        {
            if (parElement != null)
            {
                string LName = parElement.XmlName;
                if ((LName == "AppApplicationOptions")
                   )
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Accepts AppAction and any type derived from it; null fails the type test.
        /// </summary>
        private bool DlgPropertyFilterForAction(Element parActualElement, Element parElement)
        {
            if (parElement is AppAction)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The child names ControlGear201 to ControlGear209 map to device types 0 to 8, so for
        /// example ControlGear204 is shown only if ExistDeviceType(3) is true. Memory bank and
        /// relationship children are always shown. Without a ControlGear as the current element,
        /// nothing is shown.
        /// </summary>
        private bool DlgPropertyFilterForControlGear(Element parActualElement, Element parElement)
        {
            ControlGear LControlGear = parActualElement as ControlGear;
            if (LControlGear != null && parElement != null)
            {
                switch (parElement.XmlName)
                {
                    case "ControlGear201":
                        return LControlGear.ExistDeviceType(0);
                    case "ControlGear202":
                        return LControlGear.ExistDeviceType(1);
                    case "ControlGear203":
                        return LControlGear.ExistDeviceType(2);
                    case "ControlGear204":
                        return LControlGear.ExistDeviceType(3);
                    case "ControlGear205":
                        return LControlGear.ExistDeviceType(4);
                    case "ControlGear206":
                        return LControlGear.ExistDeviceType(5);
                    case "ControlGear207":
                        return LControlGear.ExistDeviceType(6);
                    case "ControlGear208":
                        return LControlGear.ExistDeviceType(7);
                    case "ControlGear209":
                        return LControlGear.ExistDeviceType(8);
                    case "MemoryBank_ControlGear":
                        return true;
                    case "ControlGearRelationship":
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// LAN parameters and configuration info are shown only when SearchDaliUnit finds the
        /// owning unit and that unit is online. Every other child is hidden.
        /// </summary>
        private bool DlgPropertyFilter_DaliUnit(Element parActualElement, Element parElement)
        {
            if (parElement != null)
            {
                switch (parElement.XmlName)
                {
                    case "LanParameter":
                    case "ConfigurationInfo":
                        DaliUnit_BaseExtended LDaliUnit = DaliUnit_BaseExtended.SearchDaliUnit(parElement);
                        if (LDaliUnit != null && LDaliUnit.IsOnline() == true)
                        {
                            return true;
                        }
                        break;
                }
            }
            return false;
        }

        /// <summary>
        /// In the LAN view only the LanParameter child is shown.
        /// </summary>
        private bool DlgPropertyFilter_DaliUnit_Lan(Element parActualElement, Element parElement)
        {
            if (parElement != null)
            {
                switch (parElement.XmlName)
                {
                    case "LanParameter":
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Always offers appOrderMode. appOrderId is added only when the current element is an
        /// application whose order mode text is exactly "byId".
        /// </summary>
        private StringContainer DlgPropertyGetItemList_Application_App(Element parActualElement, Element parElement)
        {
            StringContainer LStringContainer = new StringContainer();

            LStringContainer.Add("appOrderMode");

            AppApplication LApp = parActualElement as AppApplication;
            if (LApp != null && LApp.appOrderMode.Text == "byId")
            {
                LStringContainer.Add("appOrderId");
            }

            return LStringContainer;
        }
        #endregion

        #region Designer
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The property control fills the panel, while the group box with the two radio buttons
        /// sits at its top left. The caption texts set here are replaced from resources on Load.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Panel_AppProperties));
            this.propertyControl = new PropertyControl();
            this.radioButton_Real = new RadioButton();
            this.radioButton_Changed = new RadioButton();
            this.groupBox1 = new GroupBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // propertyControl
            // 
            this.propertyControl.BackColor = System.Drawing.Color.Transparent;
            this.propertyControl.Data = null;
            this.propertyControl.Dock = DockStyle.Fill;
            this.propertyControl.Location = new System.Drawing.Point(0, 0);
            this.propertyControl.Name = "propertyControl";
            this.propertyControl.PropTemporaryPropertyControlText = null;
            this.propertyControl.Size = new System.Drawing.Size(767, 552);
            this.propertyControl.TabIndex = 1;
            // 
            // radioButton_Real
            // 
            this.radioButton_Real.AutoSize = true;
            this.radioButton_Real.Location = new System.Drawing.Point(17, 10);
            this.radioButton_Real.Name = "radioButton_Real";
            this.radioButton_Real.Size = new System.Drawing.Size(47, 17);
            this.radioButton_Real.TabIndex = 2;
            this.radioButton_Real.TabStop = true;
            this.radioButton_Real.Text = "Real";
            this.radioButton_Real.UseVisualStyleBackColor = true;
            // 
            // radioButton_Changed
            // 
            this.radioButton_Changed.AutoSize = true;
            this.radioButton_Changed.Location = new System.Drawing.Point(88, 10);
            this.radioButton_Changed.Name = "radioButton_Changed";
            this.radioButton_Changed.Size = new System.Drawing.Size(68, 17);
            this.radioButton_Changed.TabIndex = 3;
            this.radioButton_Changed.TabStop = true;
            this.radioButton_Changed.Text = "Changed";
            this.radioButton_Changed.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioButton_Real);
            this.groupBox1.Controls.Add(this.radioButton_Changed);
            this.groupBox1.Location = new System.Drawing.Point(12, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(212, 34);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            // 
            // Panel_AppProperties
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(767, 552);
            this.Controls.Add(this.propertyControl);
            this.Controls.Add(this.groupBox1);
            this.HideOnClose = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Panel_AppProperties";
            this.TabText = "Properties";
            this.Text = "Propertiies";
            this.Load += new EventHandler(this.PanelProperty_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }

    /// <summary>
    /// Accepts only elements whose XmlName equals the stored name exactly. The comparison is
    /// case-sensitive, and a null element is never accepted.
    /// </summary>
    public class ElementFilter_XmlName : ElementFilter
    {
        private string xmlName;

        public ElementFilter_XmlName(string parXmlName)
        {
            xmlName = parXmlName;
        }

        public override bool IsUsable(Element parElement)
        {
            if (parElement != null && parElement.XmlName == xmlName)
            {
                return true;
            }
            return false;
        }
    }
}
