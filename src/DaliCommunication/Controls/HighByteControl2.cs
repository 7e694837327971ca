/*
 * Lets the user choose a target (broadcast, a single address or a group), up to four ports and a
 * priority, and packs the target into one byte. HighByte is the hub: its getter builds the byte
 * from whichever radio button is checked and the matching combo text, and its setter decodes a
 * byte back into a radio choice and combo text. GroupEnabled, PlugPlayTypeEnable and
 * Group32Enabled share control of radio_Group's visibility and the group range, so each setter
 * reads the others' state. When the group choice is hidden they fall back to HighByte = 0xfe.
 * SendDaliSequence sends a sequence to each checked port that the container returns.
 */
using System;
using System.Windows.Forms;

namespace DaliCommunication.Controls
{
  public partial class HighByteControl2 : UserControl
  {
    private byte portSize = 1;
    private TypePriority priority = TypePriority.Command;
    private bool plugPlayTypeEnable = false;
    private bool group32Enabled = false;
    private bool broadcastUnadressedEnable = false;
    private bool iecInputDeviceMode = false;
    private bool groupEnabled;

    public HighByteControl2()
    {
      InitializeComponent();
      // Copies the designer-set visibility of radio_Group so that GroupEnabled reports it before
      // any setter runs.
      groupEnabled = radio_Group.Visible;

      byte i;
      for (i = 0; i < 16; i++)
      {
        combo_Group.Items.Add(i.ToString());
      }
      combo_Group.Text = "0";
      for (i = 0; i < 64; i++)
      {
        combo_Address.Items.Add(i.ToString());
      }
      combo_Address.Text = "0";
      radio_AllAndUnadressed.Checked = true;

      string tempString = "";
      comboBox_Property.Items.Add("1 - " + Common.Resource.GetString("IDS_Sequence"));
      comboBox_Property.Items.Add("2 - " + Common.Resource.GetString("IDS_LightCmdManual"));
      comboBox_Property.Items.Add("3 - " + Common.Resource.GetString("IDS_CouplerSignal"));
      tempString = Common.Resource.GetString("IDS_Command");
      comboBox_Property.Items.Add("4 - " + tempString);
      comboBox_Property.Items.Add("5 - " + Common.Resource.GetString("IDS_LightCmdAutomatic"));
      comboBox_Property.Text = tempString;

      // Runs the HighByte setter, which checks the broadcast radio and calls UpdateComboVisible,
      // so both number combos start hidden even though the designer leaves them visible.
      HighByte = 0xfe;
    }

    public byte Port
    {
      get
      {
        return 0;
      }
    }

    public byte PortSize
    {
      get
      {
        return portSize;
      }
      set
      {
        // Values outside 1 to 4 are ignored and the old size is kept. checkBox_0 is never hidden;
        // each further box is shown once the size reaches its index + 1.
        if (value >= 1 && value <= 4)
        {
          if (portSize != value)
          {
            if (value >= 2)
            {
              checkBox_1.Visible = true;
            }
            else
            {
              checkBox_1.Visible = false;
            }
            if (value >= 3)
            {
              checkBox_2.Visible = true;
            }
            else
            {
              checkBox_2.Visible = false;
            }
            if (value >= 4)
            {
              checkBox_3.Visible = true;
            }
            else
            {
              checkBox_3.Visible = false;
            }
          }
          portSize = value;
        }
      }
    }

    public uint PortMask
    {
      get
      {
        // Bit i mirrors port i, and only ports below portSize are read. For example, with portSize
        // 3 and ports A and C checked the mask is 0b101 = 5.
        uint mask = 0;
        for (byte i = 0; i < portSize; i++)
        {
          if (GetPort(i))
          {
            mask |= (uint)(1 << i);
          }
        }
        return mask;
      }
      set
      {
        // Bits at or above portSize are ignored, so with portSize 2 a value of 0xF sets only A and
        // B.
        for (byte i = 0; i < portSize; i++)
        {
          if ((value & (1 << i)) != 0)
          {
            SetPort(i, true);
          }
          else
          {
            SetPort(i, false);
          }
        }
      }
    }

    public bool PortEnabled
    {
      get
      {
        return groupBox_Port.Visible;
      }
      set
      {
        groupBox_Port.Visible = value;
      }
    }

    public bool GroupEnabled
    {
      get
      {
        return groupEnabled;
      }
      set
      {
        // Stores the requested value even when Plug&Play forces the radio to stay visible, so the
        // getter returns what was set, not what is shown.
        groupEnabled = value;
        bool setting = value;
        if (plugPlayTypeEnable)
        {
          setting = true;
        }
        radio_Group.Visible = setting;
        if (radio_Group.Checked)
        {
          combo_Group.Visible = setting;
        }
        else
        {
          combo_Group.Visible = false;
        }
        // If the group radio disappears while it was selected, resetting to broadcast keeps
        // HighByte from encoding a choice that is no longer visible.
        if (!setting)
        {
          HighByte = 0xfe;
        }
      }
    }

    public bool PropertyEnabled
    {
      get
      {
        return groupBox_property.Visible;
      }
      set
      {
        groupBox_property.Visible = value;
      }
    }

