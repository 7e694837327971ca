/*
 * Keeps one DaliSequenceContainer per port and drives them together, so the sequences of all ports
 * are sent in parallel and one combined result is reported. Capture calls repeat the same element
 * walk on every container. Send, or MakeSendReady then StartReadySending, starts each container
 * with SendResult as its callback and a progress channel of its own. startSendChannels counts
 * containers still running, and when SendResult brings it to 0 the caller's delegate gets Ok only
 * if every container succeeded.
 */
using Common;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DaliCommunication
{
    public class DaliSequenceContainerPorts
    {
        /// <summary>
        /// Index in list equals the port number given to each container.
        /// </summary>
        public List<DaliSequenceContainer> list = new List<DaliSequenceContainer>();
        private SendResultEventHandler dlgResult = null;
        private DaliPortContainer daliPortContainer = null;
        /// <summary>
        /// Containers started and not yet reported; above 0 blocks a new Send or MakeSendReady.
        /// </summary>
        private byte startSendChannels = 0;
        /// <summary>
        /// Set to true at each start and cleared by the first failing container.
        /// </summary>
        private bool flagSendResult = false;

        public byte Count
        {
            // The constructor takes a byte count, so the cast never loses entries.
            get { return (byte)list.Count; }
        }

        public DaliSequenceContainerPorts(byte portCount)
        {
            for (byte i = 0; i < portCount; i++)
            {
                DaliSequenceContainer seqContainer = new DaliSequenceContainer(i);
                list.Add(seqContainer);
            }
        }

        public bool AddSequence(DaliSequence sequence, byte port)
        {
            // Ports outside the list return false and the sequence is not added.
            if (port < list.Count)
            {
                return list[port].Add(sequence);
            }
            return false;
        }

        public bool CaptureSequences(Element element, DataItemDiscriptorList sendList, bool flagReset)
        {
            bool flag = true;
            // Every container is visited even after a failure; the result is true only when all
            // walks succeed.
            foreach (DaliSequenceContainer sequenceContainer in list)
            {
                if (!sequenceContainer.CaptureSequences(element, sendList, flagReset))
                {
                    flag = false;
                }
            }
            return flag;
        }

        public bool CaptureSequences(Element element, DataItemDiscriptorList sendList, bool flagReset, bool flagReplacePortAddress, byte replacePort, byte replaceAddress)
        {
            bool flag = true;
            foreach (DaliSequenceContainer sequenceContainer in list)
            {
                if (!sequenceContainer.CaptureSequences(element, sendList, flagReset, flagReplacePortAddress, replacePort, replaceAddress))
                {
                    flag = false;
                }
            }
            return flag;
        }

        public bool MakeSendReady(DaliPortContainer daliPortContainer, Progress progress, byte progressChannel, SendResultEventHandler dlgResult)
        {
            bool flag = true;
            this.daliPortContainer = daliPortContainer;
            // Also fails while channels from an earlier start are still outstanding.
            if (this.daliPortContainer == null || startSendChannels > 0)
            {
                return false; // We start sending lateer
            }

            this.dlgResult = dlgResult;
            flagSendResult = true;
            byte readyChannels = 0;
            // Channels are numbered by successful preparations only: with progressChannel 5 and
            // port 1 empty, port 0 uses 5 and port 2 uses 6.
            foreach (DaliSequenceContainer sequenceContainer in list)
            {
                if (sequenceContainer.MakeSendReady(daliPortContainer, progress, (byte)(progressChannel + readyChannels), SendResult))
                {
                    readyChannels++;
                }
                else
                {
                    flag = false;
                }
            }
            return flag;
        }

        public bool StartReadySending()
        {
            bool flag = true;
            foreach (DaliSequenceContainer sequenceContainer in list)
            {
                // Counts each container whose first sequence was accepted, so SendResult knows how
                // many completions to wait for.
                if (sequenceContainer.StartReadySending())
                {
                    startSendChannels++;
                }
                else
                {
                    flag = false;
                }
            }
            return flag;
        }

        public bool Send(DaliPortContainer daliPortContainer, Progress progress, byte progressChannel, SendResultEventHandler dlgResult)
        {
            bool flag = true;
            this.daliPortContainer = daliPortContainer;
            if (this.daliPortContainer == null || startSendChannels > 0)
            {
                return false; // We start sending lateer
            }

            this.dlgResult = dlgResult;
            flagSendResult = true;
            foreach (DaliSequenceContainer sequenceContainer in list)
            {
                // startSendChannels both numbers the channel and counts the started container.
                if (sequenceContainer.Send(daliPortContainer, progress, (byte)(progressChannel + startSendChannels), SendResult))
                {
                    startSendChannels++;
                }
                else
                {
                    flag = false;
                }
            }
            return flag;
        }

        public bool Send(DaliPortContainer daliPortContainer)
        {
            // Sends with no progress and no final callback.
            return Send(daliPortContainer, null, 0, null);
        }

        public void SendResult(bool ok, TypeSequenceResult error)
        {
            // Calls when nothing is counted are ignored. With two channels started, Ok then a
            // failure: the count goes 1 then 0, flagSendResult is false, and the caller gets
            // (false, ErrorUnknown).
            if (startSendChannels > 0)
            {
                startSendChannels--;
                if (!ok)
                {
                    flagSendResult = false;
                }
                if (startSendChannels == 0)
                {
                    if (dlgResult != null)
                    {
                        if (flagSendResult)
                            dlgResult(true, TypeSequenceResult.Ok);
                        else
                            dlgResult(false, TypeSequenceResult.ErrorUnknown);
                    }
                }
            }
        }
    }
}
