/*
 * Shows a modal dialog for editing a 32-bit access-flag word that belongs to either a UDP input or
 * a UDP output object. Call one of the SetData overloads before the form loads, because Load reads
 * the container and target fields. On load, each entry from the container becomes a checkable row,
 * and a row starts checked when the bit at its index is set in the target's flags. OK rebuilds the
 * word from the checked rows and writes it back to the target, while Cancel closes without writing
 * anything.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Common;

namespace DaliApplication.Forms
{
    public class AppLanAccessDataEditorForm : Form
    {
        /// <summary>
        /// When this is null, Load adds no columns and no rows, so the list stays empty.
        /// </summary>
        AppLanAccessDataContainer lanAccessContainer;
        /// <summary>
        /// Load and OK both test the input target before the output target, so the input target
        /// wins if both have been set.
        /// </summary>
        AppInput_Udp inputUdp;
        AppOutput_UdpSender outputUdp;

        private IContainer components;
        private Button btn_Ok;
        private Button btn_Cancel;
        private ListView listView;

        public AppLanAccessDataEditorForm()
        {
            InitializeComponent();
        }

        private void AppLanAccessDataEditorForm_Load(object sender, EventArgs e)
        {
            this.Text = Resource.GetString("IDS_L_Userprofiles");
            btn_Cancel.Text = Resource.GetString("IDS_Cancel");
            btn_Ok.Text = Resource.GetString("IDS_OK");

            string txt;
            // Stays 0 when neither target is set, so every row starts unchecked.
            uint lanAccessFlags = 0;
            if (inputUdp != null) 
            {
                lanAccessFlags = inputUdp.lanAccessDataLanAccessFlags.Wert;
            }
            else if (outputUdp != null)
            {
                lanAccessFlags = outputUdp.lanAccessDataLanAccessFlags.Wert;
            }

            if (lanAccessContainer != null)
            {
                txt = Resource.GetString("IDS_L_UserProfil");
                listView.Columns.Add(txt, 200, HorizontalAlignment.Left);

                txt = Resource.GetString("IDS_P_Comment");
                listView.Columns.Add(txt, 200, HorizontalAlignment.Left);

                // Entries are looked up by slot 0 to 31, which matches the 32 bits of the flag
                // word; slots that return null add no row.
                for (byte i = 0; i < 32; i++)
                {
                    AppLanAccessData appLanAccessData = lanAccessContainer.GetAppLanAccessDataByIndex(i);
                    if (appLanAccessData != null)
                    {
                        ListViewItem listViewItem = new ListViewItem(appLanAccessData.Titel.Text);
                        // OK reads the entry back from Tag to find its bit index.
                        listViewItem.Tag = appLanAccessData;
                        // Without a valid comment the row has no second-column text.
                        if (appLanAccessData.comment.Valid)
                        {
                            listViewItem.SubItems.Add(appLanAccessData.comment.Text);
                        }
                        if (appLanAccessData.index.Valid)
                        {
                            byte index = appLanAccessData.index.Wert;
                            // For example, index 3 with flags 0x0A gives 1 << 3 = 8, and 8 & 10 =
                            // 8, so the row is checked.
                            if ((lanAccessFlags & 1 << index) != 0)
                            {
                                listViewItem.Checked = true;
                            }
                        }
                        listView.Items.Add(listViewItem);
                    }

                }
                
            }
        }
        private void AppLanAccessDataEditorForm_FormClosed(object sender, FormClosedEventArgs e)
        {
        }


        public void SetData(AppLanAccessDataContainer parAppLanAccessDataContainer, AppInput_Udp parInputUdp)
        {
            lanAccessContainer = parAppLanAccessDataContainer;
            inputUdp = parInputUdp;
        }
        public void SetData(AppLanAccessDataContainer parAppLanAccessDataContainer, AppOutput_UdpSender parOutputUdp)
        {
            lanAccessContainer = parAppLanAccessDataContainer;
            outputUdp = parOutputUdp;
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Close();
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            // The word is rebuilt from zero, so any bit with no checked row ends up cleared,
            // including bits that have no row at all.
            uint lanAccessFlags = 0;

            for (int i = 0; i < listView.Items.Count; i++)
            {
                if (listView.Items[i].Checked)
                {
                    AppLanAccessData appLanAccessData = listView.Items[i].Tag as AppLanAccessData;
                    if (appLanAccessData != null && appLanAccessData.index.Valid)
                    {
                        // For example, checked rows with indexes 0 and 4 give 1 | 16 = 17.
                        lanAccessFlags |= (uint)1 << appLanAccessData.index.Wert;
                    }
                }
            }

            // If neither target is set, the computed value is discarded, but the dialog still
            // returns OK.
            if (inputUdp != null)
            {
                inputUdp.lanAccessDataLanAccessFlags.ValidWert = lanAccessFlags;
            } 
            else if (outputUdp != null)
            {
                outputUdp.lanAccessDataLanAccessFlags.ValidWert = lanAccessFlags;
            }
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        private void listView_ItemChecked(object sender, ItemCheckedEventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The button texts set here are replaced with resource strings in Load.
        /// </summary>
        private void InitializeComponent()
        {
            btn_Ok = new Button();
            btn_Cancel = new Button();
            listView = new ListView();
            SuspendLayout();
            // 
            // btn_Ok
            // 
            btn_Ok.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btn_Ok.Location = new Point(16, 460);
            btn_Ok.Margin = new Padding(4, 4, 4, 4);
            btn_Ok.Name = "btn_Ok";
            btn_Ok.Size = new Size(201, 39);
            btn_Ok.TabIndex = 4;
            btn_Ok.Text = "IDS_OK";
            btn_Ok.UseVisualStyleBackColor = true;
            btn_Ok.Click += new EventHandler(btn_Ok_Click);
            // 
            // btn_Cancel
            // 
            btn_Cancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btn_Cancel.Location = new Point(424, 460);
            btn_Cancel.Margin = new Padding(4, 4, 4, 4);
            btn_Cancel.Name = "btn_Cancel";
            btn_Cancel.Size = new Size(201, 39);
            btn_Cancel.TabIndex = 5;
            btn_Cancel.Text = "IDS_Cancel";
            btn_Cancel.UseVisualStyleBackColor = true;
            btn_Cancel.Click += new EventHandler(btn_Cancel_Click);
            // 
            // listView
            // 
            listView.CheckBoxes = true;
            listView.Location = new Point(16, 27);
            listView.Margin = new Padding(4, 4, 4, 4);
            listView.MultiSelect = false;
            listView.Name = "listView";
            listView.Size = new Size(608, 409);
            listView.TabIndex = 6;
            listView.UseCompatibleStateImageBehavior = false;
            listView.View = View.Details;
            listView.ItemChecked += new ItemCheckedEventHandler(listView_ItemChecked);
            // 
            // AppLanAccessDataEditorForm
            // 
            AutoScaleDimensions = new SizeF(120F, 120F);
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(641, 514);
            Controls.Add(listView);
            Controls.Add(btn_Cancel);
            Controls.Add(btn_Ok);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Margin = new Padding(4, 4, 4, 4);
            Name = "AppLanAccessDataEditorForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Benutzerrechte setzen";
            FormClosed += new FormClosedEventHandler(AppLanAccessDataEditorForm_FormClosed);
            Load += new EventHandler(AppLanAccessDataEditorForm_Load);
            ResumeLayout(false);
        }
    }
}
