/*
 * A resizable modal dialog for editing HTML as plain text in a multiline monospace box, exposed
 * through HtmlText, with Label mapped to the window caption. The window size is kept in two static
 * fields shared by every instance: FormClosed saves it and the next Load restores it. Load also
 * replaces the designer button captions with strings from Resource.
 */
using Common.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Common.Forms
{
    public class HtmlTextForm : Form
    {
        IContainer components;
        Button btn_Cancel;
        Button btn_Ok;
        RichTextBoxEx richTextBoxEx;
        TextBox textBox_Html;

        public string Label { get { return Text; } set { Text = value; } }
        public string HtmlText { get { return textBox_Html.Text; } set { textBox_Html.Text = value; } }

        /// <summary>
        /// -1 means no size has been stored yet.
        /// </summary>
        static int storedWidth = -1;
        static int storedHeight = -1;

        public HtmlTextForm()
        {
            InitializeComponent();
        }

        private void HtmlTextForm_Load(object sender, EventArgs e)
        {
            // Both values must be positive, so the designer size is used until some instance has
            // closed. For example, if one closes at 600 x 400, the next opens at 600 x 400.
            if ((storedWidth > 0) && (storedHeight > 0))
            {
                Size = new Size(storedWidth, storedHeight);
            }

            btn_Ok.Text = Resource.GetString("IDS_OK");
            btn_Cancel.Text = Resource.GetString("IDS_Cancel");
        }
        private void HtmlTextForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Form.Size is the outer window size, which is what Load assigns back.
            storedWidth = Size.Width;
            storedHeight = Size.Height;
        }
        private void btn_Ok_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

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
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.btn_Ok = new System.Windows.Forms.Button();
            this.textBox_Html = new System.Windows.Forms.TextBox();
            this.richTextBoxEx = new Common.Controls.RichTextBoxEx();
            this.SuspendLayout();
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
            this.btn_Cancel.Location = new System.Drawing.Point(406, 305);
            this.btn_Cancel.Margin = new System.Windows.Forms.Padding(4);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(139, 43);
            this.btn_Cancel.TabIndex = 7;
            this.btn_Cancel.Text = "Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // btn_Ok
            // 
            this.btn_Ok.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left));
            this.btn_Ok.Location = new System.Drawing.Point(13, 305);
            this.btn_Ok.Margin = new System.Windows.Forms.Padding(4);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.Size = new System.Drawing.Size(139, 43);
            this.btn_Ok.TabIndex = 6;
            this.btn_Ok.Text = "OK";
            this.btn_Ok.UseVisualStyleBackColor = true;
            this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
            // 
            // textBox_Html
            // 
            this.textBox_Html.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.textBox_Html.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_Html.Location = new System.Drawing.Point(6, 7);
            this.textBox_Html.Multiline = true;
            this.textBox_Html.Name = "textBox_Html";
            this.textBox_Html.ScrollBars = ScrollBars.Both;
            this.textBox_Html.Size = new System.Drawing.Size(547, 291);
            this.textBox_Html.TabIndex = 9;
            // 
            // richTextBoxEx
            // 
            this.richTextBoxEx.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.richTextBoxEx.AutoWordSelection = true;
            this.richTextBoxEx.HideSelection = false;
            this.richTextBoxEx.ImeMode = ImeMode.On;
            this.richTextBoxEx.Location = new System.Drawing.Point(159, 12);
            this.richTextBoxEx.Name = "richTextBoxEx";
            this.richTextBoxEx.Size = new System.Drawing.Size(213, 76);
            this.richTextBoxEx.TabIndex = 8;
            this.richTextBoxEx.Text = "";
            // 
            // HtmlTextForm
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(558, 361);
            this.ControlBox = false;
            this.Controls.Add(this.textBox_Html);
            this.Controls.Add(this.richTextBoxEx);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_Ok);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "HtmlTextForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Label";
            this.Load += new System.EventHandler(this.HtmlTextForm_Load);
            this.FormClosed += new FormClosedEventHandler(this.HtmlTextForm_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
