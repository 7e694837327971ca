/*
 * Represents the day light simulation effect as an input with a fixed, read-only title that names
 * one action type in its connect filter. The shared descriptors and the filter are static;
 * InitClass builds them once and the constructor calls it lazily. Its extra feature is a button
 * entry whose handler opens the application-wide day light simulation editor. Event-list
 * generation writes nothing.
 */
using Common;
using DaliApplication.Forms;
using System;
using System.ComponentModel;
using System.Drawing;

namespace DaliApplication
{
    public class AppInput_EffectDayLightSimulation : AppInput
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
        /// The null checks make repeat calls no-ops. After InitClassDefault runs, the titel
        /// descriptor is made read-only if the list contains one.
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
                connectXmlNameFilter.Add("AppAction_Effect_DayLightSimulation");
            }
        }

        public static XmlNameFilter connectXmlNameFilter;

        /// <summary>
        /// InitClass has to run first, because InitDefault takes its descriptors from the shared
        /// list. The title is then set to the same resource text as TitelBase.
        /// </summary>
        public AppInput_EffectDayLightSimulation()
        {
            if (dataItemList == null)
            {
                InitClass();
            }

            xmlName = "AppInput_EffectDayLightSimulation";
            name = Resource.GetString("IDS_N_InputEffectDayLightSimulation");
            InitDefault(dataItemList, true, false);
            titel.ValidText = Resource.GetString("IDS_N_InputEffectDayLightSimulation");
        }

        public override string TitelBase
        {
            get { return Resource.GetString("IDS_N_InputEffectDayLightSimulation"); }
        }

        /// <summary>
        /// Adds descriptors only when deep is between 1 and deepMax: titel, comment and useInRegion
        /// for the default view, otherwise the whole list. The base call runs at every depth; for
        /// example, deep 0 adds nothing here but still reaches the base.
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
        /// Keeps the base buttons and adds one "Time table" entry bound to
        /// DlgButtonOpenTimeTableDialog. When the base returns null, a new container is created so
        /// the entry still has somewhere to go.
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
        /// Opens the simulation form held by the application's defaultParameter. When no
        /// Application is attached, the handler does nothing.
        /// </summary>
        public void DlgButtonOpenTimeTableDialog(Object sender, EventArgs e)
        {
            EffecDaylightSimulationForm dlg = new EffecDaylightSimulationForm();
            AppApplication application = this.Application;

            if (application != null)
            {
                application.defaultParameter.daylightSimulationContainer.OpenForm(-1, -1, true, true, true, true, -1, application, null, null);
            }
        }

        //Event
        public override bool GenerateAddEventList(Bralatix.BralatixData bralatixData, ErrorContainer error, ref bool parFlagEvent)
        {
            // Returns true with no output, so this input adds no event list of its own.
            return true;
        }
    }
}
