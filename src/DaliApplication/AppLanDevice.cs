/*
 * Models a LAN-connected controller as an element that holds data items (title, GTIN, serial
 * number, IP address, UDP port, XML guid) and three child containers for access data, inputs and
 * outputs. A static descriptor list is built once and shared by every instance. Each instance's
 * data items are created from that list in Init, which both constructors call first. The detection
 * constructor fills the device from ControlDeviceData and sorts its control items into inputs or
 * outputs by type. MatchingDataInputOutput later merges a freshly detected device into this one,
 * and live values are routed to children by control item name.
 */
using System;
using Common;

using Syrovio.DaliProControl.RemoteLibrary.Model;

namespace DaliApplication
{
    public class AppLanDevice : ElementDataItems
    {
        #region DataItemList

        /// <summary>
        /// Shared by all instances and filled at most once by InitClass; Init and
        /// FillDataItemDiscriptorList look descriptors up here by name, so InitClass must have run
        /// before either uses it.
        /// </summary>
        private static DataItemDiscriptorList dataItemList = null;

        #endregion DataItemList

        // Default Daten
        public ValidString gtin = null;
        public ValidString serialNumber = null;

        public ValidString ipAddress = null;

        /// <summary>
        /// Init gives this the UDP unit center's port constant as a valid default, so a device has
        /// a port before any detection data arrives.
        /// </summary>
        public ValidUInt16 portUdp = null;

        public ValidString xmlGuid = null;

        // Container
        private AppLanAccessDataContainer accessDataContainer = null;
        /// <summary>
        /// The three containers are created in Init and added as child elements; MakeClone, Destroy
        /// and MatchingDataInputOutput walk them by index.
        /// </summary>
        private AppLanInputContainer inputContainer = null;
        private AppLanOutputContainer outputContainer = null;

        // Zusatzinfos
        public bool ok = false;         // Verbindung hergestellt und Firmware passt
        /// <summary>
        /// GetTextInfo uses this flag to choose the green or red state image.
        /// </summary>
        public bool detected = false;   // Controller wurde detektiert

        /// <summary>
        /// Copied from the detection data in the ControlDeviceData constructor.
        /// </summary>
        public bool useMulticast = false;

        public AppLanAccessDataContainer AccessDataContainer
        {
            get
            {
                return accessDataContainer;
            }
        }

        public AppLanInputContainer InputContainer
        {
            get
            {
                return inputContainer;
            }
        }

        public AppLanOutputContainer OutputContainer
        {
            get
            {
                return outputContainer;
            }
        }

        /// <summary>
        /// Maps two recognised GTIN values to display labels; an invalid GTIN or any other value
        /// falls through to the fixed fallback text, which ToString and the "PropertyControl" info
        /// then show.
        /// </summary>
        public string GtinText
        {
            get
            {
                if (gtin.Valid)
                {
                    switch (gtin.Text)
                    {
                        case "4008321478948":
                            return "DALI Professional";
                        case "4008321710871":
                            return "DALI Professional RTC";
                    }
                }
                return "Professionl";
            }
        }

        #region Class-Methods

        /// <summary>
        /// The null check makes repeated calls harmless, so every Init can call this. The order of
        /// the Add calls is the order that AddList passes on in FillDataItemDiscriptorList.
        /// </summary>
        public static void InitClass()
        {
            if (dataItemList == null)
            {
                dataItemList = new DataItemDiscriptorList();
                dataItemList.list.Add(new DataItemDiscriptor("guid", 150));
                dataItemList.list.Add(new DataItemDiscriptor("titel", "IDS_Title", 150));
                dataItemList.list.Add(new DataItemDiscriptor("toString", 150));
                dataItemList.list.Add(new DataItemDiscriptor("gtin", "IDS_P_Gtin", 150));
                dataItemList.list.Add(new DataItemDiscriptor("serialNumber", "IDS_P_SerialNumber", 150));
                dataItemList.list.Add(new DataItemDiscriptor("ipAddress", "IDS_P_Address", 150));
                dataItemList.list.Add(new DataItemDiscriptor("portUdp", "IDS_P_Port", 150));
                // Unlike the other descriptors, the XML guid descriptor is flagged ReadOnly before
                // it is added.
                DataItemDiscriptor di = new DataItemDiscriptor("xmlGuid", "IDS_P_Guid", 150);
                di.ReadOnly = true;
                dataItemList.list.Add(di);
            }
        }

