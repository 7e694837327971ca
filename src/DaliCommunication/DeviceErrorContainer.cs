/*
 * Collects the error items reported for one device search or one upload as child DeviceErrorItem
 * elements, together with the type of run and the date and time of the errors.
 * ReadXml_ErrorContainer builds the items from an XML stream. errorContainerType picks how each
 * item is filled, so it must be set before reading, either directly or through ReadAttributeXml.
 * CheckExistError and CleanUpErrorData apply the same filter by port mask and device class, the
 * first to test for matching errors and the second to destroy them. OpenResultDialog shows the
 * items in a modal form on the UI thread of a given control.
 */
using System;
using System.Windows.Forms;
using System.Xml;

namespace DaliCommunication
{
    public class DeviceErrorContainer : Common.Element
    {
        #region Public Properties

        /// <summary>
        /// Walks the user elements in index order and returns the first one that is a
        /// DaliUnit_BaseExtended, so with several such elements the lowest index wins; returns null
        /// when none is found.
        /// </summary>
        public DaliUnit_BaseExtended PropDaliUnit
        {
            get
            {

                for (int index = 0; index < UserCount; index++)
                {
                    DaliUnit_BaseExtended lDaliUnit = UserGetElement(index) as DaliUnit_BaseExtended;
                    if (lDaliUnit != null)
                        return lDaliUnit;
                }
                return null;

            }
        }

        #endregion Public Properties

        #region Xml Constants

        /// <summary>
        /// Element and attribute names shared by ReadXml_ErrorContainer and by WriteAttributeXml,
        /// so the reader and the writer stay in step.
        /// </summary>
        public class XmlConstants
        {
            public const string XmlErrorContainer = "ErrorContainer";
            public const string XmlErrorItem = "ErrorItem";

            public const string XmlDate = "date";            // Fehlerdatum
            public const string XmlTime = "time";            // Fehlerzeit

            public const string XmlType = "type";            // Fehlertyp
            public const string XmlId = "id";                // ID
            public const string XmlDeviceClass = "deviceClass";      // DALI Device-Type
            public const string XmlPort = "port";            // DALI Port

            public const string XmlParam_0 = "param_0";      // Parameter 1
            public const string XmlParam_1 = "param_1";      // Parameter 2
            public const string XmlParam_2 = "param_2";      // Parameter 3
        }

        #endregion

        #region Public Constants

        /// <summary>
        /// The two values of errorContainerType that ReadXml_ErrorContainer recognises when it
        /// chooses how to fill a new item.
        /// </summary>
        public const string conErrorContainerType_DeviceSearch = "DeviceSearch";
        public const string conErrorContainerType_Upload = "Upload";

        #endregion Public Constants

        #region Public Members

        /// <summary>
        /// With any value other than the two constants, ReadXml_ErrorContainer still adds items but
        /// calls neither SetData method. An empty value is also left out by WriteAttributeXml.
        /// </summary>
        public string errorContainerType = string.Empty;    // von where the error occured 
        public string date = string.Empty;
        public string time = string.Empty;

        #endregion Public Members

        #region Constructor

        public DeviceErrorContainer() : base()
        {
            Init();
        }

        /// <summary>
        /// Public, so the fixed name and the container-only and clearable flags can be set again
        /// after construction.
        /// </summary>
        public void Init()
        {
            xmlName = "DeviceErrorContainer";
            name = "DeviceErrorContainer";
            isOnlyContainer = true;
            isClearable = true;
        }

        #endregion Constructor
        #region Public Methods

        /// <summary>
        /// Tests only whether the container exists, so an existing but empty container still
        /// reports "count: 0".
        /// </summary>
        public override string ToString()
        {
            if (container != null)
                return "Error (" + errorContainerType + ") count: " + container.Count.ToString();
            else
                return "No Error (" + errorContainerType + ")";
        }

