/*
 * Moves a DALI control gear on one port from one short address to another, then closes itself with
 * Yes on success or No on failure. SetData supplies the unit, port and both addresses, and loading
 * the form runs ChangeAddress. ChangeAddress builds a command sequence and sends it, or reports
 * success at once when the unit is offline. The sequence callback starts a 200 ms one-shot timer,
 * whose handler writes the new addresses into the gear model, notifies the output views and closes
 * the form on the UI thread. If another gear already holds the target address, the two gears swap
 * addresses through a free temporary address.
 */
using System;
using System.Windows.Forms;
using DaliCommunication;
using DaliControlGear;
using System.Threading;

namespace DaliApplication.Forms
{
public class NamingGearAddressingChangeForm: System.Windows.Forms.Form
{
    // special command: write the data transfer register
    private const byte CommandDataTransferRegister = 163;
    // command: store the data transfer register as short address
    private const byte CommandStoreDtrAsShortAddress = 128;

    private DaliCommunication.DaliUnit_BaseExtended daliUnit;
    private byte port;
    private byte oldAddress;
    private byte newAddress;
    /// <summary>
    /// Set to true only after the sequence was handed over, and reset to false by a failure
    /// callback; DlgCloseForm turns it into Yes or No.
    /// </summary>
    private bool result;
    private byte tempAddress;
    private DaliControlGear.ControlGear gear;
    /// <summary>
    /// Gear already sitting at newAddress, or null; when set, it receives oldAddress both on the
    /// bus and in the model update.
    /// </summary>
    private DaliControlGear.ControlGear replaceGear;
    private System.Threading.Timer delayTimer;
    private System.ComponentModel.IContainer components;
    private Common.Controls.ProgressControl progressControl;
    private Common.Controls.LabelControl labelControl_Info;
    
    private delegate void TypeDlgCloseForm();
    
    public NamingGearAddressingChangeForm()
    {
        //
        // Erforderlich für die Windows Form-Designerunterstützung
        //
        InitializeComponent();
    }

    private void NamingGearAddressingChangeForm_Load(object sender, System.EventArgs e)
    {
        Text = "Update configuration";
        ChangeAddress();
    }
    
    private void NamingGearAddressingChangeForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
    {
    }        
    
    /// <summary>
    /// Must be called before the form is shown, because the Load handler starts the change with
    /// these values; the addresses are not range-checked here.
    /// </summary>
    public void SetData(DaliCommunication.DaliUnit_BaseExtended parDaliUnit, byte parPort, byte parOldAddress, byte parNewAddress)
    {
        daliUnit = parDaliUnit;
        port = parPort;
        oldAddress = parOldAddress;
        newAddress = parNewAddress;
    }
    
