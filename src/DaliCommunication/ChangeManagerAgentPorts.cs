/*
 * Spreads change items over per-port agent containers, one for each port from 0 to portSize - 1,
 * and tracks which ports are still running. An item reaches a port through its Port value and a
 * hierarchy level, added singly, from a container, pulled from a device or cloned onto devices.
 * InitChangeAction binds each port to the ChangeManager for its index and assigns progress
 * channels. StartChangeAction then starts every port, and a bitmap of running ports raises the
 * result delegate when the last one reports finished.
 */
using System;

using Common;

namespace DaliCommunication
{
    public class ChangeManagerAgentPorts : Element
    {
        byte portSize;
        /// <summary>
        /// One bit per running port, created anew by each StartChangeAction;
        /// PortContainerChangeHandlingFinished needs it to exist.
        /// </summary>
        BitMap bitMap;
        ChangeManagerAgent.ChangeManagerAgentResultEventHandler dlgChangeManagerAgentResult;
        ErrorContainer errorContainer;
        public ErrorContainer PropErrorContainer
        {
            get { return errorContainer; }
            set { errorContainer = value; }
        }

        public ChangeManagerAgentPorts(byte parPortSize, Common.ErrorContainer parErrorContainer)
        {
            xmlName = "ChangeManagerAgentPorts";
            name = "Change Manager Agent Ports";

            errorContainer = parErrorContainer;

            portSize = parPortSize;
            for (byte i = 0; i < portSize; i++)
            {
                Add(new ChangeManagerAgentContainer(i, this));
            }
        }

        /// <summary>
        /// A negative level, a null item, or a Port outside 0 to portSize - 1 is rejected with
        /// false.
        /// </summary>
        public bool AddChangeItem(int parHierarchieIndex, ChangeItem parChangeItem)
        {
            if (parHierarchieIndex >= 0 && parChangeItem != null)
            {
                int port = parChangeItem.Port;
                if (port >= 0 && port < portSize)
                {
                    ChangeManagerAgentContainer changeManagerAgentContainer = GetElement(port) as ChangeManagerAgentContainer;
                    if (changeManagerAgentContainer != null)
                    {
                        return changeManagerAgentContainer.AddChangeItem(parHierarchieIndex, parChangeItem);
                    }
                }
            }

            return false;
        }

        public bool AddChangeItemContainer(int parHierarchieIndex, ChangeItemContainer parChangeItemContainer )
        {
            return AddChangeItemContainer(parHierarchieIndex, parChangeItemContainer, false);
        }

        /// <summary>
        /// Returns true when the container held at least one item, even if a port rejected it.
        /// Without parMakeCopy the same item objects are handed over; with it, each item is cloned
        /// first.
        /// </summary>
        public bool AddChangeItemContainer(int parHierarchieIndex, ChangeItemContainer parChangeItemContainer, bool parMakeCopy)
        {
            bool changeItemAdd = false;

            if (parChangeItemContainer != null)
            {
                for (int i = 0; i < parChangeItemContainer.Count; i++)
                {
                    ChangeItem changeItemOrg = parChangeItemContainer.GetElement(i) as ChangeItem;
                    if (changeItemOrg != null)
                    {
                        ChangeItem changeItem = changeItemOrg;
                        if (parMakeCopy)
                        {
                            changeItem = changeItemOrg.MakeClone(null, null) as ChangeItem;
                        }
                        AddChangeItem(parHierarchieIndex, changeItem);
                        changeItemAdd = true;
                    }
                }
            }

            return changeItemAdd;
        }


        public bool MoveChangeItem(int parHierarchieIndex, StringContainer parPropertyNames, Element parDevice)
        {
            bool changeItemAdd = false;

            if (parDevice != null)
            {
                // Takes items from the device until it returns null and puts each at the given
                // level; returns true if any were taken.
                for (; ; )
                {
                    ChangeItem changeItem = parDevice.MoveChangeItem(parPropertyNames);
                    if (changeItem == null)
                    {
                        break;
                    }
                    AddChangeItem(parHierarchieIndex, changeItem);
                    changeItemAdd = true;
                }
            }

            return changeItemAdd;
        }

