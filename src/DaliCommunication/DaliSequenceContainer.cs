/*
 * Gathers the DALI sequences for one port by walking an element tree, then sends them one at a
 * time through a DaliPort, each completion triggering the next. CaptureSequences moves an
 * ElementListChain down and up the tree and asks each element to add its sequences, while list and
 * itemIndex expose the current descriptor item. Send, or MakeSendReady followed by
 * StartReadySending, sends the first sequence with DaliSequenceResultHandler as its callback; that
 * handler advances sendIndex, updates an optional Progress channel and sends the next one.
 * Finished reports the outcome to the caller's delegate, detaches from Progress and resets
 * sendIndex to 0 so another send can start.
 */
using Common;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DaliCommunication
{
    public class DaliSequenceContainer
    {
        /// <summary>
        /// Either the caller's sendList or, when none was given, the descriptor list of the element
        /// the walk is currently on.
        /// </summary>
        protected DataItemDiscriptorList list; // Generated in CaptureSequences
        /// <summary>
        /// Position in list of the current item; -1 marks that the walk has just reached a new
        /// element and must load its list first.
        /// </summary>
        private int itemIndex = 0; // Generated in CaptureSequences
        public List<DaliSequence> container = new List<DaliSequence>(); // Generated in CaptureSequences
        /// <summary>
        /// Passed to each element's GetSendDiscriptorList during the walk.
        /// </summary>
        protected bool flagReset = false;
        /// <summary>
        /// Caller's completion callback, invoked by Finished.
        /// </summary>
        private SendResultEventHandler dlgResult = null;
        private DaliPort daliPort = null;
        protected int port = 0;
        /// <summary>
        /// Index in container of the sequence currently on the port; above 0 means a send is
        /// underway, and Finished puts it back to 0.
        /// </summary>
        private int sendIndex = 0;
        private Progress progress = null;
        private byte progressChannel = 0;
        /// <summary>
        /// Kept so that the same delegate instance added to OnCancelProgress is the one removed in
        /// Finished.
        /// </summary>
        public CancelProgressEventHandler dlgCancelProgressEventHandler = null;
        /// <summary>
        /// Set by CancelProgress; the next result callback then ends the send instead of
        /// continuing.
        /// </summary>
        private bool flagCancel = false;
        /// <summary>
        /// Set by MakeSendReady and cleared by StartReadySending, so each preparation starts at
        /// most one send.
        /// </summary>
        private bool sendingIsReady = false;

        public DaliSequenceContainer(byte port)
        {
            this.port = port;
        }

        public bool FlagReset
        {
            get { return flagReset; }
            set { flagReset = value; }
        }

        public int Port
        {
            get { return port; }
        }

        public bool Add(DaliSequence daliSequence)
        {
            container.Add(daliSequence);
            return true;
        }

        public string GetItemName()
        {
            // Returns "" whenever the walk is not on a valid item, including itemIndex -1 before
            // an element's list is loaded.
            if (list != null && itemIndex >= 0 && itemIndex < list.Count)
            {
                return list.list[itemIndex].Name;
            }
            return "";
        }

        public bool CaptureSequences(Element element, DataItemDiscriptorList sendList, bool flagReset)
        {
            // Runs the walk without port or address replacement.
            return CaptureSequences(element, sendList, flagReset, false, 0, 0);
        }

        public bool CaptureSequences(Element element, DataItemDiscriptorList sendList, bool flagReset, bool flagReplacePortAddress, byte replacePort, byte replaceAddress)
        {
            ElementListChain chain = new ElementListChain(element);
            bool useSendList = false; // true if we get a sendlist from outside
            this.flagReset = flagReset;
            list = sendList;

            if (list != null)
            {
                useSendList = true;
            }
            // -1 makes the first pass load the starting element's list.
            itemIndex = -1;
            while (true)
            {
                if (itemIndex == -1)
                {
                    // A pure container adds no sequences itself: the walk moves into its first
                    // child, or, when it has none, goes back up and retries, returning true once
                    // it cannot rise further.
                    if (chain.ActualElement.IsOnlyContainer)
                    {
                        if (!chain.ActualChainItem.Down())
                        {
                            if (chain.ActualChainItem.Up())
                            {
                                continue;
                            }
                            else
                            {
                                return true;
                            }
                        }
                    }
                    // Without an external list, each element's own descriptor list is fetched
                    // again.
                    if (useSendList == false)
                    {
                        list = null;
                    }
                    if (list == null)
                    {
                        list = chain.ActualElement.GetSendDiscriptorList(null, flagReset);
                        // An element with no descriptors ends the walk with false only when the
                        // chain holds nothing but the root; otherwise it still gets one
                        // AddSendSequence call with itemIndex 0.
                        if (list == null || list.Count == 0)
                        {
                            if (chain.ActualChainItem.IsOnlyRoot())
                            {
                                return false;
                            }
                        }
                        itemIndex = 0;
                    }
                }
                // Called once per item: with an element list of 3 items, itemIndex goes 0, 1, 2,
                // and at 3 the walk moves on.
                chain.ActualElement.AddSendSequence(this, flagReplacePortAddress, replacePort, replaceAddress);
                itemIndex++;
                if (list != null)
                {
                    if (itemIndex < list.Count)
                    {
                        continue;
                    }
                }
                // now check if there is an element found that has sub elements
                if (!chain.ActualChainItem.Down())
                {
                    if (!chain.ActualChainItem.Up())
                    {
                        return true;
                    }
                    else
                    {
                        // we are up the chain again but we must test if all subelements have been tested
                        if (chain.ActualChainItem.SeenAllSubElements()) // if we have seen all subelements we go further up
                        {
                            if (!chain.ActualChainItem.Up())
                            {
                                return true;
                            }
                        }
                    }
                }
                // Restart on whatever element the chain now points to.
                itemIndex = -1;
            }
        }

        public bool MakeSendReady(DaliPortContainer daliPortContainer, Progress progress, byte progressChannel, SendResultEventHandler dlgResult)
        {
            // Refuses while sendIndex shows a send in progress, or when there is nothing to send.
            if (sendIndex > 0 || container.Count == 0)
            {
                return false; // We are not ready, another send process ist running
            }

            // Looks up this container's port; a null result leaves the send unprepared and returns
            // false.
            daliPort = (DaliPort)daliPortContainer.GetElement(port);
            if (daliPort != null)
            {
                this.dlgResult = dlgResult;
                this.progress = progress;
                this.progressChannel = progressChannel;
                // Clears any cancel left over from an earlier send.
                flagCancel = false;
                if (this.progress != null)
                {
                    if (dlgCancelProgressEventHandler == null)
                    {
                        dlgCancelProgressEventHandler = CancelProgress;
                    }
                    this.progress.OnCancelProgress += dlgCancelProgressEventHandler;
                    // Grows Progress to cover the channel: with Size 2 and channel 3, Size becomes
                    // 4.
                    if (this.progress.Size <= this.progressChannel)
                    {
                        this.progress.Size = (byte)(this.progressChannel + 1);
                    }
                    // One step per sequence, matched by SetStep(sendIndex) in the result handler.
                    progress.SetStepCount(this.progressChannel, (uint)container.Count);
                }
                sendingIsReady = true;
                return true;
            }
            return false;
        }

        public bool StartReadySending()
        {
            if (sendIndex > 0 || container.Count == 0)
            {
                return false; // We are not ready, another send process ist running
            }

            // Only the first call after MakeSendReady sends; the flag is cleared before sending,
            // so a second call returns false.
            if (sendingIsReady)
            {
                sendingIsReady = false;
                DaliSequence sendCopy = container[sendIndex];
                sendCopy.dlgResult = DaliSequenceResultHandler; // Store the result handler. Will be overwritten for internal sequence copies while sending.
                // Returns whether the port accepted the first sequence; the rest follow from
                // DaliSequenceResultHandler.
                return daliPort.SendSequence(sendCopy);
            }
            return false;
        }

        /// <summary>
        /// Same setup as MakeSendReady but with a given port, and the first sequence is sent at
        /// once.
        /// </summary>
        public bool Send(DaliPort daliPort, Progress progress, byte progressChannel, SendResultEventHandler dlgResult)
        {
            if (sendIndex > 0 || container.Count == 0)
            {
                return false; // We are not ready, another send process ist running
            }

            this.daliPort = daliPort;
            if (this.daliPort != null)
            {
                this.dlgResult = dlgResult;
                this.progress = progress;
                this.progressChannel = progressChannel;
                flagCancel = false;
                if (this.progress != null)
                {
                    if (dlgCancelProgressEventHandler == null)
                    {
                        dlgCancelProgressEventHandler = CancelProgress;
                    }
                    this.progress.OnCancelProgress += dlgCancelProgressEventHandler;
                    if (this.progress.Size <= this.progressChannel)
                    {
                        this.progress.Size = (byte)(this.progressChannel + 1);
                    }
                    progress.SetStepCount(this.progressChannel, (uint)container.Count);
                }
                DaliSequence sendCopy = container[sendIndex];
                sendCopy.dlgResult = DaliSequenceResultHandler; // Store the result handler. Will be overwritten for internal sequence copies while sending.
                return daliPort.SendSequence(sendCopy);
            }
            return false;
        }

        /// <summary>
        /// Resolves the port number, then uses the DaliPort overload, which returns false when the
        /// lookup gives null.
        /// </summary>
        public bool Send(DaliPortContainer daliPortContainer, Progress progress, byte progressChannel, SendResultEventHandler dlgResult)
        {
            if (sendIndex > 0 || container.Count == 0)
            {
                return false; // We are not ready, another send process ist running
            }

            daliPort = (DaliPort)daliPortContainer.GetElement(port);
            return Send(daliPort, progress, progressChannel, dlgResult);
        }

        /// <summary>
        /// Callback for each finished sequence. With 3 sequences: Ok on 0 sets sendIndex 1 and
        /// sends 1, Ok sets 2 and sends 2, Ok sets 3, which equals Count, and calls Finished(true).
        /// Any non-Ok result, or a next sequence the port refuses, leaves state false and ends with
        /// Finished(false).
        /// </summary>
        public void DaliSequenceResultHandler(byte port, TypeSequenceResult result, DaliSequence s)
        {
            bool state = false;
            // A pending cancel stops here rather than sending the next sequence.
            if (flagCancel)
            {
                Finished(false, TypeSequenceResult.ErrorUnknown);
                return;
            }

            if (result == TypeSequenceResult.Ok)
            {
                state = true;
                sendIndex++;
                if (progress != null)
                {
                    progress.SetStep(progressChannel, (uint)sendIndex);
                }
                if (sendIndex < container.Count)
                {
                    DaliSequence sendCopy = container[sendIndex];
                    sendCopy.dlgResult = DaliSequenceResultHandler; // Store the result handler. Will be overwritten for internal sequence copies while sending.
                    state = daliPort.SendSequence(sendCopy);
                }
                else
                {
                    Finished(true, TypeSequenceResult.Ok);
                }
            }
            if (state == false)
            {
                Finished(false, TypeSequenceResult.ErrorUnknown);
            }
        }

        // sendResult when finishing sending procedure
        private void Finished(bool ok, TypeSequenceResult error)
        {
            if (dlgResult != null)
            {
                dlgResult(ok, error);
            }
            // Removes the same delegate instance that Send or MakeSendReady added.
            if (progress != null && dlgCancelProgressEventHandler != null)
            {
                progress.SetStepFinished(progressChannel);
                progress.OnCancelProgress -= dlgCancelProgressEventHandler;
            }
            // Resetting to 0 lets the guards in Send and MakeSendReady accept a new send.
            sendIndex = 0;
        }

        // cancel sending when cancel is requested by the progress
        public void CancelProgress(bool inAnyCase)
        {
            // inAnyCase ends the send at once; dlgResult and progress are then dropped so that,
            // when the pending result arrives and meets flagCancel, the second Finished neither
            // reports again nor touches Progress. Otherwise only the flag is set and the next
            // result callback finishes.
            if (inAnyCase)
            {
                flagCancel = true;
                Finished(false, TypeSequenceResult.ErrorUnknown);
                dlgResult = null;
                progress = null;
            }
            else
            {
                flagCancel = true;
            }
        }
    }
}
