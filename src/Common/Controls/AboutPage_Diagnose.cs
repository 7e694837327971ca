/*
 * Builds a diagnostic ZIP archive on a worker thread and shows each step in a list box and a
 * progress bar. The create button or, in AutoRunStop mode, the Load event stamps a new file name,
 * may ask for a path, and lets the delegate and event subscribers add content to the shared
 * ZipFiles. It then starts the worker. The worker's step callbacks and its final callback marshal
 * back to the UI thread. In normal mode the final callback re-enables the controls. In AutoRunStop
 * mode it opens the output folder in Explorer and disposes the parent control.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;

namespace Common.Controls
{
  public class AboutPage_Diagnose : AboutPage_Base
  {
    public delegate void GenerateZipDiagnoseEventHandler(ZipFiles zipDiagnose);
    public delegate void PostMortemImage(ZipFiles zipFiles);
    private const string Explorer = "explorer.exe";

    /// <summary>
    /// Public field that is invoked before dlgCreatePostMortemImage, with the same ZipFiles
    /// instance.
    /// </summary>
    public GenerateZipDiagnoseEventHandler dlgGenerateZipDiagnose;
    public event PostMortemImage dlgCreatePostMortemImage;
    private System.ComponentModel.IContainer components;
    private CheckBox checkBox_DiagnoseAddProject;
    private GroupBox DiagnosticInfoGroupBox;
    private Label diagnosePathLabel;
    private TextBox diagnoseFilePath;
    private Button button_DiagnoseFileCreate;
    private Button buttonExplorePath;
    private ProgressBar progressDiagnose;
    /// <summary>
    /// Owned by this page and disposed in Dispose whether or not disposing is true.
    /// </summary>
    private ZipFiles zipDiagnose = new ZipFiles();
    private ThreadEx zipper = null;
    private ListBox listBoxInfo;
    private bool showAddProject = false;
    private bool autoRunStop = false;
    /// <summary>
    /// ZipFullName as it was before any save dialog. It is written back after each run, so a path
    /// picked in the dialog lasts for that one run only.
    /// </summary>
    private string diagnosePath = null;
    private CheckBox checkBox_SelectPath;

    public AboutPage_Diagnose()
    {
      try
      {
        InitializeComponent();
      }
      catch
      {
      }
    }

    public bool ShowAddProject
    {
      get
      {
        return showAddProject;
      }
      set
      {
        showAddProject = value;
      }
    }

    public ZipFiles ZipDiagnose
    {
      get
      {
        return zipDiagnose;
      }
    }
    public bool AutoRunStop
    {
      get
      {
        return autoRunStop;
      }

      set
      {
        autoRunStop = value;
      }
    }

    /// <summary>
    /// RemovePage does not stop this method: labels are still set afterwards, and in AutoRunStop
    /// mode creation is started right away. An exception from that run is swallowed by the inner
    /// try, so the tab text is already set.
    /// </summary>
    private void AboutPage_Diagnose_Load(object sender, EventArgs e)
    {
      try
      {
        if (!zipDiagnose.Anything2Zip())
          RemovePage();

        if (this.autoRunStop)
        {
          this.button_DiagnoseFileCreate.Enabled = false;
          RemovePage();
        }
        this.Text = GetTabText();

        checkBox_DiagnoseAddProject.Visible = showAddProject;
        // Setting Checked can raise CheckedChanged, which writes the same project-file flag back.
        checkBox_DiagnoseAddProject.Checked = zipDiagnose.FileTypesToAddIsSet(ZipFileEntry.EntryType.ProjectFile);
        button_DiagnoseFileCreate.Text = Resource.GetString("IDS_CreateDiagnoseFile");
        buttonExplorePath.Text = Resource.GetString("IDS_ExploreDiagnoseFilePath");
        buttonExplorePath.Enabled = false;
        diagnosePathLabel.Text = Resource.GetString("IDS_DiagnoseFilePath");
        DiagnosticInfoGroupBox.Text = Resource.GetString("IDS_DiagnoseInfo");
        checkBox_DiagnoseAddProject.Text = Resource.GetString("IDS_DiagnoseAddCurrentProject");
        try
        {
          if (this.autoRunStop)
          {
            this.button_DiagnoseFileCreate_Click(this, null);
          }
        }
        catch
        {
        }


      }
      catch
      {
      }
    }

    private void buttonExplorePath_Click(object sender, EventArgs e)
    {
      try
      {
        // Explorer is started only for a non-empty path whose folder exists; any failure is
        // swallowed.
        if ((diagnoseFilePath.Text != string.Empty) && Directory.Exists(Path.GetDirectoryName(diagnoseFilePath.Text)))
          Process.Start(Explorer, "\"" + Path.GetDirectoryName(diagnoseFilePath.Text) + "\"");
      }
      catch
      {
      }
    }

    private void checkBox_DiagnoseAddProject_CheckedChanged(object sender, EventArgs e)
    {
      try
      {
        if (checkBox_DiagnoseAddProject.Checked)
          zipDiagnose.FileTypesToAdd |= ZipFileEntry.EntryType.ProjectFile;
        else
          zipDiagnose.FileTypesToAdd &= ~ZipFileEntry.EntryType.ProjectFile;
      }
      catch
      {
      }
    }



    public override String GetTabText()
    {
      return Resource.GetString("IDS_Diagnose");
    }

    /// <summary>
    /// Called from the worker thread. Invoke runs it again on the UI thread and blocks the worker
    /// until it returns. A null name appends a dot to the last list line to show that work is
    /// continuing; if the list is still empty, the index -1 throws and the exception is swallowed.
    /// </summary>
    private void writeZipFileStep(string name, int index, int number)
    {
      try
      {
        if (InvokeRequired)
        {
          Invoke(new ZipFiles.WriteZipFileStep(writeZipFileStep), new object[] {name, index, number});
        }
        else
        {
          progressDiagnose.Maximum = number;
          progressDiagnose.Value = index;
          if (name != null)
            listBoxInfo.Items.Add(name);
          else
          {
            listBoxInfo.Items[listBoxInfo.Items.Count - 1] = ((string) listBoxInfo.Items[listBoxInfo.Items.Count - 1]) + ".";
          }
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// Reached from the worker's finally block, so it runs after both success and failure.
    /// </summary>
    private void finishZipStep(string name, int index, int number)
    {
      try
      {
        if (InvokeRequired)
        {
          Invoke(new ZipFiles.WriteZipFileStep(finishZipStep), new object[] {name, index, number});
        }
        else
        {
          if (!this.autoRunStop)
          {
            diagnoseFilePath.Text = zipDiagnose.ZipFullName;
            Form parentForm = GetParentForm();
            if (parentForm != null)
              parentForm.ControlBox = true;

            // Setting Maximum to zero resets the bar for the next run.
            progressDiagnose.Value = progressDiagnose.Maximum = 0;
            buttonExplorePath.Enabled = true;
            button_DiagnoseFileCreate.Enabled = true;
          }
          else
          {

            diagnoseFilePath.Text = zipDiagnose.ZipFullName;
            this.buttonExplorePath_Click(this, null);
            this.Parent.Dispose();
          }
        }
      }
      catch
      {

      }
      finally
      {
        // Runs even when the UI update fails, so the next click starts again from the pre-dialog
        // path.
        zipDiagnose.ZipFullName = diagnosePath;
      }
    }

    /// <summary>
    /// The finally block marks the thread as ending and reports completion even when WriteZipFile
    /// throws.
    /// </summary>
    private void zipStart(object sender)
    {
      try
      {
        zipDiagnose.WriteZipFile(new ZipFiles.WriteZipFileStep(writeZipFileStep));
      }
      catch
      {
      }
      finally
      {
        zipper.Terminate = true;
        finishZipStep(zipDiagnose.ZipFileName, 0, 0);
      }
    }

    private void button_DiagnoseFileCreate_Click(object sender, EventArgs e)
    {
      try
      {
        // A fresh file name is made on every click and then saved in diagnosePath.
        zipDiagnose.UpdateZipFileNameToNow();
        diagnosePath = zipDiagnose.ZipFullName;
        // The dialog appears when no full path is set or the user asked to choose one. Cancelling
        // returns before anything is generated.
        if (string.IsNullOrEmpty(zipDiagnose.ZipFullName) || this.checkBox_SelectPath.Checked)
        {
          SaveFileDialog saveFileDialog = new SaveFileDialog();
          saveFileDialog.AddExtension = true;
          saveFileDialog.CheckPathExists = true;
          saveFileDialog.Title = string.Empty;
          saveFileDialog.Filter = @"ZIP Archiv (*.zip)|*.zip";
          saveFileDialog.DefaultExt = "zip";
          saveFileDialog.InitialDirectory = System.IO.Path.GetTempPath();
          saveFileDialog.FileName = zipDiagnose.ZipFileName;
          if (saveFileDialog.ShowDialog() == DialogResult.OK)
            zipDiagnose.ZipFullName = saveFileDialog.FileName;
          else
            return;
        }

        if (!string.IsNullOrEmpty(zipDiagnose.ZipFullName))
        {
          // Subscribers run before the worker starts, so the content they add is included in the
          // archive.
          if (dlgGenerateZipDiagnose != null)
            dlgGenerateZipDiagnose(ZipDiagnose);
          if (this.dlgCreatePostMortemImage != null)
            dlgCreatePostMortemImage(ZipDiagnose);

          buttonExplorePath.Enabled = false;
          button_DiagnoseFileCreate.Enabled = false;
          diagnoseFilePath.Enabled = true;
          diagnoseFilePath.Text = string.Empty;
          listBoxInfo.Enabled = true;
          progressDiagnose.Enabled = true;
          listBoxInfo.Items.Clear();

          Form parentForm = GetParentForm();
          // The parent's title-bar control box stays hidden until finishZipStep brings it back in
          // normal mode.
          if (parentForm != null)
            parentForm.ControlBox = false;

          zipper = new ThreadEx(new ThreadEx.ThreadStartEx(zipStart));
          zipper.Start();
        }
      }
      catch
      {
      }
    }

    protected override void Dispose(bool disposing)
    {
      zipDiagnose.Dispose();
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.checkBox_DiagnoseAddProject = new System.Windows.Forms.CheckBox();
      this.DiagnosticInfoGroupBox = new System.Windows.Forms.GroupBox();
      this.listBoxInfo = new System.Windows.Forms.ListBox();
      this.progressDiagnose = new System.Windows.Forms.ProgressBar();
      this.diagnosePathLabel = new System.Windows.Forms.Label();
      this.diagnoseFilePath = new System.Windows.Forms.TextBox();
      this.button_DiagnoseFileCreate = new System.Windows.Forms.Button();
      this.buttonExplorePath = new System.Windows.Forms.Button();
      this.checkBox_SelectPath = new System.Windows.Forms.CheckBox();
      this.DiagnosticInfoGroupBox.SuspendLayout();
      this.SuspendLayout();
      // 
      // checkBox_DiagnoseAddProject
      // 
      this.checkBox_DiagnoseAddProject.AutoSize = true;
      this.checkBox_DiagnoseAddProject.Location = new System.Drawing.Point(302, 49);
      this.checkBox_DiagnoseAddProject.Name = "checkBox_DiagnoseAddProject";
      this.checkBox_DiagnoseAddProject.Size = new System.Drawing.Size(116, 17);
      this.checkBox_DiagnoseAddProject.TabIndex = 31;
      this.checkBox_DiagnoseAddProject.Text = "Add current project";
      this.checkBox_DiagnoseAddProject.UseVisualStyleBackColor = true;
      this.checkBox_DiagnoseAddProject.Visible = false;
      this.checkBox_DiagnoseAddProject.CheckedChanged += new System.EventHandler(this.checkBox_DiagnoseAddProject_CheckedChanged);
      // 
      // DiagnosticInfoGroupBox
      // 
      this.DiagnosticInfoGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.DiagnosticInfoGroupBox.Controls.Add(this.listBoxInfo);
      this.DiagnosticInfoGroupBox.Controls.Add(this.progressDiagnose);
      this.DiagnosticInfoGroupBox.Controls.Add(this.diagnosePathLabel);
      this.DiagnosticInfoGroupBox.Controls.Add(this.diagnoseFilePath);
      this.DiagnosticInfoGroupBox.Location = new System.Drawing.Point(6, 79);
      this.DiagnosticInfoGroupBox.Name = "DiagnosticInfoGroupBox";
      this.DiagnosticInfoGroupBox.Size = new System.Drawing.Size(678, 251);
      this.DiagnosticInfoGroupBox.TabIndex = 30;
      this.DiagnosticInfoGroupBox.TabStop = false;
      this.DiagnosticInfoGroupBox.Text = "Diagnostic info";
      // 
      // listBoxInfo
      // 
      this.listBoxInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.listBoxInfo.Enabled = false;
      this.listBoxInfo.FormattingEnabled = true;
      this.listBoxInfo.Location = new System.Drawing.Point(6, 61);
      this.listBoxInfo.Name = "listBoxInfo";
      this.listBoxInfo.SelectionMode = System.Windows.Forms.SelectionMode.None;
      this.listBoxInfo.Size = new System.Drawing.Size(666, 147);
      this.listBoxInfo.TabIndex = 24;
      // 
      // progressDiagnose
      // 
      this.progressDiagnose.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.progressDiagnose.Enabled = false;
      this.progressDiagnose.Location = new System.Drawing.Point(6, 230);
      this.progressDiagnose.Name = "progressDiagnose";
      this.progressDiagnose.Size = new System.Drawing.Size(666, 15);
      this.progressDiagnose.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
      this.progressDiagnose.TabIndex = 23;
      // 
      // diagnosePathLabel
      // 
      this.diagnosePathLabel.AutoSize = true;
      this.diagnosePathLabel.Location = new System.Drawing.Point(3, 22);
      this.diagnosePathLabel.Name = "diagnosePathLabel";
      this.diagnosePathLabel.Size = new System.Drawing.Size(92, 13);
      this.diagnosePathLabel.TabIndex = 22;
      this.diagnosePathLabel.Text = "Diagnose file path";
      // 
      // diagnoseFilePath
      // 
      this.diagnoseFilePath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.diagnoseFilePath.BackColor = System.Drawing.Color.WhiteSmoke;
      this.diagnoseFilePath.Enabled = false;
      this.diagnoseFilePath.Location = new System.Drawing.Point(159, 19);
      this.diagnoseFilePath.Name = "diagnoseFilePath";
      this.diagnoseFilePath.ReadOnly = true;
      this.diagnoseFilePath.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
      this.diagnoseFilePath.Size = new System.Drawing.Size(513, 20);
      this.diagnoseFilePath.TabIndex = 20;
      // 
      // button_DiagnoseFileCreate
      // 
      this.button_DiagnoseFileCreate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.button_DiagnoseFileCreate.Location = new System.Drawing.Point(6, 13);
      this.button_DiagnoseFileCreate.Name = "button_DiagnoseFileCreate";
      this.button_DiagnoseFileCreate.Size = new System.Drawing.Size(678, 23);
      this.button_DiagnoseFileCreate.TabIndex = 28;
      this.button_DiagnoseFileCreate.Text = "Create diagnose file";
      this.button_DiagnoseFileCreate.UseVisualStyleBackColor = true;
      this.button_DiagnoseFileCreate.Click += new System.EventHandler(this.button_DiagnoseFileCreate_Click);
      // 
      // buttonExplorePath
      // 
      this.buttonExplorePath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.buttonExplorePath.Location = new System.Drawing.Point(6, 336);
      this.buttonExplorePath.Name = "buttonExplorePath";
      this.buttonExplorePath.Size = new System.Drawing.Size(678, 23);
      this.buttonExplorePath.TabIndex = 29;
      this.buttonExplorePath.Text = "Open diagnose file path";
      this.buttonExplorePath.UseVisualStyleBackColor = true;
      this.buttonExplorePath.Click += new System.EventHandler(this.buttonExplorePath_Click);
      // 
      // checkBox_SelectPath
      // 
      this.checkBox_SelectPath.AutoSize = true;
      this.checkBox_SelectPath.Location = new System.Drawing.Point(12, 49);
      this.checkBox_SelectPath.Name = "checkBox_SelectPath";
      this.checkBox_SelectPath.Size = new System.Drawing.Size(80, 17);
      this.checkBox_SelectPath.TabIndex = 32;
      this.checkBox_SelectPath.Text = "Select path";
      this.checkBox_SelectPath.UseVisualStyleBackColor = true;
      // 
      // AboutPage_Diagnose
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.BackColor = System.Drawing.Color.Transparent;
      this.Controls.Add(this.checkBox_SelectPath);
      this.Controls.Add(this.checkBox_DiagnoseAddProject);
      this.Controls.Add(this.DiagnosticInfoGroupBox);
      this.Controls.Add(this.button_DiagnoseFileCreate);
      this.Controls.Add(this.buttonExplorePath);
      this.Name = "AboutPage_Diagnose";
      this.Size = new System.Drawing.Size(690, 373);
      this.Load += new System.EventHandler(this.AboutPage_Diagnose_Load);
      this.DiagnosticInfoGroupBox.ResumeLayout(false);
      this.DiagnosticInfoGroupBox.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
  }
}
