/*
 * Models a DALI unit that reaches its hardware through an attached adapter. BaseInit creates and
 * registers the child elements; SetAdapter attaches an adapter and copies its title; Open, Close,
 * IsOnline and the title data items all go through that adapter. GoOnline and GoOffline pass state
 * changes down to the port container, the unit properties and, when going online, the disk
 * manager. Open can report its result to a callback once, either when
 * InternOpenParameterReadFinished runs or after a one-second timer, through the shared
 * openResultTimeOut and dlgDaliUnitOpenResult fields. Static helpers compare and reorder
 * hexadecimal serial numbers, and WriteDiagnosticFile writes identity values to a text file.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace DaliCommunication
{
    public class DaliUnit_Base : Common.Element
    {
        /// <summary>
        /// Set through SetAdapter and cleared by RemoveAdapter or RemoveAdapterForReuse, so the
        /// child registration and the port container stay in step with it; while it is null, Open,
        /// IsOnline and WriteDeviceName return false and Close does nothing.
        /// </summary>
        public Adapter.Adapter_Base adapter;
        /// <summary>
        /// Not created by BaseInit, so it must be assigned before IsDaliVoltageOk runs; SetAdapter,
        /// GoOnline, GoOffline and the adapter removal methods skip it when null.
        /// </summary>
        public DaliPortContainer daliPortContainer;
        public DaliItemContainer daliItemContainer;
        public DaliUnitProperties daliUnitProperties;
        public Common.DataChangeLog dataChangeLog;
        public Common.OptionData optionData;
        public DiskManager diskManager;

        public enum Unit_Type
        {
            None = 0x0000,
            Magic = 0x0049,
            CnDaliMagic = 0x0001,
            ProfessionalMini = 0x4001,
            Professional = 0x0048,
            CnDaliProCont4Solrodor = 0x0002,
            CnDaliProCont4Rtc = 0x0003,
        };

        /// <summary>
        /// The capability properties below return the base defaults: no ports, no relays, no
        /// identify, not an IoT board and not REST-only. Derived unit classes override them, and
        /// Open, CheckDataItem and SetDataItem branch on IotBoard.
        /// </summary>
        public virtual byte PortSize
        {
            get { return 0; }
        }

        public virtual byte DefaultPortMask
        {
            get { return 0; }
        }

        public virtual byte RelaySize
        {
            get { return 0; }
        }

        public virtual int DaliCurrent
        {
            get { return 200; }
        }

        public virtual bool IdentifySupported
        {
            get { return false; }
        }

        public virtual bool IotBoard
        {
            get { return false; }
        }

        public virtual bool OnlyRest
        {
            get { return false; }
        }

        /// <summary>
        /// Read only by Open: when IotBoard is also true, it selects the LAN adapter's Open
        /// overload and is passed on to it.
        /// </summary>
        public bool flagUseTLC = true;

        /// <summary>
        /// Returns a new, empty ValidString when BaseInit has not yet created the properties, so
        /// callers such as Equals can read .Text without a null check.
        /// </summary>
        public Common.ValidString DaliUnitSerialNumber
        {
            get
            {
                if (daliUnitProperties != null)
                {
                    return daliUnitProperties.serialNumber;
                }
                else
                {
                    return new Common.ValidString();
                }
            }
        }

        private event TextMessageReceiveEventHandler onReceiveTextMessage;
        /// <summary>
        /// The public add and remove forward to the private field, so only ReceiveTextMessage can
        /// raise the event.
        /// </summary>
        public event TextMessageReceiveEventHandler OnReceiveTextMessage
        {
            add { onReceiveTextMessage += value; }
            remove { onReceiveTextMessage -= value; }
        }

        // Constructor

        public DaliUnit_Base()
        {
            // Sets only the names and does not call BaseInit, so a derived constructor must call
            // it, as DaliUnit_Configuration does, before the child fields can be used.
            xmlName = "DaliUnit_Base";
            name = "DaliUnit_Base";
        }

        // Initialisierung

        public virtual void BaseInit()
        {
            // Each child is created, assigned to its field and then registered with Add; the item
            // container is registered with TypeMessageFilter.Nothing, and the others use the
            // default overload.
            this.daliUnitProperties = new DaliUnitProperties(this);
            Add(this.daliUnitProperties);

            this.daliItemContainer = new DaliItemContainer();
            Add(this.daliItemContainer, Common.TypeMessageFilter.Nothing);

            this.dataChangeLog = new Common.DataChangeLog();
            Add(this.dataChangeLog);

            this.optionData = new Common.OptionData(this);
            Add(this.optionData);

            this.diskManager = new DiskManager(this);
            Add(this.diskManager);
            generateToStringMessageWithCountChange = true;
        }

        /// <summary>
        /// Defaults for a unit with no extended features: no feature is reported as supported,
        /// starting and stopping the event list player always succeeds, and no password is
        /// required.
        /// </summary>
        public virtual bool CheckIfFeatureSupported(TypeFeatureSupported parFeature)
        {
            return false;
        }

        public virtual bool StartEventListPlayer()
        {
            return true;
        }

        public virtual bool StopEventListPlayer(string parPassword, ref bool parPasswordRequired)
        {
            parPasswordRequired = false;
            return true;
        }

        public virtual void ApplicationStop(bool parPasswordDialogEnable, object parTag, UserProcessResultEventHandler dlgProcessResult)
        {
            // The callback is invoked synchronously with Ok; a null callback is allowed.
            if (dlgProcessResult != null) dlgProcessResult(TypeResult.Ok, parTag);
        }

        public virtual bool ApplicationIsStopped()
        {
            return true;
        }

        /// <summary>
        /// Overload with no result callback; the suppress and cancel outputs are discarded.
        /// </summary>
        public bool Open()
        {
            bool parSupressErrorMessage = false, parCancel = false;
            return Open(null, ref parSupressErrorMessage, ref parCancel);
        }

        /// <summary>
        /// Returns true at once when already online, and false when no adapter is attached. While
        /// the adapter's opening action is running, it returns the adapter's current online value
        /// instead of starting another open. For an IoT board with flagUseTLC set, only an
        /// Adapter_LAN is opened; with any other adapter type, r stays false.
        /// </summary>
        public bool Open(DaliUnitOpenResultEventHandler parDlgDaliUnitOpenResult, ref bool parSupressErrorMessage, ref bool parCancel)
        {
            bool r = false;
            parSupressErrorMessage = false;
            if (IsOnline())
            {
                return true;
            }
            else if (adapter != null)
            {
                if (adapter.FlagOpeningActionRunning == true) return adapter.isOnline.Wert;

                if (IotBoard && flagUseTLC == true)
                {
                    if (adapter as Adapter.Adapter_LAN != null)
                    {
                        r = (adapter as Adapter.Adapter_LAN).Open(flagUseTLC, ref parSupressErrorMessage, ref parCancel);
                    }
                }
                else
                {
                    r = adapter.Open();
                }
                if (r == true)
                {
                    // The callback is kept only on success, with a one-shot timer: a period of -1
                    // turns off repetition, and it fires after 1000 ms unless
                    // InternOpenParameterReadFinished disposes it first. On failure the stored
                    // callback is cleared, so a timer still pending from an earlier call finds
                    // null and reports nothing.
                    dlgDaliUnitOpenResult = parDlgDaliUnitOpenResult;
                    if (dlgDaliUnitOpenResult != null)
                    {
                        openResultTimeOut = new System.Threading.Timer(DlgOpenResultTimeOut, null, 1000, -1);
                    }
                }
                else
                {
                    dlgDaliUnitOpenResult = null;
                }
            }
            return r;
        }

        /// <summary>
        /// Runs on a thread-pool thread. It clears the timer field first, so a later
        /// InternOpenParameterReadFinished sees null and does not report a second time. It then
        /// reports whatever IsOnline returns at that moment, which may be false.
        /// </summary>
        private void DlgOpenResultTimeOut(object state)
        {
            if (openResultTimeOut != null)
            {
                openResultTimeOut.Dispose();
                openResultTimeOut = null;
            }

            if (dlgDaliUnitOpenResult != null)
            {
                dlgDaliUnitOpenResult(this, this.IsOnline());
            }
        }

        /// <summary>
        /// Reports only while a timer is still pending, that is, after a successful Open with a
        /// callback and before the one-second timeout; it then reports true. Called after the
        /// timeout has fired, it does nothing.
        /// </summary>
        public void InternOpenParameterReadFinished()
        {
            if (openResultTimeOut != null)
            {
                openResultTimeOut.Dispose();
                openResultTimeOut = null;

                if (dlgDaliUnitOpenResult != null)
                {
                    dlgDaliUnitOpenResult(this, true);
                }
            }
        }

        /// <summary>
        /// Closes the connection but leaves the adapter attached; RemoveAdapter is what detaches
        /// it.
        /// </summary>
        public void Close()
        {
            if (adapter != null) adapter.Close();
        }

        public void ClearCertificate()
        {
            if (adapter != null) adapter.ClearCertificate();
        }

        public override void FillDataItemDiscriptorList(Common.DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            if (deep <= deepMax)
            {
            }
            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }

        public override Common.StringObject GetDataItemStringObject(Common.DataItemDiscriptor parDiscriptor)
        {
            return base.GetDataItemStringObject(parDiscriptor);
        }

        /// <summary>
        /// Descriptors known to the global option data are handled there first. The "titel" item is
        /// accepted only when an adapter is attached and online and a value is given. The value is
        /// rewritten in place by CleanUpDaliUnitTitle: normal units pass a fixed string and the
        /// limit 16, while IoT boards pass an empty string and the limit 63. Any other item goes to
        /// the base class.
        /// </summary>
        public override bool CheckDataItem(string parName, Common.DataItemDiscriptor parDiscriptor, ref string parValueString, ref string parError)
        {
            if (Common.Options.PropOptionData.GetDataItemStringObject(parDiscriptor) != null)
            {
                return Common.Options.PropOptionData.CheckDataItem(parName, parDiscriptor, ref parValueString, ref parError);
            }
            else if (parName == "titel")
            {
                if (adapter != null && IsOnline() == true && parValueString != null)
                {
                    if (IotBoard == false)
                    {
                        parValueString = Common.StringUtil.CleanUpDaliUnitTitle(parValueString, "Syrovio", 16);
                    }
                    else
                    {
                        parValueString = Common.StringUtil.CleanUpDaliUnitTitle(parValueString, string.Empty, 63);
                    }
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return base.CheckDataItem(parName, parDiscriptor, ref parValueString, ref parError);
        }

        /// <summary>
        /// Uses the same routing and title cleanup as CheckDataItem, but then writes the cleaned
        /// title to the device through WriteDeviceName and returns that result; parValueString is
        /// left holding the cleaned text.
        /// </summary>
        public override bool SetDataItem(string parName, Common.DataItemDiscriptor parDiscriptor, ref string parValueString, ref string parError)
        {
            if (Common.Options.PropOptionData.GetDataItemStringObject(parDiscriptor) != null)
            {
                return Common.Options.PropOptionData.SetDataItem(parName, parDiscriptor, ref parValueString, ref parError);
            }
            else if (parName == "titel")
            {
                if (adapter != null && IsOnline() == true && parValueString != null)
                {
                    if (IotBoard == false)
                    {
                        parValueString = Common.StringUtil.CleanUpDaliUnitTitle(parValueString, "Syrovio", 16);
                    }
                    else
                    {
                        parValueString = Common.StringUtil.CleanUpDaliUnitTitle(parValueString, string.Empty, 63);
                    }
                    return WriteDeviceName(parValueString);
                }
                else
                {
                    return false;
                }
            }
            return base.SetDataItem(parName, parDiscriptor, ref parValueString, ref parError);
        }

        /// <summary>
        /// Online requires an attached adapter whose isOnline value is both valid and true, so an
        /// unknown state counts as offline.
        /// </summary>
        public bool IsOnline()
        {
            bool r = false;
            if (adapter != null) r = adapter.isOnline.Valid && adapter.isOnline.Wert;
            return r;
        }

        /// <summary>
        /// Returns false when the unit is offline, or when any DaliPort has a daliVoltage that is
        /// invalid or false. Elements that are not DaliPort are skipped, so an online unit with an
        /// empty port container returns true.
        /// </summary>
        public virtual bool IsDaliVoltageOk()
        {
            if (IsOnline() == false) return false;
            for (int i = 0; i < daliPortContainer.Count; i++)
            {
                DaliPort daliPort = daliPortContainer.GetElement(i) as DaliPort;
                if (daliPort != null)
                {
                    if (daliPort.daliVoltage.Valid == false || daliPort.daliVoltage.Wert == false) return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Any current adapter is first removed, which closes and terminates it. The new adapter is
        /// registered as a child, given this unit and passed to the port container before the field
        /// is set. The unit title is copied from the adapter when valid and cleared otherwise;
        /// passing null only removes the current adapter.
        /// </summary>
        public virtual void SetAdapter(Adapter.Adapter_Base adapter)
        {
            if (this.adapter != null) RemoveAdapter();
            if (adapter != null)
            {
                Add(adapter, Common.TypeMessageFilter.OnlyChangeElement);
                adapter.SetDaliUnit(this);
                if (daliPortContainer != null) daliPortContainer.SetAdapter(adapter);
                if (adapter.titel.Valid)
                {
                    this.titel.ValidText = adapter.titel.Text;
                }
                else
                {
                    this.titel.Clear();
                }
            }
            this.adapter = adapter;
        }

        /// <summary>
        /// Steps run in this order: close the connection, unregister the child, terminate the
        /// adapter, detach it from the ports, then clear the field. Unlike RemoveAdapterForReuse,
        /// this terminates the adapter.
        /// </summary>
        public void RemoveAdapter()
        {
            if (adapter != null)
            {
                adapter.Close();
                Delete(adapter);
                adapter.AdapterTerminate();
                if (daliPortContainer != null) daliPortContainer.SetAdapter(null);
                adapter = null;
            }
        }

        /// <summary>
        /// Detaches the adapter without closing or terminating it, calls its Clear and returns it
        /// to the caller; returns null when none was attached.
        /// </summary>
        public Adapter.Adapter_Base RemoveAdapterForReuse()
        {
            Adapter.Adapter_Base r = adapter;
            if (adapter != null)
            {
                Delete(adapter);
                adapter.Clear();
                if (daliPortContainer != null) daliPortContainer.SetAdapter(null);
                adapter = null;
            }
            return r;
        }

        /// <summary>
        /// Passes the text to the subscribers on the calling thread; does nothing when there are no
        /// subscribers.
        /// </summary>
        public virtual void ReceiveTextMessage(string text)
        {
            if (onReceiveTextMessage != null)
            {
                onReceiveTextMessage(text);
            }
        }

        /// <summary>
        /// Ports go online first; then, after a 10 ms pause that blocks the calling thread, the
        /// unit properties and the disk manager follow. Each child is skipped when null.
        /// </summary>
        public virtual void GoOnline()
        {
            if (daliPortContainer != null)
            {
                daliPortContainer.GoOnline();
            }
            System.Threading.Thread.Sleep(10);
            if (daliUnitProperties != null)
            {
                daliUnitProperties.GoOnline();
            }
            if (diskManager != null)
            {
                diskManager.GoOnline();
            }
        }

        /// <summary>
        /// Properties go offline before ports. The DaliUnitContainer found by xml name among this
        /// element's users is then told about this unit, and an Update change message is sent.
        /// </summary>
        public virtual void GoOffline()
        {
            if (daliUnitProperties != null)
            {
                daliUnitProperties.GoOffline();
            }
            if (daliPortContainer != null)
            {
                daliPortContainer.GoOffline();
            }

            DaliUnitContainer daliUnitContainer = this.UserGetElementByXmlName("DaliUnitContainer") as DaliUnitContainer;
            if (daliUnitContainer != null)
            {
                daliUnitContainer.GoOffline(this);
            }
            SendMessage(new Common.ChangeMessage(this, Common.TypeMessage.Update));
        }

        /// <summary>
        /// Resets the ports by calling their GoOnline, then empties the adapter's buffer; each step
        /// is skipped when its object is missing.
        /// </summary>
        public virtual void ClearCommunication()
        {
            if (daliPortContainer != null) daliPortContainer.GoOnline();
            if (adapter != null)
            {
                adapter.ClearBuffer();
            }
        }

        /// <summary>
        /// Closes the adapter but leaves it attached, then terminates the option data.
        /// </summary>
        public virtual void Terminate()
        {
            if (adapter != null)
            {
                adapter.Close();
            }
            if (optionData != null) optionData.Terminate();
        }

        /// <summary>
        /// Default capacity values for the base unit; derived units can override them.
        /// </summary>
        public virtual int VolatileVariableCount
        {
            get { return 200; }
        }

        public virtual int PersitentVariableCount
        {
            get { return 100; }
        }

        public virtual int EventListCount
        {
            get { return 200; }
        }

        public virtual int StepCount
        {
            get { return 3000; }
        }

        /// <summary>
        /// Writes nothing while no adapter is attached. Otherwise it writes an element named by
        /// xmlName that contains only the unit properties, so BaseInit must have run.
        /// </summary>
        public override void WriteXml(Common.XmlWriter writer)
        {
            if (this.adapter == null) return;
            writer.Xml.WriteStartElement(xmlName);
            this.daliUnitProperties.WriteXml(writer);
            writer.Xml.WriteEndElement();
        }

        /// <summary>
        /// Two units are equal when their names and serial number texts match and both refer to the
        /// same adapter instance, or both have none. Any other object falls back to the base
        /// comparison.
        /// </summary>
        public override bool Equals(object obj)
        {
            if(obj is DaliUnit_Base)
            {
                DaliUnit_Base du = obj as DaliUnit_Base;
                return (du.name == this.name
                    && du.DaliUnitSerialNumber.Text == this.DaliUnitSerialNumber.Text
                    && du.adapter == this.adapter);
            }
            else
            {
                return base.Equals(obj);
            }
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// An existing file is first set to normal attributes, clearing for example read-only, and
        /// then deleted; any error there is ignored, and File.CreateText then creates or overwrites
        /// the file. Each line is a fixed-width label followed by its value, with "?" for a value
        /// that is invalid or empty.
        /// </summary>
        public void WriteDiagnosticFile(string fileName)
        {
            try
            {
                if (File.Exists(fileName) == true)
                {
                    File.SetAttributes(fileName, FileAttributes.Normal);
                    File.Delete(fileName);
                }
            }
            catch
            { }

            // When daliUnitProperties is null, the file is created empty.
            using (TextWriter textWriter = File.CreateText(fileName))
            {
                if (this.daliUnitProperties != null)
                {
                    string s;
                    s = "";
                    if (daliUnitProperties.gtin.Valid)
                    {
                        s = daliUnitProperties.gtin.Text;
                    }
                    textWriter.WriteLine(string.Format("GTIN               : {0}", (!string.IsNullOrEmpty(s)) ? s : "?"));
                    s = "";
                    if (daliUnitProperties.serialNumber.Valid)
                    {
                        s = daliUnitProperties.serialNumber.Text;
                    }
                    textWriter.WriteLine(string.Format("Serial             : {0}", (!string.IsNullOrEmpty(s)) ? s : "?"));
                    s = "";
                    if(this.daliUnitProperties.versionMajor.Valid && this.daliUnitProperties.versionMinor.Valid)
                    {
                        // Both parts must be valid, and each is printed as a plain integer: major
                        // 3 and minor 72 give "3.72", while minor 5 gives "3.5", not "3.05".
                        s = this.daliUnitProperties.versionMajor.Wert.ToString() + "." + this.daliUnitProperties.versionMinor.Wert.ToString();
                    }
                    textWriter.WriteLine(string.Format("Firmware version   : {0}",(!string.IsNullOrEmpty(s)) ? s : "?"));
                    s = "";
                    if (this.daliUnitProperties.hardwareId.Valid)
                    {
                        s = this.daliUnitProperties.hardwareId.Wert.ToString();
                    }
                    textWriter.WriteLine(string.Format("Hardware Id        : {0}", (!string.IsNullOrEmpty(s)) ? s : "?"));
                    s = "";
                    if (this.daliUnitProperties.productId.Valid)
                    {
                        s = this.daliUnitProperties.productId.Wert.ToString();
                    }
                    textWriter.WriteLine(string.Format("Product Id         : {0}", (!string.IsNullOrEmpty(s)) ? s : "?"));
                    s = "";
                    if (this.daliUnitProperties.lineVoltage.Valid)
                    {
                        s = this.daliUnitProperties.lineVoltage.ToString();
                    }
                    textWriter.WriteLine(string.Format("Line voltage       : {0}", (!string.IsNullOrEmpty(s)) ? s : "?"));
                    s = "";
                    if(daliUnitProperties.spy.Valid)
                    {
                        // Values 0, 1 and 2 map to text; any other value prints "?", as an invalid
                        // spy value does.
                        switch (daliUnitProperties.spy.Wert)
                        {
                            case 0:
                                s = "off";
                                break;

                            case 1:
                                s = "only signal";
                                break;

                            case 2:
                                s = "on";
                                break;

                            default:
                                s = "?";
                                break;
                        }
                    }
                    textWriter.WriteLine(string.Format("Spy                : {0}", (!string.IsNullOrEmpty(s)) ? s : "?"));
                }
            }
        }

        /// <summary>
        /// Parses both hex strings to 64-bit values. Returns true when the top bytes match and the
        /// low six bytes of the second are those of the first in reverse order; bits 48–55 are not
        /// compared. Example: "AA00112233445566" and "AA00665544332211" give true. A null argument
        /// gives false.
        /// </summary>
        public static bool IsOnlyTwistSerialNumber(string parSerialNumber1, string parSerialNumber2)
        {
            if(parSerialNumber1 == null || parSerialNumber2 == null)
            {
                return false;
            }
            ulong u64_1, u64_2;
            u64_1 = Common.StringUtil.HexStringToUInt64(parSerialNumber1);
            u64_2 = Common.StringUtil.HexStringToUInt64(parSerialNumber2);

            // Wird nur am Typenwert (höchstwertigen Byte der Seriennummer) gedreht?

            if ((u64_1 & 0xFF00000000000000) != (u64_2 & 0xFF00000000000000))
            {
                return false;
            }

            // Prüfe das Byte 6
            byte b1, b2;
            // Each check pairs byte n of the first value (bits 8n to 8n+7) with byte 5−n of the
            // second; the labels count bytes from 1 at the low end.
            b1 = (byte)((u64_1 & 0x0000FF0000000000) >> 40);
            b2 = (byte)(u64_2 & 0x00000000000000FF);
            if (b1 != b2)
            {
                return false;
            }

            // Prüfe das Byte 5
            b1 = (byte)((u64_1 & 0x000000FF00000000) >> 32);
            b2 = (byte)((u64_2 & 0x000000000000FF00) >> 8);
            if (b1 != b2)
            {
                return false;
            }

            // Prüfe das Byte 4
            b1 = (byte)((u64_1 & 0x00000000FF000000) >> 24);
            b2 = (byte)((u64_2 & 0x0000000000FF0000) >> 16);
            if (b1 != b2)
            {
                return false;
            }

            // Prüfe das Byte 3
            b1 = (byte)((u64_1 & 0x0000000000FF0000) >> 16);
            b2 = (byte)((u64_2 & 0x00000000FF000000) >> 24);
            if (b1 != b2)
            {
                return false;
            }

            // Prüfe das Byte 2
            b1 = (byte)((u64_1 & 0x000000000000FF00) >> 8);
            b2 = (byte)((u64_2 & 0x000000FF00000000) >> 32);
            if (b1 != b2)
            {
                return false;
            }

            // Prüfe das Byte 1
            b1 = (byte)(u64_1 & 0x00000000000000FF);
            b2 = (byte)((u64_2 & 0x0000FF0000000000) >> 40);
            if (b1 != b2)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Keeps the top byte, reverses the low six bytes and returns 16 uppercase hex digits. Bits
        /// 48–55 are not copied, so they are zero in the result. Example: "AA00112233445566"
        /// becomes "AA00665544332211". Applying it twice returns the input only when those bits
        /// were zero.
        /// </summary>
        public static string GetTwistedSerialNumber(string parSerialNumber)
        {
            ulong u64, u64_56;
            u64 = Common.StringUtil.HexStringToUInt64(parSerialNumber);
            u64_56 = u64 & 0xFF00000000000000;

            // Drehe alle Byte 0 - 6

            u64_56 |= (u64 & 0x0000FF0000000000) >> 40;
            u64_56 |= (u64 & 0x00000000000000FF) << 40;
            u64_56 |= (u64 & 0x000000FF00000000) >> 24;
            u64_56 |= (u64 & 0x000000000000FF00) << 24;
            u64_56 |= (u64 & 0x00000000FF000000) >> 8;
            u64_56 |= (u64 & 0x0000000000FF0000) << 8;
            parSerialNumber = u64_56.ToString("X16");
            return parSerialNumber;
        }

        /// <summary>
        /// Reorders exactly like GetTwistedSerialNumber, but only when byte 3 (bits 24–31) is 0x03,
        /// byte 4 is 0xA0 and byte 5 is 0x00. Otherwise the original string is returned as given,
        /// not reformatted to 16 digits.
        /// </summary>
        public static string CheckAndGetTwistedSerialNumber(string parSerialNumber)
        {
            ulong u64, u64_56;
            u64 = Common.StringUtil.HexStringToUInt64(parSerialNumber);
            if((u64 & 0x00000000FF000000) == 0x0000000003000000 &&
                (u64 & 0x000000FF00000000) == 0x000000A000000000 &&
                (u64 & 0x0000FF0000000000) == 0x0000000000000000)
            {
                // muss getauscht werden

                u64_56 = u64 & 0xFF00000000000000;

                // Drehe alle Byte 0 - 6

                u64_56 |= (u64 & 0x0000FF0000000000) >> 40;
                u64_56 |= (u64 & 0x00000000000000FF) << 40;
                u64_56 |= (u64 & 0x000000FF00000000) >> 24;
                u64_56 |= (u64 & 0x000000000000FF00) << 24;
                u64_56 |= (u64 & 0x00000000FF000000) >> 8;
                u64_56 |= (u64 & 0x0000000000FF0000) << 8;
                parSerialNumber = u64_56.ToString("X16");
            }
            return parSerialNumber;
        }

        /// <summary>
        /// Returns false while offline; otherwise it passes the name to the adapter with false as
        /// the second argument and returns the adapter's result.
        /// </summary>
        public virtual bool WriteDeviceName(string parDeviceName)
        {
            if(IsOnline() == false)
            {
                return false;
            }
            return adapter.WriteDeviceTitel(parDeviceName, false);
        }

        /// <summary>
        /// No-op defaults for units without connection checks or new-device detection;
        /// CheckForNewDevice reports that nothing was found.
        /// </summary>
        public virtual void CheckDeviceConnectionState(object parTag, bool parFlagThread)
        {
        }

        public virtual bool CheckForNewDevice(IWin32Window parOwnerForm, object parTag)
        {
            return false;
        }

        /// <summary>
        /// Shared by Open, DlgOpenResultTimeOut and InternOpenParameterReadFinished; a non-null
        /// timer means an open result is still pending.
        /// </summary>
        private System.Threading.Timer openResultTimeOut = null;
        private DaliUnitOpenResultEventHandler dlgDaliUnitOpenResult = null;
    }
}
