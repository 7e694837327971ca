/*
 * Runs an ordered series of change items through a ChangeManager one at a time, and sends each
 * next item only when ChangeItemFinished reports the current one. The agent's children are change
 * item containers. Element 0 holds the queued items, StartChangeAction appends the containers
 * returned by dependency resolution, and work starts with the last appended container and moves
 * back down toward element 0. Once element 0 is empty, the revert containers recorded on the
 * children from index 1 upward are replayed, each in reverse item order. Cancel, time-out, an
 * exhausted list or a missing item ends the run through Finished and the result delegate.
 */
using System;

namespace DaliCommunication
{
    public class ChangeManagerAgent : Common.Element
    {
        /// <summary>
        /// parCancel carries the agent's cancel flag and parErrorContainer its error container,
        /// which is null for agents built with the second constructor.
        /// </summary>
        public delegate void ChangeManagerAgentResultEventHandler(bool parCancel, Common.ErrorContainer parErrorContainer);

        ChangeManager changeManager;

        /// <summary>
        /// The item currently handed to the manager; ChangeItemFinished only advances when the
        /// reported item is this one.
        /// </summary>
        ChangeItem actualChangeItem;
        ChangeItemContainer actualChangeItemContainer;
        /// <summary>
        /// Child index of the container being worked; in Normal it counts down to 0, and in Revert
        /// it counts up until it passes the last child.
        /// </summary>
        int actualChangeItemContainerIndex;
        /// <summary>
        /// Normal walks the child containers from last to first, Revert replays recorded revert
        /// containers, and Finish marks the run as ended; the field's default value is Normal.
        /// </summary>
        enum TypeActualContainerSource { Normal, Revert, Finish }
        TypeActualContainerSource actualContainerSource;

        Common.ErrorContainer errorContainer;
        public Common.ErrorContainer PropErrorContainer
        {
            get { return errorContainer; }
        }

        Common.Progress progress;
        byte progessChannel;

        ChangeManagerAgentResultEventHandler dlgChangeManagerAgentResult;
        /// <summary>
        /// Set by CancelChangeAction and checked before the start and at each finished item; also
        /// passed to the result delegate.
        /// </summary>
        bool flagCancel;

        /// <summary>
        /// Starts with one empty container so AddChangeItem has an element 0 to fill; no manager or
        /// progress is set until InitChangeAction or ConnectToChangeManager.
        /// </summary>
        public ChangeManagerAgent(ChangeManagerAgentResultEventHandler parDlgChangeManagerAgentResult, Common.ErrorContainer parErrorContainer)
        {
            xmlName = "ChangeManagerAgent";
            name = "Change Manager Agent";

            errorContainer = parErrorContainer;

            Add(new ChangeItemContainer());

            dlgChangeManagerAgentResult = parDlgChangeManagerAgentResult;
        }

        /// <summary>
        /// Takes the given container as element 0 and sets manager and progress directly;
        /// errorContainer stays null here, so time-outs are not recorded.
        /// </summary>
        public ChangeManagerAgent(ChangeManager parChangeManager, ChangeItemContainer parChangeItemContainer, Common.Progress parProgress, byte parProgessChannel, ChangeManagerAgentResultEventHandler parDlgChangeManagerAgentResult)
        {
            xmlName = "ChangeManagerAgent";
            name = "Change Manager Agent";

            changeManager = parChangeManager;

            Add(parChangeItemContainer);

            progress = parProgress;
            progessChannel = parProgessChannel;

            dlgChangeManagerAgentResult = parDlgChangeManagerAgentResult;
        }

        public void InitChangeAction(ChangeManager parChangeManager, Common.Progress parProgress, byte parProgessChannel)
        {
            changeManager = parChangeManager;
            progress = parProgress;
            progessChannel = parProgessChannel;

            // The step count is the sum of items over all child containers, e.g. one container
            // with 4 items gives 4 steps; items of containers appended later by dependency
            // resolution are added in StartChangeAction.
            if (progress != null)
            {
                int stepCount = 0;

                for (int i = 0; i < Count; i++)
                {
                    ChangeItemContainer changeItemContainer = GetElement(i) as ChangeItemContainer;
                    if (changeItemContainer != null)
                    {
                        stepCount += changeItemContainer.Count;
                    }
                }

                progress.SetStepCount(progessChannel, (uint)stepCount);
            }
        }