    /// <summary>
    /// Closes the form with No when the unit is missing, when no gear sits at oldAddress, when no
    /// temporary address is free, or when sending fails; otherwise closing waits for the callback
    /// path.
    /// </summary>
    private void ChangeAddress()
    {
        if(daliUnit != null)
        {
            // the device with the current address has to be exist
            gear = daliUnit.controlGearContainer.GetDevice(port, oldAddress);
            if(gear != null)
            {
                // check if the new address is already exist
                replaceGear = daliUnit.controlGearContainer.GetDevice(port, newAddress);
                
                // create a Dali Sequence
                if(replaceGear != null)
                {
                    // The swap needs a third address so that no two gears share one at any step:
                    // the gear at new goes to temp, old goes to new, then temp goes to old.
                    int tempInt = GetFirstFreeShortAddress(port, daliUnit.controlGearContainer);
                    if(tempInt >= 0)
                    {
                        tempAddress = (byte)tempInt;
                        DaliSequence sequence = new DaliSequence(DlgChangeResult);

                        // change the address
                        byte byteOne = (byte)((tempAddress * 2) + 1);
                        byte byteTwo;

                        sequence.AddTwoByteCommand(CommandDataTransferRegister, byteOne);

                        // new > temp
                        byteTwo = (byte)((newAddress * 2) + 1);

                        // The store command is sent twice because DALI configuration commands only
                        // take effect when received twice in a row.
                        sequence.AddTwoByteCommand(byteTwo, CommandStoreDtrAsShortAddress);
                        sequence.AddTwoByteCommand(byteTwo, CommandStoreDtrAsShortAddress);

                        // change the address
                        byteOne = (byte)((newAddress * 2) + 1);
                        sequence.AddTwoByteCommand(CommandDataTransferRegister, byteOne);

                        // old > new
                        byteTwo = (byte)((oldAddress * 2) + 1);

                        sequence.AddTwoByteCommand(byteTwo, CommandStoreDtrAsShortAddress);
                        sequence.AddTwoByteCommand(byteTwo, CommandStoreDtrAsShortAddress);

                        // change the address
                        byteOne = (byte)((oldAddress * 2) + 1);
                        sequence.AddTwoByteCommand(CommandDataTransferRegister, byteOne);

                        // temp > old
                        byteTwo = (byte)((tempAddress * 2) + 1);

                        sequence.AddTwoByteCommand(byteTwo, CommandStoreDtrAsShortAddress);
                        sequence.AddTwoByteCommand(byteTwo, CommandStoreDtrAsShortAddress);

                        if(SendSequence(port, sequence))
                        {
                            result = true;                            
                        }
                    }
                }
                else
                {
                    // Target address is free, so one move is enough: DTR gets the new address,
                    // then the gear at oldAddress stores it.
                    DaliSequence sequence = new DaliSequence(DlgChangeResult);

                    // change the address
                    byte byteOne = (byte)((newAddress * 2) + 1);
                    byte byteTwo;

                    sequence.AddTwoByteCommand(CommandDataTransferRegister, byteOne);                    

                    // old > new
                    byteTwo = (byte)((oldAddress * 2) + 1);

                    sequence.AddTwoByteCommand(byteTwo, CommandStoreDtrAsShortAddress);
                    sequence.AddTwoByteCommand(byteTwo, CommandStoreDtrAsShortAddress);
                
                    if(SendSequence(port, sequence))
                    {
                        result = true;
                    }
                }
            }
        }
        
        if(!result)
        {
            FormClose();
        }
    }
    
    /// <summary>
    /// Called by the sequence, or directly by SendSequence when the unit is offline. On success the
    /// model is not updated yet; DlgDelayTimer does that after the 200 ms delay.
    /// </summary>
    private void DlgChangeResult(byte parPort, TypeSequenceResult parResult, DaliSequence parSequence)
    {
        if(parResult == TypeSequenceResult.SendOk)
        {
            // the change was successful
            // close the form with all OK after a delay
            // the delay time is needed in order to allow the actual
            // addresses to expire
            delayTimer = new System.Threading.Timer (DlgDelayTimer, null, 200, Timeout.Infinite);
        }
        else
        {
            // close the form with actual device not available
            result = false;
            FormClose();
        }
    }
    
    /// <summary>
    /// Runs on a thread-pool thread from the timer, which is why FormClose has to marshal to the UI
    /// thread. Mirrors the swap in the model: gear takes newAddress and replaceGear, if any, takes
    /// oldAddress, each followed by change messages so the views refresh.
    /// </summary>
    public void DlgDelayTimer(Object state)
    {
        // update the values of the addresses
        DeviceTitel deviceTitel = null;
        AppOutput_BLGear appOutput = null;
        
        if(gear != null)
        {
            gear.shortAddress.ValidWert = newAddress;
            deviceTitel = gear.DeviceTitel;
            if(deviceTitel != null)
            {
                deviceTitel.shortAddress.ValidWert = newAddress;
                
                appOutput = deviceTitel.AppOutput as AppOutput_BLGear;
                if(appOutput != null)
                {
                    appOutput.SendChangeMessage("toString");
                    appOutput.SendChangeMessage("shortAddress");
                }
            }
        }
        
        if(replaceGear != null)
        {
            replaceGear.shortAddress.ValidWert = oldAddress;
            deviceTitel = replaceGear.DeviceTitel;
            if(deviceTitel != null)
            {
                deviceTitel.shortAddress.ValidWert = oldAddress;
                
                appOutput = deviceTitel.AppOutput as AppOutput_BLGear;
                if(appOutput != null)
                {
                    appOutput.SendChangeMessage("toString");
                    appOutput.SendChangeMessage("shortAddress");
                }
            }
        }
                
        // close the form
        FormClose();
    }
    
