/*
 * Describes one LAN access entry: an index byte, title, password and comment, held as values bound
 * to a static descriptor list that all instances share. The parameterless and three-argument
 * constructors both run Init, which builds those values. The three-argument one then also assigns
 * a fresh GUID and the given fields. TitelFull and PropLanDevice walk up to an enclosing
 * AppLanAccessDataContainer and its AppLanDevice to prefix the device title. MakeClone copies the
 * entry under a new GUID, and FillReport writes its four fields as one report row.
 */
using Common;
using System;
using System.Text;

namespace DaliApplication
{
    public class AppLanAccessData : ElementDataItems
    {
        /// <summary>
        /// Built once by InitClass; all instances read descriptors from it by name.
        /// </summary>
        private static DataItemDiscriptorList dataItemList;

        public ValidByte index;
        public ValidString passWord;
        public ValidString comment;

        /// <summary>
        /// Prefixes the device title when a parent device is found, for example device "Gateway"
        /// and entry "Admin" give "Gateway.Admin". With no device it returns the element's own
        /// Titel.
        /// </summary>
        public override ValidString TitelFull
        {
            get
            {
                AppLanDevice par = PropLanDevice;
                if (par != null)
                {
                    ValidString vs = new ValidString();
                    vs.ValidText = par.Titel.Text + "." + Titel.Text;
                    return vs;
                }
                else
                    return Titel;
            }
        }

        /// <summary>
        /// Looks up the element named "AppLanAccessDataContainer", then asks that container for
        /// "AppLanDevice". The as casts give null if either lookup misses or has another type, so
        /// callers must handle null.
        /// </summary>
        public AppLanDevice PropLanDevice
        {
            get
            {
                AppLanAccessDataContainer data = UserGetElementByXmlName("AppLanAccessDataContainer") as AppLanAccessDataContainer;
                if (data != null)
                    return data.UserGetElementByXmlName("AppLanDevice") as AppLanDevice;
                return null;
            }
        }

        /// <summary>
        /// Creates the list only on the first call. Title, password and comment get plain string
        /// editors, while index keeps its descriptor without a custom editor.
        /// </summary>
        public static void InitClass()
        {
            if (dataItemList == null)
            {
                DataItemDiscriptor disc = null;

                dataItemList = new DataItemDiscriptorList();
                dataItemList.list.Add(new DataItemDiscriptor("guid", 150));

                disc = new DataItemDiscriptor("titel", "IDS_Title", "IDS_C_Default", false);
                disc.DataItemEditor = new DataItemEditor_String();
                dataItemList.list.Add(disc);

                dataItemList.list.Add(new DataItemDiscriptor("toString", 150));
                dataItemList.list.Add(new DataItemDiscriptor("index", "IDS_P_Index", "IDS_C_Default", true));

                disc = new DataItemDiscriptor("passWord", "IDS_P_PassWord", "IDS_C_Default", false);
                disc.DataItemEditor = new DataItemEditor_String();
                dataItemList.list.Add(disc);

                disc = new DataItemDiscriptor("comment", "IDS_P_Comment", "IDS_C_Default", false);
                disc.DataItemEditor = new DataItemEditor_String();
                dataItemList.list.Add(disc);
                return;
            }
            return;
        }

        /// <summary>
        /// InitClass must run first because the descriptor lookups below depend on the static list.
        /// </summary>
        public void Init()
        {
            InitClass();

            xmlName = "AppLanAccessData";
            name = "Access";

            guid = new ValidString(dataItemList.GetDataItemByName("guid"), this);
            dataItems.Add(guid);

            titel = new ValidString(dataItemList.GetDataItemByName("titel"), this);
            dataItems.Add(titel);

            index = new ValidByte(dataItemList.GetDataItemByName("index"), this);
            dataItems.Add(index);

            passWord = new ValidString(dataItemList.GetDataItemByName("passWord"), this);
            dataItems.Add(passWord);

            comment = new ValidString(dataItemList.GetDataItemByName("comment"), this);
            dataItems.Add(comment);
        }

        public AppLanAccessData() { Init(); }

        /// <summary>
        /// Assigns a new random GUID and sets index, title and password. The comment keeps the
        /// state that Init gave it.
        /// </summary>
        public AppLanAccessData(byte parIndex, string parTitle, string parPassWord)
        {
            Init();

            Guid GuidCreate = new Guid();
            GuidCreate = Guid.NewGuid();
            this.guid.ValidText = GuidCreate.ToString();
            this.index.ValidWert = parIndex;
            this.titel.ValidText = parTitle;
            this.passWord.ValidText = parPassWord;
        }

        public override string TitelBase
        {
            get
            {
                return Resource.GetString("IDS_P_AccessFlag");
            }
        }
        /// <summary>
        /// Contributes descriptors only for 0 &lt; deep &lt;= deepMax: title, password and comment
        /// when onlyDefault, otherwise every shared descriptor. The base implementation is then
        /// always called.
        /// </summary>
        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            if (deep <= deepMax && deep > 0)
            {
                if (onlyDefault)
                {
                    list.AddItem(dataItemList.GetDataItemByName("titel"));
                    list.AddItem(dataItemList.GetDataItemByName("passWord"));
                    list.AddItem(dataItemList.GetDataItemByName("comment"));
                }
                else
                {
                    list.AddList(dataItemList);
                }
            }
            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }
        public override string ToString()
        {
            return Titel.Text;
        }

        /// <summary>
        /// Each clone gets its own new GUID rather than this entry's. The title goes through
        /// StringUtil.MakeCopyString with parCopyExtension, and index and password are copied only
        /// when valid, so invalid fields stay as Init left them.
        /// </summary>
        public override Element MakeClone(string parCopyExtension, Element parSystem)
        {
            AppLanAccessData result = new AppLanAccessData();
            Guid GuidCreate = new Guid();
            GuidCreate = Guid.NewGuid();
            result.guid.ValidText = GuidCreate.ToString();
            if (titel.Valid)
                result.titel.ValidText = StringUtil.MakeCopyString(Titel.Text, parCopyExtension);
            if (index.Valid)
                result.index.ValidWert = index.Wert;
            if (passWord.Valid)
                result.passWord.ValidText = passWord.Text;
            return result;
        }
        /// <summary>
        /// Adds a single row to parSection with the columns index, title, password and comment, in
        /// that order.
        /// </summary>
        public override void FillReport(ReportSection parSection, string parFilterString)
        {
            ReportSectionRow reportSectionRow = null;

            reportSectionRow = new ReportSectionRow();
            reportSectionRow.AddText(index.Wert.ToString(), false);
            reportSectionRow.AddText(titel.Text, false);
            reportSectionRow.AddText(passWord.Text, false);
            reportSectionRow.AddText(comment.Text, false);
            parSection.AddRow(reportSectionRow);
        }

    }
}
