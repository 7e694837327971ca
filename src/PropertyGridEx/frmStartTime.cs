/*
 * Shows a borderless drop-down with an up-down time picker formatted as HH:mm for editing a start
 * time, hosted through an IWindowsFormsEditorService. The setter keeps only the hour and minute of
 * StartTime and puts today's date on them. Closing with either button ends the drop-down through
 * _wfes.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace PropertyGridEx
{
	/// <summary>
	/// Summary description for frmStartTime.
	/// </summary>
	public class frmStartTime : System.Windows.Forms.Form
	{
		public IWindowsFormsEditorService  _wfes;

		public DateTime StartTime
		{
			get{ return dateTimePicker1.Value; }
			set
			{
				try
				{
					// Setting Now first supplies today's date for the next line, so a value of
					// 14:37:55 on any date becomes today at 14:37:00. If the second line throws,
					// the exception is swallowed and the picker stays at the current time.
					dateTimePicker1.Value = DateTime.Now;
					dateTimePicker1.Value = new DateTime(dateTimePicker1.Value.Year,dateTimePicker1.Value.Month,dateTimePicker1.Value.Day,value.Hour,value.Minute,0);
				}
				catch{}
			}
		}
		private System.Windows.Forms.Button button_OK;
		private System.Windows.Forms.Button button_Cancel;
		private System.Windows.Forms.DateTimePicker dateTimePicker1;
		private System.Windows.Forms.GroupBox groupBox_StartTime;
		private System.ComponentModel.Container components = null;

		public frmStartTime()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			TopLevel = false;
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
			this.button_OK = new System.Windows.Forms.Button();
			this.button_Cancel = new System.Windows.Forms.Button();
			this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
			this.groupBox_StartTime = new System.Windows.Forms.GroupBox();
			this.groupBox_StartTime.SuspendLayout();
			this.SuspendLayout();
			// 
			// button_OK
			// 
			this.button_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.button_OK.Location = new System.Drawing.Point(12, 75);
			this.button_OK.Name = "button_OK";
			this.button_OK.Size = new System.Drawing.Size(105, 32);
			this.button_OK.TabIndex = 7;
			this.button_OK.Text = "IDS_OK";
			this.button_OK.UseVisualStyleBackColor = true;
			this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
			// 
			// button_Cancel
			// 
			this.button_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button_Cancel.Location = new System.Drawing.Point(158, 75);
			this.button_Cancel.Name = "button_Cancel";
			this.button_Cancel.Size = new System.Drawing.Size(105, 32);
			this.button_Cancel.TabIndex = 10;
			this.button_Cancel.Text = "IDS_Cancel";
			this.button_Cancel.UseVisualStyleBackColor = true;
			this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
			// 
			// dateTimePicker1
			// 
			this.dateTimePicker1.CustomFormat = "HH:mm";
			this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimePicker1.Location = new System.Drawing.Point(6, 19);
			this.dateTimePicker1.Name = "dateTimePicker1";
			this.dateTimePicker1.ShowUpDown = true;
			this.dateTimePicker1.Size = new System.Drawing.Size(111, 20);
			this.dateTimePicker1.TabIndex = 12;
			// 
			// groupBox_StartTime
			// 
			this.groupBox_StartTime.Controls.Add(this.dateTimePicker1);
			this.groupBox_StartTime.Location = new System.Drawing.Point(12, 12);
			this.groupBox_StartTime.Name = "groupBox_StartTime";
			this.groupBox_StartTime.Size = new System.Drawing.Size(251, 47);
			this.groupBox_StartTime.TabIndex = 13;
			this.groupBox_StartTime.TabStop = false;
			this.groupBox_StartTime.Text = "groupBox1";
			// 
			// frmStartTime
			// 
			this.AcceptButton = this.button_OK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.ClientSize = new System.Drawing.Size(278, 118);
			this.ControlBox = false;
			this.Controls.Add(this.groupBox_StartTime);
			this.Controls.Add(this.button_Cancel);
			this.Controls.Add(this.button_OK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmStartTime";
			this.ShowInTaskbar = false;
			this.Closed += new System.EventHandler(this.frmTime_Closed);
			this.Load += new System.EventHandler(this.frmTime_Load);
			this.groupBox_StartTime.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		private void frmTime_Closed(object sender, System.EventArgs e)
		{
			_wfes.CloseDropDown();		
		}

		private void button_OK_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void frmTime_Load(object sender, System.EventArgs e)
		{
			try
			{
				button_OK.Text = Common.Resource.GetString("IDS_OK");
				button_Cancel.Text = Common.Resource.GetString("IDS_Cancel");
				// Builds the caption as the start-time text followed by the unit text in
				// parentheses.
				groupBox_StartTime.Text = Common.Resource.GetString("IDS_TimeStart");
				groupBox_StartTime.Text += " (";
				groupBox_StartTime.Text += Common.Resource.GetString("IDS_TimeStartUnit");
				groupBox_StartTime.Text += ")";
			}
			catch {}
		}

		private void button_Cancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}
	}
}
