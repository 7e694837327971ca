/*
 * Refreshes the ControlGearControl displays from the selected controlGear object and sends DALI
 * level commands from its buttons. UpdateElement is the entry point. With no controlGear it blanks
 * every display. With a null name it refreshes all fields. With any other name it refreshes only
 * the fields tied to that one data item. It hands the header title, the short address, the group
 * boxes and the last arc power command to private helpers. Each button handler builds a
 * DaliSequence from an address byte and the entered value and passes it to
 * controlGear.SendSequence, or starts a list scan that reads values back, and does nothing while
 * controlGear is null.
 */
using System;
using System.Windows.Forms;

using Common;
using DaliCommunication;

namespace DaliControlGear.Controls
{
    public partial class ControlGearControl : UserControl
    {

        /// <summary>
        /// diese Methode aktualisiert die Anzeige anhand der auf dem Bus empfangenen antworten
        /// </summary>
        /// <param name="name">das spezielle Datenobjekt das Aktualisiert werden soll, wenn der name = null dann wird alles Aktualisiert</param>
        public void UpdateElement(string name)
        {
            // UpdataGroupFeld is called even here because it has its own null branch that unchecks
            // all sixteen group boxes. label_Port, label_Titel and byteControl_Address are left as
            // they are on this path.
            if (controlGear == null)
            {
                // es gibt kein Objekt
                UpdataGroupFeld();
                byteControl_Level.Clear();
                UpdateSlider();
                byteControl_LevelPowerOn.Clear();
                byteControl_LevelSysFailure.Clear();
                byteControl_LevelMin.Clear();
                byteControl_LevelMax.Clear();
                byteControl_FadeTime.Clear();
                byteControl_FadeRate.Clear();

                // All sixteen scene fields are cleared, matching the sixteen scene indexes written
                // in the full refresh.
                byteControl_Scene_0.Clear();
                byteControl_Scene_1.Clear();
                byteControl_Scene_2.Clear();
                byteControl_Scene_3.Clear();
                byteControl_Scene_4.Clear();
                byteControl_Scene_5.Clear();
                byteControl_Scene_6.Clear();
                byteControl_Scene_7.Clear();
                byteControl_Scene_8.Clear();
                byteControl_Scene_9.Clear();
                byteControl_Scene_10.Clear();
                byteControl_Scene_11.Clear();
                byteControl_Scene_12.Clear();
                byteControl_Scene_13.Clear();
                byteControl_Scene_14.Clear();
                byteControl_Scene_15.Clear();
                byteControl_LevelPhysMin.Clear();

                // The version appears both as a byte field and as a text label, so both are
                // cleared.
                byteControl_Version.Clear();
                label_Version.Text = "";
                byteControl_DeviceTyp.Clear();
                byteControl_Status.Clear();
                jaNein_StatusControlGear.Clear();
                jaNein_QueryLampFailure.Clear();
                jaNein_QueryLampPowerOn.Clear();
                jaNein_QueryLimitError.Clear();
                jaNein_QueryResetState.Clear();
                jaNein_QueryMissingShortAddress.Clear();
                jaNein_QueryPowerFailure.Clear();
                byteControl_RandomAddressHigh.Clear();
                byteControl_RandomAddressMid.Clear();
                byteControl_RandomAddressLow.Clear();

                label_Gtin.Text = "";
                label_SerialNumber.Text = "";
                label_SerialNumberSyrovio.Text = "";
                label_FirmwareVersion.Text = "";
                jaNein_Qti.Clear();
                label_Cin.Text = "";
                textBox_Titel.Text = "";

                // The last arc power label is blanked directly rather than through
                // UpdateLastArcPowerChangeCommand, because that method reads controlGear without a
                // null check.
                byteControl_LastLevelRecall.Clear();
                labelControl_LastArcPowerChangeCommand.Text = "";

                // CheckedSave is set to false for both device type boxes so neither stays ticked
                // from a previously shown device.
                checkBoxField_DeviceType207.CheckedSave = false;
                checkBoxField_DeviceType209.CheckedSave = false;

                return;
            }

            // The full refresh writes the same values as the matching switch cases below, so any
            // change to how one field is shown has to be made in both places.
            if (name == null)
            {
                // aktualisiere alle Felder
                UpdateTitel();
                // UpdateShortAddress dereferences controlGear, which is guaranteed non-null on
                // this path.
                UpdateShortAddress();
                label_Port.Text = DaliHelper.PortToString(controlGear.port.Wert);
                UpdataGroupFeld();
                // The level byte is written before UpdateSlider, the same order the level case
                // uses.
                byteControl_Level.SetValidByte = controlGear.level;
                UpdateSlider();
                byteControl_LevelPowerOn.SetValidByte = controlGear.levelPowerOn;
                byteControl_LevelSysFailure.SetValidByte = controlGear.levelSysFailure;
                byteControl_LevelMin.SetValidByte = controlGear.levelMin;
                byteControl_LevelMax.SetValidByte = controlGear.levelMax;
                byteControl_FadeTime.SetValidByte = controlGear.fadeTime;
                byteControl_FadeRate.SetValidByte = controlGear.fadeRate;

                // Scene fields 0 to 15 map one to one onto controlGear.scenes by index, so scenes
                // must hold at least sixteen entries.
                byteControl_Scene_0.SetValidByte = controlGear.scenes[0];
                byteControl_Scene_1.SetValidByte = controlGear.scenes[1];
                byteControl_Scene_2.SetValidByte = controlGear.scenes[2];
                byteControl_Scene_3.SetValidByte = controlGear.scenes[3];
                byteControl_Scene_4.SetValidByte = controlGear.scenes[4];
                byteControl_Scene_5.SetValidByte = controlGear.scenes[5];
                byteControl_Scene_6.SetValidByte = controlGear.scenes[6];
                byteControl_Scene_7.SetValidByte = controlGear.scenes[7];
                byteControl_Scene_8.SetValidByte = controlGear.scenes[8];
                byteControl_Scene_9.SetValidByte = controlGear.scenes[9];
                byteControl_Scene_10.SetValidByte = controlGear.scenes[10];
                byteControl_Scene_11.SetValidByte = controlGear.scenes[11];
                byteControl_Scene_12.SetValidByte = controlGear.scenes[12];
                byteControl_Scene_13.SetValidByte = controlGear.scenes[13];
                byteControl_Scene_14.SetValidByte = controlGear.scenes[14];
                byteControl_Scene_15.SetValidByte = controlGear.scenes[15];
                byteControl_LevelPhysMin.SetValidByte = controlGear.levelPhysMin;

                // The raw version byte is shown first. The label gets the text of the "version"
                // string item only when that item exists and is valid, otherwise it is blanked so
                // an older text does not remain.
                byteControl_Version.SetValidByte = controlGear.version;
                StringObject version = controlGear.GetDataItemStringObject("version");
                if (version != null && version.IsValid)
                {
                    label_Version.Text = version.Text;
                }
                else
                {
                    label_Version.Text = "";
                }

                byteControl_DeviceTyp.SetValidByte = controlGear.deviceType;
                byteControl_Status.SetValidByte = controlGear.status;
                jaNein_StatusControlGear.SetValidBool = controlGear.controlGear;
                jaNein_QueryLampFailure.SetValidBool = controlGear.lampFailure;
                jaNein_QueryLampPowerOn.SetValidBool = controlGear.lampPowerOn;
                jaNein_QueryLimitError.SetValidBool = controlGear.limitError;
                jaNein_QueryResetState.SetValidBool = controlGear.resetState;
                jaNein_QueryMissingShortAddress.SetValidBool = controlGear.missingShortAddress;
                jaNein_QueryPowerFailure.SetValidBool = controlGear.powerFailure;
                byteControl_RandomAddressHigh.SetValidByte = controlGear.randomHigh;
                byteControl_RandomAddressMid.SetValidByte = controlGear.randomMid;
                byteControl_RandomAddressLow.SetValidByte = controlGear.randomLow;

                // The four identity labels are read from memoryBank_0, a field of this control.
                // Without it they are blanked.
                if (memoryBank_0 != null)
                {
                    label_Gtin.Text = memoryBank_0.GetDataItemText(new DataItemDiscriptor("gtin"));
                    label_SerialNumber.Text = memoryBank_0.GetDataItemText(new DataItemDiscriptor("serialNumber"));
                    label_SerialNumberSyrovio.Text = memoryBank_0.GetDataItemText(new DataItemDiscriptor("serialNumberSyrovio"));
                    label_FirmwareVersion.Text = memoryBank_0.GetDataItemText(new DataItemDiscriptor("firmwareVersion"));
                }
                else
                {
                    label_Gtin.Text = "";
                    label_SerialNumber.Text = "";
                    label_SerialNumberSyrovio.Text = "";
                    label_FirmwareVersion.Text = "";
                }

                // When qti is null, jaNein_Qti and label_Cin keep whatever they showed before,
                // since neither branch writes them.
                if (controlGear.qti != null)
                {
                    jaNein_Qti.SetValidBool = controlGear.qti.qti;
                    label_Cin.Text = controlGear.qti.GetDataItemString("cin");
                }

                // The title box gets text only when a DeviceTitel exists and its titel item is
                // valid. For example, a device that has no title yet shows an empty box.
                DeviceTitel titel = controlGear.DeviceTitel;
                if (titel != null && titel.titel.Valid)
                {
                    textBox_Titel.Text = titel.titel.Text;
                }
                else
                {
                    textBox_Titel.Text = "";
                }

                byteControl_LastLevelRecall.SetValidByte = controlGear.lastSceneRecall;
                UpdateLastArcPowerChangeCommand();


                // Device type elements are looked up by number, 6 for the 207 part and 8 for the
                // 209 part. The "as" cast yields null when the element is missing or of another
                // type, and the box is ticked only when the detection flag is both valid and true.
                ControlGear207 control207 = controlGear.GetDeviceTypeElement(6) as ControlGear207;
                if (control207 != null && control207.p207_Detected.Valid && control207.p207_Detected.Wert)
                {
                    checkBoxField_DeviceType207.CheckedSave = true;
                }
                else
                {
                    checkBoxField_DeviceType207.CheckedSave = false;
                }

                ControlGear209 control209 = controlGear.GetDeviceTypeElement(8) as ControlGear209;
                if (control209 != null && control209.p209_Detected.Valid && control209.p209_Detected.Wert)
                {
                    checkBoxField_DeviceType209.CheckedSave = true;
                }
                else
                {
                    checkBoxField_DeviceType209.CheckedSave = false;
                }
                return;
            }

            // Case labels are data item names. A single changed item only touches its own display,
            // so unrelated fields are not redrawn.
            switch (name)
            {
                // A port change only rebuilds the header title, which contains the port text.
                // label_Port itself is written only by the full refresh.
                case "port":
                    UpdateTitel();
                    break;

                // The short address affects both the header title and the address field, so both
                // helpers are called.
                case "shortAddress":
                    UpdateTitel();
                    UpdateShortAddress();
                    break;

                case "groups":
                    UpdataGroupFeld();
                    break;


                // The slider follows the level, so UpdateSlider runs after the byte field is set.
                case "level":
                    byteControl_Level.SetValidByte = controlGear.level;
                    UpdateSlider();
                    break;

                case "levelPowerOn":
                    byteControl_LevelPowerOn.SetValidByte = controlGear.levelPowerOn;
                    break;

                case "levelSysFailure":
                    byteControl_LevelSysFailure.SetValidByte = controlGear.levelSysFailure;
                    break;

                case "levelMin":
                    byteControl_LevelMin.SetValidByte = controlGear.levelMin;
                    break;

                case "levelMax":
                    byteControl_LevelMax.SetValidByte = controlGear.levelMax;
                    break;

                case "fadeTime":
                    byteControl_FadeTime.SetValidByte = controlGear.fadeTime;
                    break;

                case "fadeRate":
                    byteControl_FadeRate.SetValidByte = controlGear.fadeRate;
                    break;

                // Each scene case writes the field whose number matches the scenes index, e.g.
                // "scene_7" writes scenes[7] into byteControl_Scene_7.
                case "scene_0":
                    byteControl_Scene_0.SetValidByte = controlGear.scenes[0];
                    break;

                case "scene_1":
                    byteControl_Scene_1.SetValidByte = controlGear.scenes[1];
                    break;

                case "scene_2":
                    byteControl_Scene_2.SetValidByte = controlGear.scenes[2];
                    break;

                case "scene_3":
                    byteControl_Scene_3.SetValidByte = controlGear.scenes[3];
                    break;

                case "scene_4":
                    byteControl_Scene_4.SetValidByte = controlGear.scenes[4];
                    break;

                case "scene_5":
                    byteControl_Scene_5.SetValidByte = controlGear.scenes[5];
                    break;

                case "scene_6":
                    byteControl_Scene_6.SetValidByte = controlGear.scenes[6];
                    break;

                case "scene_7":
                    byteControl_Scene_7.SetValidByte = controlGear.scenes[7];
                    break;

                case "scene_8":
                    byteControl_Scene_8.SetValidByte = controlGear.scenes[8];
                    break;

                case "scene_9":
                    byteControl_Scene_9.SetValidByte = controlGear.scenes[9];
                    break;

                case "scene_10":
                    byteControl_Scene_10.SetValidByte = controlGear.scenes[10];
                    break;

                case "scene_11":
                    byteControl_Scene_11.SetValidByte = controlGear.scenes[11];
                    break;

                case "scene_12":
                    byteControl_Scene_12.SetValidByte = controlGear.scenes[12];
                    break;

                case "scene_13":
                    byteControl_Scene_13.SetValidByte = controlGear.scenes[13];
                    break;

                case "scene_14":
                    byteControl_Scene_14.SetValidByte = controlGear.scenes[14];
                    break;

                case "scene_15":
                    byteControl_Scene_15.SetValidByte = controlGear.scenes[15];
                    break;

                case "levelPhysMin":
                    byteControl_LevelPhysMin.SetValidByte = controlGear.levelPhysMin;
                    break;

                // Same two-part version update as in the full refresh.
                case "version":
                    byteControl_Version.SetValidByte = controlGear.version;
                    StringObject version = controlGear.GetDataItemStringObject("version");
                    if (version != null && version.IsValid)
                    {
                        label_Version.Text = version.Text;
                    }
                    else
                    {
                        label_Version.Text = "";
                    }
                    break;

                case "deviceType":
                    byteControl_DeviceTyp.SetValidByte = controlGear.deviceType;
                    break;

                case "status":
                    byteControl_Status.SetValidByte = controlGear.status;
                    break;

                case "controlGear":
                    jaNein_StatusControlGear.SetValidBool = controlGear.controlGear;
                    break;

                case "lampFailure":
                    jaNein_QueryLampFailure.SetValidBool = controlGear.lampFailure;
                    break;

                case "lampPowerOn":
                    jaNein_QueryLampPowerOn.SetValidBool = controlGear.lampPowerOn;
                    break;

                case "limitError":
                    jaNein_QueryLimitError.SetValidBool = controlGear.limitError;
                    break;

                case "resetState":
                    jaNein_QueryResetState.SetValidBool = controlGear.resetState;
                    break;

                case "missingShortAddress":
                    jaNein_QueryMissingShortAddress.SetValidBool = controlGear.missingShortAddress;
                    break;

                case "powerFailure":
                    jaNein_QueryPowerFailure.SetValidBool = controlGear.powerFailure;
                    break;

                case "randomHigh":
                    byteControl_RandomAddressHigh.SetValidByte = controlGear.randomHigh;
                    break;

                case "randomMid":
                    byteControl_RandomAddressMid.SetValidByte = controlGear.randomMid;
                    break;

                case "randomLow":
                    byteControl_RandomAddressLow.SetValidByte = controlGear.randomLow;
                    break;

                // Without memoryBank_0 the GTIN label keeps its current text. The three cases
                // below blank their labels instead.
                case "gtin":
                    if (memoryBank_0 != null)
                        label_Gtin.Text = memoryBank_0.GetDataItemText(new DataItemDiscriptor("gtin"));
                    break;

                case "serialNumber":
                    if (memoryBank_0 != null)
                    {
                        label_SerialNumber.Text = memoryBank_0.GetDataItemText(new DataItemDiscriptor("serialNumber"));
                    }
                    else
                    {
                        label_SerialNumber.Text = "";
                    }
                    break;

                case "serialNumberSyrovio":
                    if (memoryBank_0 != null)
                    {
                        label_SerialNumberSyrovio.Text = memoryBank_0.GetDataItemText(new DataItemDiscriptor("serialNumberSyrovio"));
                    }
                    else
                    {
                        label_SerialNumberSyrovio.Text = "";
                    }
                    break;

                case "firmwareVersion":
                    if (memoryBank_0 != null)
                    {
                        label_FirmwareVersion.Text = memoryBank_0.GetDataItemText(new DataItemDiscriptor("firmwareVersion"));
                    }
                    else
                    {
                        label_FirmwareVersion.Text = "";
                    }
                    break;

                // The qti and cin cases read controlGear.qti directly, so they rely on it being
                // set whenever one of these names arrives.
                case "qti":
                    jaNein_Qti.SetValidBool = controlGear.qti.qti;
                    break;

                case "cin":
                    label_Cin.Text = controlGear.qti.GetDataItemString("cin");
                    break;

                // A title change refreshes both the editable title box and the header label, since
                // UpdateTitel puts the title in front of the port and address text.
                case "titel":
                    DeviceTitel titel = controlGear.DeviceTitel;
                    if (titel != null && titel.titel.Valid)
                    {
                        textBox_Titel.Text = titel.titel.Text;
                    }
                    else
                    {
                        textBox_Titel.Text = "";
                    }
                    UpdateTitel();
                    break;

                case "lastSceneRecall":
                    byteControl_LastLevelRecall.SetValidByte = controlGear.lastSceneRecall;
                    break;

                // The label text is rebuilt from the stored command number by
                // UpdateLastArcPowerChangeCommand.
                case "lastArcPowerChangeCommand":
                    UpdateLastArcPowerChangeCommand();
                    break;

                // The 207 and 209 detection cases repeat the lookup from the full refresh with
                // element numbers 6 and 8.
                case "p207_Detected":
                    ControlGear207 control207 = controlGear.GetDeviceTypeElement(6) as ControlGear207;
                    if (control207 != null && control207.p207_Detected.Valid && control207.p207_Detected.Wert)
                    {
                        checkBoxField_DeviceType207.CheckedSave = true;
                    }
                    else
                    {
                        checkBoxField_DeviceType207.CheckedSave = false;
                    }
                    break;

                case "p209_Detected":
                    ControlGear209 control209 = controlGear.GetDeviceTypeElement(8) as ControlGear209;
                    if (control209 != null && control209.p209_Detected.Valid && control209.p209_Detected.Wert)
                    {
                        checkBoxField_DeviceType209.CheckedSave = true;
                    }
                    else
                    {
                        checkBoxField_DeviceType209.CheckedSave = false;
                    }
                    break;

            }
        }




