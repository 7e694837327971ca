/*
 * Holds one port's agents indexed by hierarchy level and runs them one after another in ascending
 * level order. Items are added per level, and empty agents are created for any missing levels.
 * Each agent reports its end through DlgChangeManagerAgentResult, which starts the next level or,
 * once none is left, reports the port as finished to the owning ChangeManagerAgentPorts.
 */
using System;

using Common; 

namespace DaliCommunication
{
    public class ChangeManagerAgentContainer : Element
    {
        byte port;
        ChangeManagerAgentPorts changeManagerAgentPorts;
        /// <summary>
        /// Level of the agent now running, or -1 before the first; StartNextChangeAction searches
        /// the levels after it.
        /// </summary>
        int actualChangeHierarchie;

        public ChangeManagerAgentContainer(byte parPort, ChangeManagerAgentPorts parChangeManagerAgentPorts)
        {
            xmlName = "ChangeManagerAgentContainer";
            name = "Change Manager Agent Container";

            port = parPort;
            changeManagerAgentPorts = parChangeManagerAgentPorts;
        }

        public bool AddChangeItem(int parHierarchieIndex, ChangeItem parChangeItem)
        {
            if (parHierarchieIndex >= 0)
            {
                // Missing levels are filled with new agents, e.g. adding at level 2 to an empty
                // container creates agents 0, 1 and 2; each shares the ports' error container and
                // reports back to this container.
                if (parHierarchieIndex >= Count)
                {
                    for (int i = Count; i <= parHierarchieIndex; i++)
                    {
                        ChangeManagerAgent changeManagerAgent = new ChangeManagerAgent(DlgChangeManagerAgentResult, changeManagerAgentPorts.PropErrorContainer);
                        changeManagerAgent.debugIndex = i;
                        Add(changeManagerAgent);
                    }
                }

                ChangeManagerAgent parChangeManagerAgent = GetElement(parHierarchieIndex) as ChangeManagerAgent;
                if (parChangeManagerAgent != null)
                {
                    parChangeManagerAgent.AddChangeItem(parChangeItem);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Each agent gets its own progress channel, counted on from parProgessChannelStart;
        /// returns how many channels were used.
        /// </summary>
        public int InitChangeAction(ChangeManager parChangeManager, Progress parProgress, byte parProgessChannelStart)
        {
            int iProgessChannelStart = 0;

            for (int i = 0; i < Count; i++)
            {
                ChangeManagerAgent parChangeManagerAgent = GetElement(i) as ChangeManagerAgent;
                if (parChangeManagerAgent != null)
                {
                    parChangeManagerAgent.InitChangeAction(parChangeManager, parProgress, (byte)(parProgessChannelStart + iProgessChannelStart));
                    iProgessChannelStart++;
                }
            }

            return iProgessChannelStart;
        }

        public bool StartChangeAction()
        {
            actualChangeHierarchie = -1;
            return StartNextChangeAction();
        }

        public bool StartNextChangeAction()
        {
            for (int i = actualChangeHierarchie + 1; i < Count; i++)
            {
                ChangeManagerAgent changeManagerAgent = GetElement(i) as ChangeManagerAgent;
                if (changeManagerAgent != null)
                {
                    if (changeManagerAgent.Count > 0)
                    {
                        // The level is set before the agent starts so that later searches from
                        // DlgChangeManagerAgentResult continue after it; if the start fails, the
                        // old level is restored and the search moves on.
                        int previousChangeHierarchie = actualChangeHierarchie;
                        actualChangeHierarchie = i;
                        if (changeManagerAgent.StartChangeAction())
                        {
                            return true;
                        }
                        actualChangeHierarchie = previousChangeHierarchie;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// A cancelled agent ends the port's sequence here: no further level starts and the port is
        /// not reported finished. Otherwise the next level starts, and only when none can start is
        /// the port reported.
        /// </summary>
        private void DlgChangeManagerAgentResult(bool parCancel, ErrorContainer parErrorContainer)
        {
            if (!parCancel && !StartNextChangeAction())
            {
                if (changeManagerAgentPorts != null)
                {
                    changeManagerAgentPorts.PortContainerChangeHandlingFinished(port);
                }
            }
        }

        public void DebugOut()
        {
            for (int i = 0; i < Count; i++)
            {
                ChangeManagerAgent changeManagerAgent = GetElement(i) as ChangeManagerAgent;
                if (changeManagerAgent != null)
                {
                    changeManagerAgent.DebugOut();
                }
            }
        }
    }
}
