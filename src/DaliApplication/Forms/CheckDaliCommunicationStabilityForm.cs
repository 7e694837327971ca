using Common;

namespace DaliApplication.Forms
{
    /// <summary>
    /// Checks the DALI bus itself: like the controller check, but only an answer of the control
    /// gear counts; none counts as error. The query is a broadcast yes/no query, so several gear
    /// answering at once (a garbled frame) is a yes as well.
    /// </summary>
    public class CheckDaliCommunicationStabilityForm : CheckCommunicationStabilityForm
    {
        public CheckDaliCommunicationStabilityForm()
        {
            Text = "Check DALI communication";
        }

        protected override bool IsReplyOk(TypeReply parReplyType)
        {
            return parReplyType == TypeReply.Value || parReplyType == TypeReply.Invalid;
        }
    }
}
