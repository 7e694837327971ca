/*
 * Event handlers for a control-gear user control that turn button, checkbox, slider and text-field
 * input into DALI frames for one device and send them through its SendSequence. Each handler
 * builds a fresh user-priority DaliSequence of two-byte frames (address byte, data byte) and sends
 * it in a single call. The address comes either from GetDeviceHighByteEins or from
 * shortAddress.Wert shifted left, with the low bit choosing between a level frame and a command
 * frame. Value-setting handlers load the value in an 0xA3 frame and then repeat the store frame
 * twice. Dimming uses a repeating timer shared through dimTimer, dimDirection and dimMode, and the
 * scan handlers start scan managers that report through errorContainer or the shared progress
 * object.
 */
using System;
using System.Windows.Forms;

using DaliCommunication;
using Common;

namespace DaliControlGear.Controls {
  public partial class ControlGearControl : UserControl {

    #region "Parameter laden"


    /// <summary>
    /// Sends the single data byte 5 to the device, once, and only when a device is assigned.
    /// </summary>
    private void btn_RecallMaxLevel_Click(object sender, EventArgs e) {
      if (controlGear != null) {
        byte shortAddress = this.GetDeviceHighByteEins();
        DaliSequence sequence = new DaliSequence(TypePriority.Priority_TriggeredByUser);
        sequence.AddTwoByteCommand(shortAddress, (byte)5, null);
        controlGear.SendSequence(sequence);
      }

    }



    /// <summary>
    /// Starts repeat dimming upward: the timer first fires after 500 ms and then every 200 ms on a
    /// thread-pool thread. A timer that is already running is left alone, so a second press cannot
    /// start a second one. dimMode is cleared here so that MouseUp can tell a short click from a
    /// held button.
    /// </summary>
    private void btn_DimUp_MouseDown(object sender, MouseEventArgs e) {
      // hier wird der timer gestartet
      if (dimTimer == null) {
        dimDirection = TypeDimDirection.Up;
        dimMode = false;
        dimTimer = new System.Threading.Timer(new System.Threading.TimerCallback(this.DimAction), null, 500, 200);
      }
    }

    /// <summary>
    /// Stops the repeat timer. If DimAction never ran (the button was released within 500 ms),
    /// dimMode is still false and exactly one step is sent instead. For example, a 300 ms click
    /// sends one frame, while a 1 s hold sends the timer frames and nothing here.
    /// </summary>
    private void btn_DimUp_MouseUp(object sender, MouseEventArgs e) {
      // hier wird der mouseup weitergeleitet
      if (dimTimer != null) {
        dimTimer.Dispose();
        dimTimer = null;
      }

      if (!dimMode) {
        byte shortAddress = this.GetDeviceHighByteEins();
        DaliSequence sequence = new DaliSequence(TypePriority.Priority_TriggeredByUser);
        // At level 0 the click sends 8 instead of 3, the same check DimAction makes for its
        // repeated frames.
        if (controlGear.level.Wert == 0) {
          sequence.AddTwoByteCommand(shortAddress, 8, null);
        } else {
          sequence.AddTwoByteCommand(shortAddress, 3, null);
        }
        controlGear.SendSequence(sequence);

      }
    }

    /// <summary>
    /// Same as the up button but sets the direction to Down; the 500 ms delay and 200 ms period
    /// match the up button.
    /// </summary>
    private void btn_DimDown_MouseDown(object sender, MouseEventArgs e) {
      if (dimTimer == null) {
        dimDirection = TypeDimDirection.Down;
        dimMode = false;
        dimTimer = new System.Threading.Timer(new System.Threading.TimerCallback(this.DimAction), null, 500, 200);
      }
    }

    /// <summary>
    /// Stops the timer and sends the single step 4 only when the press was too short for DimAction
    /// to have run.
    /// </summary>
    private void btn_DimDown_MouseUp(object sender, MouseEventArgs e) {
      if (dimTimer != null) {
        dimTimer.Dispose();
        dimTimer = null;
      }

      if (!dimMode) {
        byte shortAddress = this.GetDeviceHighByteEins();
        DaliSequence sequence = new DaliSequence(TypePriority.Priority_TriggeredByUser);
        sequence.AddTwoByteCommand(shortAddress, 4, null);
        controlGear.SendSequence(sequence);
      }

    }

