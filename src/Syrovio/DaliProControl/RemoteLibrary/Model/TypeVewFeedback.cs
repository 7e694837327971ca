
/*
 * Pairs a view title with the FeedbackEventHandler to call for it, both set at construction.
 */
namespace Syrovio.DaliProControl.RemoteLibrary.Model
{
    public class TypeVewFeedback
    {
        public TypeVewFeedback(string parViewTitle, FeedbackEventHandler parDlgFeedback)
        {
            ViewTitle = parViewTitle;
            DlgFeedback = parDlgFeedback;
        }

        public string ViewTitle { get; set; }
        public FeedbackEventHandler DlgFeedback { get; set; }
    }
}
