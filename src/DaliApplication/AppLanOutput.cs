/*
 * Represents one LAN output that belongs to an AppLanDevice, with its properties kept as validated
 * data items that are built from one static descriptor list. InitClass fills that list once, and
 * Init creates each item from it and registers it in dataItems. The constructors either leave the
 * items unset or fill them from a remote ControlItem. The owning device is found by walking user
 * elements (OutputContainer, then AppLanDevice), and several displayed properties are worked out
 * from it or from accessFlag rather than stored. SetActualValue turns incoming numeric values into
 * readable text, chosen by comType, and appends each one to a monitor container that is created on
 * first use.
 */
using Common;
using Syrovio.DaliProControl.RemoteLibrary.Model;
using System;

namespace DaliApplication {
public class AppLanOutput : ElementDataItems {
 /// <summary>
 /// Shared by all instances and built once by InitClass; Init reads it, so it must exist before any
 /// item is created. The entries daliPro, ipAddress, useDaliUnit, usePanel and accessList have no
 /// matching field: GetDataItemStringObject works out their values each time they are asked for.
 /// </summary>
 private static  DataItemDiscriptorList dataItemList;
 public   ValidString label;
        public   ValidString regionList;
        public   ValidString viewVisible;
        public   ValidString id;
        public   ValidString comType;
        public   ValidBool obsolete;
        public   ValidUInt32 accessFlag;
        public   ValidString connectionList;
        public   ValidBool external;
        /// <summary>
        /// Stays null until GetMonitorItemContainer or SetActualValue creates it; MakeClone does
        /// not copy it.
        /// </summary>
        public AppLanOutputMonitorItemContainer monitorItemContainer;

        /// <summary>
        /// Joins the device title and this output's title with a dot, so a device "Dev1" and an
        /// output "Out3" give "Dev1.Out3"; with no owning device it returns plain Titel.
        /// </summary>
        public override Common.ValidString TitelFull
        {
            get
            {
                AppLanDevice propLanDevice = PropLanDevice;
                if (propLanDevice != null)
                {
                    return new ValidString() { ValidText = propLanDevice.Titel.Text + "." + this.Titel.Text};
                }

                return Titel;
            }
        }

        /// <summary>
        /// Two-step lookup: first the OutputContainer among this element's users, then the
        /// AppLanDevice among that container's users; null if either step finds nothing.
        /// </summary>
        public AppLanDevice PropLanDevice
        {
            get
            {
                AppLanOutputContainer c = UserGetElementByXmlName("OutputContainer") as AppLanOutputContainer;
                if (c != null)
                {
                    return c.UserGetElementByXmlName("AppLanDevice") as AppLanDevice;
                }

                return null;
            }
        }

        /// <summary>
        /// Empty string when there is no device or the device has no access data container;
        /// otherwise the raw accessFlag.Wert is handed to GetAccessString without checking
        /// accessFlag.Valid.
        /// </summary>
        public string AccessList
        {
            get
            {
                AppLanDevice propLanDevice = PropLanDevice;
                if (propLanDevice != null)
                {
                    AppLanAccessDataContainer accessDataContainer = propLanDevice.AccessDataContainer;
                    if (accessDataContainer != null)
                    {
                        return accessDataContainer.GetAccessString(accessFlag.Wert);
                    }
                }

                return String.Empty;
            }
        }

