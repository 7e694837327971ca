/*
 * Represents the fade effect as an input with a fixed, read-only title that names one action type
 * in its connect filter. InitClass builds the static descriptor list and filter once, and the
 * constructor calls it lazily before InitDefault reads from the list. A button entry opens the
 * fade editor kept in the application's default parameters. No event list is generated here.
 */
using Common;
using DaliApplication.Forms;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DaliApplication
{
    public class AppInput_EffectFade : AppInput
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
        /// The null checks make later calls no-ops. The titel descriptor from InitClassDefault is
        /// marked read-only when present, which keeps the fixed title from being edited.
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
                connectXmlNameFilter.Add("AppAction_Effect_Fade");
            }
        }

        public static XmlNameFilter connectXmlNameFilter;

        /// <summary>
        /// InitClass has to run before InitDefault, which reads its descriptors from the shared
        /// list. The title then gets the same resource text as TitelBase.
        /// </summary>
        public AppInput_EffectFade()
        {
            if (dataItemList == null)
            {
                InitClass();
            }

            xmlName = "AppInput_EffectFade";
            name = Resource.GetString("IDS_N_InputEffectFade");
            InitDefault(dataItemList, true, false);
            titel.ValidText = Resource.GetString("IDS_N_InputEffectFade");
        }

        public override string TitelBase
        {
            get { return Resource.GetString("IDS_N_InputEffectFade"); }
        }

        /// <summary>
        /// Adds descriptors only for deep between 1 and deepMax: titel, comment and useInRegion in
        /// the default view, otherwise the whole list. The base call runs in every case; for
        /// example, deep 2 with deepMax 1 adds nothing here.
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
        /// Keeps whatever buttons the base supplies, or starts a new container when the base
        /// returns null. It then adds one entry wired to DlgButtonOpenTimeTableDialog.
        /// </summary>
        public override ButtonParameterContainer GetButtonParameterContainer()
        {
            ButtonParameterContainer container = base.GetButtonParameterContainer();

            if (container == null)
            {
                container = new ButtonParameterContainer();
            }

            string name = "Time table";
            Image image = Resource.GetBitmap("Effect_DaylightSimulation", "LibrarySyrovio");
            container.Add(name, image, new EventHandler(DlgButtonOpenTimeTableDialog));

            return container;
        }

        /// <summary>
        /// Opens the fade form through application.defaultParameter.effectFadeContainer. When the
        /// input has no Application, nothing opens.
        /// </summary>
        public void DlgButtonOpenTimeTableDialog(Object sender, EventArgs e)
        {
            EffecFadeForm dlg = new EffecFadeForm();
            AppApplication application = this.Application;

            if (application != null)
            {
                application.defaultParameter.effectFadeContainer.OpenForm(-1, -1, true, true, -1, application, null, null);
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