        /// <summary>
        /// Runs from the last index down to 0, so that if Destroy takes an item out of this
        /// container the indices not yet visited keep pointing at the same items.
        /// </summary>
        public void CleanUpErrorData(bool parFlagControlGear, bool parFlagInputDevice, byte parSelectPortMask)
        {
            for (int index = (Count - 1); index >= 0; index--)
            {
                DeviceErrorItem lErrorItem = GetElement(index) as DeviceErrorItem;

                // Port value n selects bit n of the mask: port 1 with mask 0x03 gives (1<<1)&3 =
                // 2, so the item is selected; with mask 0x01 the result is 0 and the item is kept.
                // Items whose port is not valid are never destroyed.
                if ((lErrorItem != null) && (lErrorItem.port.Valid) && ((1 << lErrorItem.port.Wert) & parSelectPortMask) != 0)
                {
                    // Class 1 is destroyed only when control gear is selected, and classes 2 and 3
                    // only when input devices are selected. Items of any other class stay.
                    switch (lErrorItem.deviceClass.Wert)
                    {
                        case 1:     // control gear
                            if (parFlagControlGear)
                                lErrorItem.Destroy();
                            break;

                        case 2:     // coupler SYROVIO
                        case 3:     // coupler IEC 
                            if (parFlagInputDevice)
                                lErrorItem.Destroy();
                            break;
                    }
                }
            }
        }

        #endregion Public Methods

        #region Read / Write XML

        /// <summary>
        /// Expects the reader to sit on the ErrorContainer start tag. Its date and time attributes
        /// are read before the first Read, because Read moves off that element. An empty element
        /// skips the loop and leaves the reader where it is. Otherwise the loop stops at the
        /// matching end tag or at the end of the stream.
        /// </summary>
        public void ReadXml_ErrorContainer(XmlReader parXml)
        {
            Common.XmlRead.ReadAttrString(parXml, XmlConstants.XmlDate, ref date);
            Common.XmlRead.ReadAttrString(parXml, XmlConstants.XmlTime, ref time);

            bool lEndOfXml = parXml.IsEmptyElement;
            while (!lEndOfXml)
            {
                lEndOfXml = !parXml.Read();
                if (!lEndOfXml)
                {
                    // An exception for one node is swallowed and reading goes on with the next
                    // node, so an item that fails halfway is dropped without notice.
                    try
                    {
                        switch (parXml.NodeType)
                        {
                            case XmlNodeType.Element:   // den Start - Tag bearbeiten
                                if (parXml.Name == XmlConstants.XmlErrorItem)
                                {
                                    string lXmlType = string.Empty;
                                    Common.XmlRead.ReadAttrString(parXml, XmlConstants.XmlType, ref lXmlType);
                                    // Each attribute that is missing arrives as -1 and is passed
                                    // on as that value.
                                    int lXmlId = Common.XmlRead.ReadAttrInt(parXml, XmlConstants.XmlId, -1);
                                    int lXmlDeviceClass = Common.XmlRead.ReadAttrInt(parXml, XmlConstants.XmlDeviceClass, -1);
                                    int lXmlPort = Common.XmlRead.ReadAttrInt(parXml, XmlConstants.XmlPort, -1);
                                    int lXmlParam_0 = Common.XmlRead.ReadAttrInt(parXml, XmlConstants.XmlParam_0, -1);
                                    int lXmlParam_1 = Common.XmlRead.ReadAttrInt(parXml, XmlConstants.XmlParam_1, -1);
                                    int lXmlParam_2 = Common.XmlRead.ReadAttrInt(parXml, XmlConstants.XmlParam_2, -1);
                                    DeviceErrorItem lDeviceErrorItem = new DeviceErrorItem();
                                    // A DeviceSearch item receives only param_0 and param_1, so
                                    // param_2 is read but not used. An Upload item receives all
                                    // three.
                                    switch (errorContainerType)
                                    {
                                        case conErrorContainerType_DeviceSearch:
                                            lDeviceErrorItem.SetData_DeviceSearch(lXmlType, lXmlId, lXmlDeviceClass, lXmlPort, lXmlParam_0, lXmlParam_1);
                                            break;
                                        case conErrorContainerType_Upload:
                                            lDeviceErrorItem.SetData_Upload(lXmlType, lXmlId, lXmlDeviceClass, lXmlPort, lXmlParam_0, lXmlParam_1, lXmlParam_2);
                                            break;
                                    }
                                    Add(lDeviceErrorItem);
                                }
                                break;

                            // Only the ErrorContainer end tag stops the loop. End tags of items or
                            // of other nested elements are passed over.
                            case XmlNodeType.EndElement:    // das End-Tag bearbeiten
                                if (parXml.Name == XmlConstants.XmlErrorContainer)
                                {
                                    lEndOfXml = true;
                                }
                                break;
                        }
                    }
                    catch
                    { // irgend ein Fehler ist passiert, aber wir machen einfach weiter
                    }
                }
            }
        }

