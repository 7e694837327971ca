/*
 * Describes one DALI command: its id and display text, gear type, grouping, mode, value and reply
 * texts, reply format, access right, and optional query, format and group or scene details. It
 * exposes a fixed set of display columns through a static descriptor list, built once by InitClass
 * and shared by all instances. GetDataItemStringObject turns a column name into the text of the
 * matching field. FillDataItemDiscriptorList adds those columns when the depth is in range, and
 * then passes one less depth to each child element.
 */
namespace DaliCommunication
{
    public class DaliItemDescriptionItem : Common.Element
    {
        public TypeCmdNr id;

        public string idText;

        public GearDeviceType gearDeviceType;

        public string description;

        public string valueName;

        public TypeCmdGroup typeCmdGroup;

        public TypeCmdSubGroup typeCmdSubGroup;

        public TypeCmdMode typeCmdMode;

        public string valueText;

        public string replyText;

        public TypeCmdReplyFormat replyFormat;

        public Common.AccessRight accessRight;

        public bool queryAnswerExpected;

        public TypeValueFormat valueFormat;

        /// <summary>
        /// This keeps the 0xFF default unless the 16-argument constructor supplies a value.
        /// </summary>
        public byte groupSceneIndex = 0xFF;

        public ForwardFrameType fwdFrameType;

        /// <summary>
        /// This short form sets only the id, its text and the description. The other fields keep
        /// their defaults, so the enum fields are zero and the strings are null.
        /// </summary>
        public DaliItemDescriptionItem(TypeCmdNr id, string idText, string description)
        {
            this.id            = id;

            // When idText is null, the numeric value of the id is used, so an id whose value is 5
            // is shown as "5".
            if (idText != null) this.idText   = idText;
            else this.idText   = ((int)id).ToString();

            this.description   = description;
        }

        public DaliItemDescriptionItem(ForwardFrameType fwdFrameType, TypeCmdNr id, string idText, GearDeviceType gearDeviceType, string description, string valueName, TypeCmdGroup typeCmdGroup, TypeCmdSubGroup typeCmdSubGroup, TypeCmdMode typeCmdMode, string valueText, string replyText, TypeCmdReplyFormat replyFormat, Common.AccessRight accessRight)
        {
            this.fwdFrameType  = fwdFrameType;

            this.id            = id;

            // Unlike the short constructor, an empty idText also falls back to the numeric id
            // text.
            if (idText != null)
            {
                if (idText.Length == 0) this.idText   = ((int)id).ToString();
                else this.idText   = idText;
            }
            else this.idText   = ((int)id).ToString();

            this.gearDeviceType = gearDeviceType;
            this.description   = description;
            this.valueName     = valueName;
            this.typeCmdGroup  = typeCmdGroup;
            this.typeCmdSubGroup = typeCmdSubGroup;
            this.typeCmdMode   = typeCmdMode;
            this.valueText     = valueText;
            this.replyText     = replyText;
            this.replyFormat   = replyFormat;
            this.accessRight   = accessRight;
        }

        /// <summary>
        /// Chains to the 13-argument constructor first, then sets the three fields that only this
        /// form can supply.
        /// </summary>
        public DaliItemDescriptionItem(ForwardFrameType fwdFrameType, TypeCmdNr id, string idText, GearDeviceType gearDeviceType, string description, string valueName, TypeCmdGroup typeCmdGroup, TypeCmdSubGroup typeCmdSubGroup, TypeCmdMode typeCmdMode, string valueText, string replyText, TypeCmdReplyFormat replyFormat, Common.AccessRight accessRight, bool queryAnswerExpected, TypeValueFormat valueFormat, byte groupSceneIndex)
            : this(fwdFrameType, id, idText, gearDeviceType, description, valueName, typeCmdGroup, typeCmdSubGroup, typeCmdMode, valueText, replyText, replyFormat, accessRight)
        {
            this.queryAnswerExpected = queryAnswerExpected;
            this.valueFormat = valueFormat;
            this.groupSceneIndex = groupSceneIndex;
        }

        public static Common.DataItemDiscriptorList dataItemList;

        /// <summary>
        /// Builds the shared column list on the first call and does nothing on later calls.
        /// Anything that reads dataItemList directly must call this first.
        /// </summary>
        public static void InitClass()
        {
            if (dataItemList == null)
            {
                dataItemList           = new Common.DataItemDiscriptorList();

                dataItemList.AddItem("command"      , 75);
                dataItemList.AddItem("description"  , 200);
                dataItemList.AddItem("cmdGroup"     , 200);
                dataItemList.AddItem("cmdSubGroup"  , 200);
                dataItemList.AddItem("cmdMode"      , 200);
                dataItemList.AddItem("valueText"    , 200);
                dataItemList.AddItem("replyText"    , 200);
                dataItemList.AddItem("replyFormat"  , 200);
                dataItemList.AddItem("access"       , 200);
            }
        }

        public static void FillDataItemDiscriptorListStatic(Common.DataItemDiscriptorList list, bool onlyDefault)
        {
            InitClass();

            list.AddList(dataItemList);
        }

        public override void FillDataItemDiscriptorList(Common.DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            // Columns are added only when deep is between 1 and deepMax, so deep 0 adds nothing
            // here.
            if ((deep <= deepMax) && (deep > 0)) FillDataItemDiscriptorListStatic(list, onlyDefault);
            
            // The recursion into children checks only deep and not deepMax. Each child receives
            // deep - 1, and its own range test decides whether it adds anything.
            if ((deep > 1) && (container != null))
            {
                foreach (Common.Element item in container)
                {
                    item.FillDataItemDiscriptorList(list, onlyDefault, deep - 1, deepMax);
                }
            }
        }

        public override Common.StringObject GetDataItemStringObject(Common.DataItemDiscriptor discriptor)
        {
            Common.StringObject result = null;

            // The names must match those registered in InitClass. Enum fields are shown by their
            // ToString names.
            switch (discriptor.Name)
            {
                case "command"     : result = new Common.StringObject(idText); break;
                case "description" : result = new Common.StringObject(description); break;
                case "cmdGroup"    : result = new Common.StringObject(typeCmdGroup.ToString()); break;
                case "cmdSubGroup" : result = new Common.StringObject(typeCmdSubGroup.ToString()); break;
                case "cmdMode"     : result = new Common.StringObject(typeCmdMode.ToString()); break;
                case "valueText"   : result = new Common.StringObject(valueText); break;
                case "replyText"   : result = new Common.StringObject(replyText); break;
                case "replyFormat" : result = new Common.StringObject(replyFormat.ToString()); break;
                case "access"      : result = new Common.StringObject(accessRight.ToString()); break;
            }

            // An unknown column name returns null, because this override does not fall back to the
            // base class.
            return result;
        }
    }
}
