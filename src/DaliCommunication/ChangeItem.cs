/*
 * Holds one queued property change for a device element: a property id, an integer value, flags
 * for how a change manager queues and applies it, and callbacks to report the result. The
 * constructors pick a mode: the callback-only one sets captureLastState with no value, while the
 * value constructors set flagChangeProperty with a value. Port and DaliPort find the bus
 * connection by testing the device's concrete type in a fixed order. The static descriptor list
 * from InitClass drives the name-based data export in FillDataItemDiscriptorList and
 * GetDataItemStringObject. A container can attach its own tag and callback through
 * InternSetContainerResultHandler.
 */
using System.Text;
using System.Text.RegularExpressions;

using Common;
using DaliControlGear;
using System.Runtime.Remoting.Messaging;
using DaliInputDevice;
using DaliControlDevice;

namespace DaliCommunication
{
    public class ChangeItem : Element
    {
        /// <summary>
        /// Read-only outside the class; only the constructors assign it, so an item's key cannot
        /// change after it is built.
        /// </summary>
        public string PropertyId
        {
            get { return propertyId; }
        }
        /// <summary>
        /// Returns the inherited tag field; only the callback-taking constructors assign it, and
        /// MakeClone passes null for it.
        /// </summary>
        public object Tag
        {
            get { return tag; }
        }
        /// <summary>
        /// The parameters match what an item carries (device, property id, tag), so a handler can
        /// tell which queued change a result belongs to.
        /// </summary>
        public delegate void ChangeResultEventHandler(TypeResult parResult, Element parDevice, string parPropertyId, object parTag);
        /// <summary>
        /// Not used by any field here: dlgContainerChangeResult is declared with the four-argument
        /// ChangeResultEventHandler instead.
        /// </summary>
        public delegate void ChangeContainerResultEventHandler(TypeResult parResult);
        #region Query behaviors
        public enum TypeQueueMode
        {
            Normal,                         // Element is always taken into the queue
            OnlyIfNewProperty,              // Element is only taken into the queue if the property does not exist there
            OnlyIfNewValue,                 // Element is only taken into the queue if the device/the property does not exist there _or_ if the value is different than the existing one
            Replace,                        // Element is taken into the queue, but it an item with the same device and the same property exists, this one is updated with the new value
            /// <summary>
            /// An alias with the same underlying value as Normal, so code comparing queue modes
            /// cannot tell the two apart.
            /// </summary>
            AddAllways = Normal,
        }
        #endregion

        /// <summary>
        /// Starts as an empty string so the serializer and ToString have a non-null id before a
        /// constructor runs; a constructor can still store null if it is passed null.
        /// </summary>
        protected string propertyId = string.Empty;
        /// <summary>
        /// Always an int; the container truncates captured double values toward zero before storing
        /// them here.
        /// </summary>
        protected int propertyValue;

        /// <summary>
        /// Set to true only by the callback-only constructor; the value constructors set false
        /// unless a parCaptureLastState argument is given.
        /// </summary>
        protected bool captureLastState;
        protected bool flagChangeProperty;
        /// <summary>
        /// Set to true only by the constructor that also takes parStoreDefaultValue, and there is
        /// no setter, so the pair always comes together.
        /// </summary>
        protected bool flagStoreDefaultValue;
        protected int storeDefaultValue;
        /// <summary>
        /// This flag and FlagCheckValueBeforeChange are the only settable flags that MakeClone
        /// carries to the copy; storeInRevertChange is not copied.
        /// </summary>
        protected bool flagChangeInAnyCase;
        protected bool storeInRevertChange;
        protected bool flagCheckValueBeforeChange;

        /// <summary>
        /// Left at its default, Normal, unless the TypeQueueMode constructor is used.
        /// </summary>
        protected TypeQueueMode queueMode;

        protected ChangeResultEventHandler dlgChangeResult;

