/*
 * A unit variant that holds only configuration data. Its constructor sets the names and runs
 * BaseInit, which adds a configuration group container built with 1 and a control gear
 * configuration container, then replaces the title with a new ValidString. Its XML form keeps the
 * title attribute, the unit properties and the configuration container.
 */
using System.Text;

namespace DaliCommunication
{
    public class DaliUnit_Configuration : DaliUnit_Base
    {
        public DaliControlGear.ControlGearConfigContainer controlGearConfigContainer;
        public DaliControlGear.ControlGearConfigurationGroupContainer controlGearConfigurationGroupContainer;

        public override void BaseInit()
        {
            base.BaseInit();
            // The configuration container takes the group container in its constructor, so the
            // groups are created first.
            controlGearConfigurationGroupContainer = new DaliControlGear.ControlGearConfigurationGroupContainer(1);
            Add(controlGearConfigurationGroupContainer, Common.TypeMessageFilter.Nothing);

            controlGearConfigContainer = new DaliControlGear.ControlGearConfigContainer(controlGearConfigurationGroupContainer);
            Common.StringContainer stringContainers = new Common.StringContainer();
            stringContainers.Add("toString");
            Add(controlGearConfigContainer, Common.TypeMessageFilter.OnlyChangeMessageFilterPositiv, stringContainers);

            // The title is replaced after the base initialisation, so it starts as a fresh
            // ValidString.
            titel = new Common.ValidString();
        }

        public DaliUnit_Configuration()
        {
            xmlName = "DaliUnit_Configuration";
            name = "DaliUnit_Configuration";
            BaseInit();
        }

        /// <summary>
        /// Displays a resource string instead of the title.
        /// </summary>
        public override string ToString()
        {
            return Common.Resource.GetString("IDS_ConfigurationData");
        }

        // XML

        public override void WriteXml(Common.XmlWriter writer)
        {
            writer.Xml.WriteStartElement(xmlName);
            if (this.titel != null && this.titel.Valid)
            {
                writer.Xml.WriteAttributeString("titel", titel.Text);
            }
            this.daliUnitProperties.WriteXml(writer);
            controlGearConfigContainer.WriteXml(writer);
            writer.Xml.WriteEndElement();
        }

        /// <summary>
        /// Reads only the titel attribute; when it is missing, the title is left unchanged.
        /// </summary>
        public override void ReadAttributeXml(Common.XmlReader reader)
        {
            if (reader != null && this.titel != null)
            {
                string s = string.Empty;
                if (reader.Xml.ReadAttrString("titel", ref s))
                {
                    this.titel.ValidText = s;
                }
            }
            return;
        }
    }
}