    /// <summary>
    /// Timer callback, run on a thread-pool thread rather than the UI thread; the state argument is
    /// not used. Setting dimMode true first is what stops the matching MouseUp handler from adding
    /// an extra single step. Each tick sends one frame in the direction chosen at MouseDown: up
    /// sends 8 while the stored level is 0 and 1 otherwise, and down always sends 2.
    /// </summary>
    public void DimAction(Object state) {

      this.dimMode = true;
      DaliSequence sequence;
      byte shortAddress = this.GetDeviceHighByteEins();
      switch (dimDirection) {
        case TypeDimDirection.Up:
          sequence = new DaliSequence(TypePriority.Priority_TriggeredByUser);
          if (controlGear.level.Wert == 0) {
            sequence.AddTwoByteCommand(shortAddress, 8, null);
          } else {
            sequence.AddTwoByteCommand(shortAddress, 1, null);
          }
          controlGear.SendSequence(sequence);
          break;

        case TypeDimDirection.Down:
          sequence = new DaliSequence(TypePriority.Priority_TriggeredByUser);
          sequence.AddTwoByteCommand(shortAddress, 2, null);
          controlGear.SendSequence(sequence);
          break;
      }
    }

    /// <summary>
    /// Loads the fade-time field value with the 0xA3 frame, then sends the 0x2E frame twice to the
    /// device; a missing device sends nothing.
    /// </summary>
    private void btn_SendFadeTime_Click(object sender, EventArgs e) {
      if (controlGear != null) {
        byte shortAddress = this.GetDeviceHighByteEins();
        DaliSequence sequence = new DaliSequence(TypePriority.Priority_TriggeredByUser);
        sequence.AddTwoByteCommand(0xA3, byteControl_FadeTime.Wert, null);
        sequence.AddTwoByteCommand(shortAddress, 0x2E, null);
        sequence.AddTwoByteCommand(shortAddress, 0x2E, null);
        controlGear.SendSequence(sequence);
      }
    }

    /// <summary>
    /// Same three-frame pattern as the fade time, using the fade-rate field and 0x2F.
    /// </summary>
    private void btn_SendFadeRate_Click(object sender, EventArgs e) {
      if (controlGear != null) {
        byte shortAddress = this.GetDeviceHighByteEins();
        DaliSequence sequence = new DaliSequence(TypePriority.Priority_TriggeredByUser);
        sequence.AddTwoByteCommand(0xA3, byteControl_FadeRate.Wert, null);
        sequence.AddTwoByteCommand(shortAddress, 0x2F, null);
        sequence.AddTwoByteCommand(shortAddress, 0x2F, null);
        controlGear.SendSequence(sequence);
      }
    }




    /// <summary>
    /// One handler serves all sixteen scene buttons; each button's Tag holds its scene number as a
    /// string. A Tag that does not parse throws, and the empty catch ignores it; a number above 15
    /// returns without sending. The store command is 0x40 plus the scene number, so scene 3 is
    /// written with 0x43, sent twice after the value frame.
    /// </summary>
    private void btn_SendScene_Click(object sender, EventArgs e) {
      Button btn = (Button)sender;
      byte val = 0;
      byte shortAddress = this.GetDeviceHighByteEins();
      try {
        byte sceneNumber = byte.Parse((string)btn.Tag);
        switch (sceneNumber) {
          case 0:
            val = this.byteControl_Scene_0.Wert;
            break;
          case 1:
            val = this.byteControl_Scene_1.Wert;
            break;
          case 2:
            val = this.byteControl_Scene_2.Wert;
            break;
          case 3:
            val = this.byteControl_Scene_3.Wert;
            break;
          case 4:
            val = this.byteControl_Scene_4.Wert;
            break;
          case 5:
            val = this.byteControl_Scene_5.Wert;
            break;
          case 6:
            val = this.byteControl_Scene_6.Wert;
            break;
          case 7:
            val = this.byteControl_Scene_7.Wert;
            break;
          case 8:
            val = this.byteControl_Scene_8.Wert;
            break;
          case 9:
            val = this.byteControl_Scene_9.Wert;
            break;
          case 10:
            val = this.byteControl_Scene_10.Wert;
            break;
          case 11:
            val = this.byteControl_Scene_11.Wert;
            break;
          case 12:
            val = this.byteControl_Scene_12.Wert;
            break;
          case 13:
            val = this.byteControl_Scene_13.Wert;
            break;
          case 14:
            val = this.byteControl_Scene_14.Wert;
            break;
          case 15:
            val = this.byteControl_Scene_15.Wert;
            break;
          default:
            return;
        }


        DaliSequence sequence = new DaliSequence(TypePriority.Priority_TriggeredByUser);
        sequence.AddTwoByteCommand(0xA3, val, null);
        sequence.AddTwoByteCommand(shortAddress, (byte)(0x40 + sceneNumber), null);
        sequence.AddTwoByteCommand(shortAddress, (byte)(0x40 + sceneNumber), null);
        controlGear.SendSequence(sequence);
      } catch {
      }

    }