 /// <summary>
 /// The null check makes later calls do nothing. The order of the adds is the order that
 /// FillDataItemDiscriptorList copies in its non-default branch through AddList.
 /// </summary>
 public static void InitClass()
        {
            if (dataItemList == null)
            {
                DataItemDiscriptor discriptor = null;
                dataItemList = new DataItemDiscriptorList();
                dataItemList.list.Add(new DataItemDiscriptor("guid", 150));
                dataItemList.list.Add(new DataItemDiscriptor("titel", "IDS_Title", "IDS_C_Default", true));
                dataItemList.list.Add(new DataItemDiscriptor("toString", 150));

                dataItemList.list.Add(new DataItemDiscriptor("label", "IDS_P_Label", "IDS_C_Default", true));
                discriptor = new DataItemDiscriptor("daliPro", "IDS_P_DaliPro", "IDS_C_Default", true);
                dataItemList.list.Add(discriptor);
                dataItemList.list.Add(new DataItemDiscriptor("ipAddress", "IDS_P_Address", "IDS_C_Default", true));
                dataItemList.list.Add(new DataItemDiscriptor("id", "IDS_P_Id", "IDS_C_Default", true));
                dataItemList.list.Add(new DataItemDiscriptor("obsolete", "IDS_P_Obsolete", "IDS_C_Default", true));
                dataItemList.list.Add(new DataItemDiscriptor("regionList", "IDS_P_Regions", "IDS_C_Default", true));
                dataItemList.list.Add(new DataItemDiscriptor("viewVisible", "IDS_P_ViewVisible", "IDS_C_Default", true));

                discriptor = new DataItemDiscriptor("comType", "IDS_P_ComType", "IDS_C_Default", true);
                // The editor maps the stored text on the left to a resource key for display, and
                // GetTextInfo renders comType through it. The stored texts must match the literals
                // compared in SetType, CheckCanTypeBeConnected, FillDataItemDiscriptorList and
                // SetActualValue.
                DataItemEditor_ListToString editor = new DataItemEditor_ListToString(true);
                discriptor.DataItemEditor = editor;
                editor.AddItem("Button", "IDS_Button");
                editor.AddItem("Switch", "IDS_Switch");
                editor.AddItem("Encoder", "IDS_T_ComTypeEncoder");
                editor.AddItem("Presence", "IDS_L_Motion");
                editor.AddItem("Level", "IDS_L_LeadingLevel");
                dataItemList.list.Add(discriptor);

                discriptor = new DataItemDiscriptor("accessFlag", "IDS_P_AccessFlag", "IDS_C_Default", true);
                // Lets the access flag take the full unsigned 32-bit range, 0 to 4294967295.
                discriptor.DataItemEditor = new DataItemEditor_Number(0d, UInt32.MaxValue);
                dataItemList.list.Add(discriptor);

                // useDaliUnit and usePanel are read-only, derived from accessFlag bits, and
                // grouped under the usage category.
                discriptor = new DataItemDiscriptor("useDaliUnit", "IDS_P_UseDaliUnit", "IDS_Usage", false);
                discriptor.ReadOnly = true;
                dataItemList.list.Add(discriptor);

                discriptor = new DataItemDiscriptor("usePanel", "IDS_P_UsePanel", "IDS_Usage", false);
                discriptor.ReadOnly = true;
                dataItemList.list.Add(discriptor);

                dataItemList.list.Add(new DataItemDiscriptor("accessList", "IDS_P_AccessFlag", "IDS_C_Default", true));

                discriptor = new DataItemDiscriptor("connectionList", "IDS_P_ConnectionList", "IDS_Usage", true);
                discriptor.ReadOnly = true;
                dataItemList.list.Add(discriptor);
                discriptor = new DataItemDiscriptor("external", "IDS_P_External", "IDS_C_Connection", true);
                discriptor.ReadOnly = true;
                dataItemList.list.Add(discriptor);
            }
        }

        /// <summary>
        /// Must run before any field is touched, which is why both constructors call it first. Each
        /// GetDataItemByName name has to match one registered in InitClass. Only external and
        /// obsolete get a starting value (false); the other items are left unset here.
        /// </summary>
        public void Init()
        {
            InitClass();
            xmlName = "LanOutput";
            name = "Output";

            guid = new ValidString(dataItemList.GetDataItemByName("guid"), this);
            dataItems.Add(guid);
            titel = new ValidString(dataItemList.GetDataItemByName("titel"), this);
            dataItems.Add(titel);
            label = new ValidString(dataItemList.GetDataItemByName("label"), this);
            dataItems.Add(label);

            id = new ValidString(dataItemList.GetDataItemByName("id"), this);
            dataItems.Add(id);

            comType = new ValidString(dataItemList.GetDataItemByName("comType"), this);
            dataItems.Add(comType);

            viewVisible = new ValidString(dataItemList.GetDataItemByName("viewVisible"), this);
            dataItems.Add(viewVisible);

            regionList = new ValidString(dataItemList.GetDataItemByName("regionList"), this);
            dataItems.Add(regionList);

            accessFlag = new ValidUInt32(dataItemList.GetDataItemByName("accessFlag"), this);
            dataItems.Add(accessFlag);

            external = new ValidBool(dataItemList.GetDataItemByName("external"), this);
            external.ValidWert = false;
            dataItems.Add(external);

            connectionList = new ValidString(dataItemList.GetDataItemByName("connectionList"), this);
            dataItems.Add(connectionList);
            obsolete = new ValidBool(dataItemList.GetDataItemByName("obsolete"), this);
            obsolete.ValidWert = false;
            dataItems.Add(obsolete);
        }

