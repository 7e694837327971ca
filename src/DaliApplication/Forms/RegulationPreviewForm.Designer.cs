namespace DaliApplication.Forms
{
	partial class RegulationPreviewForm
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
			this.btn_Ok = new System.Windows.Forms.Button();
			this.textBox_Info = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.textBox_Sensor = new System.Windows.Forms.TextBox();
			this.textBox_LightLevel = new System.Windows.Forms.TextBox();
			this.btn_Calculate = new System.Windows.Forms.Button();
			this.textBox_SimulateOut = new System.Windows.Forms.TextBox();
			this.textBox_GeometryFactor = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.progressControl = new Common.Controls.ProgressControl();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.SuspendLayout();
			this.btn_Ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btn_Ok.Location = new System.Drawing.Point(120, 480);
			this.btn_Ok.Margin = new System.Windows.Forms.Padding(4);
			this.btn_Ok.Name = "btn_Ok";
			this.btn_Ok.Size = new System.Drawing.Size(139, 39);
			this.btn_Ok.TabIndex = 4;
			this.btn_Ok.Text = "Close";
			this.btn_Ok.UseVisualStyleBackColor = true;
			this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
			this.textBox_Info.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBox_Info.Location = new System.Drawing.Point(4, 4);
			this.textBox_Info.Margin = new System.Windows.Forms.Padding(4);
			this.textBox_Info.Multiline = true;
			this.textBox_Info.Name = "textBox_Info";
			this.textBox_Info.ReadOnly = true;
			this.textBox_Info.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBox_Info.Size = new System.Drawing.Size(396, 411);
			this.textBox_Info.TabIndex = 37;
			this.label1.Location = new System.Drawing.Point(37, 41);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(73, 23);
			this.label1.TabIndex = 38;
			this.label1.Text = "Sensor value:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label2.Location = new System.Drawing.Point(47, 66);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(63, 23);
			this.label2.TabIndex = 39;
			this.label2.Text = "Light level:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.textBox_Sensor.Location = new System.Drawing.Point(116, 42);
			this.textBox_Sensor.Name = "textBox_Sensor";
			this.textBox_Sensor.Size = new System.Drawing.Size(66, 20);
			this.textBox_Sensor.TabIndex = 40;
			this.textBox_Sensor.Leave += new System.EventHandler(this.textBox_Sensor_Leave);
			this.textBox_LightLevel.Location = new System.Drawing.Point(116, 68);
			this.textBox_LightLevel.Name = "textBox_LightLevel";
			this.textBox_LightLevel.Size = new System.Drawing.Size(66, 20);
			this.textBox_LightLevel.TabIndex = 41;
			this.textBox_LightLevel.Leave += new System.EventHandler(this.textBox_LightLevel_Leave);
			this.btn_Calculate.Location = new System.Drawing.Point(9, 393);
			this.btn_Calculate.Name = "btn_Calculate";
			this.btn_Calculate.Size = new System.Drawing.Size(66, 23);
			this.btn_Calculate.TabIndex = 42;
			this.btn_Calculate.Text = "Check";
			this.btn_Calculate.UseVisualStyleBackColor = true;
			this.btn_Calculate.Click += new System.EventHandler(this.btn_Calculate_Click);
			this.textBox_SimulateOut.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBox_SimulateOut.Location = new System.Drawing.Point(4, 95);
			this.textBox_SimulateOut.Margin = new System.Windows.Forms.Padding(4);
			this.textBox_SimulateOut.Multiline = true;
			this.textBox_SimulateOut.Name = "textBox_SimulateOut";
			this.textBox_SimulateOut.ReadOnly = true;
			this.textBox_SimulateOut.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBox_SimulateOut.Size = new System.Drawing.Size(395, 291);
			this.textBox_SimulateOut.TabIndex = 43;
			this.textBox_GeometryFactor.Location = new System.Drawing.Point(116, 16);
			this.textBox_GeometryFactor.Name = "textBox_GeometryFactor";
			this.textBox_GeometryFactor.Size = new System.Drawing.Size(66, 20);
			this.textBox_GeometryFactor.TabIndex = 45;
			this.textBox_GeometryFactor.Leave += new System.EventHandler(this.textBox_GeometryFactor_Leave);
			this.label3.Location = new System.Drawing.Point(16, 14);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(94, 23);
			this.label3.TabIndex = 44;
			this.label3.Text = "Geometry factor:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.progressControl.AutoUpdate = false;
			this.progressControl.BackColor = System.Drawing.Color.Transparent;
			this.progressControl.BorderColor = System.Drawing.SystemColors.ActiveBorder;
			this.progressControl.HideCancelButton = true;
			this.progressControl.Location = new System.Drawing.Point(21, 64);
			this.progressControl.Margin = new System.Windows.Forms.Padding(4);
			this.progressControl.Name = "progressControl";
			this.progressControl.Progress = null;
			this.progressControl.ProgressBackColor = System.Drawing.Color.Transparent;
			this.progressControl.Size = new System.Drawing.Size(472, 31);
			this.progressControl.TabIndex = 8;
			this.progressControl.ValueColor = System.Drawing.Color.Lime;
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Location = new System.Drawing.Point(0, 0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(414, 448);
			this.tabControl1.TabIndex = 47;
			this.tabPage1.Controls.Add(this.textBox_GeometryFactor);
			this.tabPage1.Controls.Add(this.label1);
			this.tabPage1.Controls.Add(this.label2);
			this.tabPage1.Controls.Add(this.label3);
			this.tabPage1.Controls.Add(this.textBox_Sensor);
			this.tabPage1.Controls.Add(this.textBox_SimulateOut);
			this.tabPage1.Controls.Add(this.textBox_LightLevel);
			this.tabPage1.Controls.Add(this.btn_Calculate);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(406, 422);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "Calculation";
			this.tabPage1.UseVisualStyleBackColor = true;
			this.tabPage2.Controls.Add(this.textBox_Info);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(406, 422);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Light-on level";
			this.tabPage2.UseVisualStyleBackColor = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(411, 534);
			this.ControlBox = false;
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.btn_Ok);
			this.Controls.Add(this.progressControl);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Margin = new System.Windows.Forms.Padding(4);
			this.Name = "RegulationPreviewForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Regulation Preview";
			this.Load += new System.EventHandler(this.RegulationPreviewForm_Load);
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.Button btn_Ok;
		private Common.Controls.ProgressControl progressControl;
		private System.Windows.Forms.TextBox textBox_Info;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox textBox_Sensor;
		private System.Windows.Forms.TextBox textBox_LightLevel;
		private System.Windows.Forms.Button btn_Calculate;
		private System.Windows.Forms.TextBox textBox_SimulateOut;
		private System.Windows.Forms.TextBox textBox_GeometryFactor;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		#endregion
	}
}
