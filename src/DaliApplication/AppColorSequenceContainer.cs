/*
 * Stores colour sequences in the generic effect container by supplying the per-type hooks: the
 * count attribute name, the default title, the title and used flags, XML reading and writing, data
 * for new items, comparison and copying. OpenForm shows a modal ColorSequenceForm over this
 * container. Synchronisation goes through one helper that this container owns.
 * UpdateSychronizationData adds clusters to the helper, and the two Generate methods read them
 * back, so clusters must be registered before names or declarations are generated.
 */
using System.Windows.Forms;
using Common;
using Bralatix;
using DaliApplication.Forms;

namespace DaliApplication
{
    /// <summary>
    /// Library of colour sequences, edited with ColorSequenceForm. Also keeps the clusters of
    /// colour effects that run synchronised.
    /// </summary>
    public class AppColorSequenceContainer : AppEffectContainerBase<AppColorSequence>
    {
        /// <summary>
        /// The helper is created once per container and kept for its lifetime, so the clusters from
        /// every UpdateSychronizationData call build up here until the helper's own CleanUp removes
        /// them.
        /// </summary>
        private readonly AppColorSequenceSynchronizationHelper synchronizationHelper = new AppColorSequenceSynchronizationHelper();

        protected override string CountAttribute { get { return "CCount"; } }
        protected override string TitleBase { get { return "Colour sequence"; } }
        protected override string GetTitle(AppColorSequence parItem) { return parItem.title; }
        protected override void SetTitle(AppColorSequence parItem, string parTitle) { parItem.title = parTitle; }
        protected override bool GetUsed(AppColorSequence parItem) { return parItem.used; }
        protected override void SetUsed(AppColorSequence parItem, bool parUsed) { parItem.used = parUsed; }
        protected override int WriteItem(AppColorSequence parItem, XmlWriter parWriter, int parIndex) { return parItem.WriteAttributeXml(parWriter, parIndex); }
        protected override void ReadItem(AppColorSequence parItem, XmlReader parReader, int parIndex) { parItem.ReadAttributeXml(parReader, parIndex); }
        /// <summary>
        /// A new sequence is initialised with MakeNewItem(0).
        /// </summary>
        protected override void MakeItemData(AppColorSequence parItem) { parItem.MakeNewItem(0); }
        protected override bool CompareItem(AppColorSequence parItem1, AppColorSequence parItem2) { return parItem1.Compare(parItem2); }
        /// <summary>
        /// The copy passes false as its second argument. The emergency-profile container passes
        /// true in the same place.
        /// </summary>
        protected override void CopyItem(AppColorSequence parDestination, AppColorSequence parSource) { parDestination.SetByColorSequence(parSource, false); }

        public void OpenForm(AppApplication parApplication)
        {
            // RGBW mode is false when no application is given; otherwise it follows the
            // visibleRgbw option. A selection index of -1 and null output list and caller are
            // used.
            OpenForm(true, parApplication != null && parApplication.applicationOptions.visibleRgbw.Wert, -1, parApplication, null, null);
        }

        public void OpenForm(bool parChangeLevel, bool parRgbwMode, int parSelectIndex, AppApplication parApplication, ElementContainer parOutputList, Element parCallSource)
        {
            // The using block disposes the form once ShowDialog returns.
            using (ColorSequenceForm form = new ColorSequenceForm())
            {
                form.SetData(this, parSelectIndex, parChangeLevel, parRgbwMode, parApplication, parOutputList, parCallSource);
                form.ShowDialog();
            }
        }

        /// <summary>
        /// The effects given run synchronised; clusters sharing an effect are merged.
        /// </summary>
        public void UpdateSychronizationData(ElementContainer parActionList)
        {
            // The new cluster is merged first so that CleanUp then runs over the combined cluster
            // set.
            synchronizationHelper.MakeNewCluster(parActionList);
            synchronizationHelper.CleanUp();
        }

        public string GenerateGetSyncArrayName(AppAction parAction)
        {
            return synchronizationHelper.GenerateGetSyncArrayName(parAction);
        }

        /// <summary>
        /// Returns the helper's result unchanged and lets it report problems into the error
        /// container.
        /// </summary>
        public bool GenerateAddInitBralatix_Declaration(BralatixData bralatixData, byte tab, ErrorContainer error)
        {
            return synchronizationHelper.GenerateAddInitBralatix_Declaration(bralatixData, tab, error);
        }
    }
}
