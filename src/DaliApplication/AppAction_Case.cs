using Common;
using Bralatix;
using ViewBoxes;

namespace DaliApplication
{
    /// <summary>
    /// A switchable state (case) of a zone, such as a dividing wall or a load shed. Actions held by
    /// the case apply only while it is active: their generated script gets If-blocks on the case.
    /// The zone (ViewBoxRegion) is a user of the case, the switching inputs are users too.
    /// </summary>
    public abstract class AppAction_Case : AppAction
    {
        private int caseIndex = -1;

        /// <summary>
        /// Number of the case in the action container, set by UpdateCaseIndex; -1 before.
        /// </summary>
        new public int CaseIndex
        {
            get { return caseIndex; }
        }

        public ViewBoxRegion PropViewBoxRegion
        {
            get { return UserGetElementByXmlName("ViewBoxRegion") as ViewBoxRegion; }
        }

        public override void UpdateCaseIndex(ref int index)
        {
            caseIndex = index;
            index++;
        }

        /// <summary>
        /// Collects the inputs switching this case, direct ones and those behind a connected
        /// action (negate), in user order and each once.
        /// </summary>
        public void AddConnectedInput(ElementContainer parInputContainer)
        {
            for (int i = 0; i < UserCount; i++)
            {
                AppInput input = UserGetElement(i) as AppInput;
                if (input != null)
                {
                    parInputContainer.Add(input);
                    continue;
                }
                AppAction action = UserGetElement(i) as AppAction;
                if (action != null && !(action is AppAction_Case))
                {
                    for (int j = 0; j < action.UserCount; j++)
                    {
                        input = action.UserGetElement(j) as AppInput;
                        if (input != null)
                        {
                            parInputContainer.Add(input);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// True when the element (a zone) holds at least one case.
        /// </summary>
        public static bool ExistActionCaseInElement(Element parElement)
        {
            if (parElement != null)
            {
                for (int i = 0; i < parElement.Count; i++)
                {
                    if (parElement.GetElement(i) is AppAction_Case)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Opens an If on the case being active; tab goes up 2 and ifCount up 1 per opened block.
        /// </summary>
        public abstract bool GenerateCaseCheckForIf(BralatixData bralatixData, ref byte tab, ref byte ifCount, ErrorContainer error);

        /// <summary>
        /// Emits a guard that leaves the event list while the case is not active.
        /// </summary>
        public abstract bool GenerateCaseCheckForExit(BralatixData bralatixData, ref byte tab, ErrorContainer error);
    }
}
