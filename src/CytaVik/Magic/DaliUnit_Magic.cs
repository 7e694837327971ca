/*
 * Models a one-port DALI unit shown as "Magic". A static descriptor list is built once by
 * InitClass. The constructor wraps the guid and titel values around those descriptors, registers a
 * single-port container, and then calls BaseInit. Descriptor lookups try this class's list before
 * the base class. ToString, GetImageKey and GetTextInfo derive text and image keys from the
 * adapter's isAvailable and isOnline flags, and fall back to a virtual or offline form when no
 * adapter is attached. GoOnline also starts SpyOn on the unit properties.
 */
using System.Text;
using Common;

namespace CytaVik.Magic
{
    public class DaliUnit_Magic : DaliCommunication.DaliUnit_BaseExtended
    {
        /// <summary>
        /// Shared by all instances of this class. It stays null until the first InitClass call, and
        /// every later call reuses it.
        /// </summary>
        protected static DataItemDiscriptorList dataItemList;

        public override byte PortSize
        {
            get
            {
                return 1;
            }
        }

        /// <summary>
        /// Only bit 0 is set, one bit for the single port that PortSize reports.
        /// </summary>
        public override byte DefaultPortMask
        {
            get
            {
                return 0x01;
            }
        }

        /// <summary>
        /// The null check means only the first call builds the list, so calling this from every
        /// constructor adds no duplicate descriptors.
        /// </summary>
        public static void InitClass()
        {
            if (dataItemList == null)
            {
                dataItemList = new DataItemDiscriptorList();
                dataItemList.list.Add(new DataItemDiscriptor(
                   "guid",  150));
                dataItemList.list.Add(new DataItemDiscriptor(
                   "toString", 350));

                // Unlike guid and toString, these two descriptors carry resource ids and a
                // category, and the final flag differs between them.
                dataItemList.list.Add(new DataItemDiscriptor(
                   "titel", "IDS_Title", "IDS_C_Default", false));
                dataItemList.list.Add(new DataItemDiscriptor(
                   "isOnline", "IDS_P_IsOnline", "IDS_C_State", true));
            }
        }

        public DaliUnit_Magic()
        {
            // This must come before the GetDataItemByName calls below, because on the first
            // instance the static list is still null until InitClass fills it.
            InitClass();
            name = "Magic";
            xmlName = "DaliUnitMagic";

            guid = new ValidString(
                         dataItemList.GetDataItemByName("guid"),
                         this);
            titel = new ValidString(
                         dataItemList.GetDataItemByName("titel"),
                         this);

            // The port count is the literal 1, which matches PortSize. The container is added as a
            // child before BaseInit runs.
            daliPortContainer = new DaliCommunication.DaliPortContainer(
                                1,
                                this);
            Add(daliPortContainer);
            BaseInit();
        }

        /// <summary>
        /// Lookup tries this class's own list first and falls back to the base only on null. For
        /// example, "titel" is found here, while "gtin" is not in this list and goes to the base.
        /// </summary>
        public override DataItemDiscriptor GetDataItemDiscriptorByName(string parName)
        {
            DataItemDiscriptor returnItem =
                     dataItemList.GetDataItemByName(parName);
            if (returnItem != null)
                return returnItem;

            return base.GetDataItemDiscriptorByName(parName);
        }

        public override void FillDataItemDiscriptorList(
                                DataItemDiscriptorList list,
                                bool onlyDefault,
                                int deep, int deepMax)
        {
            // This class adds its items only when 1 <= deep <= deepMax. With deep = 0, nothing is
            // added here, but the base call below still runs.
            if (deep <= deepMax && deep > 0)
            {
                // The default view is a fixed selection in a fixed order: the title, five
                // descriptors taken from daliUnitProperties, and isOnline. The full view adds the
                // whole list, including guid and toString.
                if (onlyDefault)
                {
                    list.AddItem(
                        dataItemList.GetDataItemByName("titel"));
                    list.AddItem(
                        daliUnitProperties.GetDataItemDiscriptorByName(
                                                         "gtinInfo"));
                    list.AddItem(
                        daliUnitProperties.GetDataItemDiscriptorByName(
                                                         "gtin"));
                    list.AddItem(
                        daliUnitProperties.GetDataItemDiscriptorByName(
                                                         "serialNumber"));
                    list.AddItem(
                        daliUnitProperties.GetDataItemDiscriptorByName(
                                                         "daliSerialNumber"));
                    list.AddItem(
                        daliUnitProperties.GetDataItemDiscriptorByName(
                                                         "firmwareVersion"));
                    list.AddItem(
                        dataItemList.GetDataItemByName("isOnline"));
                }
                else
                {
                    list.AddList(dataItemList);
                }
            }
            // This runs for every depth, so the base class applies its own depth rules whether or
            // not items were added above.
            base.FillDataItemDiscriptorList(list,
                                            onlyDefault,
                                            deep,
                                            deepMax);
        }