        #endregion Class-Methods

        /// <summary>
        /// Calls InitClass first so the descriptor lookups below find a filled list. Each data item
        /// gets its descriptor and this element as owner and is then registered in dataItems; the
        /// containers are added as children last.
        /// </summary>
        private void Init()
        {
            InitClass();

            xmlName = "AppLanDevice";
            name = "AppLanDevice";

            guid = new ValidString(dataItemList.GetDataItemByName("guid"), this);
            dataItems.Add(guid);

            titel = new ValidString(dataItemList.GetDataItemByName("titel"), this);
            dataItems.Add(titel);

            gtin = new ValidString(dataItemList.GetDataItemByName("gtin"), this);
            dataItems.Add(gtin);

            serialNumber = new ValidString(dataItemList.GetDataItemByName("serialNumber"), this);
            dataItems.Add(serialNumber);

            ipAddress = new ValidString(dataItemList.GetDataItemByName("ipAddress"), this);
            dataItems.Add(ipAddress);

            portUdp = new ValidUInt16(dataItemList.GetDataItemByName("udpPort"), this);
            portUdp.ValidWert = DaliCommunication.DaliUnitCenterUdp.conUdpPort;
            dataItems.Add(portUdp);

            xmlGuid = new ValidString(dataItemList.GetDataItemByName("xmlGuid"), this);
            dataItems.Add(xmlGuid);

            accessDataContainer = new AppLanAccessDataContainer();
            Add(accessDataContainer);

            inputContainer = new AppLanInputContainer();
            Add(inputContainer);

            outputContainer = new AppLanOutputContainer();
            Add(outputContainer);
        }

        public AppLanDevice()
        {
            Init();
        }

        // Detection
        public AppLanDevice(ControlDeviceData parControlDeviceData)
        {
            // With null data the device keeps only the defaults set by Init.
            Init();
            if (parControlDeviceData != null)
            {
                titel.ValidText = parControlDeviceData.Name;
                gtin.ValidText = parControlDeviceData.Gtin;
                serialNumber.ValidText = parControlDeviceData.Serial;
                // An empty or null guid clears the item, so it ends up invalid rather than valid
                // with empty text.
                if (!string.IsNullOrEmpty(parControlDeviceData.XmlGuid))
                {
                    xmlGuid.ValidText = parControlDeviceData.XmlGuid;
                }
                else
                {
                    xmlGuid.Clear();
                }
                // A null IP address leaves the ipAddress item as Init created it.
                if (parControlDeviceData.IpAddress != null)
                {
                    ipAddress.ValidText = parControlDeviceData.IpAddress.ToString();
                }
                
                useMulticast = parControlDeviceData.UseMulticast;

                // This local shadows the field but refers to the same container through the
                // property.
                AppLanAccessDataContainer accessDataContainer = AccessDataContainer;
                // Access data is read by index until GetAccessData returns null; int.MaxValue is
                // only a loop bound. Each entry is copied into a new AppLanAccessData with its
                // index, title and password.
                for (int indx = 0; indx<int.MaxValue; indx++)
                {
                    AccessData accessData = parControlDeviceData.GetAccessData(indx);
                    if (accessData == null)
                    {
                        break;
                    }
                    else
                    {
                        AppLanAccessData lanAccessData = new AppLanAccessData(accessData.AccessIndex, accessData.Title, accessData.Password);
                        accessDataContainer.Add(lanAccessData);
                    }
                }

                AppLanInputContainer inputContainer = InputContainer;
                AppLanOutputContainer outputContainer = OutputContainer;
                // Control items are enumerated the same way, stopping at the first null.
                for (int indx = 0; indx < int.MaxValue; indx++)
                {
                    ControlItem controlItem = parControlDeviceData.GetControlItem(indx);
                    if (controlItem == null)
                    {
                        break;
                    }
                    else
                    {
                        // The twelve "In" types become inputs and the four "Out" types become
                        // outputs; a control item of any other type is skipped and not stored.
                        switch (controlItem.Type)
                        {
                            case ItemDataType.InButton:
                            case ItemDataType.InButtonLevel:
                            case ItemDataType.InButtonLevelMired:
                            case ItemDataType.InButtonLevelRgb:
                            case ItemDataType.InPresence:
                            case ItemDataType.InSwitch:
                            case ItemDataType.InLevel:
                            case ItemDataType.InRegulation:
                            case ItemDataType.InTimeSlider:
                            case ItemDataType.InSliderLevel:
                            case ItemDataType.InSliderRgb:
                            case ItemDataType.InSliderMired:
                                AppLanInput input = new AppLanInput(controlItem);
                                inputContainer.Add(input);
                                break;

                            case ItemDataType.OutLevel:
                            case ItemDataType.OutButton:
                            case ItemDataType.OutPresence:
                            case ItemDataType.OutSwitch:
                                AppLanOutput output = new AppLanOutput(controlItem);
                                outputContainer.Add(output);
                                break;
                        }
                    }
                }

            }
        }

