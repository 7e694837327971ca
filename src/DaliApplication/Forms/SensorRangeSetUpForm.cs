/*
 * Lets the user view and change a light sensor's measurement range over a DALI port. The caller
 * sets the application, port and short address through SetData before showing the form. Load fills
 * the range list and sends a query sequence whose reply arrives in QuerRangeResult. That method
 * maps two reply bytes to a list entry and marshals the selection to the combo box. On OK,
 * WriteRange turns the chosen entry back into two setting bytes and sends a write sequence,
 * skipping it when nothing changed. The byte pairs in the read and write tables must match for a
 * written range to read back as the same entry.
 */
#region using

using System;
using System.Windows.Forms;
using Common;
using Common.Controls;
using DaliCommunication;
using System.Drawing;

#endregion

namespace DaliApplication.Forms
{
	/// <summary>
	/// Summary description for SensorRangeSetUpForm.
	/// </summary>
	public class SensorRangeSetUpForm : System.Windows.Forms.Form
    {
        #region Variable

        AppApplication application = null;
        /// <summary>
        /// Stays null when SetData gets a null application; SendSequence then drops every sequence.
        /// </summary>
        DaliUnit_Base daliUnit = null;
        byte port = 0;
        byte shortAddress = 0;

        #endregion

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.ComboBox comboBox_Range;
        private System.Windows.Forms.Button btn_Ok;
        private Common.Controls.LabelControl labelControl_Error;

        /// <summary>
        /// Last range read from the device, -1 until the first reply. WriteRange compares against
        /// it to skip rewriting an unchanged range.
        /// </summary>
        private int lastvalue = -1;
		public SensorRangeSetUpForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
        }

        private void SensorRangeSetUpForm_Load(object sender, System.EventArgs e)
        { 
			BoxDataList boxDataList = null;
			boxDataList = new BoxDataList();
			// Values 0 to 5 are the states QuerRangeResult produces and the selectors WriteRange
			// switches on, so this order must stay matched.
			boxDataList.Add("-", 0);
            boxDataList.Add("0 - 2000 Lux", 1);
            boxDataList.Add("0 - 1000 Lux", 2);
            boxDataList.Add("0 - 500 Lux", 3);
            boxDataList.Add("0 - 250 Lux", 4);
            boxDataList.Add("0 - 125 Lux", 5);

            comboBox_Range.ValueMember = BoxData.ValueMember;
            comboBox_Range.DisplayMember = BoxData.DisplayMember;
            comboBox_Range.DataSource = boxDataList.lst;
            comboBox_Range.SelectedValue = 0;

            QuerRange();
        }

        public void SetData(AppApplication parApplication, byte parPort, byte parShortAddress)
        {
            application = parApplication;
            port = parPort;
            shortAddress = parShortAddress;

            if (application != null)
            {
                daliUnit = parApplication.DaliUnit;
            }
        }

        private void SendSequence(DaliSequence parSequence)
        {
            if (daliUnit != null)
            {
                // The port number from SetData selects the DaliPort; when none is found, the
                // sequence is dropped without error.
                DaliPort daliPort = daliUnit.daliPortContainer.GetElement(port) as DaliPort;
                if (daliPort != null)
		        {
                    daliPort.SendSequence(parSequence);
		        }
	        }
        }

        public void QuerRange()
        {
            // QuerRangeResult is the completion callback; its UI updates go through Invoke in case
            // it runs off the UI thread.
            DaliSequence ds = new DaliSequence(QuerRangeResult);

            ds.AddThreeByteCommand(193, 49, 5);
            ds.AddThreeByteCommand(193, 48, 23); // DTR= 23

            // Shifts the short address left and sets bit 0, e.g. address 5 gives 11; addresses
            // above 127 lose their top bit in the byte cast.
            byte addr = (byte)((shortAddress << 1) | 1);
            // QuerRangeResult reads its two values from reply positions 2 and 4 of this
            // five-command sequence.
            ds.AddThreeByteCommand(addr, 254, 60);
            ds.AddThreeByteCommand(addr, 254, 60);
            ds.AddThreeByteCommand(addr, 254, 60);
   
            SendSequence(ds);
        }

        public void QuerRangeResult(byte parPort, TypeSequenceResult parResult, DaliSequence parSequence)
        {
            byte currentState = 0;
            bool isOk = false;
            // The sequence must succeed and both reply positions must hold values; otherwise the
            // state stays 0 and the read-failure message is shown.
            if ((parResult == TypeSequenceResult.Ok) && (parSequence.GetReplyType(2) == TypeReply.Value) && (parSequence.GetReplyType(4) == TypeReply.Value))
            {
                isOk = true;
                byte b23 = parSequence.GetReplyValue(2);
                byte b40 = parSequence.GetReplyValue(4);

                // Example: b40 160 with b23 24 gives state 3, which selects "0 - 500 Lux". Any
                // other pair keeps state 0 and shows "Invalid setting", while isOk stays true.
                if ((b40 == 40) && (b23 == 24))
                {
                    currentState = 1;
                }
                else if ((b40 == 80) && (b23 == 24))
                {
                    currentState = 2;
                }
                else if ((b40 == 160) && (b23 == 24))
                {
                    currentState = 3;
                }
                else if ((b40 == 240) && (b23 == 24))
                {
                    currentState = 4;
                }
                else if ((b40 == 240) && (b23 == 28))
                {
                    currentState = 5;
                }
                else
                {
                    SetErrorText("Invalid setting");
                }
            }

            if (!isOk)
            {
                SetErrorText("Read current state not possible");
            }

            // Stored even on failure, so a failed read sets lastvalue to 0 and the list shows "-".
            lastvalue = currentState;
            SetStateResult(currentState);
        }

