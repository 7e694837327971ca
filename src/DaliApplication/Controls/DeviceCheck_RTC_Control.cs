/*
 * Shows and drives a DALI unit's real-time clock and its demo speed, which is normal, one minute
 * per second or ten minutes per second. The mode is read from the device in one of two ways.
 * Classic units use an adapter option query. IoT boards use a Professional_2P call that also
 * returns the clock time. A classic mode reply sets the radio buttons and schedules a one-shot 50
 * ms timer, which then reads the clock. Between device reads, the one-second WinForms timer
 * advances a local copy of the time by the step of the current mode. Replies that arrive off the
 * UI thread are marshalled to it before the labels are updated.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CytaVik.Professional;

namespace DaliApplication.Controls
{
    public partial class DeviceCheck_RTC_Control : UserControl
    {
        /// <summary>
        /// InQuery marks a classic mode query that has been sent but not yet answered. Unknown is
        /// the start value and also the result when a reply cannot be parsed.
        /// </summary>
        enum TypeRtcState
        {
            Unknown, InQuery, Normal, Fast_1min, Fast_10min
        }

        /// <summary>
        /// Option number used to build the query and set requests for the demo mode and to extract
        /// the value from the reply.
        /// </summary>
        private const byte ParameterOptionRtcDemoMode = 18;
        /// <summary>
        /// The three mode bytes map to Normal, Fast_1min and Fast_10min in both directions, both
        /// when sending and when parsing replies.
        /// </summary>
        private const byte RtcDemoModeNormal = 0;
        private const byte RtcDemoMode1Min = 1;
        private const byte RtcDemoMode10Min = 2;

        /// <summary>
        /// Decides which radio button is shown, how far each tick advances the clock and whether a
        /// clock read follows a mode reply.
        /// </summary>
        TypeRtcState actualState = TypeRtcState.Unknown;
        private AppApplication application = null;

        private DaliCommunication.DaliUnit_BaseExtended daliUnit = null;
        /// <summary>
        /// Used to read the clock on classic units; the reply arrives in DlgClockResult.
        /// </summary>
        private DaliCommunication.RtcClockData rtc = new DaliCommunication.RtcClockData();

        private AppInput selectAppInput = null;

        /// <summary>
        /// Local copy of the device clock. It is replaced by each device reply and advanced between
        /// replies by timer_TimeControls_Tick.
        /// </summary>
        private System.DateTime actualTime = DateTime.MinValue;
        /// <summary>
        /// One-shot timer created after each classic mode reply. It fires once after 50 ms and then
        /// disposes itself.
        /// </summary>
        private System.Threading.Timer updateTimer = null;

        

        public Common.MessageListenerHelper messageListenerHelper_DaliUnit = null;
        private Common.StringContainer messageFilterList_DaliUnit = null;

        private int tryCheck = 0;
        
        /// <summary>
        /// When set, QueryState and QueryClock send nothing. ChangeState and StartTimeSimulation do
        /// not check this flag.
        /// </summary>
        private bool flagSilenceMode = false;
 
//--- Initial -------------------------------------------

        public DeviceCheck_RTC_Control()
        {
            InitializeComponent();
        }
        //---------------------------------------------------

        private void DeviceCheck_RTC_Control_Load(object sender, EventArgs e)
        {
            Label_Device.Text = Common.Resource.GetString("IDS_L_RtcTime")+":";
            groupBox_Speed.Text = Common.Resource.GetString("IDS_L_Speed");
            radioButton_Normal.Text = Common.Resource.GetString("IDS_V_Normal");
            radioButton_1m1s.Text = Common.Resource.GetString("IDS_L_Speed_1m1s");
            radioButton_10m1s.Text = Common.Resource.GetString("IDS_L_Speed_10m1s");
        }
        //---------------------------------------------------
        public void SetApplication(AppApplication parApplication)
        {
            if (application != parApplication)
            {
                application = parApplication;
                // Resetting to Unknown makes the next tick query the mode again.
                actualState = TypeRtcState.Unknown;
            }
        }
        //----------------------------------------------------------
        //--- Update Device State from Unit---------------------
        public void UpdateRtcTime()
        {
            QueryState();
        }

        //----------------------------------------------------------
        //--- Silence Mode Management----------------
        public void SetSilenceMode(bool parFlagSilenceMode)
        {
            this.flagSilenceMode = parFlagSilenceMode;
        }
        //----------------------------------------------------------
        //--- Selection Management Object ------------------------

        public void SetDaliUnit(DaliCommunication.DaliUnit_BaseExtended parDaliUnit)
        {
            if (daliUnit != parDaliUnit)
            {
                // The child control is handed the new unit, even null, before this control
                // switches over.
                deviceCheck_StateBralatixVariable_Control.SetDaliUnit(parDaliUnit);

                daliUnit = parDaliUnit;
                // Runs before the listener is connected. It sends nothing if the unit is null,
                // offline or silenced.
                QueryState();
                if (daliUnit != null)
                {
                        if (messageListenerHelper_DaliUnit == null)
                        {
                            messageFilterList_DaliUnit = new Common.StringContainer();
                            messageFilterList_DaliUnit.Add("isOnline");

                            messageListenerHelper_DaliUnit = new Common.MessageListenerHelper(this, new Common.ChangeMessageEventHandler(DoChangeMessageEventHandler_DaliUnit), "DeviceCheck_RTC");
                        }
                        messageListenerHelper_DaliUnit.SingleConnect(daliUnit);
                }
                else
                {
                    messageListenerHelper_DaliUnit.Disconnect();
                }
            }
        }
        //----------------------------------------------------------
        public void DoChangeMessageEventHandler_DaliUnit(Common.ChangeMessage message)
        {
            if (message.type == Common.TypeMessage.ChangeValue)
            {
                // When the unit comes back online, the mode is queried again, but only while the
                // simulation timer is running.
                if (message.name == "isOnline" && daliUnit!=null && daliUnit.IsOnline()==true)
                {
                    if (timer_TimeControls.Enabled == true)
                    {
                       QueryState();
                    }
                }
            }
        }
        //----------------------------------------------------------
        public void SetSelection(AppInput parAppInput)
        {
            if (selectAppInput != parAppInput)
            {
                selectAppInput = parAppInput;
                if (selectAppInput != null)
                {
                    // A null selection calls the parameterless SetData instead of passing the
                    // application and input.
                    deviceCheck_StateBralatixVariable_Control.SetData(application, selectAppInput);
                }
                else
                {
                    deviceCheck_StateBralatixVariable_Control.SetData();
                }
        }
        }
        //--------------------------------------------------
        private void radioButton_Speed_Click(object sender, EventArgs e)
        {
            // Radio buttons leave one checked, so the last matching check picks the state.
            // actualState itself is not changed here; the device reply updates it.
            TypeRtcState state = TypeRtcState.Unknown;
            if (radioButton_Normal.Checked == true)
            {
                state = TypeRtcState.Normal;
            }
            if (radioButton_1m1s.Checked == true)
            {
                state = TypeRtcState.Fast_1min;
            }
            if (radioButton_10m1s.Checked == true)
            {
                state = TypeRtcState.Fast_10min;
            }
            ChangeState(state);
        }
        //--------------------------------------------------
        private delegate void TypeDlgUpdateSpeedSelector();
        /// <summary>
        /// Device replies come through callbacks that may run off the UI thread, such as the
        /// thread-pool timer path; Invoke runs the update on the control's thread and waits for it.
        /// </summary>
        private void UpdateSpeedSelector()
        {
            if (this.InvokeRequired)
            {
                TypeDlgUpdateSpeedSelector dlg = new TypeDlgUpdateSpeedSelector(DlgUpdateSpeedSelector);
                this.Invoke(dlg);
            }
            else
            {
                DlgUpdateSpeedSelector();
            }
        }
        //--------------------------------------------------
        private void DlgUpdateSpeedSelector()
        {
            // default
            labelControl_Error.Visible = false;
            // The default branch covers Unknown and InQuery: the selector falls back to Normal and
            // the error label shows "Invalid State".
            switch (actualState)
            {
                case TypeRtcState.Normal:
                    radioButton_Normal.Checked = true;
                    break;
                case TypeRtcState.Fast_1min:
                    radioButton_1m1s.Checked = true;
                    break;
                case TypeRtcState.Fast_10min:
                    radioButton_10m1s.Checked = true;
                    break;
                default:
                    radioButton_Normal.Checked = true;
                    labelControl_Error.Text = "Invalid State";
                    labelControl_Error.Visible = true;
                    break;
            }
        }

        //----------------------------------------------------------
        //--- Query Current Device Data ------------------------
        private void QueryState()
        {
            // IoT boards and classic units use different query paths; both need an online,
            // non-silenced unit.
            if (daliUnit != null && daliUnit.IsOnline() == true && flagSilenceMode == false)
            {
                if (daliUnit.IotBoard == true)
                {
                    QueryStateIoT();
                }
                else
                {
                    QueryStateClassic();
                }
            }
        }
        //----------------------------------------------------------
        private void QueryClock()
        {
            if (daliUnit != null && daliUnit.IsOnline() == true && flagSilenceMode == false)
            {
                // IoT boards reuse the mode query, because its reply carries the clock time as
                // well.
                if (daliUnit.IotBoard == true)
                {
                    QueryStateIoT();
                }
                else
                {
                    rtc.QueryClock(this.daliUnit, new DaliCommunication.RtcClockData.ClockResultEventHandler(DlgClockResult));
                }
            }
        }
        //------------------------------------------------------------------
        private void QueryStateClassic()
        {
            byte[] optionData = DaliCommunication.Adapter.Adapter_Base.HelperQueryParameterOption(ParameterOptionRtcDemoMode);
            daliUnit.adapter.OptionSend(optionData, new DaliCommunication.Adapter.DlgSetOptionData(DlgClockQueryResult), null);
            // Set after sending the query. If the reply holds none of the three mode bytes, the
            // state stays InQuery.
            actualState = TypeRtcState.InQuery;
        }
        //------------------------------------------------------------------
        private void ChangeState(TypeRtcState parState)
        {
            // Only the three concrete modes are sent; Unknown and InQuery return without
            // contacting the device.
            byte data = 0;
            switch (parState)
            {
                case TypeRtcState.Normal:
                    data = RtcDemoModeNormal;
                    break;
                case TypeRtcState.Fast_1min:
                    data = RtcDemoMode1Min;
                    break;
                case TypeRtcState.Fast_10min:
                    data = RtcDemoMode10Min;
                    break;
                default:
                    return;
            }
            if (daliUnit != null && daliUnit.IsOnline()==true)
            {
                if (daliUnit.IotBoard == true)
                {
                    CytaVik.Professional.DaliUnit_Professional_2P daliUnit_Professional_2P = daliUnit as CytaVik.Professional.DaliUnit_Professional_2P;
                    if (daliUnit_Professional_2P != null)
                    {
                        daliUnit_Professional_2P.SetRtcDemoMode(data, DlgRtcDemoModeResult);
                    }
                }
                else
                {
                    byte[] parameterData = { data };
                    byte[] optionData = DaliCommunication.Adapter.Adapter_Base.HelperSetParameterOption(ParameterOptionRtcDemoMode, parameterData);
                    // The set reply is parsed by the same handler as a query reply, so the
                    // confirmed mode updates actualState.
                    daliUnit.adapter.OptionSend(optionData, new DaliCommunication.Adapter.DlgSetOptionData(DlgClockQueryResult), null);
                }
            }
        }
        //------------------------------------------------------------------
        private void DlgClockQueryResult(byte[] data, object tag)
        {
            // A null parse result sets the state to Unknown. An unmatched byte leaves the previous
            // state unchanged.
            Byte[] resultData = DaliCommunication.Adapter.Adapter_Base.HelperGetParameterOption(ParameterOptionRtcDemoMode, data);
            if (resultData != null)
            {
                switch (resultData[0])
                {
                    case RtcDemoModeNormal:
                        actualState = TypeRtcState.Normal;
                        break;
                    case RtcDemoMode1Min:
                        actualState = TypeRtcState.Fast_1min;
                        break;
                    case RtcDemoMode10Min:
                        actualState = TypeRtcState.Fast_10min;
                        break;
                    default:
                        break;
                }
            }
            else
            {
                actualState = TypeRtcState.Unknown;
            }
            UpdateSpeedSelector();
            // Any pending one-shot timer is disposed first, so back-to-back replies lead to one
            // clock read instead of several.
            if (updateTimer != null)
            {
                updateTimer.Dispose();
                updateTimer = null;
            }
            updateTimer = new System.Threading.Timer(new System.Threading.TimerCallback(DlgUpdateTimer), null, 50, System.Threading.Timeout.Infinite);
        }
        //------------------------------------------------
        public void DlgUpdateTimer(object state)
        {
            // Runs on a thread-pool thread and disposes its own timer. Only a known mode leads to
            // a clock read; Unknown and InQuery stop here.
            if (updateTimer != null)
            {
                updateTimer.Dispose();
                updateTimer = null;
            }
            switch (actualState)
            {
                case TypeRtcState.Normal:
                    QueryClock();
                    break;
                case TypeRtcState.Fast_1min:
                    QueryClock();
                    break;
                case TypeRtcState.Fast_10min:
                    QueryClock();
                    break;
                default:
                    break;

            }
        }
        //----------------------------------------------------------
        private void QueryStateIoT()
        {
            CytaVik.Professional.DaliUnit_Professional_2P daliUnit_Professional_2P = daliUnit as CytaVik.Professional.DaliUnit_Professional_2P;
            if (daliUnit_Professional_2P != null)
            {
                daliUnit_Professional_2P.QueryRtcDemoMode(DlgRtcDemoModeResult);
            }
        }
        //----------------------------------------------------------
        private void DlgRtcDemoModeResult(byte parDemoMode, System.DateTime parActualTime, bool parDaylightSavingTime)
        {
            // The old value is kept so the selector is rewritten only when the reported mode
            // actually differs.
            TypeRtcState oldActualState = actualState;
            actualTime = parActualTime;
            // A mode byte outside the three known values leaves actualState unchanged, while the
            // time is still taken.
            switch (parDemoMode)
            {
                case RtcDemoModeNormal:
                    actualState = TypeRtcState.Normal;
                    break;
                case RtcDemoMode1Min:
                    actualState = TypeRtcState.Fast_1min;
                    break;
                case RtcDemoMode10Min:
                    actualState = TypeRtcState.Fast_10min;
                    break;
            }
            // Any exception from adjusting or displaying the time is caught and dropped, so a
            // failed update leaves the labels as they were.
            try
            {
                if (parDaylightSavingTime == true)
                {
                    // When daylight saving is reported, one hour is added to the device time
                    // before it is shown.
                    actualTime = actualTime.AddHours(1);
                }
                ActualTimeOut();
                if (oldActualState != actualState)
                {
                        UpdateSpeedSelector();
                }
            }
            catch
            {
            }
        }

        //------------------------------------------------------------------
        public void StartTimeSimulation()
        {
            // Expects a unit to be set, because daliUnit is used without a null check. Unlike
            // QueryClock, it ignores the online state and silence mode.
            if (daliUnit.IotBoard == true)
            {
                CytaVik.Professional.DaliUnit_Professional_2P daliUnit_Professional_2P = daliUnit as CytaVik.Professional.DaliUnit_Professional_2P;
                if (daliUnit_Professional_2P != null)
                {
                    daliUnit_Professional_2P.QueryRtcDemoMode( DlgRtcDemoModeResult);
                }
            }
            else
            {
                rtc.QueryClock(this.daliUnit, new DaliCommunication.RtcClockData.ClockResultEventHandler(DlgClockResult));
            }
            // Enabled after the first read is requested; the designer sets ticks to 1000 ms, so
            // the local clock then advances once per second.
            timer_TimeControls.Enabled = true;
        }
        //------------------------------------------------------------------
        public void StopTimeSimulation()
        {
            // Ticking stops, and the labels keep their last text.
            timer_TimeControls.Enabled = false;
        }
        //------------------------------------------------------------------
        private void timer_TimeControls_Tick(object sender, EventArgs e)
        {
            // When the unit is not online, the clock and date labels are cleared instead of
            // advanced.
            if (daliUnit != null && daliUnit.IsOnline() == true)
            {
                int actualhour=0;
                switch (actualState)
                {
                    case TypeRtcState.Normal:
                        actualTime = actualTime.AddSeconds(1);
                        break;
                    case TypeRtcState.Fast_1min:
                        // One minute per one-second tick, which matches the "1 min in 1 s" option.
                        actualTime = actualTime.AddMinutes(1);
                        break;
                    case TypeRtcState.Fast_10min:
                         // Crossing an hour triggers a device read to resynchronize. Example:
                         // 13:55 plus 10 minutes gives 14:05; the hour changes from 13 to 14, so
                         // QueryClock runs.
                         actualhour = actualTime.Hour;
                        actualTime = actualTime.AddMinutes(10);
                        if (actualhour != actualTime.Hour)
                        {
                            QueryClock();
                        }
                        break;
                    case TypeRtcState.Unknown:
                        // While tryCheck is zero, each tick in the Unknown state sends a new mode
                        // query.
                        if (tryCheck == 0)
                        {
                           QueryState();
                        }
                        else
                        { 
                            tryCheck++;
                            if (tryCheck >= 10)
                            {
                               tryCheck = 0;
                            }
                        }
                        break; 
                    default:
                        break;
                }
                // Shows the advanced time on every online tick, whatever the state.
                ActualTimeOut();
 
            }
            else
            {
            this.labelControl_Clock.Text = string.Empty; 
                this.labelControl_Date.Text = string.Empty; 
            }
        }
        //------------------------------------------------------------------
        private void DlgClockResult(bool parOk, System.DateTime parDateTime)
        {
            // A failed clock read is ignored, and the locally advanced time stays on display.
            if (parOk == true)
            {
                actualTime = parDateTime;
                ActualTimeOut();
            }
        }
        //------------------------------------------------------------------
        private delegate void TypeDlgActualTimeOut();
        private void ActualTimeOut()
        {
  
            // Called from device callbacks as well as UI events, so it marshals to the control's
            // thread when needed.
            if (this.InvokeRequired == true)
            {
                TypeDlgActualTimeOut dlg = new TypeDlgActualTimeOut(DlgActualTimeOut);
                this.Invoke(dlg);
            }
            else
            {
                DlgActualTimeOut();
            }
        }
        //------------------------------------------------------------------
        private void DlgActualTimeOut()
        {
            // Uses the current culture's short time format; the date label below uses the
            // culture's short date format.
            string time = actualTime.ToShortTimeString();

            // The day is shown as a localized short weekday name followed by the time.
            string day = "?";
            switch (actualTime.DayOfWeek)
            {
                case System.DayOfWeek.Monday:
                    day = Common.Resource.GetString("IDS_MondayShort");
                    break;
                case System.DayOfWeek.Tuesday:
                    day = Common.Resource.GetString("IDS_TuesdayShort");
                    break;
                case System.DayOfWeek.Wednesday:
                    day = Common.Resource.GetString("IDS_WednesdayShort");
                    break;
                case System.DayOfWeek.Thursday:
                    day = Common.Resource.GetString("IDS_ThursdayShort");
                    break;
                case System.DayOfWeek.Friday:
                    day = Common.Resource.GetString("IDS_FridayShort");
                    break;
                case System.DayOfWeek.Saturday:
                    day = Common.Resource.GetString("IDS_SaturdayShort");
                    break;
                case System.DayOfWeek.Sunday:
                    day = Common.Resource.GetString("IDS_SundayShort");
                    break;
            }
            labelControl_Clock.Text = day + " " + time;

            labelControl_Date.Text = actualTime.ToShortDateString();
        }

    }
}
