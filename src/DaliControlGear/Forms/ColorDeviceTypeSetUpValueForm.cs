/*
 * Wraps a fixed dialog in typed properties: the caller sets PhysMinMired, PhysMaxMired and
 * AutoUpdateLimits, shows the form, and after OK reads the same properties back from the two spin
 * boxes and the checkbox.
 */
using System;
using System.Windows.Forms;
using Common;

namespace DaliControlGear.Forms
{
  /// <summary>
  /// Asks for the physical colour temperature limits (mired) to write to the selected gear.
  /// </summary>
  public partial class ColorDeviceTypeSetUpValueForm : Form
  {
    public ushort PhysMinMired
    {
      // Any ushort fits the designer range of 0..65535, so neither this cast nor the setter can
      // leave that range.
      get { return (ushort)numericUpDown_PhysMinMired.Value; }
      set { numericUpDown_PhysMinMired.Value = value; }
    }

    public ushort PhysMaxMired
    {
      get { return (ushort)numericUpDown_PhysMaxMired.Value; }
      set { numericUpDown_PhysMaxMired.Value = value; }
    }

    public bool AutoUpdateLimits
    {
      get { return checkBox_AutoUpdateLimits.Checked; }
      set { checkBox_AutoUpdateLimits.Checked = value; }
    }

    public ColorDeviceTypeSetUpValueForm()
    {
      // Must run before the text assignments, because it creates the controls they write to.
      InitializeComponent();
      Text = Resource.GetString("IDS_L_ColorDeviceTypeSetUp");
      label_PhysMinMired.Text = Resource.GetString("IDS_P_PhysMinMired");
      label_PhysMaxMired.Text = Resource.GetString("IDS_P_PhysMaxMired");
      checkBox_AutoUpdateLimits.Text = Resource.GetString("IDS_L_AutoUpdateLimits");
      btn_Ok.Text = Resource.GetString("IDS_OK");
      btn_Cancel.Text = Resource.GetString("IDS_Cancel");
    }
  }
}
