/*
 * Stores emergency-light test profiles in the generic effect container through per-type hooks. The
 * default title text comes from the resource string rather than a literal. Each new profile gets a
 * fresh GUID before its preselected data is filled in. Copying passes true, where the other effect
 * containers pass false. OpenForm shows a modal EmergencyLightProfilForm, optionally with one
 * profile preselected.
 */
using Common;
using DaliApplication.Forms;

namespace DaliApplication
{
    /// <summary>
    /// Library of emergency-light test profiles, edited with EmergencyLightProfilForm; groups refer
    /// to a profile by its index.
    /// </summary>
    public class AppEmergencyLightProfilContainer : AppEffectContainerBase<AppEmergencyLightProfil>
    {
        protected override string CountAttribute { get { return "ECount"; } }
        protected override string TitleBase { get { return Resource.GetString("IDS_P_EmergencyLightProfile"); } }
        protected override string GetTitle(AppEmergencyLightProfil parItem) { return parItem.title; }
        protected override void SetTitle(AppEmergencyLightProfil parItem, string parTitle) { parItem.title = parTitle; }
        protected override bool GetUsed(AppEmergencyLightProfil parItem) { return parItem.used; }
        protected override void SetUsed(AppEmergencyLightProfil parItem, bool parUsed) { parItem.used = parUsed; }
        protected override int WriteItem(AppEmergencyLightProfil parItem, XmlWriter parWriter, int parIndex) { return parItem.WriteAttributeXml(parWriter, parIndex); }
        protected override void ReadItem(AppEmergencyLightProfil parItem, XmlReader parReader, int parIndex) { parItem.ReadAttributeXml(parReader, parIndex); }
        /// <summary>
        /// A new GUID is generated for every new item, so two profiles made here never share one,
        /// even if their other data is identical.
        /// </summary>
        protected override void MakeItemData(AppEmergencyLightProfil parItem) { parItem.guid = System.Guid.NewGuid().ToString(); parItem.MakePreselectLeData(); }
        protected override bool CompareItem(AppEmergencyLightProfil parItem1, AppEmergencyLightProfil parItem2) { return parItem1.Compare(parItem2); }
        /// <summary>
        /// The true flag is passed to SetByEmergencyLightProfil. The colour, daylight and fade
        /// copies pass false in the matching position.
        /// </summary>
        protected override void CopyItem(AppEmergencyLightProfil parDestination, AppEmergencyLightProfil parSource) { parDestination.SetByEmergencyLightProfil(parSource, true); }

        public void OpenForm(AppApplication parApplication)
        {
            // -1 opens the editor with no profile preselected.
            OpenForm(-1, parApplication);
        }

        public void OpenForm(int parSelectIndex, AppApplication parApplication)
        {
            using (EmergencyLightProfilForm form = new EmergencyLightProfilForm())
            {
                form.SetData(this, parSelectIndex, parApplication);
                form.ShowDialog();
            }
        }
    }
}