        /// <summary>
        /// Builds the header text in the form "&lt;title&gt; - Ballast Port: &lt;port&gt;, Address:
        /// &lt;address&gt;", leaving out the title part when no valid title exists. Example: title
        /// "Office", stored address 4 and startWithOne on give "Office - Ballast Port: &lt;port
        /// text&gt;, Address: 5". Without a device the header reads "No ballast".
        /// </summary>
        private void UpdateTitel()
        {
            if (controlGear != null)
            {
                System.Text.StringBuilder builder = new System.Text.StringBuilder();

                DeviceTitel titel = controlGear.DeviceTitel;
                if (titel != null && titel.titel.Valid)
                {
                    builder.Append(titel.titel.Text);
                    builder.Append(" - ");
                }

                builder.Append("Ballast Port: ");
                builder.Append(DaliHelper.PortToString(controlGear.port.Wert));
                builder.Append(", Address: ");

                // Address 0xFF is shown as "Broadcast" before any offset is applied, so it is
                // never shown as 256.
                if (controlGear.shortAddress.Wert == 0xFF)
                {
                    builder.Append("Broadcast");
                }
                else
                {
                    // The startWithOne option only changes the displayed number, e.g. stored
                    // address 0 is shown as 1. The stored address itself is not modified.
                    if (optionControlHelper.GetOptionBool("startWithOne") == true)
                    {
                        builder.Append((controlGear.shortAddress.Wert + 1).ToString());
                    }
                    else
                    {
                        builder.Append(controlGear.shortAddress.Wert.ToString());
                    }
                }

                label_Titel.Text = builder.ToString();
            }
            else
            {
                label_Titel.Text = "No ballast";
            }
        }