        public AppLanOutput()
        {
            Init();
        }
        /// <summary>
        /// Gives the output a new GUID and copies title, label, name, view, access flags, regions
        /// and connections from the control item; SetType turns its enum type into the comType
        /// text. external and obsolete keep the false set by Init.
        /// </summary>
        public AppLanOutput(ControlItem parControlItem)
        {
            Init();

            Guid newGuid = Guid.NewGuid();
            guid.ValidText = newGuid.ToString();
            titel.ValidText = parControlItem.Title;
            label.ValidText = parControlItem.Label;
            id.ValidText = parControlItem.Name;
            viewVisible.ValidText = parControlItem.View;
            SetType(parControlItem.Type);
            accessFlag.ValidWert = parControlItem.AccessFlags;
            regionList.ValidText = parControlItem.RegionListString;
            connectionList.ValidText = parControlItem.ConnectionListString;
        }

        /// <summary>
        /// Adds this class's descriptors only when 0 &lt; deep &lt;= deepMax, but calls the base
        /// method in every case. In default mode the visible set depends on state: label and
        /// viewVisible only for Level outputs, and for Level outputs connectionList when bit 0 of
        /// accessFlag is set and accessList when the flag is above 1. For example, a flag of 1
        /// shows connectionList only, and a flag of 3 shows both.
        /// </summary>
        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            if ((deep <= deepMax) && (deep > 0))
            {
                if (onlyDefault)
                {
                    list.AddItem(dataItemList.GetDataItemByName("titel"));
                    if (comType.Text == "Level")
                    {
                        list.AddItem(dataItemList.GetDataItemByName("label"));
                        list.AddItem(dataItemList.GetDataItemByName("viewVisible"));
                    }

                    list.AddItem(dataItemList.GetDataItemByName("daliPro"));
                    // The IP address row appears only when some user element is an AppInput_Udp.
                    if (IsUsedForInterconnection())
                    {
                        list.AddItem(dataItemList.GetDataItemByName("ipAddress"));
                    }

                    list.AddItem(dataItemList.GetDataItemByName("regionList"));

                    // The raw id is shown only to users with experimental access rights.
                    if (GlobalAccessValue.CheckAccess(AccessRight.Experimental))
                    {
                        list.AddItem(dataItemList.GetDataItemByName("id"));
                    }

                    if (comType.Text == "Level")
                    {
                        list.AddItem(dataItemList.GetDataItemByName("useDaliUnit"));
                        if (this.accessFlag.Valid && (this.accessFlag.Wert & 1u) != 0u)
                        {                            
                            list.AddItem(dataItemList.GetDataItemByName("connectionList"));
                        }

                        list.AddItem(dataItemList.GetDataItemByName("usePanel"));
                        if (this.accessFlag.Valid && (this.accessFlag.Wert > 1u))
                        {
                            list.AddItem(dataItemList.GetDataItemByName("accessList"));
                        }
                    }

                    // The read-only external row appears only once external is true.
                    if (external.Wert)
                    {
                        list.AddItem(dataItemList.GetDataItemByName("external"));
                    }
                }
                else
                {
                    list.AddList(dataItemList);
                }
            }
            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }

