/*
 * Writes the chosen physical minimum and maximum mired limits to a set of control gears, then
 * closes itself when that write finishes. The caller must call SetData before showing the form,
 * because the Load handler reads the unit, the gear list and the limits. Without a unit, or with
 * an empty list, the form closes at once. Load builds a pair of change items per gear and hands
 * them to a change manager agent. The agent shares a progress object with the progress bar, and
 * its result callback closes the form through CloseForm.
 */
using DaliCommunication;
using System;
using System.Windows.Forms;
using Common;
using Common.Controls;

namespace DaliControlGear.Forms
{
  public partial class ColorDeviceTypeSetUpChangeActionForm : Form
  {
    /// <summary>
    /// Taken from the unit's elements by XML name, or else created and added to the unit. Later
    /// lookups by that name, such as the one in the set-up form's close handler, then find this
    /// same instance.
    /// </summary>
    private ConfigurationChangeManger configurationChangeManager;
    private DaliCommunication.DaliUnit_BaseExtended daliUnit;
    private ElementContainer gearList;

    private Progress progress;

    /// <summary>
    /// Defaults only; SetData overwrites both before Load uses them.
    /// </summary>
    private ushort physiMinMired = 150;
    private ushort physiMaxMired = 350;

    /// <summary>
    ///  constructor
    /// </summary>
    public ColorDeviceTypeSetUpChangeActionForm()
    {
      InitializeComponent();
    }

    private void ColorDeviceTypeSetUpChangeActionForm_Load(object sender, EventArgs e)
    {
      if (daliUnit != null && gearList != null && gearList.Count > 0)
      {
        ChangeItemContainer changeItemContainer = null;

        if (configurationChangeManager == null)
        {
          configurationChangeManager = daliUnit.GetElementByXmlName("ConfigurationChangeManger") as DaliCommunication.ConfigurationChangeManger;
          if (configurationChangeManager == null)
          {
            configurationChangeManager = new DaliCommunication.ConfigurationChangeManger(daliUnit);
            daliUnit.Add(configurationChangeManager);
          }

        }

        changeItemContainer = new ChangeItemContainer();

        for (int indexElement = 0; indexElement < gearList.Count; indexElement++)
        {
          ControlGear element = gearList[indexElement] as ControlGear;

          if (element != null)
          {
            ChangeItem changeItem;

            // Each ControlGear gets one item for the minimum and one for the maximum. Elements
            // that are not ControlGear are skipped, so the container can end up empty.
            changeItem = new ChangeItem(element, "p209_PhysMinMired", physiMinMired, false);
            changeItem.FlagChangeInAnyCase = true;
            changeItemContainer.Add(changeItem);
            changeItem = new ChangeItem(element, "p209_PhysMaxMired", physiMaxMired, false);
            changeItem.FlagChangeInAnyCase = true;
            changeItemContainer.Add(changeItem);
          }
        }

        progress = new Progress();

        progressControl.Progress = progress;

        ChangeManagerAgentPorts changeManagerAgent = new ChangeManagerAgentPorts(daliUnit.PortSize, null);       // constructing the change manager agent

        changeManagerAgent.AddChangeItemContainer(0, changeItemContainer, false);

        changeManagerAgent.InitChangeAction(configurationChangeManager, progress, 0, DlgShowActualSzene_ChangeResult);      // define the change manager for parameter changes
        changeManagerAgent.StartChangeAction();

      }
      else
      {
        CloseForm();
      }
    }
    
    /// <summary>
    /// window show actual szene result call back
    /// </summary>
    public void DlgShowActualSzene_ChangeResult(bool parCancel, ErrorContainer parErrorContainer)
    {
      // Closes whatever the cancel flag or error container say; neither is passed back to the
      // caller.
      CloseForm();
    }
    /// <summary>
    /// set data to form
    /// </summary>
    public void SetData(DaliUnit_BaseExtended parDaliUnit, ElementContainer parGearList, ushort parPhysiMinMired, ushort parPhysiMaxMired)
    {
      daliUnit = parDaliUnit;
      gearList = parGearList;
      physiMinMired = parPhysiMinMired;
      physiMaxMired = parPhysiMaxMired;
    }
    #region close form
    public void CloseForm()
    {
      try
      {
        // When called from a thread other than the one that created the form, the close is
        // marshalled onto that thread with Invoke. Any exception while closing is caught and
        // dropped.
        if (InvokeRequired)
        {
          TypeDlgCloseForm dlgCloseForm = new TypeDlgCloseForm(DlgCloseForm);
          Invoke(dlgCloseForm);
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
    private delegate void TypeDlgCloseForm();
    private void DlgCloseForm()
    {
      Close();
    }
    #endregion

    private void button_Cancel_Click(object sender, EventArgs e)
    {

    } 
  }
}