    /// <summary>
    /// Sends the single frame 0x10 plus the scene number taken from the Tag, so scene 3 gives 0x13.
    /// Unlike the store handler, nothing here catches a Tag that fails to parse.
    /// </summary>
    private void Btn_GoToScene_Click(object sender, EventArgs e) {
      byte sceneNumber = byte.Parse((string)((Button)sender).Tag);
      byte shortAddress = this.GetDeviceHighByteEins();
      DaliSequence sequence = new DaliSequence(TypePriority.Priority_TriggeredByUser);
      sequence.AddTwoByteCommand(shortAddress, (byte)(0x10 + sceneNumber), null);
      controlGear.SendSequence(sequence);
    }


    /// <summary>
    /// Builds descriptors named scene_0 to scene_15 and hands them to a ScanManager_List. That
    /// manager reads the device over its DaliPort and reports through the shared progress object.
    /// </summary>
    private void btn_QueryScenes_Click(object sender, EventArgs e) {
      if (controlGear != null) {
        DataItemDiscriptorList list = new DataItemDiscriptorList();
        list.list.Add(new DataItemDiscriptor("scene_0"));
        list.list.Add(new DataItemDiscriptor("scene_1"));
        list.list.Add(new DataItemDiscriptor("scene_2"));
        list.list.Add(new DataItemDiscriptor("scene_3"));
        list.list.Add(new DataItemDiscriptor("scene_4"));
        list.list.Add(new DataItemDiscriptor("scene_5"));
        list.list.Add(new DataItemDiscriptor("scene_6"));
        list.list.Add(new DataItemDiscriptor("scene_7"));
        list.list.Add(new DataItemDiscriptor("scene_8"));
        list.list.Add(new DataItemDiscriptor("scene_9"));
        list.list.Add(new DataItemDiscriptor("scene_10"));
        list.list.Add(new DataItemDiscriptor("scene_11"));
        list.list.Add(new DataItemDiscriptor("scene_12"));
        list.list.Add(new DataItemDiscriptor("scene_13"));
        list.list.Add(new DataItemDiscriptor("scene_14"));
        list.list.Add(new DataItemDiscriptor("scene_15"));

        // progress is created once and reused by later queries, and btn_Test_Abbruch_Click cancels
        // through this same instance.
        if (progress == null) {
          progress = new Progress();
        }
        ScanManager_List myAction = new ScanManager_List(list, controlGear, controlGear.DaliPort, null, progress, 0x00);
        myAction.Start();
      }
    }

    /// <summary>
    /// Cancels whatever action the shared progress object is tracking; before the first scene query
    /// it is null and nothing happens.
    /// </summary>
    private void btn_Test_Abbruch_Click(object sender, EventArgs e) {
      if (progress != null) {
        progress.CancelAction();
      }
    }