        /// <summary>
        /// Supplies the values for descriptors that have no backing field. useDaliUnit and usePanel
        /// test accessFlag.Wert even when it is not valid, but pass Valid along so the result can
        /// be marked as such. Any other name goes to the base class.
        /// </summary>
        public override StringObject GetDataItemStringObject(DataItemDiscriptor discriptor)
        {
            switch (discriptor.Name)
            {
                case "daliPro":
                    {
                        AppLanDevice propLanDevice = PropLanDevice;
                        if (propLanDevice != null)
                        {
                            return propLanDevice.Titel.ToStringObject();
                        }
                    }
                    // With no owning device, daliPro and ipAddress leave the switch and reach the
                    // final null return.
                    break;
                case "ipAddress":
                    {
                        AppLanDevice propLanDevice = PropLanDevice;
                        if (propLanDevice != null)
                        {
                            return propLanDevice.ipAddress.ToStringObject();
                        }
                    }
                    break;
                case "useDaliUnit":
                    if ((this.accessFlag.Wert & 1u) != 0u)
                    {
                        return new StringObject(Resource.GetString("IDS_Yes"), this.accessFlag.Valid);
                    }
                    return new StringObject(Resource.GetString("IDS_No"), this.accessFlag.Valid);
                case "usePanel":
                    if (this.accessFlag.Wert > 1u)
                    {
                        return new StringObject(Resource.GetString("IDS_Yes"), this.accessFlag.Valid);
                    }
                    return new StringObject(Resource.GetString("IDS_No"), this.accessFlag.Valid);
                case "accessList":
                    {
                        return new StringObject(AccessList, this.accessFlag.Valid);
                    }
                case "connectionList":
                    return connectionList.ToStringObject();
                default:
                    return base.GetDataItemStringObject(discriptor);
            }
            
            // Reached only for daliPro or ipAddress when PropLanDevice is null.
            return null;
        }

        /// <summary>
        /// The label is added in brackets only when both values are valid and differ, ignoring
        /// case: titel "Out1" and label "Hall" give "Out1 (Hall) : " followed by the region list,
        /// while "out1" against "OUT1" shows the title alone.
        /// </summary>
        public override string ToString()
        {
            string tString;
            if (titel.Valid && label.Valid && (String.Compare(titel.Text, label.Text, true) != 0))
            {
                tString = titel.Text + " (" + label.Text + ")";
            }
            else
            {
                tString = titel.Text;
            }

            return tString + " : " + regionList.Text;
        }

        /// <summary>
        /// The clone always gets a fresh GUID, and its title goes through MakeCopyString with the
        /// copy extension. Only items that are valid are copied, and connectionList and external
        /// are not copied at all, so the clone starts with external false from Init.
        /// </summary>
        public override Element MakeClone(string parCopyExtension, Element parSystem)
        {
            AppLanOutput c = new AppLanOutput();

            Guid newGuid = Guid.NewGuid();
            c.guid.ValidText = newGuid.ToString();

            if (titel.Valid)
            {
                c.titel.ValidText = StringUtil.MakeCopyString(Titel.Text, parCopyExtension);
            }

            if (label.Valid)
            {
                c.label.ValidText = label.Text;
            }

            if (regionList.Valid)
            {
                c.regionList.ValidText = regionList.Text;
            }

            if (viewVisible.Valid)
            {
                c.viewVisible.ValidText = viewVisible.Text;
            }

            if (id.Valid)
            {
                c.id.ValidText = id.Text;
            }

            if (comType.Valid)
            {
                c.comType.ValidText = comType.Text;
            }
            
            if (obsolete.Valid)
            {
                c.obsolete.ValidWert = obsolete.Wert;
            }

            if (accessFlag.Valid)
            {
                c.accessFlag.ValidWert = accessFlag.Wert;
            }
            return c;
        }

        /// <summary>
        /// "PropertyControl" shows the LAN-output caption with comType's display name from its
        /// editor. "PropertyExpander" prefers the label when it differs from the title, ignoring
        /// case. "StateImageName" picks a yellow LED when the type can be connected and grey
        /// otherwise. Any other key returns null.
        /// </summary>
        public override string GetTextInfo(string formatText)
        {
            switch (formatText)
            {
                case "PropertyControl":
                {
                    StringObject stringObject = comType.DataItem.DataItemEditor.ToStringObject(comType);
                    return Resource.GetString("IDS_L_LanOut") + " - " + stringObject.Text;
                }
                case "PropertyExpander":
                    if (titel.Valid && label.Valid && (String.Compare(titel.Text, label.Text, true) != 0))
                    {
                        return label.Text;
                    }
                    return titel.Text ;
                case "StateImageName":
                    if (CheckCanTypeBeConnected())
                    {
                        return "Ledyellow16";
                    }
                    return "Leddarkgray16";
                default:
                    return null;
            }
        }

        /// <summary>
        /// Both parameters are ignored; the key always comes from the connectability state.
        /// </summary>
        public override string GetImageKey(string controlTyp, bool isExpanded)
        {
            return GetTextInfo("StateImageName");
        }

