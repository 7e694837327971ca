/*
 * Modal dialog that collects a target folder and a file name and reports through Result whether
 * the user confirmed them. FilePath and FileName hold the state; UpdateDisplay copies them into
 * the text boxes, while typed text flows back into FileName only when the file name box loses
 * focus. The path box shows a shortened path, and hovering it shows the full path in a tooltip. OK
 * closes only when the name has no invalid file name characters.
 */
using System;
using System.IO;
using System.Text;
using System.Drawing;
using System.Windows.Forms;

namespace Spy.Forms
{
	public class SpyPathSelectionForm : Form
	{
		/// <summary>
		/// Tooltip display time in milliseconds, so 10000 keeps the full path visible for ten
		/// seconds.
		/// </summary>
		private const int ConstToolTipDelay = 10000;
		/// <summary>
		/// Length limit handed to GetPathShort for the read-only path box; the full path stays in
		/// FilePath.
		/// </summary>
		private const int ConstMaxLength = 40;

		private System.ComponentModel.IContainer components;
		private Button SpyPathSelectionFormDateButton;
		private TextBox SpyPathSelectionFormPathTextBox;
		private TextBox SpyPathSelectionFormFileNameTextBox;
		private Button SpyPathSelectionFormCancelButton;
		private Button SpyPathSelectionFormOKButton;
		private Label SpyPathSelectionFormPathLabel;
		private Label SpyPathSelectionFormFileNameLabel;
		protected Button SpyPathSelectionFormPathButton;
		private ToolTip toolTipPathName;

		private string FileName = "";
		private string FilePath = "";

		/// <summary>
		/// Stays Cancel unless OK passes validation, so closing the window or pressing Cancel
		/// reports Cancel.
		/// </summary>
		private DialogResult LocalDialogResult = DialogResult.Cancel;

		public SpyPathSelectionForm()
		{
			InitializeComponent();
            FilePath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
		}

		private void SpyPathSelectionForm_Load(object sender, EventArgs e)
		{
			this.Text = Common.Resource.GetString("IDS_RecordOptions");		SpyPathSelectionFormPathButton.Text = Common.Resource.GetString("IDS_Path");
			SpyPathSelectionFormDateButton.Text = Common.Resource.GetString("IDS_Date");
			SpyPathSelectionFormOKButton.Text = Common.Resource.GetString("IDS_OK");
			SpyPathSelectionFormCancelButton.Text = Common.Resource.GetString("IDS_Cancel");
			SpyPathSelectionFormPathLabel.Text = Common.Resource.GetString("IDS_Path") + ":";
			SpyPathSelectionFormFileNameLabel.Text = Common.Resource.GetString("IDS_FileName") + ":";
			SpyPathSelectionFormPathButton.Text = Common.Resource.GetString("IDS_Path") + " ...";
			// Refreshes the boxes so values assigned through the properties before showing are
			// displayed.
			UpdateDisplay();
        }
		
		
		public string SelectedPath
		{
			get
			{
				return this.FilePath;
			}
			set
			{
				// A null or empty path falls back to the Personal folder, so FilePath is never
				// left empty by this setter.
				if (value == null || value.Length == 0)
				{
					this.FilePath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
				}
				else
				{
					this.FilePath = value;
				}
				UpdateDisplay();
			}
		}

		public string SelectedFileName
		{
			get
			{
				return this.FileName;
			}
			set
			{
				if (value == null || value.Length == 0)
				{
					// An empty name is replaced by a timestamp built from current culture date and
					// time strings.
					DateTime dt = new DateTime(DateTime.Now.Ticks);
					this.FileName = dt.ToShortDateString() + "_" + dt.ToLongTimeString();
					// Colons from the time string and slashes from the date string are not allowed
					// in file names, so they become dots.
					this.FileName = this.FileName.Replace(":",".").Replace("/",".");
				}
				else
				{
					this.FileName = value;
				}
				UpdateDisplay();
			}
		}

		public DialogResult Result
		{
			get
			{
				return this.LocalDialogResult;
			}
		}

		private void SpyPathSelectionFormOKButton_Click(object sender, EventArgs e)
		{
			bool error = false;
			// Each invalid character is tested and any match blocks closing; an empty name passes.
			foreach (char  c in Path.GetInvalidFileNameChars())
			{
				if (FileName.Contains(Convert.ToString(c)))
				{
					error = true;
				}
			}

			if (!error)
			{
				LocalDialogResult = DialogResult.OK;
				Close();
			}
			else
			{
				// Selecting the rejected text lets the user overwrite it directly.
				SpyPathSelectionFormFileNameTextBox.Focus();
				SpyPathSelectionFormFileNameTextBox.SelectAll();
			}
		}


		private void SpyPathSelectionFormFileNameTextBox_Leave(object sender, EventArgs e)
		{
			// UpdateDisplay rewrites the box from FileName, so typed text not yet committed here
			// is replaced.
			FileName = SpyPathSelectionFormFileNameTextBox.Text;
		}

