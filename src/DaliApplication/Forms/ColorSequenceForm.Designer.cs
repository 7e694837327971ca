using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DaliApplication.Forms
{
    partial class ColorSequenceForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.btn_Ok = new System.Windows.Forms.Button();
			this.listView = new System.Windows.Forms.ListView();
			this.label_TimeHold = new System.Windows.Forms.Label();
			this.textBox_TimeHold = new System.Windows.Forms.TextBox();
			this.btn_Cancel = new System.Windows.Forms.Button();
			this.textBox_TimeDelay = new System.Windows.Forms.TextBox();
			this.label_TimeDelay = new System.Windows.Forms.Label();
			this.label_Mood = new System.Windows.Forms.Label();
			this.btn_Test = new System.Windows.Forms.Button();
			this.checkBox_Live = new System.Windows.Forms.CheckBox();
			this.textBox_Level = new System.Windows.Forms.TextBox();
			this.label_Level = new System.Windows.Forms.Label();
			this.comboBox_Title = new System.Windows.Forms.ComboBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.btn_Import = new System.Windows.Forms.Button();
			this.btn_CopySequence = new System.Windows.Forms.Button();
			this.btn_RenameSequence = new System.Windows.Forms.Button();
			this.btn_AddSequence = new System.Windows.Forms.Button();
			this.btn_DeleteSequence = new System.Windows.Forms.Button();
			this.btn_Down = new System.Windows.Forms.Button();
			this.btn_Up = new System.Windows.Forms.Button();
			this.btn_Delete = new System.Windows.Forms.Button();
			this.btn_Add = new System.Windows.Forms.Button();
			this.sliderRGBCircle = new NewLib.Controls.SliderRGBWCircle();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// btn_Ok
			// 
			this.btn_Ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btn_Ok.Location = new System.Drawing.Point(16, 604);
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
			this.listView.Location = new System.Drawing.Point(16, 75);
			this.listView.Margin = new System.Windows.Forms.Padding(4);
			this.listView.Name = "listView";
			this.listView.Size = new System.Drawing.Size(535, 470);
			this.listView.TabIndex = 10;
			this.listView.UseCompatibleStateImageBehavior = false;
			this.listView.View = System.Windows.Forms.View.Details;
			this.listView.SelectedIndexChanged += new System.EventHandler(this.listView_SelectedIndexChanged);
			// 
			// label_TimeHold
			// 
			this.label_TimeHold.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label_TimeHold.AutoSize = true;
			this.label_TimeHold.Location = new System.Drawing.Point(586, 90);
			this.label_TimeHold.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label_TimeHold.Name = "label_TimeHold";
			this.label_TimeHold.Size = new System.Drawing.Size(55, 13);
			this.label_TimeHold.TabIndex = 11;
			this.label_TimeHold.Text = "Time Hold";
			// 
			// textBox_TimeHold
			// 
			this.textBox_TimeHold.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.textBox_TimeHold.Location = new System.Drawing.Point(667, 86);
			this.textBox_TimeHold.Margin = new System.Windows.Forms.Padding(4);
			this.textBox_TimeHold.Name = "textBox_TimeHold";
			this.textBox_TimeHold.Size = new System.Drawing.Size(132, 20);
			this.textBox_TimeHold.TabIndex = 12;
			this.textBox_TimeHold.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.textBox_TimeHold.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_TimeHold_KeyDown);
			this.textBox_TimeHold.Leave += new System.EventHandler(this.textBox_TimeHold_Leave);
			// 
			// btn_Cancel
			// 
			this.btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btn_Cancel.Location = new System.Drawing.Point(727, 604);
			this.btn_Cancel.Margin = new System.Windows.Forms.Padding(4);
			this.btn_Cancel.Name = "btn_Cancel";
			this.btn_Cancel.Size = new System.Drawing.Size(127, 43);
			this.btn_Cancel.TabIndex = 17;
			this.btn_Cancel.Text = "Cancel";
			this.btn_Cancel.UseVisualStyleBackColor = true;
			this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
			// 
			// textBox_TimeDelay
			// 
			this.textBox_TimeDelay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.textBox_TimeDelay.Location = new System.Drawing.Point(667, 118);
			this.textBox_TimeDelay.Margin = new System.Windows.Forms.Padding(4);
			this.textBox_TimeDelay.Name = "textBox_TimeDelay";
			this.textBox_TimeDelay.Size = new System.Drawing.Size(132, 20);
			this.textBox_TimeDelay.TabIndex = 22;
			this.textBox_TimeDelay.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.textBox_TimeDelay.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_TimeDelay_KeyDown);
			this.textBox_TimeDelay.Leave += new System.EventHandler(this.textBox_TimeDelay_Leave);
			// 
			// label_TimeDelay
			// 
			this.label_TimeDelay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label_TimeDelay.AutoSize = true;
			this.label_TimeDelay.Location = new System.Drawing.Point(579, 122);
			this.label_TimeDelay.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label_TimeDelay.Name = "label_TimeDelay";
			this.label_TimeDelay.Size = new System.Drawing.Size(60, 13);
			this.label_TimeDelay.TabIndex = 21;
			this.label_TimeDelay.Text = "Time Delay";
			// 
			// label_Mood
			// 
			this.label_Mood.Location = new System.Drawing.Point(13, 31);
			this.label_Mood.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label_Mood.Name = "label_Mood";
			this.label_Mood.Size = new System.Drawing.Size(75, 17);
			this.label_Mood.TabIndex = 23;
			this.label_Mood.Text = "Stimmung";
			this.label_Mood.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// btn_Test
			// 
			this.btn_Test.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btn_Test.Location = new System.Drawing.Point(479, 604);
			this.btn_Test.Margin = new System.Windows.Forms.Padding(4);
			this.btn_Test.Name = "btn_Test";
			this.btn_Test.Size = new System.Drawing.Size(127, 43);
			this.btn_Test.TabIndex = 28;
			this.btn_Test.Text = "Test";
			this.btn_Test.UseVisualStyleBackColor = true;
			this.btn_Test.Visible = false;
			this.btn_Test.Click += new System.EventHandler(this.btn_Test_Click);
			// 
			// checkBox_Live
			// 
			this.checkBox_Live.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.checkBox_Live.AutoSize = true;
			this.checkBox_Live.Location = new System.Drawing.Point(305, 563);
			this.checkBox_Live.Margin = new System.Windows.Forms.Padding(4);
			this.checkBox_Live.Name = "checkBox_Live";
			this.checkBox_Live.Size = new System.Drawing.Size(46, 17);
			this.checkBox_Live.TabIndex = 29;
			this.checkBox_Live.Text = "Live";
			this.checkBox_Live.UseVisualStyleBackColor = true;
			this.checkBox_Live.Visible = false;
			this.checkBox_Live.Click += new System.EventHandler(this.checkBox_Live_Click);
			// 
			// textBox_Level
			// 
			this.textBox_Level.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.textBox_Level.Location = new System.Drawing.Point(667, 150);
			this.textBox_Level.Margin = new System.Windows.Forms.Padding(4);
			this.textBox_Level.Name = "textBox_Level";
			this.textBox_Level.Size = new System.Drawing.Size(132, 20);
			this.textBox_Level.TabIndex = 298;
			this.textBox_Level.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.textBox_Level.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_Level_KeyDown);
			this.textBox_Level.Leave += new System.EventHandler(this.textBox_Level_Leave);
			// 
			// label_Level
			// 
			this.label_Level.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label_Level.AutoSize = true;
			this.label_Level.Location = new System.Drawing.Point(615, 150);
			this.label_Level.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label_Level.Name = "label_Level";
			this.label_Level.Size = new System.Drawing.Size(33, 13);
			this.label_Level.TabIndex = 297;
			this.label_Level.Text = "Level";
			// 
			// comboBox_Title
			// 
			this.comboBox_Title.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_Title.FormattingEnabled = true;
			this.comboBox_Title.Location = new System.Drawing.Point(96, 29);
			this.comboBox_Title.Margin = new System.Windows.Forms.Padding(4);
			this.comboBox_Title.Name = "comboBox_Title";
			this.comboBox_Title.Size = new System.Drawing.Size(185, 21);
			this.comboBox_Title.TabIndex = 299;
			this.comboBox_Title.SelectedIndexChanged += new System.EventHandler(this.comboBox_Title_SelectedIndexChanged);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.btn_Import);
			this.groupBox1.Controls.Add(this.comboBox_Title);
			this.groupBox1.Controls.Add(this.btn_CopySequence);
			this.groupBox1.Controls.Add(this.label_Mood);
			this.groupBox1.Controls.Add(this.btn_RenameSequence);
			this.groupBox1.Controls.Add(this.btn_AddSequence);
			this.groupBox1.Controls.Add(this.btn_DeleteSequence);
			this.groupBox1.Location = new System.Drawing.Point(16, 1);
			this.groupBox1.Margin = new System.Windows.Forms.Padding(4);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Padding = new System.Windows.Forms.Padding(4);
			this.groupBox1.Size = new System.Drawing.Size(685, 66);
			this.groupBox1.TabIndex = 304;
			this.groupBox1.TabStop = false;
			// 
			// btn_Import
			// 
			this.btn_Import.Image = global::DaliProfessional_v3.Properties.Resources.Button_Open;
			this.btn_Import.Location = new System.Drawing.Point(603, 25);
			this.btn_Import.Margin = new System.Windows.Forms.Padding(4);
			this.btn_Import.Name = "btn_Import";
			this.btn_Import.Size = new System.Drawing.Size(64, 28);
			this.btn_Import.TabIndex = 304;
			this.btn_Import.UseVisualStyleBackColor = true;
			this.btn_Import.Click += new System.EventHandler(this.btn_Import_Click);
			// 
			// btn_CopySequence
			// 
			this.btn_CopySequence.Image = global::DaliProfessional_v3.Properties.Resources.Button_Copy1;
			this.btn_CopySequence.Location = new System.Drawing.Point(459, 25);
			this.btn_CopySequence.Margin = new System.Windows.Forms.Padding(4);
			this.btn_CopySequence.Name = "btn_CopySequence";
			this.btn_CopySequence.Size = new System.Drawing.Size(64, 28);
			this.btn_CopySequence.TabIndex = 303;
			this.btn_CopySequence.UseVisualStyleBackColor = true;
			this.btn_CopySequence.Click += new System.EventHandler(this.btn_CopySequence_Click);
			// 
			// btn_RenameSequence
			// 
			this.btn_RenameSequence.Image = global::DaliProfessional_v3.Properties.Resources.Button_Replace;
			this.btn_RenameSequence.Location = new System.Drawing.Point(312, 25);
			this.btn_RenameSequence.Margin = new System.Windows.Forms.Padding(4);
			this.btn_RenameSequence.Name = "btn_RenameSequence";
			this.btn_RenameSequence.Size = new System.Drawing.Size(64, 28);
			this.btn_RenameSequence.TabIndex = 302;
			this.btn_RenameSequence.UseVisualStyleBackColor = true;
			this.btn_RenameSequence.Click += new System.EventHandler(this.btn_RenameSequence_Click);
			// 
			// btn_AddSequence
			// 
			this.btn_AddSequence.Image = global::DaliProfessional_v3.Properties.Resources.Button_ItemAdd;
			this.btn_AddSequence.Location = new System.Drawing.Point(385, 25);
			this.btn_AddSequence.Margin = new System.Windows.Forms.Padding(4);
			this.btn_AddSequence.Name = "btn_AddSequence";
			this.btn_AddSequence.Size = new System.Drawing.Size(65, 28);
			this.btn_AddSequence.TabIndex = 300;
			this.btn_AddSequence.UseVisualStyleBackColor = true;
			this.btn_AddSequence.Click += new System.EventHandler(this.btn_AddSequence_Click);
			// 
			// btn_DeleteSequence
			// 
			this.btn_DeleteSequence.Image = global::DaliProfessional_v3.Properties.Resources.Button_ItemDelete;
			this.btn_DeleteSequence.Location = new System.Drawing.Point(531, 25);
			this.btn_DeleteSequence.Margin = new System.Windows.Forms.Padding(4);
			this.btn_DeleteSequence.Name = "btn_DeleteSequence";
			this.btn_DeleteSequence.Size = new System.Drawing.Size(64, 28);
			this.btn_DeleteSequence.TabIndex = 301;
			this.btn_DeleteSequence.UseVisualStyleBackColor = true;
			this.btn_DeleteSequence.Click += new System.EventHandler(this.btn_DeleteSequence_Click);
			// 
			// btn_Down
			// 
			this.btn_Down.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btn_Down.Image = global::DaliProfessional_v3.Properties.Resources.ArrowDown16;
			this.btn_Down.Location = new System.Drawing.Point(233, 554);
			this.btn_Down.Margin = new System.Windows.Forms.Padding(4);
			this.btn_Down.Name = "btn_Down";
			this.btn_Down.Size = new System.Drawing.Size(64, 28);
			this.btn_Down.TabIndex = 296;
			this.btn_Down.UseVisualStyleBackColor = true;
			this.btn_Down.Click += new System.EventHandler(this.btn_Down_Click);
			// 
			// btn_Up
			// 
			this.btn_Up.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btn_Up.Image = global::DaliProfessional_v3.Properties.Resources.ArrowUp16;
			this.btn_Up.Location = new System.Drawing.Point(161, 554);
			this.btn_Up.Margin = new System.Windows.Forms.Padding(4);
			this.btn_Up.Name = "btn_Up";
			this.btn_Up.Size = new System.Drawing.Size(64, 28);
			this.btn_Up.TabIndex = 295;
			this.btn_Up.UseVisualStyleBackColor = true;
			this.btn_Up.Click += new System.EventHandler(this.btn_Up_Click);
			// 
			// btn_Delete
			// 
			this.btn_Delete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btn_Delete.Image = global::DaliProfessional_v3.Properties.Resources.Button_ItemDelete;
			this.btn_Delete.Location = new System.Drawing.Point(89, 554);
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
			this.btn_Add.Location = new System.Drawing.Point(16, 554);
			this.btn_Add.Margin = new System.Windows.Forms.Padding(4);
			this.btn_Add.Name = "btn_Add";
			this.btn_Add.Size = new System.Drawing.Size(65, 28);
			this.btn_Add.TabIndex = 15;
			this.btn_Add.UseVisualStyleBackColor = true;
			this.btn_Add.Click += new System.EventHandler(this.btn_Add_Click);
			// 
			// sliderRGBCircle
			// 
			this.sliderRGBCircle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.sliderRGBCircle.Location = new System.Drawing.Point(560, 191);
			this.sliderRGBCircle.Margin = new System.Windows.Forms.Padding(5);
			this.sliderRGBCircle.Name = "sliderRGBCircle";
			this.sliderRGBCircle.RgbwMode = true;
			this.sliderRGBCircle.ShowTextEdit = false;
			this.sliderRGBCircle.Size = new System.Drawing.Size(304, 366);
			this.sliderRGBCircle.TabIndex = 27;
			this.sliderRGBCircle.TextEditInColor = false;
			this.sliderRGBCircle.Title = "";
			// 
			// ColorSequenceForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(869, 662);
			this.ControlBox = false;
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.textBox_Level);
			this.Controls.Add(this.label_Level);
			this.Controls.Add(this.btn_Down);
			this.Controls.Add(this.btn_Up);
			this.Controls.Add(this.checkBox_Live);
			this.Controls.Add(this.btn_Test);
			this.Controls.Add(this.sliderRGBCircle);
			this.Controls.Add(this.textBox_TimeDelay);
			this.Controls.Add(this.label_TimeDelay);
			this.Controls.Add(this.btn_Cancel);
			this.Controls.Add(this.btn_Delete);
			this.Controls.Add(this.btn_Add);
			this.Controls.Add(this.textBox_TimeHold);
			this.Controls.Add(this.label_TimeHold);
			this.Controls.Add(this.listView);
			this.Controls.Add(this.btn_Ok);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Margin = new System.Windows.Forms.Padding(4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ColorSequenceForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Colour Sequence";
			this.Load += new System.EventHandler(this.ColorSequenceForm_Load);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btn_Ok;
        private System.Windows.Forms.ListView listView;
        private System.Windows.Forms.Label label_TimeHold;
        private System.Windows.Forms.TextBox textBox_TimeHold;
        private System.Windows.Forms.Button btn_Add;
        private System.Windows.Forms.Button btn_Delete;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.TextBox textBox_TimeDelay;
        private System.Windows.Forms.Label label_TimeDelay;
        private System.Windows.Forms.Label label_Mood;
        private NewLib.Controls.SliderRGBWCircle sliderRGBCircle;
        private System.Windows.Forms.Button btn_Test;
        private System.Windows.Forms.CheckBox checkBox_Live;
        private System.Windows.Forms.Button btn_Down;
        private System.Windows.Forms.Button btn_Up;
        private System.Windows.Forms.TextBox textBox_Level;
        private System.Windows.Forms.Label label_Level;
        private System.Windows.Forms.ComboBox comboBox_Title;
        private System.Windows.Forms.Button btn_DeleteSequence;
        private System.Windows.Forms.Button btn_AddSequence;
        private System.Windows.Forms.Button btn_RenameSequence;
        private System.Windows.Forms.Button btn_CopySequence;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btn_Import;
    }
}