        private delegate void TypeDlgStateResult(byte parValue);

        /// <summary>
        /// Marshals the selection onto the UI thread through Invoke; exceptions, such as from a
        /// form already closed, are discarded.
        /// </summary>
        private void SetStateResult(byte parValue)
        {
            try
            {

                if (this.InvokeRequired)
                {
                    TypeDlgStateResult d =
                        new TypeDlgStateResult(DlgSetStateResult);
                    this.Invoke(d, new object[] { parValue });
                }
                else
                {
                    DlgSetStateResult(parValue);
                }
            }
            catch { }
        }

        private void SetErrorText(string parText)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(delegate { labelControl_Error.Text = parText; }));
                }
                else
                {
                    labelControl_Error.Text = parText;
                }
            }
            catch { }
        }

        private void DlgSetStateResult(byte parValue)
        {
            comboBox_Range.SelectedValue = (int)parValue;
        }

        public void WriteRange()
        {
            // Unboxes the bound int value; 0, the "-" entry, writes nothing.
            int selVal = (int)comboBox_Range.SelectedValue;
            if ((selVal > 0) && (selVal != lastvalue))
            {

                byte addr = (byte)((shortAddress << 1) | 1);

                // Unlike the query, no callback is passed here, so nothing in this form observes
                // the write's outcome.
                DaliSequence out_ds = new DaliSequence(true);
                    
                out_ds.AddThreeByteCommand(193, 49, 5);
                out_ds.AddThreeByteCommand(193, 48, 2); // DTR= 2
                out_ds.AddThreeByteCommand(addr, 254, 21);
                out_ds.AddThreeByteCommand(addr, 254, 21);
                out_ds.AddThreeByteCommand(193, 32, 85);

                // These defaults serve selection 1, which has no case: 24 and 40, the same pair
                // QuerRangeResult maps to state 1.
                byte sett1 = 24;
                byte sett2 = 40;
       
                switch (selVal)
                {
                    case 2:
                        sett1 = 24;
                        sett2 = 80;
                        break;

                    case 3:
                        sett1 = 24;
                        sett2 = 160;
                        break;

                    case 4:
                        sett1 = 24;
                        sett2 = 240;
                        break;

                    // Only range 5 changes the first byte; selection 5 writes 28 then 240, which
                    // reads back as state 5.
                    case 5:
                        sett1 = 28;
                        sett2 = 240;
                        break;
                }

                // Follows the same five-command pattern as the block above, differing only in the
                // DTR value and the byte sent last.
                out_ds.AddThreeByteCommand(193, 49, 5);
                out_ds.AddThreeByteCommand(193, 48, 23); // DTR= 23
                out_ds.AddThreeByteCommand(addr, 254, 21);
                out_ds.AddThreeByteCommand(addr, 254, 21);
                out_ds.AddThreeByteCommand(193, 32, sett1);

                out_ds.AddThreeByteCommand(193, 49, 5);
                out_ds.AddThreeByteCommand(193, 48, 25); // DTR= 25
                out_ds.AddThreeByteCommand(addr, 254, 21);
                out_ds.AddThreeByteCommand(addr, 254, 21);
                out_ds.AddThreeByteCommand(193, 32, sett2);

                SendSequence(out_ds);
            }
        }

        private void btn_Ok_Click(object sender, System.EventArgs e)
        {
            // The OK button's DialogResult closes the form after this returns, whether or not a
            // write was sent.
            WriteRange();
        }

        private void btn_Cancel_Click(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.comboBox_Range = new System.Windows.Forms.ComboBox();
            this.btn_Ok = new System.Windows.Forms.Button();
            this.labelControl_Error = new Common.Controls.LabelControl();
            this.SuspendLayout();
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(193, 124);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(102, 34);
            this.btn_Cancel.TabIndex = 34;
            this.btn_Cancel.Text = "Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // comboBox_Range
            // 
            this.comboBox_Range.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Range.FormattingEnabled = true;
            this.comboBox_Range.Location = new System.Drawing.Point(46, 48);
            this.comboBox_Range.Name = "comboBox_Range";
            this.comboBox_Range.Size = new System.Drawing.Size(220, 21);
            this.comboBox_Range.TabIndex = 35;
            // 
            // btn_Ok
            // 
            this.btn_Ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_Ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_Ok.Location = new System.Drawing.Point(21, 124);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.Size = new System.Drawing.Size(102, 34);
            this.btn_Ok.TabIndex = 36;
            this.btn_Ok.Text = "Ok";
            this.btn_Ok.UseVisualStyleBackColor = true;
            this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
            // 
            // labelControl_Error
            // 
            this.labelControl_Error.BackColor = System.Drawing.SystemColors.Control;
            this.labelControl_Error.Location = new System.Drawing.Point(46, 20);
            this.labelControl_Error.Name = "labelControl_Error";
            this.labelControl_Error.SaveBackColor = System.Drawing.SystemColors.Control;
            this.labelControl_Error.SaveEnabled = true;
            this.labelControl_Error.Size = new System.Drawing.Size(220, 25);
            this.labelControl_Error.TabIndex = 38;
            this.labelControl_Error.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SensorRangeSetUpForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(318, 183);
            this.ControlBox = false;
            this.Controls.Add(this.labelControl_Error);
            this.Controls.Add(this.btn_Ok);
            this.Controls.Add(this.comboBox_Range);
            this.Controls.Add(this.btn_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SensorRangeSetUpForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Sensor measurement range";
            this.Load += new System.EventHandler(this.SensorRangeSetUpForm_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
