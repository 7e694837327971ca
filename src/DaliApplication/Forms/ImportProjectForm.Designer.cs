namespace DaliApplication.Forms
{
    partial class ImportProjectForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btn_Ok = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPage_Region = new System.Windows.Forms.TabPage();
            this.listView_Regions = new System.Windows.Forms.ListView();
            this.tabPage_Daylight = new System.Windows.Forms.TabPage();
            this.listView_DaylightSimulation = new System.Windows.Forms.ListView();
            this.tabPage_Colour = new System.Windows.Forms.TabPage();
            this.listView_ColourSequence = new System.Windows.Forms.ListView();
            this.progressControl = new Common.Controls.ProgressControl();
            this.tabControl.SuspendLayout();
            this.tabPage_Region.SuspendLayout();
            this.tabPage_Daylight.SuspendLayout();
            this.tabPage_Colour.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_Ok
            // 
            this.btn_Ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_Ok.Location = new System.Drawing.Point(16, 385);
            this.btn_Ok.Margin = new System.Windows.Forms.Padding(4);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.Size = new System.Drawing.Size(139, 39);
            this.btn_Ok.TabIndex = 4;
            this.btn_Ok.Text = "Ok";
            this.btn_Ok.UseVisualStyleBackColor = true;
            this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Cancel.Location = new System.Drawing.Point(465, 385);
            this.btn_Cancel.Margin = new System.Windows.Forms.Padding(4);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(139, 39);
            this.btn_Cancel.TabIndex = 33;
            this.btn_Cancel.Text = "Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // tabControl
            // 
            this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl.Controls.Add(this.tabPage_Region);
            this.tabControl.Controls.Add(this.tabPage_Daylight);
            this.tabControl.Controls.Add(this.tabPage_Colour);
            this.tabControl.Location = new System.Drawing.Point(16, 13);
            this.tabControl.Margin = new System.Windows.Forms.Padding(4);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(588, 349);
            this.tabControl.TabIndex = 35;
            // 
            // tabPage_Region
            // 
            this.tabPage_Region.Controls.Add(this.listView_Regions);
            this.tabPage_Region.Location = new System.Drawing.Point(4, 25);
            this.tabPage_Region.Margin = new System.Windows.Forms.Padding(4);
            this.tabPage_Region.Name = "tabPage_Region";
            this.tabPage_Region.Padding = new System.Windows.Forms.Padding(4);
            this.tabPage_Region.Size = new System.Drawing.Size(580, 320);
            this.tabPage_Region.TabIndex = 0;
            this.tabPage_Region.Text = "Zones";
            this.tabPage_Region.UseVisualStyleBackColor = true;
            // 
            // listView_Regions
            // 
            this.listView_Regions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listView_Regions.CheckBoxes = true;
            this.listView_Regions.FullRowSelect = true;
            this.listView_Regions.HideSelection = false;
            this.listView_Regions.Location = new System.Drawing.Point(8, 14);
            this.listView_Regions.Margin = new System.Windows.Forms.Padding(4);
            this.listView_Regions.MultiSelect = false;
            this.listView_Regions.Name = "listView_Regions";
            this.listView_Regions.Size = new System.Drawing.Size(560, 295);
            this.listView_Regions.TabIndex = 36;
            this.listView_Regions.UseCompatibleStateImageBehavior = false;
            this.listView_Regions.View = System.Windows.Forms.View.Details;
            // 
            // tabPage_Daylight
            // 
            this.tabPage_Daylight.Controls.Add(this.listView_DaylightSimulation);
            this.tabPage_Daylight.Location = new System.Drawing.Point(4, 25);
            this.tabPage_Daylight.Margin = new System.Windows.Forms.Padding(4);
            this.tabPage_Daylight.Name = "tabPage_Daylight";
            this.tabPage_Daylight.Padding = new System.Windows.Forms.Padding(4);
            this.tabPage_Daylight.Size = new System.Drawing.Size(580, 288);
            this.tabPage_Daylight.TabIndex = 1;
            this.tabPage_Daylight.Text = "Daylight simulation";
            this.tabPage_Daylight.UseVisualStyleBackColor = true;
            // 
            // listView_DaylightSimulation
            // 
            this.listView_DaylightSimulation.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listView_DaylightSimulation.CheckBoxes = true;
            this.listView_DaylightSimulation.FullRowSelect = true;
            this.listView_DaylightSimulation.HideSelection = false;
            this.listView_DaylightSimulation.Location = new System.Drawing.Point(8, 14);
            this.listView_DaylightSimulation.Margin = new System.Windows.Forms.Padding(4);
            this.listView_DaylightSimulation.MultiSelect = false;
            this.listView_DaylightSimulation.Name = "listView_DaylightSimulation";
            this.listView_DaylightSimulation.Size = new System.Drawing.Size(560, 263);
            this.listView_DaylightSimulation.TabIndex = 35;
            this.listView_DaylightSimulation.UseCompatibleStateImageBehavior = false;
            this.listView_DaylightSimulation.View = System.Windows.Forms.View.Details;
            // 
            // tabPage_Colour
            // 
            this.tabPage_Colour.Controls.Add(this.listView_ColourSequence);
            this.tabPage_Colour.Location = new System.Drawing.Point(4, 25);
            this.tabPage_Colour.Margin = new System.Windows.Forms.Padding(4);
            this.tabPage_Colour.Name = "tabPage_Colour";
            this.tabPage_Colour.Padding = new System.Windows.Forms.Padding(4);
            this.tabPage_Colour.Size = new System.Drawing.Size(580, 288);
            this.tabPage_Colour.TabIndex = 2;
            this.tabPage_Colour.Text = "Colour sequences";
            this.tabPage_Colour.UseVisualStyleBackColor = true;
            // 
            // listView_ColourSequence
            // 
            this.listView_ColourSequence.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listView_ColourSequence.CheckBoxes = true;
            this.listView_ColourSequence.FullRowSelect = true;
            this.listView_ColourSequence.HideSelection = false;
            this.listView_ColourSequence.Location = new System.Drawing.Point(8, 14);
            this.listView_ColourSequence.Margin = new System.Windows.Forms.Padding(4);
            this.listView_ColourSequence.MultiSelect = false;
            this.listView_ColourSequence.Name = "listView_ColourSequence";
            this.listView_ColourSequence.Size = new System.Drawing.Size(560, 263);
            this.listView_ColourSequence.TabIndex = 36;
            this.listView_ColourSequence.UseCompatibleStateImageBehavior = false;
            this.listView_ColourSequence.View = System.Windows.Forms.View.Details;
            // 
            // progressControl
            // 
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
            // 
            // ImportProjectForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(621, 439);
            this.ControlBox = false;
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_Ok);
            this.Controls.Add(this.progressControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "ImportProjectForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Import";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ImportProjectForm_FormClosed);
            this.Load += new System.EventHandler(this.ImportProjectForm_Load);
            this.tabControl.ResumeLayout(false);
            this.tabPage_Region.ResumeLayout(false);
            this.tabPage_Daylight.ResumeLayout(false);
            this.tabPage_Colour.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btn_Ok;
        private Common.Controls.ProgressControl progressControl;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPage_Region;
        private System.Windows.Forms.TabPage tabPage_Daylight;
        private System.Windows.Forms.ListView listView_DaylightSimulation;
        private System.Windows.Forms.TabPage tabPage_Colour;
        private System.Windows.Forms.ListView listView_ColourSequence;
        private System.Windows.Forms.ListView listView_Regions;
    }
}