    private void btn_Reset_Click(object sender, EventArgs e) {
      if (controlGear != null) {
        // Reset DeviceTypeControlGear 10001100   C  0x20  32  RESET  (send twice)
        byte shortAddress = this.GetDeviceHighByteEins();
        // Sends the command byte 32 twice in one sequence, as the comment above this line
        // requires.
        DaliSequence sequence = new DaliSequence(TypePriority.Priority_TriggeredByUser);
        sequence.AddTwoByteCommand(shortAddress, 32, null);
        sequence.AddTwoByteCommand(shortAddress, 32, null);
        controlGear.SendSequence(sequence);
      }
    }




    #endregion

    #region "Parameter senden"


    /// <summary>
    /// Writes a fixed set of scene values. Scenes 0 to 11 get 200 to 211, scene 12 gets 255, scenes
    /// 13 and 14 get 0, and scene 15 gets 254. Each scene goes out as its own sequence, so sixteen
    /// separate SendSequence calls are made.
    /// </summary>
    private void btn_SetSzenenControlDevice_Click(object sender, EventArgs e) {
      this.ProgramSceneValue(0, 200);
      this.ProgramSceneValue(1, 201);
      this.ProgramSceneValue(2, 202);
      this.ProgramSceneValue(3, 203);
      this.ProgramSceneValue(4, 204);
      this.ProgramSceneValue(5, 205);
      this.ProgramSceneValue(6, 206);
      this.ProgramSceneValue(7, 207);
      this.ProgramSceneValue(8, 208);
      this.ProgramSceneValue(9, 209);
      this.ProgramSceneValue(10, 210);
      this.ProgramSceneValue(11, 211);
      this.ProgramSceneValue(12, 255);
      this.ProgramSceneValue(13, 0);
      this.ProgramSceneValue(14, 0);
      this.ProgramSceneValue(15, 254);
    }

    /// <summary>
    /// Shared store routine: value frame 0xA3 with wert, then 0x40 plus sceneNumber twice. For
    /// example, (5, 205) sends 0xA3/205, then 0x45 and 0x45. Nothing is sent when no device is
    /// assigned.
    /// </summary>
    private void ProgramSceneValue(byte sceneNumber, byte wert) {
      if (controlGear != null) {
        byte shortAddress = this.GetDeviceHighByteEins();
        DaliSequence sequence = new DaliSequence(TypePriority.Priority_TriggeredByUser);
        sequence.AddTwoByteCommand(0xA3, wert, null);
        sequence.AddTwoByteCommand(shortAddress, (byte)(0x40 + sceneNumber), null);
        sequence.AddTwoByteCommand(shortAddress, (byte)(0x40 + sceneNumber), null);
        controlGear.SendSequence(sequence);
      }
    }



    #endregion

    /// <summary>
    /// generiert ein scroll event für den container wenn ein neues control hinzugefügt wurde
    /// dadurch berechnet das auto scroll die scroll bars korrekt.
    /// einbinden in scrollevent = panel_Status.Scroll
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void panel_Status_Scroll(object sender, ScrollEventArgs e) {
      // Update forces an immediate repaint of the panel while it scrolls.
      panel_Status.Update();
    }

    private void btn_QueryLampOperatingTime_Click(object sender, EventArgs e) {

    }

    /// <summary>
    /// Copies the text box into the device title's titel.ValidText, and only when the device has a
    /// DeviceTitel.
    /// </summary>
    private void btn_UpdateTitel_Click(object sender, EventArgs e) {
      DeviceTitel devicetitel = controlGear.DeviceTitel;
      if (devicetitel != null) {
        devicetitel.titel.ValidText = textBox_Titel.Text;
      }
    }


    /// <summary>
    /// generiert ein scroll event für den container wenn ein neues control hinzugefügt wurde
    /// dadurch berechnet das auto scroll die scroll bars korrekt.
    /// einbinden in scrollevent = panel_Group.Scroll
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void panel_Group_Scroll(object sender, ScrollEventArgs e) {
      panel_Group.Update();
    }

    private void byteControl_Address_OnKeyEnter(object sender) {

    }