        /// <summary>
        /// Both container fields are written only by InternSetContainerResultHandler, which
        /// overwrites any earlier pair.
        /// </summary>
        protected object containerTag;
        protected ChangeResultEventHandler dlgContainerChangeResult;

        protected ChangeManagerAgent changeManagerAgent;

        #region Class data
        public int PropertyValue
        {
            get { return propertyValue; }
        }
        public bool FlagCaptureLastState
        {
            get { return captureLastState; }
            set { captureLastState = value; }
        }
        public bool FlagStoreDefaultValue
        {
            get { return flagStoreDefaultValue; }
        }
        public int StoreDefaultValue
        {
            get { return storeDefaultValue; }
        }
        public bool FlagChangeInAnyCase
        {
            get { return flagChangeInAnyCase; }
            set { flagChangeInAnyCase = value; }
        }
        public bool StoreInRevertChange
        {
            get { return storeInRevertChange; }
            set { storeInRevertChange = value; }
        }
        public bool FlagChangeProperty
        {
            get { return flagChangeProperty; }
        }
        public bool FlagCheckValueBeforeChange
        {
            get { return flagCheckValueBeforeChange; }
            set { flagCheckValueBeforeChange = value; }
        }
        // Query behavior 
        public TypeQueueMode QueueMode
        {
            get { return queueMode; }
        }
        // ChangeResult 
        public ChangeResultEventHandler DlgChangeResult
        {
            get { return dlgChangeResult; }
        }
        /// <summary>
        /// Virtual with a setter, so an item can be re-targeted to another device after
        /// construction; equality checks in the container use whatever device is current.
        /// </summary>
        public virtual Element Device
        {
            get { return device; }
            set { device = value; }
        }
        #endregion Properties

        /// <summary>
        /// The checks run in order: ControlGear, then InputChannel with an inputDevice, then
        /// ControlInstance with a controlDevice. The first type that matches decides the result, so
        /// a ControlGear with an invalid port returns -1 without trying the other branches. Any
        /// other device type, or a null device, also gives -1.
        /// </summary>
        public int Port
        {
            get
            {
                ControlGear gear = device as ControlGear;
                if (gear != null)
                {
                    if (gear.port.Valid)
                    {
                        return gear.port.Wert;
                    }
                    else
                    {
                        return -1;
                    }
                }

                // An InputChannel whose inputDevice is null fails this test and falls through to
                // the ControlInstance check, which then returns -1.
                InputChannel channel = device as InputChannel;
                if (channel != null && channel.inputDevice != null)
                {
                    if (channel.inputDevice.port.Valid)
                    {
                        return channel.inputDevice.port.Wert;
                    }
                    else
                    {
                        return -1;
                    }
                }
                // In this branch controlDevice.port.Wert is returned as it stands, with no Valid
                // test.
                ControlInstance instance = device as ControlInstance;
                if (instance != null && instance.controlDevice != null)
                {
                    return instance.controlDevice.port.Wert;
                }
                else
                {
                    return -1;
                }
            }
        }
        /// <summary>
        /// Uses the same type order as Port but returns the DaliPort object itself, and null when
        /// no branch matches.
        /// </summary>
        public virtual DaliPort DaliPort
        {
            get
            {
                ControlGear gear = device as ControlGear;
                if (gear != null)
                {
                    return gear.DaliPort;
                }
                InputChannel channel = device as InputChannel;
                if (channel != null  && channel.inputDevice!=null)
                {
                    return channel.inputDevice.DaliPort;
                }
                ControlInstance instance = device as ControlInstance;
                if (instance != null && instance.controlDevice != null)
                {
                    return instance.controlDevice.DaliPort;
                }
                return null;
            }
        }
        public object ContainerTag
        {
            get { return containerTag; }
        }
        public ChangeResultEventHandler DlgContainerChangeResult
        {
            get { return dlgContainerChangeResult; }
        }
        public ChangeManagerAgent ChangeManagerAgent
        {
            get { return changeManagerAgent; }
            set { changeManagerAgent = value; }
        }
        #region Add special data
        /// <summary>
        /// Every constructor calls this; the null check means the shared list is built only on the
        /// first call and reused after that.
        /// </summary>
        public static void InitClass()
        {
            if (dataItemList == null)
            {
                dataItemList = new DataItemDiscriptorList();
                // Only device, propertyId and propertyValue are registered here, each with the
                // same second argument of 100.
                dataItemList.list.Add(new DataItemDiscriptor("device", 100));
                dataItemList.list.Add(new DataItemDiscriptor("propertyId", 100));
                dataItemList.list.Add(new DataItemDiscriptor("propertyValue", 100));
            }
        }
        /// <summary>
        /// Static, so every ChangeItem shares one descriptor list.
        /// </summary>
        private static DataItemDiscriptorList dataItemList;
        #endregion

