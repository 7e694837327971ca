/*
 * Connects a DALI unit over TCP, optionally with TLS, and keeps the link under watch. Open takes
 * one of three paths. The first is a plain TCP connection. The second is a TLS connection, which
 * first gets credentials and a certificate through login dialogs. The third, for units reporting
 * OnlyRest, is OpenOnlyRest, which only sets up a REST adapter and opens no socket. After a
 * successful open, a repeating timer pings the unit over the TCP client or over REST, and a
 * missing or mismatched reply leads to Close. Received bytes reach the base class through the
 * client's data event.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using System.Threading;

using Common;
using DaliCommunication.Adapter.Lan;
using DaliCommunication.Adapter.Lan.Forms;

namespace DaliCommunication.Adapter
{
  using Forms = DaliCommunication.Adapter.Lan.Forms;
  /// <summary>
  /// Enthält alle Methoden zur Nutzung der LAN-TCP/IP Interfaces.
  /// </summary>
  public class Adapter_LAN : Adapter_Base
  {
    /// <summary>
    /// Target port for client.Open; a string connectData on the scanned device replaces only the
    /// address, not this port.
    /// </summary>
    int port = 23;
    string ipAddress = "172.28.161.46";
    /// <summary>
    /// Created once in the constructor and reused by every Open and Close; its two events feed
    /// ProcessTcpClientEvent and ProcessTcpClientErrorDisconnectEvent.
    /// </summary>
    ClientTcp client;
    /// <summary>
    /// Repeating ping timer, recreated by PingLoopStart and disposed by PingLoopStop.
    /// </summary>
    Timer timerPingLoop;
    /// <summary>
    /// One-shot timer armed after each TCP ping; if it fires before DlgPingLoopResult disposes it,
    /// the connection is closed.
    /// </summary>
    Timer timerPingTimeOut;
    /// <summary>
    /// Number of the last TCP ping; as a byte it wraps from 255 back to 0.
    /// </summary>
    byte pingNumber;
    /// <summary>
    /// Both values are milliseconds: a ping every 10 s and 5 s for each TCP reply, so one ping's
    /// timeout fires before the next ping is sent.
    /// </summary>
    const uint constPingIntervall = 10000;
    const uint constPingTimeOut = 5000;
    /// <summary>
    /// Set while the login dialog is shown; an Open call during that time returns the current
    /// online state instead of starting a second login.
    /// </summary>
    bool flagShowLogInDialogRunning;
    bool flagUseTLS;
    /// <summary>
    /// Set once the stored default credentials have been offered, so they are tried only on the
    /// first Open after a Close.
    /// </summary>
    public bool flagFirstConnectionTry;
    /// <summary>
    /// Counts login attempts within one Open; the silent retry with stored credentials is allowed
    /// only when it is 1.
    /// </summary>
    public int connectionTryCount;
    /// <summary>
    /// True while the credentials being tried come from the option defaults; a rejected login then
    /// leads to one retry through the login dialog without an error message.
    /// </summary>
    public bool flagUsedStoredData;
    /// <summary>
    /// REST helper registered with the DALI unit; each open path that replaces it destroys the
    /// previous one first.
    /// </summary>
    CloudEmma.RestDeviceAdapter restDeviceAdapter;
    static public int defaultPort = 27005;
    static public string defaultIpAddress = "127.0.0.1";

    public int Port
    {
      get { return port; }
      set { port = value; }
    }

    /// <summary>
    /// Eigenschaft des IP-Adress für den Zugriff auf den Server.
    /// </summary>
    public string IpAddress
    {
      get { return ipAddress; }
      set { ipAddress = value; }
    }

    public bool NoTls
    {
      get { return !flagUseTLS; }
    }

    /// <summary>
    /// Konstruktor zur Initialisierung der Adapter-Variablen.
    /// </summary>
    public Adapter_LAN()
    {
      Init();
      xmlName = "Adapter_LAN";
      name = "LAN-TCP/IP";
      sendOffset = 0;
      receiveOffset = 0;
      packageSize = 100;
      isClearable = true;
      logEnable.Wert = false;
      client = new ClientTcp(packageSize);
      if (client != null)
      {
        client.EventClientTcp += ProcessTcpClientEvent;
        client.EventClientTcpErrorDisconnect += ProcessTcpClientErrorDisconnectEvent;
      }
    }

    /// <summary>
    /// Funktion zum Abbruch der Adapter Threads.
    /// </summary>
    public override void AdapterTerminate()
    {
      try
      {
        // Exceptions from closing are swallowed so terminating the adapter always completes.
        if (client != null) client.Close();
      }
      catch
      {
      }
    }

    /// <summary>
    /// Funktion zur Umwandlung aller Membervariablen zu einem String.
    /// </summary>
    public override string ToString()
    {
      // The text depends only on isOnline: the name, the IP address in parentheses, then Online or
      // Offline.
      if (isOnline.Wert) return name + "(" + ipAddress + "): Online";

      return name + "(" + ipAddress + "): Offline";
    }

    /// <summary>
    /// Funktion zum Öffnen der LAN TCP Kommunikation.
    /// </summary>
    public override bool Open()
    {
      // The parameterless overload always connects without TLS and discards the two ref results.
      flagUseTLS = false;
      var parSuppressErrorMessage = false;
      var parCancel = false;
      return Open(null, false, ref parSuppressErrorMessage, ref parCancel);
    }

    public bool Open(bool parflagUseTLS, ref bool parSupressErrorMessage, ref bool parCancel)
    {
      // Stored in the field because the full overload reads flagUseTLS, not a parameter.
      flagUseTLS = parflagUseTLS;
      return Open(null, false, ref parSupressErrorMessage, ref parCancel);
    }

    /// <summary>
    /// Server certificate from the last successful TLS login; while it is set, a TLS Open skips the
    /// login dialogs and reuses it, until ClearCertificate resets it.
    /// </summary>
    X509Certificate2 certificate;

    /// <summary>
    /// Funktion zum Öffnen der LAN TCP Kommunikation.
    /// </summary>
    public override bool Open(Adapter_BaseScan parDevice, bool flagNoGoOnlineProcedure, ref bool parSupressErrorMessage,
      ref bool parCancel)
    {
      bool op;

      parSupressErrorMessage = false;
      {
        // For a Professional 2P unit, the check dialog runs before every open; if it reports a new
        // device, the open is cancelled, parCancel is set and deviceConnectionState becomes -1.
        var dalic = daliUnit as CytaVik.Professional.DaliUnit_Professional_2P;
        if (dalic != null)
        {
          var ad = dalic.PropAdapter_LAN_Http;
          var dlg = new DaliApplication.Forms.SelectDaliUnitCheckForm();
          dlg.SetData(daliUnit, ad);
          dlg.ShowDialog();
          if (dlg.FlagNewDevice)
          {
            parCancel = true;
            dalic.deviceConnectionState = -1;
            return false;
          }
        }
      }
      // For an IoT board not yet marked REST-only whose version number is invalid, device info is
      // refreshed through Adapter_LAN_Http before OnlyRest is read below.
      if ((daliUnit != null) && daliUnit.IotBoard && (!daliUnit.OnlyRest))
      {
        if ((daliUnit != null) && (daliUnit.daliUnitProperties != null))
        {
          if (!daliUnit.daliUnitProperties.VersionNumberValid)
          {
            UpdateFlagOnlyRest();
          }
        }
      }
      // REST-only units never open the TCP socket.
      if ((daliUnit != null) && daliUnit.OnlyRest)
      {
        return (OpenOnlyRest(parDevice, flagNoGoOnlineProcedure, ref parSupressErrorMessage));
      }
      if (flagShowLogInDialogRunning) return isOnline.Wert;

      // Every return path below this point clears flagOpeningActionRunning again.
      flagOpeningActionRunning = true;
      connectionTryCount = 0;
      if (flagUseTLS)
      {
        // Credentials are needed only when no certificate is cached.
        if (certificate == null)
        {
          string userName = null;
          string password = null;
          CytaVik.Professional.DaliUnit_Professional_2P.FirstLogInData daliLogInData;

          // Credentials handed over in daliUnit.tag come first and are consumed: the tag is
          // cleared so they are used only once.
          if (daliUnit != null)
          {
            daliLogInData = (daliUnit.tag as CytaVik.Professional.DaliUnit_Professional_2P.FirstLogInData);
            if (daliLogInData != null)
            {
              userName = daliLogInData.userName;
              password = daliLogInData.password;
              daliUnit.tag = null;
            }
          }
          // Option defaults are used only when nothing came through the tag and only on the first
          // try after Close; flagUsedStoredData is set only if both name and password are valid.
          if (userName == null || password == null)
          {
            if (!flagFirstConnectionTry)
            {
              flagFirstConnectionTry = true;
              OptionData optionData = Options.PropOptionData;
              if (optionData != null)
              {
                if (optionData.defaultUserName.Valid)
                  userName = optionData.defaultUserName.Text;

                if (optionData.defaultPassword.Valid)
                  password = optionData.defaultPassword.Text;

                if (userName != null && password != null)
                {
                  flagUsedStoredData = true;
                }
              }
            }
          }
          LanConnectionTlsForm dlgTls = null;
          bool flagTryAgain;
          bool flagLogInOk = false;
          // Each pass asks for credentials if none are known, then lets LanConnectionTlsForm do
          // the login. Example: stored credentials rejected on pass 1 (connectionTryCount 1,
          // flagUsedStoredData true) set flagTryAgain and clear the credentials and the flag, so
          // pass 2 shows the login dialog; a rejection there shows the wrong-login message and
          // ends the loop.
          do
          {
            flagTryAgain = false;
            connectionTryCount++;
            if (userName == null || password == null)
            {
              var dlg = new Forms.LanIdentificationForm();
              flagShowLogInDialogRunning = true;
              dlg.IpAddress = ipAddress;
              // Cancelling the login dialog ends the open quietly; parSupressErrorMessage tells
              // the caller not to show its own error.
              if (dlg.ShowDialog() != System.Windows.Forms.DialogResult.OK)
              {
                flagShowLogInDialogRunning = false;
                parSupressErrorMessage = true;
                flagOpeningActionRunning = false;
                return false;
              }

              userName = dlg.UserName;
              password = dlg.Password;
            }

            dlgTls = new Forms.LanConnectionTlsForm();
            // The fourth argument is false here and true in OpenOnlyRest.
            dlgTls.SetData(userName, password, ipAddress, false, daliUnit);
            if (dlgTls.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
              var text = string.Empty;

              // Maps the form's error code to a message; CertificateInvalid shows none, and
              // unlisted codes show the enum name after "Error : ".
              switch (dlgTls.ErrorCode)
              {
                case Forms.LanConnectionTlsForm.TypeErrorCode.WrongLogIn:
                  if ((connectionTryCount == 1) && flagUsedStoredData)
                  {
                    flagTryAgain = true;
                    flagUsedStoredData = false;
                  }
                  else
                  {
                    text = Resource.GetString("IDS_E_TlsWrongLogIn");
                  }

                  userName = null;
                  password = null;
                  break;

                case Forms.LanConnectionTlsForm.TypeErrorCode.NoReaction:
                case Forms.LanConnectionTlsForm.TypeErrorCode.CommunicationError:
                case Forms.LanConnectionTlsForm.TypeErrorCode.WrongControllerTime:
                case Forms.LanConnectionTlsForm.TypeErrorCode.TimeOut:
                  text = Resource.GetString("IDS_E_TlsNotPossible");
                  break;

                case Forms.LanConnectionTlsForm.TypeErrorCode.NoAdminRole:
                  text = Resource.GetString("IDS_E_TlsNoAdmin");
                  break;

                case Forms.LanConnectionTlsForm.TypeErrorCode.NoDevice:
                  text = Resource.GetString("IDS_E_DeviceNotInNetwork");
                  break;

                case Forms.LanConnectionTlsForm.TypeErrorCode.EmptyDevice:
                  text = Resource.GetString("IDS_E_DeviceIsNew");
                  break;

                case Forms.LanConnectionTlsForm.TypeErrorCode.CertificateInvalid:
                  break;

                default:
                  text = "Error : " + dlgTls.ErrorCode.ToString();
                  break;
              }

              if (!string.IsNullOrEmpty(text))
                System.Windows.Forms.MessageBox.Show(text);

              // After any failed pass the caller is told to suppress its own error message.
              parSupressErrorMessage = true;
            }
            else
            {
              // On success, a new REST adapter carrying the form's authorization header replaces
              // the old one, and the certificate is cached for later opens.
              flagLogInOk = true;
              if (restDeviceAdapter != null)
              {
                restDeviceAdapter.Destroy();
              }

              restDeviceAdapter = new CloudEmma.RestDeviceAdapter(userName, password, ipAddress, dlgTls.AuthHeader);
              daliUnit.Add(restDeviceAdapter);
              certificate = dlgTls.Certificate;
            }
          } while (flagTryAgain);


          // A failed login marks the adapter unavailable and sends the "toString" change message
          // before returning false.
          if (!flagLogInOk)
          {
            isAvailable.ValidWert = false;
            SendChangeMessage("toString");
            flagShowLogInDialogRunning = false;
            flagOpeningActionRunning = false;
            return false;
          }
        }

        // The certificate, new or cached, is handed to the client before it connects.
        client.SetCertificate(certificate);

        flagShowLogInDialogRunning = false;
      }
      else
      {
        // Without TLS, the old REST adapter is destroyed and only IoT boards get a new,
        // unauthenticated one on a fixed port appended to the address.
        if (restDeviceAdapter != null)
        {
          restDeviceAdapter.Destroy();
        }
        if ((daliUnit != null) && daliUnit.IotBoard)
        {
          restDeviceAdapter = new CloudEmma.RestDeviceAdapter(ipAddress + ":27020");
          daliUnit.Add(restDeviceAdapter);
        }
      }

      base.Open();
      if (client != null)
      {
        // A scanned device whose connectData is a string supplies the host instead of ipAddress;
        // the port stays the same.
        if ((parDevice != null) && (parDevice.connectData.GetType() == typeof(string)))
          op = client.Open((string) parDevice.connectData, port, flagUseTLS);
        else
          op = client.Open(ipAddress, port, flagUseTLS);
      }
      else
      {
        op = false;
      }

      // On success, the ping loop starts with its first ping one interval later. Unless the caller
      // suppressed it, the unit also runs GoOnline and stores ipAddress in its properties.
      isOnline.ValidWert = op;
      if (op)
      {
        isAvailable.ValidWert = true;
        PingLoopStart();
        if ((daliUnit != null) && !flagNoGoOnlineProcedure)
        {
          daliUnit.GoOnline();
          daliUnit.daliUnitProperties.ipAddress.ValidText = ipAddress;
        }
      }
      else
      {
        isAvailable.ValidWert = false;
      }

      flagOpeningActionRunning = false;
      return isOnline.Wert;
    }

    /// <summary>
    /// Diese Funktion schließt den LAN-Adapter.
    /// </summary>
    public override void Close()
    {
      // Clearing this lets stored default credentials be tried again on the next Open.
      flagFirstConnectionTry = false;
      if (client != null)
      {
        // Timers are stopped before the client closes; isOnline then takes the client's reported
        // connection state.
        PingLoopStop();
        client.Close();
        isOnline.ValidWert = client.IsConnected();
      }

      // Covers a missing client or one that still reports connected: the loop is stopped again and
      // the online flag is forced off.
      if (isOnline.Wert)
      {
        PingLoopStop();
        isOnline.ValidWert = false;
      }

      base.Close();
      ProtocolCenter.Add(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.FILE, "Close LAN connection");
    }

    public override void ClearCertificate()
    {
      // Forces the next TLS Open through the login dialogs again; the client drops its copy as
      // well.
      certificate = null;
      if (client != null)
      {
        client.ClearCertificate();
      }
    }

    /// <summary>
    /// Starts the ping loop.
    /// </summary>
    public void PingLoopStart()
    {
      // The first ping comes after one full interval.
      PingLoopStart(constPingIntervall);
    }

    /// <summary>
    /// Starts the ping loop after the given delay.
    /// </summary>
    public void PingLoopStart(uint parFirstDelay)
    {
      // stop old loop
      PingLoopStop();
      // start loop
      timerPingLoop =
        new Timer(DlgPingLoop, null, (long) parFirstDelay, constPingIntervall);
    }

    /// <summary>
    /// Stop Ping All.
    /// </summary>
    public void PingLoopStop()
    {
      // Each timer is disposed in its own try, so a failure with the first still lets the second
      // be stopped.
      try
      {
        if (timerPingLoop != null)
        {
          timerPingLoop.Dispose();
          timerPingLoop = null;
        }
      }
      catch
      {
      }

      try
      {
        if (timerPingTimeOut != null)
        {
          timerPingTimeOut.Dispose();
          timerPingTimeOut = null;
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// The ping TimerCallback.
    /// </summary>
    /// <param name="state">Useless case.</param>
    public void DlgPingLoop(Object state)
    {
      // TCP units get a numbered ping answered through DlgPingLoopResult; REST-only units, and the
      // case without a unit, are polled with a REST GET instead.
      if ((daliUnit != null) && !daliUnit.OnlyRest)
      {
        // Example: after 255 the counter wraps to 0, and the reply must then carry 0.
        pingNumber++;
        SendPing(pingNumber, DlgPingLoopResult);

        // Start timeout waiting
        if (timerPingTimeOut != null)
        {
          timerPingTimeOut.Dispose();
          timerPingTimeOut = null;
        }

        // Any older timeout timer has been replaced, so only the latest ping is timed.
        timerPingTimeOut =
          new Timer(DlgPingTimeOut, null, constPingTimeOut, -1);
      }
      else
      {
        if (restDeviceAdapter != null)
        {
          var result = restDeviceAdapter.DoCallRestGet("/api/bmsapi/application-controller/state", "27020", "gzip",
            DlgPingRestResult);
          // Wait does nothing here and leaves the result to the callback passed in; Ok handles it
          // at once through the same method; Error stops the loop and closes.
          switch (result.result)
          {
            case CloudEmma.RestDeviceResult.TypeResult.Wait:
              break;

            case CloudEmma.RestDeviceResult.TypeResult.Ok:
              DlgPingRestResult(result);
              break;

            case CloudEmma.RestDeviceResult.TypeResult.Error:
              PingLoopStop();
              Close();
              break;
          }
        }
      }
    }

    /// <summary>
    /// Ping Result.
    /// </summary>
    public void DlgPingLoopResult(byte number)
    {
      // Stop timeout waiting
      if (timerPingTimeOut != null)
      {
        // A reply stops the timeout even when its number is wrong.
        timerPingTimeOut.Dispose();
        timerPingTimeOut = null;
      }

      // A number other than the last one sent, such as a late reply to an earlier ping, closes the
      // connection and logs both numbers.
      if (number != pingNumber)
      {
        Close();
        ProtocolCenter.Add(LogbookTypes.RaiseCategory.ERROR, LogbookTypes.Logging.FILE,
          "Close LAN connection because false ping number " + number + "/" + pingNumber);
      }
    }

    /// <summary>
    /// Tim Out.
    /// </summary>
    /// <param name="state">Useless case.</param>
    public void DlgPingTimeOut(Object state)
    {
      // Runs 5 s after a TCP ping that got no reply.
      Close();
      ProtocolCenter.Add(LogbookTypes.RaiseCategory.ERROR, LogbookTypes.Logging.FILE,
        "Close LAN connection because missing ping");
    }

    private void DlgPingRestResult(CloudEmma.RestDeviceResult parRestDeviceResult)
    {
      // Only Ok results with a JSON body update the unit's device state; all other results are
      // ignored here.
      if ((parRestDeviceResult.result == CloudEmma.RestDeviceResult.TypeResult.Ok) && (daliUnit != null))
      {
        if ((daliUnit.daliUnitProperties != null) &&
            (parRestDeviceResult.typeBody == CloudEmma.RestDeviceResult.TypeBody.Json))
        {
          daliUnit.daliUnitProperties.HelperSetDeviceStateByJson(parRestDeviceResult.bodyAsJsonItem, true);
        }
      }
    }

    /// <summary>
    /// Funktion zum Senden eines Bytearrays mit einer definierten Länge.
    /// </summary>
    /// <param name="data">Bytearray zum Senden.</param>
    public override bool TransmitRawData(byte[] data)
    {
      // Returns false without sending when no connected client exists; true only means the data
      // was passed to the client.
      if (client != null && client.IsConnected())
      {
        client.Send(data, data.Length, false);
        return true;
      }

      return false;
    }

    /// <summary>
    /// Eventfunktion zur Ermittlung empfangener Zeichen.
    /// </summary>
    private void ProcessTcpClientEvent(object sender, System.EventArgs e)
    {
      try
      {
        ClientTcpEvent data = null;

        // The client passes its ClientTcpEvent as the sender, not as the EventArgs; only
        // dataReceived events are forwarded, and exceptions are swallowed.
        if (sender.GetType() == typeof(ClientTcpEvent))
        {
          data = (ClientTcpEvent) sender;
          if (data.eventType == ClientTcp.EventType.dataReceived)
            SetReceivedData((byte[]) data.data);
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// Eventfunktion zur Ermittlung eines Verbindungsverlusts.
    /// </summary>
    private void ProcessTcpClientErrorDisconnectEvent(object sender, System.EventArgs e)
    {
      // Acts only while online, so a disconnect event that arrives after Close does not close a
      // second time.
      if (isOnline.Wert) Close();
    }

    public void UpdateFlagOnlyRest()
    {
      // Passes this adapter's address and unit to Adapter_LAN_Http to update the unit's device
      // info.
      Adapter_LAN_Http.UpdateDaliUnitDeviceInfo(ipAddress, daliUnit);
    }

    /// <summary>
    /// Uses the same credential sources and retry loop as the TLS path of Open, but passes true to
    /// the login form, stores no certificate and opens no TCP socket.
    /// </summary>
    public bool OpenOnlyRest(Adapter_BaseScan parDevice, bool flagNoGoOnlineProcedure,
      ref bool parSupressErrorMessage)
    {
      bool op;

      parSupressErrorMessage = false;
      if (flagShowLogInDialogRunning) return isOnline.Wert;

      flagOpeningActionRunning = true;
      connectionTryCount = 0;
      if (flagUseTLS)
      {
        string userName = null;
        string password = null;
        CytaVik.Professional.DaliUnit_Professional_2P.FirstLogInData daliLogInData;

        if (daliUnit != null)
        {
          daliLogInData = (daliUnit.tag as CytaVik.Professional.DaliUnit_Professional_2P.FirstLogInData);
          if (daliLogInData != null)
          {
            userName = daliLogInData.userName;
            password = daliLogInData.password;
            daliUnit.tag = null;
          }
        }
        if (userName == null || password == null)
        {
          if (!flagFirstConnectionTry)
          {
            flagFirstConnectionTry = true;
            OptionData optionData = Options.PropOptionData;
            if (optionData != null)
            {
              if (optionData.defaultUserName.Valid)
                userName = optionData.defaultUserName.Text;

              if (optionData.defaultPassword.Valid)
                password = optionData.defaultPassword.Text;

              if (userName != null && password != null)
              {
                flagUsedStoredData = true;
              }
            }
          }
        }

        LanConnectionTlsForm dlgTls = null;
        bool flagTryAgain;
        bool flagLogInOk = false;
        do
        {
          flagTryAgain = false;
          connectionTryCount++;
          if (userName == null || password == null)
          {
            var dlg = new Forms.LanIdentificationForm();
            flagShowLogInDialogRunning = true;
            dlg.IpAddress = ipAddress;
            if (dlg.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
              flagShowLogInDialogRunning = false;
              parSupressErrorMessage = true;
              flagOpeningActionRunning = false;
              return false;
            }

            userName = dlg.UserName;
            password = dlg.Password;
          }

          dlgTls = new Forms.LanConnectionTlsForm();
          dlgTls.SetData(userName, password, ipAddress, true, daliUnit);
          if (dlgTls.ShowDialog() != System.Windows.Forms.DialogResult.OK)
          {
            var text = string.Empty;

            switch (dlgTls.ErrorCode)
            {
              case Forms.LanConnectionTlsForm.TypeErrorCode.WrongLogIn:
                if ((connectionTryCount == 1) && flagUsedStoredData)
                {
                  flagTryAgain = true;
                  flagUsedStoredData = false;
                }
                else
                {
                  text = Resource.GetString("IDS_E_TlsWrongLogIn");
                }

                userName = null;
                password = null;
                break;

              case Forms.LanConnectionTlsForm.TypeErrorCode.NoReaction:
              case Forms.LanConnectionTlsForm.TypeErrorCode.CommunicationError:
              case Forms.LanConnectionTlsForm.TypeErrorCode.WrongControllerTime:
              case Forms.LanConnectionTlsForm.TypeErrorCode.TimeOut:
                text = Resource.GetString("IDS_E_TlsNotPossible");
                break;

              case Forms.LanConnectionTlsForm.TypeErrorCode.NoAdminRole:
                text = Resource.GetString("IDS_E_TlsNoAdmin");
                break;

              case Forms.LanConnectionTlsForm.TypeErrorCode.NoDevice:
                text = Resource.GetString("IDS_E_DeviceNotInNetwork");
                break;

              case Forms.LanConnectionTlsForm.TypeErrorCode.EmptyDevice:
                text = Resource.GetString("IDS_E_DeviceIsNew");
                break;

              case Forms.LanConnectionTlsForm.TypeErrorCode.CertificateInvalid:
                break;

              default:
                text = "Error : " + dlgTls.ErrorCode.ToString();
                break;
            }

            if (!string.IsNullOrEmpty(text))
              System.Windows.Forms.MessageBox.Show(text);

            parSupressErrorMessage = true;
          }
          else
          {
            flagLogInOk = true;
            if (restDeviceAdapter != null)
            {
              restDeviceAdapter.Destroy();
            }

            restDeviceAdapter = new CloudEmma.RestDeviceAdapter(userName, password, ipAddress, dlgTls.AuthHeader);
            daliUnit.Add(restDeviceAdapter);
          }
        } while (flagTryAgain);

        if (!flagLogInOk)
        {
          isAvailable.ValidWert = false;
          SendChangeMessage("toString");
          flagShowLogInDialogRunning = false;
          flagOpeningActionRunning = false;
          return false;
        }

        flagShowLogInDialogRunning = false;
      }
      else
      {
        if (restDeviceAdapter != null)
        {
          restDeviceAdapter.Destroy();
        }
        // Without TLS, a REST adapter is always created here, while Open creates one only for IoT
        // boards.
        restDeviceAdapter = new CloudEmma.RestDeviceAdapter(ipAddress + ":27020");
        daliUnit.Add(restDeviceAdapter);
      }

      base.Open();
      // With no socket to open, the result is always true; the REST pings then watch the link.
      op = true;
      isOnline.ValidWert = op;
      if (op)
      {
        isAvailable.ValidWert = true;
        PingLoopStart();
        if ((daliUnit != null) && !flagNoGoOnlineProcedure)
        {
          daliUnit.GoOnline();
          daliUnit.daliUnitProperties.ipAddress.ValidText = ipAddress;
        }
      }
      else
      {
        isAvailable.ValidWert = false;
      }

      flagOpeningActionRunning = false;
      return isOnline.Wert;
    }
  }
}
