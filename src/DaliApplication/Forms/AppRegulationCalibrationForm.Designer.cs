using System.Windows.Forms;
using System.ComponentModel;

namespace DaliApplication.Forms
{
    partial class AppRegulationCalibrationForm
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            btn_Cancel = new System.Windows.Forms.Button();
            btn_Start = new System.Windows.Forms.Button();
            listView = new System.Windows.Forms.ListView();
            btn_Ok = new System.Windows.Forms.Button();
            webBrowser = new System.Windows.Forms.WebBrowser();
            progressControl_Search = new Common.Controls.ProgressControl();
            textOutControl = new Common.Controls.TextOutControl();
            timerKnxBaos = new Timer(components);
            SuspendLayout();
            // 
            // btn_Cancel
            // 
            btn_Cancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btn_Cancel.Location = new System.Drawing.Point(752, 514);
            btn_Cancel.Margin = new Padding(4);
            btn_Cancel.Name = "btn_Cancel";
            btn_Cancel.Size = new System.Drawing.Size(221, 39);
            btn_Cancel.TabIndex = 5;
            btn_Cancel.Text = "Cancel";
            btn_Cancel.UseVisualStyleBackColor = true;
            btn_Cancel.Click += btn_Cancel_Click;
            // 
            // btn_Start
            // 
            btn_Start.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btn_Start.Enabled = false;
            btn_Start.Location = new System.Drawing.Point(16, 514);
            btn_Start.Margin = new Padding(4);
            btn_Start.Name = "btn_Start";
            btn_Start.Size = new System.Drawing.Size(221, 39);
            btn_Start.TabIndex = 8;
            btn_Start.Text = "Start";
            btn_Start.UseVisualStyleBackColor = true;
            btn_Start.Click += btn_Start_Click;
            // 
            // listView
            // 
            listView.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            listView.CheckBoxes = true;
            listView.Location = new System.Drawing.Point(16, 74);
            listView.Margin = new Padding(4);
            listView.MultiSelect = false;
            listView.Name = "listView";
            listView.Size = new System.Drawing.Size(956, 403);
            listView.TabIndex = 9;
            listView.UseCompatibleStateImageBehavior = false;
            listView.View = System.Windows.Forms.View.Details;
            listView.ItemChecked += listView_ItemChecked;
            // 
            // btn_Ok
            // 
            btn_Ok.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btn_Ok.Location = new System.Drawing.Point(16, 514);
            btn_Ok.Margin = new Padding(4);
            btn_Ok.Name = "btn_Ok";
            btn_Ok.Size = new System.Drawing.Size(221, 39);
            btn_Ok.TabIndex = 13;
            btn_Ok.Text = "Ok";
            btn_Ok.UseVisualStyleBackColor = true;
            btn_Ok.Visible = false;
            btn_Ok.Click += btn_Ok_Click;
            // 
            // webBrowser
            // 
            webBrowser.Location = new System.Drawing.Point(20, 48);
            webBrowser.Margin = new Padding(4);
            webBrowser.Name = "webBrowser";
            webBrowser.Size = new System.Drawing.Size(953, 430);
            webBrowser.TabIndex = 14;
            webBrowser.Visible = false;
            // 
            // progressControl_Search
            // 
            progressControl_Search.AutoUpdate = false;
            progressControl_Search.BackColor = System.Drawing.Color.Transparent;
            progressControl_Search.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            progressControl_Search.HideCancelButton = false;
            progressControl_Search.Location = new System.Drawing.Point(20, 5);
            progressControl_Search.Margin = new Padding(4);
            progressControl_Search.Name = "progressControl_Search";
            progressControl_Search.Progress = null;
            progressControl_Search.ProgressBackColor = System.Drawing.Color.Transparent;
            progressControl_Search.Size = new System.Drawing.Size(644, 27);
            progressControl_Search.TabIndex = 12;
            progressControl_Search.ValueColor = System.Drawing.Color.Lime;
            // 
            // textOutControl
            // 
            textOutControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            textOutControl.BackColor = System.Drawing.SystemColors.Control;
            textOutControl.ClearByClick = true;
            textOutControl.Location = new System.Drawing.Point(16, 48);
            textOutControl.Margin = new Padding(4);
            textOutControl.MaxCharakter = 32000;
            textOutControl.Name = "textOutControl";
            textOutControl.Size = new System.Drawing.Size(957, 430);
            textOutControl.TabIndex = 11;
            textOutControl.Visible = false;
            // 
            // timerKnxBaos
            // 
            timerKnxBaos.Interval = 10000;
            timerKnxBaos.Tick += timerKnxBaos_Tick;
            // 
            // AppRegulationCalibrationForm
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            ClientSize = new System.Drawing.Size(989, 569);
            ControlBox = false;
            Controls.Add(progressControl_Search);
            Controls.Add(textOutControl);
            Controls.Add(listView);
            Controls.Add(btn_Start);
            Controls.Add(btn_Cancel);
            Controls.Add(btn_Ok);
            Controls.Add(webBrowser);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            Margin = new Padding(4);
            Name = "AppRegulationCalibrationForm";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Regulation Light";
            Load += AppRegulationLightForm_Load;
            FormClosed += AppRegulationLightForm_FormClosed;
            ResumeLayout(false);
        }

        #endregion

        private Button btn_Cancel;
        private Button btn_Start;
        private ListView listView;
        private Common.Controls.TextOutControl textOutControl;
        private Common.Controls.ProgressControl progressControl_Search;
        private Button btn_Ok;
        private WebBrowser webBrowser;
        private Timer timerKnxBaos;
    }
}
