using Common;

namespace DaliApplication.Forms
{
    /// <summary>
    /// Checks the DALI bus itself: like the controller check, but only a clean answer of the
    /// control gear counts; a garbled answer (collision, frame error) or none counts as error.
    /// </summary>
    public class CheckDaliCommunicationStabilityForm : CheckCommunicationStabilityForm
    {
        public CheckDaliCommunicationStabilityForm()
        {
            Text = "Check DALI communication";
        }

        protected override bool IsReplyOk(TypeReply parReplyType)
        {
            return parReplyType == TypeReply.Value;
        }
    }
}