    /// <summary>
    /// Scans addresses 0 to 63 in the container's model for the port, not on the bus, and returns
    /// the first one with no device, or -1 when all 64 are used; e.g. devices at 0, 1 and 3 give 2.
    /// </summary>
    private int GetFirstFreeShortAddress(byte port, DaliControlGear.ControlGearContainer controlGearContainer)
    {
        int intReturn = -1;
        byte i;
        
        for (i = 0; i < 64; i++)
        {
            ControlGear control = controlGearContainer.GetDevice(port, i);
            if (control == null)
            {
                intReturn = i;
                break;
            }
        }
        
        return intReturn;
    }
    
    /// <summary>
    /// Returns the port's send result when online. When the unit is offline, or online without a
    /// matching port, nothing is sent and success is reported through DlgChangeResult, which starts
    /// the timer before this returns true.
    /// </summary>
    private bool SendSequence(byte parPort, DaliSequence parSequence)
    {
        if(daliUnit.IsOnline() == true)
        {
            // send the command
            DaliPort daliPort = daliUnit.daliPortContainer.GetElement(parPort) as DaliPort;                                        
            if(daliPort != null)
            {
                return daliPort.SendSequence(parSequence);
            }
        }
        
        // if the device is offline and we are trying to send something, return true (success)
        // nothing was sent, so no callback will come; report the success here
        DlgChangeResult(parPort, TypeSequenceResult.SendOk, parSequence);
        return true;
    }        
    
    /// <summary>
    /// When called from the timer thread, Invoke runs DlgCloseForm on the UI thread; exceptions
    /// from invoking or closing are discarded.
    /// </summary>
    public void FormClose()
    {
        try
        {
            if(this.InvokeRequired == true)
            {
                TypeDlgCloseForm method = new TypeDlgCloseForm(DlgCloseForm);
                Invoke(method);
            }
            else
            {
                DlgCloseForm();
            }
        }            
        catch
        {
        }
    }
    
    /// <summary>
    /// Reads result at close time, so its value must be final before this runs; setting
    /// DialogResult hands the caller Yes or No.
    /// </summary>
    private void DlgCloseForm()
    {
        if(result == true)
        {
            DialogResult = System.Windows.Forms.DialogResult.Yes;
        }
        else
        {
            DialogResult = System.Windows.Forms.DialogResult.No;
        }
        
        Close();
    }

    /// <summary>
    /// Die verwendeten Ressourcen bereinigen.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
        if( disposing && components != null )
        {
            components.Dispose();
        }
        base.Dispose( disposing );
    }

    #region Vom Windows Form-Designer generierter Code
    /// <summary>
    /// Erforderliche Methode für die Designerunterstützung.
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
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
        this.labelControl_Info.Size = new System.Drawing.Size(113, 13);
        this.labelControl_Info.TabIndex = 2;
        this.labelControl_Info.Text = "Change Short Address";
        // 
        // NamingGearAddressingChangeForm
        // 
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        this.ClientSize = new System.Drawing.Size(421, 86);
        this.ControlBox = false;
        this.Controls.Add(this.labelControl_Info);
        this.Controls.Add(this.progressControl);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
        this.Margin = new System.Windows.Forms.Padding(4);
        this.Name = "NamingGearAddressingChangeForm";
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "Update configuration";
        this.Load += new System.EventHandler(this.NamingGearAddressingChangeForm_Load);
        this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.NamingGearAddressingChangeForm_FormClosed);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
    #endregion
}
}
