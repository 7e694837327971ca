// Stands in for: the controller's own TLS certificate. Made at start-up in code (net48 has no
// CertificateRequest): a self-signed X.509 v3 certificate for 127.0.0.1 with a new RSA key,
// written as DER by hand. The program's REST client accepts any server certificate.
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace DaliControllerStandIn
{
    /// <summary>
    /// Builds a self-signed X.509 v3 certificate with a new 2048-bit RSA key, whose subject and
    /// issuer are both CN set to the given name, valid from a day back to five years ahead, with a
    /// random 8-byte serial. The DER is assembled from the nested tag-length-value helpers and
    /// signed with SHA-256 RSA, and the certificate is returned with its private key attached.
    /// </summary>
    public static class SelfCert
    {
        public static X509Certificate2 Make(string commonName)
        {
            RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(2048);
            RSAParameters p = rsa.ExportParameters(false);
            byte[] sha256Rsa = Seq(Oid("1.2.840.113549.1.1.11"), new byte[] { 5, 0 });
            byte[] name = Seq(Tlv(0x31, Seq(Oid("2.5.4.3"), Tlv(0x0C, Encoding.UTF8.GetBytes(commonName)))));
            DateTime now = DateTime.UtcNow;
            byte[] validity = Seq(Time(now.AddDays(-1)), Time(now.AddYears(5)));
            byte[] publicKey = Seq(Seq(Oid("1.2.840.113549.1.1.1"), new byte[] { 5, 0 }),
                BitString(Seq(Integer(p.Modulus), Integer(p.Exponent))));
            byte[] serial = new byte[8];
            new Random().NextBytes(serial);
            serial[0] &= 0x7F;
            byte[] tbs = Seq(Tlv(0xA0, Integer(new byte[] { 2 })), Integer(serial), sha256Rsa, name, validity, name, publicKey);
            byte[] signature = rsa.SignData(tbs, CryptoConfig.MapNameToOID("SHA256"));
            return new X509Certificate2(Seq(tbs, sha256Rsa, BitString(signature))).CopyWithPrivateKey(rsa);
        }

        static byte[] Time(DateTime t) { return Tlv(0x17, Encoding.ASCII.GetBytes(t.ToString("yyMMddHHmmss") + "Z")); }

        static byte[] BitString(byte[] b) { byte[] r = new byte[b.Length + 1]; b.CopyTo(r, 1); return Tlv(0x03, r); }

        static byte[] Integer(byte[] b)
        {
            int i = 0;
            while (i < b.Length - 1 && b[i] == 0) i++;
            List<byte> r = new List<byte>();
            if ((b[i] & 0x80) != 0) r.Add(0);
            for (; i < b.Length; i++) r.Add(b[i]);
            return Tlv(0x02, r.ToArray());
        }

        static byte[] Oid(string oid)
        {
            string[] parts = oid.Split('.');
            List<byte> r = new List<byte> { (byte)(40 * int.Parse(parts[0]) + int.Parse(parts[1])) };
            for (int k = 2; k < parts.Length; k++)
            {
                long v = long.Parse(parts[k]);
                List<byte> s = new List<byte> { (byte)(v & 0x7F) };
                while ((v >>= 7) > 0) s.Insert(0, (byte)(0x80 | (v & 0x7F)));
                r.AddRange(s);
            }
            return Tlv(0x06, r.ToArray());
        }

        static byte[] Seq(params byte[][] items)
        {
            List<byte> r = new List<byte>();
            foreach (byte[] i in items) r.AddRange(i);
            return Tlv(0x30, r.ToArray());
        }

        static byte[] Tlv(byte tag, byte[] value)
        {
            List<byte> r = new List<byte> { tag };
            int n = value.Length;
            if (n < 0x80) r.Add((byte)n);
            else if (n < 0x100) { r.Add(0x81); r.Add((byte)n); }
            else { r.Add(0x82); r.Add((byte)(n >> 8)); r.Add((byte)n); }
            r.AddRange(value);
            return r.ToArray();
        }
    }
}
