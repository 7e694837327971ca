namespace CytaVik.Professional
{
    using Common;
    using DaliCommunication;

    /// <summary>
    /// The LAN controller with four DALI ports and four relays (xml name
    /// "DaliUnitProfessional_4P_4R"). Unlike the Light unit it carries the extended unit data
    /// (devices, configuration binary, event list player), so projects attach to it. Firmware features are not known for this
    /// unit: CheckIfFeatureSupported keeps the base answer (none).
    /// </summary>
    public class DaliUnit_Professional_4P_4R : DaliUnit_BaseExtended
    {
        protected static DataItemDiscriptorList dataItemList;

        public override byte PortSize
        {
            get { return 4; }
        }

        public override byte DefaultPortMask
        {
            get { return 0x0F; }
        }

        public override byte RelaySize
        {
            get { return 4; }
        }

        /// <summary>
        /// The clock: units of this GTIN have it from firmware 3.0.006 on (RtcClockData.RTCSupported).
        /// </summary>
        public override bool RtcSupported
        {
            get { bool hardware = false; return RtcClockData.RTCSupported(this, ref hardware); }
        }

        public static void InitClass()
        {
            if (dataItemList == null)
            {
                dataItemList = new DataItemDiscriptorList();
                dataItemList.list.Add(new DataItemDiscriptor("guid", 150));
                dataItemList.list.Add(new DataItemDiscriptor("toString", 350));
                dataItemList.list.Add(new DataItemDiscriptor("titel", "IDS_Title", "IDS_C_Default", false));
            }
        }

        public DaliUnit_Professional_4P_4R()
        {
            InitClass();
            xmlName = Const.XML_DaliUnitProfessional_4P_4R;
            name = Const.Name_UnitProfessional_4P_4R;
            guid = new ValidString(dataItemList.GetDataItemByName("guid"), this);
            titel = new ValidString(dataItemList.GetDataItemByName("titel"), this);

            daliPortContainer = new DaliPortContainer(PortSize, this);
            Add(daliPortContainer, TypeMessageFilter.All);
            BaseInit();
        }

        public override string ToString()
        {
            return "DALI Professional: " + (adapter == null ? "Offline" : adapter.ToString());
        }
    }
}
