using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Common.Controls
{
  /// <summary>
  /// Service mode: an access password of AccessRightConst adds its access right to
  /// GlobalAccessValue.Access (stored with the options on closing); any other text is refused.
  /// </summary>
  public partial class AboutPage_ServiceMode : AboutPage_Base
  {
    public AboutPage_ServiceMode()
    {
      try
      {
        InitializeComponent();
      }
      catch {}
    }

    /// <summary>
    /// The access right a password unlocks, AccessRight.None for an unknown one. Expert levels
    /// include the lower expert levels.
    /// </summary>
    public static AccessRight GetAccessRight(string parPassword)
    {
      switch (parPassword)
      {
        case AccessRightConst.pw_Service: return AccessRight.Service;
        case AccessRightConst.pw_ExpertI: return AccessRight.ExpertI;
        case AccessRightConst.pw_ExpertII: return AccessRight.ExpertI | AccessRight.ExpertII;
        case AccessRightConst.pw_ExpertIII: return AccessRight.ExpertI | AccessRight.ExpertII | AccessRight.ExpertIII;
        case AccessRightConst.pw_Template: return AccessRight.Template;
        case AccessRightConst.pw_Expertimental: return AccessRight.Experimental;
        case AccessRightConst.pw_Evaluation: return AccessRight.Evaluation;
        case AccessRightConst.pw_Evalguid: return AccessRight.EvalGuid;
        case AccessRightConst.pw_Developer: return AccessRight.Developer;
        default: return AccessRight.None;
      }
    }

    /// <summary>
    /// Adds the right of the password to the current access; false (nothing changed) for a
    /// wrong password.
    /// </summary>
    public static bool Unlock(string parPassword)
    {
      AccessRight right = GetAccessRight(parPassword);
      if (right == AccessRight.None)
        return false;
      GlobalAccessValue.Access |= right;
      return true;
    }

    private void AboutPage_ServiceMode_Load(object sender, EventArgs e)
    {
      this.Text = GetTabText();
      label_Password.Text = Resource.GetString("IDS_Password");
      button_Unlock.Text = Resource.GetString("IDS_OK");
      ShowAccess();
    }

    private void ShowAccess()
    {
      List<string> names = new List<string>();
      foreach (AccessRight right in Enum.GetValues(typeof(AccessRight)))
      {
        if (right != AccessRight.None && (GlobalAccessValue.Access & right) == right)
          names.Add(right.ToString());
      }
      label_AccessRights.Text = Resource.GetString("IDS_P_UserAccessRight") + ": " + (names.Count > 0 ? string.Join(", ", names) : AccessRight.None.ToString());
    }

    private void button_Unlock_Click(object sender, EventArgs e)
    {
      if (Unlock(textBox_Password.Text))
      {
        label_Result.Text = Resource.GetString("IDS_OK");
      }
      else
      {
        label_Result.Text = Resource.GetString("IDS_Invalid");
      }
      textBox_Password.Text = string.Empty;
      ShowAccess();
    }

    // Enter in the password box unlocks: the dialog's OK button (AcceptButton) would take it first.
    protected override bool ProcessDialogKey(Keys keyData)
    {
      if (keyData == Keys.Enter && textBox_Password.Focused)
      {
        button_Unlock_Click(this, EventArgs.Empty);
        return true;
      }
      return base.ProcessDialogKey(keyData);
    }

    public override String GetTabText()
    {
      return Resource.GetString("IDS_ServiceMode");
    }
  }
}
