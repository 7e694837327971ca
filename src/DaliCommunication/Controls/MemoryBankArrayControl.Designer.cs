namespace DaliCommunication.Controls
{
    partial class MemoryBankArrayControl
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.btn_Send = new System.Windows.Forms.Button();
            this.label_Address = new System.Windows.Forms.Label();
            this.listView = new System.Windows.Forms.ListView();
            this.byteControl_Value = new Common.Controls.ByteControl();
            this.SuspendLayout();
            // 
            // btn_Send
            // 
            this.btn_Send.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Send.Location = new System.Drawing.Point(358, 226);
            this.btn_Send.Name = "btn_Send";
            this.btn_Send.Size = new System.Drawing.Size(30, 20);
            this.btn_Send.TabIndex = 253;
            this.btn_Send.Tag = "11";
            this.btn_Send.Text = "->";
            this.btn_Send.UseVisualStyleBackColor = true;
            this.btn_Send.Click += new System.EventHandler(this.btn_Send_Click);
            // 
            // label_Address
            // 
            this.label_Address.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label_Address.ForeColor = System.Drawing.Color.Blue;
            this.label_Address.Location = new System.Drawing.Point(303, 203);
            this.label_Address.Name = "label_Address";
            this.label_Address.Size = new System.Drawing.Size(80, 20);
            this.label_Address.TabIndex = 254;
            this.label_Address.Text = "Address 3:";
            this.label_Address.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // listView
            // 
            this.listView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listView.FullRowSelect = true;
            this.listView.HideSelection = false;
            this.listView.Location = new System.Drawing.Point(0, 0);
            this.listView.Margin = new System.Windows.Forms.Padding(4);
            this.listView.MultiSelect = false;
            this.listView.Name = "listView";
            this.listView.Size = new System.Drawing.Size(295, 246);
            this.listView.TabIndex = 255;
            this.listView.UseCompatibleStateImageBehavior = false;
            this.listView.View = System.Windows.Forms.View.Details;
            this.listView.SelectedIndexChanged += new System.EventHandler(this.listView_SelectedIndexChanged);
            // 
            // byteControl_Value
            // 
            this.byteControl_Value.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.byteControl_Value.BackColor = System.Drawing.Color.Transparent;
            this.byteControl_Value.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            this.byteControl_Value.ClearTextBackColor = System.Drawing.Color.DarkGray;
            this.byteControl_Value.DefaultWert = ((byte)(0));
            this.byteControl_Value.IgnoreInvalidValues = false;
            this.byteControl_Value.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            this.byteControl_Value.InputMask = false;
            this.byteControl_Value.InputMaskEnable = false;
            this.byteControl_Value.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            this.byteControl_Value.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl_Value.Location = new System.Drawing.Point(306, 226);
            this.byteControl_Value.MaximumSize = new System.Drawing.Size(150, 20);
            this.byteControl_Value.MaxWert = ((byte)(255));
            this.byteControl_Value.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl_Value.MinWert = ((byte)(0));
            this.byteControl_Value.Name = "byteControl_Value";
            this.byteControl_Value.ReadOnly = false;
            this.byteControl_Value.ShowDisableForMask = false;
            this.byteControl_Value.ShowInvalid = false;
            this.byteControl_Value.Size = new System.Drawing.Size(48, 20);
            this.byteControl_Value.StartWithOne = false;
            this.byteControl_Value.TabIndex = 252;
            this.byteControl_Value.TextBackColor = System.Drawing.Color.White;
            this.byteControl_Value.Valid = false;
            this.byteControl_Value.ValidEnable = false;
            this.byteControl_Value.Wert = ((byte)(0));
            // 
            // MemoryBankArrayControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.listView);
            this.Controls.Add(this.label_Address);
            this.Controls.Add(this.btn_Send);
            this.Controls.Add(this.byteControl_Value);
            this.Name = "MemoryBankArrayControl";
            this.Size = new System.Drawing.Size(400, 250);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btn_Send;
        private Common.Controls.ByteControl byteControl_Value;
        private System.Windows.Forms.Label label_Address;
        private System.Windows.Forms.ListView listView;
    }
}
