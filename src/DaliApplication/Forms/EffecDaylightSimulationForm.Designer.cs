namespace DaliApplication.Forms
{
    partial class EffecDaylightSimulationForm
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.btn_Ok = new System.Windows.Forms.Button();
            this.listView = new System.Windows.Forms.ListView();
            this.label_Time = new System.Windows.Forms.Label();
            this.textBox_Time = new System.Windows.Forms.TextBox();
            this.textBox_ColourTemperature = new System.Windows.Forms.TextBox();
            this.label_ColourTemperature = new System.Windows.Forms.Label();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.textBox_Parameter = new System.Windows.Forms.TextBox();
            this.btn_Delete = new System.Windows.Forms.Button();
            this.btn_Add = new System.Windows.Forms.Button();
            this.label_Mood = new System.Windows.Forms.Label();
            this.comboBox_Mode = new System.Windows.Forms.ComboBox();
            this.btn_Up = new System.Windows.Forms.Button();
            this.btn_Down = new System.Windows.Forms.Button();
            this.btn_CopySequence = new System.Windows.Forms.Button();
            this.btn_RenameSequence = new System.Windows.Forms.Button();
            this.btn_DeleteSequence = new System.Windows.Forms.Button();
            this.btn_AddSequence = new System.Windows.Forms.Button();
            this.comboBox_Title = new System.Windows.Forms.ComboBox();
            this.checkBox_Limit = new System.Windows.Forms.CheckBox();
            this.btn_Location = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btn_Import = new System.Windows.Forms.Button();
            this.checkBox_Live = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radioButton_RegulationScale = new System.Windows.Forms.RadioButton();
            this.radioButton_SunFollow = new System.Windows.Forms.RadioButton();
            this.radioButton_Regulation = new System.Windows.Forms.RadioButton();
            this.radioButton_Scene = new System.Windows.Forms.RadioButton();
            this.radioButton_Direct = new System.Windows.Forms.RadioButton();
            this.label_Parameter = new System.Windows.Forms.Label();
            this.comboBoxElementControl = new Common.Controls.ComboBoxElementControl();
            this.label_Label = new System.Windows.Forms.Label();
            this.textBox_Label = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_Ok
            // 
            this.btn_Ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_Ok.Location = new System.Drawing.Point(16, 443);
            this.btn_Ok.Margin = new System.Windows.Forms.Padding(4);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.Size = new System.Drawing.Size(127, 43);
            this.btn_Ok.TabIndex = 1;
            this.btn_Ok.Text = "OK";
            this.btn_Ok.UseVisualStyleBackColor = true;
            this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
            // 
            // listView
            // 
            this.listView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listView.FullRowSelect = true;
            this.listView.HideSelection = false;
            this.listView.Location = new System.Drawing.Point(16, 78);
            this.listView.Margin = new System.Windows.Forms.Padding(4);
            this.listView.MultiSelect = false;
            this.listView.Name = "listView";
            this.listView.Size = new System.Drawing.Size(603, 307);
            this.listView.TabIndex = 10;
            this.listView.UseCompatibleStateImageBehavior = false;
            this.listView.View = System.Windows.Forms.View.Details;
            this.listView.SelectedIndexChanged += new System.EventHandler(this.listView_SelectedIndexChanged);
            // 
            // label_Time
            // 
            this.label_Time.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_Time.AutoSize = true;
            this.label_Time.Location = new System.Drawing.Point(640, 111);
            this.label_Time.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_Time.Name = "label_Time";
            this.label_Time.Size = new System.Drawing.Size(39, 17);
            this.label_Time.TabIndex = 11;
            this.label_Time.Text = "Time";
            // 
            // textBox_Time
            // 
            this.textBox_Time.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_Time.Location = new System.Drawing.Point(644, 130);
            this.textBox_Time.Margin = new System.Windows.Forms.Padding(4);
            this.textBox_Time.Name = "textBox_Time";
            this.textBox_Time.Size = new System.Drawing.Size(132, 22);
            this.textBox_Time.TabIndex = 12;
            this.textBox_Time.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox_Time.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_Time_KeyDown);
            this.textBox_Time.Leave += new System.EventHandler(this.textBox_Time_Leave);
            // 
            // textBox_ColourTemperature
            // 
            this.textBox_ColourTemperature.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_ColourTemperature.Location = new System.Drawing.Point(643, 370);
            this.textBox_ColourTemperature.Margin = new System.Windows.Forms.Padding(4);
            this.textBox_ColourTemperature.Name = "textBox_ColourTemperature";
            this.textBox_ColourTemperature.Size = new System.Drawing.Size(132, 22);
            this.textBox_ColourTemperature.TabIndex = 14;
            this.textBox_ColourTemperature.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox_ColourTemperature.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_Mired_KeyDown);
            this.textBox_ColourTemperature.Leave += new System.EventHandler(this.textBox_Mired_Leave);
            // 
            // label_ColourTemperature
            // 
            this.label_ColourTemperature.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_ColourTemperature.AutoSize = true;
            this.label_ColourTemperature.Location = new System.Drawing.Point(640, 353);
            this.label_ColourTemperature.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_ColourTemperature.Name = "label_ColourTemperature";
            this.label_ColourTemperature.Size = new System.Drawing.Size(106, 17);
            this.label_ColourTemperature.TabIndex = 13;
            this.label_ColourTemperature.Text = "Farbtemperatur";
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Cancel.Location = new System.Drawing.Point(651, 443);
            this.btn_Cancel.Margin = new System.Windows.Forms.Padding(4);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(127, 43);
            this.btn_Cancel.TabIndex = 17;
            this.btn_Cancel.Text = "Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // textBox_Parameter
            // 
            this.textBox_Parameter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_Parameter.Location = new System.Drawing.Point(641, 329);
            this.textBox_Parameter.Margin = new System.Windows.Forms.Padding(4);
            this.textBox_Parameter.Name = "textBox_Parameter";
            this.textBox_Parameter.Size = new System.Drawing.Size(132, 22);
            this.textBox_Parameter.TabIndex = 22;
            this.textBox_Parameter.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox_Parameter.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_Level_KeyDown);
            this.textBox_Parameter.Leave += new System.EventHandler(this.textBox_Level_Leave);
            // 
            // btn_Delete
            // 
            this.btn_Delete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_Delete.Image = global::DaliProfessional_v3.Properties.Resources.Button_ItemDelete;
            this.btn_Delete.Location = new System.Drawing.Point(89, 393);
            this.btn_Delete.Margin = new System.Windows.Forms.Padding(4);
            this.btn_Delete.Name = "btn_Delete";
            this.btn_Delete.Size = new System.Drawing.Size(64, 28);
            this.btn_Delete.TabIndex = 16;
            this.btn_Delete.UseVisualStyleBackColor = true;
            this.btn_Delete.Click += new System.EventHandler(this.btn_Delete_Click);
            // 
            // btn_Add
            // 
            this.btn_Add.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_Add.Image = global::DaliProfessional_v3.Properties.Resources.Button_ItemAdd;
            this.btn_Add.Location = new System.Drawing.Point(16, 393);
            this.btn_Add.Margin = new System.Windows.Forms.Padding(4);
            this.btn_Add.Name = "btn_Add";
            this.btn_Add.Size = new System.Drawing.Size(65, 28);
            this.btn_Add.TabIndex = 15;
            this.btn_Add.UseVisualStyleBackColor = true;
            this.btn_Add.Click += new System.EventHandler(this.btn_Add_Click);
            // 
            // label_Mood
            // 
            this.label_Mood.Location = new System.Drawing.Point(12, 27);
            this.label_Mood.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_Mood.Name = "label_Mood";
            this.label_Mood.Size = new System.Drawing.Size(115, 21);
            this.label_Mood.TabIndex = 23;
            this.label_Mood.Text = "Lighting profile";
            this.label_Mood.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox_Mode
            // 
            this.comboBox_Mode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBox_Mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Mode.FormattingEnabled = true;
            this.comboBox_Mode.Location = new System.Drawing.Point(644, 78);
            this.comboBox_Mode.Margin = new System.Windows.Forms.Padding(4);
            this.comboBox_Mode.Name = "comboBox_Mode";
            this.comboBox_Mode.Size = new System.Drawing.Size(132, 24);
            this.comboBox_Mode.TabIndex = 289;
            this.comboBox_Mode.SelectedIndexChanged += new System.EventHandler(this.comboBox_Mode_SelectedIndexChanged);
            // 
            // btn_Up
            // 
            this.btn_Up.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_Up.Image = global::DaliProfessional_v3.Properties.Resources.ArrowUp16;
            this.btn_Up.Location = new System.Drawing.Point(184, 393);
            this.btn_Up.Margin = new System.Windows.Forms.Padding(4);
            this.btn_Up.Name = "btn_Up";
            this.btn_Up.Size = new System.Drawing.Size(64, 28);
            this.btn_Up.TabIndex = 292;
            this.btn_Up.UseVisualStyleBackColor = true;
            this.btn_Up.Click += new System.EventHandler(this.btn_Up_Click);
            // 
            // btn_Down
            // 
            this.btn_Down.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_Down.Image = global::DaliProfessional_v3.Properties.Resources.ArrowDown16;
            this.btn_Down.Location = new System.Drawing.Point(256, 393);
            this.btn_Down.Margin = new System.Windows.Forms.Padding(4);
            this.btn_Down.Name = "btn_Down";
            this.btn_Down.Size = new System.Drawing.Size(64, 28);
            this.btn_Down.TabIndex = 293;
            this.btn_Down.UseVisualStyleBackColor = true;
            this.btn_Down.Click += new System.EventHandler(this.btn_Down_Click);
            // 
            // btn_CopySequence
            // 
            this.btn_CopySequence.Image = global::DaliProfessional_v3.Properties.Resources.Button_Copy1;
            this.btn_CopySequence.Location = new System.Drawing.Point(452, 23);
            this.btn_CopySequence.Margin = new System.Windows.Forms.Padding(4);
            this.btn_CopySequence.Name = "btn_CopySequence";
            this.btn_CopySequence.Size = new System.Drawing.Size(64, 28);
            this.btn_CopySequence.TabIndex = 308;
            this.btn_CopySequence.UseVisualStyleBackColor = true;
            this.btn_CopySequence.Click += new System.EventHandler(this.btn_CopySequence_Click);
            // 
            // btn_RenameSequence
            // 
            this.btn_RenameSequence.Image = global::DaliProfessional_v3.Properties.Resources.Button_Replace;
            this.btn_RenameSequence.Location = new System.Drawing.Point(305, 23);
            this.btn_RenameSequence.Margin = new System.Windows.Forms.Padding(4);
            this.btn_RenameSequence.Name = "btn_RenameSequence";
            this.btn_RenameSequence.Size = new System.Drawing.Size(64, 28);
            this.btn_RenameSequence.TabIndex = 307;
            this.btn_RenameSequence.UseVisualStyleBackColor = true;
            this.btn_RenameSequence.Click += new System.EventHandler(this.btn_RenameSequence_Click);
            // 
            // btn_DeleteSequence
            // 
            this.btn_DeleteSequence.Image = global::DaliProfessional_v3.Properties.Resources.Button_ItemDelete;
            this.btn_DeleteSequence.Location = new System.Drawing.Point(524, 23);
            this.btn_DeleteSequence.Margin = new System.Windows.Forms.Padding(4);
            this.btn_DeleteSequence.Name = "btn_DeleteSequence";
            this.btn_DeleteSequence.Size = new System.Drawing.Size(64, 28);
            this.btn_DeleteSequence.TabIndex = 306;
            this.btn_DeleteSequence.UseVisualStyleBackColor = true;
            this.btn_DeleteSequence.Click += new System.EventHandler(this.btn_DeleteSequence_Click);
            // 
            // btn_AddSequence
            // 
            this.btn_AddSequence.Image = global::DaliProfessional_v3.Properties.Resources.Button_ItemAdd;
            this.btn_AddSequence.Location = new System.Drawing.Point(379, 23);
            this.btn_AddSequence.Margin = new System.Windows.Forms.Padding(4);
            this.btn_AddSequence.Name = "btn_AddSequence";
            this.btn_AddSequence.Size = new System.Drawing.Size(65, 28);
            this.btn_AddSequence.TabIndex = 305;
            this.btn_AddSequence.UseVisualStyleBackColor = true;
            this.btn_AddSequence.Click += new System.EventHandler(this.btn_AddSequence_Click);
            // 
            // comboBox_Title
            // 
            this.comboBox_Title.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Title.FormattingEnabled = true;
            this.comboBox_Title.Location = new System.Drawing.Point(128, 25);
            this.comboBox_Title.Margin = new System.Windows.Forms.Padding(4);
            this.comboBox_Title.Name = "comboBox_Title";
            this.comboBox_Title.Size = new System.Drawing.Size(152, 24);
            this.comboBox_Title.TabIndex = 304;
            this.comboBox_Title.SelectedIndexChanged += new System.EventHandler(this.comboBox_Title_SelectedIndexChanged);
            // 
            // checkBox_Limit
            // 
            this.checkBox_Limit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBox_Limit.Location = new System.Drawing.Point(643, 156);
            this.checkBox_Limit.Margin = new System.Windows.Forms.Padding(4);
            this.checkBox_Limit.Name = "checkBox_Limit";
            this.checkBox_Limit.Size = new System.Drawing.Size(152, 21);
            this.checkBox_Limit.TabIndex = 309;
            this.checkBox_Limit.Text = "Limit";
            this.checkBox_Limit.UseVisualStyleBackColor = true;
            this.checkBox_Limit.Visible = false;
            this.checkBox_Limit.Click += new System.EventHandler(this.checkBox_Limit_Click);
            // 
            // btn_Location
            // 
            this.btn_Location.Image = global::DaliProfessional_v3.Properties.Resources.Button_Config;
            this.btn_Location.Location = new System.Drawing.Point(688, 22);
            this.btn_Location.Margin = new System.Windows.Forms.Padding(4);
            this.btn_Location.Name = "btn_Location";
            this.btn_Location.Size = new System.Drawing.Size(64, 28);
            this.btn_Location.TabIndex = 310;
            this.btn_Location.UseVisualStyleBackColor = true;
            this.btn_Location.Visible = false;
            this.btn_Location.Click += new System.EventHandler(this.btn_Location_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.btn_Import);
            this.groupBox1.Controls.Add(this.comboBox_Title);
            this.groupBox1.Controls.Add(this.btn_Location);
            this.groupBox1.Controls.Add(this.label_Mood);
            this.groupBox1.Controls.Add(this.btn_AddSequence);
            this.groupBox1.Controls.Add(this.btn_CopySequence);
            this.groupBox1.Controls.Add(this.btn_DeleteSequence);
            this.groupBox1.Controls.Add(this.btn_RenameSequence);
            this.groupBox1.Location = new System.Drawing.Point(16, 1);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox1.Size = new System.Drawing.Size(767, 69);
            this.groupBox1.TabIndex = 311;
            this.groupBox1.TabStop = false;
            // 
            // btn_Import
            // 
            this.btn_Import.Image = global::DaliProfessional_v3.Properties.Resources.Button_Open;
            this.btn_Import.Location = new System.Drawing.Point(596, 23);
            this.btn_Import.Margin = new System.Windows.Forms.Padding(4);
            this.btn_Import.Name = "btn_Import";
            this.btn_Import.Size = new System.Drawing.Size(64, 28);
            this.btn_Import.TabIndex = 311;
            this.btn_Import.UseVisualStyleBackColor = true;
            this.btn_Import.Click += new System.EventHandler(this.btn_Import_Click);
            // 
            // checkBox_Live
            // 
            this.checkBox_Live.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBox_Live.AutoSize = true;
            this.checkBox_Live.Location = new System.Drawing.Point(328, 393);
            this.checkBox_Live.Margin = new System.Windows.Forms.Padding(4);
            this.checkBox_Live.Name = "checkBox_Live";
            this.checkBox_Live.Size = new System.Drawing.Size(56, 21);
            this.checkBox_Live.TabIndex = 312;
            this.checkBox_Live.Text = "Live";
            this.checkBox_Live.UseVisualStyleBackColor = true;
            this.checkBox_Live.Visible = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.radioButton_RegulationScale);
            this.panel1.Controls.Add(this.radioButton_SunFollow);
            this.panel1.Controls.Add(this.radioButton_Regulation);
            this.panel1.Controls.Add(this.radioButton_Scene);
            this.panel1.Controls.Add(this.radioButton_Direct);
            this.panel1.Location = new System.Drawing.Point(631, 184);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(164, 114);
            this.panel1.TabIndex = 313;
            // 
            // radioButton_RegulationScale
            // 
            this.radioButton_RegulationScale.AutoSize = true;
            this.radioButton_RegulationScale.Location = new System.Drawing.Point(13, 90);
            this.radioButton_RegulationScale.Name = "radioButton_RegulationScale";
            this.radioButton_RegulationScale.Size = new System.Drawing.Size(136, 21);
            this.radioButton_RegulationScale.TabIndex = 294;
            this.radioButton_RegulationScale.Text = "Regulation/Scale";
            this.radioButton_RegulationScale.UseVisualStyleBackColor = true;
            this.radioButton_RegulationScale.Click += new System.EventHandler(this.radioButton_Click);
            // 
            // radioButton_SunFollow
            // 
            this.radioButton_SunFollow.AutoSize = true;
            this.radioButton_SunFollow.Location = new System.Drawing.Point(13, 50);
            this.radioButton_SunFollow.Name = "radioButton_SunFollow";
            this.radioButton_SunFollow.Size = new System.Drawing.Size(93, 21);
            this.radioButton_SunFollow.TabIndex = 293;
            this.radioButton_SunFollow.Text = "Sun follow";
            this.radioButton_SunFollow.UseVisualStyleBackColor = true;
            this.radioButton_SunFollow.Click += new System.EventHandler(this.radioButton_Click);
            // 
            // radioButton_Regulation
            // 
            this.radioButton_Regulation.AutoSize = true;
            this.radioButton_Regulation.Location = new System.Drawing.Point(13, 70);
            this.radioButton_Regulation.Name = "radioButton_Regulation";
            this.radioButton_Regulation.Size = new System.Drawing.Size(97, 21);
            this.radioButton_Regulation.TabIndex = 292;
            this.radioButton_Regulation.Text = "Regulation";
            this.radioButton_Regulation.UseVisualStyleBackColor = true;
            this.radioButton_Regulation.Click += new System.EventHandler(this.radioButton_Click);
            // 
            // radioButton_Scene
            // 
            this.radioButton_Scene.AutoSize = true;
            this.radioButton_Scene.Location = new System.Drawing.Point(13, 30);
            this.radioButton_Scene.Name = "radioButton_Scene";
            this.radioButton_Scene.Size = new System.Drawing.Size(69, 21);
            this.radioButton_Scene.TabIndex = 24;
            this.radioButton_Scene.Text = "Scene";
            this.radioButton_Scene.UseVisualStyleBackColor = true;
            this.radioButton_Scene.Click += new System.EventHandler(this.radioButton_Click);
            // 
            // radioButton_Direct
            // 
            this.radioButton_Direct.AutoSize = true;
            this.radioButton_Direct.Checked = true;
            this.radioButton_Direct.Location = new System.Drawing.Point(13, 10);
            this.radioButton_Direct.Name = "radioButton_Direct";
            this.radioButton_Direct.Size = new System.Drawing.Size(100, 21);
            this.radioButton_Direct.TabIndex = 23;
            this.radioButton_Direct.TabStop = true;
            this.radioButton_Direct.Text = "Level/Color";
            this.radioButton_Direct.UseVisualStyleBackColor = true;
            this.radioButton_Direct.Click += new System.EventHandler(this.radioButton_Click);
            // 
            // label_Parameter
            // 
            this.label_Parameter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_Parameter.AutoSize = true;
            this.label_Parameter.Location = new System.Drawing.Point(641, 312);
            this.label_Parameter.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_Parameter.Name = "label_Parameter";
            this.label_Parameter.Size = new System.Drawing.Size(42, 17);
            this.label_Parameter.TabIndex = 314;
            this.label_Parameter.Text = "Level";
            // 
            // comboBoxElementControl
            // 
            this.comboBoxElementControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxElementControl.Location = new System.Drawing.Point(641, 329);
            this.comboBoxElementControl.Name = "comboBoxElementControl";
            this.comboBoxElementControl.SelectElement = null;
            this.comboBoxElementControl.Size = new System.Drawing.Size(134, 22);
            this.comboBoxElementControl.TabIndex = 291;
            this.comboBoxElementControl.OnSelectionChange += new Common.Controls.SelectionChangeEventHandler(this.comboBoxElementControl_OnSelectionChange);
            // 
            // label_Label
            // 
            this.label_Label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_Label.AutoSize = true;
            this.label_Label.Location = new System.Drawing.Point(443, 401);
            this.label_Label.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_Label.Name = "label_Label";
            this.label_Label.Size = new System.Drawing.Size(47, 17);
            this.label_Label.TabIndex = 315;
            this.label_Label.Text = "Label:";
            this.label_Label.Visible = false;
            // 
            // textBox_Label
            // 
            this.textBox_Label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_Label.Location = new System.Drawing.Point(487, 398);
            this.textBox_Label.Margin = new System.Windows.Forms.Padding(4);
            this.textBox_Label.Name = "textBox_Label";
            this.textBox_Label.Size = new System.Drawing.Size(132, 22);
            this.textBox_Label.TabIndex = 316;
            this.textBox_Label.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox_Label.Visible = false;
            // 
            // EffecDaylightSimulationForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(799, 501);
            this.ControlBox = false;
            this.Controls.Add(this.textBox_Label);
            this.Controls.Add(this.label_Label);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.checkBox_Live);
            this.Controls.Add(this.checkBox_Limit);
            this.Controls.Add(this.btn_Down);
            this.Controls.Add(this.textBox_ColourTemperature);
            this.Controls.Add(this.label_ColourTemperature);
            this.Controls.Add(this.btn_Up);
            this.Controls.Add(this.comboBox_Mode);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_Delete);
            this.Controls.Add(this.btn_Add);
            this.Controls.Add(this.textBox_Time);
            this.Controls.Add(this.label_Time);
            this.Controls.Add(this.listView);
            this.Controls.Add(this.btn_Ok);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label_Parameter);
            this.Controls.Add(this.textBox_Parameter);
            this.Controls.Add(this.comboBoxElementControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EffecDaylightSimulationForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Day Light Simulation Table";
            this.Load += new System.EventHandler(this.EffectDaylightSimulationForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btn_Ok;
        private System.Windows.Forms.ListView listView;
        private System.Windows.Forms.Label label_Time;
        private System.Windows.Forms.TextBox textBox_Time;
        private System.Windows.Forms.TextBox textBox_ColourTemperature;
        private System.Windows.Forms.Label label_ColourTemperature;
        private System.Windows.Forms.Button btn_Add;
        private System.Windows.Forms.Button btn_Delete;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.TextBox textBox_Parameter;
        private System.Windows.Forms.Label label_Mood;
        private System.Windows.Forms.ComboBox comboBox_Mode;
        private Common.Controls.ComboBoxElementControl comboBoxElementControl;
        private System.Windows.Forms.Button btn_Up;
        private System.Windows.Forms.Button btn_Down;
        private System.Windows.Forms.Button btn_CopySequence;
        private System.Windows.Forms.Button btn_RenameSequence;
        private System.Windows.Forms.Button btn_DeleteSequence;
        private System.Windows.Forms.Button btn_AddSequence;
        private System.Windows.Forms.ComboBox comboBox_Title;
        private System.Windows.Forms.CheckBox checkBox_Limit;
        private System.Windows.Forms.Button btn_Location;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox checkBox_Live;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton radioButton_Scene;
        private System.Windows.Forms.RadioButton radioButton_Direct;
        private System.Windows.Forms.RadioButton radioButton_SunFollow;
        private System.Windows.Forms.RadioButton radioButton_Regulation;
        private System.Windows.Forms.Label label_Parameter;
        private System.Windows.Forms.Label label_Label;
        private System.Windows.Forms.TextBox textBox_Label;
        private System.Windows.Forms.Button btn_Import;
        private System.Windows.Forms.RadioButton radioButton_RegulationScale;
    }
}
