/*
 * Tracks a progress percentage built from one or more channels, each with a step count and a
 * current step. The steps of all channels are summed into progressValue, which is registered as a
 * data item together with size and progressStyle. A caller sets the channel count with SetSize or
 * AddChannel, sets step counts, calls Start, advances steps and ends with Finished. A
 * progressValue of 100 marks the object as free for the next action. Cancelling calls the
 * registered handlers and arms a one-second timer that forces 100% and calls them again.
 */
using System;
using System.Threading;
using System.Text;

namespace Common
{
    public class Progress : ElementDataItems
    {
        /// <summary>
        /// Shared descriptors for size, progressValue and progressStyle, built once by InitClass
        /// for all instances.
        /// </summary>
        static private DataItemDiscriptorList dataItemList;

        /// <summary>
        /// Number of channels; SetSize keeps it equal to progressChannel.Count.
        /// </summary>
        public ValidByte size;
        /// <summary>
        /// Percentage from 0 to 100, where 100 means idle (see IsFree).
        /// </summary>
        public ValidByte progressValue;
        /// <summary>
        /// SetStep sets this to 1 when no channel has more than one step and to 0 otherwise, unless
        /// a preselected style is valid.
        /// </summary>
        public ValidByte progressStyle;

        /// <summary>
        /// One segment of the bar: its total (stepCount) and the step reached so far.
        /// </summary>
        public class ProgressChannel
        {
            public uint stepCount;
            public uint step;

            public override string ToString()
            {
                return step.ToString() + "/" + stepCount.ToString();
            }
        }

        public System.Collections.Generic.List<ProgressChannel> progressChannel = new System.Collections.Generic.List<ProgressChannel>();
        /// <summary>
        /// Once valid, SetStep copies its value into progressStyle instead of deriving the style
        /// from the step counts.
        /// </summary>
        public ValidByte progressStylePreselect = new ValidByte();

        /// <summary>
        /// Single handler stored by Start, SetCancelEventHandler or ActionStart; it is called
        /// alongside the subscribers of OnCancelProgress.
        /// </summary>
        public CancelProgressEventHandler cancelProgressEventHandler = null;
        private event CancelProgressEventHandler onCancelProgress;
        public event CancelProgressEventHandler OnCancelProgress
        {
            add { onCancelProgress += value; }
            remove { onCancelProgress -= value; }
        }

        /// <summary>
        /// Created by CancelAction; disposed and cleared when the percentage reaches 100 or when
        /// the timer fires.
        /// </summary>
        public Timer timeOutTimer = null;                                       //Variable für den Timeout-Timer

        public byte Size
        {
            get { return size.Wert; }
            set { SetSize(value); }
        }

        /// <summary>
        /// True when either the single handler or at least one event subscriber exists.
        /// </summary>
        public bool ExistCancelFuntion
        {
            get
            {
                if ((onCancelProgress != null) || (cancelProgressEventHandler != null)) return true;
                return false;
            }
        }

        /// <summary>
        /// Write-only; a new or changed value is stored, and a value of 0 also recomputes the
        /// percentage from the channels.
        /// </summary>
        public byte ProgressStylePreselect
        {
            set
            {
                if (!progressStylePreselect.Valid || progressStylePreselect.Wert != value)
                {
                    progressStylePreselect.ValidWert = value;
                    if (progressStylePreselect.Wert == 0) UpdateProgress();
                }
            }
        }

        /// <summary>
        /// Builds the descriptor list only on the first call; later calls keep the existing list.
        /// </summary>
        public static void InitClass()
        {
            if (dataItemList == null)
            {
                dataItemList = new DataItemDiscriptorList();
                dataItemList.list.Add(new DataItemDiscriptor("size"));
                dataItemList.list.Add(new DataItemDiscriptor("progressValue"));
                dataItemList.list.Add(new DataItemDiscriptor("progressStyle"));
            }
        }

