/*
 * Shows whether a controller password is set and offers reset, request and confirm actions, all
 * carried out by a ProfessionalPwManager. The unit and data reach the manager through write-only
 * properties, and the manager reports back through delegatePwManager, which refreshes the display
 * or shows a message. On Load the page stays only for an online unit with XmlName
 * "DaliUnitProfessional_4P_4R" and at least one of the admin or request flags set, and only then
 * asks the manager for the password state. Request and confirm files get timestamped names in a
 * "PW" subfolder of AppDataFolder, which defaults to the temp path. Whether the access level
 * passes the Master check decides which buttons are enabled and whether the current password is
 * shown.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DaliCommunication;

namespace Common.Controls
{
  public partial class AboutPage_ProfessionalPassword : AboutPage_Base
  {
    #region Datamembers

    /// <summary>
    /// Cached path of the PW subfolder, filled on first use by PwDataFolder.
    /// </summary>
    private String                    pwDataFolder                      = String.Empty;
    private String                    appDataFolder                     = String.Empty;
    /// <summary>
    /// The unit and data properties below write straight into this manager, so they must be set
    /// before Load for the online check to see a unit.
    /// </summary>
    private ProfessionalPwManager     pwManager                         = new ProfessionalPwManager();

    /// <summary>
    /// Together with the request flag, chooses which controls appear; if both flags are false, the
    /// page is removed on Load.
    /// </summary>
    private bool                      showControllerPasswordAdmin       = false;
    private bool                      showControllerPasswordRequest     = false;
    /// <summary>
    /// Checked against AccessRight.Master on each refresh to decide whether editing is allowed.
    /// </summary>
    private AccessRight               currentAccessLevelProfessionalPassword;

    /// <summary>
    /// Parameterless delegate used to marshal the refresh onto the GUI thread.
    /// </summary>
    private delegate void TypeDlgProfessionalPasswordData();

    #endregion

    #region Properties

    private String PwDataFolder
    {
      get
      {
        // Built and created once, then reused; e.g. with the default AppDataFolder it becomes the
        // temp path plus "PW". Changing AppDataFolder after this first access no longer moves it.
        if (pwDataFolder.Length == 0)
        {
          pwDataFolder = Path.Combine(AppDataFolder, "PW");
          if (!Directory.Exists(pwDataFolder))
            Directory.CreateDirectory(pwDataFolder);
        }

        return pwDataFolder;
      }
    }
    public DaliUnit_Base ProfessionalPasswordDaliUnit
    {
      set
      {
        pwManager.DaliUnit = value;
      }
    }
    public String AppDataFolder
    {
      get
      {
        // Falls back to the system temp path whenever the stored value is empty.
        if (appDataFolder.Length == 0)
        {
          appDataFolder = System.IO.Path.GetTempPath();
        }
        return appDataFolder;
      }
      set
      {
        try
        {
          appDataFolder = value;
        }
        catch
        {
        }
      }
    }
    public Bralatix.BralatixData BralatixData
    {
      set
      {
        pwManager.BralatixData = value;
      }
    }
    public bool ShowControllerPasswordAdmin
    {
      set
      {
        showControllerPasswordAdmin = value;
      }
    }
    public bool ShowControllerPasswordRequest
    {
      set
      {
        showControllerPasswordRequest = value;
      }
    }
    public AccessRight CurrentAccessLevelProfessionalPassword
    {
      set
      {
        currentAccessLevelProfessionalPassword = value;
      }
    }

    #endregion

    #region Construction

    /// <summary>
    /// Callback from pwManager: the six status actions all trigger one refresh, a saved request
    /// shows its user data as a message, and any other action is ignored.
    /// </summary>
    private void delegatePwManager(ProfessionalPwManager.action parAction, object parUserData)
    {
      try
      {
        switch (parAction)
        {
          case ProfessionalPwManager.action.pwGetAnsSaved:
          case ProfessionalPwManager.action.pwReqAndFlagSaved:
          case ProfessionalPwManager.action.pwReqReceived:
          case ProfessionalPwManager.action.pwSetCompleted:
          case ProfessionalPwManager.action.pwCnfAndAcksSaved:
          case ProfessionalPwManager.action.pwRstCompleted:
            // Status changed - Refresh display
            RefreshControllerPassword();
            break;

          case ProfessionalPwManager.action.pwRequestSaved:
            // Request saved - User interaction required
            string message = parUserData as String;
            // Null or non-string user data shows no message.
            if (message != null) 
            {
              MessageBox.Show(this, message, Resource.GetString("IDS_Attention"), MessageBoxButtons.OK);
            }
            break;

          default:
            // Nothing to do yet
            break;
        }
      }
      catch
      {
      }
    }

    public AboutPage_ProfessionalPassword()
    {
      try
      {
        InitializeComponent();

        // Hooked up before Load calls into the manager, so its state notifications reach this
        // page.
        pwManager.delegatePwManagerDelegate = new ProfessionalPwManager.PwManagerDelegate(delegatePwManager);
      }
      catch {}
    }

    #endregion

    #region Event Handler

    private void AboutPage_ProfessionalPassword_Load(object sender, EventArgs e)
    {
      try
      {
        bool      show_page             = false;

        // Initialize GUI
        RefreshControllerPassword();
        label_PasswordCurrentTitle.Text = Resource.GetString("IDS_PasswordCurrent");
        label_PasswordStateTitle.Text = Resource.GetString("IDS_StateCurrent");
        button_ControllerPasswordResetByFile.Text    = Resource.GetString("IDS_PasswordControllerResetFile");
        button_ControllerPasswordResetDirect.Text    = Resource.GetString("IDS_PasswordControllerResetDirect");
        button_ControllerPasswordResetRequest.Text   = Resource.GetString("IDS_PasswordControllerResetRequest");
        button_ControllerPasswordResetConfirm.Text   = Resource.GetString("IDS_PasswordControllerResetConfirm");

        // Check wheter the new password feature is supported and should be displayed
        if(    this.pwManager.DaliUnit != null
            && (this.pwManager.DaliUnit.IsOnline() == true)
            && (this.pwManager.DaliUnit.XmlName == "DaliUnitProfessional_4P_4R") 
        )
          show_page = true;

        // Both must hold; e.g. a supported unit that is online but with both flags false still
        // removes the page.
        show_page &= showControllerPasswordAdmin || showControllerPasswordRequest;

        // The password state is only requested when the page stays.
        if (!show_page)
          RemovePage();
        else
          pwManager.PasswordState();

        Text = GetTabText();

        bool canEdit = false;
        RightManagementBase rm = new RightManagementBase();
        rm.Val = currentAccessLevelProfessionalPassword;

        // With canEdit false as set above, the request, file and confirm buttons and the
        // current-password label stay hidden; a later refresh from a manager callback can set the
        // label's visibility again.
        label_PasswordStateTitle.Visible = showControllerPasswordRequest;
        button_ControllerPasswordResetRequest.Visible = showControllerPasswordRequest && canEdit;
        button_ControllerPasswordResetByFile.Visible = showControllerPasswordRequest && canEdit;
        button_ControllerPasswordResetConfirm.Visible = showControllerPasswordAdmin && canEdit;
        label_CurrentPassword.Visible = showControllerPasswordAdmin && canEdit;
        button_ControllerPasswordResetDirect.Visible = showControllerPasswordAdmin;
      }
      catch {}
    }

    #endregion

    #region Methods

    public override String GetTabText()
    {
      return Resource.GetString("IDS_PasswordController");
    }

    #endregion


    #region EventHandler

    // Reset by default password 

    private void button_ControllerPasswordReset_Click(object sender, EventArgs e)
    {
      try
      {
        pwManager.PasswordReset();
      }
      catch
      {
      }
    }


    // Request password

    private void button_ControllerPasswordResetRequest_Click(object sender, EventArgs e)
    {
      try
      {
        string fileName = string.Empty;
        // The name combines the product name and the current time to the second; a file with the
        // same name is cleared first, after dropping attributes such as read-only so that Delete
        // can succeed.
        fileName = string.Format("{0}_PW_Reset_Request_{1}.osrpwr", Application.ProductName, DateTime.Now.ToString("yyyy_MM_dd-HH_mm_ss"));
        fileName = Path.Combine(PwDataFolder, fileName);

        if (File.Exists(fileName))
        {
          File.SetAttributes(fileName, FileAttributes.Normal);
          File.Delete(fileName);
        }
        pwManager.CreateAndSavePasswordRequest(fileName);
      }
      catch {}
    }


    // confirm password

    private void button_ControllerPasswordResetConfirm_Click(object sender, EventArgs e)
    {
      try
      {
        OpenFileDialog  openFileDialog  = new OpenFileDialog();

        openFileDialog.Title  = "Open passwort unlock request file";
        openFileDialog.Filter = "osrpwr (*.osrpwr)|*.osrpwr";
        openFileDialog.DefaultExt = "osrpwr";

        // LoadPasswordRequest only runs after the user picks a file; a false result means no
        // confirm file is written.
        if (    openFileDialog.ShowDialog() == DialogResult.OK
             && pwManager.LoadPasswordRequest(openFileDialog.FileName)
           )
        {
          String fileName = String.Empty;

          fileName = String.Format("{0}_PW_Reset_Confirm_{1}.osrpwc", Application.ProductName, DateTime.Now.ToString("yyyy_MM_dd-HH_mm_ss"));
          fileName = Path.Combine(PwDataFolder, fileName);

          if (File.Exists(fileName))
          {
            File.SetAttributes(fileName, FileAttributes.Normal);
            File.Delete(fileName);
          }

          pwManager.SavePasswordConfirm(fileName);

          // Shows the saved path so the user knows where the confirm file went.
          MessageBox.Show(this, fileName, Resource.GetString("IDS_Attention"), MessageBoxButtons.OK);
      }
      }
      catch {}
    }


    // set password

    private void button_ControllerPasswordResetByFile_Click(object sender, EventArgs e)
    {
      try
      {
        OpenFileDialog  openFileDialog  = new OpenFileDialog();

        openFileDialog.Title  = "Open passwort unlock file";
        openFileDialog.Filter = "osrpwc (*.osrpwc)|*.osrpwc";
        openFileDialog.DefaultExt = "osrpwc";
        // Opens in the folder where this page writes confirm files.
        openFileDialog.InitialDirectory = PwDataFolder;

        if (openFileDialog.ShowDialog() == DialogResult.OK)
        {
          pwManager.PasswordReset(openFileDialog.FileName);
        }
      }
      catch {}
    }
    #endregion

    #region private methods

    /// <summary>
    /// Callable from any thread; off the GUI thread it invokes synchronously, and any failure of
    /// the invoke is swallowed.
    /// </summary>
    public void RefreshControllerPassword()
    {
      // make sure that it is executed within GUI thread context
      if (this.InvokeRequired)
      {
        try
        {
          TypeDlgProfessionalPasswordData delThreadGUI = new TypeDlgProfessionalPasswordData(DlgRefreshControllerPassword);
          this.Invoke(delThreadGUI);
        }
        catch {}
      }
      else
      {
        DlgRefreshControllerPassword();
      }
    }

    private void DlgRefreshControllerPassword()
    {
      try
      {
        string stateString = "";
        bool enableEditing = false;

        RightManagementBase rm = new RightManagementBase();
        rm.Val = currentAccessLevelProfessionalPassword;
        // Editing is allowed only when the access level passes the Master check.
        enableEditing = rm.Check(AccessRight.Master);

        // The reset buttons also require a password to be set; the confirm button needs only
        // editing rights because it works from a request file.
        button_ControllerPasswordResetDirect.Enabled = pwManager.PwProtected;
        button_ControllerPasswordResetRequest.Enabled = pwManager.PwProtected && enableEditing;
        button_ControllerPasswordResetByFile.Enabled = pwManager.PwProtected && enableEditing;
        button_ControllerPasswordResetConfirm.Enabled = enableEditing;



        stateString = pwManager.PwProtected ? "IDS_PasswordStateSet" : "IDS_PasswordStateNotSet";
        label_PasswordState.Text      = Resource.GetString(stateString);

        // Cleared first so the password text only appears when editing is allowed.
        label_CurrentPassword.Text = String.Empty;
        label_PasswordCurrentTitle.Visible = enableEditing && pwManager.PwProtected;
        label_CurrentPassword.Visible = enableEditing && pwManager.PwProtected;
        if (enableEditing)
        {
          label_CurrentPassword.Text = pwManager.CurrentPassword;
        }
      }
      catch {}
    }

    #endregion
  }
}