        /// <summary>
        /// Writes only the fields that are not empty and returns how many it wrote, from 0 to 3.
        /// The type attribute name is a literal that ReadAttributeXml reads back under the same
        /// name.
        /// </summary>
        public override int WriteAttributeXml(Common.XmlWriter writer)
        {
            int lCount = 0;
            if (!string.IsNullOrEmpty(errorContainerType))
            {
                writer.Xml.WriteAttributeString("errorContainerType", errorContainerType);
                lCount++;
            }
            if (!string.IsNullOrEmpty(date))
            {
                writer.Xml.WriteAttributeString(XmlConstants.XmlDate, date);
                lCount++;
            }
            if (!string.IsNullOrEmpty(time))
            {
                writer.Xml.WriteAttributeString(XmlConstants.XmlTime, time);
                lCount++;
            }
            return lCount;
        }

        /// <summary>
        /// Each field is overwritten only when its attribute was found, so missing attributes keep
        /// the current values. A null reader changes nothing.
        /// </summary>
        public override void ReadAttributeXml(Common.XmlReader reader)
        {
            if (reader != null)
            {
                string lText = string.Empty;
                if (reader.Xml.ReadAttrString("errorContainerType", ref lText))
                    errorContainerType = lText;
                if (reader.Xml.ReadAttrString(XmlConstants.XmlDate, ref lText))
                    date = lText;
                if (reader.Xml.ReadAttrString(XmlConstants.XmlTime, ref lText))
                    time = lText;
            }
        }

        /// <summary>
        /// For the name "DeviceErrorItem" it creates an item, gives it a new GUID string when
        /// makeGuid is set, adds it to this container and returns it. Any other name is looked up
        /// among the existing elements with GetElementByXmlName.
        /// </summary>
        public override Common.Element GetContainerElement(string xmlName, bool autoTitel, bool makeGuid)
        {

            Common.Element lElement = null;

            if (xmlName == "DeviceErrorItem")
                lElement = new DeviceErrorItem();

            if (lElement != null)
            {
                if (makeGuid)
                {
                    Guid lGuid = Guid.NewGuid();
                    lElement.guid.ValidText = lGuid.ToString();
                }
                Add(lElement);
                return lElement;
            }
            else
                return GetElementByXmlName(xmlName);
        }

        /// <summary>
        /// Uses the same port-mask and device-class filter as CleanUpErrorData but only reads the
        /// items. It returns true at the first match and false when nothing matches or the
        /// container is empty.
        /// </summary>
        public bool CheckExistError(bool parFlagControlGear, bool parFlagInputDevice, byte parSelectPortMask)
        {
            for (int index = 0; index < Count; index++)
            {
                DeviceErrorItem lErrorItem = GetElement(index) as DeviceErrorItem;

                if ((lErrorItem != null) && (lErrorItem.port.Valid) && ((1 << lErrorItem.port.Wert) & parSelectPortMask) != 0)
                {
                    switch (lErrorItem.deviceClass.Wert)
                    {
                        case 1:     // control gear
                            if (parFlagControlGear)
                                return true;
                            break;

                        case 2:     // coupler SYROVIO
                        case 3:     // coupler IEC 
                            if (parFlagInputDevice)
                                return true;
                            break;
                    }
                }
            }
            return false;
        }

        delegate void TypeDlgOpenResultDialog(Form parForm);
        /// <summary>
        /// Marshals the call to the thread that owns parControl. Because the form is modal, Invoke
        /// returns only after the dialog closes. Any exception is swallowed, including the one from
        /// a null parControl, and then no dialog appears.
        /// </summary>
        public void OpenResultDialog(Control parControl, Form parForm)
        {
            try
            {
                if (parControl.InvokeRequired)
                {
                    TypeDlgOpenResultDialog lDlgOpenResultDialog = new TypeDlgOpenResultDialog(DlgOpenResultDialog);
                    parControl.Invoke(lDlgOpenResultDialog, new object[] { parForm });
                }
                else
                    DlgOpenResultDialog(parForm);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Shows nothing when there are no items. parForm, when given, becomes the owner of the
        /// modal result form. An exception while building or showing the form is swallowed.
        /// </summary>
        private void DlgOpenResultDialog(Form parForm)
        {
            if (Count > 0)
            {
                try
                {
                    DaliCommunication.Forms.DeviceErrorContainerResultForm lResultForm = new DaliCommunication.Forms.DeviceErrorContainerResultForm();
                    lResultForm.SetData(this);
                    if (parForm == null)
                        lResultForm.ShowDialog();
                    else
                        lResultForm.ShowDialog(parForm);
                }
                catch
                {
                }
            }
        }
        #endregion Read / Write XML

    }
}
