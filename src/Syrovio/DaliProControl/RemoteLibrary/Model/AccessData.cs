using Syrovio.DaliProControl.RemoteLibrary.Util;
using System.Xml;

namespace Syrovio.DaliProControl.RemoteLibrary.Model
{
    public class AccessData
    {
        public byte AccessIndex { get; private set; }
        private string _title = string.Empty;
        public string Title { get { return _title; } private set { _title = value; } }
        private string _password = string.Empty;
        public string Password { get { return _password; } private set { _password = value; } }

        public bool FlagMerge { get; set; }   // for Merge in Remote Device

        public AccessData() { }
        public AccessData(byte parAccessIndex, string parTitle, string parPassword)
        {
            AccessIndex = parAccessIndex;
            Title = parTitle;
            Password = parPassword;
        }
        public override string ToString()
        {
            string userPassword = string.Empty;
            if (Password != null)
                userPassword = Password;

            return Title + " [" + userPassword + "]";
        }

        public void WriteToXml(XmlWriter parXml)
        {
            parXml.WriteStartElement(XmlConstants.XmlAccessData);
            parXml.WriteAttributeString(XmlConstants.XmlAccessIndex, AccessIndex.ToString());
            parXml.WriteAttributeString(XmlConstants.XmlTitle, Title);
            parXml.WriteAttributeString(XmlConstants.XmlPassword, Password);
            parXml.WriteEndElement();
        }
        public void ReadXml(XmlReader parXml)
        {
#if DEBUG
            if (parXml.Name != XmlConstants.XmlAccessData)
                return;   // not my tag
#endif
            AccessIndex = (byte)XmlRead.ReadAttrInt(parXml, XmlConstants.XmlAccessIndex, 0);
            XmlRead.ReadAttrString(parXml, XmlConstants.XmlTitle, ref _title);
            XmlRead.ReadAttrString(parXml, XmlConstants.XmlPassword, ref _password);

            bool isEmpty = parXml.IsEmptyElement;

            while (isEmpty == false)   // for a control item we are always on the end tag of the item
            {   // read until end of this tag -> we can find a TagUnit in the child
                isEmpty = !parXml.Read();
                if (isEmpty == false)
                {
                    try
                    {
                        // we are inside -> must be an end element if not empty
                        if (parXml.NodeType == XmlNodeType.EndElement && parXml.Name == XmlConstants.XmlAccessData)
                            isEmpty = true;
                    }
                    catch
                    {
                    }
                }
            }
        }

        public void WriteToJson(JsonItem parJsonItem)
        {
            JsonItem jsonItemToAccessData = new JsonItem();

            jsonItemToAccessData.BuildAddProperty("accessIndex", AccessIndex);
            jsonItemToAccessData.BuildAddProperty("title", Title);
            jsonItemToAccessData.BuildAddProperty("password", Password);
            
            parJsonItem.BuildAddArrayItem("accessDataList", jsonItemToAccessData);
        }
        public void ReadJson(JsonItem parJsonItem)
        {
            AccessIndex = (byte)parJsonItem.GetPropertyInt("accessIndex", 0);
            _title = parJsonItem.GetPropertyString("title");
            _password = parJsonItem.GetPropertyString("password");
        }
        /// <returns>true if there is a change to original</returns>
        public bool Merge(AccessData parAccessData)
        {
            bool flagChanged = false;
            if (AccessIndex != parAccessData.AccessIndex)
            {
                AccessIndex = parAccessData.AccessIndex;
                flagChanged = true;
            }
            if (Title != parAccessData.Title)
            {
                Title = parAccessData.Title;
                flagChanged = true;
            }
            if (Password != parAccessData.Password)
            {
                Password = parAccessData.Password;
                flagChanged = true;
            }
            FlagMerge = false;
            return flagChanged;
        }


        public void DebugOut()
        {
            string outText = "      " + AccessIndex.ToString() + " <" + Title + "> <" + Password + ">";
        }

    }
}
