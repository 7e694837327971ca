/*
 * Shows a progress dialog while memory-bank data is read from or written to devices. It works
 * either on one memory bank with a given port, or on each memory bank of a list in turn. SetData
 * chooses the mode: flagWrite picks read or write, and a non-null memoryBankList picks the list
 * path. Load binds a new Progress to the control and arms a one-shot 200 ms timer, whose callback
 * starts the first scan. Each scan's result callback either starts the next device or closes the
 * form. Label updates and closing are moved onto the UI thread, because the timer callback runs on
 * a thread-pool thread.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using Common;

namespace DaliCommunication.Forms
{
	/// <summary>
	/// Summary description for ChangeMemoryBankProgressForm.
	/// </summary>
	public class ChangeMemoryBankProgressForm : System.Windows.Forms.Form
	{
    /// <summary>
    /// Single-device target; on the list path it is reassigned to the current list entry before
    /// each scan.
    /// </summary>
    private MemoryBank memoryBank;
    private DaliPort daliPort;
    private Common.DataItemDiscriptorList scanDataItemListList;
    /// <summary>
    /// True writes with ScanManager_Base; false reads with ScanManager_List.
    /// </summary>
    private bool flagWrite;
    private Common.Progress progress;
    private System.Threading.Timer delayTimer;
    /// <summary>
    /// When set, DlgDelayTimer walks this list instead of the single memoryBank and daliPort pair.
    /// </summary>
    private Element memoryBankList;
    /// <summary>
    /// The next list position to process; it starts at 0 and is advanced when a scan begins, so it
    /// then equals the number of devices started.
    /// </summary>
    private int indexInList;

		private System.ComponentModel.IContainer components;
		private Common.Controls.ProgressControl progressControl;
		private Common.Controls.LabelControl labelControl_Info;

    private delegate void TypeDlgCloseForm();

    public ChangeMemoryBankProgressForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
    
    //**********************************************************************************

    private void ChangeMemoryBankProgressForm_Load(object sender, System.EventArgs e)
    {
      this.Text = "Update configuration";
      progress = new Common.Progress();
      progressControl.Progress = progress;
      // The activity display started here is stopped in DlgCloseForm.
      progressControl.StartShowDefaultActivity();

      // Fires DlgDelayTimer once, 200 ms after Load; a period of -1 disables repeats.
      delayTimer = new System.Threading.Timer(new TimerCallback(DlgDelayTimer), null, 200, -1);
    }
		//******************************************************************************************

    public void DlgDelayTimer(object state)
    {
      if (flagWrite)
      {
        SetInfoText("Write Data");
        // List path: starts with element 0 and continues through DlgDoNextDeviceWriteResult.
        if (memoryBankList != null)
          DoNextDeviceWrite();
        else
        {
          // Single-device write on the port given to SetData; DlgWriteMemoryBankResult finishes
          // the run.
          ScanManager_Base scanManager = new ScanManager_Base(memoryBank, daliPort, "writeChangeData", DlgWriteMemoryBankResult);
          scanManager.Start();
        }
      }
      else
      {
        SetInfoText("Read Data");
        if (memoryBankList != null)
          DoNextDeviceRead();
        else
        {
          // Single-device read of the items in scanDataItemListList; its result also reaches
          // DlgWriteMemoryBankResult, which sends the update message only when flagWrite is set.
          ScanManager_List scanManager = new ScanManager_List(scanDataItemListList, memoryBank, daliPort, DlgWriteMemoryBankResult, progress, 0);
          scanManager.Start();
        }
      }
    }

    /// <summary>
    /// The ok flag is ignored, so a failed write still sends the Update message before the form
    /// closes.
    /// </summary>
    private void DlgWriteMemoryBankResult(bool ok, object tag)
    {
      if (flagWrite)
      {
        memoryBank.SendMessage(new ChangeMessage(memoryBank, TypeMessage.Update));
      }
      CloseForm();
    }


    private void SelectDaliUnitDelayForm_FormClosed(object sender, FormClosedEventArgs e)
    {
    }

    //******************************************************************************************

    public void SetData(MemoryBank parMemoryBank, DaliPort parDaliPort, Common.DataItemDiscriptorList parScanDataItemListList, bool parFlagWrite)
    {
      // Single-device setup; memoryBankList stays null unless the other overload was called
      // earlier on the same form.
      memoryBank = parMemoryBank;
      daliPort = parDaliPort;
      scanDataItemListList = parScanDataItemListList;
      flagWrite = parFlagWrite;
    }

    public void SetData(Common.Element parMemoryBankList, Common.DataItemDiscriptorList parScanDataItemListList, bool parFlagWrite)
    {
      // List setup; no port is stored because each entry supplies its own DeviceDaliPort.
      memoryBankList = parMemoryBankList;
      scanDataItemListList = parScanDataItemListList;
      flagWrite = parFlagWrite;
    }

    //******************************************************************************************

    public void DoNextDeviceRead()
    {
      // If the element at indexInList is not a MemoryBank, the as cast yields null and the form
      // closes.
      memoryBank = memoryBankList.GetElement(indexInList) as MemoryBank;
      if (memoryBank != null)
      {
        // Incremented before the label is set, so the count shown starts at 1: the first device
        // shows "Read Data (1)".
        indexInList++;
        SetInfoText("Read Data" + " (" + indexInList.ToString() + ")");

        // Each device is scanned on its own DeviceDaliPort and shares the one Progress object.
        ScanManager_List scanManager = new ScanManager_List(scanDataItemListList, memoryBank, memoryBank.DeviceDaliPort, DlgDoNextDeviceReadResult, progress, 0);
        scanManager.Start();
      }
      else
        CloseForm();
    }

    private void DlgDoNextDeviceReadResult(bool ok, object tag)
    {
      // With a Count of 3, the third result finds indexInList equal to 3 and closes the form,
      // while earlier results start the next read; a failed read does not stop the chain.
      if (indexInList < memoryBankList.Count)
        DoNextDeviceRead();
      else
      {
        CloseForm();
      }
    }
    //******************************************************************************************

    public void DoNextDeviceWrite()
    {
      memoryBank = memoryBankList.GetElement(indexInList) as MemoryBank;
      if (memoryBank != null)
      {
        indexInList++;
        SetInfoText("Write Data" + " (" + indexInList.ToString() + ")");

        ScanManager_Base scanManager = new ScanManager_Base(memoryBank, memoryBank.DeviceDaliPort, "writeChangeData", DlgDoNextDeviceWriteResult);
        scanManager.Start();
      }
      else
        CloseForm();
    }

    private void DlgDoNextDeviceWriteResult(bool ok, object tag)
    {
      // Each written device is told to update before the next one starts, whatever the ok flag
      // says.
      memoryBank.SendMessage(new ChangeMessage(memoryBank, TypeMessage.Update));

      if (indexInList < memoryBankList.Count)
        DoNextDeviceWrite();
      else
      {
        CloseForm();
      }
    }
    //**********************************************************************************

    private void SetInfoText(string text)
    {
      // Called from the timer's thread-pool thread, so the text is set through Invoke when the
      // call is not on the UI thread.
      if (labelControl_Info.InvokeRequired)
        labelControl_Info.Invoke(new MethodInvoker(delegate { labelControl_Info.Text = text; }));
      else
        labelControl_Info.Text = text;
    }

    private void CloseForm()
    {
      // Exceptions from Invoke or Close are discarded, for example when the form's handle no
      // longer exists.
      try
      {
        if (this.InvokeRequired)
        {
          TypeDlgCloseForm dlgCloseForm = new TypeDlgCloseForm(DlgCloseForm);
          this.Invoke(dlgCloseForm);
        }
        else
          DlgCloseForm();
      }
      catch { }
    }

    private void DlgCloseForm()
    {
      // Stops the activity display that Load started, then closes.
      progressControl.StopShowDefaultActivity();
      Close();
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
    }
    //******************************************************************************************

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
			this.progressControl = new Common.Controls.ProgressControl();
			this.labelControl_Info = new Common.Controls.LabelControl();
			this.SuspendLayout();
			// 
			// progressControl
			// 
			this.progressControl.AutoUpdate = false;
			this.progressControl.BackColor = System.Drawing.Color.Transparent;
			this.progressControl.BorderColor = System.Drawing.SystemColors.ActiveBorder;
			this.progressControl.HideCancelButton = true;
			this.progressControl.Location = new System.Drawing.Point(16, 44);
			this.progressControl.Margin = new System.Windows.Forms.Padding(4);
			this.progressControl.Name = "progressControl";
			this.progressControl.Progress = null;
			this.progressControl.ProgressBackColor = System.Drawing.Color.Transparent;
			this.progressControl.Size = new System.Drawing.Size(389, 23);
			this.progressControl.TabIndex = 0;
			this.progressControl.ValueColor = System.Drawing.Color.Lime;
			// 
			// labelControl_Info
			// 
			this.labelControl_Info.AutoSize = true;
			this.labelControl_Info.BackColor = System.Drawing.SystemColors.Control;
			this.labelControl_Info.Location = new System.Drawing.Point(16, 14);
			this.labelControl_Info.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.labelControl_Info.Name = "labelControl_Info";
			this.labelControl_Info.SaveBackColor = System.Drawing.SystemColors.Control;
			this.labelControl_Info.SaveEnabled = true;
			this.labelControl_Info.Size = new System.Drawing.Size(92, 17);
			this.labelControl_Info.TabIndex = 2;
			this.labelControl_Info.Text = "Scan devices";
			// 
			// ChangeMemoryBankProgressForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(421, 86);
			this.ControlBox = false;
			this.Controls.Add(this.labelControl_Info);
			this.Controls.Add(this.progressControl);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Margin = new System.Windows.Forms.Padding(4);
			this.Name = "ChangeMemoryBankProgressForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Memory bank access";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SelectDaliUnitDelayForm_FormClosed);
			this.Load += new System.EventHandler(this.ChangeMemoryBankProgressForm_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

    }
    #endregion
    //******************************************************************************************
  }
}
