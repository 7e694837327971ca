/*
 * AreaContainer holds Area elements. It creates a new Area for the xml name "Area", shows a
 * localized label with its child count, and forwards change notifications from its areas to the
 * enclosing AppApplication through ChangedParameter. CheckTitle and AutoTitel, which Area calls,
 * are inherited from Element.
 */
using System.Text;
using Common;
using DaliApplication;

namespace ViewBoxes
{
    public class AreaContainer : Element
    {
        public AreaContainer()
        {
            xmlName = "AreaContainer";
            name = "AreaContainer";

            generateToStringMessageWithCountChange = true;
            storeContainerInXml = true;
        }

        public override string ToString()
        {
            // The text is the localized label followed by " (2 )" for two areas, with a space
            // before the closing parenthesis.
            return Resource.GetString(TxtId.IDS_N_Areas) + " (" + Count.ToString() + " )";
        }

        public override Element GetContainerElement(string xmlName, bool autoTitel, bool makeGuid)
        {
            // Only "Area" produces a child. Other names return null.
            if (xmlName == "Area")
            {
                return new Area();
            }
            return null;
        }

        public override TypeMessageFilter GetDefaultAddMessageFilter(Element parElement)
        {
            return TypeMessageFilter.OnlyChangeMessageFilterPositiv;
        }

        public override StringContainer GetDefaultAddChangeMessageFilterList(Element parElement)
        {
            return new StringContainer() { "toString", "titel" };
        }

        /// <summary>
        /// Calls ChangedParameter on the AppApplication found through UserGetElementByXmlName. If
        /// there is no such element, it does nothing.
        /// </summary>
        public void ApplicationChanged()
        {
            AppApplication application = UserGetElementByXmlName("AppApplication") as AppApplication;
            if (application != null)
            {
                application.ChangedParameter();
            }
        }
    }
}
