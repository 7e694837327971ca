/*
 * Represents one colour channel (red, green, blue or white) of an RGBW mix light as a ballast
 * group. It reaches its owning mix output through the intermediate mix action that contains it. It
 * uses that mix to build its full title and to report itself as part of a mix light. Its channel
 * number and an intensity value are stored as extra data items, whose descriptors are registered
 * during construction.
 */
using System.Text;
using Common;
using Bralatix;
using DaliCommunication;

namespace DaliApplication
{
    public class AppOutput_BLGroupRgbwMix : AppOutput_BLGroup
    {
        public ValidByte colourRgbId;
        public ValidDouble intensity;

        private const double conIntensityMin = 10;
        private const double conIntensityMax = 100000;

        public override ValidString TitelFull
        {
            get
            {
                AppOutput_RgbwMix rgbwMix = RgbwMix;

                // The full title is "mix title.group title", so mix "Hall" with group "Red" gives
                // "Hall.Red". Without a reachable mix, only the group's own title is used.
                if (rgbwMix != null)
                {
                    return new ValidString { ValidText = rgbwMix.Titel.Text + "." + this.Titel.Text };
                }
                else
                {
                    return this.Titel;
                }
            }
        }

        public AppOutput_RgbwMix RgbwMix
        {
            get
            {
                // Follows two user links: from the group to its containing AppAction_RgbwMix, then
                // from that action to its AppOutput_RgbwMix. The result is null if either link is
                // missing or has another type.
                AppAction_RgbwMix rgbAction = this.UserGetElementByXmlName("AppAction_RgbwMix") as AppAction_RgbwMix;
                if (rgbAction != null)
                {
                    return rgbAction.UserGetElementByXmlName("AppOutput_RgbwMix") as AppOutput_RgbwMix;
                }
                else
                {
                    return null;
                }
            }
        }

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
                return this.RgbwMix;
            }
        }

        public AppOutput_BLGroupRgbwMix()
        {
            xmlName = "AppOutput_BLGroupRgbwMix";
            this.name = "Mix Colour RGBW Group";
            this.propertyGridColorStyleId = 1;
            generateToStringMessageWithCountChange = true;

            if (dataItemListClass != null)
            {
                // This check ensures the colourRgbId descriptor is added to the class-level list
                // only once across all instances.
                if (dataItemListClass.GetDataItemByName("colourRgbId") == null)
                {
                    dataItemListClass.list.Add(new DataItemDiscriptor("colourRgbId", "IDS_P_ColorId", 150));
                }

                DataItemDiscriptor discriptor = new DataItemDiscriptor("intensity", "IDS_P_Intensity", "IDS_C_Default", 75);
                // The editor limits intensity entries to the range 10 through 100000.
                discriptor.DataItemEditor = new DataItemEditor_Number(conIntensityMin, conIntensityMax);
                dataItemList.list.Add(discriptor);

                if (dataItems != null)
                {
                    // AppOutput_RgbwMix.UpdateActionAndOutput sets colourRgbId to the channel
                    // index 0..3. Intensity starts at 100.
                    colourRgbId = new ValidByte(dataItemListClass.GetDataItemByName("colourRgbId"), this);
                    dataItems.Add(colourRgbId);

                    intensity = new ValidDouble(dataItemListClass.GetDataItemByName("intensity"), this);
                    intensity.ValidWert = 100.0d;
                    dataItems.Add(intensity);
                }
            }
        }

        public override string TitelBase
        {
            get
            {
                return Resource.GetString("IDS_T_GroupMixRgbw");
            }

        }

        public override void FillDataItemDiscriptorList(Common.DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            // Within the allowed depth, a default-only request returns before base is called, so
            // the group adds nothing to the default view. A full request adds the class list and
            // then the base items.
            if ((deep <= deepMax) && (deep > 0))
            {
                if (onlyDefault)
                {
                    return;
                }
                else
                {
                    list.AddList(dataItemListClass);
                }
            }
            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            // Produces the localized title followed by the element count, for example "Red (2)".
            sb.Append(Resource.GetString(Titel.Text));
            sb.Append(" (");
            sb.Append(Count.ToString());
            sb.Append(")");

            return sb.ToString();
        }

        public override ButtonParameterContainer GetButtonParameterContainer()
        {
            return null;
        }

    }
}
