/*
 * Represents the RGB effect as an input with a fixed, read-only title that names
 * AppAction_Effect_LightRgb in its connect filter. The static descriptor list and filter are built
 * once by InitClass, which the constructor calls lazily. A button entry opens the application's
 * colour sequence editor, passing the RGBW visibility option through. No event list is generated
 * here.
 */
using Common;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DaliApplication
{
    public class AppInput_EffectRgb : AppInput
    {
        static DataItemDiscriptorList dataItemList;
        /// <summary>
        /// Returns Titel itself rather than a composed full title.
        /// </summary>
        public override ValidString TitelFull
        {
            get { return Titel; }
        }

        public override bool IsCrownFunction
        {
            get { return false; }
        }

        [Browsable(false)]
        public override bool CopyWithRegionAllowed { get { return false; } }

        [Browsable(false)]
        public override XmlNameFilter ConnectXmlNameFilter
        {
            get { return connectXmlNameFilter; }
        }

        /// <summary>
        /// Null checks make later calls no-ops. After InitClassDefault, the titel descriptor is
        /// made read-only if present, which keeps the resource title fixed.
        /// </summary>
        public static void InitClass()
        {
            if (dataItemList == null)
            {
                dataItemList = new DataItemDiscriptorList();
                InitClassDefault(dataItemList);
                DataItemDiscriptor discriptor = dataItemList.GetDataItemByName("titel");
                if (discriptor != null)
                {
                    discriptor.ReadOnly = true;
                }

            }

            if (connectXmlNameFilter == null)
            {
                connectXmlNameFilter = new XmlNameFilter();
                connectXmlNameFilter.Add("AppAction_Effect_LightRgb");
            }
        }

        public static XmlNameFilter connectXmlNameFilter;

        /// <summary>
        /// InitClass has to run before InitDefault, which reads descriptors from the shared list.
        /// The title gets the same resource text that TitelBase returns.
        /// </summary>
        public AppInput_EffectRgb()
        {
            if (dataItemList == null)
            {
                InitClass();
            }

            xmlName = "AppInput_EffectRgb";
            name = "EffectRgb";
            InitDefault(dataItemList, true, false);
            titel.ValidText = Resource.GetString("IDS_N_InputEffectRgb");
        }

        public override string TitelBase
        {
            get { return Resource.GetString("IDS_N_InputEffectRgb"); }
        }

        /// <summary>
        /// Adds descriptors only when deep is between 1 and deepMax: titel, comment and useInRegion
        /// by default, otherwise the whole list. The base call is made either way; for example,
        /// deep 0 adds nothing here.
        /// </summary>
        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            if (deep <= deepMax && deep > 0)
            {
                if (onlyDefault)
                {
                    list.AddItem(dataItemList.GetDataItemByName("titel"));
                    list.AddItem(dataItemList.GetDataItemByName("comment"));
                    list.AddItem(dataItemList.GetDataItemByName("useInRegion"));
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
        /// Keeps the base buttons, or starts a new container when the base returns null. It then
        /// adds one entry with a resource label and the Button_Config image, wired to
        /// DlgButtonOpenColorSequenceDialog.
        /// </summary>
        public override ButtonParameterContainer GetButtonParameterContainer()
        {
            ButtonParameterContainer container = base.GetButtonParameterContainer();

            if (container == null)
            {
                container = new ButtonParameterContainer();
            }

            string name;
            Image image = null;

            name = Resource.GetString("IDS_N_ActionEffectRgb");
            image = Resource.GetBitmap("Button_Config", "LibrarySyrovio");
            container.Add(name, image, new EventHandler(DlgButtonOpenColorSequenceDialog));

            return container;
        }

        /// <summary>
        /// Reads the visibleRgbw option at click time, so the editor reflects the current
        /// application setting. It then opens the colour sequence form from defaultParameter. When
        /// no Application is attached, nothing happens.
        /// </summary>
        public void DlgButtonOpenColorSequenceDialog(Object sender, EventArgs e)
        {
            AppApplication application = this.Application;

            if (application != null)
            {
                bool visibleRgbw = application.applicationOptions.visibleRgbw.Wert;

                application.defaultParameter.colorSequenceContainer.OpenForm(true, visibleRgbw, -1, null, null, null);
            }

        }

        //Event
        public override bool GenerateAddEventList(Bralatix.BralatixData bralatixData, ErrorContainer error, ref bool parFlagEvent)
        {
            // Returns true with nothing written, so this input emits no event list.
            return true;
        }
    }
}
