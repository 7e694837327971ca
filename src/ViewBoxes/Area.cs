/*
 * Area is a titled element with a guid, a title and a comment, whose field descriptors live in one
 * static list that every instance shares. Creating an Area builds that list if needed, then binds
 * three ValidString fields to their descriptors and registers them in dataItems. Title checks and
 * title changes go through the enclosing AreaContainer, and each accepted change is passed on to
 * the owning application. Areas create only ViewBoxRegion children, and ToString shows the title
 * with the child count.
 */
using System.Text;
using Common;

namespace ViewBoxes
{
    public class Area : ElementDataItems
    {
        /// <summary>
        /// Shared by all Area instances. InitClass fills it once, and null means it has not been
        /// built yet.
        /// </summary>
        private static DataItemDiscriptorList dataItemList = null;

        public ValidString comment;

        public static void InitClass()
        {
            // Because of this guard, repeated calls do nothing after the first one. The
            // descriptors are built only once per process.
            if (Area.dataItemList == null)
            {
                DataItemDiscriptor dataItemDiscriptor = null;

                Area.dataItemList = new DataItemDiscriptorList();

                // guid and toString use the two-argument descriptor and get no editor. titel and
                // comment below get text resource ids and a string editor, so only these two can
                // be edited as text.
                Area.dataItemList.list.Add(new DataItemDiscriptor("guid", 150));
                Area.dataItemList.list.Add(new DataItemDiscriptor("toString", 150));

                dataItemDiscriptor = new DataItemDiscriptor("titel", "IDS_Title", TxtId.IDS_C_Default, false);
                dataItemDiscriptor.DataItemEditor = new DataItemEditor_String();
                Area.dataItemList.list.Add(dataItemDiscriptor);

                dataItemDiscriptor = new DataItemDiscriptor("comment", TxtId.IDS_P_Comment, TxtId.IDS_C_Default, false);
                dataItemDiscriptor.DataItemEditor = new DataItemEditor_String();
                Area.dataItemList.list.Add(dataItemDiscriptor);
            }
        }

        public Area()
        {

            // The GetDataItemByName calls below need the static list, so it is built here before
            // any field is created.
            if (Area.dataItemList == null)
            {
                InitClass();
            }

            xmlName = "Area";

            name = "Area";
            // This is set to true because ToString below includes Count in its text.
            generateToStringMessageWithCountChange = true;

            // Each field is bound to its own descriptor and then appended to dataItems, in the
            // order guid, titel, comment. The toString descriptor has no field.
            guid = new ValidString(Area.dataItemList.GetDataItemByName("guid"), this);
            dataItems.Add(guid);

            titel = new ValidString(Area.dataItemList.GetDataItemByName("titel"), this);
            dataItems.Add(titel);

            comment = new ValidString(Area.dataItemList.GetDataItemByName("comment"), this);
            dataItems.Add(comment);

        }

        public override string TitelBase
        {
            get
            {
                return Resource.GetString(TxtId.IDS_N_Area);
            }
        }

        /// <summary>
        /// Area adds its descriptors only when deep is between 1 and deepMax. onlyDefault adds just
        /// titel and comment, while otherwise all four are added, including guid and toString. For
        /// example, deep = 0 adds nothing from Area. The base call runs in every case.
        /// </summary>
        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            if (deep <= deepMax && deep > 0)
            {
                if (onlyDefault)
                {
                    list.AddItem(Area.dataItemList.GetDataItemByName("titel"));
                    list.AddItem(Area.dataItemList.GetDataItemByName("comment"));
                }
                else
                {
                    list.AddList(Area.dataItemList);
                }
            }
            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }

        /// <summary>
        /// A valid title "Hall" with three children gives "Hall (3)". An invalid title gives "???".
        /// </summary>
        public override string ToString()
        {
            if (titel.Valid)
            {
                return titel.Text + " (" + Count.ToString() + ")";
            }
            else
            {
                return "???";
            }
        }

        #region Element Funktionalität 

        /// <summary>
        /// For titel, the container's CheckTitle may rewrite valueString through ref, and an empty
        /// error string means the value is accepted. If there is no container, parError stays empty
        /// and the title is accepted without a check. If there is an error, the call falls through
        /// to the base check with parError already filled in.
        /// </summary>
        public override bool CheckDataItem(string name, DataItemDiscriptor discriptor, ref string valueString, ref string parError)
        {
            if (name == "titel")
            {
                AreaContainer container = UserGetElementByXmlName("AreaContainer") as AreaContainer;
                parError = "";
                if (container != null)
                {
                    parError = container.CheckTitle(ref valueString, this, false);
                }
                if (parError.Length == 0)
                {
                    return true;
                }
            }
            return base.CheckDataItem(name, discriptor, ref valueString, ref parError);
        }

        /// <summary>
        /// For titel, the container assigns the title from the requested value. valueString is then
        /// overwritten with titel.Text, so the caller sees the title that was actually stored,
        /// which may differ from the request. Without a container the method returns false and the
        /// title is not changed.
        /// </summary>
        public override bool SetDataItem(string name, DataItemDiscriptor discriptor, ref string valueString, ref string parError)
        {
            if (name == "titel")
            {
                AreaContainer container = UserGetElementByXmlName("AreaContainer") as AreaContainer;
                if (container != null)
                {
                    container.AutoTitel(this, valueString, Element.TitleSeperator.UnderScore, false, null);
                    valueString = titel.Text;
                    ApplicationChanged();
                    return true;
                }
                return false;
            }
            return base.SetDataItem(name, discriptor, ref valueString, ref parError);
        }

        /// <summary>
        /// Only "ViewBoxRegion" produces a child. Any other name returns null, and autoTitel and
        /// makeGuid are ignored.
        /// </summary>
        public override Element GetContainerElement(string xmlName, bool autoTitel, bool makeGuid)
        {
            if (xmlName == "ViewBoxRegion")
            {
                return new ViewBoxRegion();
            }
            return null;
        }

        public override TypeMessageFilter GetDefaultAddMessageFilter(Element parElement)
        {
            return TypeMessageFilter.OnlyChangeMessageFilterPositiv;
        }

        /// <summary>
        /// Add messages are limited to changes of the toString and titel items, the same pair that
        /// AreaContainer uses.
        /// </summary>
        public override StringContainer GetDefaultAddChangeMessageFilterList(Element parElement)
        {
            return new StringContainer() { "toString", "titel" };
        }
        #endregion

        /// <summary>
        /// Searches through UserGetElementByXmlName for an AreaContainer and forwards the change to
        /// it. If none is found, nothing happens.
        /// </summary>
        public void ApplicationChanged()
        {
            AreaContainer container = UserGetElementByXmlName("AreaContainer") as AreaContainer;
            if (container != null)
            {
                container.ApplicationChanged();
            }
        }

    }
}
