/*
 * Models a ballast group that belongs to a colour-temperature mix light. It finds its mix output
 * in two steps: first an AppAction_MiredMix via UserGetElementByXmlName, then that action's
 * AppOutput_MiredMix. Its full title is built from the mix title plus its own. The constructor
 * registers descriptors for colour temperature (1000 to 30000 K) and intensity (10 to 100000
 * lumen) and creates the matching values, with intensity starting at 1000. In the default property
 * view it shows only those two values; the full view adds its whole descriptor list before the
 * base class adds its own.
 */
using System.Linq;
using System.Text;
using DaliCommunication;
using Common;

namespace DaliApplication
{
    public class AppOutput_BLGroupMiredMix : AppOutput_BLGroup
    {
        #region Properties
        /// <summary>
        /// Colour temperature and intensity, created in the constructor only when the base list and
        /// dataItems exist; otherwise they stay null.
        /// </summary>
        public ValidDouble colourTemperature;
        public ValidDouble intensity;
        /// <summary>
        /// Editor bounds, in kelvin and lumen, as the unit strings passed to the number editors in
        /// the constructor show.
        /// </summary>
        private const double conColourTemperatureMin = 1000;
        private const double conColourTemperatureMax = 30000;
        private const double conIntensityMin = 10;
        private const double conIntensityMax = 100000;
        #endregion
        #region normal methods
        #region override
        #region normal overrides
        /// <summary>
        /// Prefixes the mix light's title; for example, mix "Hall" and group "Warm" give
        /// "Hall.Warm". With no mix found, it returns the plain title object itself rather than a
        /// copy.
        /// </summary>
        public override ValidString TitelFull
        {
            get
            {
                AppOutput_MiredMix miredMix = MiredMix;
                if (miredMix != null)
                {
                    return new ValidString() { ValidText = miredMix.Titel.Text + "." + Titel.Text };
                }
                return Titel;
            }
        }
        /// <summary>
        /// Returns null when no AppAction_MiredMix is found, or when that action holds no
        /// AppOutput_MiredMix.
        /// </summary>
        public AppOutput_MiredMix MiredMix
        {
            get
            {
                AppAction_MiredMix action = UserGetElementByXmlName("AppAction_MiredMix") as AppAction_MiredMix;
                if (action != null)
                {
                    return action.UserGetElementByXmlName("AppOutput_MiredMix") as AppOutput_MiredMix;
                }
                return null;
            }
        }

        /// <summary>
        /// Always true, which marks this group as part of a mix light; GetConnectedMixLight below
        /// reports which one.
        /// </summary>
        public override bool IsUsedInMixLight
        {
            get
            {
                return true;
            }
        }

        public override AppOutput GetConnectedMixLight
        {
            get
            {
                return MiredMix;
            }
        }
        #endregion
        #endregion
        #endregion
        #region constructor/destructor
        public AppOutput_BLGroupMiredMix()
            : base()
        {
            DataItemDiscriptor dataItemDiscriptor = null;
            xmlName = "AppOutput_BLGroupMiredMix";
            name = "Mix Colour Temperature Group";
            propertyGridColorStyleId = 1;
            generateToStringMessageWithCountChange = true;
            // Descriptors and values are set up only when the base class's dataItemListClass
            // exists.
            if (AppOutput_BLGroup.dataItemListClass != null)
            {
                dataItemDiscriptor = new DataItemDiscriptor("titelFull", "IDS_P_TitleFull", "IDS_C_Default", true);
                dataItemList.list.Add(dataItemDiscriptor);
                dataItemDiscriptor = new DataItemDiscriptor("colourTemperature", "IDS_P_ColorTemperature", "IDS_C_Default", 75);
                dataItemDiscriptor.DataItemEditor = new DataItemEditor_Number(conColourTemperatureMin, conColourTemperatureMax,
                    DataItemEditor_Number.TypeResolution.Decimals_0, "K");
                dataItemList.list.Add(dataItemDiscriptor);
                dataItemDiscriptor = new DataItemDiscriptor("intensity", "IDS_P_Intensity", "IDS_C_Default", 75);
                dataItemDiscriptor.DataItemEditor = new DataItemEditor_Number(conIntensityMin, conIntensityMax,
                    DataItemEditor_Number.TypeResolution.Decimals_0, "Lumen");
                dataItemList.list.Add(dataItemDiscriptor);

                // Each value is bound to its descriptor by looking it up by name in dataItemList,
                // then registered in dataItems.
                if (dataItems != null)
                {
                    colourTemperature = new ValidDouble(dataItemList.GetDataItemByName("colourTemperature"), this);
                    dataItems.Add(colourTemperature);
                    intensity = new ValidDouble(dataItemList.GetDataItemByName("intensity"), this);
                    // Intensity starts at 1000, inside the 10 to 100000 editor range.
                    intensity.ValidWert = 1000;
                    dataItems.Add(intensity);
                }
            }
        }
        #endregion
        #region Dependency Propertys

        public override string TitelBase
        {
            get { return Resource.GetString("IDS_T_GroupMix"); }
        }
        /// <summary>
        /// Within the depth range 1 to deepMax, the default view adds only colour temperature and
        /// intensity and returns before the base call, so base entries are left out. The full view
        /// adds this class's list and then falls through to the base. Outside the range, only the
        /// base runs.
        /// </summary>
        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            if (deep <= deepMax && deep > 0)
            {
                if (onlyDefault)
                {
                    list.AddItem(dataItemList.GetDataItemByName("colourTemperature"));
                    list.AddItem(dataItemList.GetDataItemByName("intensity"));
                    return;
                }
                else
                {
                    list.AddList(dataItemList);
                }
            }
            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }
        /// <summary>
        /// The title text is resolved through Resource.GetString and followed by the member count;
        /// a title resolving to "Warm" with Count 3 gives "Warm (3)".
        /// </summary>
        public override string ToString()
        {
            StringBuilder help = new StringBuilder();
            help.Append(Resource.GetString(Titel.Text));
            help.Append(" (" + Count.ToString() + ")");
            return help.ToString();
        }
        #endregion
    }
}
