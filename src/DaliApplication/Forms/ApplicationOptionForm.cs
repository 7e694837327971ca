/*
 * Shows the application options in a property control and decides which option entries it lists.
 * SetData supplies the options object and the real-gear flag, and it must run before the form
 * loads, because propertyControl_Load uses the options directly. The control calls
 * DlgPropertyGetItemList to get the names it shows. On Ok, the current valuable-data option is
 * compared with the value captured at load.
 */
using System;
using System.Windows.Forms;

using Common;
using Common.Controls;




namespace DaliApplication.Forms
{
  public partial class ApplicationOptionForm : Form
  {
    private AppApplicationOptions applicationOptions;
    /// <summary>
    /// Value of visibleValuableData when the control loaded; on close it shows whether the user
    /// switched the option on.
    /// </summary>
    private bool flagVisibleValuableData;
    private bool exitRealGears;
    //
    // Konstructor
    //
    public ApplicationOptionForm()
    {
      InitializeComponent();
    }

    private void ApplicationOptionForm_Load(object sender, EventArgs e)
    {
      // Replaces the designer caption with blank text.
      this.Text = "  ";
      btn_Close.Text = Common.Resource.GetString("IDS_OK");
    }

    public void SetData(AppApplicationOptions parApplicationOptions, bool parExitRealGears)
    {
      applicationOptions = parApplicationOptions;
      exitRealGears = parExitRealGears;
    }

    private void propertyControl_Load(object sender, EventArgs e)
    {
      //
      // catch pointer for Callback 
      //
      propertyControl.SetPropertyGetItemListEventHandler(DlgPropertyGetItemList);

      //
      // create list with Options
      //
      propertyControl.SetElement(applicationOptions, TypeProperyShow.OnlyElement, null);

      // Snapshot taken right after the options are attached, before the user can edit anything in
      // the control.
      flagVisibleValuableData = applicationOptions.visibleValuableData.Wert;
    }
    //
    // Event-Action - get List of Properties
    //
    private StringContainer DlgPropertyGetItemList(Element parActualElement,
                                          Element parElement)
    {
      // Collects the option names the property control should display.
      StringContainer properies = new StringContainer();
      bool usedProperty = false;
      //
      // verify application
      //
      if (applicationOptions == null) return null;
      AppApplication application = applicationOptions.PropApplication;

      //
      // Befüllen der Properties 
      //
      uint featureLevel = Common.Options.GetOptionUInt32("userFeatureLevel");
      //
      // normal Options
      //
      properies.Add("visibleLanNet");
      //
      // KNX Options
      //
      properies.Add("visibleKnx");
      //
      // Sequencer Options
      //
      bool flagSichtbar   = application.ExistConfigurationToSequencer() ||
                            applicationOptions.visibleSequenzer.Wert;
      // Because usedProperty is set to true here, visibleSequencer is always listed; the divider
      // block below does the same.
      usedProperty = true;
      if (flagSichtbar || usedProperty)
      {
        properies.Add("visibleSequencer");
      }
      //
      // Divider Options
      //
      flagSichtbar = application.ExistConfigurationToDivider() ||
                     applicationOptions.visibleDivider.Wert;
      usedProperty = true;
      if (flagSichtbar || usedProperty)
      {
        properies.Add("visibleDivider");
      }
      //
      // Swarm Options
      //
      flagSichtbar = application.ExistConfigurationToSwarm() ||
                     applicationOptions.visibleSwarm.Wert;
      // The swarm entry appears when a swarm configuration exists, when the option is already on,
      // or when the user has ExpertIII access.
      usedProperty = GlobalAccessValue.CheckAccess(AccessRight.ExpertIII);
      if (flagSichtbar || usedProperty)
      {
        properies.Add("visibleSwarm");
      }
      //
      // Dali Multi-Controller Options
      //
      usedProperty = GlobalAccessValue.CheckAccess(AccessRight.ExpertIII);
      // The multi-controller entry needs ExpertIII access, or the option must already be switched
      // on.
      if (usedProperty || applicationOptions.visibleMultiController.Wert)
      {
        properies.Add("visibleMultiController");
      }
      //
      // PresetConfig
      //
      usedProperty = GlobalAccessValue.CheckAccess(AccessRight.Evaluation);
      // This Evaluation access result is also reused for the FastMapping entry below.
      if (usedProperty || applicationOptions.visiblePresetConfig.Wert)
      {
        properies.Add("visiblePresetConfig");
      }

      //
      // FastMapping
      //
      if (usedProperty || applicationOptions.visibleFastMapping.Wert)
      {
        properies.Add("visibleFastMapping");
      }

      // visibleLanNet and visibleKnx are always in the list; null is returned only when SetData
      // supplied no options.
      return properies;
    }

    private void btn_Close_Click(object sender, EventArgs e)
    {
      // The hint appears only when real gears exist and visibleValuableData went from off to on
      // while the form was open; the form closes in every case.
      if (exitRealGears &&
          applicationOptions.visibleValuableData.Wert && 
        !flagVisibleValuableData)
      {
        MessageBox.Show(Resource.GetString("IDS_I_SearchGearAgain"));
      }

      Close();
    }
  }
}
