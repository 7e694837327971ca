/*
 * Lets the user pick or type a title for an input channel and apply it through the channel's DALI
 * unit. Setting InputChannel finds the unit through the channel's container chain and fills the
 * combo box from the unit's title container. AddComboItem keeps only titles that match the
 * channel. Change messages from the listener keep the list current, and the arrow button passes
 * the combo text to SetTitel, blanking it if that fails.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DaliCommunication;
using Common;

namespace DaliInputDevice.Controls {
  public partial class InputDeviceTitelControl : UserControl {
    public MessageListenerHelper messageListener;
    DaliUnit_BaseExtended daliUnit;

    public InputChannel inputChannel;

    TypeDeviceTitelClass typeDeviceTitelClass;

    Element element;

    public DaliUnit_BaseExtended DaliUnit {
      get {
        return daliUnit;
      }
      set {
        // Assigning the same unit again returns early, so the list is not rebuilt needlessly.
        if( daliUnit == value ) return;
        daliUnit = value;
        if( daliUnit != null ) {
          UpdateCombo();
        } else {
          comboBox_Titel.Items.Clear();
          comboBox_Titel.Text = "";
        }
      }
    }

    public InputChannel InputChannel {
      get {
        return inputChannel;
      }
      set {
        if( inputChannel == value )
          return;

        inputChannel = value;
        if( inputChannel != null) {
          // If any link in the chain is null, the previously assigned unit stays in place.
          if( inputChannel.inputDevice != null && inputChannel.inputDevice.inputDeviceContainer != null && inputChannel.inputDevice.inputDeviceContainer.daliPortContainer != null ) {
            DaliUnit = inputChannel.inputDevice.inputDeviceContainer.daliPortContainer.daliUnit as DaliUnit_BaseExtended;
          }
          if( inputChannel.Titel != null && inputChannel.Titel.Valid ) {
            this.comboBox_Titel.Text = inputChannel.Titel.Text;
          }
          // Runs even when the unit did not change, because the filter depends on the new
          // channel's plug-and-play type.
          UpdateCombo();
        } else {
          DaliUnit = null;
        }
      }
    }

    public InputDeviceTitelControl() {
      InitializeComponent();
      // Incoming change messages are routed to DlgChangeMessage.
      messageListener = new MessageListenerHelper(this, new ChangeMessageEventHandler(DlgChangeMessage));
    }

    void DeviceTitelTitelControl_Load(object sender, EventArgs e) {
      UpdateCombo();
    }

    public TypeDeviceTitelClass TypeDeviceTitelClass {
      get {
        return typeDeviceTitelClass;
      }
      set {
        typeDeviceTitelClass = value;
      }
    }

    // Property: Element is the element attached to the control
    public Element Element {
      get {
        return element;
      }
      set {
        element = value;
        // A null element leaves the combo text untouched; a missing title or one that fails
        // CheckTitel blanks it.
        if( element != null ) {
          DeviceTitel deviceTitel = element.GetElementByXmlName( "DeviceTitel" ) as DeviceTitel;
          if( deviceTitel != null && deviceTitel.CheckTitel() ) {
            this.comboBox_Titel.Text = deviceTitel.titel.Text;
          } else {
            this.comboBox_Titel.Text = "";
          }
        }
      }
    }

    public void UpdateCombo() {
      this.comboBox_Titel.Items.Clear();
      if( daliUnit != null ) {
        if( this.daliUnit.deviceTitelContainer.container != null ) {
          foreach( DeviceTitel deviceTitel in this.daliUnit.deviceTitelContainer.container) {
            if( deviceTitel != null ) {
              AddComboItem(deviceTitel);
            }
          }
        }
      }
    }

    public void AddComboItem(DeviceTitel deviceTitel) {
      // Each test rejects a candidate. For example, a channel whose plugPlayType is 3 never lists
      // a title whose deviceType is 5.
      if( deviceTitel == null || deviceTitel.deviceTitelClass != TypeDeviceTitelClass.InputChannel ) {
        return;
      }
      if( deviceTitel.titel == null || !deviceTitel.titel.Valid || deviceTitel.titel.Text.Length==0 ) {
        return;
      }
      if( inputChannel == null || !inputChannel.plugPlayType.Valid || !deviceTitel.deviceType.Valid ) {
        return;
      }
      if( inputChannel.plugPlayType.Wert != deviceTitel.deviceType.Wert ) {
        return;
      }
      // With "Unused" selected, titles whose existing flag is valid and true are hidden.
      if( radioButton_Unused.Checked && deviceTitel.existing.Valid && deviceTitel.existing.Wert ) {
        return;
      }
      // The title object itself is added, not its text.
      comboBox_Titel.Items.Add( deviceTitel.titel );
    }

    public void ClearMissingItems() {
      if( daliUnit != null ) {
        // cleanUp when item does not exist
        for( int i=comboBox_Titel.Items.Count - 1; i >= 0; i-- ) {
          string item = comboBox_Titel.Items[i] as string;
          if( item == null ) {
            continue;
          }
          // A null lookup result means the unit no longer holds a title with this text.
          DeviceTitel deviceTitel = daliUnit.deviceTitelContainer.GetDevice( TypeDeviceTitelClass.InputChannel, item, 0 );
          if( deviceTitel == null ) {
            comboBox_Titel.Items.Remove( item );
          }
        }
      }
    }

    public void DlgChangeMessage(ChangeMessage message) {
      switch( message.type ) {
        case TypeMessage.ChangeValue:
          ClearMissingItems();
          break;
        case TypeMessage.AddElement:
          if( message != null ) {
            DeviceTitel deviceTitel = message.element as DeviceTitel;
            AddComboItem(deviceTitel);
          }
          break;
        case TypeMessage.RemoveElement:
        case TypeMessage.ClearContainer:
          // A rebuild is used here because finding a single item to remove is not attempted.
          UpdateCombo();
          break;
        // Order changes are ignored because the combo keeps its own insertion order.
        case TypeMessage.ChangeOrder:
        case TypeMessage.ChangeOrderUp:
        case TypeMessage.ChangeOrderDown:
          break;
      }
    }

    void btn_UpdateTitel_Click(object sender, EventArgs e) {
      bool ok = false;
      string titelName = comboBox_Titel.Text;
      if( inputChannel != null && daliUnit != null ) {
        // The auto-cleanup checkbox is passed along to SetTitel.
        ok = daliUnit.deviceTitelContainer.SetTitel( inputChannel, titelName, checkBox_AutoCleanUp.Checked );
      }
      if( !ok ) {
        comboBox_Titel.Text = "";
      }
    }

    void radioButton_Click(object sender, EventArgs e) {
      // Both radio buttons share this handler, so every toggle rebuilds the list with the new
      // filter.
      UpdateCombo();
    }
  }
}