        /// <summary>
        /// Writes the short address into byteControl_Address using the same startWithOne offset as
        /// the header. There is no null check, so callers must ensure controlGear is set, which
        /// both shown call sites do. Because of the byte cast, 0xFF plus one wraps to 0 when the
        /// option is on.
        /// </summary>
        private void UpdateShortAddress()
        {
            if (optionControlHelper.GetOptionBool("startWithOne") == true)
            {
                byteControl_Address.Wert = (byte)(controlGear.shortAddress.Wert + 1);
            }
            else
            {
                byteControl_Address.Wert = controlGear.shortAddress.Wert;
            }

            // Valid is set to true unconditionally after the value is written, regardless of the
            // validity of controlGear.shortAddress.
            byteControl_Address.Valid = true;
        }

        /// <summary>
        /// Shows group membership in sixteen check boxes. A box is ticked only when its groups
        /// entry is both valid and true, so a group that has not been read yet shows as unchecked.
        /// Without a device all boxes are unchecked.
        /// </summary>
        private void UpdataGroupFeld()
        {
            if (controlGear == null)
            {
                check_Group0.CheckedSave = false;
                check_Group1.CheckedSave = false;
                check_Group2.CheckedSave = false;
                check_Group3.CheckedSave = false;
                check_Group4.CheckedSave = false;
                check_Group5.CheckedSave = false;
                check_Group6.CheckedSave = false;
                check_Group7.CheckedSave = false;
                check_Group8.CheckedSave = false;
                check_Group9.CheckedSave = false;
                check_Group10.CheckedSave = false;
                check_Group11.CheckedSave = false;
                check_Group12.CheckedSave = false;
                check_Group13.CheckedSave = false;
                check_Group14.CheckedSave = false;
                check_Group15.CheckedSave = false;
                return;
            }

            check_Group0.CheckedSave = controlGear.groups[0].Valid && controlGear.groups[0].Wert;
            check_Group1.CheckedSave = controlGear.groups[1].Valid && controlGear.groups[1].Wert;
            check_Group2.CheckedSave = controlGear.groups[2].Valid && controlGear.groups[2].Wert;
            check_Group3.CheckedSave = controlGear.groups[3].Valid && controlGear.groups[3].Wert;
            check_Group4.CheckedSave = controlGear.groups[4].Valid && controlGear.groups[4].Wert;
            check_Group5.CheckedSave = controlGear.groups[5].Valid && controlGear.groups[5].Wert;
            check_Group6.CheckedSave = controlGear.groups[6].Valid && controlGear.groups[6].Wert;
            check_Group7.CheckedSave = controlGear.groups[7].Valid && controlGear.groups[7].Wert;
            check_Group8.CheckedSave = controlGear.groups[8].Valid && controlGear.groups[8].Wert;
            check_Group9.CheckedSave = controlGear.groups[9].Valid && controlGear.groups[9].Wert;
            check_Group10.CheckedSave = controlGear.groups[10].Valid && controlGear.groups[10].Wert;
            check_Group11.CheckedSave = controlGear.groups[11].Valid && controlGear.groups[11].Wert;
            check_Group12.CheckedSave = controlGear.groups[12].Valid && controlGear.groups[12].Wert;
            check_Group13.CheckedSave = controlGear.groups[13].Valid && controlGear.groups[13].Wert;
            check_Group14.CheckedSave = controlGear.groups[14].Valid && controlGear.groups[14].Wert;
            check_Group15.CheckedSave = controlGear.groups[15].Valid && controlGear.groups[15].Wert;
        }

