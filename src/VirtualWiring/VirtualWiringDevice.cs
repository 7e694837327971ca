/*
 * Models a networked controller device that holds virtual wiring items (inputs and outputs) and
 * connection containers. It talks to the device over a TCP link carrying zero-terminated JSON
 * messages and makes a few HTTPS REST calls on the side. When encryption is required,
 * OpenWithDialog gets a client certificate through login forms and then calls Open, which creates
 * the ClientTcp, picks the port and TLS mode from the encryption flags, and starts the sender
 * thread and a ping timer. Outgoing messages go through SendData into a locked queue that
 * ThreadSend drains; a send can also arm a one-shot reply timeout, which DlgTcpClientReceive
 * cancels when any data arrives. SetReceivedData splits and parses received bytes and dispatches
 * on the "action" property to refresh items, connection data, device info and test-mode callbacks,
 * while the device state also round-trips through JSON and through the XML reader and writer.
 */
using DaliCommunication.Adapter.Lan;
using DaliCommunication.Adapter.Lan.Forms;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;

using Common;

namespace VirtualWiring
   {
   //----------------------------------------------------------------------------------------------------------------------------------------
   public class VirtualWiringDevice : ElementDataItems
      {
      /// <summary>
      /// Descriptor list shared by every instance and built once by InitClass; Init looks up each
      /// data item's descriptor here by name, so the names used in both methods must match exactly.
      /// </summary>
      static DataItemDiscriptorList dataItemList;

      /// <summary>
      /// Set to true by Init; when false, GetImageKey and GetTextInfo show the disabled state
      /// whatever the connection state is.
      /// </summary>
      public ValidBool activated; 
      public ValidString ipAddress;
      public ValidString gtin;
      public ValidString serial;
      public ValidString firmwareVersion;
      public ValidString xmlGuid;
      /// <summary>
      /// Filled from the device, either by the REST info query or by the interfaces message; when
      /// true, Open uses plain TCP on its own port and OpenWithDialog skips the login.
      /// </summary>
      public ValidBool controlNoEncryption; 
      /// <summary>
      /// When true, SendIdentifyStart and SendIdentifyStop use HTTPS PUT requests instead of TCP
      /// messages, and IdentifyUsable only needs a valid address.
      /// </summary>
      public ValidBool restIdentify; 
      /// <summary>
      /// When true, the login is skipped and Open connects without TLS on the base gateway port,
      /// unless controlNoEncryption overrides the port.
      /// </summary>
      public ValidBool noEncryption;       

      /// <summary>
      /// When false, GetMakeVirtualInput does not create inputs that are not already present and
      /// reports a warning instead.
      /// </summary>
      public Boolean flagVirtual;
      /// <summary>
      /// Client certificate from the login form or from the XML file; it is handed to the ClientTcp
      /// and exported again when writing XML. Replace it only through SetCertificate, which
      /// disposes the old one.
      /// </summary>
      public X509Certificate2 certificate;

      const int conPort = 27016;
      public ClientTcp client;
      /// <summary>
      /// One-shot reply timer armed by TriggerTimeOutTimer and cancelled by any received data; it
      /// is null while no reply is pending.
      /// </summary>
      System.Threading.Timer timeOutTimer;
      public delegate void ConnectionErrorEventHandler();
      ConnectionErrorEventHandler dlgConnectionError;
      /// <summary>
      /// Due time of the reply timer in milliseconds: 500000 ms is about eight minutes and twenty
      /// seconds before the connection is closed and the error handler is called.
      /// </summary>
      const int conTimeOutTimer = 500000;
      /// <summary>
      /// Keep-alive timer that fires every conPingTimer milliseconds (60000 ms, one minute), the
      /// first time after one minute, while the connection is open.
      /// </summary>
      System.Threading.Timer pingTimer;
      const int conPingTimer = 60000;
      /// <summary>
      /// Incremented with every ping, so consecutive pings carry distinct values.
      /// </summary>
      int pingCounter;

      /// <summary>
      /// Package size passed to the ClientTcp constructor when Open creates the client.
      /// </summary>
      public const int conPackageSize = 4048;
      ThreadEx thread_Send;
      /// <summary>
      /// Guards sendQueue and is the monitor that SendData pulses and ThreadSend waits on; Close
      /// also passes it to ThreadEx.StopThread.
      /// </summary>
      object sendQueueLocker = new object();
      Queue sendQueue = new Queue();

      /// <summary>
      /// Passed by reference to Binary.BinaryToString on every call in SetReceivedData, so state
      /// left over from one received packet is available when the next one is decoded.
      /// </summary>
      byte[] utf8Buffer = null;
      JsonConverter receiveJsonConverter = new JsonConverter();
      public delegate void ReceiveMessageEventHandler(string parText);
      ReceiveMessageEventHandler dlgReceiveMessage;

      public delegate void TriggerSearchTimeOutEventHandler();
      TriggerSearchTimeOutEventHandler dlgTriggerSearchTimeOut;

      /// <summary>
      /// Key material and peer certificate text returned by the TLS login form; stored as strings
      /// and written to and read from the XML elements publicKey, privateKey and ServerCertificate.
      /// </summary>
      public string dataPrivateKey;
      public string dataPublicKey;
      public string dataServerCertificate;

      /// <summary>
      /// Set on the first pass of the login loop, so the default credentials from the options are
      /// tried at most once per instance; every later pass shows the login dialog.
      /// </summary>
      bool flagFirstConnectionTry;
                  
      public delegate void TestEventModeEventHandler(bool parEnable, int parId, string parOutput);               
      private TestEventModeEventHandler dlgTestEventMode;
      /// <summary>
      /// Shared by CheckDeviceInfoByRestSync and CheckDeviceInfoByRest and set before the request,
      /// so the REST info query is attempted at most once per instance, whether it succeeds or not.
      /// </summary>
      bool flagUpdateInfoByRest;

      

      //***************************************************************************************************
      public bool IdentifyUsable
         {
         // True as soon as identify can go over REST (restIdentify set and a valid address);
         // otherwise identify needs the TCP connection, so this falls back to IsUsable.
         get
            {
            if (restIdentify.Wert && ipAddress.Valid)
               return true;
            return IsUsable;
            }
         }
      //***************************************************************************************************
      public bool IsUsable
         {
         get
            {
            // Same test as IsConnected: a client must exist and must report a live connection.
            if(client != null)
               {
               if(client.IsConnected())
                  {
                  return true;
                  }
               }
            return false;
            }
         }

      /// <summary>
      /// Cached reference to the child container whose type is "active"; it is reset to null
      /// whenever the children are cleared or replaced, so the getter searches again.
      /// </summary>
      ConnectionDeviceContainer readConnectionData;
      //***************************************************************************************************
      // Connection data from the device, when a read message is received
      public ConnectionDeviceContainer ReadConnectionData
         {
         get
            {
            // Scans the child containers by index until GetElementByXmlName returns null and keeps
            // the first one whose type text is "active"; containers of other types such as
            // "change" are skipped.
            if(readConnectionData == null)
               {
               int i = 0;
               while(true)
                  {
                  ConnectionDeviceContainer cdc = GetElementByXmlName("ConnectionDeviceContainer", i) as ConnectionDeviceContainer;
                  if (cdc == null)
                     break;
                  if(cdc.type.Text == "active")
                     {
                     readConnectionData = cdc;
                     break;
                     }
                  i++;
                  }
               }
            // If no active container exists, one is created, typed "active" and added as a child,
            // so the getter never returns null and merely reading it can add an element.
            if (readConnectionData == null)
               {
               readConnectionData = new ConnectionDeviceContainer();
               readConnectionData.type.ValidText = "active";
               Add(readConnectionData);
               }
            return readConnectionData;
            }
         }

      /// <summary>
      /// Cached child container typed "change" that holds the edited connections to send;
      /// SendConfiguration promotes it to "active" after a successful send.
      /// </summary>
      ConnectionDeviceContainer setConnectionData;
      //***************************************************************************************************
      // Connection data of the device that will be send by "Send"
      public ConnectionDeviceContainer SetConnectionData
         {
         get
            {
            // Same search as ReadConnectionData but for type "change"; the container is created
            // and added when absent, so SendConfiguration always has something to serialize.
            if (setConnectionData == null)
               {
               int i = 0;
               while (true)
                  {
                  ConnectionDeviceContainer cdc = GetElementByXmlName("ConnectionDeviceContainer", i) as ConnectionDeviceContainer;
                  if (cdc == null)
                     break;
                  if (cdc.type.Text == "change")
                     {
                     setConnectionData = cdc;
                     break;
                     }
                  i++;
                  }
               }
            if (setConnectionData == null)
               {
               setConnectionData = new ConnectionDeviceContainer();
               setConnectionData.type.ValidText = "change";
               Add(setConnectionData);
               }
            return setConnectionData;
            }
         }
      //***************************************************************************************************
      // Die Klasse initialisieren
      public static void InitClass()
         {
         // Runs once per process; later calls find the static list already set and do nothing.
         if (dataItemList == null)
            {
            // Load Datatype list
            DataItemDiscriptor di = null;

            // Ein-/Ausgabeliste erstellen
            dataItemList = new DataItemDiscriptorList();
            // guid, titel and toString go into the underlying list directly, while all the
            // remaining descriptors are added through AddItem.
            dataItemList.list.Add(new DataItemDiscriptor("guid", 150));
            dataItemList.list.Add(new DataItemDiscriptor("titel", "IDS_Title", "IDS_C_Default", true));
            dataItemList.list.Add(new DataItemDiscriptor("toString", 150));

            // activated and noEncryption get a boolean editor and false as the fourth constructor
            // argument, unlike the other entries.
            di = new DataItemDiscriptor("activated", "IDS_P_Activated", "IDS_C_Default", false);
            di.DataItemEditor = new DataItemEditor_Bool();
            dataItemList.AddItem(di);
            dataItemList.AddItem(new DataItemDiscriptor("ipAddress", "IDS_P_Address", "IDS_C_Default", true));
            dataItemList.AddItem(new DataItemDiscriptor("gtin", "IDS_P_Gtin", "IDS_C_Default", true));
            dataItemList.AddItem(new DataItemDiscriptor("serialNumber", "IDS_P_SerialNumber", "IDS_C_Default", true));
            dataItemList.AddItem(new DataItemDiscriptor("firmwareVersion", "IDS_P_FirmwareVersion", "IDS_C_Default", true));
            dataItemList.AddItem(new DataItemDiscriptor("xmlGuid", "IDS_P_Guid", "IDS_C_Default", true));
            dataItemList.AddItem(new DataItemDiscriptor("controlNoEncryption", "IDS_P_ControlNoEncryption", "IDS_C_Default", true));
            dataItemList.AddItem(new DataItemDiscriptor("restIdentify", "Rest Identify", "IDS_C_Default", true));

            di = new DataItemDiscriptor("noEncryption", "No encryption", "IDS_C_Default", false);
            di.DataItemEditor = new DataItemEditor_Bool();
            dataItemList.AddItem(di);
            }
         }
      //***************************************************************************************************
      // Die Instanz initialisieren
      public void Init()
         {
         // Makes sure the shared descriptor list exists before the lookups below, so constructing
         // a device does not depend on InitClass having been called elsewhere.
         InitClass();

         xmlName = "VirtualWiringDevice";
         name = "Virtual Wiring Device";

         // Each value object is bound to its descriptor and to this element and then registered in
         // dataItems; the defaults set here are activated true and the three encryption and
         // identify flags false.
         guid = new ValidString(dataItemList.GetDataItemByName("guid"), this);
         dataItems.Add(guid);
         titel = new ValidString(dataItemList.GetDataItemByName("titel"), this);
         dataItems.Add(titel);
         activated = new ValidBool(dataItemList.GetDataItemByName("activated"), this);
         activated.ValidWert = true;
         dataItems.Add(activated);
         ipAddress = new ValidString(dataItemList.GetDataItemByName("ipAddress"), this);
         dataItems.Add(ipAddress);
         gtin = new ValidString(dataItemList.GetDataItemByName("gtin"), this);
         dataItems.Add(gtin);
         serial = new ValidString(dataItemList.GetDataItemByName("serialNumber"), this);
         dataItems.Add(serial);
         firmwareVersion = new ValidString(dataItemList.GetDataItemByName("firmwareVersion"), this);
         dataItems.Add(firmwareVersion);
         xmlGuid = new ValidString(dataItemList.GetDataItemByName("xmlGuid"), this);
         dataItems.Add(xmlGuid);
         controlNoEncryption = new ValidBool(dataItemList.GetDataItemByName("controlNoEncryption"), this);
         controlNoEncryption.ValidWert = false;
         dataItems.Add(controlNoEncryption);
         restIdentify = new ValidBool(dataItemList.GetDataItemByName("restIdentify"), this);
         restIdentify.ValidWert = false;
         dataItems.Add(restIdentify);
         noEncryption = new ValidBool(dataItemList.GetDataItemByName("noEncryption"), this);
         noEncryption.ValidWert = false;
         dataItems.Add(noEncryption);
         }
      //***************************************************************************************************
      public VirtualWiringDevice()
         {
         Init();
         }
      //***************************************************************************************************
      public VirtualWiringDevice(string parIpAddress)
         {
         Init();
         // Only the address is set; title, GTIN and serial keep their initial values until a
         // deviceInfo message or ReadJson fills them.
         ipAddress.ValidText = parIpAddress;
         }
      //***************************************************************************************************
      public VirtualWiringDevice(string parTitle, string parIpAddress, string parGtin, string parSerial)
         {
         Init();
         ipAddress.ValidText = parIpAddress;
         gtin.ValidText = parGtin;
         serial.ValidText = parSerial;
         titel.ValidText = parTitle;
         }
      //***************************************************************************************************
      // Die zu visualisierenden Daten in die vorhandene Liste eintragen.
      // deep gibt an, wie tief Unterobjekte eingefuegt werden sollen
      // deepMax, welches die maximale Tiefe des Zweiges ist
      public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
         {
         // This device's descriptors are added only when deep lies in 1..deepMax. With
         // onlyDefault, just five are added (activated, title, address, serial number, firmware
         // version); otherwise the whole list is added. The base call runs in every case.
         if ((deep <= deepMax) && (deep > 0))
            {
            if (onlyDefault)
               {
               list.AddItem(dataItemList.GetDataItemByName("activated"));
               list.AddItem(dataItemList.GetDataItemByName("titel"));
               list.AddItem(dataItemList.GetDataItemByName("ipAddress"));
               list.AddItem(dataItemList.GetDataItemByName("serialNumber"));
               list.AddItem(dataItemList.GetDataItemByName("firmwareVersion"));
               }
            else
               {
               list.AddList(dataItemList);
               }
            }
         base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
         }
      //***************************************************************************************************
      public override string GetImageKey(string controlTyp, bool isExpanded)
         {
         // Checked in priority order: disabled beats online, online beats "unknown", and "unknown"
         // (a certificate is held but there is no live connection) beats "offline". Example:
         // activated, certificate present, client disconnected gives "unknown".
         if(!activated.Wert)
            {
            return ImageKeyProvider.GetKey(controlTyp, xmlName, "disabled", isExpanded);
            }
         else if(client != null)
            {
            if(client.IsConnected())
               {
               return ImageKeyProvider.GetKey(controlTyp, xmlName, "online", isExpanded);
               }
            }
         if (certificate != null)
            {
            return ImageKeyProvider.GetKey(controlTyp, xmlName, "unknown", isExpanded);
            }
         return ImageKeyProvider.GetKey(controlTyp, xmlName, "offline", isExpanded);
         }
      //***************************************************************************************************
      public override string GetTextInfo(string formatText)
         {
         switch (formatText)
            {
            case "PropertyControl" : 
               {
               return "DALI PRO 2 IoT";
               }
            // The expander text is "title (address)"; an invalid title is shown as three
            // underscores.
            case "PropertyExpander" :
               {
               if (titel.Valid)
                  return titel.Text + " (" + ipAddress.Text + ")";
               else
                  return "___ (" + ipAddress.Text + ")";
               }
            // Same priority as GetImageKey without the certificate case: black when deactivated,
            // green when connected, red otherwise.
            case "StateImageName":
               {
               if(!activated.Wert)
                  {
                  return "LedBlack16";
                  }
               else if(client != null)
                  {
                  if(client.IsConnected())
                     {
                     return "Ledgreen16";
                     }
                  }
               return "Ledred16";            
               }
            default:
               break;
            }         
         return "Default";
         }
      //***************************************************************************************************
      public override ButtonParameterContainer GetButtonParameterContainer()
         {
         // The base container may be null, so it is created on demand before buttons are added.
         // "Update Connection" appears only while disconnected; "Show certificate" is always
         // added.
         ButtonParameterContainer bpContainer = base.GetButtonParameterContainer();

         if(!this.IsConnected())
            {
            if(bpContainer == null)
               {
               bpContainer = new ButtonParameterContainer();
               }
            String label = "Update Connection";
            System.Drawing.Image im = Resource.GetBitmap("Compare5", "LibrarySyrovio");
            bpContainer.Add(label, im, DlgButtonUpdateConnection);
            }
         if (bpContainer == null)
            {
            bpContainer = new ButtonParameterContainer();
            }
         String label2 = "Show certificate";
         System.Drawing.Image im2 = Resource.GetBitmap("Button_Report", "LibrarySyrovio");
         bpContainer.Add(label2, im2, DlgShowCertificate);

         return bpContainer;
         }
      //***************************************************************************************************
      public void DlgButtonUpdateConnection(object sender, EventArgs e)
         {
         // The update notification and the device info query are sent only after a successful
         // open; a cancelled login leaves the device untouched.
         if (OpenWithDialog(null))
            {
            SendMessage(new ChangeMessage(this, TypeMessage.Update));

            SendQueryDeviceInfo();
            }
         }
      //***************************************************************************************************
      public void DlgShowCertificate(object sender, EventArgs e)
         {
         // The form is shown modally and reads what it needs from this device through SetData.
         Forms.CertificateInfoForm cif = new Forms.CertificateInfoForm();
         cif.SetData(this);
         cif.ShowDialog();
         }
      //***************************************************************************************************
      public string WriteToJsonString()
         {
         // Builds a flat object with gtin, serial, firmwareVersion and guid, followed by whatever
         // each VirtualWiringItem child adds; children of other types, such as connection
         // containers, are not written.
         JsonItem jsonItem = new JsonItem();

         jsonItem.BuildAddProperty("gtin", gtin.Text);
         jsonItem.BuildAddProperty("serial", serial.Text);
         jsonItem.BuildAddProperty("firmwareVersion", firmwareVersion.Text);
         // The generated guid is stored in xmlGuid, so later calls and the saved data reuse the
         // same value instead of getting a new one each time.
         if (string.IsNullOrEmpty(xmlGuid.Text))
            {
            // guid is empty, create a new one
            xmlGuid.ValidText = System.Guid.NewGuid().ToString();
            }
         jsonItem.BuildAddProperty("guid", xmlGuid.Text);

         for (int i = 0; i < Count; i++)
            {
            VirtualWiringItem vwi = GetElement(i) as VirtualWiringItem;
            if (vwi != null)
               {
               vwi.WriteToJson(jsonItem);
               }
            }
         return jsonItem.ToJsonString();
         }
      //***************************************************************************************************
      // Read all Element data from the container its entirety
      public override void ReadJson(JsonItem parJsonItem)
         {
         // Clearing removes all children, connection containers included, so both cached container
         // references are reset; otherwise the getters would hand out detached objects. A null
         // argument leaves the device empty.
         ClearContainer();
         readConnectionData = null;
         setConnectionData = null;
         if (parJsonItem != null)
            {
            JsonItem jsonItemList = null;
            gtin.ValidText = parJsonItem.GetPropertyString("gtin");
            serial.ValidText = parJsonItem.GetPropertyString("serial");
            firmwareVersion.ValidText = parJsonItem.GetPropertyString("firmwareVersion");
            xmlGuid.ValidText = parJsonItem.GetPropertyString("guid");
            // Each non-null entry of controlItemList becomes a new VirtualWiringItem child; a
            // missing array leaves the device with no items.
            jsonItemList = parJsonItem.GetPropertyArray("controlItemList");
            if (jsonItemList != null)
               {
               for (int i = 0; i < jsonItemList.GetArrayCount(); i++)
                  {
                  JsonItem jItem = jsonItemList.GetArrayItemAsCollection(i);
                  if (jItem != null)
                     {
                     VirtualWiringItem controlItem = new VirtualWiringItem();
                     controlItem.ReadJson(jItem);
                     Add(controlItem);
                     }
                  }
               }
            }
         }
      //***************************************************************************************************
      // Read inOutItemList
      public void ReadJson_Interfaces(JsonItem parJsonItem)
         {
         // Replaces all children, connection containers included, with the interfaces from
         // interfaceList, and takes controlNoEncryption from the same message, with false when the
         // property is absent.
         ClearContainer();
         readConnectionData = null;
         setConnectionData = null;
         if (parJsonItem != null)
            {
            JsonItem jsonItemList = null;

            controlNoEncryption.ValidWert = parJsonItem.GetPropertyBool("controlNoEncryption", false);
            jsonItemList = parJsonItem.GetPropertyArray("interfaceList");
            if (jsonItemList != null)
               {
               for (int i = 0; i < jsonItemList.GetArrayCount(); i++)
                  {
                  JsonItem jItem = jsonItemList.GetArrayItemAsCollection(i);
                  if (jItem != null)
                     {
                     VirtualWiringItem controlItem = new VirtualWiringItem();
                     controlItem.ReadJson(jItem);
                     Add(controlItem);
                     }
                  }
               }
            }
         }
      //***************************************************************************************************
      // Den Empfaengerhandler setzen, damit nach dem Verbindungsaufbau alle Meldungen vom Handler
      // verarbeitet werden koennen.
      public void SetReceiveHandler(ReceiveMessageEventHandler parDlgReceiveMessage)
         {
         // Only one handler is kept, so a later call replaces the previous one. The handler gets
         // every decoded text chunk before it is parsed.
         dlgReceiveMessage = parDlgReceiveMessage;
         }
      //***************************************************************************************************
      public bool OpenWithDialog(IWin32Window parForm)
         {
         // no login if no registration needed for the device
         if (!noEncryption.Wert && !controlNoEncryption.Wert)
            {
            // The login runs only when neither flag disables encryption and no certificate is held
            // yet; in every other case control goes straight to Open.
            if (certificate == null)
               {
               // The REST query may turn controlNoEncryption on; the device then accepts
               // unencrypted control and the login is skipped after all.
               CheckDeviceInfoByRestSync();
               if (!controlNoEncryption.Wert)
                  {
                  string userName;
                  string password;
                  LanConnectionTlsForm lctf;

                  // Repeats until the TLS form reports OK or the user cancels the login dialog,
                  // which returns false without opening.
                  for (; ; )
                     {
                     // Default login from the options on the first try
                     userName = string.Empty;
                     password = string.Empty;
                     bool flagDefaultLoginExist = false;
                     // On the first pass only, the default credentials from the options are used
                     // when both user name and password are non-empty; otherwise the dialog is
                     // shown right away.
                     if (!flagFirstConnectionTry)
                        {
                        OptionData od;
                        flagFirstConnectionTry = true;
                        od = Options.PropOptionData;
                        if (od != null)
                           {
                           if (od.defaultUserName.Valid)
                              userName = od.defaultUserName.Text;
                           if (od.defaultPassword.Valid)
                              password = od.defaultPassword.Text;
                           if (string.IsNullOrEmpty(userName) == false && string.IsNullOrEmpty(password) == false)
                              {
                              flagDefaultLoginExist = true;
                              }
                           }
                        }
                     if (!flagDefaultLoginExist)
                        {
                        LanIdentificationForm lif = new LanIdentificationForm();
                        lif.DeviceTitle = titel.Text;
                        lif.IpAddress = ipAddress.Text;
                        DialogResult dr;
                        // The dialog is parented to the given window when one is passed.
                        if (parForm != null)
                           {
                           dr = lif.ShowDialog(parForm);
                           }
                        else
                           {
                           dr = lif.ShowDialog();
                           }
                        if (dr != DialogResult.OK)
                           {
                           return false;
                           }

                        userName = lif.UserName;
                        password = lif.Password;
                        }

                     // The TLS form logs in with the credentials and address; on success it
                     // supplies the certificate, keys and server certificate that are read after
                     // the loop.
                     lctf = new LanConnectionTlsForm();
                     lctf.SetData(userName, password, ipAddress.Text, false, null);
                     if (lctf.ShowDialog() == DialogResult.OK)
                        {
                        break;
                        }
                     // Maps the form's error code to a message; CertificateInvalid leaves the text
                     // empty, and any unlisted code shows the raw enum name.
                     string errorText = string.Empty;
                     switch (lctf.ErrorCode)
                        {
                        case LanConnectionTlsForm.TypeErrorCode.EmptyDevice:
                           {
                           errorText = Resource.GetString("IDS_E_DeviceIsNew");
                           break;
                           }
                        case LanConnectionTlsForm.TypeErrorCode.WrongLogIn:
                           {
                           errorText = Resource.GetString("IDS_E_TlsWrongLogIn");
                           break;
                           }
                        case LanConnectionTlsForm.TypeErrorCode.NoReaction:
                        case LanConnectionTlsForm.TypeErrorCode.CommunicationError:
                        case LanConnectionTlsForm.TypeErrorCode.WrongControllerTime:
                        case LanConnectionTlsForm.TypeErrorCode.TimeOut:
                           {
                           errorText = Resource.GetString("IDS_E_TlsNotPossible");
                           break;
                           }
                        case LanConnectionTlsForm.TypeErrorCode.NoAdminRole:
                           {
                           errorText = Resource.GetString("IDS_E_TlsNoAdmin");
                           break;
                           }
                        case LanConnectionTlsForm.TypeErrorCode.NoDevice:
                           {
                           errorText = Resource.GetString("IDS_E_DeviceNotInNetwork");
                           break;
                           }
                        case LanConnectionTlsForm.TypeErrorCode.CertificateInvalid:
                           break;
                        default:
                           errorText = "Error : " + lctf.ErrorCode.ToString();
                           break;
                        }
                     // An error is shown only after the silent default-login attempt; when the
                     // user typed the credentials, the loop simply shows the dialog again.
                     if (flagDefaultLoginExist)
                        {
                        // show the error only for the default login
                        if (!string.IsNullOrEmpty(errorText))
                           {
                           MessageBox.Show(errorText);
                           }
                        }
                     }
                  // SetCertificate also passes the certificate to an existing client, so the Open
                  // that follows uses it.
                  SetCertificate(lctf.Certificate);
                  dataPrivateKey = lctf.PrivateKey;
                  dataPublicKey = lctf.PublicKey;
                  dataServerCertificate = lctf.ServerCertificate;
                  }
               }
            }
         // Reached with a certificate, with encryption disabled, or after the REST check turned
         // encryption off; Open checks the certificate rule again.
         return Open();
         }
      //***************************************************************************************************
      public bool Open()
         {
         // Stopped first so no ping fires while the connection is being set up; it is restarted
         // only on success.
         StopPingTimer();
         // When encryption is required, a certificate is mandatory; without one, Open fails before
         // any client is created.
         if (!noEncryption.Wert && !controlNoEncryption.Wert && certificate == null)
            {
            return false;
            }
         // The client is created once and kept across Close calls, so the event handlers are
         // subscribed only once; a certificate set later reaches it through SetCertificate.
         if(client == null)
            {
            client = new ClientTcp(conPackageSize);
            client.EventClientTcp += DlgTcpClientReceive;
            client.EventClientTcpErrorDisconnect += DlgTcpErrorDisconnect;
            if(certificate != null)
               {
               client.SetCertificate(certificate);
               }
            }
         if(!client.IsConnected())
            {
            // Port and TLS selection: the default is TLS on 27116; noEncryption switches to plain
            // TCP on 27016; controlNoEncryption is checked last and wins with plain TCP on 27118.
            // Example: both flags true gives port 27118 without TLS.
            const int cDaliGateway = 27016;
            const int cDaliGateway_tls = 27116;
            const int cDaliGateway_no_encryption = 27118;
            bool tls = false;
            int port = cDaliGateway;
            tls = true;
            port = cDaliGateway_tls;
            if (noEncryption.Wert)
               {
               tls = false;
               port = cDaliGateway;
               }
            if(controlNoEncryption.Wert)
               {
               tls = false;
               port = cDaliGateway_no_encryption;
               }
            if(client.Open(ipAddress.Text, port, tls))
               {
               // The sender thread starts only after the socket has opened, and the queue is
               // cleared so data queued for an earlier connection is not sent on the new one.
               ThreadEx.StartThread(ref thread_Send, new ThreadEx.ThreadStartEx(ThreadSend));
               thread_Send.Name = "Adapter-Sender";
               thread_Send.DoSleep = false;
               sendQueue.Clear();
               }
            else
               {
               return false;
               }
            }
         // Also runs when the client was already connected, so calling Open again sends the change
         // notification again and keeps the ping timer running.
         SendChangeMessage("toString");
         StartPingTimer();

         return true;
         }
      //***************************************************************************************************
      public void Close()
         {
         // Disposes a pending reply timer without calling the error handler, stops the ping timer,
         // closes the socket and stops the sender thread; the client object itself is kept for a
         // later Open.
         if (timeOutTimer != null)
            {
            timeOutTimer.Dispose();
            timeOutTimer = null;
            }
         StopPingTimer();
         if(client != null)
            {
            client.Close();
            ThreadEx.StopThread(ref thread_Send, sendQueueLocker);
            }
         }
      //***************************************************************************************************
      public bool IsConnected()
         {
         if (client != null)
            {
            if (client.IsConnected())
               {
               return true;
               }
            }
         return false;
         }
      //***************************************************************************************************
      public void SetConnectionErrorEventHandler(ConnectionErrorEventHandler parDlgConnectionError)
         {
         dlgConnectionError = parDlgConnectionError;
         }
      //***************************************************************************************************
      public void SetCertificate(X509Certificate2 parCertificate)
         {
         // The previously held certificate is disposed before it is replaced, so no other code may
         // keep using the old instance.
         if (certificate != null)
            {
            certificate.Dispose();
            certificate = null;
            }
         certificate = parCertificate;
         if (client != null)
            {
            client.SetCertificate(certificate);
            }
         }

      //***************************************************************************************************
      void TriggerTimeOutTimer()
         {
         // Arms the timer only when none is pending; a second send before a reply does not extend
         // the deadline, which still counts from the first unanswered send.
         if (timeOutTimer == null)
            {
            timeOutTimer = new System.Threading.Timer(DlgTimeOutTimer, null, conTimeOutTimer, System.Threading.Timeout.Infinite);
            }
         }
      //***************************************************************************************************
      void DlgTimeOutTimer(Object state)
         {
         // Runs on a thread-pool thread. It clears the timer before Close so Close does not
         // dispose it a second time, then notifies the registered error handler.
         if (timeOutTimer != null)
            {
            timeOutTimer.Dispose();
            timeOutTimer = null;
            }
         Close();

         if (dlgConnectionError != null)
            {
            dlgConnectionError();
            }
         }
      //***************************************************************************************************
      void StartPingTimer()
         {
         if (pingTimer == null)
            {
            // Due time and period are both conPingTimer.
            pingTimer = new System.Threading.Timer(DlgPingTimer, null, conPingTimer, conPingTimer);
            }
         }
      void StopPingTimer()
         {
         if (pingTimer != null)
            {
            pingTimer.Dispose();
            pingTimer = null;
            }
         }
      //***************************************************************************************************
      void DlgPingTimer(Object state)
         {
         // Example: with pingCounter at 3, the text is the ping action with value 3 followed by a
         // newline and the closing brace, and the counter then becomes 4. Pings do not arm the
         // reply timer.
         string text = "{ \"action\" : \"ping\", \"value\" : " + pingCounter.ToString() + System.Environment.NewLine + "}";
         pingCounter++;
         SendData(text, false);
         }
      //***************************************************************************************************
      void DlgTcpClientReceive(object sender, EventArgs e)
         {
         try
            {
            // Only dataReceived events are handled, and any received data cancels the reply timer
            // before processing. Exceptions from parsing and from handlers are swallowed here.
            ClientTcpEvent t = sender as ClientTcpEvent;
            if(t != null)
               {
               if(t.eventType == ClientTcp.EventType.dataReceived)
                  {
                  Byte[] receiveData = (Byte[])t.data;

                  if (timeOutTimer != null)
                     {
                     timeOutTimer.Dispose();
                     timeOutTimer = null;
                     }
                  SetReceivedData(receiveData);
                  }
               }
            }
         catch (Exception)
            {
            }
         }
      //***************************************************************************************************
      void DlgTcpErrorDisconnect(object sender, EventArgs e)
         {
         }

      //***************************************************************************************************
      public bool SendData(string parText, bool parTriggerTimeOutTimer)
         {
         bool ret = false; ;
         if (IsConnected())
            {
            // Encodes the text as UTF-8 and appends a single zero byte as the message terminator.
            // Example: "ab" becomes the three bytes 0x61, 0x62, 0x00. Nothing is queued and false
            // is returned when not connected.
            char[] charArray = parText.ToCharArray();
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            Byte[] bytes = Encoding.UTF8.GetBytes(charArray);
            ms.Write(bytes, 0, bytes.Length);  
            bytes = new Byte[1];
            bytes[0] = 0;
            ms.Write(bytes, 0, bytes.Length);

            ret = SendData(ms.ToArray(), parTriggerTimeOutTimer);
            }
         return ret;
         }
      //***************************************************************************************************
      public bool SendData(Byte [] parData, bool parTriggerTimeOutTimer)
         {
         bool ret = false;

         // The reply timer is armed before queuing, so it is armed even if the enqueue then fails.
         if (parTriggerTimeOutTimer)
            {
            TriggerTimeOutTimer();
            }

         ret = SendData(parData);
         return ret;
         }
      //***************************************************************************************************
      public bool SendData(Byte[] parData)
         {
         bool ret = false;

         try
            {
            if (client != null)
               {
               if (client.IsConnected())
                  {
                  // Enqueue and PulseAll happen under the lock that ThreadSend waits on, which
                  // wakes it. True means the data was queued, not that it reached the device.
                  lock (sendQueueLocker)
                     {
                     sendQueue.Enqueue(parData);
                     System.Threading.Monitor.PulseAll(sendQueueLocker);
                     }
                  ret = true;
                  }
               else
                  ret = false;
               }
            }
         catch (Exception)
            {
            }
         return ret;
         }
      //***************************************************************************************************
      void ThreadSend(object sender)
         {
         try
            {
            ThreadEx te = (ThreadEx)sender;
            Byte[] dataArray = null;


            lock (sendQueueLocker)
               {
               // Waits while the queue is empty and no termination is requested; Monitor.Wait
               // releases the lock so SendData can enqueue meanwhile.
               while (sendQueue.Count == 0 && !te.Terminate)
                  {
                  System.Threading.Monitor.Wait(sendQueueLocker);
                  }

               // One item is taken per call and sent while the lock is still held, so SendData
               // blocks during the socket send. On termination, a dequeued item is not sent.
               if (sendQueue.Count != 0)
                  {
                  dataArray = (Byte [])sendQueue.Dequeue();
                  }

               if (dataArray != null && !te.Terminate)
                  {
                  SendDataLowLevel(dataArray);
                  }
               }
            }
         catch (Exception)
            {
            }
         }
      //***************************************************************************************************
      bool SendDataLowLevel(Byte [] parData)
         {
         if(client != null)
            {
            if(client.IsConnected())
               {
               // Sends the whole array; returns false without sending when the client is missing
               // or disconnected.
               client.Send(parData, parData.Length, true);
               return true;
               }
            }
         return false;
         }
      //***************************************************************************************************
      public void CheckDeviceInfoByRestSync()
         {
         // Blocking variant used before the login: it waits at most 1500 ms for the GET and
         // silently gives up if the request has not completed by then.
         if(!flagUpdateInfoByRest)
            {
            flagUpdateInfoByRest = true;
            try
               {
               HttpClient httpClient = DaliCommunication.Adapter.Lan.Adapter_LAN_Http.GetHttpClient();

               // The info endpoint path is fixed and the address is inserted as is, so ipAddress
               // must hold a host usable in an HTTPS URI.
               string uri = @"https://" + ipAddress.Text + "/api/bmsapi/application-controller/info";

               Task<HttpResponseMessage> taskResult = httpClient.GetAsync(uri);
               taskResult.Wait(1500);

               if (taskResult.Status == TaskStatus.RanToCompletion)
                  {
                  HttpResponseMessage response = taskResult.Result;
                  // Only a response with reason phrase OK and a JSON media type is parsed, and a
                  // missing property yields false for controlNoEncryption. All errors, parse
                  // errors included, are swallowed.
                  if (response.ReasonPhrase == "OK" && response.Content.Headers.ContentType != null && response.Content.Headers.ContentType.MediaType == "application/json")
                     {
                     string jsonString = response.Content.ReadAsStringAsync().Result;
                     JsonItem json = receiveJsonConverter.Parse(ref jsonString);

                     controlNoEncryption.ValidWert = json.GetPropertyBool("controlNoEncryption", false);
                     }
                  }
               }
            catch (Exception)
               {
               }
            }
         }
      //***************************************************************************************************
      public void CheckDeviceInfoByRest()
         {
         // Non-blocking variant that runs the same query on the thread pool without waiting. It
         // shares the once-only flag with the blocking variant, so only the first call to either
         // one does anything.
         if(!flagUpdateInfoByRest)
            {
            flagUpdateInfoByRest = true;
            Task.Run(() => CheckDeviceInfoByRestTask());
            }            
         }
      private async Task CheckDeviceInfoByRestTask()
         {
         // Without a valid address nothing is requested; otherwise the result updates
         // controlNoEncryption from a thread-pool thread.
         if (ipAddress.Valid)
            {
            HttpClient httpClient = DaliCommunication.Adapter.Lan.Adapter_LAN_Http.GetHttpClient();

            string uri = @"https://" + ipAddress.Text + "/api/bmsapi/application-controller/info";
            HttpResponseMessage response = null;

            response = await httpClient.GetAsync(uri);

            if (response.ReasonPhrase == "OK" && response.Content.Headers.ContentType.MediaType == "application/json")
               {
               string jsonString = response.Content.ReadAsStringAsync().Result;
               JsonItem json = receiveJsonConverter.Parse(ref jsonString);

               controlNoEncryption.ValidWert = json.GetPropertyBool("controlNoEncryption", false);
               }
            }
         }
      //***************************************************************************************************
      public void SendQueryDeviceInfo()
         {
         // Asks the device for its identity; the reply arrives as a deviceInfo message handled in
         // SetReceivedData. No reply timer is armed for this query.
         JsonItem jsonItem = new JsonItem();

         jsonItem.BuildAddProperty("action", "getDeviceInfo");
         string text = jsonItem.ToJsonString();
         SendData(text, false);
         }
      //***************************************************************************************************
      public void SendQueryVirtualWiringInterfaces(TriggerSearchTimeOutEventHandler parDlgTriggerSearchTimeOut)
         {
         // The callback is invoked at the start of every received packet until a message parses,
         // which clears it; the reply timer is armed for this query.
         dlgTriggerSearchTimeOut = parDlgTriggerSearchTimeOut;

         JsonItem jsonItem = new JsonItem();
         jsonItem.BuildAddProperty("action", "virtualWiringGetInterfaces");
         string text = jsonItem.ToJsonString();
         SendData(text, true);
         }
      //***************************************************************************************************
      public void SendQueryVirtualWiringConnections(TriggerSearchTimeOutEventHandler parDlgTriggerSearchTimeOut)
         {
         dlgTriggerSearchTimeOut = parDlgTriggerSearchTimeOut;

         JsonItem jsonItem = new JsonItem();
         jsonItem.BuildAddProperty("action", "virtualWiringGetConnections");
         string text = jsonItem.ToJsonString();
         SendData(text, true);
         }
      //***************************************************************************************************
      public bool SendConfiguration(ErrorContainer parErrorContainer, bool parFlagOnlyByIpAddress)
         {
         // Serializes the "change" container, passing parFlagOnlyByIpAddress through to
         // GetJsonSetConfig.
         string text = SetConnectionData.GetJsonSetConfig(parFlagOnlyByIpAddress);
         if (!SendData(text, true))
            {
            if (parErrorContainer != null)
               {
               parErrorContainer.AddError(Resource.GetString("IDS_E_TransmissionNotPossible"), this);
               }
            return false;
            }

         if (parErrorContainer != null)
            {
            parErrorContainer.AddInfo(Resource.GetString("IDS_I_TransmissionSuccessful"), this);
            }

         // After a successful send, the local state assumes the device took the configuration: the
         // old active container is destroyed and the change container is relabeled "active". Both
         // caches are cleared so the next access searches again, and a new change container is
         // created on demand.
         ConnectionDeviceContainer cdc;
         // Reading the property creates an empty active container if none existed, which is then
         // destroyed right away.
         cdc = ReadConnectionData;
         if(cdc != null)
            {
            cdc.Destroy();
            readConnectionData = null;
            }

         cdc = SetConnectionData;
         if(cdc != null)
            {
            cdc.type.ValidText = "active";
            setConnectionData = null;
            }

         return true;
         }
      //***************************************************************************************************
      public void SendIdentifyStart()
         {
         // With restIdentify, the PUT runs on the thread pool and the method returns at once;
         // otherwise a TCP action is queued without arming the reply timer.
         if(restIdentify.Wert)
            {
            Task.Run(() => SendIdentifyStartRestTask());
            return;
            }
         
         JsonItem jsonItem = new JsonItem();

         jsonItem.BuildAddProperty("action", "deviceIdentifyStart");
         string text = jsonItem.ToJsonString();
         SendData(text, false);
         }
      //***************************************************************************************************
      private async Task SendIdentifyStartRestTask()
         {
         if (ipAddress.Valid)
            {
            HttpClient httpClient = DaliCommunication.Adapter.Lan.Adapter_LAN_Http.GetHttpClient();
            string uriPut = @"https://" + ipAddress.Text + "/api/bmsapi/application-controller/identify-start";
            // The PUT carries an empty body labeled application/json, and the response is not
            // inspected.
            HttpContent content = new StringContent(string.Empty, Encoding.UTF8, "application/json");
            await httpClient.PutAsync(uriPut, content);
            }
         }

      //***************************************************************************************************
      public void SendIdentifyStop()
         {
         if(restIdentify.Wert)
            {
            Task.Run(() => SendIdentifyStopRestTask());
            return;
            }

         JsonItem jsonItem = new JsonItem();
         jsonItem.BuildAddProperty("action", "deviceIdentifyStop");
            
         string text = jsonItem.ToJsonString();
         SendData(text, false);
         }
      //***************************************************************************************************
      private async Task SendIdentifyStopRestTask()
         {
         if (ipAddress.Valid)
            {
            HttpClient httpClient = DaliCommunication.Adapter.Lan.Adapter_LAN_Http.GetHttpClient();
            string uriPut = @"https://" + ipAddress.Text + "/api/bmsapi/application-controller/identify-stop";
            HttpContent content = new StringContent(string.Empty, Encoding.UTF8, "application/json");
            await httpClient.PutAsync(uriPut, content);
            }
         }


      //***************************************************************************************************
      public void SendTestEvent(int parId, byte parValue)
         {
         // id and value are sent as given, and the reply timer is armed for the acknowledgement.
         JsonItem jsonItem = new JsonItem();
         jsonItem.BuildAddProperty("action", "virtualWiringSetEvent");
         jsonItem.BuildAddProperty("id", parId);
         jsonItem.BuildAddProperty("value", parValue);

         string text = jsonItem.ToJsonString();
         SendData(text, true);
         }
      //***************************************************************************************************
      public void SendStartTest(TestEventModeEventHandler parDlgTestEventMode)
         {
         // The callback set here receives the start and stop acknowledgements and the test events.
         dlgTestEventMode = parDlgTestEventMode;
            
         JsonItem jsonItem = new JsonItem();
         jsonItem.BuildAddProperty("action", "virtualWiringStartTest");
         string text = jsonItem.ToJsonString();
         SendData(text, true);
         }
      //***************************************************************************************************
      public void SendStopTest()
         {
         // The callback is cleared before the stop is queued, so the later stop acknowledgement is
         // not reported to it.
         dlgTestEventMode = null;

         JsonItem jsonItem = new JsonItem();
         jsonItem.BuildAddProperty("action", "virtualWiringStopTest");
         string text = jsonItem.ToJsonString();
         SendData(text, true);
         }
      //***************************************************************************************************
      void SetReceivedData(Byte[] parData)
         {
         // lastPos and nextPos walk through the packet: each BinaryToString call decodes from
         // lastPos and sets nextPos, which becomes the next start, and the loop ends once nextPos
         // is negative.
         int lastPos = 0;
         int nextPos = 0;
         // The search timeout callback fires for every received packet, before any parsing.
         if(dlgTriggerSearchTimeOut != null)
            {
            dlgTriggerSearchTimeOut();
            }
         while (nextPos >= 0)
            {
            String text = Binary.BinaryToString(parData, lastPos, ref nextPos, ref utf8Buffer);
            lastPos = nextPos;
            // The raw text goes to the receive handler before it is parsed.
            if(dlgReceiveMessage != null)
               {
               dlgReceiveMessage(text);
               }
            // Parse takes the text by reference, and the loop repeats until the text is empty, so
            // a chunk holding several JSON objects is dispatched object by object.
            while (!string.IsNullOrEmpty(text))
               {
               JsonItem jsonMessage = receiveJsonConverter.Parse(ref text);
               if (jsonMessage != null)
                  {
                  // The first message that parses ends the search wait, whatever its action.
                  dlgTriggerSearchTimeOut = null;

                  string action = jsonMessage.GetPropertyString("action");
                  if (!string.IsNullOrEmpty(action))
                     {
                     // Unknown actions are ignored.
                     switch (action)
                        {
                        case "virtualWiringInterfaces":
                           {
                           // Replaces all children with the reported interfaces.
                           ReadJson_Interfaces(jsonMessage);

                           break;
                           }
                        case "virtualWiringConnections":
                           {
                           // Reads into the active container, creating it if needed; the item list
                           // is left as it is.
                           ReadConnectionData.ReadJson(jsonMessage);
                           break;
                           }
                        case "virtualWiringConfig":
                           {
                           // When ok is true, the value object replaces the items and clears the
                           // containers, then a new active container reads the connections from
                           // the whole message; otherwise nothing changes.
                           bool ok = jsonMessage.GetPropertyBool("ok", false);
                           if (ok)
                              {
                              JsonItem json = jsonMessage.GetPropertySubJson("value");
                              ReadJson(json);
                              ReadConnectionData.ReadJson(jsonMessage);
                              }
                           break;
                           }
                        case "deviceInfo":
                           {
                           titel.ValidText = jsonMessage.GetPropertyString("title"); 
                           gtin.ValidText = jsonMessage.GetPropertyString("gtin");
                           serial.ValidText = jsonMessage.GetPropertyString("serial");
                           firmwareVersion.ValidText = jsonMessage.GetPropertyString("deviceVersion");
                           xmlGuid.ValidText = jsonMessage.GetPropertyString("xmlGuid");
                           break;
                           }
                        case "virtualWiringStartTestAck":
                           {
                           if (dlgTestEventMode != null)
                              dlgTestEventMode(true, 0, string.Empty);
                           break;
                           }
                        case "virtualWiringStopTestAck":
                           {
                           // The callback is told that test mode has ended and is then released.
                           if (dlgTestEventMode != null)
                              dlgTestEventMode(false, 0, string.Empty);
                           dlgTestEventMode = null;
                           break;
                           }
                        case "virtualWiringTestEvent":
                           {
                           if (dlgTestEventMode != null)
                              {
                              DateTime dt = DateTime.Now;

                              // Events with a negative or missing value are dropped, while a
                              // missing id is passed on as -1. Example: id 4 and value 1 pass id 4
                              // with the text "<local time>  -  1".
                              int id = jsonMessage.GetPropertyInt("id", -1);

                              int value = jsonMessage.GetPropertyInt("value", -1);
                              if (value >= 0)
                                 dlgTestEventMode(true, id, dt.ToLongTimeString() + "  -  " + value.ToString());
                              }
                           break;
                           }
                        }
                     }
                  }
               }
            }
         }
      //***************************************************************************************************
      public VirtualWiringItem GetOutputItem(int parIndex)
         {
         // Returns the first VirtualWiringItem child with a valid id equal to parIndex and
         // direction "out", or null when none matches.
         for(int i = 0; i < Count; i++)
            {
            VirtualWiringItem vwi = GetElement(i) as VirtualWiringItem;
            if(vwi != null)
               {
               if(vwi.id.Valid && vwi.id.Wert == parIndex && vwi.direction.Text == "out")
                  {
                  return vwi;
                  }
               }
            }
         return null;
         }
      //***************************************************************************************************
      public VirtualWiringItem GetInputItem(int parIndex)
         {
         // Input counterpart of GetOutputItem, matching direction "in".
         for(int i = 0; i < Count; i++)
            {
            VirtualWiringItem vwi = GetElement(i) as VirtualWiringItem;
            if(vwi != null)
               {
               if(vwi.id.Valid && vwi.id.Wert == parIndex && vwi.direction.Text == "in")
                  {
                  return vwi;
                  }
               }
            }
         return null;
         }
      //***************************************************************************************************
      public int GetReadConnectionDeviceCount()
         {
         return ReadConnectionData.Count;
         }
      //***************************************************************************************************
      public ConnectionDevice GetReadConnectionDevice(int parIndex)
         {
         return ReadConnectionData.GetElement(parIndex) as ConnectionDevice;
         }
      //***************************************************************************************************
      public VirtualWiringItem GetVirtualOutput(ushort parOutId)
         {
         // Same search as GetOutputItem, but without checking that the id is valid.
         VirtualWiringItem vwi = null;
         for(int i = 0; i < Count; i++)
            {
            vwi = GetElement(i) as VirtualWiringItem;
            if(vwi != null)
               {
               if(vwi.id.Wert == parOutId && vwi.direction.Text == "out")
                  {
                  return vwi;
                  }
               }
            }
         return null;
         }
      //***************************************************************************************************
      public VirtualWiringItem GetMakeVirtualOutput(ushort parOutId)
         {
         // Returns an existing output with this id or creates one titled "ID " plus the id text
         // and adds it as a child, so the result is never null.
         for (int i = 0; i < Count; i++)
            {
            VirtualWiringItem vwi = GetElement(i) as VirtualWiringItem;
            if (vwi != null)
               {
               if (vwi.id.Wert == parOutId && vwi.direction.Text == "out")
                  {
                  return vwi;
                  }
               }
            }
         VirtualWiringItem newVwi = new VirtualWiringItem();
         newVwi.id.ValidWert = parOutId;
         newVwi.direction.ValidText = "out";         
         newVwi.titel.ValidText = "ID " + newVwi.id.ToString();
         Add(newVwi);

         return newVwi;
         }

      //***************************************************************************************************
      public VirtualWiringItem GetMakeVirtualInput(ushort parInId, string parType, string parInTitle, ErrorContainer parErrorContainer)
         {
         // An existing input is returned, with a warning when a non-empty expected title differs
         // from the stored one ignoring case. Example: expected "Switch" and stored "switch" gives
         // no warning.
         VirtualWiringItem vwi2;
         for(int i = 0; i < Count; i++)
            {
            vwi2 = GetElement(i) as VirtualWiringItem;
            if(vwi2 != null)
               {
               if(vwi2.id.Wert == parInId && vwi2.direction.Text == "in")
                  {
                  if(!string.IsNullOrEmpty(parInTitle))
                     {
                     if(string.Compare(vwi2.titel.Text, parInTitle, true) != 0)
                        {
                        if(parErrorContainer != null)
                           {
                           parErrorContainer.AddWarning(
                              Resource.GetString("IDS_I_InterfaceChanged") + " :" + titel.Text + "." + parInTitle + " -> " + titel.Text + "." + vwi2.titel.Text, this);
                           }
                        }
                     }
                  return vwi2;
                  }
               }
            }
         // A missing input on a device not marked virtual gives a warning and null.
         if (!flagVirtual)
            {
            if (parErrorContainer != null)
               {
               parErrorContainer.AddWarning(Resource.GetString("IDS_I_InterfaceNotExisting") + " :" + titel.Text + "." + parInTitle, this);
               }
            return null;
            }
         // On a virtual device the missing input is created with the given type and title, or with
         // "ID " plus the id when the title is empty.
         vwi2 = new VirtualWiringItem();
         vwi2.id.ValidWert = parInId;
         vwi2.direction.ValidText = "in";
         vwi2.comType.ValidText = parType;
         if (!string.IsNullOrEmpty(parInTitle))
            {
            vwi2.titel.ValidText = parInTitle;
            }
         else
            {
            vwi2.titel.ValidText = "ID " + vwi2.id.ToString();
            }
         Add(vwi2);

         return vwi2;
         }
      //***************************************************************************************************
      // Titel und Adresse ausgeben
      public override string ToString()
         {
         // Same format as the PropertyExpander text, but without the underscore placeholder.
         return titel.Text + " (" + ipAddress.Text + ")";
         }
      //***************************************************************************************************
      public void DebugOut()
         {
         // Delegates to each VirtualWiringItem child in order; other children are skipped.
         for (int i = 0; i < Count; i++)
            {
            VirtualWiringItem vwi = GetElement(i) as VirtualWiringItem;
            if (vwi != null)
               {
               vwi.DebugOut();
               }
            }
         }
      //***************************************************************************************************
      public void SetByConnectionEdit(ConnectionEditItemContainer parConnectionEdit)
         {
         // Writes the edits into the change container, creating it if needed; nothing is sent
         // until SendConfiguration.
         SetConnectionData.SetByConnectionEdit(parConnectionEdit, this);
         }
      //***************************************************************************************************
      public void MakeDemoData()
         {
         // Three inputs and three outputs with ids 0 to 2: two of each direction of type button
         // and one of type presence.
         VirtualWiringItem vwi = null;
         vwi = new VirtualWiringItem("in", "button", 0, "Input_A");
         Add(vwi);
         vwi = new VirtualWiringItem("in", "button", 1, "Input_B");
         Add(vwi);
         vwi = new VirtualWiringItem("in", "presence", 2, "Input_C");
         Add(vwi);

         vwi = new VirtualWiringItem("out", "button", 0, "Output_A");
         Add(vwi);
         vwi = new VirtualWiringItem("out", "button", 1, "Output_B");
         Add(vwi);
         vwi = new VirtualWiringItem("out", "presence", 2, "Output_C");
         Add(vwi);
         }
      //***************************************************************************************************
      // Der Anker fuer die XML-Containerelemente
      public override Element GetContainerElement(string xmlName, bool autoTitel, bool makeGuid)
         {
         // Factory used while reading XML children; only these two names produce instances, and
         // any other name returns null.
         Element instance = null;
         switch (xmlName)
            {
            case "VirtualWiringItem":
               {
               instance = new VirtualWiringItem();
               break;
               }

            case "ConnectionDeviceContainer":
               {
               instance = new ConnectionDeviceContainer();
               break;
               }
            }
         return instance;
         }
      //***************************************************************************************************
      // Die Attribute der Element schreiben
      public override int WriteAttributeXml(Common.XmlWriter writer)
         {
         int errorCount = base.WriteAttributeXml(writer);

         // The certificate is exported as PFX, protected by a password built from the writer's
         // first option when there is one and a fixed default otherwise, then base64-encoded.
         // ReadXml builds the password the same way to import it.
         if (certificate != null)
            {
            string password = "<certificate-password>";
            if(writer.Options != null && writer.Options.Count > 0)
               {
               password = "<password-prefix>" + writer.Options[0] + "<password-suffix>";
               }
            string certificateString = System.Convert.ToBase64String(certificate.Export(X509ContentType.Pfx, password));
            writer.Xml.WriteElementString("certificate", certificateString);
            }

         // Empty key strings are not written.
         if(!string.IsNullOrEmpty(dataPublicKey))
            {
            writer.Xml.WriteElementString("publicKey", dataPublicKey);
            }
         if (!string.IsNullOrEmpty(dataPrivateKey))
            {
            writer.Xml.WriteElementString("privateKey", dataPrivateKey);
            }
         // Server Zertifikat des Tlspeers
         if (!string.IsNullOrEmpty(dataServerCertificate))
            {
            writer.Xml.WriteElementString("ServerCertificate", dataServerCertificate);
            }
         return errorCount;
         }
      //***************************************************************************************************
      // Die Elementdaten aus der XML-Datei lesen
      public override bool ReadXml(Common.XmlReader reader)
         {
         bool returnValue;
         // Set after ReadElementString, which already moves the reader past the element; the next
         // pass then skips Read so the node that follows is not lost.
         bool flagLoadReaded = false;

         ReadAttributeXml(reader);
         // An empty element has no content, so the loop is skipped.
         returnValue = reader.Xml.IsEmptyElement;

         while (!returnValue)
            {
            if (!flagLoadReaded)
               {
               returnValue = !reader.Xml.Read();
               }
            flagLoadReaded = false;

            if (!returnValue)
               {
               switch (reader.Xml.NodeType)
                  {
                  case XmlNodeType.Element:
                     {
                     switch (reader.Xml.Name)
                        {
                        // Links and unknown elements are delegated, and continue skips the key
                        // reading below.
                        case "Links":
                           {
                           ReadLinks(reader);
                           continue;
                           }
                        case "certificate":
                           {
                           try
                              {
                              // Import errors, such as a wrong password or bad base64, are
                              // swallowed and leave the current certificate in place.
                              string certificateString = reader.Xml.ReadElementString("certificate");
                              if (!string.IsNullOrEmpty(certificateString))
                                 {
                                 byte[] certificateBytes = System.Convert.FromBase64String(certificateString);

                                 string password = "<certificate-password>";
                                 if (reader.Options != null && reader.Options.Count > 0)
                                    {
                                    password = "<password-prefix>" + reader.Options[0] + "<password-suffix>";
                                    }

                                 X509Certificate2 cert = new X509Certificate2();
                                 // Exportable keeps the private key exportable, which the PFX
                                 // export in WriteAttributeXml needs.
                                 cert.Import(certificateBytes, password, X509KeyStorageFlags.Exportable);
                                 SetCertificate(cert);
                                 }

                              }
                           catch (Exception)
                              {
                              }
                           break;
                           }
                        default:
                           {
                           ReadXmlElement(reader);
                           continue;
                           }
                        }
                     // The key elements are read only right after the certificate, in the order
                     // they are written. ReadElementString throws when the current element has
                     // another name, which ends this block early and leaves the remaining fields
                     // unchanged.
                     try
                        {
                        dataPublicKey = reader.Xml.ReadElementString("publicKey");
                        dataPrivateKey = reader.Xml.ReadElementString("privateKey");
                        // Server Zertifikat des Tlspeers
                        dataServerCertificate = reader.Xml.ReadElementString("ServerCertificate");
                        }
                     catch (Exception)
                        {
                        }

                     flagLoadReaded = true;
                     continue;
                     }
                  case XmlNodeType.Text:
                     {
                     ReadTextXml(reader);
                     // Reading the text can leave the reader on an end tag; when it is this
                     // element's own end tag, reading stops here.
                     if (reader.Xml.NodeType == XmlNodeType.EndElement)
                        {
                        if (reader.Xml.Name == xmlName)
                           {
                           returnValue = true;
                           continue;
                           }
                        }
                     break;
                     }
                  case XmlNodeType.EndElement:
                     {
                     // The loop ends at this element's own closing tag, and ReadXml returns true
                     // in every case.
                     if (reader.Xml.Name == xmlName)
                        {
                        returnValue = true;
                        ReadElementEnd();
                        }
                     break;
                     }
                  }
               }
            }
         return true;
         }

      }
   //--------------------------------------------------------------------------------
   }
