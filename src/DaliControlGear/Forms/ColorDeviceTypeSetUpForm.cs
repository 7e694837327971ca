/*
 * Lists the unit's control gears that have a mired-capable device type 8 element, lets the user
 * filter them by port and select several, and on Change asks for new physical mired limits and
 * writes them. SetData must run before the form loads so the list gets the unit's gear container;
 * it also records whether the unit was in play mode. btn_Change_Click proposes the limits that all
 * selected gears share, opens the value dialog, then runs ColorDeviceTypeSetUpChangeActionForm on
 * the selection. When the form closes, play mode is resumed if it was on before and is now off.
 * Gears changed with automatic limit update are collected for the caller in
 * GearListForLimitUpdate.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Common;
using Common.Controls;
using DaliCommunication;

namespace DaliControlGear.Forms
{
  public partial class ColorDeviceTypeSetUpForm : Form
  {

    private DaliCommunication.DaliUnit_BaseExtended daliUnit;
    /// <summary>
    /// Null until a change is made with AutoUpdateLimits set. After that, each such change adds its
    /// selection, so the list grows for as long as this form lives.
    /// </summary>
    private ElementContainer gearListForLimits;
    /// <summary>
    /// Static, so the last AutoUpdateLimits choice carries over to every later instance of this
    /// form as the value dialog's starting setting.
    /// </summary>
    private static bool autoUpdateLimits = false;

    private bool playState;                          // the state of the play/read mode before opening this dialog

    public ElementContainer GearListForLimitUpdate
    {
      get { return gearListForLimits; }
    }

    /// <summary>
    ///  constructor
    /// </summary>
    public ColorDeviceTypeSetUpForm()
    {
      InitializeComponent();
    }

    /// <summary>
    /// form open
    /// </summary>
    private void ColorDeviceTypeSetUpForm_Load(object sender, EventArgs e)
    {
      DataItemDiscriptorList itemDiscriptorList = null;

      Text = Resource.GetString("IDS_L_ColorDeviceTypeSetUp");

      itemDiscriptorList = new DataItemDiscriptorList();
      itemDiscriptorList.AddItem(new DataItemDiscriptor("titel", "IDS_Title", TypeSortBy.Text, 200));
      itemDiscriptorList.AddItem(new DataItemDiscriptor("port", "IDS_Port", TypeSortBy.Text, 50));
      itemDiscriptorList.AddItem(new DataItemDiscriptor("shortAddress", "IDS_Shortaddress", TypeSortBy.Number, 100));
      itemDiscriptorList.AddItem(new DataItemDiscriptor("p209_PhysMaxMiredKelvinMired", "IDS_P_MaxMired", TypeSortBy.NumberInText, 150));
      itemDiscriptorList.AddItem(new DataItemDiscriptor("p209_PhysMinMiredKelvinMired", "IDS_P_MinMired", TypeSortBy.NumberInText, 150));

      baseListControl_Gear.FirstItemVisible = false;
      baseListControl_Gear.BlockGoAutoToTheFirstLine = true;
      baseListControl_Gear.DataItemList = itemDiscriptorList;     // defines the parameter, which should displayed
      // The filter runs for each element whenever the list updates; radioButton_Filter_Click calls
      // UpdateList so that a new port choice takes effect.
      baseListControl_Gear.SetFilter(DlgBaseListControl_Gear_Filter);

      // Without SetData the list has no container and stays empty.
      if (daliUnit != null)
      {
        baseListControl_Gear.SetContainer(daliUnit.controlGearContainer);
      }

    }

    private void ColorDeviceTypeSetUpForm_FormClosed(object sender, FormClosedEventArgs e)
    {
      if (daliUnit != null)
      {
        // Resumes only when play was on at SetData time and is off now. If play was already off
        // before the dialog, it is left off.
        if (!daliUnit.configurationBinary.play.Wert && playState)
        {
          ConfigurationChangeManger configurationChangeManager = daliUnit.GetElementByXmlName("ConfigurationChangeManger") as ConfigurationChangeManger;
          if (configurationChangeManager != null)
          {
            // If the change manager can revert, GoOn is used to continue. Otherwise the
            // configuration is read and started on the adapter, but only with the unit online,
            // line voltage present and play still off. If no manager is found, nothing is resumed.
            if (configurationChangeManager.RevertPossible.Wert)
            {
              configurationChangeManager.GoOn(null, 0, null, null);
            }
            else
            {
              if (daliUnit != null && daliUnit.IsOnline() && daliUnit.daliUnitProperties.lineVoltage.Wert && !daliUnit.configurationBinary.play.Wert)
              {
                daliUnit.configurationBinary.ReadAndStart(daliUnit.adapter, null);
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// set data for dialog
    /// </summary>
    public void SetData(DaliCommunication.DaliUnit_BaseExtended parDaliUnit)
    {
      daliUnit = parDaliUnit;
      if (daliUnit != null)
      {
        playState = daliUnit.configurationBinary.play.Wert; // save the the play mode state
      }
    }

    private void radioButton_Filter_Click(object sender, EventArgs e)
    {
      baseListControl_Gear.UpdateList();
    }

    /// <summary>
    /// window controll gear filter
    /// </summary>
    private bool DlgBaseListControl_Gear_Filter(Element element)
    {
      bool showElement = false;
      byte selectPort = 0;

      ControlGear controlGear = element as ControlGear;

      if (controlGear != null)
      {
        // filter port
        if (radioButton_FilterAllPorts.Checked)
        {
          showElement = true;
        }
        else
        {

          // Ports A to D map to 0 to 3 and are compared with the gear's port value; for example,
          // with C checked only gears on port 2 pass.
          if (radioButton_Filter_A.Checked) selectPort = 0;
          if (radioButton_Filter_B.Checked) selectPort = 1;
          if (radioButton_Filter_C.Checked) selectPort = 2;
          if (radioButton_Filter_D.Checked) selectPort = 3;

          if (controlGear.port.Wert == selectPort) showElement = true;
        }

        // filter device type
        if (showElement)
        {
          // Gears without a device type 8 element, or whose element reports not mired capable, are
          // hidden even when the port matches.
          ControlGear209 controlGear209 = controlGear.GetDeviceTypeElement(8) as ControlGear209;

          if (controlGear209 == null || !controlGear209.p209_MiredCapable.Wert)
          {
            // device type 8 must be defined for P_MinMired and P_MaxMired
            showElement = false;
          }
        }
      }
      return showElement;
    }    

    private void baseListControl_Gear_OnSelectionChange(Element element)
    {
      ElementContainer elementContainer = baseListControl_Gear.SelectElementMulti;

      // Change is enabled only while at least one gear is selected.
      if (elementContainer == null || elementContainer.Count == 0)
      {
        btn_Change.Enabled = false;
      }
      else
      {
        btn_Change.Enabled = true;
      }
    }
    /// <summary>
    /// button OK click
    /// </summary>
    private void button_OK_Click(object sender, EventArgs e)
    {
      DialogResult = DialogResult.OK;
      Close();
    }
    /// <summary>
    /// button change click
    /// </summary>
    private void btn_Change_Click(object sender, EventArgs e)
    {
      ElementContainer elementContainer = baseListControl_Gear.SelectElementMulti;

      if (elementContainer != null && elementContainer.Count > 0)
      {
        // -1 marks that no valid value has been seen yet, since a valid reading is never negative.
        int physiMinMix = -1;
        int physiMaxMix = -1;

        for (int indexElement = 0; indexElement < elementContainer.Count; indexElement++)
        {
          ControlGear element = elementContainer[indexElement] as ControlGear;

          if (element != null)
          {
            ControlGear209 controlGear209 = element.GetDeviceTypeElement(8) as ControlGear209;

            if (controlGear209 != null)
            {
              // The proposed minimum is the largest valid PhysMinMired and the proposed maximum is
              // the smallest valid PhysMaxMired, so the range fits every selected gear. For
              // example, gears with 153..370 and 160..333 give 160 and 333. Gears without a valid
              // value, or without device type 8, take no part.
              if (controlGear209.p209_PhysMinMired.Valid)
              {
                if (physiMinMix < 0)
                {
                  physiMinMix = controlGear209.p209_PhysMinMired.Wert;
                }
                else
                {
                  if (physiMinMix < controlGear209.p209_PhysMinMired.Wert)
                  {
                    physiMinMix = controlGear209.p209_PhysMinMired.Wert;
                  }
                }
              }

              if (controlGear209.p209_PhysMaxMired.Valid)
              {
                if (physiMaxMix < 0)
                {
                  physiMaxMix = controlGear209.p209_PhysMaxMired.Wert;
                }
                else
                {
                  if (physiMaxMix > controlGear209.p209_PhysMaxMired.Wert)
                  {
                    physiMaxMix = controlGear209.p209_PhysMaxMired.Wert;
                  }
                }
              }
            }
          }
        }

        // If no selected gear had a valid value, 150 and 350 are proposed instead.
        if (physiMinMix < 0)
        {
          physiMinMix = 150;
        }

        if (physiMaxMix < 0)
        {
          physiMaxMix = 350;
        }

        ColorDeviceTypeSetUpValueForm colorDeviceTypeSetUpValueForm = new ColorDeviceTypeSetUpValueForm();

        colorDeviceTypeSetUpValueForm.PhysMinMired = (ushort)physiMinMix;
        colorDeviceTypeSetUpValueForm.PhysMaxMired = (ushort)physiMaxMix;
        colorDeviceTypeSetUpValueForm.AutoUpdateLimits = autoUpdateLimits;

        // Limits are written only when the value dialog returns OK. The action form works on the
        // same selection and closes itself once the write completes.
        if (colorDeviceTypeSetUpValueForm.ShowDialog() == DialogResult.OK)
        {
          ColorDeviceTypeSetUpChangeActionForm colorDeviceTypeSetUpChangeActionForm = new ColorDeviceTypeSetUpChangeActionForm();

          colorDeviceTypeSetUpChangeActionForm.SetData(daliUnit, elementContainer, colorDeviceTypeSetUpValueForm.PhysMinMired, colorDeviceTypeSetUpValueForm.PhysMaxMired);
          colorDeviceTypeSetUpChangeActionForm.ShowDialog();

          // The auto-update choice is kept statically for later dialogs; when it is set, the
          // selection is also remembered for the caller.
          autoUpdateLimits = colorDeviceTypeSetUpValueForm.AutoUpdateLimits;

          if (autoUpdateLimits)
          {
            if (gearListForLimits == null)
            {
              gearListForLimits = new ElementContainer();
            }

            gearListForLimits.Add(elementContainer);
          }

        }
      }
    }
  }

}