        private Element device;
        /// <summary>
        /// Neither this nor shortAddress is set by any constructor here. When Device is null they
        /// serve as a fallback label in ToString and DebugOut, and they also feed the port and
        /// shortAddress export fields.
        /// </summary>
        public ValidByte port;
        public ValidByte shortAddress;


        // Konstruktoren
        public ChangeItem(Element parDevice, string parpropertyId, object parTag, ChangeResultEventHandler parDlgChangeResult)
        {
            InitClass();
            xmlName = "ChangeItem";
            name = "ChangeItem";
            device = parDevice;
            propertyId = parpropertyId;
            tag = parTag;
            dlgChangeResult = parDlgChangeResult;
            captureLastState = true;
            flagChangeProperty = false;
        }
        /// <summary>
        /// Leaves device null, so the item matches only container lookups done with a null device.
        /// </summary>
        public ChangeItem(string parPropertyId, int parPropertyValue)
        {
            InitClass();
            xmlName = "ChangeItem";
            name = "ChangeItem";
            propertyId = parPropertyId;
            propertyValue = parPropertyValue;
            captureLastState = false;
            flagChangeProperty = true;
        }
        public ChangeItem(Element parDevice, string parPropertyId, int parPropertyValue)
        {
            InitClass();
            xmlName = "ChangeItem";
            name = "ChangeItem";
            device = parDevice;
            propertyId = parPropertyId;
            propertyValue = parPropertyValue;
            captureLastState = false;
            flagChangeProperty = true;
        }
        public ChangeItem(Element parDevice, string parPropertyId, int parPropertyValue, bool parCaptureLastState)
        {
            InitClass();
            xmlName = "ChangeItem";
            name = "ChangeItem";
            device = parDevice;
            propertyId = parPropertyId;
            propertyValue = parPropertyValue;
            captureLastState = parCaptureLastState;
            flagChangeProperty = true;
        }
        public ChangeItem(Element parDevice, string parPropertyId, int parPropertyValue, bool parCaptureLastState, bool parFlagCheckValueBeforeChange)
        {
            InitClass();
            xmlName = "ChangeItem";
            name = "ChangeItem";
            device = parDevice;
            propertyId = parPropertyId;
            propertyValue = parPropertyValue;
            captureLastState = parCaptureLastState;
            flagCheckValueBeforeChange = parFlagCheckValueBeforeChange;
            flagChangeProperty = true;

        }
        public ChangeItem(Element parDevice, string parPropertyId, int parPropertyValue, TypeQueueMode parQueueMode)
        {
            InitClass();
            xmlName = "ChangeItem";
            name = "ChangeItem";
            device = parDevice;
            propertyId = parPropertyId;
            propertyValue = parPropertyValue;
            queueMode = parQueueMode;
            captureLastState = false;
            flagChangeProperty = true;
        }
        /// <summary>
        /// The only constructor that lets the caller set flagChangeProperty directly; MakeClone
        /// uses it to copy the mode of the source item.
        /// </summary>
        public ChangeItem(Element parDevice, string parPropertyId, int parPropertyValue, bool parCaptureLastState, bool parFlagChangeProperty, object parTag, ChangeResultEventHandler parDlgChangeResult)
        {
            InitClass();
            xmlName = "ChangeItem";
            name = "ChangeItem";
            device = parDevice;
            propertyId = parPropertyId;
            propertyValue = parPropertyValue;
            captureLastState = parCaptureLastState;
            flagChangeProperty = parFlagChangeProperty;
            tag = parTag;
            dlgChangeResult = parDlgChangeResult;
        }
        /// <summary>
        /// Marks the item to store a default value; captureLastState is forced false, so DebugOut
        /// shows the stored default rather than the plain capture marker.
        /// </summary>
        public ChangeItem(Element parDevice, string parPropertyId, int parPropertyValue, int parStoreDefaultValue, object parTag, ChangeResultEventHandler parDlgChangeResult)
        {
            InitClass();
            xmlName = "ChangeItem";
            name = "ChangeItem";
            device = parDevice;
            propertyId = parPropertyId;
            propertyValue = parPropertyValue;
            flagStoreDefaultValue = true;
            storeDefaultValue = parStoreDefaultValue;
            tag = parTag;
            dlgChangeResult = parDlgChangeResult;
            captureLastState = false;
            flagChangeProperty = true;
        }