		/// <summary>
		/// Turns the stored last arc power command number into readable text. It requires
		/// controlGear to be non-null, and leaves the label empty when the stored value is invalid,
		/// has no description, or the formatting throws.
		/// </summary>
		public void UpdateLastArcPowerChangeCommand()
		{
			string command = "";

			if (controlGear.lastArcPowerChangeCommand.Valid)
			{
				try
				{
					// The stored value is cast to TypeCmdNr and its description is looked up with
					// the second argument 255. A null result leaves the text empty.
					TypeCmdNr commandNr = (TypeCmdNr)controlGear.lastArcPowerChangeCommand.Wert;
					DaliItemDescriptionItem item = DaliItemDescriptionCenter.GetDescription(commandNr, 255);
					if (item != null)
					{
						int stepCount = 0;
						// Command numbers 16 to 31 carry a step count equal to the number minus
						// 16, e.g. 20 gives 4. It is inserted through the {0} placeholder of the
						// description. For other numbers 0 is passed, which String.Format ignores
						// when the description has no placeholder.
						if ((int)commandNr >= 16 && (int)commandNr <= 31)
						{
							stepCount = (int)commandNr - 16;
						}
						
						// If the description holds a placeholder index beyond 0, String.Format
						// throws a FormatException, which the empty catch turns into an empty
						// label.
						command = String.Format(item.description, stepCount);
					}
				}
				catch
				{}
			}

			labelControl_LastArcPowerChangeCommand.Text = command;
		}

