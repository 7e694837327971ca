/*
 * Lets the user choose an existing scene title or type a new one, either for a new assignment or
 * to rename or relink an existing scene. SetData must run before the form is shown. It fills the
 * combo box with scene titles not in the supplied list and picks a default. It also sets rename
 * mode when a scene is given, and the Load handler reads that mode for its labels. The radio
 * buttons switch between the combo box and the new-name box. OK is enabled only while the new-name
 * text is non-empty. In rename mode OK changes data directly; otherwise the caller reads
 * SelectNewNameDeviceTitel.
 */
using System;
using System.Windows.Forms;

using Common.Controls;
using Common;
using DaliCommunication;

namespace DaliApplication.Forms
{
    public partial class SceneNameForm : Form
    {
        #region private members
        private AppApplication application = null;
        /// <summary>
        /// Passed unchanged to MoveSceneData when a renamed scene is relinked to another title.
        /// </summary>
        private Common.Element selectElement = null;
        /// <summary>
        /// Titles in this list are left out of the combo box. In rename mode with an existing title
        /// chosen, OK moves the scene data through this object, so it is dereferenced there.
        /// </summary>
        private AppScenesTitelList scenesTitelList = null;
        /// <summary>
        /// The scene being renamed. When it is non-null, SetData sets flagRename and the form works
        /// in rename mode.
        /// </summary>
        private DaliCommunication.DeviceTitel selectScene = null;
        /// <summary>
        /// Only OK in rename mode sets this: it holds the chosen existing title, or the renamed
        /// scene itself.
        /// </summary>
        private DaliCommunication.DeviceTitel selectSceneResult = null;
        private bool flagRename = false;
        #endregion

        public SceneNameForm()
        {
            InitializeComponent();
        }

        #region Load Form
        private void CheckDeviceForm_Load(object sender, EventArgs e)
        {
            this.btn_Ok.Text = Common.Resource.GetString("IDS_OK");
            this.btn_Cancel.Text = Common.Resource.GetString("IDS_Cancel");
            // The labels depend on flagRename, so they match the mode only if SetData ran before
            // the form was first shown.
            if (this.flagRename == true)
            {
                this.label_ExistingNames.Text = Common.Resource.GetString("IDS_L_LinkingToSzene");
                this.label_NewName.Text = Common.Resource.GetString("IDS_L_ChangeName");
            }
            else
            {
                this.label_ExistingNames.Text = Common.Resource.GetString("IDS_L_ExistingSzene");
                this.label_NewName.Text = Common.Resource.GetString("IDS_L_NewName");
            }
        }
        #endregion


        #region Init form with data
        public void SetData(AppApplication parApplication, Common.Element parSelectElement, AppScenesTitelList parScenesTitelList, DaliCommunication.DeviceTitel parSelectScene)
        {
            // save Aplication
            this.application = parApplication;
            this.selectElement = parSelectElement;
            this.scenesTitelList = parScenesTitelList;
            this.selectScene = parSelectScene;
            if (this.selectScene != null)
            {
                this.flagRename = true;
            }
            else
            {
                this.flagRename = false;
            }

            if (application != null)
            {
                Common.Controls.BoxDataList lst = null;
                lst = new Common.Controls.BoxDataList();

                // alle Scenes aufführen
                DaliCommunication.DeviceTitel stdScene = null;
                // Only Scene-class titles not in scenesTitelList are listed, and the first such
                // title in container order becomes the default selection. If the container holds
                // scenes A, B and C and the list holds A, the combo box shows B and C with B
                // preselected.
                for (int i = 0; i < parApplication.DeviceTitelContainer.Count; i++)
                {
                    DaliCommunication.DeviceTitel deviceTitel = parApplication.DeviceTitelContainer.GetElement(i) as DaliCommunication.DeviceTitel;
                    if (deviceTitel != null)
                    {
                        if (deviceTitel.deviceTitelClass == TypeDeviceTitelClass.Scene)
                        {
                            if ((this.scenesTitelList == null) || (this.scenesTitelList.Contains(deviceTitel) == false))
                            {
                                lst.Add(deviceTitel.Titel.Text, deviceTitel);
                                if (stdScene == null)
                                {
                                    stdScene = deviceTitel;
                                }
                            }
                        }

                    }
                }

                // Each item pairs the title text with the DeviceTitel itself, which is why
                // SelectedValue is later cast back to DeviceTitel.
                comboBox_ExistingNames.ValueMember =  BoxData.ValueMember;
                comboBox_ExistingNames.DisplayMember = BoxData.DisplayMember;
                comboBox_ExistingNames.DataSource = lst.lst;

                if (stdScene != null)
                {
                    comboBox_ExistingNames.SelectedValue = stdScene;
                }

                // In new mode with no free existing scene, the existing option is disabled and a
                // generated name is proposed. Otherwise the existing option is preselected.
                if (selectScene == null)
                {
                    if (stdScene == null)
                    {
                        this.radioButton_ExistingTitel.Enabled = false;
                        this.radioButton_NewName.Checked = true;
                        this.textBoxControl_NewName.Text = MakeNewSzeneTitle();
                        CheckNewNameForOk();
                    }
                    else
                    {
                        this.radioButton_ExistingTitel.Checked = true;
                    }
                }
                else
                {
                    // Rename mode starts on the new-name option with the scene's current title and
                    // comment filled in, so OK without edits changes neither.
                    this.radioButton_ExistingTitel.Enabled = (stdScene != null);
                    this.radioButton_NewName.Checked = true;
                    this.textBoxControl_NewName.Text = selectScene.Titel.Text;
                    this.textBoxControl_Comment.Text = selectScene.comment.Text;
                }
                // Setting Checked in code does not raise the Click event, so the handler is called
                // here to apply the enabled states for whichever option was checked above.
                radioButton_Click(null,null);
            }
        }
        #endregion

