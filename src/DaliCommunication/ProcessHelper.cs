/*
 * Runs queued process items one at a time through a single handler delegate. HandleProcess
 * enqueues an item, and StartProcess takes the next one only when none is active, calls the
 * handler and arms a two-second one-shot timeout. The item ends through ProzessFinish, which
 * cancels the timeout, reports the result and starts the next item; if the timeout fires first,
 * the item is detached, reported as Error and the queue moves on.
 */
using System;

namespace DaliCommunication
{
    //-----------------------------------------------------------------------
    //-----------------------------------------------------------------------
    /// <summary>
    /// Summary for ProcessItem.
    /// </summary>
    public class ProcessItem
    {

        #region ConstVariables
        /// <summary>
        /// Set by HandleProcess and cleared by the timeout. While it is null, ProzessFinish does
        /// nothing, so a finish that comes after a timeout is ignored.
        /// </summary>
        public ProcessHelper processHelper;

        //-----------------------------------------------------------------------
        private UserProcessResultEventHandler dlgProcessResult;
        /// <summary>
        /// Passed back unchanged to the result delegate.
        /// </summary>
        private Object tag;
        /// <summary>
        /// Data slots are set only by the constructors and can only be read afterwards.
        /// </summary>
        private Object data1;
        private Object data2;
        private Object data3;
        private Object data4;
        #endregion VariablesConstructors
        #region Properties

        //-----------------------------------------------------------------------
        public UserProcessResultEventHandler DlgProcessResult
        {
            get
            {
                return this.dlgProcessResult;
            }
        }
        //-----------------------------------------------------------------------
        public Object Tag
        {
            get
            {
                return this.tag;
            }
        }
        //-----------------------------------------------------------------------
        public Object Data1
        {
            get
            {
                return this.data1;
            }
        }
        //-----------------------------------------------------------------------
        public Object Data2
        {
            get
            {
                return this.data2;
            }
        }
        //-----------------------------------------------------------------------
        public Object Data3
        {
            get
            {
                return this.data3;
            }
        }
        //-----------------------------------------------------------------------
        public Object Data4
        {
            get
            {
                return this.data4;
            }
        }
        #endregion Properties

        #region Functions

        //-----------------------------------------------------------------------
        public ProcessItem(Object parData1, Object parTag, UserProcessResultEventHandler parDlgProcessResult)
        {
            this.dlgProcessResult = parDlgProcessResult;
            this.tag = parTag;
            this.data1 = parData1;
        }
        //-----------------------------------------------------------------------
        public ProcessItem(Object parData1, Object parData2, Object parData3, Object parData4, Object parTag, UserProcessResultEventHandler parDlgProcessResult)
        {
            this.dlgProcessResult = parDlgProcessResult;
            this.tag = parTag;
            this.data1 = parData1;
            this.data2 = parData2;
            this.data3 = parData3;
            this.data4 = parData4;
        }
        //-----------------------------------------------------------------------
        public void ProzessFinish(TypeResult parResult)
        {
            // The field is copied first because the timeout callback can set it to null at the
            // same time.
            ProcessHelper helper = processHelper;
            if (helper == null)
            {
                return;
            }
            // The timeout is cancelled before the result is reported, so the timeout cannot also
            // report this item.
            helper.CancelTimeOut();
            if (this.dlgProcessResult != null)
            {
                this.dlgProcessResult(parResult, this.tag);
            }
            if (helper != null)
            {
                // Clears the active item and starts the next one in the queue.
                helper.StartNextProcess();
            }
        }

        #endregion Functions
    };

