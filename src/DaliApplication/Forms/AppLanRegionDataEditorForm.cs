/*
 * Shows a dialog that lists the ViewBoxes connected to a UDP input or output, one row per ViewBox
 * that holds a region, with a checkbox for that ViewBox's externVisible flag. Call one of the
 * SetData overloads before showing the form, because Load reads the stored endpoint to find the
 * connected views. On OK, each row's check state is written back to its ViewBox through the row's
 * Tag. The dialog then closes and sends a change message through each endpoint that was set.
 */
#region Using Directives

using System;
using System.Windows.Forms;

using Common;
using ViewBoxes;

using Resource = Common.Resource;
using System.Diagnostics.Eventing.Reader;
using System.Windows.Forms.VisualStyles;

using System.Management;
using System.IO.Ports;

#endregion


namespace DaliApplication.Forms
{
  public class AppLanRegionDataEditorForm : Form
  {
    #region private Member

    /// <summary>
    /// Set by SetData. When both are set, Load lists only inputUdp's connected views, but OK
    /// notifies both.
    /// </summary>
    private AppInput_Udp inputUdp;
    private AppOutput_UdpSender outputUdp;

    private System.ComponentModel.IContainer components;
    private Button btn_Ok;
    private Button btn_Cancel;
    private ListView listView;

    #endregion

    #region public members
    #endregion

    #region Konstruktor
    public AppLanRegionDataEditorForm()
    {
      InitializeComponent();
    }
    #endregion Konstruktor

    #region Eventhandling
    private void AppLanRegionDataEditorForm_Load(object sender, EventArgs e)
    {
      Text = Resource.GetString("IDS_L_ControlsInZones");
      btn_Cancel.Text = Resource.GetString("IDS_Cancel");
      btn_Ok.Text = Resource.GetString("IDS_OK");

      string columnHeader;
      ElementContainer ecConnected = null;

      // With neither endpoint set, ecConnected stays null and the list gets no columns and no
      // rows.
      if (inputUdp != null)
      {
        ecConnected = inputUdp.GetConnectedViewBox();
      }
      else if (outputUdp != null)
      {
        ecConnected = outputUdp.GetConnectedViewBox(false);
      }
      if (ecConnected != null)
      {
        columnHeader = Resource.GetString("IDS_Zone");
        listView.Columns.Add(columnHeader, 200, HorizontalAlignment.Left);
        columnHeader = Resource.GetString("IDS_P_Comment");
        listView.Columns.Add(columnHeader, 200, HorizontalAlignment.Left);
        // loop through ElementContainer
        // get ViewBoxes
        for (int i = 0; i < ecConnected.Count; i++)
        {
          // Elements that are not ViewBoxes are skipped.
          if (ecConnected[i] is ViewBox vb)
          {
            // find a region in viewbox
            ViewBoxRegion foundRegion = null;
            // Only the first ViewBoxRegion of each ViewBox is used, and a ViewBox without one gets
            // no row.
            for (int j = 0; j < vb.UserCount; j++)
            {
              foundRegion = vb.UserGetElement(j) as ViewBoxRegion;
              if (foundRegion != null)
                break;
            }
            // The row keeps its ViewBox in Tag so btn_Ok_Click can write the check state back
            // without searching again.
            if (foundRegion != null)
            {
              // create listview Item

              ListViewItem newItem = new ListViewItem(foundRegion.Titel.Text)
              {
                Tag = vb
              };
              // Without a valid comment the row fills only the zone column.
              if (foundRegion.comment.Valid)
              {
                newItem.SubItems.Add(foundRegion.comment.Text);
              }
              if (vb.externVisible.Wert == true)
              {
                newItem.Checked = true;
              }
              else
              {
                newItem.Checked = false;
              }
              listView.Items.Add(newItem);
            }
          }
        }

      }
    }