        #region Close Form
        private void CheckDeviceForm_FormClosed(object sender, FormClosedEventArgs e)
        {
        }
        #endregion

        #region Ok Button
        private void btn_Ok_Click(object sender, EventArgs e)
        {
            // Outside rename mode OK only closes the dialog. The caller reads the choice through
            // SelectNewNameDeviceTitel, and SelectSceneResult stays null.
            if (this.flagRename == true)
            {
                if (this.radioButton_ExistingTitel.Checked == true)
                {
                    this.selectSceneResult = this.comboBox_ExistingNames.SelectedValue as DaliCommunication.DeviceTitel;
                    // Relinking moves the element's scene data from the scene being renamed to the
                    // chosen title.
                    this.scenesTitelList.MoveSceneData(this.selectElement, this.selectScene, this.selectSceneResult, false);
                }
                else
                {
                    bool flagActionDone = false;
                    DaliCommunication.DeviceTitelContainer deviceTitelContainer = this.application.DeviceTitelContainer;
                    // The title check ignores case and includes the renamed scene itself, so a
                    // case-only change such as "Scene 1" to "scene 1" is rejected as an existing
                    // title. An empty name or a missing container is also rejected, and in every
                    // rejected case the dialog stays open.
                    if (this.selectScene.Titel.Text != this.textBoxControl_NewName.Text)
                    {
                        if ((this.textBoxControl_NewName.Text.Length == 0) || (deviceTitelContainer == null) || (ExistSceneTitle(deviceTitelContainer, this.textBoxControl_NewName.Text) == true))
                        {
                            MessageBox.Show("Invalid input");
                            return;
                        }
                        this.selectScene.Titel.ValidText = this.textBoxControl_NewName.Text;
                        flagActionDone = true;
                    }
                    // A null comment counts as empty, so an untouched empty comment box is not
                    // treated as a change.
                    if ((this.selectScene.comment.Text ?? string.Empty) != this.textBoxControl_Comment.Text)
                    {
                        this.selectScene.comment.ValidText = this.textBoxControl_Comment.Text;
                        // The change message is sent here only when the title was left unchanged.
                        // When the title was also set, this call is skipped.
                        if (flagActionDone == false)
                        {
                            this.selectScene.SendChangeMessage("toString");
                        }
                    }
                    this.selectSceneResult = this.selectScene;
                }
            }
            DialogResult = DialogResult.OK; 
            this.Close();
        }
        #endregion


        #region Cancel Button
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel; 
            this.Close();
        }
        #endregion

        #region Radio Button
        private void radioButton_Click(object sender, EventArgs e)
        {
            // Choosing the existing option fills an empty new-name box with a generated title.
            // That title is never empty, so CheckNewNameForOk leaves OK enabled.
            if (this.radioButton_ExistingTitel.Checked == true)
            {
                textBoxControl_NewName.Enabled = false;
                comboBox_ExistingNames.Enabled = true;
                btn_Ok.Enabled = true;
                if (this.textBoxControl_NewName.Text.Length == 0)
                {
                    this.textBoxControl_NewName.Text = MakeNewSzeneTitle();
                }
                CheckNewNameForOk();
            }
            else
            {
                // In new-name mode OK stays enabled only while the typed name is non-empty.
                textBoxControl_NewName.Enabled = true;
                comboBox_ExistingNames.Enabled = false;
                CheckNewNameForOk();
            }
        }
        #endregion