        public void SetDevice()
        {
        }

        private void DlgSetDevice()
        {

        }
        #region ControlKnopfaktion
        /// <summary>
        /// Control.Update repaints the panel's invalidated areas at once, so the parameter panel is
        /// redrawn while it is scrolled rather than after.
        /// </summary>
        void panel_Parameter_Scroll(object sender, ScrollEventArgs e)
        {
            panel_Parameter.Update();
        }

        /// <summary>
        /// Sends a single two-byte frame, the address byte from GetDeviceHighByteEins followed by
        /// 0x00, with priority5.
        /// </summary>
        void btn_LevelOff_Click(object sender, EventArgs e)
        {
            if (controlGear != null)
            {
                byte high = GetDeviceHighByteEins();
                DaliSequence seq = new DaliSequence(TypePriority.priority5);
                // die Leuchte Ausschalten
                seq.AddTwoByteCommand(high, (byte)0x00, null);
                controlGear.SendSequence(seq);
            }
        }

        /// <summary>
        /// Reads back the eight level and fade parameters. The descriptor names equal the case
        /// names in UpdateElement, so a display update for each item can be triggered by that name.
        /// </summary>
        void btn_QueryLevelParameter_Click(object sender, EventArgs e)
        {
            if (controlGear != null)
            {
                DataItemDiscriptorList list = new DataItemDiscriptorList();
                list.list.Add(new DataItemDiscriptor("level"));
                list.list.Add(new DataItemDiscriptor("levelMin"));
                list.list.Add(new DataItemDiscriptor("levelPhysMin"));
                list.list.Add(new DataItemDiscriptor("levelMax"));
                list.list.Add(new DataItemDiscriptor("levelPowerOn"));
                list.list.Add(new DataItemDiscriptor("levelSysFailure"));
                list.list.Add(new DataItemDiscriptor("fadeRate"));
                list.list.Add(new DataItemDiscriptor("fadeTime"));

                // The scan gets the descriptor list, the device and its DaliPort. The two last
                // arguments are passed as null, and the scan runs once Start is called.
                ScanManager_List scan = new ScanManager_List(list, controlGear, controlGear.DaliPort, null, null);
                scan.Start();
            }
        }

