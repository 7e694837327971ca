using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using Common;


namespace DaliApplication.Forms
{
    public class LanAccessViewEditorForm : Form
    {
        private AppLanAccessDataContainer lanAccessContainer = null;
        private AppLanAppView appView = null;
        private AppLanAppViewContainer appViewContainer = null;

        private System.ComponentModel.IContainer components = null;

        private Button btn_Ok;
        private Button btn_Cancel;
        private System.Windows.Forms.ListView listView;

        public LanAccessViewEditorForm()
        {
            InitializeComponent();
        }

        private void LanAccessViewEditorForm_Load(object sender, EventArgs e)
        {
            if (appView != null)
            {
                this.Text = "User profiles in view : " + appView.Titel.Text;
            }
            else
            {
                this.Text = "User profiles in views";
            }

            this.btn_Cancel.Text = Common.Resource.GetString("IDS_Cancel");
            this.btn_Ok.Text = Common.Resource.GetString("IDS_OK");

            if (lanAccessContainer != null)
            {
                string text = "";
                listView.Columns.Add(text, 150, HorizontalAlignment.Left);

                for (byte i = 0; i < 32; i++)
                {
                    AppLanAccessData appLanAccessData = lanAccessContainer.GetAppLanAccessDataByIndex(i);
                    if (appLanAccessData != null)
                    {
                        text = appLanAccessData.Titel.Text;
                        listView.Columns.Add(text, 80, HorizontalAlignment.Center);
                    }
                }

                if (appView != null)
                {
                    HelperAddViewToListView(appView, false);
                }
                else if (appViewContainer != null)
                {
                    for (int i = 0; i < appViewContainer.Count; i++)
                    {
                        AppLanAppView appLanAppView = appViewContainer.GetElement(i) as AppLanAppView;
                        HelperAddViewToListView(appLanAppView, true);
                    }
                }
            }
        }

        private void HelperAddViewToListView(AppLanAppView parAppView, bool parFlagShowViewName)
        {
            if (parAppView != null)
            {
                for (int i = 0; i < parAppView.Count; i++)
                {
                    uint accessFlags = 0;
                    Common.Element element = parAppView.GetElement(i);
                    string text = null;

                    AppInput_Udp appInput_Udp = element as AppInput_Udp;
                    if (appInput_Udp != null)
                    {
                        text = appInput_Udp.TitelFull.Text;
                        accessFlags = appInput_Udp.lanAccessDataLanAccessFlags.Wert;
                    }
                    else
                    {
                        AppOutput_UdpSender appOutput_UdpSender = element as AppOutput_UdpSender;
                        if (appOutput_UdpSender != null)
                        {
                            text = appOutput_UdpSender.TitelFull.Text;
                            accessFlags = appOutput_UdpSender.lanAccessDataLanAccessFlags.Wert;
                        }
                    }

                    if (!String.IsNullOrEmpty(text))
                    {
                        if (parFlagShowViewName)
                        {
                            text = parAppView.Titel.Text + "." + text;
                        }

                        ListViewItem listViewItem = new ListViewItem(text);
                        listViewItem.Tag = element;

                        // Iterate the subitems of a row in details view.  
                        for (int j = 0; j < lanAccessContainer.Count; j++)
                        {
                            ListViewItem.ListViewSubItem lvHostEntry = new ListViewItem.ListViewSubItem();

                             if ((accessFlags & (1 << (j + 1))) != 0)
                            {
                                lvHostEntry.Text = "X";
                            }
                            else
                            {
                                lvHostEntry.Text = "";
                            }

                            listViewItem.SubItems.Add(lvHostEntry);
                        }

                        this.listView.Items.Add(listViewItem);
                    }
                }
            }
        }