        /// <summary>
        /// This class's descriptors are added only when deep is between 1 and deepMax. onlyDefault
        /// adds just title, GTIN, serial number and IP address; otherwise the whole shared list is
        /// added. The base call runs at every depth.
        /// </summary>
        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            if ((deep <= deepMax) && (deep > 0))
            {
                if (onlyDefault)
                {
                    list.AddItem(dataItemList.GetDataItemByName("titel"));
                    list.AddItem(dataItemList.GetDataItemByName("gtin"));
                    list.AddItem(dataItemList.GetDataItemByName("serialNumber"));
                    list.AddItem(dataItemList.GetDataItemByName("ipAddress"));
                }
                else
                {
                    list.AddList(dataItemList);
                }
            }
            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }


        /// <summary>
        /// Example: title "Office" with an unrecognised GTIN gives "Office (" followed by the
        /// fallback text and ")".
        /// </summary>
        public override string ToString()
        {
            return Titel.Text + " (" + GtinText +")";
        }

        /// <summary>
        /// The clone starts from the default constructor, so it has Init's defaults. Only valid
        /// title, GTIN, serial number and IP address values are copied; the XML guid, port and
        /// flags keep their defaults.
        /// </summary>
        public override Element MakeClone(string parCopyExtension, Element parSystem)
        {
            AppLanDevice clone = new AppLanDevice();

            if (titel.Valid)
            {
                // A null or empty extension copies the title unchanged; otherwise
                // StringUtil.MakeCopyString builds the new title from the old one and the
                // extension.
                if ((parCopyExtension == null) || (parCopyExtension == string.Empty))
                {
                    clone.titel.ValidText = titel.Text;
                }
                else
                {
                    clone.titel.ValidText = StringUtil.MakeCopyString(Titel.Text, parCopyExtension);
                }
            }

            if (gtin.Valid)
            {
                clone.gtin.ValidText = gtin.Text;
            }

            if (serialNumber.Valid)
            {
                clone.serialNumber.ValidText = serialNumber.Text;
            }

            if (ipAddress.Valid)
            {
                clone.ipAddress.ValidText = ipAddress.Text;
            }

            // Each child is cloned with its own MakeClone, a null extension and the same system;
            // elements of another type are skipped.
            for (int indx = 0; indx < accessDataContainer.Count; indx++)
            {
                AppLanAccessData accessData = accessDataContainer.GetElement(indx) as AppLanAccessData;
                if (accessData != null)
                {
                    clone.accessDataContainer.Add(accessData.MakeClone(null, parSystem));
                }
            }

            for (int indx = 0; indx < inputContainer.Count; indx++)
            {
                AppLanInput input = inputContainer.GetElement(indx) as AppLanInput;
                if (input != null)
                {
                    clone.inputContainer.Add(input.MakeClone(null, parSystem));
                }
            }

            for (int indx = 0; indx < outputContainer.Count; indx++)
            {
                AppLanOutput output = outputContainer.GetElement(indx) as AppLanOutput;
                if (output != null)
                {
                    clone.outputContainer.Add(output.MakeClone(null, parSystem));
                }
            }
            return clone;
        }

        /// <summary>
        /// Destroys every access data, input and output child, walking each container from its end
        /// down to index 0, before the base element is destroyed.
        /// </summary>
        public override void Destroy(bool blockToStringMessage, Element sourceContainer)
        {
            for (int indx = accessDataContainer.Count; indx >= 0; indx--)
            {
                AppLanAccessData accessData = accessDataContainer.GetElement(indx) as AppLanAccessData;
                if (accessData != null)
                {
                    accessData.Destroy();
                }
            }

            for (int indx = inputContainer.Count; indx >= 0; indx--)
            {
                AppLanInput input = inputContainer.GetElement(indx) as AppLanInput;
                if (input != null)
                {
                    input.Destroy();
                }
            }
            for (int indx = outputContainer.Count; indx >= 0; indx--)
            {
                AppLanOutput output = outputContainer.GetElement(indx) as AppLanOutput;
                if (output != null)
                {
                    output.Destroy();
                }
            }
            base.Destroy(blockToStringMessage, sourceContainer);
        }