        private void comboBox_ExistingNames_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only in existing-title mode does picking a title replace the comment box. It takes
            // the title's comment when that comment is valid, and an empty string otherwise.
            if (this.radioButton_ExistingTitel.Checked == true)
            {
                DaliCommunication.DeviceTitel deviceTitel = comboBox_ExistingNames.SelectedValue as DaliCommunication.DeviceTitel;
                if ((deviceTitel != null) && (deviceTitel.comment.Valid == true))
                {
                    this.textBoxControl_Comment.Text = deviceTitel.comment.Text;
                }
                else
                {
                    this.textBoxControl_Comment.Text = string.Empty;
                }
            }
        }

        private void textBoxControl_NewName_TextChanged(object sender, EventArgs e)
        {
            CheckNewNameForOk();
        }

        private void textBoxControl_Comment_TextChanged(object sender, EventArgs e)
        {
            CheckNewNameForOk();
        }

        private void CheckNewNameForOk()
        {
            // OK depends only on the new-name text, whichever option is selected and whatever the
            // comment box holds.
            if (this.textBoxControl_NewName.Text.Length > 0)
            {
                this.btn_Ok.Enabled = true;
            }
            else
            {
                this.btn_Ok.Enabled = false;
            }
        }

        public void Rename()
        {
        }

        private string MakeNewSzeneTitle()
        {
            // "??" is returned when no application or title container is available.
            if (application == null)
            {
                return "??";
            }
            DaliCommunication.DeviceTitelContainer cont = this.application.DeviceTitelContainer;
            if (cont == null)
            {
                return "??";
            }
            // Tries "Scene 1", "Scene 2" and so on, returning the first name not used by any scene
            // when case is ignored. If "Scene 1" and "scene 2" are taken, the result is "Scene 3".
            int count = 1;
            string searchedTitle = string.Empty;
            while (true)
            {
                searchedTitle = "Scene " + count.ToString();
                if (ExistSceneTitle(cont, searchedTitle) == false)
                {
                    break;
                }
                count++;
            }
            return searchedTitle;
            
        }

        private bool ExistSceneTitle(DaliCommunication.DeviceTitelContainer parDeviceTitelContainer, string parTitle)
        {
            // Only Scene-class entries count, so a title of another class with the same text does
            // not block a name. string.Compare with ignoreCase true returns 0 for names that
            // differ only in case.
            for(int i=0; i < parDeviceTitelContainer.Count; i++)
            {
                DaliCommunication.DeviceTitel deviceTitel = parDeviceTitelContainer.GetElement(i) as DaliCommunication.DeviceTitel;

                if (deviceTitel != null)
                {
                    if (deviceTitel.deviceTitelClass == TypeDeviceTitelClass.Scene)
                    {
                        if (string.Compare(deviceTitel.Titel.Text, parTitle, true) == 0)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Null unless OK was pressed in rename mode.
        /// </summary>
        public DaliCommunication.DeviceTitel SelectSceneResult
        {
            get {

                return this.selectSceneResult;
            }
        }

        /// <summary>
        /// Reading this getter changes data. In new-name mode each read calls MakeNew with the
        /// typed name. In either mode the comment box is written into the returned title's comment,
        /// or the comment is cleared when the box is empty. It returns null when nothing is
        /// selected in the combo box, or when the new-name option is chosen with an empty name.
        /// </summary>
        public DaliCommunication.DeviceTitel SelectNewNameDeviceTitel
        {
            get
            {
                DaliCommunication.DeviceTitel deviceTitel = null;
                if (radioButton_ExistingTitel.Checked == true)
                {
                    deviceTitel = comboBox_ExistingNames.SelectedValue as DaliCommunication.DeviceTitel;
                }
                else if (textBoxControl_NewName.Text.Length > 0)
                {
                    // das ist das NewName
                    deviceTitel = application.DeviceTitelContainer.MakeNew(TypeDeviceTitelClass.Scene, textBoxControl_NewName.Text);

                }
                if (deviceTitel != null)
                {
                    if (textBoxControl_Comment.Text.Length > 0)
                    {
                        deviceTitel.comment.ValidText = textBoxControl_Comment.Text;
                    }
                    else
                    {
                        deviceTitel.comment.Clear();
                    }
                }
                return deviceTitel;
            }
        }
    }
}
