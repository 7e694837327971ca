/*
 * Stores fade profiles in the generic effect container through the title, used flag and XML
 * read/write hooks. Unlike the other effect containers, it overrides no hooks for new-item data,
 * comparison or copying. OpenForm shows a modal EffecFadeForm. The short overload opens it with no
 * colour temperature limits, all change flags enabled and no item selected.
 */
using System.Windows.Forms;
using Common;
using DaliApplication.Forms;

namespace DaliApplication
{
    /// <summary>
    /// Library of fade profiles, edited with EffecFadeForm.
    /// </summary>
    public class AppEffectFadeContainer : AppEffectContainerBase<AppEffectFade>
    {
        protected override string CountAttribute { get { return "FCount"; } }
        protected override string TitleBase { get { return "Fade"; } }
        protected override string GetTitle(AppEffectFade parItem) { return parItem.title; }
        protected override void SetTitle(AppEffectFade parItem, string parTitle) { parItem.title = parTitle; }
        protected override bool GetUsed(AppEffectFade parItem) { return parItem.used; }
        protected override void SetUsed(AppEffectFade parItem, bool parUsed) { parItem.used = parUsed; }
        protected override int WriteItem(AppEffectFade parItem, XmlWriter parWriter, int parIndex) { return parItem.WriteAttributeXml(parWriter, parIndex); }
        protected override void ReadItem(AppEffectFade parItem, XmlReader parReader, int parIndex) { parItem.ReadAttributeXml(parReader, parIndex); }

        public void OpenForm(AppApplication parApplication)
        {
            // -1 for both colour temperature limits, true for level and colour temperature
            // changes, and -1 for the selection. No output list or calling element is given.
            OpenForm(-1, -1, true, true, -1, parApplication, null, null);
        }

        public void OpenForm(double parMinColourTemp, double parMaxColourTemp, bool parChangeLevel, bool parChangeColourTemp, int parSelectIndex,
            AppApplication parApplication, ElementContainer parOutputList, Element parCallSource)
        {
            // The form is disposed when the dialog closes. All edits happen while ShowDialog
            // blocks.
            using (EffecFadeForm form = new EffecFadeForm())
            {
                form.SetData(this, parSelectIndex, parMinColourTemp, parMaxColourTemp, parChangeLevel, parChangeColourTemp, parApplication, parOutputList, parCallSource);
                form.ShowDialog();
            }
        }
    }
}