        /// <summary>
        /// size is set to 1 before SetSize(1), so the channel list grows from 0 to 1 and stays
        /// equal to size. progressValue receives initialValue, clamped to 100, so a new Progress
        /// starts free with one channel whose counts are 0.
        /// </summary>
        private void Initialize(double initialValue)
        {
            if (dataItemList == null) InitClass();

            xmlName = "Progress";
            name = "Progress";

            size = new ValidByte(dataItemList.GetDataItemByName("size"), this);
            size.ValidWert = 1;
            dataItems.Add(size);

            progressValue = new ValidByte(dataItemList.GetDataItemByName("progressValue"), this);
            UpdateProgress(initialValue);
            dataItems.Add(progressValue);

            progressStyle = new ValidByte(dataItemList.GetDataItemByName("progressStyle"), this);
            progressStyle.ValidWert = 0;
            dataItems.Add(progressStyle);

            progressChannel = new System.Collections.Generic.List<ProgressChannel>();
            ProgressChannel channel = new ProgressChannel();

            SetSize(1);
        }

        /**
         * Constructor
         */
        public Progress() : base()
        {
            Initialize(100);
        }

        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            // Adds this class's descriptors only when deep lies between 1 and deepMax, then lets
            // the base add its own.
            if (deep <= deepMax && deep > 0) list.AddList(dataItemList);
            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }

