/*
 * Lets the user choose which gear belongs to one mix-light group. SetData stores the application
 * and the group. Load fills a checkable list from the application's output container, Shown may
 * show a warning, and Ok writes the check states back into the group. SetData has to run before
 * the form is shown; with null data, Load adds only the column and the list stays empty.
 */
using System;
using System.Windows.Forms;


using Common;


namespace DaliApplication.Forms
{
  public partial class AddGearToMixForm : Form
  {
    private AppApplication application;
    private AppOutput_BLGroup mixLightGroup;

    public AddGearToMixForm()
    {
      InitializeComponent();
    }

    private void AddGearToMixForm_Load(object sender, EventArgs e)
    {
      string strDGUID = Common.Resource.GetString("IDS_Title");
			listView.Columns.Add(strDGUID, 220, HorizontalAlignment.Left);

      // Both values come from SetData; if either is missing, the list keeps only its title column.
      if ((application != null) && (mixLightGroup != null))
      {
        //
        // Gear with checked selection
        //
        for (int i = 0; i < application.outputContainer.Count; i++)
        {
          AppOutput_BLGear gear = application.outputContainer.GetElement(i) as AppOutput_BLGear;
          if (gear != null)
          {
            bool contain = mixLightGroup.Contains(gear);
            //
            // copy gear with checked state
            //
            //    Gear is not member of Group 
            // OR Gear is member of destination Group
            //
            if (!gear.IsUsedInGroups || contain)
            {
              ListViewItem item = new ListViewItem(gear.Titel.Text);
              item.UseItemStyleForSubItems = false;
              // The Tag lets the Ok handler map each row back to its gear object.
              item.Tag = gear;                              // connect with device
              item.ForeColor = System.Drawing.Color.Black;  // write style

              //
              // verify copy selection
              //
              item.Checked = contain;

              listView.Items.Add(item);
            }
          }
        }
      }
		}
    //
    // Set element for loop action
    //
    public void SetData(AppApplication parApplication,
                        AppOutput_BLGroup parMixLightGroup)
    {
      application  = parApplication;
      mixLightGroup = parMixLightGroup;
    }

    //
    // Button_click
    //
    private void btn_Ok_Click(object sender, EventArgs e)
    {
      for (int i = 0; i < listView.Items.Count; i++)
      {
        AppOutput_BLGear gear = listView.Items[i].Tag as AppOutput_BLGear;
        if (gear != null)
        {
          bool changed = false;
          // A checked row is added to the group, and an unchecked row is removed only if it was a
          // member, so untouched free gear causes no change.
          if (listView.Items[i].Checked)
          {
            mixLightGroup.Add(gear);
            changed = true;
          }
          else if (mixLightGroup.Contains(gear))
          {
            mixLightGroup.Delete(gear);
            changed = true;
          }
          if (changed)
          {
            // A change message goes out for every gear whose membership was written, including
            // checked rows that were already members.
            gear.SendChangeMessage("toString");
          }
        }
      }

      Close();
    }

    private void AddGearToMixForm_Shown(object sender, EventArgs e)
    {
      bool flagUnusedUserGroups = false;

      if ((application != null) && (mixLightGroup != null))
      {
        //
        // exist unused userGroup?
        //
        for (int i = 0; i < application.outputContainer.Count; i++)
        {
          AppOutput_BLGroup group = application.outputContainer.GetElement(i) as AppOutput_BLGroup;
          // One group that is not in use but still holds members is enough to raise the warning.
          if ((group != null) && (!group.IsUsed) && (group.Count > 0))
          {
            flagUnusedUserGroups = true;
          }
        }

      }
      if (flagUnusedUserGroups)
      {
        string content = Common.Resource.GetString("IDS_I_EcgInUnusedGroups");
        string title = Common.Resource.GetString("IDS_Warning");

        System.Windows.Forms.MessageBox.Show(content, title);
      }
    }
  }
}
