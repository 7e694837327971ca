/*
 * A WinForms control that queries the state of Bralatix variables for one selected input, action
 * or output of an application and prints the answer with the time. A SetData overload selects the
 * item, keeps it only if it reports BralatixStateSupported, shows or hides the control, and
 * enables the button only when CheckForValidData passes. Clicking the button gets a helper from
 * the selected item and starts QueryVariables. Text messages from the unit given to SetDaliUnit
 * are passed to that helper through SetReply. When the helper finishes, it calls DlgShowResult,
 * which has the same item format the result and then drops the helper.
 */
using Common;
using DaliCommunication;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace DaliApplication.Controls
{
    public class DeviceCheck_StateBralatixVariable_Control : UserControl
    {
        /// <summary>
        /// Unit whose OnReceiveTextMessage event is subscribed, kept so the handler can be detached
        /// when another unit is set.
        /// </summary>
        private DaliUnit_Base daliUnit;
        /// <summary>
        /// One delegate instance reused for += and -=, so removal from a previous unit matches what
        /// was added.
        /// </summary>
        private TextMessageReceiveEventHandler textMessageReceiveEventHandler;

        private AppApplication application;
        private AppInput appInput;
        private AppAction appAction;
        private AppOutput appOutput;
        /// <summary>
        /// Helper of the running query, or null when none is running, in which case incoming
        /// replies are ignored.
        /// </summary>
        private AppCheckBralatixStateHelper bralatixStateHelper;

        /// <summary>
        /// Set by SetData: true only when a supported item was accepted.
        /// </summary>
        private bool isVisible;

        private Button btn_CheckState;
        private Common.Controls.TextOutControl textOutControl;
        private Common.Controls.LabelControl labelControl_Info;
        private IContainer components;

        public bool IsVisible
        {
            get
            {
                return isVisible;
            }
        }

        /// <summary>
        /// True only after the output overload of SetData accepted a supported output.
        /// </summary>
        public bool IsOutputSelected
        {
            get
            {
                if (appOutput != null)
                    return true;
                else
                    return false;
            }
        }

        public DeviceCheck_StateBralatixVariable_Control()
        {
            InitializeComponent();

            // Stays hidden until a SetData overload finds a supported item.
            this.Visible = false;
            btn_CheckState.Text = Resource.GetString("IDS_L_CheckState");
        }

        private void DeviceCheck_StateBralatixVariable_Control_Load(object sender, EventArgs e)
        {
            // Localized text shown in place of the output box when CheckForValidData fails.
            labelControl_Info.Text = Resource.GetString("IDS_E_NoValidDataForTest");
        }

        /// <summary>
        /// Detaches from the previous unit before replacing it; passing null only detaches.
        /// </summary>
        public void SetDaliUnit(DaliUnit_Base parDaliUnit)
        {
            if (daliUnit != null)
            { // Remove message receiver for previous unit
                daliUnit.OnReceiveTextMessage -= textMessageReceiveEventHandler;
            }

            daliUnit = parDaliUnit;

            if (daliUnit != null)
            { // Set a message receiver for actual unit
                // Created once on first use, so the same reference can later be removed.
                if (textMessageReceiveEventHandler == null)
                    textMessageReceiveEventHandler = new DaliCommunication.TextMessageReceiveEventHandler(this.DaliUnit_OnReceiveTextMessage);
                daliUnit.OnReceiveTextMessage += textMessageReceiveEventHandler;
            }
        }

        /// <summary>
        /// Clears the selection and output and hides the control.
        /// </summary>
        public void SetData()
        {
            application = null;
            appInput = null;
            appAction = null;
            appOutput = null;

            isVisible = false;
            this.Visible = false;

            textOutControl.Clear();
        }

        /// <summary>
        /// After any overload, at most one of appInput, appAction and appOutput is non-null; the
        /// click and result handlers test them in the order input, action, output. The application
        /// is stored even when the input is not supported.
        /// </summary>
        public void SetData(AppApplication parApplication, AppInput parAppInput)
        {
            application = parApplication;

            appInput = null;
            appAction = null;
            appOutput = null;

            isVisible = false;
            if (parAppInput != null)
            {
                if (parAppInput.BralatixStateSupported())
                {// appInput Bralatix Configured
                    appInput = parAppInput;
                    isVisible = true;
                }
            }

            // While hidden, the button and label states are left as they were.
            if (isVisible)
            {
                if (CheckForValidData())
                {
                    btn_CheckState.Enabled = true;
                    textOutControl.Visible = true;
                    labelControl_Info.Visible = false;
                }
                else
                {
                    btn_CheckState.Enabled = false;
                    textOutControl.Visible = false;
                    labelControl_Info.Visible = true;
                }
            }

            this.Visible = isVisible;

            textOutControl.Clear();
        }

        /// <summary>
        /// Same flow as the input overload, but for an action.
        /// </summary>
        public void SetData(AppApplication parApplication, AppAction parAppAction)
        {
            application = parApplication;

            appInput = null;
            appAction = null;
            appOutput = null;

            isVisible = false;
            if (parAppAction != null)
            {
                if (parAppAction.BralatixStateSupported())
                {// appAction Bralatix Configured
                    appAction = parAppAction;
                    isVisible = true;
                }
            }

            if (isVisible)
            {
                if (CheckForValidData())
                {
                    btn_CheckState.Enabled = true;
                    textOutControl.Visible = true;
                    labelControl_Info.Visible = false;
                }
                else
                {
                    btn_CheckState.Enabled = false;
                    textOutControl.Visible = false;
                    labelControl_Info.Visible = true;
                }
            }

            this.Visible = isVisible;

            textOutControl.Clear();
        }

        /// <summary>
        /// Same flow as the input overload, but for an output.
        /// </summary>
        public void SetData(AppApplication parApplication, AppOutput parAppOutput)
        {
            application = parApplication;

            appInput = null;
            appAction = null;
            appOutput = null;

            isVisible = false;
            if (parAppOutput != null)
            {
                if (parAppOutput.BralatixStateSupported())
                {// appOutput Bralatix Configured
                    appOutput = parAppOutput;
                    isVisible = true;
                }
            }

            if (isVisible)
            {
                if (CheckForValidData())
                {
                    btn_CheckState.Enabled = true;
                    textOutControl.Visible = true;
                    labelControl_Info.Visible = false;
                }
                else
                {
                    btn_CheckState.Enabled = false;
                    textOutControl.Visible = false;
                    labelControl_Info.Visible = true;
                }
            }

            this.Visible = isVisible;

            textOutControl.Clear();
        }

        /// <summary>
        /// Requires an application whose unit is online, a non-empty compiled stream and at least
        /// one compiled variable; for example, a stream of length 0 returns false.
        /// </summary>
        private bool CheckForValidData()
        {
            if ((application != null) && (application.daliUnit != null) && application.daliUnit.IsOnline()
                && (application.bralatixData.stream != null) && (application.bralatixData.stream.Length > 0)
                && (application.bralatixData.compileVariableContainer != null) && (application.bralatixData.compileVariableContainer.GetCount() > 0))
            {
                return true;
            }
            return false;
        }

        private void btn_CheckState_Click(object sender, EventArgs e)
        {
            // Dropping any earlier helper first stops replies for an unfinished query from
            // reaching it.
            bralatixStateHelper = null;

            if (application != null)
            {
                if(appInput != null)
                {
                    bralatixStateHelper = appInput.BralatixStateQuery();
                }
                else if (appAction != null)
                {
                    bralatixStateHelper = appAction.BralatixStateQuery();
                }
                else if(appOutput != null)
                {
                    bralatixStateHelper = appOutput.BralatixStateQuery();
                }

                // Without a selected item or a returned helper, no query starts. DlgShowResult
                // reads bralatixStateHelper, so the field must stay set until that callback runs.
                if(bralatixStateHelper != null)
                { // bralatixStateHelper anlegen und am ersten auszulesenden Wert beginnen
                    bralatixStateHelper.QueryVariables(application, new AppCheckBralatixStateHelper.FinishResultHandler(DlgShowResult));
                }
            }
        }

        /// <summary>
        /// Replies reach the helper only while a query is running.
        /// </summary>
        public void DaliUnit_OnReceiveTextMessage(string parText)
        { // Process Text Messages
            if (bralatixStateHelper != null)
            {
                bralatixStateHelper.SetReply(parText);
            }
        }

        /// <summary>
        /// The item that started the query formats the result. An empty result prints nothing;
        /// otherwise a line such as "time: text" is appended. The helper is then cleared, so later
        /// messages are ignored.
        /// </summary>
        private void DlgShowResult()
        {
            string textCheckState = string.Empty;

            if (appInput != null)
            {
                textCheckState = appInput.BralatixStateResult(bralatixStateHelper);
            }
            else if (appAction != null)
            {
                textCheckState = appAction.BralatixStateResult(bralatixStateHelper);
            }
            else if (appOutput != null)
            {
                textCheckState = appOutput.BralatixStateResult(bralatixStateHelper);
            }

            if (!string.IsNullOrEmpty(textCheckState))
            {
                textOutControl.TextOut(DateTime.Now.ToShortTimeString() + ": " + textCheckState);
            }

            bralatixStateHelper = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The output box and info label both sit at (0,50), and SetData makes only one of them
        /// visible. The constructor replaces the button text set here.
        /// </summary>
        private void InitializeComponent()
        {
            this.btn_CheckState = new System.Windows.Forms.Button();
            this.textOutControl = new Common.Controls.TextOutControl();
            this.labelControl_Info = new Common.Controls.LabelControl();
            this.SuspendLayout();
            // 
            // btn_CheckState
            // 
            this.btn_CheckState.Location = new System.Drawing.Point(0, 0);
            this.btn_CheckState.Name = "btn_CheckState";
            this.btn_CheckState.Size = new System.Drawing.Size(166, 44);
            this.btn_CheckState.TabIndex = 0;
            this.btn_CheckState.Text = "Check State";
            this.btn_CheckState.UseVisualStyleBackColor = true;
            this.btn_CheckState.Click += new System.EventHandler(this.btn_CheckState_Click);
            // 
            // textOutControl
            // 
            this.textOutControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.textOutControl.BackColor = System.Drawing.SystemColors.Control;
            this.textOutControl.ClearByClick = true;
            this.textOutControl.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textOutControl.Location = new System.Drawing.Point(0, 50);
            this.textOutControl.MaxCharakter = 32000;
            this.textOutControl.Name = "textOutControl";
            this.textOutControl.Size = new System.Drawing.Size(166, 133);
            this.textOutControl.TabIndex = 1;
            // 
            // labelControl_Info
            // 
            this.labelControl_Info.BackColor = System.Drawing.SystemColors.Control;
            this.labelControl_Info.Location = new System.Drawing.Point(0, 50);
            this.labelControl_Info.Name = "labelControl_Info";
            this.labelControl_Info.SaveBackColor = System.Drawing.SystemColors.Control;
            this.labelControl_Info.SaveEnabled = true;
            this.labelControl_Info.Size = new System.Drawing.Size(166, 53);
            this.labelControl_Info.TabIndex = 2;
            this.labelControl_Info.Text = "No vaild configuration data for test function.";
            // 
            // DeviceCheck_StateBralatixVariable_Control
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.labelControl_Info);
            this.Controls.Add(this.textOutControl);
            this.Controls.Add(this.btn_CheckState);
            this.Name = "DeviceCheck_StateBralatixVariable_Control";
            this.Size = new System.Drawing.Size(176, 189);
            this.Load += new System.EventHandler(this.DeviceCheck_StateBralatixVariable_Control_Load);
            this.ResumeLayout(false);

        }
    }
}
