/*
 * Models a ballast group representing one colour channel of an RGB mix light. AppOutput_RgbMix
 * creates three of these, each under its own AppAction_RgbMix, and tags each with a channel id.
 * The group finds its mix through the action that uses it and prefixes its title with the mix
 * title. It carries an intensity value that starts at 100. In the default property view it
 * contributes nothing and also suppresses the base entries. It offers no button parameters.
 */
using System.Text;
using Common;

namespace DaliApplication
{
    public class AppOutput_BLGroupRgbMix : AppOutput_BLGroup
    {
        #region Properties
        /// <summary>
        /// Channel id, set by AppOutput_RgbMix.UpdateActionAndOutput to 0, 1 or 2 for the red,
        /// green or blue group it creates.
        /// </summary>
        public ValidByte colourRgbId;
        public ValidDouble intensity;
        private const double conIntensityMin = 10;
        private const double conIntensityMax = 100000;
        #endregion
        #region normal methods
        #region override
        #region normal overrides

        /// <summary>
        /// Mix "Stage" and group "Red" give "Stage.Red". Without a mix, the plain title object is
        /// returned.
        /// </summary>
        public override ValidString TitelFull
        {
            get
            {
                AppOutput_RgbMix rgbMix = RgbMix;
                if (rgbMix != null)
                {
                    return new ValidString() { ValidText = rgbMix.Titel.Text + "." + Titel.Text };
                }
                return Titel;
            }
        }
        /// <summary>
        /// Returns null when no AppAction_RgbMix is found, or when that action holds no
        /// AppOutput_RgbMix.
        /// </summary>
        public AppOutput_RgbMix RgbMix
        {
            get
            {
                AppAction_RgbMix action = UserGetElementByXmlName("AppAction_RgbMix") as AppAction_RgbMix;
                if (action != null)
                {
                    return action.UserGetElementByXmlName("AppOutput_RgbMix") as AppOutput_RgbMix;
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
                return RgbMix;
            }
        }

        #endregion
        #endregion
        #endregion
        #region constructor/destructor
        public AppOutput_BLGroupRgbMix()
            : base()
        {
            xmlName = "AppOutput_BLGroupRgbMix";
            name = "Mix Colour RGB Group";
            propertyGridColorStyleId = 1;
            generateToStringMessageWithCountChange = true;
            if (AppOutput_BLGroup.dataItemListClass != null)
            {
                // The channel-id descriptor goes into the shared base list only if it is missing,
                // so constructing many groups adds it once.
                if (AppOutput_BLGroup.dataItemListClass.GetDataItemByName("colourRgbId") == null)
                {
                    AppOutput_BLGroup.dataItemListClass.list.Add(new DataItemDiscriptor("colourRgbId", "IDS_P_ColorId", 150));
                }
                DataItemDiscriptor dataItem = new DataItemDiscriptor("intensity", "IDS_P_Intensity", "IDS_C_Default", 75);
                dataItem.DataItemEditor = new DataItemEditor_Number(conIntensityMin,conIntensityMax);
                dataItemList.list.Add(dataItem);

                // Both values are created only when dataItems exists; both descriptors are looked
                // up in the base class list.
                if (dataItems != null)
                {
                    colourRgbId = new ValidByte(AppOutput_BLGroup.dataItemListClass.GetDataItemByName("colourRgbId"), this);
                    dataItems.Add(colourRgbId);
                    intensity = new ValidDouble(AppOutput_BLGroup.dataItemListClass.GetDataItemByName("intensity"), this);
                    // Intensity starts at 100, inside the 10 to 100000 editor range.
                    intensity.ValidWert = 100;
                    dataItems.Add(intensity);
                }
            }
        }
        #endregion
        #region Dependency Propertys

        public override string TitelBase
        {
            get { return Resource.GetString("IDS_T_GroupMixRgb"); }
        }
        /// <summary>
        /// Within the depth range, the default view returns at once, so neither this class nor the
        /// base adds anything. The full view adds the shared base list and then calls the base.
        /// Outside the range, only the base runs.
        /// </summary>
        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            if (deep <= deepMax && deep > 0)
            {
                if (onlyDefault)
                {
                    return;
                }
                else
                {
                    list.AddList(AppOutput_BLGroup.dataItemListClass);
                }
            }
            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }

        /// <summary>
        /// The title is resolved through Resource.GetString and followed by the member count; for
        /// example, "Red" with Count 2 gives "Red (2)".
        /// </summary>
        public override string ToString()
        {
            StringBuilder help = new StringBuilder();
            help.Append(Resource.GetString(Titel.Text));
            help.Append(" (" + Count.ToString() + ")");
            return help.ToString();
        }

        /// <summary>
        /// Returning null means this group supplies no button parameter container.
        /// </summary>
        public override ButtonParameterContainer GetButtonParameterContainer()
        {
            return null;
        }
        #endregion
    }
}