    public byte HighByte
    {
      get
      {
        // This default also covers radio_AllSecond: none of the three branches below matches it,
        // so it yields 0xfe.
        byte byteValue = 0xfe;
        if (radio_Adresse.Checked)
        {
          try
          {
            // Text that is not a number, or that overflows a byte (such as "300"), makes Parse
            // throw, and the catch selects address 0.
            byteValue = byte.Parse(combo_Address.Text);
          }
          catch
          {
            byteValue = 0;
          }
          if (byteValue > 63)
          {
            byteValue = 63;
          }
          // The address goes into bits 1 to 6 with bit 0 clear. For example, address 10 gives
          // 0x14.
          byteValue = (byte)(byteValue << 1);
        }
        if (radio_Group.Checked)
        {
          try
          {
            byteValue = byte.Parse(combo_Group.Text);
          }
          catch
          {
            byteValue = 0;
          }
          // The group is capped at 15 unless the 32-group list is active, and at 31 in any case.
          if (!group32Enabled && byteValue > 15)
          {
            byteValue = 15;
          }
          if (byteValue > 31)
          {
            byteValue = 31;
          }
          // The group goes into bits 1 to 5 with bit 7 set. For example, group 5 gives 0x8A.
          byteValue = (byte)((byteValue << 1) | 0x80);
        }
        if (radio_AllAndUnadressed.Checked)
        {
          if (broadcastUnadressedEnable)
          {
            // With the unaddressed mode on, the top radio yields 0xfd instead of 0xfe.
            byteValue = 0xfd;
          }
          else
          {
            byteValue = 0xfe;
          }
        }
        return byteValue;
      }
      set
      {
        // Bit 0 is dropped before decoding, so 0xfd and 0xfc decode alike, and so do 0x15 and
        // 0x14.
        byte typeValue = (byte)(value & 0xfe);
        if (typeValue == 0xfe)
        {
          if (!broadcastUnadressedEnable)
          {
            radio_AllAndUnadressed.Checked = true;
          }
          else
          {
            radio_AllSecond.Checked = true;
          }
        }
        else
        {
          // Bits 1 to 6 give the number. For example, 0x14 gives address 10, and 0x8A (bit 7 set,
          // bit 6 clear) gives group 5.
          byte ta = (byte)((typeValue & 126) >> 1);
          if ((typeValue & 0x80) == 0)
          {
            combo_Address.Text = ta.ToString();
            radio_Adresse.Checked = true;
          }
          else if ((typeValue & 0x40) == 0)
          {
            if (!group32Enabled && ta > 15)
            {
              ta = 15;
            }
            combo_Group.Text = ta.ToString();
            radio_Group.Checked = true;
          }
          else if (broadcastUnadressedEnable && typeValue == 0xfc)
          {
            radio_AllAndUnadressed.Checked = true;
          }
        }
        // Setting Checked from code does not raise the radios' Click event, so the combo
        // visibility must be refreshed here explicitly.
        UpdateComboVisible();
      }
    }

    public byte HighByteEins
    {
      get
      {
        byte data = HighByte;
        // Same byte as HighByte with bit 0 forced on. For example, address 10 gives 0x15.
        return (byte)(data | 0x01);
      }
      set
      {
        HighByte = (byte)(value & 0xfe);
      }
    }

    public TypePriority Priority
    {
      get
      {
        return TypePriority.Command;
      }
      set
      {
        switch (value)
        {
          case TypePriority.Sequence:
            // Changing SelectedIndex raises comboBox_Property_SelectedIndexChanged, which also
            // writes priority. The assignment after the switch covers values that leave the index
            // unchanged.
            comboBox_Property.SelectedIndex = 0;
            break;

          case TypePriority.Light:
            comboBox_Property.SelectedIndex = 1;
            break;

          case TypePriority.Signal:
            comboBox_Property.SelectedIndex = 2;
            break;

          case TypePriority.Command:
            comboBox_Property.SelectedIndex = 3;
            break;

          case TypePriority.AutoLight:
            comboBox_Property.SelectedIndex = 4;
            break;
        }
        priority = value;
      }
    }
    public bool PlugPlayTypeEnable
    {
      get
      {
        return plugPlayTypeEnable;
      }
      set
      {
        plugPlayTypeEnable = value;
        if (plugPlayTypeEnable)
        {
          // The doubled ampersand shows as a single "&" because WinForms treats one "&" as a
          // mnemonic marker.
          radio_Group.Text = "Plug&&Play";
        }
        else
        {
          radio_Group.Text = "Group";
        }
        bool setting = value;
        // The radio stays visible if either Plug&Play or the group option wants it. It is hidden,
        // and the target reset to broadcast, only when both are off.
        if (GroupEnabled)
        {
          setting = true;
        }
        radio_Group.Visible = setting;
        if (radio_Group.Checked)
        {
          combo_Group.Visible = setting;
        }
        else
        {
          combo_Group.Visible = false;
        }
        if (!setting)
        {
          HighByte = 0xfe;
        }
      }
    }
    public bool Group32Enabled
    {
      get
      {
        return group32Enabled;
      }
      set
      {
        if (group32Enabled != value)
        {
          group32Enabled = value;
          // GroupEnabled is set first so that the PlugPlayTypeEnable = false call below finds
          // groups enabled and keeps radio_Group visible.
          GroupEnabled = group32Enabled;
          if (group32Enabled)
          {
            PlugPlayTypeEnable = false;
            // Rebuilding the list resets the selection to group 0, so a previously chosen group
            // above 15 is not kept when switching back to 16 groups.
            combo_Group.Items.Clear();
            for (int i = 0; i < 32; i++)
            {
              combo_Group.Items.Add(i.ToString());
            }
            combo_Group.Text = "0";
          }
          else
          {
            combo_Group.Items.Clear();
            for (int i = 0; i < 16; i++)
            {
              combo_Group.Items.Add(i.ToString());
            }
            combo_Group.Text = "0";
          }
        }
      }
    }
    public bool BroadcastUnadressedEnable
    {
      get
      {
        return broadcastUnadressedEnable;
      }
      set
      {
        broadcastUnadressedEnable = value;
        if (broadcastUnadressedEnable)
        {
          radio_AllSecond.Visible = true;
          radio_AllAndUnadressed.Text = "Broadcast Unaddressed";
        }
        else
        {
          radio_AllSecond.Visible = false;
          radio_AllAndUnadressed.Text = "Broadcast";
        }
      }
    }
    public bool IecInputDeviceMode
    {
      get
      {
        return iecInputDeviceMode;
      }
      set
      {
        // Only stored here. SendDaliSequence copies it onto the sequence only when it is true.
        iecInputDeviceMode = value;
      }
    }

