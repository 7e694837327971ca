using System;
using System.Drawing;
using System.Windows.Forms;

namespace Common.Controls
{
	partial class ProgressControl
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.btn_Cancel = new System.Windows.Forms.Button();
			this.progressBar = new Common.Controls.ProgressBarEx();
			this.timer = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			// 
			// btn_Cancel
			// 
			this.btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btn_Cancel.FlatAppearance.BorderColor = System.Drawing.Color.White;
			this.btn_Cancel.Location = new System.Drawing.Point(264, 0);
			this.btn_Cancel.Name = "btn_Cancel";
			this.btn_Cancel.Size = new System.Drawing.Size(19, 19);
			this.btn_Cancel.TabIndex = 1;
			this.btn_Cancel.Text = "X";
			this.btn_Cancel.UseVisualStyleBackColor = true;
			this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
			// 
			// progressBar
			// 
			this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.progressBar.BackgroundColor = System.Drawing.Color.Transparent;
			this.progressBar.Blocks = 10;
			this.progressBar.BorderColor = System.Drawing.SystemColors.ActiveBorder;
			this.progressBar.Location = new System.Drawing.Point(0, 1);
			this.progressBar.MarqueeAnimationSpeed = 2000;
			this.progressBar.Maximum = 100;
			this.progressBar.Minimum = 0;
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(264, 16);
			this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
			this.progressBar.TabIndex = 0;
			this.progressBar.Value = 30;
			this.progressBar.ValueColor = System.Drawing.Color.Lime;
			// 
			// timer
			// 
			this.timer.Interval = 300;
			this.timer.Tick += new System.EventHandler(this.timer_Tick);
			// 
			// ProgressControl
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.btn_Cancel);
			this.Controls.Add(this.progressBar);
			this.Name = "ProgressControl";
			this.Size = new System.Drawing.Size(286, 19);
			this.ResumeLayout(false);

		}
		#endregion

		private ProgressBarEx progressBar;
		private System.Windows.Forms.Button btn_Cancel;
		private System.Windows.Forms.Timer timer;
	}
}