    /// <summary>
    /// Accepts 0 to 63 or 255 and returns silently for 64 to 254. A valid address is sent as
    /// (address &lt;&lt; 1) + 1, so address 5 gives 11 (0x0B), and 255 is sent as 0xFF. The 0x80
    /// frame then goes twice to controlGear.HighByteEins, not to the GetDeviceHighByteEins address
    /// the other handlers use.
    /// </summary>
    private void btn_ChangeAddress_Click(object sender, EventArgs e) {
      if (controlGear != null) {
        byte address = byteControl_Address.Wert;
        if ((address > 63) && (address < 255)) {
          return;
        }
        DaliSequence sequence = new DaliSequence(TypePriority.Priority_TriggeredByUser);
        if (address < 64) {
          sequence.AddTwoByteCommand(0xA3, (byte)((address << 1) + 1), null);
        } else {
          sequence.AddTwoByteCommand(0xA3, 0xFF, null);
        }
        sequence.AddTwoByteCommand(controlGear.HighByteEins, 0x80, null);
        sequence.AddTwoByteCommand(controlGear.HighByteEins, 0x80, null);
        controlGear.SendSequence(sequence);
      }
    }



    /// <summary>
    /// The checkbox Tag holds the group number. Checking sends 0x60 | group twice and unchecking
    /// sends 0x70 | group twice, so group 3 gives 0x63 or 0x73. A Tag that does not parse is
    /// ignored by the empty catch, and nothing is sent.
    /// </summary>
    private void Check_GroupClick(object sender, EventArgs e) {
      byte shortAddress = this.GetDeviceHighByteEins();
      DaliSequence sequence = new DaliSequence(TypePriority.Priority_TriggeredByUser);
      CheckBox chk = (CheckBox)sender;
      try {
        byte groupNumber = byte.Parse((string)chk.Tag);
        // einstieg in die sequence
        if (chk.Checked) {
          sequence.AddTwoByteCommand(shortAddress, (byte)(0x60 | groupNumber), null);
          sequence.AddTwoByteCommand(shortAddress, (byte)(0x60 | groupNumber), null);
        } else {
          sequence.AddTwoByteCommand(shortAddress, (byte)(0x70 | groupNumber), null);
          sequence.AddTwoByteCommand(shortAddress, (byte)(0x70 | groupNumber), null);
        }
        controlGear.SendSequence(sequence);
      } catch { }
    }

    #region "Levelling"





    /// <summary>
    /// Leaving the DALI level field sends its value, the same as pressing Enter.
    /// </summary>
    private void byteControl_LevelDali_Leave(object sender, EventArgs e) {
      this.byteControl_LevelDali_OnKeyEnter(sender);
    }

    /// <summary>
    /// Converts the percent entry to a DALI byte with the inverse dimming curve, writes it into the
    /// DALI field and marks that field not valid. It then sends that byte through the DALI field's
    /// Enter handler, so both fields stay in step.
    /// </summary>
    private void decDouble_LevelProzent_OnKeyEnter(Object sender) {
      this.byteControl_LevelDali.Wert = DaliUtil.InverseDimmkurvePercentToDali(this.decDouble_LevelProzent.Wert);
      this.byteControl_LevelDali.Valid = false;
      this.byteControl_LevelDali_OnKeyEnter(sender);
    }

    private void decDouble_LevelProzent_Leave(object sender, EventArgs e) {
      this.decDouble_LevelProzent_OnKeyEnter(sender);
    }


    /// <summary>
    /// Sends the DALI field value as a direct level. The address is shortAddress &lt;&lt; 1 with
    /// the low bit clear, so address 5 gives 10 (0x0A) and the data byte is the level itself.
    /// </summary>
    private void byteControl_LevelDali_OnKeyEnter(object sender) {
      byte shortAddress = (byte)(this.controlGear.shortAddress.Wert << 1);
      DaliSequence sequence = new DaliSequence(TypePriority.Priority_TriggeredByUser);
      sequence.AddTwoByteCommand(shortAddress, this.byteControl_LevelDali.Wert, null);
      controlGear.SendSequence(sequence);
    }

    #endregion

    #region "Dimmen"