    /// <summary>
    /// Set Port
    /// </summary>
    /// <param name="index">0 - 3</param>
    /// <param name="select">true or false</param>
    public void SetPort(byte index, bool select)
    {
      // Indexes at or above portSize are ignored, so hidden check boxes cannot be changed through
      // this method.
      if (index < portSize)
      {
        switch (index)
        {
          case 0:
            checkBox_0.Checked = select;
            break;

          case 1:
            checkBox_1.Checked = select;
            break;

          case 2:
            checkBox_2.Checked = select;
            break;

          case 3:
            checkBox_3.Checked = select;
            break;
        }
      }
    }

    /// <summary>
    /// Get Port
    /// </summary>
    /// <param name="index">0 - 3</param>
    /// <returns>Port</returns>
    public bool GetPort(byte index)
    {
      if (index < portSize)
      {
        switch (index)
        {
          case 0:
            return checkBox_0.Checked;

          case 1:
            return checkBox_1.Checked;

          case 2:
            return checkBox_2.Checked;

          case 3:
            return checkBox_3.Checked;
        }
      }
      // Also returned for any index at or above portSize, which keeps PortMask and
      // SendDaliSequence from reading hidden ports.
      return false;
    }

    private void radio_Click(object sender, EventArgs e)
    {
      UpdateComboVisible();
    }

    private void combo_Address_Click(object sender, EventArgs e)
    {
      radio_Adresse.Checked = true;
    }

    private void combo_Group_Click(object sender, EventArgs e)
    {
      radio_Group.Checked = true;
    }

    private void UpdateComboVisible()
    {
      if (radio_Adresse.Checked)
      {
        combo_Address.Visible = true;
      }
      else
      {
        combo_Address.Visible = false;
      }
      if (radio_Group.Checked)
      {
        combo_Group.Visible = true;
      }
      else
      {
        combo_Group.Visible = false;
      }
    }

    private void comboBox_Property_SelectedIndexChanged(object sender, EventArgs e)
    {
      // The stored value is the list index + 1. For example, index 3 gives 4. With no selection
      // the index is -1, which wraps through byte to 255, and 255 + 1 cast to byte gives 0.
      priority = (TypePriority)(byte)((byte)comboBox_Property.SelectedIndex + 1);
    }

    public void SendDaliSequence(DaliPortContainer daliPortContainer, DaliSequence daliSequence)
    {
      if (daliPortContainer == null)
      {
        return;
      }
      byte dataCount = 0;
      if (groupBox_property.Visible)
      {
        // Priority is copied only while the priority box is shown. Otherwise the sequence keeps
        // its own value.
        daliSequence.Priority = Priority;
      }
      if (iecInputDeviceMode)
      {
        daliSequence.iecInputDeviceMode = iecInputDeviceMode;
      }
      for (byte i = 0; i < portSize; i++)
      {
        if (!GetPort(i))
        {
          continue;
        }
        DaliSequence sequence;
        // The first checked port gets the caller's sequence object, and each later port gets the
        // result of MakeCopy. For example, with ports A and C checked, A sends daliSequence and C
        // sends a copy.
        if (dataCount == 0)
        {
          sequence = daliSequence;
        }
        else
        {
          sequence = daliSequence.MakeCopy();
        }
        DaliPort port = (DaliPort)daliPortContainer.GetElement(i);
        if (port != null)
        {
          port.SendSequence(sequence);
        }
        // Counted even when the container returns no port for this index, so a later port still
        // receives a copy.
        dataCount++;
      }
    }
  }
}
