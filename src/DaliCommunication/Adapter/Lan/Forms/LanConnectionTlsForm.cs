/*
 * Runs the controller connection setup on a worker task while this modal dialog shows progress.
 * SetData stores the credentials and splits the host from an optional port. Shown starts Connect
 * together with a watchdog task that waits up to conTimeOut and marshals Finish onto the UI
 * thread, which sets ErrorCode and closes the dialog. Connect checks reachability and logs in over
 * REST; unless only REST is wanted, it then fetches the controller certificate and creates an RSA
 * key and a self-signed client certificate, keeping them as objects and as PEM. The DER helpers
 * build these structures byte by byte.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Common;

namespace DaliCommunication.Adapter.Lan.Forms
{
    /// <summary>
    /// Logs on to an IoT controller over HTTPS (REST port) and prepares the TLS connection:
    /// login (admin role needed), server certificate of the controller, own key and client
    /// certificate. Ends with OK, or with Cancel and ErrorCode.
    /// </summary>
    public partial class LanConnectionTlsForm : Form
    {
        public enum TypeErrorCode
        {
            None,
            WrongLogIn,
            NoReaction,
            CommunicationError,
            WrongControllerTime,
            TimeOut,
            NoAdminRole,
            NoDevice,
            EmptyDevice,
            CertificateInvalid,
        }

        /// <summary>
        /// Used when the address carries no ":port" part.
        /// </summary>
        private int restPort = 27020;          // an address "host:port" names its own REST port
        /// <summary>
        /// Caps the whole Connect run in milliseconds; on expiry the result is TimeOut, but Connect
        /// keeps running in the background.
        /// </summary>
        private const int conTimeOut = 20000;

        private string userName = string.Empty;
        private string password = string.Empty;
        private string ipAddress = string.Empty;
        private bool onlyRest;
        private DaliUnit_Base daliUnit;

        public TypeErrorCode ErrorCode { get; private set; } = TypeErrorCode.None;
        public string AuthHeader { get; private set; }
        /// <summary>Own client certificate with its private key, for the TLS connection.</summary>
        public X509Certificate2 Certificate { get; private set; }
        /// <summary>Own client certificate, PEM.</summary>
        public string PublicKey { get; private set; }
        /// <summary>Own RSA private key, PEM (PKCS#1).</summary>
        public string PrivateKey { get; private set; }
        /// <summary>Certificate of the controller, PEM.</summary>
        public string ServerCertificate { get; private set; }

        public LanConnectionTlsForm()
        {
            InitializeComponent();
        }

        public void SetData(string parUserName, string parPassword, string parIpAddress, bool parOnlyRest, DaliUnit_Base parDaliUnit)
        {
            userName = parUserName ?? string.Empty;
            password = parPassword ?? string.Empty;
            // "host:443" gives ipAddress "host" and restPort 443, while "host" alone keeps 27020;
            // a non-numeric port makes int.Parse throw.
            string[] hostPort = (parIpAddress ?? string.Empty).Split(':');
            ipAddress = hostPort[0];
            if (hostPort.Length > 1) restPort = int.Parse(hostPort[1]);
            onlyRest = parOnlyRest;
            daliUnit = parDaliUnit;
        }

        private void LanConnectionTlsForm_Load(object sender, EventArgs e)
        {
            Text = Resource.GetString(TxtId.IDS_L_MakeConnection);
            button_Cancel.Text = Resource.GetString("IDS_Cancel");
            label_Device.Text = (daliUnit != null ? daliUnit.Titel.Text + " " : string.Empty) + ipAddress;
        }

        private void LanConnectionTlsForm_Shown(object sender, EventArgs e)
        {
            // Connect runs off the UI thread; ShowStep and Finish reach the controls only through
            // BeginInvoke.
            Task<TypeErrorCode> task = Task.Run(() => Connect());
            Task.Run(() =>
            {
                TypeErrorCode result = task.Wait(conTimeOut) ? task.Result : TypeErrorCode.TimeOut;
                // Skips posting when the dialog is already gone, for example after Cancel closed
                // it.
                if (IsHandleCreated && !IsDisposed)
                {
                    BeginInvoke(new Action(() => Finish(result)));
                }
            });
        }

        private void Finish(TypeErrorCode parResult)
        {
            // If Cancel already set DialogResult, the late result is dropped and ErrorCode keeps
            // its value.
            if (DialogResult != DialogResult.None)
            {
                return;
            }
            ErrorCode = parResult;
            // Assigning DialogResult closes the modal dialog: None gives OK, any error gives
            // Cancel.
            DialogResult = parResult == TypeErrorCode.None ? DialogResult.OK : DialogResult.Cancel;
        }

        private void ShowStep(string parTextId, int parStep)
        {
            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(new Action(() =>
                {
                    label_Step.Text = Resource.GetString(parTextId);
                    // The designer sets Maximum to 5, so steps 1 to 5 fill the bar.
                    progressBar_Step.Value = parStep;
                }));
            }
        }

        private TypeErrorCode Connect()
        {
            ShowStep(TxtId.IDS_L_DeviceLogIn, 1);
            // The port probe runs first, so an unreachable controller reports NoDevice instead of
            // WrongLogIn.
            if (!CanConnect())
            {
                return TypeErrorCode.NoDevice;
            }
            AuthHeader = CloudEmma.RestDeviceAdapter.Login("https://" + ipAddress + ":" + restPort, userName, password);
            if (string.IsNullOrEmpty(AuthHeader))
            {
                return TypeErrorCode.WrongLogIn;
            }
            // With onlyRest, the certificate and key properties stay null.
            if (onlyRest)
            {
                return TypeErrorCode.None;
            }

            ShowStep(TxtId.IDS_L_GetCertificate, 2);
            X509Certificate2 serverCertificate;
            try
            {
                // A failed connection or handshake gives CommunicationError; a handshake that
                // never presented a certificate gives null and CertificateInvalid.
                serverCertificate = ReadServerCertificate();
            }
            catch (Exception)
            {
                return TypeErrorCode.CommunicationError;
            }
            if (serverCertificate == null)
            {
                return TypeErrorCode.CertificateInvalid;
            }
            // A NotBefore later than the local clock means the controller issued its certificate
            // with a clock ahead of this PC, reported as WrongControllerTime.
            if (serverCertificate.NotBefore > DateTime.Now)
            {
                return TypeErrorCode.WrongControllerTime;
            }
            ServerCertificate = ToPem("CERTIFICATE", serverCertificate.RawData);

            ShowStep(TxtId.IDS_L_GenerateKey, 3);
            // This one key pair signs the self-signed certificate and is exported as PrivateKey.
            RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(2048);

            ShowStep(TxtId.IDS_L_RequestConnection, 4);
            // CopyWithPrivateKey attaches the key, so Certificate can be offered as a TLS client
            // certificate.
            Certificate = new X509Certificate2(MakeSelfSignedCertificate(rsa, "PC-Tool")).CopyWithPrivateKey(rsa);
            PublicKey = ToPem("CERTIFICATE", Certificate.RawData);
            // ExportParameters(true) includes the private parts that RsaPrivateKeyToDer encodes.
            PrivateKey = ToPem("RSA PRIVATE KEY", RsaPrivateKeyToDer(rsa.ExportParameters(true)));

            ShowStep(TxtId.IDS_L_MakeConnection, 5);
            return TypeErrorCode.None;
        }

        private bool CanConnect()
        {
            try
            {
                using (TcpClient client = new TcpClient())
                {
                    // The probe allows 3000 ms; the using block closes the socket right after.
                    return client.ConnectAsync(ipAddress, restPort).Wait(3000) && client.Connected;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// TLS handshake with the REST port; the certificate the controller shows is taken.
        /// </summary>
        private X509Certificate2 ReadServerCertificate()
        {
            X509Certificate remote = null;
            using (TcpClient client = new TcpClient())
            {
                if (!client.ConnectAsync(ipAddress, restPort).Wait(3000))
                {
                    throw new IOException("no connection");
                }
                // The callback records the presented certificate and returns true so the handshake
                // completes; the connection is closed right after.
                using (SslStream ssl = new SslStream(client.GetStream(), false, (s, cert, chain, errors) => { remote = new X509Certificate(cert.GetRawCertData()); return true; }))
                {
                    ssl.AuthenticateAsClient(ipAddress, null, System.Security.Authentication.SslProtocols.Tls12, false);
                }
            }
            // remote stays null if the validation callback never ran.
            return remote != null ? new X509Certificate2(remote) : null;
        }

        #region DER / PEM

        private static string ToPem(string parLabel, byte[] parDer)
        {
            // The Base64 line breaks fall every 76 characters; the CRLF breaks become LF.
            return "-----BEGIN " + parLabel + "-----\n" + Convert.ToBase64String(parDer, Base64FormattingOptions.InsertLineBreaks).Replace("\r\n", "\n")
                + "\n-----END " + parLabel + "-----\n";
        }

        /// <summary>
        /// Builds tag, length and the joined contents. Under 128 bytes the length is one byte: 5
        /// bytes give 0x05. Otherwise 0x80 plus the byte count, then big-endian bytes: 300 gives
        /// 0x82 0x01 0x2C.
        /// </summary>
        private static byte[] Der(byte parTag, params byte[][] parContent)
        {
            List<byte> content = new List<byte>();
            foreach (byte[] part in parContent)
            {
                content.AddRange(part);
            }
            List<byte> result = new List<byte> { parTag };
            if (content.Count < 0x80)
            {
                result.Add((byte)content.Count);
            }
            else
            {
                byte[] len = BitConverter.GetBytes(content.Count);
                // Picks one, two or three length bytes from the size.
                int n = content.Count > 0xFFFF ? 3 : (content.Count > 0xFF ? 2 : 1);
                result.Add((byte)(0x80 | n));
                for (int i = n - 1; i >= 0; i--)
                {
                    // BitConverter gives little-endian bytes, so counting down writes the high
                    // byte first.
                    result.Add(len[i]);
                }
            }
            result.AddRange(content);
            return result.ToArray();
        }

        private static byte[] DerInteger(byte[] parBigEndian)
        {
            int start = 0;
            // Leading zeros are dropped but at least one byte stays: {0x00, 0x00} becomes {0x00}.
            while (start < parBigEndian.Length - 1 && parBigEndian[start] == 0)
            {
                start++;
            }
            List<byte> value = new List<byte>();
            // A set top bit would read as negative, so a zero is prepended: {0x80} encodes as 02
            // 02 00 80.
            if ((parBigEndian[start] & 0x80) != 0)
            {
                value.Add(0);
            }
            for (int i = start; i < parBigEndian.Length; i++)
            {
                value.Add(parBigEndian[i]);
            }
            return Der(0x02, value.ToArray());
        }

        private static byte[] DerOid(params byte[] parEncoded)
        {
            return Der(0x06, parEncoded);
        }

        private static byte[] DerTime(DateTime parTime)
        {
            // UTCTime uses a two-digit year and the Z suffix, so local times are converted to UTC
            // first.
            return Der(0x17, Encoding.ASCII.GetBytes(parTime.ToUniversalTime().ToString("yyMMddHHmmss") + "Z"));
        }

        private static byte[] RsaPrivateKeyToDer(RSAParameters p)
        {
            // PKCS#1 order: version 0, then modulus, public exponent, private exponent, both
            // primes, both CRT exponents and the coefficient.
            return Der(0x30, DerInteger(new byte[] { 0 }), DerInteger(p.Modulus), DerInteger(p.Exponent), DerInteger(p.D),
                DerInteger(p.P), DerInteger(p.Q), DerInteger(p.DP), DerInteger(p.DQ), DerInteger(p.InverseQ));
        }

        /// <summary>
        /// X.509 v3 certificate, sha256WithRSAEncryption, subject = issuer = CN=parCommonName.
        /// </summary>
        private static byte[] MakeSelfSignedCertificate(RSA parRsa, string parCommonName)
        {
            RSAParameters p = parRsa.ExportParameters(false);
            // One algorithm identifier serves both inside the signed part and beside the
            // signature; Der(0x05) is an empty NULL parameter.
            byte[] sha256Rsa = Der(0x30, DerOid(0x2A, 0x86, 0x48, 0x86, 0xF7, 0x0D, 0x01, 0x01, 0x0B), Der(0x05));
            // One relative name holding a UTF8String common name; the same bytes serve as issuer
            // and subject.
            byte[] name = Der(0x30, Der(0x31, Der(0x30, DerOid(0x55, 0x04, 0x03), Der(0x0C, Encoding.UTF8.GetBytes(parCommonName)))));
            byte[] publicKey = Der(0x30, DerInteger(p.Modulus), DerInteger(p.Exponent));
            // The leading zero in the BIT STRING says no bits are unused, followed by the modulus
            // and exponent sequence.
            byte[] spki = Der(0x30, Der(0x30, DerOid(0x2A, 0x86, 0x48, 0x86, 0xF7, 0x0D, 0x01, 0x01, 0x01), Der(0x05)),
                Der(0x03, new byte[] { 0 }, publicKey));
            byte[] serial = new byte[8];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(serial);
            }
            // Clearing the top bit keeps the serial positive; setting the low bit makes the first
            // byte nonzero, so DerInteger strips nothing and the serial stays 8 bytes: a first
            // byte of 0x80 becomes 0x01.
            serial[0] &= 0x7F;
            serial[0] |= 0x01;
            // The explicit [0] version holds 2, which marks v3; validity runs from one day before
            // now to ten years ahead.
            byte[] tbs = Der(0x30, Der(0xA0, DerInteger(new byte[] { 2 })), DerInteger(serial), sha256Rsa, name,
                Der(0x30, DerTime(DateTime.Now.AddDays(-1)), DerTime(DateTime.Now.AddYears(10))), name, spki);
            // The signature covers exactly the tbs bytes and is wrapped below in a BIT STRING with
            // zero unused bits.
            byte[] signature = parRsa.SignData(tbs, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            return Der(0x30, tbs, sha256Rsa, Der(0x03, new byte[] { 0 }, signature));
        }

        #endregion DER / PEM
    }
}
