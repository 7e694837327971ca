/*
 * Shows a borderless colour picker like the RGB one, but built on a SliderRGBWCircle switched into
 * RGBW mode, for hosting as an IWindowsFormsEditorService drop-down. ColorNumber reads and writes
 * the slider's colour as a uint. OK, Cancel or a slider double-click closes the form, and every
 * close ends the drop-down through _wfes, which the caller must set first. Button texts are
 * replaced from Common.Resource on Load.
 */
using System;
using Common.Controls;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing;
using NewLib.Controls;

namespace PropertyGridEx
{
	/// <summary>
	/// Summary description for frmRGBW.
	/// </summary>
    public class frmRGBW : System.Windows.Forms.Form
    {
        public IWindowsFormsEditorService _wfes;

        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Cancel;
        private SliderRGBWCircle sliderRGBCircle;
        private System.ComponentModel.Container components = null;

        public uint ColorNumber
        {
            get { return sliderRGBCircle.GetLongColorNumber(); }
            set { sliderRGBCircle.SetLongColorNumber(value); }
        }
        public string Title
        {
            get { return title; }
            set { title = value; }
        }
        string title = string.Empty;



        public frmRGBW()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            TopLevel = false;
            // These three slider settings are applied after InitializeComponent, so they take
            // effect over whatever the slider was built with.
            sliderRGBCircle.RgbwMode = true;
            sliderRGBCircle.TextEditInColor = false;
            sliderRGBCircle.TextInColor = true;
            // A double-click on the slider is treated as an OK confirmation.
            sliderRGBCircle.OnDoubleClickEventHandler += new SliderRGBWCircle.DoubleClickEventHandler(DlgDoubleClick);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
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
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.sliderRGBCircle = new NewLib.Controls.SliderRGBWCircle();
            this.SuspendLayout();
            // 
            // button_OK
            // 
            this.button_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_OK.Location = new System.Drawing.Point(12, 314);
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
            this.button_Cancel.Location = new System.Drawing.Point(191, 314);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(105, 32);
            this.button_Cancel.TabIndex = 10;
            this.button_Cancel.Text = "IDS_Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // sliderRGBCircle
            // 
            this.sliderRGBCircle.Location = new System.Drawing.Point(9, 10);
            this.sliderRGBCircle.Name = "sliderRGBCircle";
            this.sliderRGBCircle.Size = new System.Drawing.Size(290, 301);
            this.sliderRGBCircle.TabIndex = 11;

            // 
            // frmRGBW
            // 
            this.AcceptButton = this.button_OK;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(308, 358);
            this.ControlBox = false;
            this.Controls.Add(this.sliderRGBCircle);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRGBW";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmTime_Load);
            this.Closed += new System.EventHandler(this.frmTime_Closed);
            this.ResumeLayout(false);
        }

        #endregion
        void DlgDoubleClick()
        {
            // DialogResult is set before Close so the caller sees OK, as with the OK button.
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        private void frmTime_Closed(object sender, System.EventArgs e)
        {
            // Throws if _wfes was never assigned.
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
                // A failed lookup is swallowed and leaves the designer texts IDS_OK and
                // IDS_Cancel.
                button_OK.Text = Common.Resource.GetString("IDS_OK");
                button_Cancel.Text = Common.Resource.GetString("IDS_Cancel");
            }
            catch { }
        }

        private void button_Cancel_Click(object sender, System.EventArgs e)
        {
            Close();
        }
    }
}