        #region EditorSupport

        /// <summary>
        /// Answers the editor by format key; any key other than the three listed returns null.
        /// </summary>
        public override string GetTextInfo(string formatText)
        {
            switch (formatText)
            {
                case "PropertyControl":
                    return GtinText;
                case "PropertyExpander":
                    return Titel.Text;
                case "StateImageName":
                    // A detected device shows the green state image, any other device the red one.
                    if (detected)
                    {
                        return "Ledgreen16";
                    }
                    else
                    {
                        return "Ledred16";
                    }
            }
            return null;
        }

        /// <summary>
        /// Returns the state image for every control type and expansion state, so the icon reflects
        /// only the detected flag.
        /// </summary>
        public override string GetImageKey(string controlTyp, bool isExpanded)
        {
            return GetTextInfo("StateImageName");
        }
        #endregion EditorSupport

        /// <summary>
        /// Finds the input whose id matches the control item's Name. Channels 0, 1 and 2 write
        /// feedback, feedback_1 and feedback_2; any other channel, or an unknown name, changes
        /// nothing.
        /// </summary>
        public void SetFeedbackValue(ControlItem parControlItem, int parChannel, int parValue)
        {
            AppLanInput input = inputContainer.GetLanInputById(parControlItem.Name);
            if (input != null)
            {
                switch (parChannel)
                {
                    case 0:

                        input.feedback.ValidWert = parValue;
                        break;

                    case 1:
                        input.feedback_1.ValidWert = parValue;
                        break;
                    case 2:
                        input.feedback_2.ValidWert = parValue;
                        break;
                }
            }
        }

        /// <summary>
        /// Finds the output by the control item's Name and passes the value on; an unknown name is
        /// ignored.
        /// </summary>
        public void SetActualValue(ControlItem parControlItem, int parValue)
        {
            AppLanOutput output = outputContainer.GetLanOutputById(parControlItem.Name);
            if (output != null)
            {
                output.SetActualValue(parValue);
            }
        }

        #region ContainerManagment

        /// <summary>
        /// Returns the existing container for a known XML name and never creates one, so autoTitel
        /// and makeGuid have no effect; unknown names return null.
        /// </summary>
        public override Element GetContainerElement(string xmlName, bool autoTitel, bool makeGuid)
        {
            switch (xmlName)
            {
                case "AppLanAccessDataContainer":
                    return accessDataContainer;
                case "AppLanInputContainer":
                    return inputContainer;
                case "OutputContainer":
                    return outputContainer;
            }
            return null;
        }

        #endregion ContainerManagment


