/*
 * Displays the certificate details of one device, passed in through SetData, in a read-only text
 * box. SetData must be called before the form loads, because the text is built only once, in the
 * Load handler. Without a device, the Load handler leaves the box empty and the title unchanged.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Security.Cryptography.X509Certificates;

using Common;

namespace VirtualWiring.Forms
{
    /// <summary>
    /// Shows the client certificate of a virtual wiring device (subject, issuer, validity,
    /// thumbprint), or that it has none, and whether a server certificate is stored.
    /// </summary>
    public partial class CertificateInfoForm : Form
    {
        private VirtualWiringDevice device;

        public CertificateInfoForm()
        {
            InitializeComponent();
        }

        public void SetData(VirtualWiringDevice parDevice)
        {
            device = parDevice;
        }

        private void CertificateInfoForm_Load(object sender, EventArgs e)
        {
            button_Close.Text = Resource.GetString("IDS_B_Close");
            // Enter and Esc both click the Close button, and its DialogResult of OK ends a modal
            // display either way.
            AcceptButton = button_Close;
            CancelButton = button_Close;
            if (device == null) return;
            Text = "Certificate: " + device.ToString();
            StringBuilder sb = new StringBuilder();
            X509Certificate2 certificate = device.certificate;
            if (certificate == null)
            {
                sb.AppendLine("No certificate");
            }
            else
            {
                sb.AppendLine("Subject: " + certificate.Subject);
                sb.AppendLine("Issuer: " + certificate.Issuer);
                sb.AppendLine("Valid from: " + certificate.NotBefore.ToString());
                sb.AppendLine("Valid to: " + certificate.NotAfter.ToString());
                sb.AppendLine("Serial number: " + certificate.SerialNumber);
                sb.AppendLine("Thumbprint: " + certificate.Thumbprint);
                sb.AppendLine("Private key: " + (certificate.HasPrivateKey ? "yes" : "no"));
            }
            // Only whether the stored string is null or empty is checked, so the server
            // certificate itself is never parsed or shown.
            sb.AppendLine("Server certificate: " + (string.IsNullOrEmpty(device.dataServerCertificate) ? "no" : "yes"));
            textBox_Info.Text = sb.ToString();
        }
    }
}
