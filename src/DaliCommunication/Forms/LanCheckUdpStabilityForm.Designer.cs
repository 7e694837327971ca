namespace DaliCommunication.Forms
{
	partial class LanCheckUdpStabilityForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// Only container-owned components are disposed here. The ping timer and the UDP
			// receiver are released in the FormClosed handler.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LanCheckUdpStabilityForm));
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.button_Stop = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.timer_TimeOut = new System.Windows.Forms.Timer(this.components);
			this.label1 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.button_Close = new System.Windows.Forms.Button();
			this.labelControl_MaxDelay = new Common.Controls.LabelControl();
			this.labelControl_MinDelay = new Common.Controls.LabelControl();
			this.labelControl_Result = new Common.Controls.LabelControl();
			this.SuspendLayout();
			// 
			// button_Stop
			// 
			this.button_Stop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.button_Stop.Location = new System.Drawing.Point(120, 161);
			this.button_Stop.Margin = new System.Windows.Forms.Padding(4);
			this.button_Stop.Name = "button_Stop";
			this.button_Stop.Size = new System.Drawing.Size(152, 39);
			this.button_Stop.TabIndex = 3;
			this.button_Stop.Text = "Stop";
			this.button_Stop.UseVisualStyleBackColor = true;
			this.button_Stop.Click += new System.EventHandler(this.button_Stop_Click);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(16, 25);
			this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(169, 26);
			this.label2.TabIndex = 8;
			this.label2.Text = "Communication tryals:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// timer_TimeOut
			// 
			this.timer_TimeOut.Interval = 2000;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 65);
			this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(169, 26);
			this.label1.TabIndex = 11;
			this.label1.Text = "Min delay:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(16, 103);
			this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(169, 26);
			this.label3.TabIndex = 14;
			this.label3.Text = "Max delay:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// button_Close
			// 
			this.button_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.button_Close.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.button_Close.Location = new System.Drawing.Point(120, 161);
			this.button_Close.Margin = new System.Windows.Forms.Padding(4);
			this.button_Close.Name = "button_Close";
			this.button_Close.Size = new System.Drawing.Size(152, 39);
			this.button_Close.TabIndex = 15;
			this.button_Close.Text = "Close";
			this.button_Close.UseVisualStyleBackColor = true;
			this.button_Close.Visible = false;
			this.button_Close.Click += new System.EventHandler(this.button_Close_Click);
			// 
			// labelControl_MaxDelay
			// 
			this.labelControl_MaxDelay.BackColor = System.Drawing.Color.WhiteSmoke;
			this.labelControl_MaxDelay.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelControl_MaxDelay.Location = new System.Drawing.Point(193, 103);
			this.labelControl_MaxDelay.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.labelControl_MaxDelay.Name = "labelControl_MaxDelay";
			this.labelControl_MaxDelay.SaveBackColor = System.Drawing.Color.WhiteSmoke;
			this.labelControl_MaxDelay.SaveEnabled = true;
			this.labelControl_MaxDelay.Size = new System.Drawing.Size(100, 28);
			this.labelControl_MaxDelay.TabIndex = 13;
			this.labelControl_MaxDelay.Text = "-";
			this.labelControl_MaxDelay.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelControl_MinDelay
			// 
			this.labelControl_MinDelay.BackColor = System.Drawing.Color.WhiteSmoke;
			this.labelControl_MinDelay.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelControl_MinDelay.Location = new System.Drawing.Point(193, 63);
			this.labelControl_MinDelay.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.labelControl_MinDelay.Name = "labelControl_MinDelay";
			this.labelControl_MinDelay.SaveBackColor = System.Drawing.Color.WhiteSmoke;
			this.labelControl_MinDelay.SaveEnabled = true;
			this.labelControl_MinDelay.Size = new System.Drawing.Size(100, 28);
			this.labelControl_MinDelay.TabIndex = 12;
			this.labelControl_MinDelay.Text = "-";
			this.labelControl_MinDelay.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelControl_Result
			// 
			this.labelControl_Result.BackColor = System.Drawing.Color.WhiteSmoke;
			this.labelControl_Result.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelControl_Result.Location = new System.Drawing.Point(193, 25);
			this.labelControl_Result.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.labelControl_Result.Name = "labelControl_Result";
			this.labelControl_Result.SaveBackColor = System.Drawing.Color.WhiteSmoke;
			this.labelControl_Result.SaveEnabled = true;
			this.labelControl_Result.Size = new System.Drawing.Size(100, 28);
			this.labelControl_Result.TabIndex = 10;
			this.labelControl_Result.Text = "0/0";
			this.labelControl_Result.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// LanCheckUdpStabilityForm
			// 
			this.AcceptButton = this.button_Stop;
			this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.ClientSize = new System.Drawing.Size(389, 215);
			this.ControlBox = false;
			this.Controls.Add(this.label3);
			this.Controls.Add(this.labelControl_MaxDelay);
			this.Controls.Add(this.labelControl_MinDelay);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.labelControl_Result);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.button_Stop);
			this.Controls.Add(this.button_Close);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LanCheckUdpStabilityForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Check UDP communication";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.LanParameterForm_FormClosed);
			this.Load += new System.EventHandler(this.frmProgress_Load);
			this.ResumeLayout(false);

		}

		#endregion
	}
}