		private void SpyPathSelectionFormDateButton_Click(object sender, EventArgs e)
		{
			DateTime dt = new DateTime(DateTime.Now.Ticks);
			// For FileName "log", the result is "log_" followed by the short date with slashes
			// turned into dots.
			if (FileName.Length != 0) FileName += "_";
			FileName += dt.ToShortDateString().Replace("/",".");
			UpdateDisplay();
			// Must follow UpdateDisplay, because setting the box text fires TextChanged, which
			// re-enables the button.
			SpyPathSelectionFormDateButton.Enabled = false;
		}

		private void SpyPathSelectionFormFileNameTextBox_TextChanged(object sender, EventArgs e)
		{
			// Any text change, including ones from UpdateDisplay, allows appending the date again.
			SpyPathSelectionFormDateButton.Enabled = true;
		}

		private void SpyPathSelectionFormPathButton_Click(object sender, EventArgs e)
		{
			FolderBrowserDialog dialog = new FolderBrowserDialog();
			dialog.Description = "";
			// Browsing starts at the current folder; cancelling the browser leaves FilePath
			// unchanged.
			dialog.SelectedPath = FilePath;
			if (dialog.ShowDialog() == DialogResult.OK)
			{
				FilePath = dialog.SelectedPath;
				UpdateDisplay();
			}
		}