        /// <summary>
        /// Unlike the other handlers, this uses GetDeviceHighByte and passes the address byte and
        /// the entered level straight to the DaliSequence constructor instead of calling
        /// AddTwoByteCommand.
        /// </summary>
        void btn_SendLevel_Click(object sender, EventArgs e)
        {
            if (controlGear != null)
            {
                byte high = GetDeviceHighByte();
                DaliSequence seq = new DaliSequence(TypePriority.priority5, high, byteControl_Level.Wert);
                controlGear.SendSequence(seq);
            }
        }


        /// <summary>
        /// Three frames in order: 0xA3 carrying the entered value, then the device address with
        /// command byte 0x2D twice. The value has to be loaded before the store command. The repeat
        /// follows the DALI rule that configuration commands take effect only when received twice
        /// in a row.
        /// </summary>
        void btn_SendLevelPowerOn_Click(object sender, EventArgs e)
        {
            if (controlGear != null)
            {
                byte high = GetDeviceHighByteEins();
                DaliSequence seq = new DaliSequence(TypePriority.priority5);
                seq.AddTwoByteCommand((byte)0XA3, byteControl_LevelPowerOn.Wert, null);
                seq.AddTwoByteCommand(high, (byte)0x2D, null);
                seq.AddTwoByteCommand(high, (byte)0X2D, null);
                controlGear.SendSequence(seq);
            }
        }

