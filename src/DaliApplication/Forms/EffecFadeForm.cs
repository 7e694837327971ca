/*
 * Lets the user pick, add, copy, rename and delete fade items in an AppEffectFadeContainer, and
 * edit the selected item's time, level and colour temperature. SetData must run before the form
 * loads, because Load fills the title combo from the container and selects an item. Each text box
 * commits on Leave or Enter: its text is parsed, clamped, written back formatted and stored
 * straight into the selected item. The self flag marks combo changes made by code, so the
 * selection handler skips them.
 */
using Common;
using Common.Controls;
using DaliCommunication;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace DaliApplication.Forms {
	public class EffecFadeForm : Form {
		private AppEffectFadeContainer effectFadeContainer;

		private AppEffectFade selectEffectFade;

		private ElementContainer outputList;

		private Element callSource;

		private AppApplication application;

		private DaliUnit_BaseExtended daliUnit;

		private bool onlyTemplate;

		private bool changeLevel;

		private bool changeColourTemp;

		/// <summary>
		/// True while code itself changes comboBox_Title, so SelectedIndexChanged does not look the
		/// item up again or reload the text boxes halfway through.
		/// </summary>
		private bool self;

		/// <summary>
		/// Fade time limits in seconds: 30 s up to 21600 s, that is 6 hours; UpdateTextTime clamps
		/// every entry into this range.
		/// </summary>
		private uint minTimeSeconds = 30u;

		private uint maxTimeSeconds = 21600u;

		/// <summary>
		/// Default colour temperature bounds, replaced by SetData only when the caller passes
		/// positive values.
		/// </summary>
		private double minColourTemp = 1000.0;

		private double maxColourTemp = 10000.0;

		private const int conItemMaxCount = 80;

		private const int conSequenzMaxCount = 20;

		private IContainer components;

		private Button btn_Ok;

		private TextBox textBox_ColourTemperature;

		private Label label_ColourTemperature;

		private Button btn_Cancel;

		private TextBox textBox_Parameter;

		private Label label_Mood;

		private Button btn_CopySequence;

		private Button btn_RenameSequence;

		private Button btn_DeleteSequence;

		private Button btn_AddSequence;

		private ComboBox comboBox_Title;

		private GroupBox groupBox1;

		private Button btn_Import;

		private Label label_Parameter;

		private TextBox textBox_Time;

		private Label label_Time;

		public EffecFadeForm() {
			InitializeComponent();
		}

		private void EffecFadeForm_Load(object sender, EventArgs e) {
			Text = Common.Resource.GetString("IDS_L_DaylightSimulation");
			label_Mood.Text = Common.Resource.GetString("IDS_L_Mood");
			string timeText = Common.Resource.GetString("IDS_P_Time");
			string colourTemperatureText = Common.Resource.GetString("IDS_ColourTemperature");
			Common.Resource.GetString("IDS_P_Level");
			label_Time.Text = timeText;
			label_ColourTemperature.Text = colourTemperatureText;
			btn_Ok.Text = Common.Resource.GetString("IDS_OK");
			btn_Cancel.Text = Common.Resource.GetString("IDS_Cancel");
			if (effectFadeContainer != null) {
				self = true;
				string text = string.Empty;
				// Only items flagged as used are listed, and the first used title is kept as the
				// fallback selection.
				for (int i = 0; i < effectFadeContainer.list.Count; i++) {
					if (effectFadeContainer.list[i].used) {
						comboBox_Title.Items.Add(effectFadeContainer.list[i].title);
						if (text == string.Empty) {
							text = effectFadeContainer.list[i].title;
						}
					}
				}
				// A preselected item from SetData wins; otherwise the first used item is selected
				// and looked up by its title.
				if (selectEffectFade != null && comboBox_Title.Items.Count >= 1) {
					comboBox_Title.Text = selectEffectFade.title;
				} else if (text != string.Empty) {
					comboBox_Title.Text = text;
					selectEffectFade = effectFadeContainer.GetItemByTitle(text);
				}
				UpdateTextBoxes();
				self = false;
			}
			self = false;
		}

		/// <summary>
		/// Must be called before the form is shown. A parMinColourTemp of 0 or below keeps 1000,
		/// and a parMaxColourTemp of 0 or below keeps 10000.
		/// </summary>
		public void SetData(AppEffectFadeContainer parDaylightSimulationContainer, int parSelectIndex, double parMinColourTemp, double parMaxColourTemp, bool parChangeLevel, bool parChangeColourTemp, AppApplication parApplication, ElementContainer parOutputList, Element parCallSource) {
			effectFadeContainer = parDaylightSimulationContainer;
			if (effectFadeContainer != null) {
				selectEffectFade = effectFadeContainer.GetItemByIndex(parSelectIndex);
			}
			if (parMinColourTemp > 0.0) {
				minColourTemp = parMinColourTemp;
			}
			if (parMaxColourTemp > 0.0) {
				maxColourTemp = parMaxColourTemp;
			}
			application = parApplication;
			if (application != null) {
				daliUnit = application.DaliUnit;
				onlyTemplate = application.onlyTemplate.Wert;
				// Colour temperature editing is allowed only if the application option
				// visibleTunableWhite is on, or if no application is given at all.
				if (application.applicationOptions.visibleTunableWhite.Wert) {
					changeColourTemp = parChangeColourTemp;
				} else {
					changeColourTemp = false;
				}
			} else {
				changeColourTemp = parChangeColourTemp;
			}
			changeLevel = parChangeLevel;
			outputList = parOutputList;
			callSource = parCallSource;
		}

		private void comboBox_Title_SelectedIndexChanged(object sender, EventArgs e) {
			if (!self && effectFadeContainer != null) {
				selectEffectFade = effectFadeContainer.GetItemByTitle(comboBox_Title.Text);
				self = true;
				UpdateTextBoxes();
				self = false;
			}
		}

		private void btn_RenameSequence_Click(object sender, EventArgs e) {
			if (effectFadeContainer == null || selectEffectFade == null) {
				return;
			}
			GroupTitleForm groupTitleForm = new GroupTitleForm();
			groupTitleForm.SetFormTitle("Rename");
			// The old title is kept because the combo entry is found by matching it after the
			// container has renamed the item; the combo then shows whatever title the container
			// assigned.
			string title = selectEffectFade.title;
			groupTitleForm.SetTitle(selectEffectFade.title);
			if (groupTitleForm.ShowDialog() == DialogResult.OK) {
				self = true;
				effectFadeContainer.Rename(selectEffectFade, groupTitleForm.GetTitle(), false);
				for (int i = 0; i < comboBox_Title.Items.Count; i++) {
					if ((string)comboBox_Title.Items[i] == title) {
						comboBox_Title.Items[i] = selectEffectFade.title;
						break;
					}
				}
				comboBox_Title.Text = selectEffectFade.title;
				self = false;
			}
		}

		private void btn_AddSequence_Click(object sender, EventArgs e) {
			// At most 20 items can exist. Setting the combo text fires SelectedIndexChanged with
			// self false, which looks the new item up and fills the text boxes.
			if (effectFadeContainer != null && effectFadeContainer.Count < 20) {
				selectEffectFade = effectFadeContainer.MakeNewItem();
				comboBox_Title.Items.Add(selectEffectFade.title);
				comboBox_Title.Text = selectEffectFade.title;
			}
		}

		private void btn_CopySequence_Click(object sender, EventArgs e) {
			if (effectFadeContainer != null && selectEffectFade != null && effectFadeContainer.Count < 20) {
				// The source is saved before selectEffectFade is replaced, so its values can be
				// copied into the new item.
				AppEffectFade appEffectFade = selectEffectFade;
				selectEffectFade = effectFadeContainer.MakeNewItem();
				selectEffectFade.SetByEffectFade(appEffectFade, false);
				comboBox_Title.Items.Add(selectEffectFade.title);
				comboBox_Title.Text = selectEffectFade.title;
			}
		}

		private void btn_DeleteSequence_Click(object sender, EventArgs e) {
			// At least two items must exist, so one remains after deletion. Selecting the first
			// combo entry then lets the change handler load that item.
			if (effectFadeContainer != null && effectFadeContainer.GetCount() > 1 && selectEffectFade != null) {
				comboBox_Title.Items.Remove(selectEffectFade.title);
				effectFadeContainer.DeleteItem(selectEffectFade.title);
				comboBox_Title.Text = (string)comboBox_Title.Items[0];
			}
		}

		private void btn_Import_Click(object sender, EventArgs e) {
		}

		private void UpdateTextBoxes() {
			if (selectEffectFade != null) {
				textBox_Time.Text = StringUtil.NumberToTimeString(selectEffectFade.time);
				textBox_Parameter.Text = selectEffectFade.level + " %";
				textBox_ColourTemperature.Text = StringUtil.DoubleToColourTemperaturString(selectEffectFade.colourTemp);
			}
		}

		private void textBox_Time_Leave(object sender, EventArgs e) {
			UpdateTextTime();
		}

		private void textBox_Time_KeyDown(object sender, KeyEventArgs e) {
			if (e.KeyCode == Keys.Return) {
				UpdateTextTime();
			}
		}

		/// <summary>
		/// parNumber starts at 0, so if the parse leaves it untouched the value clamps up to 30.
		/// For example, "10" seconds becomes 30, and 8 hours becomes 21600, which still fits the
		/// short stored in time. With no selected item, the box is cleared.
		/// </summary>
		private void UpdateTextTime() {
			string text = string.Empty;
			if (selectEffectFade != null) {
				uint parNumber = 0u;
				StringUtil.TimeStringToNumber(textBox_Time.Text, ref parNumber);
				if (parNumber < minTimeSeconds) {
					parNumber = minTimeSeconds;
				}
				if (parNumber > maxTimeSeconds) {
					parNumber = maxTimeSeconds;
				}
				text = StringUtil.NumberToTimeString(parNumber);
				selectEffectFade.time = (short)parNumber;
			}
			textBox_Time.Text = text;
		}

		private void textBox_Mired_Leave(object sender, EventArgs e) {
			UpdateTextMired();
		}

		private void textBox_Mired_KeyDown(object sender, KeyEventArgs e) {
			if (e.KeyCode == Keys.Return) {
				UpdateTextMired();
			}
		}

		/// <summary>
		/// The value is clamped to the bounds set by SetData; with the defaults, 500 becomes 1000
		/// and 12000 becomes 10000. The box is still reformatted when no item is selected.
		/// </summary>
		private void UpdateTextMired() {
			double colourTemp = StringUtil.ColourTemperaturStringToDouble(textBox_ColourTemperature.Text, true);
			if (colourTemp < minColourTemp) {
				colourTemp = minColourTemp;
			}
			if (colourTemp > maxColourTemp) {
				colourTemp = maxColourTemp;
			}
			string text = StringUtil.DoubleToColourTemperaturString(colourTemp);
			textBox_ColourTemperature.Text = text;
			if (selectEffectFade != null) {
				selectEffectFade.colourTemp = colourTemp;
			}
		}

		private void textBox_Level_Leave(object sender, EventArgs e) {
			UpdateTextLevel();
		}

		private void textBox_Level_KeyDown(object sender, KeyEventArgs e) {
			if (e.KeyCode == Keys.Return) {
				UpdateTextLevel();
			}
		}

		/// <summary>
		/// Leading and trailing '%' characters are stripped, then the value is rounded with
		/// Math.Round's default to-even rule (42.5 becomes 42) and clamped to 0–100, so "150" shows
		/// as "100 %".
		/// </summary>
		private void UpdateTextLevel() {
			string trimChars = "%";
			string text = textBox_Parameter.Text.Trim(trimChars.ToCharArray());
			double level = StringUtil.StringToDouble(text);
			level = Math.Round(level);
			if (level < 0.0) {
				level = 0.0;
			}
			if (level > 100.0) {
				level = 100.0;
			}
			text = level + " %";
			textBox_Parameter.Text = text;
			if (selectEffectFade != null) {
				selectEffectFade.level = level;
			}
		}

		private void btn_Ok_Click(object sender, EventArgs e) {
			// Setting DialogResult closes the modal dialog. The change message tells callSource
			// that the container was edited, because edits were already written into the items.
			base.DialogResult = DialogResult.OK;
			if (callSource != null) {
				callSource.SendMessage(new ChangeMessage(callSource, "daylightSimulationContainer"));
			}
		}

		private void btn_Cancel_Click(object sender, EventArgs e) {
			// If the user answers No, DialogResult stays unset and the dialog stays open.
			if (MessageBox.Show(Common.Resource.GetString("IDS_L_DiscardChanges"), "", MessageBoxButtons.YesNo) == DialogResult.Yes) {
				base.DialogResult = DialogResult.Cancel;
			}
		}

		protected override void Dispose(bool disposing) {
			if (disposing && this.components != null) {
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.btn_Ok = new System.Windows.Forms.Button();
			this.textBox_ColourTemperature = new System.Windows.Forms.TextBox();
			this.label_ColourTemperature = new System.Windows.Forms.Label();
			this.btn_Cancel = new System.Windows.Forms.Button();
			this.textBox_Parameter = new System.Windows.Forms.TextBox();
			this.label_Mood = new System.Windows.Forms.Label();
			this.btn_CopySequence = new System.Windows.Forms.Button();
			this.btn_RenameSequence = new System.Windows.Forms.Button();
			this.btn_DeleteSequence = new System.Windows.Forms.Button();
			this.btn_AddSequence = new System.Windows.Forms.Button();
			this.comboBox_Title = new System.Windows.Forms.ComboBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.btn_Import = new System.Windows.Forms.Button();
			this.label_Parameter = new System.Windows.Forms.Label();
			this.textBox_Time = new System.Windows.Forms.TextBox();
			this.label_Time = new System.Windows.Forms.Label();
			this.groupBox1.SuspendLayout();
			base.SuspendLayout();
			this.btn_Ok.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.btn_Ok.Location = new System.Drawing.Point(16, 212);
			this.btn_Ok.Margin = new System.Windows.Forms.Padding(4);
			this.btn_Ok.Name = "btn_Ok";
			this.btn_Ok.Size = new System.Drawing.Size(127, 43);
			this.btn_Ok.TabIndex = 1;
			this.btn_Ok.Text = "OK";
			this.btn_Ok.UseVisualStyleBackColor = true;
			this.btn_Ok.Click += new System.EventHandler(btn_Ok_Click);
			this.textBox_ColourTemperature.Location = new System.Drawing.Point(188, 144);
			this.textBox_ColourTemperature.Margin = new System.Windows.Forms.Padding(4);
			this.textBox_ColourTemperature.Name = "textBox_ColourTemperature";
			this.textBox_ColourTemperature.Size = new System.Drawing.Size(132, 22);
			this.textBox_ColourTemperature.TabIndex = 14;
			this.textBox_ColourTemperature.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.textBox_ColourTemperature.Visible = false;
			this.textBox_ColourTemperature.KeyDown += new System.Windows.Forms.KeyEventHandler(textBox_Mired_KeyDown);
			this.textBox_ColourTemperature.Leave += new System.EventHandler(textBox_Mired_Leave);
			this.label_ColourTemperature.AutoSize = true;
			this.label_ColourTemperature.Location = new System.Drawing.Point(185, 127);
			this.label_ColourTemperature.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label_ColourTemperature.Name = "label_ColourTemperature";
			this.label_ColourTemperature.Size = new System.Drawing.Size(106, 17);
			this.label_ColourTemperature.TabIndex = 13;
			this.label_ColourTemperature.Text = "Farbtemperatur";
			this.label_ColourTemperature.Visible = false;
			this.btn_Cancel.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btn_Cancel.Location = new System.Drawing.Point(564, 212);
			this.btn_Cancel.Margin = new System.Windows.Forms.Padding(4);
			this.btn_Cancel.Name = "btn_Cancel";
			this.btn_Cancel.Size = new System.Drawing.Size(127, 43);
			this.btn_Cancel.TabIndex = 17;
			this.btn_Cancel.Text = "Cancel";
			this.btn_Cancel.UseVisualStyleBackColor = true;
			this.btn_Cancel.Click += new System.EventHandler(btn_Cancel_Click);
			this.textBox_Parameter.Location = new System.Drawing.Point(186, 103);
			this.textBox_Parameter.Margin = new System.Windows.Forms.Padding(4);
			this.textBox_Parameter.Name = "textBox_Parameter";
			this.textBox_Parameter.Size = new System.Drawing.Size(132, 22);
			this.textBox_Parameter.TabIndex = 22;
			this.textBox_Parameter.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.textBox_Parameter.KeyDown += new System.Windows.Forms.KeyEventHandler(textBox_Level_KeyDown);
			this.textBox_Parameter.Leave += new System.EventHandler(textBox_Level_Leave);
			this.label_Mood.Location = new System.Drawing.Point(12, 27);
			this.label_Mood.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label_Mood.Name = "label_Mood";
			this.label_Mood.Size = new System.Drawing.Size(115, 21);
			this.label_Mood.TabIndex = 23;
			this.label_Mood.Text = "Lighting profile";
			this.label_Mood.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btn_CopySequence.Image = DaliProfessional_v3.Properties.Resources.Button_Copy1;
			this.btn_CopySequence.Location = new System.Drawing.Point(452, 23);
			this.btn_CopySequence.Margin = new System.Windows.Forms.Padding(4);
			this.btn_CopySequence.Name = "btn_CopySequence";
			this.btn_CopySequence.Size = new System.Drawing.Size(64, 28);
			this.btn_CopySequence.TabIndex = 308;
			this.btn_CopySequence.UseVisualStyleBackColor = true;
			this.btn_CopySequence.Click += new System.EventHandler(btn_CopySequence_Click);
			this.btn_RenameSequence.Image = DaliProfessional_v3.Properties.Resources.Button_Replace;
			this.btn_RenameSequence.Location = new System.Drawing.Point(305, 23);
			this.btn_RenameSequence.Margin = new System.Windows.Forms.Padding(4);
			this.btn_RenameSequence.Name = "btn_RenameSequence";
			this.btn_RenameSequence.Size = new System.Drawing.Size(64, 28);
			this.btn_RenameSequence.TabIndex = 307;
			this.btn_RenameSequence.UseVisualStyleBackColor = true;
			this.btn_RenameSequence.Click += new System.EventHandler(btn_RenameSequence_Click);
			this.btn_DeleteSequence.Image = DaliProfessional_v3.Properties.Resources.Button_ItemDelete;
			this.btn_DeleteSequence.Location = new System.Drawing.Point(524, 23);
			this.btn_DeleteSequence.Margin = new System.Windows.Forms.Padding(4);
			this.btn_DeleteSequence.Name = "btn_DeleteSequence";
			this.btn_DeleteSequence.Size = new System.Drawing.Size(64, 28);
			this.btn_DeleteSequence.TabIndex = 306;
			this.btn_DeleteSequence.UseVisualStyleBackColor = true;
			this.btn_DeleteSequence.Click += new System.EventHandler(btn_DeleteSequence_Click);
			this.btn_AddSequence.Image = DaliProfessional_v3.Properties.Resources.Button_ItemAdd;
			this.btn_AddSequence.Location = new System.Drawing.Point(379, 23);
			this.btn_AddSequence.Margin = new System.Windows.Forms.Padding(4);
			this.btn_AddSequence.Name = "btn_AddSequence";
			this.btn_AddSequence.Size = new System.Drawing.Size(65, 28);
			this.btn_AddSequence.TabIndex = 305;
			this.btn_AddSequence.UseVisualStyleBackColor = true;
			this.btn_AddSequence.Click += new System.EventHandler(btn_AddSequence_Click);
			this.comboBox_Title.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_Title.FormattingEnabled = true;
			this.comboBox_Title.Location = new System.Drawing.Point(128, 25);
			this.comboBox_Title.Margin = new System.Windows.Forms.Padding(4);
			this.comboBox_Title.Name = "comboBox_Title";
			this.comboBox_Title.Size = new System.Drawing.Size(152, 24);
			this.comboBox_Title.TabIndex = 304;
			this.comboBox_Title.SelectedIndexChanged += new System.EventHandler(comboBox_Title_SelectedIndexChanged);
			this.groupBox1.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.groupBox1.Controls.Add(this.btn_Import);
			this.groupBox1.Controls.Add(this.comboBox_Title);
			this.groupBox1.Controls.Add(this.label_Mood);
			this.groupBox1.Controls.Add(this.btn_AddSequence);
			this.groupBox1.Controls.Add(this.btn_CopySequence);
			this.groupBox1.Controls.Add(this.btn_DeleteSequence);
			this.groupBox1.Controls.Add(this.btn_RenameSequence);
			this.groupBox1.Location = new System.Drawing.Point(16, 1);
			this.groupBox1.Margin = new System.Windows.Forms.Padding(4);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Padding = new System.Windows.Forms.Padding(4);
			this.groupBox1.Size = new System.Drawing.Size(680, 69);
			this.groupBox1.TabIndex = 311;
			this.groupBox1.TabStop = false;
			this.btn_Import.Enabled = false;
			this.btn_Import.Image = DaliProfessional_v3.Properties.Resources.Button_Open;
			this.btn_Import.Location = new System.Drawing.Point(596, 23);
			this.btn_Import.Margin = new System.Windows.Forms.Padding(4);
			this.btn_Import.Name = "btn_Import";
			this.btn_Import.Size = new System.Drawing.Size(64, 28);
			this.btn_Import.TabIndex = 311;
			this.btn_Import.UseVisualStyleBackColor = true;
			this.btn_Import.Click += new System.EventHandler(btn_Import_Click);
			this.label_Parameter.AutoSize = true;
			this.label_Parameter.Location = new System.Drawing.Point(186, 86);
			this.label_Parameter.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label_Parameter.Name = "label_Parameter";
			this.label_Parameter.Size = new System.Drawing.Size(42, 17);
			this.label_Parameter.TabIndex = 314;
			this.label_Parameter.Text = "Level";
			this.textBox_Time.Location = new System.Drawing.Point(16, 103);
			this.textBox_Time.Margin = new System.Windows.Forms.Padding(4);
			this.textBox_Time.Name = "textBox_Time";
			this.textBox_Time.Size = new System.Drawing.Size(132, 22);
			this.textBox_Time.TabIndex = 316;
			this.textBox_Time.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.textBox_Time.KeyDown += new System.Windows.Forms.KeyEventHandler(textBox_Time_KeyDown);
			this.textBox_Time.Leave += new System.EventHandler(textBox_Time_Leave);
			this.label_Time.AutoSize = true;
			this.label_Time.Location = new System.Drawing.Point(12, 84);
			this.label_Time.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label_Time.Name = "label_Time";
			this.label_Time.Size = new System.Drawing.Size(39, 17);
			this.label_Time.TabIndex = 315;
			this.label_Time.Text = "Time";
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			base.ClientSize = new System.Drawing.Size(712, 270);
			base.ControlBox = false;
			base.Controls.Add(this.textBox_Time);
			base.Controls.Add(this.label_Time);
			base.Controls.Add(this.textBox_ColourTemperature);
			base.Controls.Add(this.label_ColourTemperature);
			base.Controls.Add(this.btn_Cancel);
			base.Controls.Add(this.btn_Ok);
			base.Controls.Add(this.groupBox1);
			base.Controls.Add(this.label_Parameter);
			base.Controls.Add(this.textBox_Parameter);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			base.Margin = new System.Windows.Forms.Padding(4);
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "EffecFadeForm";
			base.ShowInTaskbar = false;
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Day Light Simulation Table";
			base.Load += new System.EventHandler(EffecFadeForm_Load);
			this.groupBox1.ResumeLayout(false);
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
