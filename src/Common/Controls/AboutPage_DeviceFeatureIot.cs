/*
 * Shows which feature bits a DALI unit has enabled and lets the user send an activation code to
 * change them. SetData must run before Load, because Load branches on the stored connection mode
 * and uses the stored unit. In direct mode the value comes from the unit's properties. In
 * IpAddress and RestDeviceAdapter mode a one-shot timer fetches it from the device's
 * device-feature endpoint and writes it into daliUnitProperties.feature. The Set button routes the
 * code by the same mode, and a successful network send re-arms the timer to read the value again.
 * A "feature" ChangeValue message from the listener refreshes the text box.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Common.Controls {
    public partial class AboutPage_DeviceFeatureIot : AboutPage_Base {
        /// <summary>
        /// Chooses both how Load obtains the feature value and how btn_Set_Click delivers a code.
        /// </summary>
        public enum TypeConnectionMode { Direkt, IpAddress, RestDeviceAdapter };

        /// <summary>
        /// Unit whose properties are read and written. It is set only by SetData, and the IpAddress
        /// and RestDeviceAdapter paths in Load use it without a null check.
        /// </summary>
        private DaliCommunication.DaliUnit_Base daliUnit;
        /// <summary>
        /// Created in Load and disconnected in Terminate.
        /// </summary>
        private MessageListenerHelper messageListenerHelper;
        private bool flagRest;
        private TypeConnectionMode connectionMode;
        /// <summary>
        /// One-shot timer that triggers DlgDelayTimer. Load arms it at 200 ms, and a successful
        /// code send arms it at 100 ms; the callback disposes it and clears the field.
        /// </summary>
        private System.Threading.Timer delayTimer;
        /// <summary>
        /// Created on the first IP read and cleared before each later parse, so one instance is
        /// reused.
        /// </summary>
        private JsonConverter jsonConverter;
        /// <summary>
        /// Looked up by XML name on the first REST read or send, then cached for later calls.
        /// </summary>
        private CloudEmma.RestDeviceAdapter restDeviceAdapter;

        public AboutPage_DeviceFeatureIot() {
            try {
                InitializeComponent();
            } catch( Exception ) {
            }
        }

        private void AboutPage_Empty_Load( object sender, EventArgs e ) {
            try {
                switch( connectionMode ) {
                    case TypeConnectionMode.Direkt: {
                        // The page stays only if the unit exists, is online and supports the
                        // feature query. Otherwise it removes itself and returns before the labels
                        // are localized. A valid-but-unsupported check is not reached, while a
                        // supported unit whose feature value is not Valid keeps the page with
                        // empty fields.
                        if( daliUnit != null && daliUnit.IsOnline() && daliUnit.CheckIfFeatureSupported( DaliCommunication.TypeFeatureSupported.Feature ) ) {
                            if( daliUnit.daliUnitProperties.feature.Valid ) {
                                // The subscription lets later "feature" change messages refresh
                                // the text box through DoChangeMessageEventHandler.
                                this.messageListenerHelper = new MessageListenerHelper( this, new ChangeMessageEventHandler( DoChangeMessageEventHandler ), "AboutPage_DeviceFeature" );
                                this.messageListenerHelper.SingleConnect( daliUnit.daliUnitProperties );

                                if( daliUnit.daliUnitProperties.serialNumber.Valid ) {
                                    textBoxControl_SerialNumber.Text = daliUnit.daliUnitProperties.serialNumber.Text;
                                }

                                UpdateFeatureTextbox();
                            }

                        } else {
                            RemovePage();
                            return;
                        }
                        break;
                    }
                    case TypeConnectionMode.IpAddress:
                    // Both network modes share this setup. The feature value is not read here but
                    // later by the timer, so Load returns without waiting on the network.
                    case TypeConnectionMode.RestDeviceAdapter: {
                        btn_Clear.Visible = false;

                        messageListenerHelper = new MessageListenerHelper( this, new ChangeMessageEventHandler( DoChangeMessageEventHandler ), "AboutPage_DeviceFeature" );
                        messageListenerHelper.SingleConnect( daliUnit.daliUnitProperties );

                        if( daliUnit.daliUnitProperties.serialNumber.Valid ) {
                            textBoxControl_SerialNumber.Text = daliUnit.daliUnitProperties.serialNumber.Text;
                        }

                        // Due time 200 ms and period -1, so the callback fires once on a
                        // thread-pool thread.
                        delayTimer = new System.Threading.Timer( DlgDelayTimer, null, 200, -1 );
                        break;
                    }
                }

                // Runs after either mode branch; direct mode reaches it only when the page was not
                // removed.
                label_SerialNumber.Text = Resource.GetString( "IDS_Serial" );
                label_Feature.Text = Resource.GetString( "IDS_L_Feature" );
                label_Key.Text = Resource.GetString( "IDS_L_Registrykey" );
                btn_Set.Text = Resource.GetString( "IDS_L_DoActivate" );
            } catch( Exception ) {
            }
        }

        /// <summary>
        /// Releases the message subscription made in Load; when Load removed the page or failed
        /// before subscribing, there is nothing to disconnect.
        /// </summary>
        public override void Terminate() {
            if( this.messageListenerHelper != null ) {
                this.messageListenerHelper.Disconnect();
            }
        }

        /// <summary>
        /// Ignores every message except a ChangeValue named "feature".
        /// </summary>
        public void DoChangeMessageEventHandler( ChangeMessage message ) {
            if( message.type == TypeMessage.ChangeValue && message.name == "feature" ) {
                UpdateFeatureTextbox();
            }
        }

        /// <summary>
        /// Produces one of three texts: "&lt;no data&gt;" when the value is not Valid, "&lt;no
        /// feature&gt;" when it is 0, or otherwise one line per set bit from 0 to 31. Bits 0, 1, 2,
        /// 20 and 24 print their titles, and every other bit prints "Feature n" with n = bit + 1.
        /// For example, Wert = 5 (bits 0 and 2) gives "- Cloud API" and "- Remote Access" on two
        /// lines. Wert = 8 (bit 3) gives "- Feature 4".
        /// </summary>
        private void UpdateFeatureTextbox() {
            if( daliUnit.daliUnitProperties.feature.Valid ) {
                if( daliUnit.daliUnitProperties.feature.Wert == 0 ) {
                    textBoxControl_Feature.Text = "<no feature>";
                } else {
                    StringBuilder sb = new StringBuilder();
                    AddFeature( sb, 0, "Cloud API" );     
                    AddFeature( sb, 1, "Emergency Lighting" );
                    AddFeature( sb, 2, "Remote Access" );
                    AddDefaultFeature( sb, 3 );
                    AddDefaultFeature( sb, 4 );
                    AddDefaultFeature( sb, 5 );
                    AddDefaultFeature( sb, 6 );
                    AddDefaultFeature( sb, 7 );
                    AddDefaultFeature( sb, 8 );
                    AddDefaultFeature( sb, 9 );
                    AddDefaultFeature( sb, 10 );
                    AddDefaultFeature( sb, 11 );
                    AddDefaultFeature( sb, 12 );
                    AddDefaultFeature( sb, 13 );
                    AddDefaultFeature( sb, 14 );
                    AddDefaultFeature( sb, 15 );
                    AddDefaultFeature( sb, 16 );
                    AddDefaultFeature( sb, 17 );
                    AddDefaultFeature( sb, 18 );
                    AddDefaultFeature( sb, 19 );
                    AddFeature( sb, 20, "Testfunction" );               // Testfunction
                    AddDefaultFeature( sb, 21 );
                    AddDefaultFeature( sb, 22 );
                    AddDefaultFeature( sb, 23 );
                    AddFeature( sb, 24, "DRARORIA BIOLUX" );
                    AddDefaultFeature( sb, 25 );
                    AddDefaultFeature( sb, 26 );
                    AddDefaultFeature( sb, 27 );
                    AddDefaultFeature( sb, 28 );
                    AddDefaultFeature( sb, 29 );
                    AddDefaultFeature( sb, 30 );
                    AddDefaultFeature( sb, 31 );
                    textBoxControl_Feature.Text = sb.ToString();
                }
            } else {
                textBoxControl_Feature.Text = "<no data>";
            }
        }

        /// <summary>
        /// Tests a single bit of the feature value. The newline is added only when the builder
        /// already holds text, so the list has no leading blank line. The printed number is
        /// 1-based: bit 10 prints "- Feature 11".
        /// </summary>
        private void AddDefaultFeature( StringBuilder sb, byte parInternId ) {
            UInt64 maske = (UInt64)(1 << parInternId);
            if( ( daliUnit.daliUnitProperties.feature.Wert & maske ) != 0 ) {
                if( sb.Length > 0 ) {
                    sb.Append( Environment.NewLine );
                }
                sb.Append( "- Feature " );
                sb.Append( parInternId + 1 );
            }
        }

        /// <summary>
        /// Works like AddDefaultFeature, but prints the given title instead of a number.
        /// </summary>
        private void AddFeature( StringBuilder sb, byte parInternId, string parTitle ) {
            UInt64 maske = (UInt64)( 1 << parInternId );
            if( ( daliUnit.daliUnitProperties.feature.Wert & maske ) != 0 ) {
                if( sb.Length > 0 ) {
                    sb.Append( Environment.NewLine );
                }
                sb.Append( "- " );
                sb.Append( parTitle );
            }
        }

        /// <summary>
        /// The tab caption comes from the resource table.
        /// </summary>
        public override string GetTabText() {
            return ( Resource.GetString( "IDS_L_DeviceFeature" ) );
        }

        /// <summary>
        /// Only stores the two values. Load reads them, so this must be called before the page
        /// loads, and a later call does not refresh a page that is already loaded.
        /// </summary>
        public void SetData( DaliCommunication.DaliUnit_Base parDaliUnit, TypeConnectionMode parConnectionMode ) {
            daliUnit = parDaliUnit;
            connectionMode = parConnectionMode;
        }

        /// <summary>
        /// Acts only on an online DaliUnit_Professional_2P and only after the user confirms with
        /// OK. The designer hides this button, and Load hides it again in the network modes.
        /// </summary>
        private void btn_Clear_Click( object sender, EventArgs e ) {
            CytaVik.Professional.DaliUnit_Professional_2P daliUnit_Professional_2P = daliUnit as CytaVik.Professional.DaliUnit_Professional_2P;
            if( daliUnit_Professional_2P != null && daliUnit_Professional_2P.IsOnline() ) {
                if( MessageBox.Show( "All set feature will be removed from the device", "Warning", MessageBoxButtons.OKCancel ) == DialogResult.OK ) {
                    daliUnit_Professional_2P.ClearDeviceFeature();
                }
            }
        }

        /// <summary>
        /// Accepts codes of 20 to 80 characters inclusive; any other length shows "Code invalid"
        /// and sends nothing. In direct mode, a unit that is not an online DaliUnit_Professional_2P
        /// makes the click do nothing.
        /// </summary>
        private void btn_Set_Click( object sender, EventArgs e ) {
            string strCode = textBox_Code.Text;
            if( strCode.Length >= 20 && strCode.Length <= 80 ) {
                switch( connectionMode ) {
                    case TypeConnectionMode.Direkt: {
                        CytaVik.Professional.DaliUnit_Professional_2P daliUnit_Professional_2P = daliUnit as CytaVik.Professional.DaliUnit_Professional_2P;
                        if( daliUnit_Professional_2P != null && daliUnit_Professional_2P.IsOnline() ) {
                            // The buffer is one byte longer than the code so that a terminating
                            // zero follows it. For example, a 20-character code gives 21 bytes,
                            // with index 20 set to 0.
                            byte[] codeArray = new byte[strCode.Length + 1];
                            Binary.StringToBinary( strCode, codeArray, 0 );
                            codeArray[strCode.Length] = 0;
                            daliUnit_Professional_2P.SetDeviceFeatureCode( codeArray, new CytaVik.Professional.DaliUnit_Professional_2P.SetDeviceFeatureKeyResultHandler( DlgSetDeviceFeatureKeyResult ) );
                        }
                        break;
                    }
                    case TypeConnectionMode.IpAddress: {
                        SendCode_IpAddress( strCode );
                        break;
                    }
                    case TypeConnectionMode.RestDeviceAdapter: {
                        SendCode_RestDeviceAdapter( strCode );
                        break;
                    }
                }
            } else {
                MessageBox.Show( "Code invalid" );
            }
        }

        /// <summary>
        /// Result callback for the direct-mode send. Codes 0 to 4 each show a message, and any
        /// other code shows none. Whatever the result, it then sends a "feature" change message
        /// through the unit's AppApplication element when one exists.
        /// </summary>
        private void DlgSetDeviceFeatureKeyResult( byte parResult ) {
            string strText = string.Empty;

            switch( parResult ) {
                case 0: { strText = "Feature changed"; break; }
                case 1: { strText = "Feature not support in the device firmware version. Please update the device."; break; }
                case 2: { strText = "Invalid key"; break; }
                case 3: { strText = "Wrong key version"; break; }
                case 4: { strText = "Serial number in the key fits not to the device serial number"; break; }
            }

            if( strText != string.Empty ) {
                MessageBox.Show( strText );
            }

            DaliApplication.AppApplication daliApplication = daliUnit.UserGetElementByXmlName( "AppApplication" ) as DaliApplication.AppApplication;
            if( daliApplication != null ) {
                daliApplication.SendChangeMessage( "feature" );
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread. It first disposes and clears the one-shot timer so a later
        /// send can arm a new one, then reads by mode; direct mode does nothing here.
        /// </summary>
        public void DlgDelayTimer( Object state ) {
            if( delayTimer != null ) {
                delayTimer.Dispose();
                delayTimer = null;
            }

            switch( connectionMode ) {
                case TypeConnectionMode.IpAddress: {
                    ReadState_IpAddress();
                    break;
                }
                case TypeConnectionMode.RestDeviceAdapter: {
                    ReadState_RestDeviceAdapter();
                    break;
                }
            }
        }

        /// <summary>
        /// Blocks for up to 5 s on the GET. The value is stored only if the task ran to completion,
        /// the reason phrase is "OK" and the body parses. A timeout, a non-LAN adapter or any
        /// exception leaves the stored value unchanged.
        /// </summary>
        private void ReadState_IpAddress() {
            System.Net.Http.HttpClient httpClient = DaliCommunication.Adapter.Lan.Adapter_LAN_Http.GetHttpClient();

            string strIpAddress = GetIpAddress();
            if( strIpAddress != null ) {
                string strUrl = "https://" + strIpAddress + "/api/bmsapi/device-feature";

                try {
                    System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> task = httpClient.GetAsync( strUrl );
                    task.Wait( 5000 );
                    if( task.Status == System.Threading.Tasks.TaskStatus.RanToCompletion ) {
                        System.Net.Http.HttpResponseMessage httpResponseMessage = task.Result;
                        if( httpResponseMessage.ReasonPhrase == "OK" ) {
                            string strResult = httpResponseMessage.Content.ReadAsStringAsync().Result;

                            if( jsonConverter == null ) {
                                jsonConverter = new JsonConverter();
                            } else {
                                jsonConverter.Clear();
                            }

                            // The JSON item's "value" property becomes the unit's feature value
                            // via ValidWert.
                            JsonItem jsonItem = jsonConverter.Parse( ref strResult );
                            if( jsonItem != null ) {
                                UInt32 uInt32 = jsonItem.GetPropertyUInt32( "value", 0 );
                                daliUnit.daliUnitProperties.feature.ValidWert = uInt32;
                            }
                        }
                    }
                } catch( Exception ) {
                }
            }
        }

        /// <summary>
        /// Returns an address only when the adapter's XmlName is "Adapter_LAN" and the cast
        /// succeeds. The callers do nothing on null.
        /// </summary>
        private string GetIpAddress() {
            if( daliUnit.adapter.XmlName == "Adapter_LAN" ) {
                DaliCommunication.Adapter.Adapter_LAN adapter_Lan = daliUnit.adapter as DaliCommunication.Adapter.Adapter_LAN;
                if( adapter_Lan != null ) {
                    return adapter_Lan.IpAddress;
                }
            }
            return null;
        }

        /// <summary>
        /// Sends the code as {"featureKey" : code} by PUT and waits up to 6 s. When the reason
        /// phrase is "OK", it arms the timer for 100 ms so the displayed value is re-read from the
        /// device.
        /// </summary>
        private void SendCode_IpAddress( string parCode ) {
            System.Net.Http.HttpClient httpClient = DaliCommunication.Adapter.Lan.Adapter_LAN_Http.GetHttpClient();

            string strIpAddress = GetIpAddress();
            if( strIpAddress != null ) {
                try {
                    string strUrl = "https://" + strIpAddress + "/api/bmsapi/device-feature/key";
                    System.Net.Http.HttpContent httpContent = new System.Net.Http.StringContent( "{\"featureKey\" : \"" + parCode + "\"}", Encoding.UTF8, "application/json" );

                    System.Threading.CancellationTokenSource cancellationTokenSource = new System.Threading.CancellationTokenSource();
                    System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> task = httpClient.PutAsync( strUrl, httpContent, cancellationTokenSource.Token );
                    task.Wait( 6000 );
                    cancellationTokenSource = null;
                    if( task.Status == System.Threading.Tasks.TaskStatus.RanToCompletion ) {
                        System.Net.Http.HttpResponseMessage httpResponseMessage = task.Result;
                        if( httpResponseMessage != null ) {
                            if( httpResponseMessage.ReasonPhrase == "OK" ) {
                                this.delayTimer = new System.Threading.Timer( DlgDelayTimer, null, 100, -1 );
                            }
                        }
                    }
                } catch( Exception ) {
                }
            }
        }

        /// <summary>
        /// Returns quietly when CheckConnection fails. DlgGetFeatureSetting is passed as the
        /// callback and is also called directly for an immediate Ok result. Wait and Error results
        /// are not acted on here.
        /// </summary>
        private void ReadState_RestDeviceAdapter() {
            if( restDeviceAdapter == null ) {
                restDeviceAdapter = daliUnit.GetElementByXmlName( "RestDeviceAdapter" ) as CloudEmma.RestDeviceAdapter;
            }

            if( restDeviceAdapter == null ) {
                MessageBox.Show( "Connection to the device not possible" );
                return;
            }

            if( restDeviceAdapter.CheckConnection() == true ) {
                CloudEmma.RestDeviceResult restDeviceResult = restDeviceAdapter.DoCallRestGet( "/api/bmsapi/device-feature", "27020", "gzip", DlgGetFeatureSetting );
                switch( restDeviceResult.result ) {
                    case CloudEmma.RestDeviceResult.TypeResult.Ok: {
                        DlgGetFeatureSetting( restDeviceResult );
                        break;
                    }
                    case CloudEmma.RestDeviceResult.TypeResult.Wait: {
                        break;
                    }
                    case CloudEmma.RestDeviceResult.TypeResult.Error: {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// A null result or a missing JSON body is ignored. For an IoT board, the daylight
        /// simulation data is then refreshed with whether the feature checked by IfFeatureEnabled
        /// is set in the new value.
        /// </summary>
        public void DlgGetFeatureSetting( CloudEmma.RestDeviceResult parRestDeviceResult ) {
            if( parRestDeviceResult != null && parRestDeviceResult.bodyAsJsonItem != null ) {
                UInt32 uInt32 = parRestDeviceResult.bodyAsJsonItem.GetPropertyUInt32( "value", 0 );
                daliUnit.daliUnitProperties.feature.ValidWert = uInt32;

                // SPECIAL for IOT Board: Aktualisiere die Lichtplanung
                if( daliUnit.IotBoard ) {
                    DaliApplication.AppApplication daliApplication = daliUnit.UserGetElementByXmlName( "AppApplication" ) as DaliApplication.AppApplication;
                    if( daliApplication != null ) {
                        bool featureBiolux = daliUnit.daliUnitProperties.IfFeatureEnabled( DaliCommunication.DaliUnitProperties.TypeFeatureEnabled.Biolux );
                        daliApplication.defaultParameter.daylightSimulationContainer.UpdateBioluxData( featureBiolux );
                    }
                }
            }
        }

        /// <summary>
        /// Looks up the adapter in the same way as ReadState_RestDeviceAdapter, and sends the code
        /// as the featureKey property of a JSON body by PUT. An immediate Ok result goes straight
        /// to DlgSetCode, which is also passed as the callback.
        /// </summary>
        private void SendCode_RestDeviceAdapter( string parCode ) {
            if( restDeviceAdapter == null ) {
                restDeviceAdapter = daliUnit.GetElementByXmlName( "RestDeviceAdapter" ) as CloudEmma.RestDeviceAdapter;
            }

            if( restDeviceAdapter == null ) {
                MessageBox.Show( "Connection to the device not possible" );
                return;
            }

            JsonItem jsonItem = new JsonItem();
            jsonItem.BuildAddProperty( "featureKey", parCode );

            if( restDeviceAdapter.CheckConnection() == true ) {
                CloudEmma.RestDeviceResult restDeviceResult = restDeviceAdapter.DoCallRestPut( "/api/bmsapi/device-feature/key", jsonItem, "gzip", DlgSetCode );
                switch( restDeviceResult.result ) {
                    case CloudEmma.RestDeviceResult.TypeResult.Ok: {
                        DlgSetCode( restDeviceResult );
                        break;
                    }
                    case CloudEmma.RestDeviceResult.TypeResult.Wait: {
                        break;
                    }
                    case CloudEmma.RestDeviceResult.TypeResult.Error: {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Only an Ok result arms the 100 ms re-read timer. Other results show nothing, and the
        /// previous value stays displayed.
        /// </summary>
        public void DlgSetCode( CloudEmma.RestDeviceResult parRestDeviceResult ) {
            if( parRestDeviceResult != null ) {
                switch( parRestDeviceResult.result ) {
                    case CloudEmma.RestDeviceResult.TypeResult.Ok: {
                        this.delayTimer = new System.Threading.Timer( DlgDelayTimer, null, 100, -1 );
                        break;
                    }
                }
            }
        }
    }
}
