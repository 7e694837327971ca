using System.IO;
using System.Text;
using Common;
using DaliCommunication;

namespace WeifenLuo.WinFormsUI.Docking
{
    /// <summary>
    /// Base of the program's dockable panels. ToolWindowManager registers them, checks their
    /// access right through rmc and hands on the current access level. The panel's own settings
    /// (WriteXml/ReadXml) are stored with the dock layout.
    /// </summary>
    public class ToolWindow : DockContent
    {
        /// <summary>
        /// Required and current access level of the panel. ToolWindowManager sets both.
        /// </summary>
        public RightManagementChecker rmc = new RightManagementChecker();

        public virtual void ClearLayout()
        {
        }

        public virtual void SetDaliUnit(DaliUnit_Base daliUnit)
        {
        }

        public virtual void WriteXml(Common.XmlWriter writer)
        {
        }

        /// <summary>
        /// The reader stands on the panel's settings element; an override reads up to its end.
        /// </summary>
        public virtual void ReadXml(Common.XmlReader reader)
        {
        }

        public virtual void SetCurrentAccessLevelValue(AccessRight ar)
        {
        }

        /// <summary>
        /// WriteXml writes into a Common.XmlWriter, so the settings are written into a memory
        /// stream as element "Settings" and copied into the layout.
        /// </summary>
        protected internal override void WriteLayoutXml(System.Xml.XmlTextWriter xml)
        {
            Encoding encoding = new UTF8Encoding(false);
            MemoryStream stream = new MemoryStream();
            Common.XmlWriter writer = new Common.XmlWriter();

            writer.Open(stream, encoding);
            writer.Xml.WriteStartElement("Settings");
            this.WriteXml(writer);
            writer.Xml.WriteEndElement();
            writer.Flush();
            xml.WriteRaw(encoding.GetString(stream.ToArray()));
            writer.Close();
        }

        protected internal override void ReadLayoutXml(System.Xml.XmlReader xml)
        {
            Common.XmlReader reader = new Common.XmlReader();

            reader.Open(new StringReader(xml.ReadOuterXml()));
            reader.Xml.MoveToContent();
            this.ReadXml(reader);
            reader.Close();
        }
    }
}