        public void SetData(AppLanAccessDataContainer parAppLanAccessDataContainer,
                            AppLanAppViewContainer parAppViewContainer)
        {
            lanAccessContainer = parAppLanAccessDataContainer;
            appViewContainer = parAppViewContainer;
        }
        public void SetData(AppLanAccessDataContainer parAppLanAccessDataContainer,
                                AppLanAppView parAppView)
        {
            lanAccessContainer = parAppLanAccessDataContainer;
            appView = parAppView;
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < listView.Items.Count; i++)
            {
                uint flags = 0;
                ListViewItem listViewItem = this.listView.Items[i];

                for (int j = 1; j < listViewItem.SubItems.Count; j++)
                {
                    if (listViewItem.SubItems[j].Text != "")
                    {
                        flags |= (UInt32)(1 << j);
                    }
                }

                AppInput_Udp appInput_Udp = listViewItem.Tag as AppInput_Udp;
                if (appInput_Udp != null)
                {
                    flags |= (UInt32)(appInput_Udp.lanAccessDataLanAccessFlags.Wert & 0x00000001);
                    appInput_Udp.lanAccessDataLanAccessFlags.ValidWert = flags;
                }
                else
                {
                    AppOutput_UdpSender appOutput_UdpSender = listViewItem.Tag as AppOutput_UdpSender;
                    if (appOutput_UdpSender != null)
                    {
                        flags |= (UInt32)(appOutput_UdpSender.lanAccessDataLanAccessFlags.Wert & 0x00000001);
                        appOutput_UdpSender.lanAccessDataLanAccessFlags.ValidWert = flags;
                    }
                }
            }

            DialogResult = DialogResult.OK;
            Close();
        }

      
        private void listView_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            int col = -1;

            var hittest = listView.HitTest(e.X, e.Y);
            if (hittest != null && hittest.Item != null)
            {
                if (hittest.Item.SubItems != null)
                {
                    col = hittest.Item.SubItems.IndexOf(hittest.SubItem);
                    if (col > 0)
                    {
                        if (hittest.Item.SubItems[col].Text != "X")
                        {
                            hittest.Item.SubItems[col].Text = "X";
                        }
                        else
                        {
                            hittest.Item.SubItems[col].Text = "";
                        }

                        return;
                    }
                    else
                    {
                        bool flagSet = true;
                        for (int i = 1; i < hittest.Item.SubItems.Count; i++)
                        {
                            if (hittest.Item.SubItems[i].Text != "")
                            {
                                flagSet = false;
                                break;
                            }
                        }

                        for (int i = 1; i < hittest.Item.SubItems.Count; i++)
                        {
                            if (flagSet)
                            {
                                hittest.Item.SubItems[i].Text = "X";
                            }
                            else
                            {
                                hittest.Item.SubItems[i].Text = "";
                            }
                        }
                    }
                }
            }
        }

        private void listView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            int col = e.Column;
            if (col == 0)
            {
                return;
            }

            try
            {
                bool flagSet = true;
                for (int i = 0; i < listView.Items.Count; i++)
                {
                    if (listView.Items[i].SubItems[col].Text != "")
                    {
                        flagSet = false;
                        break;
                    }
                }

                for (int i = 0; i < listView.Items.Count; i++)
                {
                    if (flagSet)
                    {
                        listView.Items[i].SubItems[col].Text = "X";
                    }
                    else
                    {
                        listView.Items[i].SubItems[col].Text = "";
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btn_Ok = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.listView = new System.Windows.Forms.ListView();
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
            this.listView.HideSelection = false;
            this.listView.HoverSelection = true;
            this.listView.LabelEdit = true;
            this.listView.Location = new System.Drawing.Point(16, 27);
            this.listView.Margin = new System.Windows.Forms.Padding(4);
            this.listView.MultiSelect = false;
            this.listView.Name = "listView";
            this.listView.Size = new System.Drawing.Size(875, 409);
            this.listView.TabIndex = 6;
            this.listView.UseCompatibleStateImageBehavior = false;
            this.listView.View = System.Windows.Forms.View.Details;
            this.listView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listView_ColumnClick);
            this.listView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listView_MouseDown);
            // 
            // LanAccessViewEditorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(908, 514);
            this.Controls.Add(this.listView);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_Ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "LanAccessViewEditorForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Benutzerrechte setzen";
            this.Load += new System.EventHandler(this.LanAccessViewEditorForm_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