        /// <summary>
        /// Only Button, Presence and Level count as connectable; Switch, Encoder and any other type
        /// return false.
        /// </summary>
        public bool CheckCanTypeBeConnected()
        {
            if (comType.Text == "Button" || comType.Text == "Presence" || comType.Text == "Level")
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// True as soon as any user element is an AppInput_Udp; IsUsedForInterconnection makes the
        /// same check.
        /// </summary>
        public bool CheckIsAlreadyConnected()
        {
            for (int i = 0; i < UserCount; i++)
            {
                Element aktuellesElement = UserGetElement(i);
                if (aktuellesElement is AppInput_Udp)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Builds "device.id" from both texts after StringUtil.Cleanup. It returns null when there
        /// is no device or when the device title or id is not valid.
        /// </summary>
        public string GetFilterString()
        {
            AppLanDevice propLanDevice = PropLanDevice;
            if (propLanDevice != null)
            {
                if (propLanDevice.Titel.Valid && id.Valid)
                    return StringUtil.Cleanup(propLanDevice.Titel.Text) + "." + StringUtil.Cleanup(id.Text);
            }

            return null;
        }

        public AppLanOutputMonitorItemContainer GetMonitorItemContainer()
        {
            if (monitorItemContainer == null)
            {
                monitorItemContainer = new AppLanOutputMonitorItemContainer();
            }
            return monitorItemContainer;
        }

        /// <summary>
        /// Always appends a new monitor item, even when comType matches no case: then the text
        /// stays empty, as it does for Encoder. Codes that a type does not know become "?".
        /// </summary>
        public void SetActualValue(int parActualValue)
        {
            if (monitorItemContainer == null)
            {
                monitorItemContainer = new AppLanOutputMonitorItemContainer();
            }

            string dataString = String.Empty;

            switch (comType.Text)
            {
                case "Button":
                    switch (parActualValue)
                    {
                        case 1:
                            dataString = "Short push";
                            break;
                        case 4:
                            dataString = "Long push start";
                            break;
                        case 7:
                            dataString = "Long push stop";
                            break;
                        default:
                            dataString = "?";
                            break;
                    }

                    break;
                case "Presence":
                    switch(parActualValue)
                    {
                        case 1:
                            dataString = "Movement";
                            break;
                        default:
                            dataString = "?";
                            break;
                    }
                    
                    break;
                case "Switch":
                    switch (parActualValue)
                    {
                        case 0:
                            dataString = "Switch Off";
                            break;
                        case 1:
                            dataString = "Switch On";
                            break;
                        default:
                            dataString = "?";
                            break;
                    }
                    break;
                case "Level":
                    // Level values are scaled from 0–255 to a percentage and rounded: 128 gives
                    // 128*100/255 ≈ 50.2, so "50 %", and 255 gives "100 %". Values outside that
                    // range become "?".
                    if (parActualValue >= 0 && parActualValue <=255)
                    {
                        dataString = Math.Round((double)parActualValue * 100 / 255, 0) +" %";
                    }
                    else
                    {
                        dataString = "?";
                    }
                    
                    break;
            }

            AppLanOutputMonitorItem item = new AppLanOutputMonitorItem(dataString);
            monitorItemContainer.Add(item);
        }

        /// <summary>
        /// Unknown enum values are stored under their enum name, which none of the string
        /// comparisons in this class match, so such outputs count as not connectable and get an
        /// empty monitor text.
        /// </summary>
        public void SetType(ItemDataType itemDataType)
        {
            switch (itemDataType)
            {
                case ItemDataType.OutButton:
                    comType.ValidText = "Button";
                    break;
                case ItemDataType.OutPresence:
                    comType.ValidText = "Presence";
                    break;
                case ItemDataType.OutSwitch:
                    comType.ValidText = "Switch";
                    break;
                case ItemDataType.OutLevel:
                    comType.ValidText = "Level";
                    break;
                default:
                    comType.ValidText = itemDataType.ToString();
                    break;
            }

        }

        /// <summary>
        /// Decides whether the ipAddress row is shown; true on the first AppInput_Udp user found.
        /// </summary>
        private bool IsUsedForInterconnection()
        {
            for (int i = 0; i < this.UserCount; i++)
            {
                if (this.UserGetElement(i) is AppInput_Udp) 
                {
                    return true;
                }
            }
            return false;
        }
}
}