    private void AppLanRegionDataEditorForm_FormClosed(object sender, FormClosedEventArgs e)
    {
    }
    public void SetData(AppInput_Udp parInputUdp)
    {
      inputUdp = parInputUdp;
    }
    public void SetData(AppOutput_UdpSender parOutputUdp)
    {
      outputUdp = parOutputUdp;
    }
    private void btn_Cancel_Click(object sender, EventArgs e)
    {
      // Cancel closes without touching any ViewBox or sending a message.
      DialogResult = DialogResult.Cancel;
      Close();
    }

    private void btn_Ok_Click(object sender, EventArgs e)
    {
      for (int i = 0; i < listView.Items.Count; i++)
      {
        if (listView.Items[i].Tag is ViewBox vb)
        {
          if (listView.Items[i].Checked)
          {
            // Every row writes the flag, checked or not, so an unchecked row clears visibility.
            vb.externVisible.ValidWert = true;
          }
          else
          {
            vb.externVisible.ValidWert = false;
          }
        }
      }
      DialogResult = DialogResult.OK;
      Close();
      // The messages go out after Close.
      if (inputUdp != null)
      {
        inputUdp.SendChangeMessage("inRegionVisible");
      }
      if (outputUdp != null)
      {
        outputUdp.SendChangeMessage("inRegionVisible");
      }
    }
    #endregion

    #region private Methods

    private void listView_ItemChecked(object sender, ItemCheckedEventArgs e)
    {
    }

    #endregion Methoden

    #region Designer

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// The fixed texts set here are replaced in Load by strings from Resource.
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
      btn_Ok.Location = new System.Drawing.Point(16, 460);
      btn_Ok.Margin = new Padding(4, 4, 4, 4);
      btn_Ok.Name = "btn_Ok";
      btn_Ok.Size = new System.Drawing.Size(201, 39);
      btn_Ok.TabIndex = 4;
      btn_Ok.Text = "IDS_OK";
      btn_Ok.UseVisualStyleBackColor = true;
      btn_Ok.Click += new EventHandler(btn_Ok_Click);
      // 
      // btn_Cancel
      // 
      btn_Cancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      btn_Cancel.DialogResult = DialogResult.Cancel;
      btn_Cancel.Location = new System.Drawing.Point(424, 460);
      btn_Cancel.Margin = new Padding(4, 4, 4, 4);
      btn_Cancel.Name = "btn_Cancel";
      btn_Cancel.Size = new System.Drawing.Size(201, 39);
      btn_Cancel.TabIndex = 5;
      btn_Cancel.Text = "IDS_Cancel";
      btn_Cancel.UseVisualStyleBackColor = true;
      btn_Cancel.Click += new EventHandler(btn_Cancel_Click);
      // 
      // listView
      // 
      listView.CheckBoxes = true;
      listView.Location = new System.Drawing.Point(16, 27);
      listView.Margin = new Padding(4, 4, 4, 4);
      listView.MultiSelect = false;
      listView.Name = "listView";
      listView.Size = new System.Drawing.Size(608, 409);
      listView.TabIndex = 6;
      listView.UseCompatibleStateImageBehavior = false;
      listView.View = View.Details;
      listView.ItemChecked += new ItemCheckedEventHandler(listView_ItemChecked);
      // 
      // AppLanRegionDataEditorForm
      // 
      AcceptButton = btn_Ok;
      AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
      AutoScaleMode = AutoScaleMode.None;
      CancelButton = btn_Cancel;
      ClientSize = new System.Drawing.Size(641, 514);
      Controls.Add(listView);
      Controls.Add(btn_Cancel);
      Controls.Add(btn_Ok);
      FormBorderStyle = FormBorderStyle.FixedToolWindow;
      Margin = new Padding(4, 4, 4, 4);
      Name = "AppLanRegionDataEditorForm";
      ShowInTaskbar = false;
      StartPosition = FormStartPosition.CenterParent;
      Text = "Sichtbarkeit in Zonen setzen";
      FormClosed += new FormClosedEventHandler(AppLanRegionDataEditorForm_FormClosed);
      Load += new EventHandler(AppLanRegionDataEditorForm_Load);
      ResumeLayout(false);
    }

    #endregion Designer

  }
}