		private void UpdateDisplay()
		{
			SpyPathSelectionFormFileNameTextBox.Text = FileName;
			SpyPathSelectionFormPathTextBox.Text = Common.PathUtil.GetPathShort(FilePath, ConstMaxLength);
		}
		private void SpyPathSelectionFormPathTextBox_MouseHover(object sender, EventArgs e)
		{
			toolTipPathName.ToolTipTitle = Common.Resource.GetString("IDS_Path") + ":";
			toolTipPathName.Show(FilePath, SpyPathSelectionFormPathTextBox, ConstToolTipDelay);
		}
		public override string ToString()
		{
			return "SpyPathSelectionForm_1.0";
		}
		/// <summary>
		/// Disposing the components container also disposes the tooltip created with it.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SpyPathSelectionForm));
            this.SpyPathSelectionFormPathButton = new System.Windows.Forms.Button();
            this.SpyPathSelectionFormDateButton = new System.Windows.Forms.Button();
            this.SpyPathSelectionFormPathTextBox = new System.Windows.Forms.TextBox();
            this.SpyPathSelectionFormFileNameTextBox = new System.Windows.Forms.TextBox();
            this.SpyPathSelectionFormCancelButton = new System.Windows.Forms.Button();
            this.SpyPathSelectionFormOKButton = new System.Windows.Forms.Button();
            this.SpyPathSelectionFormPathLabel = new System.Windows.Forms.Label();
            this.SpyPathSelectionFormFileNameLabel = new System.Windows.Forms.Label();
            this.toolTipPathName = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // SpyPathSelectionFormPathButton
            // 
            this.SpyPathSelectionFormPathButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.SpyPathSelectionFormPathButton.Location = new System.Drawing.Point(265, 35);
            this.SpyPathSelectionFormPathButton.Name = "SpyPathSelectionFormPathButton";
            this.SpyPathSelectionFormPathButton.Size = new System.Drawing.Size(75, 23);
            this.SpyPathSelectionFormPathButton.TabIndex = 1;
            this.SpyPathSelectionFormPathButton.Text = "IDS_Path";
            this.SpyPathSelectionFormPathButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.SpyPathSelectionFormPathButton.UseVisualStyleBackColor = true;
            this.SpyPathSelectionFormPathButton.Click += new System.EventHandler(this.SpyPathSelectionFormPathButton_Click);
            // 
            // SpyPathSelectionFormDateButton
            // 
            this.SpyPathSelectionFormDateButton.Location = new System.Drawing.Point(265, 88);
            this.SpyPathSelectionFormDateButton.Name = "SpyPathSelectionFormDateButton";
            this.SpyPathSelectionFormDateButton.Size = new System.Drawing.Size(75, 23);
            this.SpyPathSelectionFormDateButton.TabIndex = 3;
            this.SpyPathSelectionFormDateButton.Text = "IDS_Date";
            this.SpyPathSelectionFormDateButton.UseVisualStyleBackColor = true;
            this.SpyPathSelectionFormDateButton.Click += new System.EventHandler(this.SpyPathSelectionFormDateButton_Click);
            // 
            // SpyPathSelectionFormPathTextBox
            // 
            this.SpyPathSelectionFormPathTextBox.BackColor = System.Drawing.Color.WhiteSmoke;
            this.SpyPathSelectionFormPathTextBox.Location = new System.Drawing.Point(14, 37);
            this.SpyPathSelectionFormPathTextBox.Name = "SpyPathSelectionFormPathTextBox";
            this.SpyPathSelectionFormPathTextBox.ReadOnly = true;
            this.SpyPathSelectionFormPathTextBox.Size = new System.Drawing.Size(235, 20);
            this.SpyPathSelectionFormPathTextBox.TabIndex = 2;
            this.SpyPathSelectionFormPathTextBox.MouseHover += new System.EventHandler(this.SpyPathSelectionFormPathTextBox_MouseHover);
            // 
            // SpyPathSelectionFormFileNameTextBox
            // 
            this.SpyPathSelectionFormFileNameTextBox.Location = new System.Drawing.Point(14, 90);
            this.SpyPathSelectionFormFileNameTextBox.Name = "SpyPathSelectionFormFileNameTextBox";
            this.SpyPathSelectionFormFileNameTextBox.Size = new System.Drawing.Size(235, 20);
            this.SpyPathSelectionFormFileNameTextBox.TabIndex = 4;
            this.SpyPathSelectionFormFileNameTextBox.TextChanged += new System.EventHandler(this.SpyPathSelectionFormFileNameTextBox_TextChanged);
            this.SpyPathSelectionFormFileNameTextBox.Leave += new System.EventHandler(this.SpyPathSelectionFormFileNameTextBox_Leave);
            // 
            // SpyPathSelectionFormCancelButton
            // 
            this.SpyPathSelectionFormCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.SpyPathSelectionFormCancelButton.Location = new System.Drawing.Point(211, 135);
            this.SpyPathSelectionFormCancelButton.Name = "SpyPathSelectionFormCancelButton";
            this.SpyPathSelectionFormCancelButton.Size = new System.Drawing.Size(75, 23);
            this.SpyPathSelectionFormCancelButton.TabIndex = 0;
            this.SpyPathSelectionFormCancelButton.Text = "IDS_Cancel";
            this.SpyPathSelectionFormCancelButton.UseVisualStyleBackColor = true;
            // 
            // SpyPathSelectionFormOKButton
            // 
            this.SpyPathSelectionFormOKButton.Location = new System.Drawing.Point(69, 135);
            this.SpyPathSelectionFormOKButton.Name = "SpyPathSelectionFormOKButton";
            this.SpyPathSelectionFormOKButton.Size = new System.Drawing.Size(75, 23);
            this.SpyPathSelectionFormOKButton.TabIndex = 5;
            this.SpyPathSelectionFormOKButton.Text = "IDS_OK";
            this.SpyPathSelectionFormOKButton.UseVisualStyleBackColor = true;
            this.SpyPathSelectionFormOKButton.Click += new System.EventHandler(this.SpyPathSelectionFormOKButton_Click);
            // 
            // SpyPathSelectionFormPathLabel
            // 
            this.SpyPathSelectionFormPathLabel.Location = new System.Drawing.Point(14, 11);
            this.SpyPathSelectionFormPathLabel.Name = "SpyPathSelectionFormPathLabel";
            this.SpyPathSelectionFormPathLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.SpyPathSelectionFormPathLabel.Size = new System.Drawing.Size(235, 23);
            this.SpyPathSelectionFormPathLabel.TabIndex = 6;
            this.SpyPathSelectionFormPathLabel.Text = "dummypath";
            this.SpyPathSelectionFormPathLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SpyPathSelectionFormFileNameLabel
            // 
            this.SpyPathSelectionFormFileNameLabel.Location = new System.Drawing.Point(14, 64);
            this.SpyPathSelectionFormFileNameLabel.Name = "SpyPathSelectionFormFileNameLabel";
            this.SpyPathSelectionFormFileNameLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.SpyPathSelectionFormFileNameLabel.Size = new System.Drawing.Size(235, 23);
            this.SpyPathSelectionFormFileNameLabel.TabIndex = 7;
            this.SpyPathSelectionFormFileNameLabel.Text = "dummyfilename:";
            this.SpyPathSelectionFormFileNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SpyPathSelectionForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.CancelButton = this.SpyPathSelectionFormCancelButton;
            this.ClientSize = new System.Drawing.Size(354, 185);
            this.Controls.Add(this.SpyPathSelectionFormFileNameLabel);
            this.Controls.Add(this.SpyPathSelectionFormPathLabel);
            this.Controls.Add(this.SpyPathSelectionFormOKButton);
            this.Controls.Add(this.SpyPathSelectionFormCancelButton);
            this.Controls.Add(this.SpyPathSelectionFormFileNameTextBox);
            this.Controls.Add(this.SpyPathSelectionFormPathTextBox);
            this.Controls.Add(this.SpyPathSelectionFormDateButton);
            this.Controls.Add(this.SpyPathSelectionFormPathButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SpyPathSelectionForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "IDS_RecordOptions";
            this.Load += new System.EventHandler(this.SpyPathSelectionForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

		#endregion
	} // End of class SpyPathSelectionForm
} // End of namespace Spy.Forms
