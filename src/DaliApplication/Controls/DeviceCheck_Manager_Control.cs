/*
 * Shows whether a DALI unit's configuration is running and offers a "Go On" button that continues
 * a pending configuration change or restarts a stopped unit. SetDaliUnit attaches two listeners,
 * one to the unit and one to the unit's configuration change manager, which it fetches or creates.
 * It then refreshes the run/stop label and the button state at once. Later change messages refresh
 * the same two things. A click broadcasts "goOn" and then either continues the pending change
 * through the manager or restarts the unit's configuration, and finally clears the control gear
 * search's queued send actions.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace DaliApplication.Controls
{
    public partial class DeviceCheck_Manager_Control : UserControl
    {
        private AppApplication application=null;

        /// <summary>
        /// Unit whose state drives the label and the button; stays null until SetDaliUnit is
        /// called.
        /// </summary>
        private DaliCommunication.DaliUnit_BaseExtended daliUnit = null;
        /// <summary>
        /// Created on the first SetDaliUnit call and reused for every later unit.
        /// </summary>
        public Common.MessageListenerHelper messageListenerHelper_DaliUnit = null;
        private Common.StringContainer messageFilterList_DaliUnit = null;
        public Common.MessageListenerHelper messageListenerHelper_ConfigurationChangeManger = null;
        private Common.StringContainer messageFilterList_ConfigurationChangeManger = null;

        //--- Initial -------------------------------------------

        public DeviceCheck_Manager_Control()
        {
            InitializeComponent();
        }

        //---------------------------------------------------

        private void DeviceCheck_Manager_Control_Load(object sender, EventArgs e)
        {
            // Replaces the designer's fixed "Go On" caption with the localized text when the
            // control loads.
            btn_GoOn.Text = Common.Resource.GetString("IDS_B_GoOn");
        }

        //----------------------------------------------------------
        public void SetApplication(AppApplication parApplication)
        {
            if (application != parApplication)
            {
                application = parApplication;
            }
        }
        //----------------------------------------------------------
        //--- Selection Management Object ------------------------

        public void SetDaliUnit(DaliCommunication.DaliUnit_BaseExtended parDaliUnit)
        {
            // Passing the current unit again does nothing, so listeners are not reconnected and
            // the display is not refreshed.
            if (daliUnit != parDaliUnit)
            {
                daliUnit = parDaliUnit;
                if (messageListenerHelper_DaliUnit == null)
                {
                    messageFilterList_DaliUnit = new Common.StringContainer();
                    messageFilterList_DaliUnit.Add("play");
                    messageFilterList_DaliUnit.Add("isOnline");

                    // The handler delegate passed here receives the unit's change messages.
                    messageListenerHelper_DaliUnit = new Common.MessageListenerHelper(this, new Common.ChangeMessageEventHandler(DoChangeMessageEventHandler_DaliUnit), "DeviceCheck_Manager");
                }
                messageListenerHelper_DaliUnit.SingleConnect(daliUnit);

                if (messageListenerHelper_ConfigurationChangeManger == null)
                {
                    messageFilterList_ConfigurationChangeManger = new Common.StringContainer();
                    messageFilterList_ConfigurationChangeManger.Add("systemChanged");
                    messageFilterList_ConfigurationChangeManger.Add("revertPossible");

                    messageListenerHelper_ConfigurationChangeManger = new Common.MessageListenerHelper(this, new Common.ChangeMessageEventHandler(DoChangeMessageEventHandler_ConfigurationChangeManger), "DeviceCheck_Manager");
                }
                DaliCommunication.ConfigurationChangeManger configurationChangeManger = GetConfigurationChangeManger();
                // The manager comes from the new unit, so this listener always follows the same
                // unit as the one above.
                messageListenerHelper_ConfigurationChangeManger.SingleConnect(configurationChangeManger);

                // Both refreshes run here because the handlers only react to later changes, not to
                // the state the new unit already has.
                UpdatePlayState();
                UpdateProertyRevertPossible();
            }

        }
        //----------------------------------------------------------
        public void DoChangeMessageEventHandler_DaliUnit(Common.ChangeMessage message)
        {
            if (message.type == Common.TypeMessage.ChangeValue)
            {
                string strLabel = message.name;
                // lineVoltage is included because it is part of both the run/stop condition and
                // the button-enable condition.
                if (strLabel == "play" || strLabel == "isOnline" || strLabel== "lineVoltage")
                {
                    UpdatePlayState();
                    UpdateProertyRevertPossible();
                }
            }

        }
        //----------------------------------------------------------
        public void DoChangeMessageEventHandler_ConfigurationChangeManger(Common.ChangeMessage message)
        {
            if (message.type == Common.TypeMessage.ChangeValue)
            {
                // Only revertPossible changes what this control shows; other manager messages such
                // as systemChanged are ignored here.
                if (message.name == "revertPossible")
                {
                    UpdateProertyRevertPossible();
                }
            }
        }
        //----------------------------------------------------------
        private void btn_GoOn_Click(object sender, EventArgs e)
        {
            // Sent before any check, so listeners are told about the click even when neither
            // branch below acts.
            Common.BroadcastMessageCenter.Send(this, "goOn");

            DaliCommunication.ConfigurationChangeManger configurationChangeManger = GetConfigurationChangeManger();
            if (configurationChangeManger != null)
            {
                        
                // A pending revert takes precedence; the restart branch is only tried when no
                // revert is possible.
                if (configurationChangeManger.RevertPossible.Wert == true)
                {
                    configurationChangeManger.GoOnWithDialog(4);
                }
                else if ( daliUnit != null
                    && daliUnit.IsOnline()==true
                    && daliUnit.daliUnitProperties.lineVoltage.Wert==true
                    && daliUnit.configurationBinary.play.Wert==false)
                {
                    // Restart runs only for a unit that is online, has line voltage and is not
                    // already playing, which is the same test UpdateProertyRevertPossible uses to
                    // enable the button.
                    daliUnit.configurationBinary.ReadAndStart(daliUnit.adapter, null);
                }
                // daliUnit is non-null here, because GetConfigurationChangeManger returns a
                // manager only when a unit is set.
                DaliControlGear.ControlGearSearch controlGearSearch = daliUnit.GetControlGearSearch(true);
                if(controlGearSearch != null)
                {
                    controlGearSearch.ClearSendCommandActionContainer();
                }
            }
        }
        //----------------------------------------------------------
        private void UpdateProertyRevertPossible()
        {
            DaliCommunication.ConfigurationChangeManger configurationChangeManger = GetConfigurationChangeManger();
            if (configurationChangeManger != null)
            {
               
                // Enabled when a revert is pending or a restart is possible. daliUnit is known to
                // be set here because the manager is non-null. Example: RevertPossible false,
                // online, line voltage true, play false gives enabled; with play true it is
                // disabled.
                if (configurationChangeManger.RevertPossible.Wert == true
                    || ( daliUnit.IsOnline() == true
                        && daliUnit.daliUnitProperties.lineVoltage.Wert==true
                        && daliUnit.configurationBinary.play.Wert==false))
                {
                    btn_GoOn.Enabled = true;
                }
                else
                {
                   btn_GoOn.Enabled=false;
                }
            }
            else
            {
               // With no unit there is no manager, so the button stays disabled.
               btn_GoOn.Enabled=false;
            }
        }
        //----------------------------------------------------------
        public void UpdatePlayState()
        {
            // default: output inactive
            System.Drawing.Color backColor = System.Drawing.Color.DarkGray;
            string strText = string.Empty;
            if (daliUnit != null)
            {
                // No unit, an offline unit or missing line voltage all keep the gray default with
                // empty text; otherwise play true shows green "Run" and play false shows red
                // "Stop".
                if(daliUnit.IsOnline() == true && daliUnit.daliUnitProperties.lineVoltage.Wert==true)
                {
                    if (daliUnit.configurationBinary.play.Wert == true)
                    {
                        backColor = System.Drawing.Color.Green; 
                        strText = Common.Resource.GetString("IDS_L_Run");
                    }
                    else
                    {
                        backColor = System.Drawing.Color.Red;
                        strText = Common.Resource.GetString("IDS_L_Stop");
                    }
                }
            }
            labelControl_PlayState.SaveBackColor = backColor;
            labelControl_PlayState.Text = strText;
        }
        //----------------------------------------------------------
        private DaliCommunication.ConfigurationChangeManger GetConfigurationChangeManger()
        {
            if (this.daliUnit != null)
            {
                // Looks for an existing manager on the unit by its XML name.
                DaliCommunication.ConfigurationChangeManger result = daliUnit.GetElementByXmlName("ConfigurationChangeManger") as DaliCommunication.ConfigurationChangeManger;
                if (result == null)
                {
                    // When the unit has none yet, a new manager is created for this unit and added
                    // to it.
                    result = new DaliCommunication.ConfigurationChangeManger(this.daliUnit);
                    this.daliUnit.Add(result);
                }
                return result;
            }
            return null;
        }

    }
}