        /// <summary>
        /// Same three-frame pattern as the power-on level, with the system failure value and
        /// command byte 0x2C.
        /// </summary>
        void btn_SendLevelSysFailure_Click(object sender, EventArgs e)
        {
            if (controlGear != null)
            {
                byte high = GetDeviceHighByteEins();
                DaliSequence seq = new DaliSequence(TypePriority.priority5);
                seq.AddTwoByteCommand((byte)0xA3, byteControl_LevelSysFailure.Wert, null);
                seq.AddTwoByteCommand(high, (byte)0x2C, null);
                seq.AddTwoByteCommand(high, (byte)0X2C, null);
                controlGear.SendSequence(seq);
            }
        }

        /// <summary>
        /// Same three-frame pattern, with the minimum level value and command byte 0x2B.
        /// </summary>
        void btn_SendLevelMin_Click(object sender, EventArgs e)
        {
            if (controlGear != null)
            {
                byte high = GetDeviceHighByteEins();
                DaliSequence seq = new DaliSequence(TypePriority.priority5);
                seq.AddTwoByteCommand((byte)0xA3, byteControl_LevelMin.Wert, null);
                seq.AddTwoByteCommand(high, (byte)0x2B, null);
                seq.AddTwoByteCommand(high, (byte)0X2B, null);
                controlGear.SendSequence(seq);
            }
        }

        /// <summary>
        /// A single frame with command byte 0x06 and no value load, so nothing is repeated.
        /// </summary>
        void btn_RecallMinLevel_Click(object sender, EventArgs e)
        {
            if (controlGear != null)
            {
                byte high = GetDeviceHighByteEins();
                DaliSequence seq = new DaliSequence(TypePriority.priority5);
                seq.AddTwoByteCommand(high, (byte)0x06, null);
                controlGear.SendSequence(seq);
            }
        }

        /// <summary>
        /// Same three-frame pattern, with the maximum level value and command byte 0x2A.
        /// </summary>
        void btn_SendLevelMax_Click(object sender, EventArgs e)
        {
            if (controlGear != null)
            {
                byte high = GetDeviceHighByteEins();
                DaliSequence seq = new DaliSequence(TypePriority.priority5);
                seq.AddTwoByteCommand((byte)0xA3, byteControl_LevelMax.Wert, null);
                seq.AddTwoByteCommand(high, (byte)0x2A, null);
                seq.AddTwoByteCommand(high, (byte)0X2A, null);
                controlGear.SendSequence(seq);
            }
        }

        #endregion
    }
}