        // Methoden zum Erzeugen von Objekten
        public override Element MakeClone(string parCopyExtension, Element parSystem)
        {
            // Both parameters are ignored. The copy shares the same device reference, gets null
            // for the tag and the callback, and keeps the queue mode and store-default data at
            // their defaults.
            return new ChangeItem(this.device, propertyId, propertyValue, captureLastState, flagChangeProperty,  null, null)
            {
                FlagCheckValueBeforeChange=flagCheckValueBeforeChange,
                FlagChangeInAnyCase = flagChangeInAnyCase,                
            };
        }
        #region Standard methods
        #region Methods for output to XML files
        #region Special data handling
        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            // Adds entries only when 0 < deep <= deepMax; the base call below runs in every case,
            // so base fields are always included.
            if (deep <= deepMax && deep > 0)
            {
                if (onlyDefault)
                {
                    // The default set asks for five names in a fixed order, including port and
                    // shortAddress, which InitClass does not register.
                    list.AddItem(dataItemList.GetDataItemByName("device"));
                    list.AddItem(dataItemList.GetDataItemByName("port"));
                    list.AddItem(dataItemList.GetDataItemByName("shortAddress"));
                    list.AddItem(dataItemList.GetDataItemByName("propertyId"));
                    list.AddItem(dataItemList.GetDataItemByName("propertyValue"));
                }
                else
                {
                    list.AddList(dataItemList);

                }

            }
            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }
        public override StringObject GetDataItemStringObject(DataItemDiscriptor discriptor)
        {
            if (discriptor != null)
            {
                switch (discriptor.Name)
                {
                    // Returns null rather than falling through to the base when no device is set.
                    // The port case below likewise needs a valid port, and shortAddress needs a
                    // non-null value.
                    case "device":
                        {
                            if (device != null)
                            {
                                return new StringObject(device.ToString());
                            }
                        }
                        return null;
                    case "port":
                        {
                            if (port != null && port.Valid)
                            {
                                return new StringObject(DaliHelper.PortToString(port.Wert));
                            }
                        }
                        return null;
                    case "shortAddress":
                        {
                            if (shortAddress != null)
                            {
                                return shortAddress.ToStringObject();
                            }
                        }
                        return null;
                    // propertyId and propertyValue always produce a value, so these two names
                    // never reach the base lookup.
                    case "propertyId":
                        {
                            return new StringObject(propertyId);
                        }
                    case "propertyValue":
                        {
                            return new StringObject(propertyValue.ToString());
                        }
                }

            }
            // Reached when the descriptor is null or its name is not one of the five handled
            // above.
            return base.GetDataItemStringObject(discriptor);
        }
        #endregion
        #region ToString
        /// <summary>
        /// Declared without override, so it hides the base method and runs only when called through
        /// a ChangeItem-typed reference. For example, a device printing as "Lamp1" with propertyId
        /// "level" and value 128 gives "[Lamp1] level = 128".
        /// </summary>
        public string ToString()
        {
            if (Device != null)
            {
                return "[" + Device.ToString() + "] " + propertyId + " = " + propertyValue.ToString();
            }
            else if ((port != null) && (shortAddress != null) && port.Valid && shortAddress.Valid)
            {
                return "[" + DaliHelper.PortToString(port.Wert) + "-" + shortAddress.ToString() + "] " + propertyId + " = " + propertyValue.ToString();
            }
            else
            {
                // Used when there is no device and no fully valid port and short-address pair,
                // giving the bare "id = value" form.
                return propertyId + " = " + propertyValue.ToString();
            }
        }
        #endregion
        #endregion
        #endregion
        #region Change management
        public void InternSetContainerResultHandler(object parContainerTag, ChangeResultEventHandler parDlgContainerChangeResult)
        {
            containerTag = parContainerTag;
            dlgContainerChangeResult = parDlgContainerChangeResult;
        }
        /// <summary>
        /// Returns false when the input is null, not valid, or of a type other than the four
        /// checked. For ValidBool the value must be exactly 1 for true or 0 for false, so a
        /// propertyValue of 2 never matches.
        /// </summary>
        public bool CompareValue(ValidBase parValidBase)
        {
            if ((parValidBase != null) && parValidBase.Valid)
            {
                ValidBool validBool = parValidBase as ValidBool;
                if (validBool != null)
                {
                    if (validBool.Wert)
                    {
                        if (propertyValue == 1)
                        {
                            return true;
                        }
                    }
                    else if (propertyValue == 0)
                    {
                        return true;
                    }
                    return false;
                }
                ValidByte validByte = parValidBase as ValidByte;
                if (validByte != null)
                {
                    if (propertyValue == validByte.Wert)
                    {
                        return true;
                    }
                    return false;
                }
                ValidUInt16 validUInt16 = parValidBase as ValidUInt16;
                if (validUInt16 != null)
                {
                    if (propertyValue == validUInt16.Wert)
                    {
                        return true;
                    }
                    return false;
                }
                ValidUInt32 validUInt32 = parValidBase as ValidUInt32;
                if (validUInt32 != null)
                {
                    // The int and uint operands are both promoted to long, so a negative
                    // propertyValue never equals a UInt32: for example, -1 compared with
                    // 4294967295 gives false.
                    if (propertyValue == validUInt32.Wert)
                    {
                        return true;
                    }
                    return false;
                }
            }
            return false;
        }
        /// <summary>
        /// This is the path the container uses to update an existing item in place; it announces
        /// the change with the "progressValue" message id.
        /// </summary>
        public void ChangeValue(int parPropertyValue)
        {
            propertyValue = parPropertyValue;
            SendChangeMessage("progressValue");
        }
        /// <summary>
        /// Builds the same label as ToString, then adds a capture marker. captureLastState takes
        /// precedence, so the store-default value appears only when capture is off.
        /// </summary>
        public void DebugOut()
        {
            StringBuilder sb = new StringBuilder();
            if (Device != null)
            {
                sb.Append("[");
                sb.Append(Device.ToString());
                sb.Append("] ");
            }
            else if ((port != null) && (shortAddress != null) && port.Valid && shortAddress.Valid)
            {               
                sb.Append("[");
                sb.Append(Common.DaliHelper.PortToString(port.Wert));
                sb.Append("-");
                sb.Append(shortAddress.ToString());
                sb.Append("] ");
            }

            sb.Append(PropertyId);
            sb.Append(" = ");
            sb.Append(PropertyValue.ToString());
            if (captureLastState)
            {
                sb.Append(" - Capture");
            }
            else if (flagStoreDefaultValue)
            {
                sb.Append(" - Capture: ");
                sb.Append(storeDefaultValue.ToString());
            }

        }
        #endregion
    }
}
