/*
 * Lets the user pick an instance addressing mode and a number from 0 to 31, and converts between
 * that choice and a single byte. InstanceByte's getter combines a per-mode prefix with the number,
 * or returns a fixed code for the five modes that take no number. Its setter reverses this using
 * the top three bits. UpdateComboVisible hides the number list for the fixed-code modes. The self
 * flag keeps it from running while the constructor fills the lists.
 */
using System;
using System.Windows.Forms;

namespace DaliCommunication.Controls
{
  public partial class InstanceByteControl : UserControl
  {
    /// <summary>
    /// True only while the constructor runs, because setting combo_Type.Text there raises
    /// SelectedIndexChanged before the number list is filled.
    /// </summary>
    private bool self;

    private const string conTypeDevice = "Device";
    private const string conTypeInstanceNumber = "Instance Number";
    private const string conTypeInstanceGroup = "Instance Group";
    private const string conTypeInstanceType = "Instance Type";
    private const string conTypeInstanceBroadcast = "Instance Broadcast";
    private const string conTypeFeatureOnInstanceNumberLevel = "Feature On Instance Number Level";
    private const string conTypeFeatureOnInstanceGroupLevel = "Feature On Instance Group Level";
    private const string conTypeFeatureOnInstanceTypeLevel = "Feature On Instance Type Level";
    private const string conTypeFeatureBroadcast = "Feature Broadcast";
    private const string conTypeFeatureOnInstanceBroadcastLevel = "Feature On Instance Broadcast Level";
    private const string conTypeFeatureOnDeviceLevel = "Feature On Device Level";

    public InstanceByteControl()
    {
      InitializeComponent();

      self = true;
      combo_Type.Items.Add(conTypeDevice);
      combo_Type.Items.Add(conTypeInstanceNumber);
      combo_Type.Items.Add(conTypeInstanceGroup);
      combo_Type.Items.Add(conTypeInstanceType);
      combo_Type.Items.Add(conTypeInstanceBroadcast);
      combo_Type.Items.Add(conTypeFeatureOnInstanceNumberLevel);
      combo_Type.Items.Add(conTypeFeatureOnInstanceGroupLevel);
      combo_Type.Items.Add(conTypeFeatureOnInstanceTypeLevel);
      combo_Type.Items.Add(conTypeFeatureOnInstanceBroadcastLevel);
      combo_Type.Items.Add(conTypeFeatureBroadcast);
      combo_Type.Items.Add(conTypeFeatureOnDeviceLevel);
      combo_Type.Text = conTypeInstanceNumber;
      for (byte i = 0; i < 32; i++)
      {
        combo_Number.Items.Add(i.ToString());
      }
      combo_Number.Text = "0";
      self = false;
    }

