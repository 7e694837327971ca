/*
 * Stores daylight simulations in the generic effect container through per-type hooks. OpenForm
 * shows a modal EffecDaylightSimulationForm. UpdateBioluxData keeps one simulation for each Biolux
 * id while the feature is on, and marks them unused when it is off. UpdateScene passes the scene
 * table to every simulation and reports whether any of them changed. GenerateInit clears the
 * per-item generation fields so that a code generation pass starts from blank values.
 */
using System.Windows.Forms;
using Common;
using DaliCommunication;
using DaliApplication.Forms;

namespace DaliApplication
{
    /// <summary>
    /// Library of daylight simulations (time tables of level and colour temperature), edited with
    /// EffecDaylightSimulationForm. Units with the Biolux feature get one simulation per Biolux
    /// profile.
    /// </summary>
    public class AppDaylightSimulationContainer : AppEffectContainerBase<AppDaylightSimulation>
    {
        protected override string CountAttribute { get { return "DCount"; } }
        protected override string TitleBase { get { return "Daylight simulation"; } }
        protected override string GetTitle(AppDaylightSimulation parItem) { return parItem.title; }
        protected override void SetTitle(AppDaylightSimulation parItem, string parTitle) { parItem.title = parTitle; }
        protected override bool GetUsed(AppDaylightSimulation parItem) { return parItem.used; }
        protected override void SetUsed(AppDaylightSimulation parItem, bool parUsed) { parItem.used = parUsed; }
        protected override int WriteItem(AppDaylightSimulation parItem, XmlWriter parWriter, int parIndex) { return parItem.WriteAttributeXml(parWriter, parIndex); }
        protected override void ReadItem(AppDaylightSimulation parItem, XmlReader parReader, int parIndex) { parItem.ReadAttributeXml(parReader, parIndex); }
        /// <summary>
        /// New simulations start from the preselected data made by MakePreselectLeData.
        /// </summary>
        protected override void MakeItemData(AppDaylightSimulation parItem) { parItem.MakePreselectLeData(); }
        protected override bool CompareItem(AppDaylightSimulation parItem1, AppDaylightSimulation parItem2) { return parItem1.Compare(parItem2); }
        protected override void CopyItem(AppDaylightSimulation parDestination, AppDaylightSimulation parSource) { parDestination.SetByDaylightSimulation(parSource, false); }

        public void OpenForm(AppApplication parApplication)
        {
            // Colour temperature limits of -1 and every change flag set to true open the editor
            // without restrictions and with no item selected.
            OpenForm(-1, -1, true, true, true, true, -1, parApplication, null, null);
        }

        public void OpenForm(double parMinColourTemp, double parMaxColourTemp, bool parChangeLevel, bool parChangeColourTemp, bool parChangeSunFollow, bool parChangeRegulation,
            int parSelectIndex, AppApplication parApplication, ElementContainer parOutputList, Element parCallSource)
        {
            using (EffecDaylightSimulationForm form = new EffecDaylightSimulationForm())
            {
                // The seventh argument is always true, whatever the caller passes.
                form.SetData(this, parSelectIndex, parMinColourTemp, parMaxColourTemp, parChangeLevel, parChangeColourTemp, true,
                    parChangeSunFollow, parChangeRegulation, parApplication, parOutputList, parCallSource);
                form.ShowDialog();
            }
        }

        /// <summary>
        /// Biolux simulations are in use only while the unit has the feature; missing ones are
        /// made when it is enabled.
        /// </summary>
        public void UpdateBioluxData(bool parEnabled)
        {
            // This loops over every defined Biolux id. With parEnabled true and no simulation for
            // an id, a new one is made with that id and the title "Biolux " plus the id's name.
            // With parEnabled false, nothing is created and existing Biolux items are only marked
            // unused, not removed.
            foreach (AppDaylightSimulation.TypeBioluxId id in System.Enum.GetValues(typeof(AppDaylightSimulation.TypeBioluxId)))
            {
                // Nothing is the "no profile" value, so it never gets its own simulation.
                if (id == AppDaylightSimulation.TypeBioluxId.Nothing) continue;
                // Find returns the first match, so if two items share an id, only the first one is
                // updated.
                AppDaylightSimulation item = list.Find(i => i.bioluxId == id);
                if (item == null && parEnabled)
                {
                    item = MakeNewItem();
                    item.bioluxId = id;
                    item.title = "Biolux " + id.ToString();
                }
                if (item != null)
                {
                    item.used = parEnabled;
                }
            }
        }

        /// <summary>
        /// Scene references follow the scene table; true when any changed.
        /// </summary>
        public bool UpdateScene(DeviceTitelContainer parDeviceTitelContainer)
        {
            bool changed = false;
            foreach (AppDaylightSimulation item in list)
            {
                // |= is used instead of || so that every item still gets updated after one of them
                // has reported a change.
                changed |= item.UpdateScene(parDeviceTitelContainer);
            }
            return changed;
        }

        public void GenerateInit()
        {
            foreach (AppDaylightSimulation item in list)
            {
                // The generation fields are reset to an empty array name and -1 (no master
                // effect), so values left from a previous generation pass cannot carry over.
                item.generationVariableArrayName = string.Empty;
                item.generationMasterEffectId = -1;
            }
        }
    }
}
