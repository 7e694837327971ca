namespace KNX_BAOS.Forms
{
    partial class KnxDebugForm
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

        private void InitializeComponent()
        {
            this.btn_Close = new System.Windows.Forms.Button();
            this.btn_Knx_StopSearch = new System.Windows.Forms.Button();
            this.btn_Knx_QueryState = new System.Windows.Forms.Button();
            this.btn_Knx_StartSearch = new System.Windows.Forms.Button();
            this.textOutControl_Knx = new Common.Controls.TextOutControl();
            this.SuspendLayout();
            // 
            // btn_Close
            // 
            this.btn_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_Close.Location = new System.Drawing.Point(175, 295);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(100, 32);
            this.btn_Close.TabIndex = 3;
            this.btn_Close.Text = "Ok";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // btn_Knx_StopSearch
            // 
            this.btn_Knx_StopSearch.Location = new System.Drawing.Point(234, 12);
            this.btn_Knx_StopSearch.Name = "btn_Knx_StopSearch";
            this.btn_Knx_StopSearch.Size = new System.Drawing.Size(105, 23);
            this.btn_Knx_StopSearch.TabIndex = 47;
            this.btn_Knx_StopSearch.Text = "Stop Search";
            this.btn_Knx_StopSearch.UseVisualStyleBackColor = true;
            this.btn_Knx_StopSearch.Click += new System.EventHandler(this.btn_Knx_StopSearch_Click);
            // 
            // btn_Knx_QueryState
            // 
            this.btn_Knx_QueryState.Location = new System.Drawing.Point(123, 12);
            this.btn_Knx_QueryState.Name = "btn_Knx_QueryState";
            this.btn_Knx_QueryState.Size = new System.Drawing.Size(105, 23);
            this.btn_Knx_QueryState.TabIndex = 46;
            this.btn_Knx_QueryState.Text = "Query State";
            this.btn_Knx_QueryState.UseVisualStyleBackColor = true;
            this.btn_Knx_QueryState.Click += new System.EventHandler(this.btn_Knx_QueryState_Click);
            // 
            // btn_Knx_StartSearch
            // 
            this.btn_Knx_StartSearch.Location = new System.Drawing.Point(12, 12);
            this.btn_Knx_StartSearch.Name = "btn_Knx_StartSearch";
            this.btn_Knx_StartSearch.Size = new System.Drawing.Size(105, 23);
            this.btn_Knx_StartSearch.TabIndex = 45;
            this.btn_Knx_StartSearch.Text = "Start Search";
            this.btn_Knx_StartSearch.UseVisualStyleBackColor = true;
            this.btn_Knx_StartSearch.Click += new System.EventHandler(this.btn_Knx_StartSearch_Click);
            // 
            // textOutControl_Knx
            // 
            this.textOutControl_Knx.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textOutControl_Knx.BackColor = System.Drawing.SystemColors.Control;
            this.textOutControl_Knx.ClearByClick = true;
            this.textOutControl_Knx.Location = new System.Drawing.Point(10, 55);
            this.textOutControl_Knx.MaxCharakter = 32000;
            this.textOutControl_Knx.Name = "textOutControl_Knx";
            this.textOutControl_Knx.Size = new System.Drawing.Size(428, 213);
            this.textOutControl_Knx.TabIndex = 44;
            // 
            // KnxDebugForm
            // 
            this.AcceptButton = this.btn_Close;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(450, 339);
            this.ControlBox = false;
            this.Controls.Add(this.btn_Knx_StopSearch);
            this.Controls.Add(this.btn_Knx_QueryState);
            this.Controls.Add(this.btn_Knx_StartSearch);
            this.Controls.Add(this.textOutControl_Knx);
            this.Controls.Add(this.btn_Close);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "KnxDebugForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Test-Functions";
            this.Load += new System.EventHandler(this.KnxDebugForm_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btn_Close;
        private System.Windows.Forms.Button btn_Knx_StopSearch;
        private System.Windows.Forms.Button btn_Knx_QueryState;
        private System.Windows.Forms.Button btn_Knx_StartSearch;
        private Common.Controls.TextOutControl textOutControl_Knx;
    }
}
