/*
 * Shows one status message at a time from a queue in a two-line WinForms bar with an optional OK
 * button and a logo. Items arrive through AddStatus, either directly or from the message listener
 * callback, and are filtered for duplicates and category before being enqueued under
 * statusQueueLocker. A worker thread waits on that lock, dequeues one item, records it as
 * currentPi and marshals it to the UI thread, where StatusInvoke sets colors, text, OK button and
 * the display timer. While an item with an OK button is shown the worker stays blocked; the OK
 * click releases it, enqueuing a null clear request when nothing else waits, and in non-static
 * mode the timer can enqueue one too. Static and AutoClean decide whether visibility and text
 * depend on elapsed time against NoneErrorDisplayTimeSeconds.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;

namespace Common.Controls
{
    public class StatusControl : UserControl
    {

        /// <summary>
        /// Worker created in StartWorker and stopped in StopWorker; it runs ThreadStatus.
        /// </summary>
        private ThreadEx thread_ShowStatus;
        /// <summary>
        /// Set on the UI thread in StatusInvoke for FATAL, ERROR and WARNING items; while it is
        /// true the worker does not dequeue, so the next item waits until the OK click clears it.
        /// </summary>
        private bool currentStatusHasOkButton = false;
        /// <summary>
        /// Item last taken from the queue by the worker, null after a clear request; the duplicate
        /// check, quit handlers, the timer and MessageDisplayed all read it.
        /// </summary>
        private ProtocolItem currentPi = null;
        private MessageListenerHelper messageListener = null;
        /// <summary>
        /// Seconds a time-controlled item stays visible; the default 0 makes MessageDisplayed
        /// return false at once for such items.
        /// </summary>
        private int noneErrorDisplayTimeSeconds = 0;

        private System.ComponentModel.IContainer components;
        private Panel panel_StatusText;
        private Label lbl_Status_Text1;
        private Label lbl_Status_Text2;
        private Button button_OK;
        private System.Windows.Forms.Timer timer_DisplayError;
        private PictureBox picCompany;

        /// <summary>
        /// When false, AddStatus still treats an item as a duplicate if it is the very same
        /// instance as currentPi, but no longer compares with isEqual.
        /// </summary>
        public bool FilterForDoubleMessages
        {
            get { return filterForDoubleMessages; }
            set { filterForDoubleMessages = value; }
        }
        private bool filterForDoubleMessages = true;



        /// <summary>
        /// Guards statusQueue, currentPi and the worker's wait; Monitor.Wait and PulseAll on it
        /// hand work from AddStatus, the OK click and the timer to the worker.
        /// </summary>
        private Object statusQueueLocker = new Object();
        /// <summary>
        /// Holds ProtocolItem entries and null entries; a null makes the worker set currentPi to
        /// null and clear the labels.
        /// </summary>
        private Queue statusQueue = new Queue();
        /// <summary>
        /// Blink phase of a FATAL item: Empty when the last item shown was not FATAL, otherwise the
        /// color used last time.
        /// </summary>
        private Color currentFatalError = Color.Empty;
        /// <summary>
        /// Start of the display period checked in MessageDisplayed; reset each time StatusInvoke
        /// starts the timer.
        /// </summary>
        private DateTime timeLastEntryDisplayed = DateTime.MinValue;
        private bool isStatic = true;
        private bool isAutoClean = true;

        private Color colorErrorTxt = Color.Red;
        private Color colorFatalTxt = Color.Black;
        private Color colorStatusTxt = Color.CornflowerBlue;
        private Color colorWarningTxt = Color.Orange;
        private Color colorAdditionalTxt = Color.Black;


        /// <summary>
        /// Starts the worker before connecting the listener, so items delivered at once are queued
        /// for a running thread. Any exception here is swallowed and the remaining steps are
        /// skipped.
        /// </summary>
        public StatusControl()
        {
            try
            {
                InitializeComponent();
                StartWorker();
                if (messageListener == null)
                { messageListener = new MessageListenerHelper(this, new ChangeMessageEventHandler(DoChangeEventHandlerControl), "StatusControl"); }


                // External Parts can addButtons to the Control so ensure that exact this Controlversion is connected.
                messageListener.SingleConnect(ProtocolCenter.protocolContainer);
                // Replaces the designer's placeholder key with the resolved text.
                button_OK.Text = Resource.GetString("IDS_OK");

            }
            catch { }
        }

        /// <summary>
        /// Disconnects the listener first so no further callbacks add items, then stops the worker.
        /// </summary>
        public void Terminate()
        {
            if (messageListener != null) { messageListener.Disconnect(); }
            StopWorker();
        }

        /// <summary>
        /// Clears the designer placeholder texts and sets the initial visibility; in design mode
        /// visibility is left unchanged.
        /// </summary>
        private void StatusControl_Load(object sender, EventArgs e)
        {
            lbl_Status_Text1.Text = "";
            lbl_Status_Text2.Text = "";
            if (SystemUtil.DesignMode(this)) //If you want see the Control in Designsmode
            {/*do nothing*/}
            else
            {
                if (isStatic)
                { this.Visible = true; }
                else
                { this.Visible = MessageDisplayed(); }
            }
        }

        /// <summary>
        /// Method is a Callback and is transmitting the Messages of the MessageContainer to your Control.
        /// </summary>
        /// <param name="message"></param>
        public void DoChangeEventHandlerControl(ChangeMessage message)
        {
            // Only AddElement messages carrying a ProtocolItem whose loggingType has the DISPLAY
            // bit set reach AddStatus; the mask test lets other flag bits be combined with it.
            if (message.type == TypeMessage.AddElement && message.element != null)
            {
                ProtocolItem pi = message.element as ProtocolItem;
                if (pi != null && (pi.loggingType & LogbookTypes.Logging.DISPLAY) == LogbookTypes.Logging.DISPLAY)
                {
                    AddStatus(pi);
                }
            }
        }

        /// <summary>
        /// Defines, how long a message without Ok button (not FATAL) is shown.
        /// </summary>
        public int NoneErrorDisplayTimeSeconds
        {
            // Write-only; read by StatusInvoke when deciding whether to start the timer and by
            // MessageDisplayed.
            set { noneErrorDisplayTimeSeconds = value; }
        }


        /// <summary>
        /// true, if any status change should let the control become visible,
        /// false, if visibility depends on IDS_OK button and whether a none error message needs display
        /// </summary>
        public bool Static
        {
            get { return isStatic; }
            set { isStatic = value; }
        }

        /// <summary>
        /// true, if none error and none IDS_OK status is display-time controlled and removed
        /// false, if none error status is not auto-deleted
        /// </summary>
        public bool AutoClean
        {
            get { return isAutoClean; }
            set { isAutoClean = value; }
        }

        /// <summary>
        /// Add Status
        /// </summary>
        /// <param name="parPi"></param>
        public void AddStatus(ProtocolItem parPi)
        {
            // Runs under the lock so the duplicate check sees a consistent queue and currentPi. An
            // item is a duplicate if it is the same instance as currentPi or, with filtering on,
            // isEqual to currentPi or to any queued item.
            try
            {
                lock (statusQueueLocker)
                {
                    bool isEqual = parPi == currentPi;
                    if (!isEqual && parPi != null && filterForDoubleMessages)
                    {
                        isEqual = parPi.isEqual(currentPi);
                        if (!isEqual)
                        {
                            foreach (ProtocolItem pi in statusQueue)
                            {
                                if (parPi.isEqual(pi))
                                { isEqual = true; break; }
                            }
                        }
                    }
                    if (!isEqual)
                    {
                        // Only these five categories are queued; items of any other category are
                        // dropped silently. PulseAll wakes the worker, which keeps waiting if an
                        // OK-button item is shown.
                        switch (parPi.protocolType)
                        {
                            case LogbookTypes.RaiseCategory.INFO:
                            case LogbookTypes.RaiseCategory.WARNING:
                            case LogbookTypes.RaiseCategory.LIGHT_WARNING:
                            case LogbookTypes.RaiseCategory.ERROR:
                            case LogbookTypes.RaiseCategory.FATAL:
                                statusQueue.Enqueue(parPi);
                                Monitor.PulseAll(statusQueueLocker);
                                break;
                            default:
                                break;
                        }
                    }
                    else
                    {
                        // Quit Notification
                        if (currentPi != null)
                        {
                            // A duplicate is not queued, but its quit handlers join currentPi's
                            // list, whichever item it matched, so they run when OK is clicked for
                            // the shown item. If currentPi has no list it takes the duplicate's
                            // list instance.
                            if (currentPi.quitNotifications != null)
                            {
                                if (parPi.quitNotifications != null)
                                { currentPi.quitNotifications.AddRange(parPi.quitNotifications); }
                            }
                            else
                            { currentPi.quitNotifications = parPi.quitNotifications; }
                        }
                    }
                }
            }
            catch { }
        }



        /// <summary>
        /// The color properties only store the value; labels take it in StatusInvoke, so a change
        /// shows with the next item displayed.
        /// </summary>
        public Color ColorErrorTxt
        {
            get { return this.colorErrorTxt; }
            set
            {
                this.colorErrorTxt = value;
                this.Invalidate();
            }
        }
        public Color ColorFatalTxt
        {
            get { return this.colorFatalTxt; }
            set
            {
                this.colorFatalTxt = value;
                this.Invalidate();
            }
        }
        public Color ColorStatusTxt
        {
            get { return this.colorStatusTxt; }
            set
            {
                this.colorStatusTxt = value;
                this.Invalidate();
            }
        }
        public Color ColorWarningTxt
        {
            get { return this.colorWarningTxt; }
            set
            {
                this.colorWarningTxt = value;
                this.Invalidate();
            }
        }
        public Color ColorAdditionalTxt
        {
            get { return this.colorAdditionalTxt; }
            set
            {
                this.colorAdditionalTxt = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Image shown at the right edge; AddUserControl places extra controls to its left.
        /// </summary>
        public Bitmap Picture { set { picCompany.Image = value; this.Invalidate();} }
            
        /// <summary>
        /// Called from the constructor; the ref lets ThreadEx assign the field before the thread is
        /// named.
        /// </summary>
        private void StartWorker()
        {
            ThreadEx.StartThread(ref thread_ShowStatus, new ThreadEx.ThreadStartEx(ThreadStatus));
            thread_ShowStatus.Name = "Status Control";
        }

        private void StopWorker()
        {
            ThreadEx.StopThread(ref thread_ShowStatus, statusQueueLocker);
        }


        /// <summary>
        /// Handles at most one item per call: waits until an item is queued and no OK-button item
        /// is shown, or until termination is requested. Dequeue and currentPi update happen under
        /// the lock; display happens outside it.
        /// </summary>
        private void ThreadStatus(Object sender)
        {
            try
            {
                ThreadEx tex = (ThreadEx)sender;
                ProtocolItem nextStatusProtocolItem = null;

                lock (statusQueueLocker)
                {
                    // The loop rechecks after each wake-up because PulseAll fires on every add,
                    // click and tick while the condition may still hold.
                    while ((statusQueue.Count == 0 || currentStatusHasOkButton) && !tex.Terminate)
                    { Monitor.Wait(statusQueueLocker); }

                    if (statusQueue.Count > 0)
                    {
                        nextStatusProtocolItem = (ProtocolItem)statusQueue.Dequeue();
                        this.currentPi = nextStatusProtocolItem;
                    }
                }
                // On termination an item already dequeued is not shown.
                if (!tex.Terminate)
                {
                    ShowStatus(nextStatusProtocolItem);
                }
            }
            catch { }
        }



        /// <summary>
        /// Invoke is synchronous, so the worker blocks until StatusInvoke has finished on the UI
        /// thread; calls already on the UI thread, such as from the timer, run directly.
        /// </summary>
        private void ShowStatus(ProtocolItem parProtocolItem)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    TypeProtocolItemInvoke em = new TypeProtocolItemInvoke(StatusInvoke);
                    this.Invoke(em, parProtocolItem);
                }
                else
                { StatusInvoke(parProtocolItem); }
            }
            catch { }
        }


        /// <summary>
        /// Signature used to marshal StatusInvoke through Control.Invoke.
        /// </summary>
        private delegate void TypeProtocolItemInvoke(ProtocolItem parPi);


        /// <summary>
        /// Applies one item to the labels, button and timer, or clears the display for a null item.
        /// </summary>
        private void StatusInvoke(ProtocolItem parPi)
        {
            try
            {
                bool isMessage = false;
                if (parPi != null)
                {
                    // Only FATAL, ERROR and WARNING need acknowledgment; INFO and LIGHT_WARNING do
                    // not, so they never block the worker.
                    this.currentStatusHasOkButton = parPi.protocolType == LogbookTypes.RaiseCategory.FATAL
                                                    || parPi.protocolType == LogbookTypes.RaiseCategory.ERROR
                                                    || parPi.protocolType == LogbookTypes.RaiseCategory.WARNING;
                    button_OK.Visible = currentStatusHasOkButton;
                    // Stopped first so each item starts its own display period below.
                    timer_DisplayError.Stop();
                    switch (parPi.protocolType)
                    {
                        case LogbookTypes.RaiseCategory.INFO:
                            lbl_Status_Text1.ForeColor = colorStatusTxt;
                            currentFatalError = Color.Empty;
                            break;
                        case LogbookTypes.RaiseCategory.FATAL:
                            // FATAL alternates colors on each display: Empty goes to the error
                            // color, then to the fatal color, then back. In non-static mode the
                            // timer re-shows a FATAL item on every tick, so with the 10 s interval
                            // its color flips every 10 seconds.
                            if (currentFatalError == Color.Empty || currentFatalError == colorFatalTxt)
                            { currentFatalError = colorErrorTxt; }
                            else
                            { currentFatalError = colorFatalTxt; }
                            lbl_Status_Text1.ForeColor = currentFatalError;
                            break;
                        case LogbookTypes.RaiseCategory.ERROR:
                            lbl_Status_Text1.ForeColor = colorErrorTxt;
                            currentFatalError = Color.Empty;
                            break;
                        case LogbookTypes.RaiseCategory.LIGHT_WARNING:
                            lbl_Status_Text1.ForeColor = Color.Orange;
                            currentFatalError = Color.Empty;
                            break;
                        case LogbookTypes.RaiseCategory.WARNING:
                            lbl_Status_Text1.ForeColor = Color.Orange;
                            currentFatalError = Color.Empty;
                            break;
                        default:
                            lbl_Status_Text1.ForeColor = Color.RosyBrown;
                            currentFatalError = Color.Empty;
                            break;
                    }
                    if (parPi.text != null)
                    {
                        // Text fields are resource keys; Resource.GetString resolves them before
                        // display.
                        String txt = Resource.GetString(parPi.text);
                        lbl_Status_Text1.Text = txt;
                        isMessage = true;
                    }
                    else
                    { lbl_Status_Text1.Text = String.Empty; }
                    if (parPi.textAdditional != null)
                    {
                        lbl_Status_Text2.ForeColor = colorAdditionalTxt;
                        String txt = Resource.GetString(parPi.textAdditional);
                        lbl_Status_Text2.Text = txt;
                        isMessage = true;
                    }
                    else
                    { lbl_Status_Text2.Text = String.Empty; }
                    // The timer starts when there is text and either the item is time-controlled
                    // in non-static mode or it is FATAL; with NoneErrorDisplayTimeSeconds below 0
                    // only FATAL starts it here.
                    if (isMessage && ((!isStatic && !currentStatusHasOkButton && noneErrorDisplayTimeSeconds >= 0) || parPi.protocolType == LogbookTypes.RaiseCategory.FATAL))
                    {
                        timeLastEntryDisplayed = DateTime.Now;
                        timer_DisplayError.Start();
                    }
                    if (isAutoClean)
                    {
                        // With AutoClean, INFO text also starts the timer, which is the path that
                        // clears it in static mode.
                        if (isMessage && parPi.protocolType == LogbookTypes.RaiseCategory.INFO)
                        {
                            timeLastEntryDisplayed = DateTime.Now;
                            timer_DisplayError.Start();
                        }
                    }
                }
                else
                {//Clear display
                    lbl_Status_Text1.Text = "";
                    lbl_Status_Text2.Text = "";
                    button_OK.Visible = false;
                    // Resets the blink phase so a later FATAL starts with the error color.
                    currentFatalError = Color.Empty;
                }

                if (isStatic)//Status is static -> always show
                {
                    this.Visible = true;
                }
                else
                { this.Visible = MessageDisplayed(); }
            }
            catch { }
        }


        /// <summary>
        /// Returns true unless the item is time-controlled (non-static or AutoClean, without OK
        /// button). Then it is true only while the elapsed time is under
        /// NoneErrorDisplayTimeSeconds; with 0 it is false at once.
        /// </summary>
        private bool MessageDisplayed()
        {
            // Example: with 30 seconds and the 10 s tick, the ticks at about 10 and 20 seconds
            // return true, and the first tick at which 30 seconds have elapsed returns false.
            bool visible = true;
            try
            {
                if ((!isStatic || isAutoClean) && !currentStatusHasOkButton)
                {
                    visible = false;
                    // A null currentPi, after a clear request, counts as nothing to show.
                    if (currentPi != null && noneErrorDisplayTimeSeconds > 0)
                    {
                        visible = (DateTime.Now - timeLastEntryDisplayed).TotalSeconds < noneErrorDisplayTimeSeconds;
                    }
                }
            }
            catch { }
            return visible;
        }


        /// <summary>
        /// Callback for Quit notification
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_OK_Click(object sender, EventArgs e)
        {
            try
            {
                // Runs before the handlers and outside the lock.
                ProtocolCenter.ClearDoubleMessageFilter();
                lock (statusQueueLocker)
                {
                    if (currentPi != null && currentPi.quitNotifications != null)
                    {
                        // Handlers run on the UI thread while the lock is held; Monitor is
                        // reentrant, so a handler calling AddStatus on this thread does not
                        // deadlock, but the worker waits until every handler returns.
                        foreach (EventHandler quit in currentPi.quitNotifications)
                        { quit(currentPi, new EventArgs()); }
                    }
                    if (statusQueue.Count == 0)
                    { statusQueue.Enqueue(null); } //To display the OK Button status again
                    // Clearing the flag and pulsing ends the worker's wait: it takes either the
                    // next queued item or the null that clears the acknowledged one.
                    currentStatusHasOkButton = false;
                    Monitor.PulseAll(statusQueueLocker);
                }
            }
            catch { }
        }


        private void timer_DisplayError_Tick(object sender, EventArgs e)
        {/*Not set in static mode, except for FATAL, which should not go!*/
            try
            {
                // In non-static mode a FATAL item is redrawn on each tick, flipping its color, and
                // an expired time-controlled item is followed by a null clear request for the
                // worker. ShowStatus runs directly here since ticks arrive on the UI thread.
                if (!isStatic)
                {
                    lock (statusQueueLocker)
                    {
                        if (currentPi != null)
                        {
                            if (currentPi.protocolType == LogbookTypes.RaiseCategory.FATAL)
                            { ShowStatus(currentPi); }
                            else if (!MessageDisplayed())
                            {
                                statusQueue.Enqueue(null); //To display the OK Button status again
                                Monitor.PulseAll(statusQueueLocker);
                            }
                        }
                    }
                }
                // AutoClean clears the labels and stops the timer without touching the queue or
                // currentPi; with the default 0 seconds this happens on the first tick, about 10
                // seconds after an INFO item is shown.
                if (isAutoClean)
                {
                    if (!MessageDisplayed())
                    {
                        lbl_Status_Text1.Text = String.Empty;
                        lbl_Status_Text2.Text = String.Empty;
                        timer_DisplayError.Stop();
                    }
                }
            }
            catch { }
        }


        /// <summary>
        /// Add Usercontrol instead Logo
        /// </summary>
        /// <param name="parUserControl"></param>
        public void AddUserControl(Control parUserControl)
        {
            // Example: with the logo at X 620 and a control 100 pixels wide, the control goes to X
            // 514, 6 pixels left of the logo; the top-right anchor keeps that gap when this
            // control is resized. A null argument is ignored.
            if (parUserControl != null)
            {
                parUserControl.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                int x = picCompany.Location.X - parUserControl.Width - 6;
                Point p = new Point(x, 0);
                parUserControl.Location = p;
                parUserControl.TabIndex = 4;
                panel_StatusText.Controls.Add(parUserControl);
            }
        }

        /// <summary>
        /// Disposes the designer container, which owns the timer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: OK button docked left at 48 by 48, text panel filling the rest with the
        /// logo anchored right. The timer interval of 10000 ms sets the granularity of every
        /// display-time check and of FATAL blinking.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel_StatusText = new Panel();
            this.picCompany = new PictureBox();
            this.lbl_Status_Text1 = new Label();
            this.lbl_Status_Text2 = new Label();
            this.button_OK = new Button();
            this.timer_DisplayError = new System.Windows.Forms.Timer(this.components);
            this.panel_StatusText.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCompany)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_StatusText
            // 
            this.panel_StatusText.Controls.Add(this.picCompany);
            this.panel_StatusText.Controls.Add(this.lbl_Status_Text1);
            this.panel_StatusText.Controls.Add(this.lbl_Status_Text2);
            this.panel_StatusText.Dock = DockStyle.Fill;
            this.panel_StatusText.Location = new Point(48, 0);
            this.panel_StatusText.Name = "panel_StatusText";
            this.panel_StatusText.Size = new Size(820, 48);
            this.panel_StatusText.TabIndex = 7;
            // 
            // picCompany
            // 
            this.picCompany.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.picCompany.BackColor = Color.Transparent;
            this.picCompany.Location = new Point(620, 0);
            this.picCompany.Name = "picCompany";
            this.picCompany.Size = new Size(185, 48);
            this.picCompany.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picCompany.TabIndex = 7;
            this.picCompany.TabStop = false;
            // 
            // lbl_Status_Text1
            // 
            this.lbl_Status_Text1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lbl_Status_Text1.AutoSize = true;
            this.lbl_Status_Text1.Font = new Font("Arial Black", 14F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Status_Text1.ForeColor = Color.CornflowerBlue;
            this.lbl_Status_Text1.Location = new Point(3, 0);
            this.lbl_Status_Text1.Name = "lbl_Status_Text1";
            this.lbl_Status_Text1.Size = new Size(252, 27);
            this.lbl_Status_Text1.TabIndex = 1;
            this.lbl_Status_Text1.Text = "Status / Warning / Error";
            // 
            // lbl_Status_Text2
            // 
            this.lbl_Status_Text2.AutoSize = true;
            this.lbl_Status_Text2.ForeColor = Color.Black;
            this.lbl_Status_Text2.Location = new Point(5, 32);
            this.lbl_Status_Text2.Name = "lbl_Status_Text2";
            this.lbl_Status_Text2.Size = new Size(73, 13);
            this.lbl_Status_Text2.TabIndex = 3;
            this.lbl_Status_Text2.Text = "Additional text";
            // 
            // button_OK
            // 
            this.button_OK.Dock = DockStyle.Left;
            this.button_OK.Location = new Point(0, 0);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new Size(48, 48);
            this.button_OK.TabIndex = 6;
            this.button_OK.Text = "IDS_OK";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Visible = false;
            this.button_OK.Click += new EventHandler(this.button_OK_Click);
            // 
            // timer_DisplayError
            // 
            this.timer_DisplayError.Interval = 10000;
            this.timer_DisplayError.Tick += new EventHandler(this.timer_DisplayError_Tick);
            // 
            // StatusControl
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = SystemColors.Control;
            this.Controls.Add(this.panel_StatusText);
            this.Controls.Add(this.button_OK);
            this.Name = "StatusControl";
            this.Size = new Size(868, 48);
            this.Load += new EventHandler(this.StatusControl_Load);
            this.panel_StatusText.ResumeLayout(false);
            this.panel_StatusText.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCompany)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