    /// <summary>
    /// Track button (dimmen) gedrückt
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void trackDimmen_Scroll(object sender, EventArgs e) {

      // In DALI mode the slider position is the level byte. In percent mode it is turned into a
      // byte with the inverse curve. Either way the percent field is recomputed from that byte and
      // rounded to one decimal, so it shows the percent that will actually be sent. Scrolling only
      // updates the fields; the frame goes out on MouseUp.
      if (this.radio_Dali.Checked) {
        this.byteControl_LevelDali.Wert = (byte)trackDimmen.Value;
        // dimmkurve wird gerechnet
        double d = DaliUtil.DimmkurveDaliToPercent(this.byteControl_LevelDali.Wert);
        this.decDouble_LevelProzent.Wert = Math.Round(d, 1);
      } else {
        this.byteControl_LevelDali.Wert = DaliUtil.InverseDimmkurvePercentToDali(trackDimmen.Value);
        // dimmkurve wird gerechnet
        double d = DaliUtil.DimmkurveDaliToPercent(this.byteControl_LevelDali.Wert);
        this.decDouble_LevelProzent.Wert = Math.Round(d, 1);
      }
    }




    /// <summary>
    /// je nachdem ob dali wert oder prozent gewählt ist muss die physical range vom
    /// track control geändert werden.
    /// wenn track control keine physical range unterstützt muss man wieder je nach
    /// auswahl die maximal werte senden.
    /// </summary>
    private void UpdateSlider() {
      // Only the range is changed; the slider position is not converted between the two scales.
      if (controlGear != null) {
        if (this.radio_Dali.Checked) {
          trackDimmen.Maximum = 254;
        } else {
          trackDimmen.Maximum = 100;
        }
      }
    }



    /// <summary>
    /// Sends the slider position as a direct level when the mouse is released, converting percent
    /// to a DALI byte first in percent mode. It uses the same even address (shortAddress &lt;&lt;
    /// 1) as the level field.
    /// </summary>
    private void trackDimmen_MouseUp(Object sender, MouseEventArgs e) {
      // hier muss physical power als direct arc power command gesendet
      // werden.
      if (controlGear != null) {
        byte val = 0;
        if (this.radio_Dali.Checked) {
          val = (byte)trackDimmen.Value;
        } else {
          val = (byte)DaliUtil.InverseDimmkurvePercentToDali(trackDimmen.Value);
        }

        byte shortAddress = (byte)(this.controlGear.shortAddress.Wert << 1);
        DaliSequence sequence = new DaliSequence(TypePriority.Priority_TriggeredByUser);
        sequence.AddTwoByteCommand(shortAddress, val, null);
        controlGear.SendSequence(sequence);
      }
    }

    /// <summary>
    /// The radio buttons switch the slider between the 0–254 DALI scale and the 0–100 percent
    /// scale.
    /// </summary>
    private void radio_Click(Object sender, EventArgs e) {
      this.UpdateSlider();
    }





    /// <summary>
    /// Command frames use (shortAddress &lt;&lt; 1) + 1, so address 5 gives 11 (0x0B). This button
    /// sends data byte 0x00 once.
    /// </summary>
    private void btn_Off_Click(object sender, EventArgs e) {
      byte shortAddress = (byte)((this.controlGear.shortAddress.Wert << 1) + 1);
      DaliSequence sequence = new DaliSequence(TypePriority.Priority_TriggeredByUser);
      sequence.AddTwoByteCommand(shortAddress, 0x00, null);
      controlGear.SendSequence(sequence);
    }

    /// <summary>
    /// Same odd-address command frame as Off, with data byte 0x06.
    /// </summary>
    private void btn_Min_Click(object sender, EventArgs e) {
      byte shortAddress = (byte)((this.controlGear.shortAddress.Wert << 1) + 1);
      DaliSequence sequence = new DaliSequence(TypePriority.Priority_TriggeredByUser);
      sequence.AddTwoByteCommand(shortAddress, 0x06, null);
      controlGear.SendSequence(sequence);
    }