        public override string ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append(progressValue.ToString());
            sb.Append(" (");
            for (byte i = 0; i < size.Wert; i++)
            {
                if (i > 0) sb.Append(", ");
                sb.Append(progressChannel[i].stepCount.ToString());
                sb.Append("/");
                sb.Append(progressChannel[i].step.ToString());
            }
            sb.Append(")");
            return progressValue.ToString();
        }

        /*
		* UpdateProgress mitAnteil aktualisieren
		*/
        public virtual void UpdateProgress(double prozent)
        {
            // Values of 100 and above are clamped to 100 and end any pending cancel timeout. The
            // cast to byte truncates, so 66.7 becomes 66.
            if (prozent >= 100)
            {
                if (timeOutTimer != null)
                {
                    try { timeOutTimer.Dispose(); }
                    catch (Exception) { }
                    timeOutTimer = null;
                }
                prozent = 100;
            }
            progressValue.ValidWert = (byte)prozent;
        }

        /*
        * UpdateProgress anhand der StepCount und Step-Werte aktualisieren
        */
        private void UpdateProgress()
        {
            // Computes one percentage over all channels together. For example, steps of 1 of 4 and
            // 3 of 4 give 4 × 100 / 8 = 50. With no steps at all, the bar reads 100, which counts
            // as free.
            uint stepAll = 0;
            uint stepCountAll = 0;
            for (byte i = 0; i < size.Wert; i++)
            {
                stepAll += progressChannel[i].step;
                stepCountAll += progressChannel[i].stepCount;
            }
            if (stepCountAll != 0) UpdateProgress(((double)stepAll) * 100 / stepCountAll);
            else UpdateProgress(100);
        }

        /// <summary>
        /// Does nothing without a handler. Otherwise it calls each handler with false and, if no
        /// timeout is pending, starts a one-shot timer that calls TimeOutAction after 1000 ms.
        /// </summary>
        public virtual void CancelAction()
        {
            bool existCancelFunction = false;
            if (cancelProgressEventHandler != null)
            {
                cancelProgressEventHandler(false);
                existCancelFunction = true;
            }
            if (onCancelProgress != null)
            {
                onCancelProgress(false);
                existCancelFunction = true;
            }
            if (existCancelFunction)
            {
                if (timeOutTimer == null) timeOutTimer = new Timer(TimeOutAction, null, 1000, Timeout.Infinite);
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread. It takes and disposes the timer first, forces 100%, and
        /// then calls the cancel handlers with false a second time.
        /// </summary>
        public void TimeOutAction(Object state)
        {
            Timer timer = timeOutTimer;
            if (timer != null) timer.Dispose();
            timeOutTimer = null;
            UpdateProgress(100);
            if (cancelProgressEventHandler != null) cancelProgressEventHandler(false);
            if (onCancelProgress != null) onCancelProgress(false);
        }

        /*
		* Größe des Fortschrittsbalkens einstellen
		*
		* s ................... Anzahl Balkensegmente
		*/
        public void SetSize(byte s)
        {
            // A size of 0 is ignored. Growing appends empty channels and shrinking removes
            // channels from the end; size is updated last, so loops over size.Wert never run past
            // the list.
            if (progressChannel.Count != s)
            {
                if (s > 0)
                {
                    if (progressChannel.Count < s)
                    {
                        for (byte i = (byte)progressChannel.Count; i < s; i++)
                        {
                            ProgressChannel channel = new ProgressChannel();
                            progressChannel.Add(channel);
                        }
                    }
                    else
                    {
                        for (byte i = (byte)progressChannel.Count; i > s; i--)
                        {
                            progressChannel.RemoveAt(i - 1);
                        }
                    }
                    size.ValidWert = s;
                }
            }
        }

        /*
		* Alle Steps und StepCounts auf 0 bzw. Prozentwert auf 100% setzen
		*/
        public void Clear()
        {
            // Setting the percentage to 100 afterwards also ends any pending cancel timer.
            for (byte i = 0; i < size.Wert; i++)
            {
                progressChannel[i].stepCount = 0;
                progressChannel[i].step = 0;
            }
            UpdateProgress(100);
        }

        /**
         * Kanal im Fortschritt hinzufügen
         * 
         * return kanalnr oder -1 bei zu vielen kanälen
         */
        public int AddChannel(uint parStepCout)
        {
            // Capped at 255 channels because size is a byte. The new channel's number is the old
            // size: with size 2, the new channel is 2 and size becomes 3.
            if (size.Wert < 255)
            {
                byte channelNr = size.Wert;
                SetSize((byte)(channelNr + 1));
                SetStepCount(channelNr, parStepCout);
                return channelNr;
            }
            return -1;
        }

        /*
		* Setzt StepCount für Kanal channel
		* 
		* Der Prozentwert wird aktualisiert, falls es in einem anderen Kanal eine Änderung gab
		*/
        public void SetStepCount(byte channel, uint stepCout)
        {
            // Out-of-range channels are ignored. A running progress is set back to 100 before the
            // count changes, and the channel's step returns to 0.
            if (channel < size.Wert)
            {
                if (progressValue.Wert != 100) UpdateProgress(100);
                progressChannel[channel].stepCount = stepCout;
                progressChannel[channel].step = 0;
            }
        }

        /// <summary>
        /// The step count is parSize divided by parStepSize, rounded up: 10 by 4 gives 2, and since
        /// 10 &gt; 8 it becomes 3. A parStepSize of 0 throws DivideByZeroException.
        /// </summary>
        public void SetStepCount(byte parChannel, uint parSize, uint parStepSize)
        {
            if (parChannel < size.Wert)
            {
                if (progressValue.Wert != 100) UpdateProgress(100);
                uint stepCount = parSize / parStepSize;
                if (parSize > stepCount * parStepSize) stepCount++;
                progressChannel[parChannel].stepCount = stepCount;
                progressChannel[parChannel].step = 0;
            }
        }
        /// <summary>
        /// Returns true only when the count actually changed; in that case the step is reset, and a
        /// count above 1 sets progressStyle to 0.
        /// </summary>
        public bool SetStepCountUpdate(byte parChannel, uint parStepCount)
        {
            if (parChannel < size.Wert)
            {
                if (progressValue.Wert != 100) UpdateProgress(100);
                if (progressChannel[parChannel].stepCount != parStepCount)
                {
                    progressChannel[parChannel].stepCount = parStepCount;
                    progressChannel[parChannel].step = 0;
                    if (parStepCount > 1) progressStyle.ValidWert = 0;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Raises the channel's total without resetting its step, then recomputes the percentage.
        /// </summary>
        public void AddStepCount(byte parChannel, uint additionalStepCout)
        {
            if (parChannel < size.Wert)
            {
                progressChannel[parChannel].stepCount += additionalStepCout;
                UpdateProgress();
            }
        }

        /*
		* Setzt Step für Kanal channel
		* 
		* Der Prozentwert wird aktualisiert, falls es in einem anderen Kanal eine Änderung gab
		* 
		* channel ................. Kanal für den die Fortschritt neu gesetzt wird
		* step .................... Angekommener Schritt (bezogen auf den Kanal)
		*/
        public void SetStep(byte channel, uint step)
        {
            if (channel < size.Wert)
            {
                // A step beyond the channel's count is clamped to that count.
                if (step <= progressChannel[channel].stepCount) progressChannel[channel].step = step;
                else progressChannel[channel].step = progressChannel[channel].stepCount;
                // Step 0 marks a start: the style becomes 1 when every channel has at most one
                // step and 0 otherwise, or the preselected style when one is valid.
                if (step == 0)
                {
                    if (!progressStylePreselect.Valid)
                    {
                        byte style = 1;
                        for (byte i = 0; i < size.Wert; i++)
                        {
                            if (progressChannel[i].stepCount > 1)
                            {
                                style = 0;
                                break;
                            }
                        }
                        progressStyle.ValidWert = style;
                    }
                    else progressStyle.ValidWert = progressStylePreselect.Wert;
                }
                // Recomputes the percentage from all channels; if every count is 0, the bar stays
                // at 100.
                UpdateProgress();
            }
        }

        public void SetCancelEventHandler(CancelProgressEventHandler cancelProgressEventHandler)
        {
            this.cancelProgressEventHandler = cancelProgressEventHandler;
        }

        public void ClearCancelEventHandler()
        {
            cancelProgressEventHandler = null;
        }

        /*
		* Alle Steps auf 0 und Prozentwert auf 0% setzen
		*/
        public void Start()
        {
            // Resets every step, then calls SetStep on the last channel with 0, which picks the
            // style and recomputes. The percentage drops to 0 only when some channel has a nonzero
            // count.
            if (size.Wert == 0) return;
            for (byte i = 0; i < size.Wert; i++) progressChannel[i].step = 0;
            SetStep((byte)(size.Wert - 1), 0);
        }
        public void Start(CancelProgressEventHandler cancelProgressEventHandler)
        {
            if (size.Wert == 0) return;
            // Same as Start, but first stores the single cancel handler.
            this.cancelProgressEventHandler = cancelProgressEventHandler;
            for (byte i = 0; i < size.Wert; i++) progressChannel[i].step = 0;
            SetStep((byte)(size.Wert - 1), 0);
        }

        /*
		* Step erhöhen
		* 
		* channel ................. Kanal für den die Fortschritt neu gesetzt wird
		*/
        public void SetStepNext(byte channel)
        {
            // Does nothing once the channel has reached its count.
            if ((channel < size.Wert) && (progressChannel[channel].step < progressChannel[channel].stepCount))
                SetStep(channel, progressChannel[channel].step + 1);
        }

        /*
		* Step auf den utopischen Wert der Vollendung erhöhen
		* 
		* channel ................. Kanal für den der step auf das Ende gesetzt wird
		*/
        public void SetStepFinished(byte channel)
        {
            // Moves the channel's step to its full count, so that channel contributes all of its
            // steps.
            if (channel < size.Wert) SetStep(channel, progressChannel[channel].stepCount);
        }

        /*
		* Fortschritt auf fertig bzw. 100% setzen
		*/
        public void Finished()
        {
            // Fills every channel except the last directly, then finishes through SetStep on the
            // last channel, so the recomputation runs once and yields 100.
            if (size.Wert == 0) return;
            for (byte i = 0; i < size.Wert - 1; i++) progressChannel[i].step = progressChannel[i].stepCount;
            SetStep((byte)(size.Wert - 1), progressChannel[size.Wert - 1].stepCount);
        }


        public bool IsFree()
        {
            // Free means the percentage is exactly 100; any running progress reports busy.
            if (progressValue.Wert == 100) return true;
            return false;
        }

        /*
         *Hilfsfunktionen für DaliDialog
         */

        public bool ActionStart(CancelProgressEventHandler cancelProgressEventHandler)
        {
            // Runs only when free: it collapses the bar to one channel with one step, stores the
            // handler and starts, leaving the bar at 0 until ActionFinish. Returns false while
            // another progress is running.
            if (IsFree())
            {
                SetSize(1);
                SetStepCount(0, 1);
                Start(cancelProgressEventHandler);
                return true;
            }
            return false;
        }

        public void ActionFinish()
        {
            // Completes the single-step action begun by ActionStart, bringing the bar to 100.
            Finished();
        }
    }
}