    /// <summary>
    /// Summary for ProcessHelper.
    /// </summary>
    public class ProcessHelper
    {
        /// <summary>
        /// Time in milliseconds that a started item may run before it is reported as Error.
        /// </summary>
        private const int conTimeOut = 2000;// 2s
        /// <summary>
        /// Items waiting to run, in arrival order; reached only while holding queueLocker.
        /// </summary>
        private System.Collections.Queue queue = new System.Collections.Queue();
        private Object queueLocker = new Object();
        /// <summary>
        /// Item being processed; a non-null value keeps StartProcess from starting another.
        /// </summary>
        private ProcessItem actualProcessItem = null;
        private System.Threading.Timer timeOutTimer = null;
        ProcessEventHandler dlgProcess;
        //--------------------------------------------------------------------------
        public ProcessHelper(ProcessEventHandler parDlgProcess)
        {
            dlgProcess = parDlgProcess;
        }
        //--------------------------------------------------------------------------
        public void HandleProcess(ProcessItem processItem)
        {
            // The item is linked to this helper before it is queued, so ProzessFinish can find the
            // queue.
            processItem.processHelper = this;

            lock (queueLocker)
            {
                queue.Enqueue(processItem);
            }
            // Starts the item at once if nothing is running; otherwise it waits in the queue.
            StartProcess();
        }
        //--------------------------------------------------------------------------
        public void HandleProcess(Object parData1, Object parTag, UserProcessResultEventHandler parDlgProcessResult)
        {
            HandleProcess(new ProcessItem(parData1, parTag, parDlgProcessResult));
        }
        //--------------------------------------------------------------------------
        public void StartProcess()
        {
            lock (queueLocker)
            {
                // Nothing starts while an item is active, and an empty queue leaves the helper
                // idle.
                if (actualProcessItem == null)
                {
                    if (queue.Count > 0)
                    {
                        if (timeOutTimer != null)
                        {
                            timeOutTimer.Dispose();
                            timeOutTimer = null;
                        }
                        actualProcessItem = (ProcessItem)queue.Dequeue();
                        // The handler runs inside the lock. A HandleProcess call on the same
                        // thread still works because the lock is reentrant, but it only queues,
                        // since an item is already active.
                        dlgProcess(actualProcessItem);
                        // One-shot timer: the period is Infinite, so DlgTimeOut runs at most once
                        // for each start.
                        timeOutTimer = new System.Threading.Timer(new System.Threading.TimerCallback(DlgTimeOut), null, conTimeOut, System.Threading.Timeout.Infinite);
                    }
                }
            }
        }
        //--------------------------------------------------------------------------
        public void CancelTimeOut()
        {
            try
            {
                if (timeOutTimer != null)
                {
                    timeOutTimer.Dispose();
                    timeOutTimer = null;
                }
            }
            catch
            {
            }
        }
        //--------------------------------------------------------------------------
        public void RestartTimeOut()
        {
            try
            {
                // Restarts the two seconds only while a timeout is armed; with no active timer it
                // does nothing.
                if (timeOutTimer != null)
                {
                    timeOutTimer.Dispose();
                    timeOutTimer = null;
                    timeOutTimer = new System.Threading.Timer(new System.Threading.TimerCallback(DlgTimeOut), null, conTimeOut, System.Threading.Timeout.Infinite);
                }
            }
            catch
            {
            }
        }
        //--------------------------------------------------------------------------
        private void DlgTimeOut(Object state)
        {
            try
            {
                if (timeOutTimer != null)
                {
                    timeOutTimer.Dispose();
                    timeOutTimer = null;
                }
            }
            catch
            {
            }
            // The item is detached first, so a late ProzessFinish on it returns at once. Then its
            // delegate gets Error, and any exception from it is swallowed so the queue keeps
            // moving.
            if (actualProcessItem != null)
            {
                actualProcessItem.processHelper = null;
                try
                {
                    if (actualProcessItem.DlgProcessResult != null)
                    {
                        actualProcessItem.DlgProcessResult(TypeResult.Error, actualProcessItem.Tag);
                    }
                }
                catch
                {
                }
            }
            actualProcessItem = null;
            StartProcess();
        }
        //--------------------------------------------------------------------------
        public void StartNextProcess()
        {
            // Drops the timeout and the active item, then starts the next queued item, if any.
            if (timeOutTimer != null)
            {
                timeOutTimer.Dispose();
                timeOutTimer = null;
            }
            actualProcessItem = null;
            StartProcess();
        }

    }//ClassProcessHelper
}