    /// <summary>
    /// Same odd-address command frame with 0x05, the same byte btn_RecallMaxLevel_Click sends to
    /// its GetDeviceHighByteEins address.
    /// </summary>
    private void btn_Max_Click(object sender, EventArgs e) {
      byte shortAddress = (byte)((this.controlGear.shortAddress.Wert << 1) + 1);
      DaliSequence sequence = new DaliSequence(TypePriority.Priority_TriggeredByUser);
      sequence.AddTwoByteCommand(shortAddress, 0x05, null);
      controlGear.SendSequence(sequence);
    }

    /// <summary>
    /// Sends the frame 0xFF, 0x00 through daliPortContainer instead of through controlGear. The
    /// guard checks only daliPortContainer, while the next line still reads controlGear.
    /// </summary>
    private void btn_AllOff_Click(object sender, EventArgs e) {
      if (daliPortContainer != null) {
        byte shortAddress = controlGear.shortAddress.Wert;

        DaliSequence sequence = new DaliSequence(TypePriority.Priority_TriggeredByUser);
        sequence.AddTwoByteCommand(0xFF, 0x00, null);

        daliPortContainer.SendDaliSequence(sequence);
      }
    }


    #endregion

    #region "Scan"


    /// <summary>
    /// The clicked control's Tag holds the directory string passed to the scan. errorContainer is
    /// cleared first so the result dialog shows only this run. Any exception, including a Tag that
    /// is not a string, is ignored by the empty catch.
    /// </summary>
    private void btn_Query_Click(object sender, EventArgs e) {

      try {
        string directory = (String)((Control)sender).Tag;
        if (controlGear != null) {
          this.errorContainer.Clear();
          ScanManager_Base scanAction = new ScanManager_Base(controlGear, controlGear.DaliPort, directory, errorContainer, new ScanResultEventHandler(this.DlgScanResult));
          scanAction.Start();
        }
      } catch { }
    }

    /// <summary>
    /// Scan callback: opens the error container's result dialog for this control, whatever the ok
    /// flag and tag say.
    /// </summary>
    void DlgScanResult(bool ok, Object tag) {
      this.errorContainer.OpenResultDialog(this, true);
    }

    /// <summary>
    /// Scans memoryBank_0 over the device's DaliPort with the Tag directory, and needs both the
    /// bank and the device to be present. It reports to the cleared errorContainer and to
    /// DlgScanResult, as the general query does.
    /// </summary>
    private void btn_QueryMemoryBank0_Click(object sender, EventArgs e) {
      try {
        string directory = (String)((Control)sender).Tag;
        if ((this.memoryBank_0 != null) && (this.controlGear != null)) {
          this.errorContainer.Clear();
          ScanManager_Base scanAction = new ScanManager_Base(memoryBank_0, controlGear.DaliPort, directory, false, true, errorContainer, new ScanResultEventHandler(this.DlgScanResult));
          scanAction.Start();
        }
      } catch { }
    }


    /// <summary>
    /// Scans the device's qti object; no error container or callback is passed, so no result dialog
    /// opens after this scan.
    /// </summary>
    private void button_QueryQti_Click(object sender, EventArgs e) {
      try {
        string directory = (String)((Control)sender).Tag;
        if ((this.controlGear != null) && (this.controlGear.qti != null) && (this.controlGear.qti != null)) {
          ScanManager_Base scanAction = new ScanManager_Base(this.controlGear.qti, controlGear.DaliPort, directory, false, true);
          scanAction.Start();
        }
      } catch { }
    }




    #endregion


    private void TabSelectedIndexChanged(object sender, EventArgs e) {
    }

    private void OnEnter(Object sender, EventArgs e) {
    }


    /// <summary>
    /// Sets serialNumberInvalid.ValidWert to true on the device title, and only when a title
    /// exists.
    /// </summary>
    private void btn_Test2_Click(object sender, EventArgs e) {
      DeviceTitel titel = controlGear.DeviceTitel;
      if (titel != null) {
        titel.serialNumberInvalid.ValidWert = true;
      }
    }

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing) {
      // components is disposed only on an explicit Dispose (disposing true), never from the
      // finalizer path; the base class is disposed in both cases.
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

  }
}
