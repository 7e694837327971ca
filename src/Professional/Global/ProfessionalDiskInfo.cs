/*
 * Holds a record of who stored or removed a file, and turns it to and from an encrypted XML byte
 * array through the Common XML writer and reader classes. SetData fills the record from its
 * arguments and from the current user, machine, domain and clock, and Write2Xml then serializes
 * it. ReadFromXml restores a record through a callback that the reader is given for the registered
 * element. Init resets the record, and both the constructor and ReadFromXml call it first.
 * WriteDiagnosticFile dumps the current fields as a plain text report.
 */
using System;
using System.Windows.Forms;
using System.IO;
using Common;
using Professional.Global;
namespace Professional.Global
{
    public class ProfessionalDiskInfo
    {
        public string Name { get { return name; } set { name = value; } }
        public string TimeUpload { get { return timeUpload; } set { timeUpload = value; } }
        public string User { get { return user; } set { user = value; } }
        public string PassWord { get { return passWord; } set { passWord = value; } }
        public string Computer { get { return computer; } set { computer = value; } }
        public string Domain { get { return domain; } set { domain = value; } }
        public string Creator { get { return creator; } set { creator = value; } }
        public string FullFileName { get { return fullFileName; } set { fullFileName = value; } }

        private string name = String.Empty;
        private string timeUpload = String.Empty;
        private string user = String.Empty;
        private string passWord = String.Empty;
        private string computer = String.Empty;
        private string domain = String.Empty;
        private string creator = String.Empty;
        private string fullFileName = String.Empty;

        public ProfessionalDiskInfo()
        {
            Init();
        }

        /// <summary>
        /// A record counts as valid only when a creator is set, by SetData or by a read. Init
        /// empties the creator, so a fresh instance or one whose read failed reports false.
        /// </summary>
        public bool isValid()
        {
            return creator.Length != 0;
        }
        /// <summary>
        /// Returns null when building or writing the encrypted document throws, so callers must
        /// check for null before storing the result.
        /// </summary>
        public byte[] Write2Xml()
        {
            byte[] data = null;
            try
            {
                XmlFileSyrovioWrite _xmlData = new XmlFileSyrovioWrite() { Mode = XmlMode.Encrypt, Password = "YOUR_XML_ENCRYPTION_PASSWORD" };
                // The element name and number here must match the ones ReadFromXml registers, or a
                // written record will not be read back.
                _xmlData.AddItem(new XmlFileItemWrite(WriteProfessionalDiscInfo, null, "ProfessionalDiscInfo", 1));
                data = _xmlData.WriteArray();
            }
            catch { }
            return data;
        }

        private void WriteProfessionalDiscInfo(XmlWriter writer, XmlFileItemWrite parInfo)
        {
            try
            {
                writer.Xml.WriteAttributeString("Name", name);
                // The upload time is stored under the attribute name Date, and the reader looks
                // for that same name.
                writer.Xml.WriteAttributeString("Date", timeUpload);
                writer.Xml.WriteAttributeString("Creator", creator);
                writer.Xml.WriteAttributeString("User", user);
                writer.Xml.WriteAttributeString("Computer", computer);
                writer.Xml.WriteAttributeString("Domain", domain);
                writer.Xml.WriteAttributeString("FileName",fullFileName);
                writer.Xml.WriteAttributeString("Password", passWord);
            }
            catch { }
        }
        public void Init()
        {
            name = String.Empty;
            timeUpload = String.Empty;
            user = String.Empty;
            computer = String.Empty;
            domain = String.Empty;
            creator = String.Empty;
            fullFileName = String.Empty;
        }
        public void SetData(string parName, string parFullFileName, string parCreator)
        {
            name = parName;
            // The time is formatted with the current culture's default pattern, so its text
            // depends on the machine that calls SetData.
            timeUpload = DateTime.Now.ToString();
            user = Environment.UserName;
            computer = Environment.MachineName;
            domain = Environment.UserDomainName;
            creator = parCreator;
            fullFileName = parFullFileName;
        }
        public void ReadFromXml(byte[] parData)
        {
            try
            {
                Init();
                XmlMode _type = XmlMode.Encrypt;

                XmlFileSyrovioRead _xmlRead = new XmlFileSyrovioRead();
                _xmlRead.AddItem(new XmlFileItemRead(ReadProfessionaDiscInfo, null, "ProfessionalDiscInfo", 1));
                _xmlRead.Password = "YOUR_XML_ENCRYPTION_PASSWORD";
                _xmlRead.Mode = _type;
                // The reader is handed ReadProfessionaDiscInfo for the registered element, and
                // that callback writes straight into this object's fields.
                _xmlRead.ReadByteArray(parData);

                // If the read state lacks the MirolorXmlFile flag, every field is cleared, so a
                // partly read record is never kept.
                if ((_xmlRead.State & XmlFileSyrovioRead.ReadState.MirolorXmlFile) != XmlFileSyrovioRead.ReadState.MirolorXmlFile)
                    Init();
            }
            catch
            {
                // Any exception while decoding or reading leaves the record reset instead of half
                // filled.
                Init();
            }
        }

        private void ReadProfessionaDiscInfo(XmlReader reader, XmlFileItemRead parItemRead)
        {
            try
            {
                if (parItemRead != null)
                {
                    // Each call passes the field's current value as the fallback. For the fields
                    // that Init reset just before, that value is an empty string.
                    reader.Xml.ReadAttrString("Name", ref name, name);
                    reader.Xml.ReadAttrString("Password", ref passWord, passWord);
                    reader.Xml.ReadAttrString("Date", ref timeUpload, timeUpload);
                    reader.Xml.ReadAttrString("Creator", ref creator, creator);
                    reader.Xml.ReadAttrString("User", ref user, user);
                    reader.Xml.ReadAttrString("Computer", ref computer, computer);
                    reader.Xml.ReadAttrString("Domain", ref domain, domain);
                    reader.Xml.ReadAttrString("FileName",ref fullFileName,fullFileName);
                }
            }
            catch { }

        }
        public void WriteDiagnosticFile(string fileName)
        {
            try
            {
                try
                {
                    // Clearing the attributes first lets a read-only or hidden report file be
                    // deleted. A failure here is swallowed, and CreateText then still tries to
                    // overwrite the file.
                    if (File.Exists(fileName))
                    {
                        File.SetAttributes(fileName, FileAttributes.Normal);
                        File.Delete(fileName);
                    }
                }
                catch { }
                // Errors are swallowed here too, including failure to create the file, so the
                // method gives no sign when no report was written.
                using (TextWriter w_file = File.CreateText(fileName))
                {
                    w_file.WriteLine(string.Format("Valid              : {0}", isValid() ? "Yes" : "No"));
                    w_file.WriteLine(string.Format("Upload time        : {0}", timeUpload));
                    w_file.WriteLine(string.Format("Creator            : {0}", creator));
                    // An empty file name marks a deletion record, so the user line is labelled
                    // with the deleter rather than the uploader.
                    if (FullFileName.Length != 0)
                        w_file.WriteLine(string.Format("Uploaded by        : {0}", user));
                    else
                        w_file.WriteLine(string.Format("Deleted by         : {0}", user));
                    w_file.WriteLine(string.Format("Computer           : {0}", computer));
                    w_file.WriteLine(string.Format("Domain             : {0}", domain));
                    w_file.WriteLine(string.Format("Filename           : {0}", fullFileName));
                }
            }
            catch { }
        }
    }
}
