namespace DaliApplication.Forms
{
    partial class VirtualWiringEditorForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.btn_Ok = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.listView = new System.Windows.Forms.ListView();
            this.comboBox_FilterControllerInput = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBox_FilterControllerOutput = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBox_FilterType = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // btn_Ok
            // 
            this.btn_Ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_Ok.Location = new System.Drawing.Point(16, 460);
            this.btn_Ok.Margin = new System.Windows.Forms.Padding(4);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.Size = new System.Drawing.Size(201, 39);
            this.btn_Ok.TabIndex = 4;
            this.btn_Ok.Text = "IDS_OK";
            this.btn_Ok.UseVisualStyleBackColor = true;
            this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Cancel.Location = new System.Drawing.Point(691, 460);
            this.btn_Cancel.Margin = new System.Windows.Forms.Padding(4);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(201, 39);
            this.btn_Cancel.TabIndex = 5;
            this.btn_Cancel.Text = "IDS_Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // listView
            // 
            this.listView.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.listView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listView.GridLines = true;
            this.listView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listView.HoverSelection = true;
            this.listView.LabelEdit = true;
            this.listView.Location = new System.Drawing.Point(16, 64);
            this.listView.Margin = new System.Windows.Forms.Padding(4);
            this.listView.MultiSelect = false;
            this.listView.Name = "listView";
            this.listView.Size = new System.Drawing.Size(875, 372);
            this.listView.TabIndex = 6;
            this.listView.UseCompatibleStateImageBehavior = false;
            this.listView.View = System.Windows.Forms.View.Details;
            this.listView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listView_ColumnClick);
            this.listView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listView_MouseDown);
            // 
            // comboBox_FilterControllerInput
            // 
            this.comboBox_FilterControllerInput.FormattingEnabled = true;
            this.comboBox_FilterControllerInput.Location = new System.Drawing.Point(150, 36);
            this.comboBox_FilterControllerInput.Name = "comboBox_FilterControllerInput";
            this.comboBox_FilterControllerInput.Size = new System.Drawing.Size(142, 21);
            this.comboBox_FilterControllerInput.TabIndex = 7;
            this.comboBox_FilterControllerInput.SelectedIndexChanged += new System.EventHandler(this.comboBox_Filter_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 36);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(132, 21);
            this.label1.TabIndex = 8;
            this.label1.Text = "Filter Controller Input:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(132, 21);
            this.label2.TabIndex = 10;
            this.label2.Text = "Filter Controller Output:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox_FilterControllerOutput
            // 
            this.comboBox_FilterControllerOutput.FormattingEnabled = true;
            this.comboBox_FilterControllerOutput.Location = new System.Drawing.Point(150, 9);
            this.comboBox_FilterControllerOutput.Name = "comboBox_FilterControllerOutput";
            this.comboBox_FilterControllerOutput.Size = new System.Drawing.Size(142, 21);
            this.comboBox_FilterControllerOutput.TabIndex = 9;
            this.comboBox_FilterControllerOutput.SelectedIndexChanged += new System.EventHandler(this.comboBox_Filter_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(323, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(74, 21);
            this.label3.TabIndex = 12;
            this.label3.Text = "Filter Type:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox_FilterType
            // 
            this.comboBox_FilterType.FormattingEnabled = true;
            this.comboBox_FilterType.Location = new System.Drawing.Point(403, 8);
            this.comboBox_FilterType.Name = "comboBox_FilterType";
            this.comboBox_FilterType.Size = new System.Drawing.Size(89, 21);
            this.comboBox_FilterType.TabIndex = 11;
            this.comboBox_FilterType.SelectedIndexChanged += new System.EventHandler(this.comboBox_Filter_SelectedIndexChanged);
            // 
            // VirtualWiringEditorForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(908, 514);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.comboBox_FilterType);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.comboBox_FilterControllerOutput);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBox_FilterControllerInput);
            this.Controls.Add(this.listView);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_Ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "VirtualWiringEditorForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Interconnection";
            this.Load += new System.EventHandler(this.VirtualWiringEditorForm_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.VirtualWiringEditorForm_FormClosed);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btn_Ok;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.ListView listView;
        private System.Windows.Forms.ComboBox comboBox_FilterControllerInput;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBox_FilterControllerOutput;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox comboBox_FilterType;
    }
}