        /// <summary>
        /// Each single device gets a clone of every item with Device set to it, and device
        /// containers pass the call to each child; a container of 3 devices with 2 items yields 6
        /// clones. Elements with any other XmlName are ignored.
        /// </summary>
        public void ApplyChangeItemContainer(Element parDevice, int parHierarchieIndex, ChangeItemContainer parChangeItemContainer)
        {
            string xmlName = parDevice.XmlName;
            if (xmlName == "ControlGear" || xmlName == "InputDevice" || xmlName == "InputChannel")
            {
                for (int i = 0; i < parChangeItemContainer.Count; i++)
                {
                    ChangeItem changeItemOrg = parChangeItemContainer.GetElement(i) as ChangeItem;
                    if (changeItemOrg != null)
                    {
                        ChangeItem changeItem = changeItemOrg.MakeClone(null, null) as ChangeItem;
                        if (changeItem != null)
                        {
                            changeItem.Device = parDevice;
                            AddChangeItem(parHierarchieIndex, changeItem);
                        }
                    }
                }
            }
            else if (xmlName == "ControlGearContainer" || xmlName == "InputDeviceContainer" || xmlName == "InputChannelContainer")
            {
                for (int i = 0; i < parDevice.Count; i++)
                {
                    Element childDevice = parDevice.GetElement(i);
                    ApplyChangeItemContainer(childDevice, parHierarchieIndex, parChangeItemContainer);
                }
            }
        }

        /// <summary>
        /// Without a configuration change manager nothing is bound and 0 channels are used.
        /// Channels run on across ports: starting at 5 with 2 agents on port 0 and 3 on port 1
        /// gives channels 5-6 and 7-9 and returns 5.
        /// </summary>
        public int InitChangeAction(ConfigurationChangeManger parConfigurationChangeManger, Progress parProgress, byte parProgessChannelStart, ChangeManagerAgent.ChangeManagerAgentResultEventHandler parDlgChangeManagerAgentResult)
        {
            if (parConfigurationChangeManger == null)
            {
                return 0;
            }

            dlgChangeManagerAgentResult = parDlgChangeManagerAgentResult;

            int iProgessChannelStart = 0;

            for (int i = 0; i < Count; i++)
            {
                ChangeManagerAgentContainer parChangeManagerAgentContainer = GetElement(i) as ChangeManagerAgentContainer;
                if (parChangeManagerAgentContainer != null)
                {
                    // The port index is also the key for the ChangeManager, so the agents of port
                    // i send their changes to that manager.
                    ChangeManager parChangeManager = parConfigurationChangeManger.GetChangeManager((byte)i); 
                    iProgessChannelStart += parChangeManagerAgentContainer.InitChangeAction(parChangeManager, parProgress, (byte)(parProgessChannelStart + iProgessChannelStart));
                }
            }

            return iProgessChannelStart;
        }

        public bool StartChangeAction()
        {
            // Every port is marked running before any starts, so a port that finishes at once
            // cannot empty the bitmap while other ports are still unstarted.
            bitMap = new BitMap();

            for (int i = 0; i < Count; i++)
            {
                ChangeManagerAgentContainer parChangeManagerAgent = GetElement(i) as ChangeManagerAgentContainer;
                if (parChangeManagerAgent != null)
                {
                    bitMap.SetBit(i);
                }
            }

            for (int i = 0; i < Count; i++)
            {
                ChangeManagerAgentContainer parChangeManagerAgent = GetElement(i) as ChangeManagerAgentContainer;
                if (parChangeManagerAgent != null)
                {
                    // A port that cannot start is cleared at once; if every port fails, this
                    // raises the result delegate before false is returned.
                    if (!parChangeManagerAgent.StartChangeAction())
                    {
                        PortContainerChangeHandlingFinished((byte)i);
                    }
                }
            }

            if (bitMap.IfAnyBitSet())
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Clears the port's bit; once the bitmap is empty, the result delegate fires with no
        /// cancel and the shared error container.
        /// </summary>
        public void PortContainerChangeHandlingFinished(byte parPort)
        {
            bitMap.ClearBit(parPort);
            if (!bitMap.IfAnyBitSet())
            {
                if (dlgChangeManagerAgentResult != null)
                {
                    dlgChangeManagerAgentResult(false, errorContainer);
                }
            }
        }

        public void CancelChangeAction()
        {
        }

        public void DebugOut()
        {
            for (int i = 0; i < Count; i++)
            {
                ChangeManagerAgentContainer changeManagerAgentContainer = GetElement(i) as ChangeManagerAgentContainer;
                if (changeManagerAgentContainer != null)
                {
                    changeManagerAgentContainer.DebugOut();
                }
            }
        }
    }
}
