/*
 * Groups one ChangeManager per port of a DALI unit. Changes are routed by the item's Port, and the
 * stored-value operations search or update all ports. GoOn gathers every port's stored values into
 * a ChangeManagerAgentPorts action to restore them. It then restarts the configuration when play
 * is off and the bus voltage is fine, and reports back through the callback it saved. The dialog
 * variants show ChangeManagerProgressForm for large batches and otherwise run the action directly.
 */
using System;
using System.Windows.Forms;

using Common;
using DaliCommunication.Forms;

namespace DaliCommunication
{
    public class ConfigurationChangeManger : Element
    {
        private DaliUnit_BaseExtended daliUnit = null;

        private ChangeManager.GoOnResultEventHandler dlgGoOnResult = null;
        private Object tagGoOn = null;

        /// <summary>
        /// True only with a unit present, bus voltage OK, and the configuration play flag set.
        /// </summary>
        public Boolean PlayState
        {
            get
            {
                if ((daliUnit != null) && (daliUnit.IsDaliVoltageOk()) &&
                    (daliUnit.configurationBinary.play.Wert == true))
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// A new value is built on each read. It stays invalid when no port has a valid flag and
        /// stored values; otherwise it is true if any such port is true. Example: for two
        /// qualifying ports with false and true the result is valid true, and with only false ports
        /// it is valid false.
        /// </summary>
        public ValidBool RevertPossible
        { 
            get
            {
                ValidBool vb = new ValidBool();
                for (int i=0 ; i< this.Count; i++)
                {
                    ChangeManager cm = this.GetElement(i) as ChangeManager;
                    if ((cm != null) && (cm.revertPossible.Valid) && (cm.lastStateContainer.Count > 0))
                    {
                        if (vb.Valid == false)
                        {
                            vb.ValidWert = cm.revertPossible.Wert;
                        }
                        else if (cm.revertPossible.Wert == true)
                        {
                            vb.ValidWert = true;
                        }
                    }
                }

                return vb;
            } 
        }

        /// <summary>
        /// Creates the managers in port order, so element index equals port number;
        /// GetChangeManager and DoChange rely on this.
        /// </summary>
        public ConfigurationChangeManger( DaliUnit_BaseExtended parDaliUnit)
        {
            ///Init values
            this.xmlName = "ConfigurationChangeManger";
            this.name = "Change Manager";

            this.daliUnit = parDaliUnit;
            //Fill subelements
            if (parDaliUnit != null)
            {
                for (Byte i = 0; i < parDaliUnit.PortSize; i++)
                {
                    ChangeManager cm = new ChangeManager(parDaliUnit, i);
                    this.Add(cm);
                }
            }
        }

        /// <summary>
        /// Uses GoOn without progress or callback, and only when some port can be reverted.
        /// </summary>
        public void GoOnIfRevertPossible()
        {
            if (this.RevertPossible.Wert == true)
                this.GoOn(null, 0, null, null);
        }

        /// <summary>
        /// Shows the progress form when any port stores more than parTrigger values. Example: with
        /// parTrigger 5, a port holding 6 values opens the dialog. Otherwise GoOn runs directly
        /// without progress or callback.
        /// </summary>
        public void GoOnWithDialog(int parTrigger)
        {
            //Check if something must do with displaying process
            Boolean action = false;
            for (int i = 0; i < this.Count; i++)
            {
                ChangeManager cm = GetElement(i) as ChangeManager;
                if ((cm != null) && (cm.lastStateContainer != null) && (cm.lastStateContainer.Count > parTrigger))
                {
                   action = true;
                   break;
                }
            }
        

            if (action == true)
            {
                ChangeManagerProgressForm cmpf = new ChangeManagerProgressForm();
                cmpf.SetData(this);
                cmpf.ShowDialog();
            }
            else
            {
                this.GoOn(null, 0, null, null);
            }
        }

        /// <summary>
        /// Copies every port's stored items into the agent container at the same index, clears
        /// FlagCaptureLastState so the replay does not capture them again, and empties the stored
        /// containers. Returns true only when at least one item was copied. With nothing to
        /// restore, play off and voltage OK, the configuration is restarted directly.
        /// </summary>
        public bool GoOn(Progress parProgress, Byte parProgressChannel, ChangeManager.GoOnResultEventHandler parDlgGoOnResult, Object parTag)
        {
            Boolean ret = false;

            //Save handling parameters
            this.dlgGoOnResult = parDlgGoOnResult;
            this.tagGoOn = parTag;


            if (daliUnit == null)
                return ret;

            //Copy the properties to a actionmanger
            ChangeManagerAgentPorts cmap = new ChangeManagerAgentPorts(daliUnit.PortSize, null);
            for (int i = 0; i < this.Count; i++)
            {
                ChangeManager cm = this.GetElement(i) as ChangeManager;
                if ((cm != null) && (cm.lastStateContainer != null) && (cm.lastStateContainer.Count > 0))
                {
                    //Change the type of childcontainer
                    ChangeManagerAgentContainer cmac = cmap.GetElement(i) as ChangeManagerAgentContainer;
                    if (cmac != null)
                    {
                        //Copy
                        for (Int32 j = 0; j < cm.lastStateContainer.Count; j++)
                        {
                            ChangeItem ci = cm.lastStateContainer.GetElement(j) as ChangeItem;
                            if (ci != null)
                            {
                                //Clear old behavior
                                ci.FlagCaptureLastState = false; 
                                //Add to agents
                                cmac.AddChangeItem(0, ci);
                                ret = true;
                            }
                        }
                        //ClearContainer
                        cm.lastStateContainer.ClearContainer();
                    }
                }
            }

            if (ret == true)//make action handling
            {
                cmap.InitChangeAction(this, parProgress, 0, this.DlgChangeGoOnResult);
                cmap.StartChangeAction();
            }

            if ((ret == false) && (daliUnit != null) && (daliUnit.IsDaliVoltageOk()) && 
                (daliUnit.configurationBinary.play.Wert == false))//restart only if play isn't set     
            {
                daliUnit.configurationBinary.ReadAndStart(this.DlgConfigurationRunResult);
            }
            return ret;
        }

        /// <summary>
        /// parCancel and parErrorContainer are not examined. When the configuration is restarted,
        /// the caller hears the result from DlgConfigurationRunResult; otherwise it gets false at
        /// once.
        /// </summary>
        private void DlgChangeGoOnResult(bool parCancel, ErrorContainer parErrorContainer)
        {
            if ((daliUnit != null) && (daliUnit.IsDaliVoltageOk()) && (daliUnit.configurationBinary.play.Wert == false))//restart only if play isn't set     
            {
                daliUnit.configurationBinary.ReadAndStart(this.DlgConfigurationRunResult);
                return;
            }
            if (dlgGoOnResult != null)
            {
                dlgGoOnResult(false, tagGoOn);
            }
        }

        private void DlgConfigurationRunResult(bool ok, TypeConfigurationError error, ErrorContainer parErrorContainer, Object parTag)
        {
            if (dlgGoOnResult != null)
            {
                dlgGoOnResult(ok, tagGoOn);
            }
        }

        public ChangeManager GetChangeManager(byte parPort)
        {
            if (parPort < this.Count)
            {
                return this.GetElement(parPort) as ChangeManager;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// The SimplifyTestFunction option switches off the check-before-change flag passed to the
        /// item. Returns Error when the item cannot be routed to a port.
        /// </summary>
        public TypeResult DoChangeWithStateCapture(Element parDevice, String parPropertyId, int parPropertyValue, Object parTag, ChangeItem.ChangeResultEventHandler parDlgChangeResult)
        {
            if ((daliUnit == null) || (parDevice == null) || (parPropertyId == null) || (parPropertyId == String.Empty))
                return TypeResult.Error;

            Boolean flagCheckValueBeforeChange = true;
            if (Options.GetOptionBool("SimplifyTestFunction") == true)
                flagCheckValueBeforeChange = false;
            ChangeItem ci = new ChangeItem(  parDevice, parPropertyId, parPropertyValue, flagCheckValueBeforeChange, true, parTag, parDlgChangeResult);

            if (this.DoChange(ci) == false)
            {
                return TypeResult.Error;
            }
            else
            {
                return TypeResult.Wait;
            }
        }

        /// <summary>
        /// Builds an item carrying a default value to store, then routes it like
        /// DoChangeWithStateCapture.
        /// </summary>
        public TypeResult DoChangeWithDefaultValue(Element parDevice, String parPropertyId, int parPropertyValue, int parPropertyDefaultValue, Object parTag, ChangeItem.ChangeResultEventHandler parDlgChangeResult)
        {
            if ((daliUnit == null) || (parDevice == null) || (parPropertyId == null) || (parPropertyId == String.Empty))
                return TypeResult.Error;

            ChangeItem ci = new ChangeItem(parDevice, parPropertyId, parPropertyValue, parPropertyDefaultValue, parTag, parDlgChangeResult);

            if (this.DoChange(ci) == false)
            {
                return TypeResult.Error;
            }
            else
            {
                return TypeResult.Wait;
            }
        }

        /// <summary>
        /// Routes the item to the manager at index Port. Example: with four ports, a Port below 0
        /// or of 4 and above returns false and nothing is queued.
        /// </summary>
        public bool DoChange(ChangeItem parChangeItem)
        {
            if ((parChangeItem == null) || (parChangeItem.Device == null))
                return false;

            int i = parChangeItem.Port;
            if ((i < 0) || (i >= this.Count))
                return false;

            ChangeManager cm = this.GetElement(i) as ChangeManager;
            if (cm == null)
                return false;

            cm.DoChangeDirectly(parChangeItem);
            return true;
        }

        /// <summary>
        /// Stops at the first port that holds a stored value for the property.
        /// </summary>
        public Boolean RevertChange(Element parDevice, String parPropertyId)
        {
            for (int i = 0; i < this.Count; i++)
            {
                ChangeManager cm = GetElement(i) as ChangeManager;
                if ( (cm != null) && (cm.RevertChange(parDevice, parPropertyId) == true) )
                {
                    return true;
                }
            }
            return false;
        }

        public Boolean ManipulateChange(Element parDevice, String parPropertyId, int parPropertyNewValue)
        {
            for (int i = 0; i < this.Count; i++)
            {
                ChangeManager cm = GetElement(i) as ChangeManager;
                if ((cm != null) && (cm.ManipulateChange(parDevice, parPropertyId, parPropertyNewValue) == true))
                {
                    return true;
                }
            }
            return false;
        }

        public Boolean GetStoredChange(Element parDevice, String parPropertyId, ref int parPropertyStoredValue)
        {
            for (int i = 0; i < this.Count; i++)
            {
                ChangeManager cm = GetElement(i) as ChangeManager;
                if ((cm != null) && (cm.GetStoredChange(parDevice, parPropertyId, ref parPropertyStoredValue) == true))
                {
                    return true;
                }
            }
            return false;
        }
                
        /// <summary>
        /// Writes the value into every port's stored container, not only the device's own port.
        /// </summary>
        public void SetStoredChange(Element parDevice, String parPropertyId, int parPropertyValue)
        {
            for (int i = 0; i < this.Count; i++)
            {
                ChangeManager cm = GetElement(i) as ChangeManager;
                if (cm != null)
                {
                    cm.lastStateContainer.AddReplaceProperty(parDevice, parPropertyId, parPropertyValue);
                }
            }
        }
            
        public void RemoveStoredChange(Element parDevice, String parPropertyId)
        {
            for (int i = 0; i < this.Count; i++)
            {
                ChangeManager cm = GetElement(i) as ChangeManager;
                if (cm != null)
                {
                    cm.DeleteChange(parDevice, parPropertyId);
                }
            }
        }
        
        /// <summary>
        /// All items go into agent slot 0. The dialog opens when Count is at least parTrigger,
        /// unlike the strict comparison in GoOnWithDialog. Without the dialog, the action runs with
        /// no progress and no callback.
        /// </summary>
        public void MakeChangeActionWithDialog(ChangeItemContainer parChangeItemContainer, int parTrigger)
        {
            if (daliUnit != null)
            {
                ChangeManagerAgentPorts cmap = new ChangeManagerAgentPorts(daliUnit.PortSize, null);
                cmap.AddChangeItemContainer(0, parChangeItemContainer, false);
                if (parChangeItemContainer.Count >= parTrigger)
                {
                    ChangeManagerProgressForm cmpf = new ChangeManagerProgressForm();
                    cmpf.SetData(this, cmap);
                    cmpf.ShowDialog();
                }
                else
                {
                    cmap.InitChangeAction(this, null, 0, null);
                    cmap.StartChangeAction();
                }
            }
        }

         /// <summary>
             /// Deletes all data without action
             /// </summary>
        public void CleanUp()
        {
            for (int i = 0; i < this.Count; i++)
            {
                ChangeManager cm = GetElement(i) as ChangeManager;
                if (cm != null)
                {
                    // Each manager drops its stored values and pending items without callbacks.
                    cm.CleanUp();
                }
            }
        }

        public void CleanUp(Byte parPort)
        {
            ChangeManager cm = GetElement(parPort) as ChangeManager;
            if (cm != null)
            {
                cm.CleanUp();
            }
        }
    }
}