        /// <summary>
        /// Example outputs. With an available adapter and title "A": "Magic [A]: " followed by the
        /// adapter text. With an invalid title: "Magic [???]: …". With an adapter that is
        /// unavailable or not valid: "Magic - Not Available". With no adapter: "Magic [A]:
        /// Virtual", or just "Magic Virtual" when the title is invalid.
        /// </summary>
        public override string ToString()
        {
            StringBuilder s = new StringBuilder();

            s.Append("Magic ");

            if (adapter != null)
            {
                // Both Valid and the value must be true; a valid false and an invalid flag both
                // lead to the "Not Available" branch.
                if (adapter.isAvailable.Valid &&
                    adapter.isAvailable.Wert)
                {
                    if (titel.Valid)
                    {
                        s.Append("[");
                        s.Append(titel.ToString());
                        s.Append("]: ");
                    }
                    else
                    {
                        s.Append("[???]: ");
                    }
                    s.Append(adapter.ToString());
                }
                else
                {
                    s.Append("- Not Available");
                }
            }
            else
            {
                if (titel.Valid)
                {
                    s.Append("[");
                    s.Append(titel.ToString());
                    s.Append("]: ");
                }
                s.Append("Virtual");
            }
            return s.ToString();
        }

        /// <summary>
        /// The online check comes first. A valid true isOnline gives "online" even when isAvailable
        /// is invalid. Otherwise an invalid isAvailable gives "unknown", and every remaining case,
        /// including having no adapter, gives "offline". Every branch overwrites the empty start
        /// value.
        /// </summary>
        public override string GetImageKey(string controlTyp,
                               bool isExpanded)
        {
            string result = "";

            if (adapter != null)
            {
                if (adapter.isOnline.Valid &&
                    adapter.isOnline.Wert)
                {
                    result = ImageKeyProvider.GetKey(
                                         controlTyp,
                                         xmlName,
                                         "online",
                                         isExpanded);
                }
                else if (!adapter.isAvailable.Valid)
                {
                    result = ImageKeyProvider.GetKey(
                                         controlTyp,
                                         xmlName,
                                         "unknown",
                                         isExpanded);
                }
                else
                {
                    result = ImageKeyProvider.GetKey(
                                         controlTyp,
                                         xmlName,
                                         "offline",
                                         isExpanded);
                }
            }
            else
            {
                result = ImageKeyProvider.GetKey(
                         controlTyp,
                         xmlName,
                         "offline",
                         isExpanded);
            }
            return result;
        }

        public override string GetTextInfo(string formatText)
        {
            // Any format text not listed below returns "Nothing".
            string resultText = "Nothing";

            switch (formatText)
            {
                case "PropertyControl":
                    resultText = "Control";
                    // Without unit properties, the result stays "Control".
                    if (daliUnitProperties != null)
                    {
                        bool returnFlag = false;
                        if (adapter != null)
                        {
                            // Only Wert is read here, not Valid. If either flag's Wert is false,
                            // the unit shows the not-available resource text. With no adapter, it
                            // shows the product title.
                            if (adapter.isAvailable.Wert == false ||
                                adapter.isOnline.Wert == false)
                            {
                                returnFlag = true;
                            }
                        }
                        if (returnFlag)
                        {
                            resultText = Resource.GetString(
                                             "IDS_Status_NotAvailable");
                        }
                        else
                        {
                            resultText =
                                daliUnitProperties.ProductTitle;
                        }
                    }
                    break;
                case "PropertyExpander":
                    resultText = Resource.GetString("IDS_Property");
                    break;
                // The result defaults to the red image name and switches to green only when
                // IsOnline returns true.
                case "StateImageName":
                    resultText = "Ledred16";
                    if (IsOnline())
                    {
                        resultText = "Ledgreen16";
                    }
                    break;
                default:
                    break;
            }

            return resultText;
        }

        /// <summary>
        /// The base handling runs first, then SpyOn, which is skipped when no unit properties
        /// exist.
        /// </summary>
        public override void GoOnline()
        {
            base.GoOnline();

            if (daliUnitProperties != null)
            {
                daliUnitProperties.SpyOn();
            }
        }

    }
}