        /// <summary>
        /// Binds a manager only once; if one is already set it is kept and false is returned.
        /// </summary>
        public bool ConnectToChangeManager(ChangeManager parChangeManager)
        {
            if (changeManager == null)
            {
                changeManager = parChangeManager;
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Items always go into element 0, which is created first if the agent has no children.
        /// </summary>
        public void AddChangeItem(ChangeItem parChangeItem)
        {
            if (Count == 0)
            {
                Add(new ChangeItemContainer());
            }

            ChangeItemContainer changeItemContainer = GetElement(0) as ChangeItemContainer;
            if (changeItemContainer != null)
            {
                changeItemContainer.Add(parChangeItem);
            }
        }

        public bool StartChangeAction()
        {
            int iContainerAdd = 0;
            int nAdd = 0;

            // Starting needs a manager, no current item or container, and exactly one child, so an
            // agent that has already appended dependency containers cannot be started again.
            if (changeManager == null || actualChangeItem != null || actualChangeItemContainer != null || Count != 1)
            {
                return false;
            }

            // A cancel requested before the start ends the run through the result delegate at
            // once.
            if (flagCancel)
            {
                Finished();
                return false;
            }

            actualChangeItemContainer = GetElement(0) as ChangeItemContainer;
            if (actualChangeItemContainer == null)
            {
                return false;
            }

            // Each pass asks the current container for a container it depends on. True with a
            // container appends it and resolves that one next; true without one aborts the start,
            // and false ends the chain. The 11th appended container trips iContainerAdd > 10 and
            // the start fails.
            for (; ; )
            {
                ChangeItemContainer addChangeItemContainer = null;
                if (actualChangeItemContainer.ResolveDependency(ref addChangeItemContainer))
                {
                    if (addChangeItemContainer != null)
                    {
                        this.Add(addChangeItemContainer);
                        // Appended items are counted so their progress steps can be added below.
                        nAdd += addChangeItemContainer.Count;
                        actualChangeItemContainer = addChangeItemContainer;
                        iContainerAdd++;
                        if (iContainerAdd > 10)
                        {
                            return false;
                        }
                        continue;
                    }
                    else
                    {
                        return false;
                    }
                }
                break;
            }

            // Work begins with the last appended container, the deepest dependency; with no
            // dependencies this is element 0.
            actualChangeItemContainerIndex = Count - 1;
            actualChangeItemContainer = GetElement(actualChangeItemContainerIndex) as ChangeItemContainer;
            if (actualChangeItemContainer == null)
            {
                return false;
            }

            actualChangeItem = actualChangeItemContainer.GetElement(0) as ChangeItem;
            if (actualChangeItem == null)
            {
                return false;
            }

            if (progress != null)
            {
                progress.AddStepCount(progessChannel, (uint)nAdd);
                progress.SetStep(progessChannel, 0);
            }

            // Items of appended containers get StoreInRevertChange while items of element 0 do
            // not, which matches the revert pass replaying only children from index 1 upward.
            if (actualContainerSource == TypeActualContainerSource.Normal && actualChangeItemContainerIndex > 0)
            {
                actualChangeItem.StoreInRevertChange = true;
            }

            // Set before DoChangeDirectly so the item already refers to this agent when the
            // manager handles it.
            actualChangeItem.ChangeManagerAgent = this;

            changeManager.DoChangeDirectly(actualChangeItem);

            return true;
        }

        public void CancelChangeAction()
        {
            flagCancel = true;
        }

        /// <summary>
        /// Builds a new container holding the same item objects in reverse order, e.g. A, B, C
        /// gives C, B, A, so the last recorded revert runs first; returns null for a null or empty
        /// input.
        /// </summary>
        public ChangeItemContainer MakeRevertChangeItemContainer(ChangeItemContainer parChangeItemContainer)
        {
            ChangeItemContainer changeItemContainer = null;

            if (parChangeItemContainer != null && parChangeItemContainer.Count > 0)
            {
                changeItemContainer = new ChangeItemContainer();

                for (int i = parChangeItemContainer.Count - 1; i >= 0; i--)
                {
                    ChangeItem changeItem = parChangeItemContainer.GetElement(i) as ChangeItem;
                    if (changeItem != null)
                    {
                        changeItemContainer.Add(changeItem);
                    }
                }
            }

            return changeItemContainer;
        }

        /// <summary>
        /// Each call moves progress one step, but only a report for the current item leads to the
        /// next change being sent.
        /// </summary>
        public void ChangeItemFinished(ChangeItem parChangeItem, TypeResult parResult)
        {
            try
            {
                // Cancel or time-out stops the whole run: progress for the channel is marked
                // finished and the result delegate is raised.
                if (flagCancel || parResult == TypeResult.ErrorTimeOut)
                {
                    if (progress != null)
                    {
                        progress.SetStepFinished(progessChannel);
                    }

                    if (parResult == TypeResult.ErrorTimeOut && errorContainer != null)
                    {
                        errorContainer.AddErrorIfNotExist("Time Out", "Time Out", parChangeItem);
                    }

                    Finished();
                    return;
                }

                if (progress != null)
                {
                    progress.SetStepNext(progessChannel);
                }

                if (actualChangeItem != null && actualChangeItem == parChangeItem)
                {
                    // After Destroy, the container's Count decides whether it is done, and its
                    // element 0 is taken as the next item below.
                    actualChangeItem.Destroy();

                    if (actualChangeItemContainer.Count <= 0)
                    {
                        if (actualContainerSource == TypeActualContainerSource.Normal)
                        {
                            // In Normal the index moves down toward element 0, e.g. 2 to 1 to 0.
                            // When element 0 is empty the run switches to Revert with the index
                            // still at 0.
                            if (actualChangeItemContainerIndex > 0)
                            {
                                actualChangeItemContainerIndex--;
                                actualChangeItemContainer = GetElement(actualChangeItemContainerIndex) as ChangeItemContainer;
                            }
                            else
                            {
                                actualContainerSource = TypeActualContainerSource.Revert;
                                actualChangeItemContainer = null;
                            }
                        }

                        // Searches upward from the next index for a child whose revert container
                        // has items, and replays a reversed copy of it. The same search resumes
                        // when that copy empties. With children 0, 1 and 2 it tries 1, then 2,
                        // then stops at 3 and finishes.
                        if (actualContainerSource == TypeActualContainerSource.Revert)
                        {
                            for (; ; )
                            {
                                actualChangeItemContainerIndex++;
                                if (actualChangeItemContainerIndex >= Count)
                                {
                                    Finished();
                                    return;
                                }

                                actualChangeItemContainer = GetElement(actualChangeItemContainerIndex) as ChangeItemContainer;
                                if (actualChangeItemContainer == null)
                                {
                                    Finished();
                                    return;
                                }
                                if (actualChangeItemContainer.revertChangeItemContainer != null)
                                {
                                    if (actualChangeItemContainer.revertChangeItemContainer.Count > 0)
                                    {
                                        actualChangeItemContainer = MakeRevertChangeItemContainer(actualChangeItemContainer.revertChangeItemContainer);
                                        if (actualChangeItemContainer != null)
                                        {
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Sends the next item the same way StartChangeAction sends the first,
                    // including the StoreInRevertChange mark for appended containers in Normal.
                    if (actualContainerSource != TypeActualContainerSource.Finish)
                    {
                        if (actualChangeItemContainer == null)
                        {
                            Finished();
                            return;
                        }

                        actualChangeItem = actualChangeItemContainer.GetElement(0) as ChangeItem;
                        if (actualChangeItem == null)
                        {
                            Finished();
                            return;
                        }

                        if (actualContainerSource == TypeActualContainerSource.Normal && actualChangeItemContainerIndex > 0)
                        {
                            actualChangeItem.StoreInRevertChange = true;
                        }

                        actualChangeItem.ChangeManagerAgent = this;
                        changeManager.DoChangeDirectly(actualChangeItem);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Marks the run ended and raises the result delegate with the cancel flag; the current
        /// item and container are left as they are.
        /// </summary>
        void Finished()
        {
            actualContainerSource = TypeActualContainerSource.Finish;
            if (dlgChangeManagerAgentResult != null)
            {
                dlgChangeManagerAgentResult(flagCancel, errorContainer);
            }
        }

        /// <summary>
        /// Appends to whichever container is current, so the item runs after the items already in
        /// it; in Revert this is the reversed copy, not a child, and with no current container
        /// nothing is added.
        /// </summary>
        public void AddConnectedChangeItem(ChangeItem parChangeItem)
        {
            if (actualChangeItemContainer != null)
            {
                actualChangeItemContainer.Add(parChangeItem);
            }
        }

        /// <summary>
        /// Returns the revert container of whichever container is current, creating it on first
        /// use; ChangeItemFinished replays only revert containers held by children at index 1 and
        /// above.
        /// </summary>
        public ChangeItemContainer GetRevertChangeItemContainer()
        {
            if (actualChangeItemContainer != null)
            {
                if (actualChangeItemContainer.revertChangeItemContainer == null)
                {
                    actualChangeItemContainer.revertChangeItemContainer = new ChangeItemContainer();
                }
                return actualChangeItemContainer.revertChangeItemContainer;
            }
            return null;
        }

        /// <summary>
        /// Set by ChangeManagerAgentContainer to the agent's hierarchy level.
        /// </summary>
        public int debugIndex;

        public void DebugOut()
        {
            for (int i = 0; i < Count; i++)
            {
                ChangeItemContainer changeItemContainer = GetElement(i) as ChangeItemContainer;
                if (changeItemContainer != null)
                {
                    changeItemContainer.DebugOut();
                }
            }
        }
    }
}
