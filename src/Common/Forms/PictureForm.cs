/*
 * A modal dialog that shows one picture, set by the caller as an Image or as base64 text, or
 * loaded by the user from a file. Its pixel size is shown beside the load button. PictureBase64
 * converts both ways: the getter encodes the current image to bytes through the Image type
 * converter, and the setter decodes base64 into a stream and builds an Image from it. OK and
 * Cancel only set DialogResult and close. The caller reads Picture or PictureBase64 afterwards.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Common.Forms
{
    public class PictureForm : Form
    {
        IContainer components;
        Button btn_Cancel;
        Button btn_Ok;
        Button btn_LoadFile;
        PictureBox pictureBox;
        System.Windows.Forms.Label label_SizeInfo;

        public string Label { get { return Text; } set { Text = value; } }

        /// <summary>
        /// Setting Picture directly leaves label_SizeInfo unchanged; only the PictureBase64 setter
        /// and the load button update it.
        /// </summary>
        public Image Picture { get { return pictureBox.Image; } set { pictureBox.Image = value; } }
        public string PictureBase64
        {
            get
            {
                // The Image TypeDescriptor converter turns the image into a byte array, which is
                // then written as base64 text.
                return Convert.ToBase64String((byte[])TypeDescriptor.GetConverter(typeof(Image)).ConvertTo(pictureBox.Image, typeof(byte[])));
            }
            set
            {
                // Any exception, such as text that is not valid base64 or bytes that are not an
                // image, is caught and ignored. The assignment never happens, so the previous
                // picture stays.
                try
                {
                    // Null or empty text leaves both the picture and the size label as they were.
                    if (!string.IsNullOrEmpty(value))
                    {
                        MemoryStream memoryStream = new MemoryStream(Convert.FromBase64String(value));
                        pictureBox.Image = Image.FromStream(memoryStream);

                        if (pictureBox.Image != null)
                        {
                            label_SizeInfo.Text = pictureBox.Image.Width.ToString() + " x " + pictureBox.Image.Height.ToString();
                        }
                    }
                }
                catch { }
            }
        }

        public PictureForm()
        {
            InitializeComponent();
        }

        private void PictureForm_Load(object sender, EventArgs e)
        {
            // The designer captions are replaced with Resource strings on every load.
            btn_Ok.Text = Resource.GetString("IDS_OK");
            btn_Cancel.Text = Resource.GetString("IDS_Cancel");
        }
        private void PictureForm_FormClosed(object sender, FormClosedEventArgs e)
        {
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
        private void btn_LoadFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Title = "Load picture file";
            openFileDialog.Filter = "All files (*.*)|*.*";
            openFileDialog.DefaultExt = "All files (*.*)|*.*";

            // Acts only when the user confirms and the chosen path exists. For example, a 640 by
            // 480 image sets the label to "640 x 480".
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                if (File.Exists(openFileDialog.FileName))
                {
                    try
                    {
                        // Load errors, such as a file that is not an image, are caught here, so
                        // the picture shown before stays.
                        Image image = Image.FromFile(openFileDialog.FileName);

                        if (image != null)
                        {
                            pictureBox.Image = image;
                            label_SizeInfo.Text = image.Width.ToString() + " x " + image.Height.ToString();
                        }
                    }
                    catch { }
                }
            }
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
            this.btn_LoadFile = new System.Windows.Forms.Button();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.label_SizeInfo = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
            this.btn_Cancel.Location = new System.Drawing.Point(410, 303);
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
            this.btn_Ok.Location = new System.Drawing.Point(16, 303);
            this.btn_Ok.Margin = new System.Windows.Forms.Padding(4);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.Size = new System.Drawing.Size(139, 43);
            this.btn_Ok.TabIndex = 6;
            this.btn_Ok.Text = "OK";
            this.btn_Ok.UseVisualStyleBackColor = true;
            this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
            // 
            // btn_LoadFile
            // 
            this.btn_LoadFile.Location = new System.Drawing.Point(16, 12);
            this.btn_LoadFile.Name = "btn_LoadFile";
            this.btn_LoadFile.Size = new System.Drawing.Size(75, 23);
            this.btn_LoadFile.TabIndex = 8;
            this.btn_LoadFile.Text = "Load File";
            this.btn_LoadFile.UseVisualStyleBackColor = true;
            this.btn_LoadFile.Click += new System.EventHandler(this.btn_LoadFile_Click);
            // 
            // pictureBox
            // 
            this.pictureBox.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.pictureBox.Location = new System.Drawing.Point(16, 41);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(533, 255);
            this.pictureBox.TabIndex = 9;
            this.pictureBox.TabStop = false;
            // 
            // label_SizeInfo
            // 
            this.label_SizeInfo.Location = new System.Drawing.Point(97, 1);
            this.label_SizeInfo.Name = "label_SizeInfo";
            this.label_SizeInfo.Size = new System.Drawing.Size(145, 23);
            this.label_SizeInfo.TabIndex = 10;
            this.label_SizeInfo.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // PictureForm
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(565, 361);
            this.ControlBox = false;
            this.Controls.Add(this.label_SizeInfo);
            this.Controls.Add(this.pictureBox);
            this.Controls.Add(this.btn_LoadFile);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_Ok);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "PictureForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Label";
            this.Load += new System.EventHandler(this.PictureForm_Load);
            this.FormClosed += new FormClosedEventHandler(this.PictureForm_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
