/*
 * Holds a controller's LAN settings as typed data items and describes them to the shared property
 * and report machinery. A static descriptor list, built once by InitClass, supplies the name, text
 * id and category for each field. Each instance then creates its own Valid items, registers them
 * in dataItems and links them to the owning DaliUnit_Base, whose adapter the configuration dialog
 * is given.
 */
using System;
using System.Windows.Forms;
using Common;
using DaliCommunication.Adapter.Lan.Forms;

namespace DaliCommunication.Adapter.Lan
{
    /// <summary>
    /// LAN settings of a controller as last read or written through the LAN configuration dialog
    /// (DHCP, addresses, ports). Shown in the properties panel and the report of the unit.
    /// </summary>
    public class LanParameter : ElementDataItems
    {
        /// <summary>
        /// Shared by all instances and filled lazily. It is null until the first InitClass call and
        /// is not rebuilt after that.
        /// </summary>
        private static DataItemDiscriptorList dataItemList;

        /// <summary>
        /// The owning unit. When it or its adapter is null, OpenLanConfigurationDialog opens
        /// nothing and returns false.
        /// </summary>
        public DaliUnit_Base daliUnit;

        public ValidBool dhcpEnable;
        public ValidString ipAddress;
        public ValidString ipAddressActual;    // address in use (also with DHCP)
        public ValidString subnetMask;
        public ValidString gatewayIpAddress;
        public ValidString multicastIpAddress;
        public ValidString wiredIpAddress;     // address of the wired interface (REST)
        public ValidUInt16 portTcp;
        public ValidUInt16 portUdp;

        public void InitClass()
        {
            // Only the first call builds the list, so creating many LanParameter objects never
            // adds duplicate descriptors.
            if (dataItemList == null)
            {
                dataItemList = new DataItemDiscriptorList();
                dataItemList.AddItem(new DataItemDiscriptor("dhcpEnable", "IDS_P_DhcpEnable", "IDS_C_Lan", true));
                dataItemList.AddItem(new DataItemDiscriptor("ipAddress", "IDS_P_IpAddress", "IDS_C_Lan", true));
                // ipAddressActual and wiredIpAddress are registered by name only, without the text
                // id, category and flag that the other entries carry.
                dataItemList.AddItem(new DataItemDiscriptor("ipAddressActual"));
                dataItemList.AddItem(new DataItemDiscriptor("subnetMask", "IDS_P_SubnetMask", "IDS_C_Lan", true));
                dataItemList.AddItem(new DataItemDiscriptor("gatewayIpAddress", "IDS_P_GatewayIpAddress", "IDS_C_Lan", true));
                dataItemList.AddItem(new DataItemDiscriptor("multicastIpAddress", "IDS_P_MulticastIpAddress", "IDS_C_Lan", true));
                dataItemList.AddItem(new DataItemDiscriptor("wiredIpAddress"));
                dataItemList.AddItem(new DataItemDiscriptor("portTcp", "IDS_P_PortTcp", "IDS_C_Lan", true));
                dataItemList.AddItem(new DataItemDiscriptor("portUdp", "IDS_P_PortUdp", "IDS_C_Lan", true));
            }
        }

        public LanParameter(DaliUnit_Base parDaliUnit)
        {
            // Runs first, so the static descriptor list exists before any lookup through this
            // object can reach it.
            InitClass();
            daliUnit = parDaliUnit;
            xmlName = Const.XML_LanParameter;
            name = Const.Name_LanParameter;
            // Each item gets a descriptor that holds only its name, plus this object as owner, and
            // is then added to dataItems. The names are the same as those in the static list,
            // where GetDataItemDiscriptorByName finds the full descriptor.
            dhcpEnable = new ValidBool(new DataItemDiscriptor("dhcpEnable"), this);
            dataItems.Add(dhcpEnable);
            ipAddress = new ValidString(new DataItemDiscriptor("ipAddress"), this);
            dataItems.Add(ipAddress);
            ipAddressActual = new ValidString(new DataItemDiscriptor("ipAddressActual"), this);
            dataItems.Add(ipAddressActual);
            subnetMask = new ValidString(new DataItemDiscriptor("subnetMask"), this);
            dataItems.Add(subnetMask);
            gatewayIpAddress = new ValidString(new DataItemDiscriptor("gatewayIpAddress"), this);
            dataItems.Add(gatewayIpAddress);
            multicastIpAddress = new ValidString(new DataItemDiscriptor("multicastIpAddress"), this);
            dataItems.Add(multicastIpAddress);
            wiredIpAddress = new ValidString(new DataItemDiscriptor("wiredIpAddress"), this);
            dataItems.Add(wiredIpAddress);
            portTcp = new ValidUInt16(new DataItemDiscriptor("portTcp"), this);
            dataItems.Add(portTcp);
            portUdp = new ValidUInt16(new DataItemDiscriptor("portUdp"), this);
            dataItems.Add(portUdp);
        }

        public override DataItemDiscriptor GetDataItemDiscriptorByName(String parName)
        {
            // This class's own descriptors are checked first. A name it does not define falls
            // through to the base class.
            DataItemDiscriptor result = dataItemList.GetDataItemByName(parName);
            if (result != null)
                return result;
            return base.GetDataItemDiscriptorByName(parName);
        }

        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, Boolean onlyDefault, int deep, int deepMax)
        {
            // deep must lie between 1 and deepMax. For example, deep 1 with deepMax 1 adds both
            // this list and the base entries, while deep 0, or deep above deepMax, adds nothing at
            // all.
            if ((deep <= deepMax) && (deep > 0))
            {
                list.AddList(dataItemList);
                base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
            }
        }

        /// <summary>
        /// Reads and changes the LAN settings of the controller through its adapter.
        /// </summary>
        public bool OpenLanConfigurationDialog()
        {
            // Without a unit or an adapter, no dialog opens and the result is false.
            if (daliUnit == null || daliUnit.adapter == null)
                return false;
            // The using block disposes the form after it closes. The result is true only when the
            // dialog ends with OK.
            using (LanConfigurationForm dlg = new LanConfigurationForm(this, daliUnit.adapter))
            {
                return dlg.ShowDialog() == DialogResult.OK;
            }
        }
    }
}
