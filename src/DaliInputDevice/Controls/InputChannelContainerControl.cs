/*
 * Shows DALI input channels in a list with a detail panel beside it, and lets the user run search,
 * scan and clear operations on an InputChannelContainer. The constructor builds the column
 * descriptors and forwards list selection changes to the detail control. SetInputChannelContainer
 * always stores the container, but binds the list, port selector and progress bar only while
 * Enable is checked, so the checkbox click rebinds with the stored container. Each button handler
 * does nothing without a stored container and otherwise passes the port selector's PortMask to the
 * container.
 */
using Common;
using Common.Controls;
using DaliCommunication;
using DaliCommunication.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DaliInputDevice.Controls
{
	public class InputChannelContainerControl : UserControl
	{
		/// <summary>
		/// Full column set for the channel list: XML key, resource text id, sort type, width and,
		/// for the two configuration columns, hex format.
		/// </summary>
		private DataItemDiscriptorList dataItemDiscriptorList;

		/// <summary>
		/// Keys only, with no titles; Scan receives this list as the properties to read for the
		/// selected ports.
		/// </summary>
		private DataItemDiscriptorList scanDataItemDiscriptorList;

		/// <summary>
		/// Built on the first Scan P-Type click and reused by every later one.
		/// </summary>
		private DataItemDiscriptorList scanPlugPlayDataItemDiscriptorList;

		/// <summary>
		/// Built on the first Clear Event click and reused; it holds only the lastSendEvent key.
		/// </summary>
		private DataItemDiscriptorList parListLastEvent;

		/// <summary>
		/// Stored even while Enable is unchecked, so a later checkbox click can bind it without the
		/// caller passing it again.
		/// </summary>
		public InputChannelContainer inputChannelContainer;

		private IContainer components = null;

		private BaseListControl baseListControl_Channels;

		private InputChannelControl inputChannelControl;

		private Button btn_Scan;

		private Button btn_Search;

		private DaliPortSelector daliPortSelector;

		private ProgressControl progressControl_Search;

		private Label label1;

		private Button btn_CleanUp;

		private Button btn_ScanPlugPlayType;

		private Panel panel1;

		private Button btn_ClearLastEvent;

		private CheckBox checkBox_Enable;

		public InputChannelContainerControl()
		{
			InitializeComponent();
			// Must run before the next line, because FillDefaultList creates the list that
			// replaces the empty one set in InitializeComponent.
			FillDefaultList();
			baseListControl_Channels.DataItemList = dataItemDiscriptorList;
			baseListControl_Channels.AddShownXmlName("InputChannel");
			baseListControl_Channels.OnSelectionChange += inputChannelControl.Container_OnSelectionChange;
			progressControl_Search.AutoUpdate = true;
			checkBox_Enable.Checked = false;
			checkBox_Enable.Visible = true;
		}

		/// <summary>
		/// Rebinds the stored container, so the result follows the Checked state that
		/// SetInputChannelContainer reads.
		/// </summary>
		private void checkBox_Enable_Click(object sender, EventArgs e)
		{
			SetInputChannelContainer(inputChannelContainer);
		}

		private void FillDefaultList()
		{
			dataItemDiscriptorList = new DataItemDiscriptorList();
			dataItemDiscriptorList.AddItem(new DataItemDiscriptor("titel", "IDS_Title", TypeSortBy.Text, 130));
			dataItemDiscriptorList.AddItem(new DataItemDiscriptor("port", "IDS_Port", TypeSortBy.Text, 75));
			dataItemDiscriptorList.AddItem(new DataItemDiscriptor("shortAddress", "IDS_P_ShortAddress", 75));
			dataItemDiscriptorList.AddItem(new DataItemDiscriptor("channel", "IDS_Channel", 75));
			dataItemDiscriptorList.AddItem(new DataItemDiscriptor("version", "IDS_Version", 75));
			dataItemDiscriptorList.AddItem(new DataItemDiscriptor("plugPlayType", "IDS_PlugAndPlayType", TypeSortBy.Text, 120));
			dataItemDiscriptorList.AddItem(new DataItemDiscriptor("realInputValueProzent", "IDS_P_RealInputValueProzent", 150));
			dataItemDiscriptorList.AddItem(new DataItemDiscriptor("displayValue", "IDS_P_DisplayValue", 120));
			dataItemDiscriptorList.AddItem(new DataItemDiscriptor("resolution", "IDS_P_Resolution", 120));
			dataItemDiscriptorList.AddItem(new DataItemDiscriptor("signalMode", "IDS_P_SignalMode", 120));
			dataItemDiscriptorList.AddItem(new DataItemDiscriptor("quiescentMode", "IDS_P_QuiescentMode", 120));
			dataItemDiscriptorList.AddItem(new DataItemDiscriptor("configurationFeature", "IDS_P_ConfigurationFeature", TypeSortBy.Text, 150, TypeDataItemFormat.Hex, false, false, false));
			dataItemDiscriptorList.AddItem(new DataItemDiscriptor("configurationId", "IDS_P_ConfigurationId", TypeSortBy.Text, 150, TypeDataItemFormat.Hex, false, false, false));
			dataItemDiscriptorList.AddItem(new DataItemDiscriptor("lastSendEvent", "IDS_P_LastSendEvent", 120));
			scanDataItemDiscriptorList = new DataItemDiscriptorList();
			scanDataItemDiscriptorList.AddItem(new DataItemDiscriptor("plugPlayType", 120));
			scanDataItemDiscriptorList.AddItem(new DataItemDiscriptor("configurationFeature", 150, TypeDataItemFormat.Hex));
			scanDataItemDiscriptorList.AddItem(new DataItemDiscriptor("realInputValueProzent", 150));
			scanDataItemDiscriptorList.AddItem(new DataItemDiscriptor("displayValue", 120));
			scanDataItemDiscriptorList.AddItem(new DataItemDiscriptor("resolution", 120));
			scanDataItemDiscriptorList.AddItem(new DataItemDiscriptor("signalMode", 120));
			scanDataItemDiscriptorList.AddItem(new DataItemDiscriptor("quiescentMode", 120));
			scanDataItemDiscriptorList.AddItem(new DataItemDiscriptor("configurationId", 150, TypeDataItemFormat.Hex));
		}

		/// <summary>
		/// Binds only when Enable is checked and both the container and its daliPortContainer are
		/// non-null. A port container with Count 1 hides the selector, and Count 2 shows it with
		/// PortSize 2. In every other case PortSize falls back to 1 and the list and progress bar
		/// are unbound.
		/// </summary>
		public void SetInputChannelContainer(InputChannelContainer inputChannelContainer)
		{
			this.inputChannelContainer = inputChannelContainer;
			if (checkBox_Enable.Checked && inputChannelContainer != null && inputChannelContainer.daliPortContainer != null)
			{
				if (inputChannelContainer.daliPortContainer != null)
				{
					daliPortSelector.PortSize = (byte)inputChannelContainer.daliPortContainer.Count;
					if (inputChannelContainer.daliPortContainer.Count == 1)
					{
						daliPortSelector.Visible = false;
					}
					else
					{
						daliPortSelector.Visible = true;
					}
				}
				else
				{
					daliPortSelector.PortSize = 1;
				}
				baseListControl_Channels.SetContainer(inputChannelContainer);
				progressControl_Search.Progress = inputChannelContainer.Progress;
			}
			else
			{
				daliPortSelector.PortSize = 1;
				baseListControl_Channels.SetContainer(null);
				progressControl_Search.Progress = null;
			}
		}

		/// <summary>
		/// Only null is checked, so a stored container can still be searched while Enable is
		/// unchecked.
		/// </summary>
		private void btn_Search_Click(object sender, EventArgs e)
		{
			if (inputChannelContainer != null)
			{
				inputChannelContainer.Search(daliPortSelector.PortMask);
			}
		}

		private void btn_Scan_Click(object sender, EventArgs e)
		{
			if (inputChannelContainer != null)
			{
				// Uses the four-argument overload with the fixed scan key list, null and true.
				inputChannelContainer.Scan(daliPortSelector.PortMask, scanDataItemDiscriptorList, null, true);
			}
		}

		private void btn_ScanPlugPlayType_Click(object sender, EventArgs e)
		{
			if (inputChannelContainer != null)
			{
				if (scanPlugPlayDataItemDiscriptorList == null)
				{
					scanPlugPlayDataItemDiscriptorList = new DataItemDiscriptorList();
					scanPlugPlayDataItemDiscriptorList.AddItem(new DataItemDiscriptor("plugPlayType", 120));
				}
				// Reads only plugPlayType, through the three-argument overload.
				inputChannelContainer.Scan(daliPortSelector.PortMask, scanPlugPlayDataItemDiscriptorList, null);
			}
		}

		private void btn_CleanUp_Click(object sender, EventArgs e)
		{
			if (inputChannelContainer != null)
			{
				inputChannelContainer.RemoveChannelsWithoutPlugAndPlayType();
			}
		}

		private void btn_ClearLastEvent_Click(object sender, EventArgs e)
		{
			if (inputChannelContainer != null)
			{
				if (parListLastEvent == null)
				{
					parListLastEvent = new DataItemDiscriptorList();
					parListLastEvent.AddItem(new DataItemDiscriptor("lastSendEvent"));
				}
				// Passes SetInvalid the list that names only lastSendEvent, with null as the
				// second argument.
				inputChannelContainer.SetInvalid(parListLastEvent, null);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Clean Up, Scan P-Type and the port selector start hidden. AutoUpdate starts false and is
		/// switched on in the constructor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Common.DataItemDiscriptorList dataItemList = new Common.DataItemDiscriptorList();
			this.btn_Scan = new System.Windows.Forms.Button();
			this.btn_Search = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.btn_CleanUp = new System.Windows.Forms.Button();
			this.btn_ScanPlugPlayType = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btn_ClearLastEvent = new System.Windows.Forms.Button();
			this.daliPortSelector = new DaliCommunication.Controls.DaliPortSelector();
			this.progressControl_Search = new Common.Controls.ProgressControl();
			this.baseListControl_Channels = new Common.Controls.BaseListControl();
			this.inputChannelControl = new DaliInputDevice.Controls.InputChannelControl();
			this.checkBox_Enable = new System.Windows.Forms.CheckBox();
			this.panel1.SuspendLayout();
			base.SuspendLayout();
			this.btn_Scan.Location = new System.Drawing.Point(296, 12);
			this.btn_Scan.Name = "btn_Scan";
			this.btn_Scan.Size = new System.Drawing.Size(75, 23);
			this.btn_Scan.TabIndex = 20;
			this.btn_Scan.Text = "Scan";
			this.btn_Scan.UseVisualStyleBackColor = true;
			this.btn_Scan.Click += new System.EventHandler(btn_Scan_Click);
			this.btn_Search.Location = new System.Drawing.Point(216, 12);
			this.btn_Search.Name = "btn_Search";
			this.btn_Search.Size = new System.Drawing.Size(75, 23);
			this.btn_Search.TabIndex = 18;
			this.btn_Search.Text = "Search";
			this.btn_Search.UseVisualStyleBackColor = true;
			this.btn_Search.Click += new System.EventHandler(btn_Search_Click);
			this.label1.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.label1.Location = new System.Drawing.Point(1021, 106);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(111, 20);
			this.label1.TabIndex = 22;
			this.label1.Text = "No Selection";
			this.btn_CleanUp.Location = new System.Drawing.Point(734, 12);
			this.btn_CleanUp.Name = "btn_CleanUp";
			this.btn_CleanUp.Size = new System.Drawing.Size(75, 23);
			this.btn_CleanUp.TabIndex = 23;
			this.btn_CleanUp.Text = "Clean Up";
			this.btn_CleanUp.UseVisualStyleBackColor = true;
			this.btn_CleanUp.Visible = false;
			this.btn_CleanUp.Click += new System.EventHandler(btn_CleanUp_Click);
			this.btn_ScanPlugPlayType.Location = new System.Drawing.Point(650, 12);
			this.btn_ScanPlugPlayType.Name = "btn_ScanPlugPlayType";
			this.btn_ScanPlugPlayType.Size = new System.Drawing.Size(80, 23);
			this.btn_ScanPlugPlayType.TabIndex = 24;
			this.btn_ScanPlugPlayType.Text = "Scan P-Type";
			this.btn_ScanPlugPlayType.UseVisualStyleBackColor = true;
			this.btn_ScanPlugPlayType.Visible = false;
			this.btn_ScanPlugPlayType.Click += new System.EventHandler(btn_ScanPlugPlayType_Click);
			this.panel1.Controls.Add(this.btn_ClearLastEvent);
			this.panel1.Controls.Add(this.daliPortSelector);
			this.panel1.Controls.Add(this.btn_ScanPlugPlayType);
			this.panel1.Controls.Add(this.btn_Search);
			this.panel1.Controls.Add(this.btn_Scan);
			this.panel1.Controls.Add(this.btn_CleanUp);
			this.panel1.Controls.Add(this.progressControl_Search);
			this.panel1.Location = new System.Drawing.Point(68, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(841, 44);
			this.panel1.TabIndex = 25;
			this.btn_ClearLastEvent.Location = new System.Drawing.Point(564, 12);
			this.btn_ClearLastEvent.Name = "btn_ClearLastEvent";
			this.btn_ClearLastEvent.Size = new System.Drawing.Size(80, 23);
			this.btn_ClearLastEvent.TabIndex = 25;
			this.btn_ClearLastEvent.Text = "Clear Event";
			this.btn_ClearLastEvent.UseVisualStyleBackColor = true;
			this.btn_ClearLastEvent.Click += new System.EventHandler(btn_ClearLastEvent_Click);
			this.daliPortSelector.Location = new System.Drawing.Point(4, 0);
			this.daliPortSelector.Name = "daliPortSelector";
			this.daliPortSelector.PortMask = 1u;
			this.daliPortSelector.PortSize = 1;
			this.daliPortSelector.Size = new System.Drawing.Size(208, 44);
			this.daliPortSelector.TabIndex = 19;
			this.daliPortSelector.Visible = false;
			this.progressControl_Search.AutoUpdate = false;
			this.progressControl_Search.BackColor = System.Drawing.Color.Transparent;
			this.progressControl_Search.BorderColor = System.Drawing.SystemColors.ActiveBorder;
			this.progressControl_Search.HideCancelButton = false;
			this.progressControl_Search.Location = new System.Drawing.Point(376, 12);
			this.progressControl_Search.Name = "progressControl_Search";
			this.progressControl_Search.Progress = null;
			this.progressControl_Search.ProgressBackColor = System.Drawing.Color.Transparent;
			this.progressControl_Search.Size = new System.Drawing.Size(164, 20);
			this.progressControl_Search.TabIndex = 21;
			this.progressControl_Search.ValueColor = System.Drawing.Color.Lime;
			this.baseListControl_Channels.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.baseListControl_Channels.BackColor = System.Drawing.Color.Transparent;
			this.baseListControl_Channels.BlockGoAutoToTheFirstLine = false;
			this.baseListControl_Channels.DataItemList = dataItemList;
			this.baseListControl_Channels.DiagnosticName = "BaseListControl";
			this.baseListControl_Channels.DragEnabled = false;
			this.baseListControl_Channels.Element = null;
			this.baseListControl_Channels.FirstItemVisible = false;
			this.baseListControl_Channels.FixTextColor = false;
			this.baseListControl_Channels.IndexVisible = false;
			this.baseListControl_Channels.Location = new System.Drawing.Point(0, 44);
			this.baseListControl_Channels.MenuVisible = true;
			this.baseListControl_Channels.MinimalUpdateTime = System.TimeSpan.Parse("00:00:00");
			this.baseListControl_Channels.MultiSelect = false;
			this.baseListControl_Channels.Name = "baseListControl_Channels";
			this.baseListControl_Channels.SelectElement = null;
			this.baseListControl_Channels.Size = new System.Drawing.Size(945, 468);
			this.baseListControl_Channels.TabIndex = 0;
			this.baseListControl_Channels.TextColor = System.Drawing.Color.Black;
			this.inputChannelControl.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.inputChannelControl.DaliPortContainer = null;
			this.inputChannelControl.InputChannel = null;
			this.inputChannelControl.Location = new System.Drawing.Point(949, 0);
			this.inputChannelControl.Name = "inputChannelControl";
			this.inputChannelControl.Size = new System.Drawing.Size(251, 512);
			this.inputChannelControl.TabIndex = 1;
			this.inputChannelControl.Visible = false;
			this.checkBox_Enable.AutoSize = true;
			this.checkBox_Enable.Location = new System.Drawing.Point(3, 16);
			this.checkBox_Enable.Name = "checkBox_Enable";
			this.checkBox_Enable.Size = new System.Drawing.Size(59, 17);
			this.checkBox_Enable.TabIndex = 26;
			this.checkBox_Enable.Text = "Enable";
			this.checkBox_Enable.UseVisualStyleBackColor = true;
			this.checkBox_Enable.Click += new System.EventHandler(checkBox_Enable_Click);
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			base.Controls.Add(this.checkBox_Enable);
			base.Controls.Add(this.baseListControl_Channels);
			base.Controls.Add(this.inputChannelControl);
			base.Controls.Add(this.label1);
			base.Controls.Add(this.panel1);
			base.Name = "InputChannelContainerControl";
			base.Size = new System.Drawing.Size(1199, 516);
			this.panel1.ResumeLayout(false);
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