    public byte InstanceByte
    {
      get
      {
        // Stays 0 if the type text matches none of the listed modes, for example if the user typed
        // free text.
        byte instanceValue = 0;
        byte tempValue = 0;
        try
        {
          tempValue = byte.Parse(combo_Number.Text);
        }
        catch
        {
          tempValue = 0;
        }
        switch (combo_Type.Text)
        {
          case conTypeInstanceNumber:
            instanceValue = tempValue;
            break;

          case conTypeInstanceGroup:
            // The mode goes in the top bits and the number in the low five bits. For example,
            // Instance Group with number 3 gives 0x83, and Feature On Instance Type Level with 2
            // gives 0x62.
            instanceValue = (byte)(0x80 | tempValue);
            break;

          case conTypeInstanceType:
            instanceValue = (byte)(0xc0 | tempValue);
            break;

          case conTypeFeatureOnInstanceNumberLevel:
            instanceValue = (byte)(0x20 | tempValue);
            break;

          case conTypeFeatureOnInstanceGroupLevel:
            instanceValue = (byte)(0xa0 | tempValue);
            break;

          case conTypeFeatureOnInstanceTypeLevel:
            instanceValue = (byte)(0x60 | tempValue);
            break;

          case conTypeFeatureBroadcast:
            instanceValue = 0xf9;
            break;

          case conTypeFeatureOnInstanceBroadcastLevel:
            instanceValue = 0xfd;
            break;

          case conTypeInstanceBroadcast:
            instanceValue = 0xff;
            break;

          case conTypeFeatureOnDeviceLevel:
            instanceValue = 0xfc;
            break;

          case conTypeDevice:
            instanceValue = 0xfe;
            break;
        }
        return instanceValue;
      }
      set
      {
        // The five fixed codes are checked first, because their top three bits would otherwise
        // fall into the numbered-mode cases below.
        switch (value)
        {
          case 0xf9:
            combo_Type.Text = conTypeFeatureBroadcast;
            break;

          case 0xfd:
            combo_Type.Text = conTypeFeatureOnInstanceBroadcastLevel;
            break;

          case 0xff:
            combo_Type.Text = conTypeInstanceBroadcast;
            break;

          case 0xfc:
            combo_Type.Text = conTypeFeatureOnDeviceLevel;
            break;

          case 0xfe:
            combo_Type.Text = conTypeDevice;
            break;

          default:
            {
              // The top three bits select the mode and the low five bits the number. For example,
              // 0xA3 gives mode 5 (Feature On Instance Group Level) with number 3. Modes 2 and 7
              // have no case and leave both combos unchanged.
              byte ta = (byte)((value & 0xe0) >> 5);
              switch (ta)
              {
                case 0:
                  combo_Type.Text = conTypeInstanceNumber;
                  combo_Number.Text = (value & 31).ToString();
                  break;

                case 4:
                  combo_Type.Text = conTypeInstanceGroup;
                  combo_Number.Text = (value & 31).ToString();
                  break;

                case 6:
                  combo_Type.Text = conTypeInstanceType;
                  combo_Number.Text = (value & 31).ToString();
                  break;

                case 1:
                  combo_Type.Text = conTypeFeatureOnInstanceNumberLevel;
                  combo_Number.Text = (value & 31).ToString();
                  break;

                case 5:
                  combo_Type.Text = conTypeFeatureOnInstanceGroupLevel;
                  combo_Number.Text = (value & 31).ToString();
                  break;

                case 3:
                  combo_Type.Text = conTypeFeatureOnInstanceTypeLevel;
                  combo_Number.Text = (value & 31).ToString();
                  break;
              }
            }
            break;
        }
        UpdateComboVisible();
      }
    }

    public bool IsFeatureOnInstanceSelected
    {
      get
      {
        var type = combo_Type.Text;
        // Feature Broadcast and Feature On Device Level are not counted here, although Feature On
        // Instance Broadcast Level is.
        if (type == conTypeFeatureOnInstanceNumberLevel || type == conTypeFeatureOnInstanceGroupLevel || type == conTypeFeatureOnInstanceTypeLevel
             || type == conTypeFeatureOnInstanceBroadcastLevel)
        {
          return true;
        }
        return false;
      }
    }

    private void combo_Type_SelectedIndexChanged(object sender, EventArgs e)
    {
      UpdateComboVisible();
    }

    private void UpdateComboVisible()
    {
      if (self)
      {
        return;
      }
      var type = combo_Type.Text;
      // Text that matches no known mode falls through both branches and leaves the number list's
      // visibility as it was.
      if (type == conTypeInstanceNumber || type == conTypeInstanceGroup || type == conTypeInstanceType || type == conTypeFeatureOnInstanceNumberLevel
           || type == conTypeFeatureOnInstanceGroupLevel || type == conTypeFeatureOnInstanceTypeLevel)
      {
        combo_Number.Visible = true;
      }
      else if (type == conTypeFeatureBroadcast || type == conTypeFeatureOnInstanceBroadcastLevel || type == conTypeInstanceBroadcast || type == conTypeFeatureOnDeviceLevel
                || type == conTypeDevice)
      {
        combo_Number.Visible = false;
      }
    }
  }
}