        /// <summary>
        /// Merges a newly detected device into this one in four passes: existing inputs, new
        /// inputs, existing outputs, new outputs. Children without a valid id are left alone.
        /// </summary>
        public void MatchingDataInputOutput(AppLanDevice parLanDevice)
        {
            // Runs from the end, which keeps the remaining indices valid if Destroy removes an
            // element from the container.
            for(int indx = inputContainer.Count-1 ; indx >= 0; indx--)
            {
                AppLanInput inputOld = inputContainer.GetElement(indx) as AppLanInput;
                if ((inputOld != null) && (inputOld.id.Valid))
                {
                    AppLanInput inputNew = parLanDevice.inputContainer.GetLanInputById(inputOld.id.Text);
                    if (inputNew != null)
                    {
                        // The title is replaced only when the new one is valid and differs
                        // ignoring case, so a change in case alone keeps the old text.
                        if ((inputNew.titel.Valid) && (string.Compare(inputOld.titel.Text, inputNew.titel.Text, true) != 0))
                        {
                            inputOld.titel.ValidText = inputNew.titel.Text;
                        }
                        if ((inputNew.comType.Valid) && (string.Compare(inputOld.comType.Text, inputNew.comType.Text, true) != 0))
                        {
                            inputOld.comType.ValidText = inputNew.comType.Text;
                        }
                        // Clears the obsolete flag, so an input that comes back after being marked
                        // obsolete becomes current again.
                        inputOld.obsolete.ValidWert = false;
                    }
                    else
                    {
                        // An input missing from the new device is only marked obsolete while its
                        // UserCount is above one; otherwise it is destroyed. Example: UserCount 2
                        // keeps it with the flag set, UserCount 1 destroys it.
                        if (inputOld.UserCount > 1)
                        {
                            inputOld.obsolete.ValidWert = true;
                        }
                        else
                        {
                            inputOld.Destroy();
                        }
                    }
                }
            }

            // Adds each valid-id input of the new device that has no match here. It adds a clone
            // with a null system, so the two devices never share child objects.
            for (int indx = 0; indx < parLanDevice.inputContainer.Count; indx++)
            {
                AppLanInput inputNew = parLanDevice.inputContainer.GetElement(indx) as AppLanInput;
                if ((inputNew != null) && (inputNew.id.Valid))
                {
                    AppLanInput inputOld = inputContainer.GetLanInputById(inputNew.id.Text);
                    if (inputOld == null)
                    {
                        inputContainer.Add(inputNew.MakeClone(null, null));
                    }
                }
            }

            // Repeats the input rules for outputs: update matching ones, flag or destroy missing
            // ones, walking from the end.
            for (int indx = outputContainer.Count - 1; indx >= 0; indx--)
            {
                AppLanOutput outputOld = outputContainer.GetElement(indx) as AppLanOutput;
                if ((outputOld != null) && (outputOld.id.Valid))
                {
                    AppLanOutput outputNew = parLanDevice.outputContainer.GetLanOutputById(outputOld.id.Text);
                    if (outputNew != null)
                    {
                        if ((outputNew.titel.Valid) && (string.Compare(outputOld.titel.Text, outputNew.titel.Text, true) != 0))
                        {
                            outputOld.titel.ValidText = outputNew.titel.Text;
                        }
                        if ((outputNew.comType.Valid) && (string.Compare(outputOld.comType.Text, outputNew.comType.Text, true) != 0))
                        {
                            outputOld.comType.ValidText = outputNew.comType.Text;
                        }
                        outputOld.obsolete.ValidWert = false;
                    }
                    else
                    {
                        if (outputOld.UserCount > 1)
                        {
                            outputOld.obsolete.ValidWert = true;
                        }
                        else
                        {
                            outputOld.Destroy();
                        }
                    }
                }
            }

            // As with inputs, each unmatched output of the new device is cloned into this device.
            for (int indx = 0; indx < parLanDevice.outputContainer.Count; indx++)
            {
                AppLanOutput outputNew = parLanDevice.outputContainer.GetElement(indx) as AppLanOutput;
                if ((outputNew != null) && (outputNew.id.Valid))
                {
                    AppLanOutput outputOld = outputContainer.GetLanOutputById(outputNew.id.Text);
                    if (outputOld == null)
                    {
                        outputContainer.Add(outputNew.MakeClone(null, null));
                    }
                }
            }
        }

        /// <summary>
        /// Unbenutzte L/O Elemente von der LANdevice entfernen
        /// </summary>
        /// <returns>
        /// true: Es konnten nicht alle L/O Device entfernt werden.
        ///       Verwendete devices bekommen ein obsolete Flag 
        /// </returns>
        public bool CleanUpAndCanBeDestroy()
        {
            // Each child with UserCount above one is flagged obsolete and sets the result; every
            // other child is destroyed. Example: two inputs with UserCount 1 and 3 give one
            // destroyed input, one flagged input and a result of true. Without such children the
            // result stays false.
            bool ret = false;
            for (int indxInput = inputContainer.Count - 1; indxInput >= 0; indxInput--)
            {
                AppLanInput input = inputContainer.GetElement(indxInput) as AppLanInput;
                if (input != null)
                {
                    if (input.UserCount > 1)
                    {
                        input.obsolete.ValidWert = true;
                        ret = true;
                    }
                    else
                    {
                        input.Destroy();
                    }
                }
            }

            for (int indxOutput = outputContainer.Count - 1; indxOutput >= 0; indxOutput--)
            {
                AppLanOutput output = outputContainer.GetElement(indxOutput) as AppLanOutput;
                if (output != null)
                {
                    if (output.UserCount > 1)
                    {
                        output.obsolete.ValidWert = true;
                        ret = true;
                    }
                    else
                    {
                        output.Destroy();
                    }
                }
            }
            return ret;
        }
    }
}
