/*
 * Keeps registered WinForms controls in step with the communication permissions held in an
 * OptionData source. Controls go into one of two lists. One list follows sendCommandsAllowed and
 * the other follows sendConfigurationCommandsAllowed, and each control's behaviour decides whether
 * visibility, enabled state or read-only state follows the flag. SetOptionData or SetDaliUnit
 * chooses the option source and connects the message listener, whose change messages reach
 * UpdateOption through DlgChangeMessage. UpdateOption recomputes each flag from the option value,
 * enableCommunication and independetCommunicationMode, pushes it to the matching controls and
 * raises the events for the other watched option names.
 */
using System.Windows.Forms;
using Common.Controls;
using DaliCommunication;

namespace Common
{
    public class OptionControlHelper
    {
        /// <summary>
        /// Handed to MessageListenerHelper at construction, where it is paired with
        /// DlgChangeMessage as the callback.
        /// </summary>
        protected Control userControl;
        /// <summary>
        /// Starts true; while false and independetCommunicationMode is off, UpdateOption turns both
        /// permission flags off whatever the option values say.
        /// </summary>
        protected bool enableCommunication = true;
        public bool EnableCommunication
        {
            get { return enableCommunication; }
            set
            {
                // Only a real change refreshes both permission groups; while no option data is
                // set, UpdateOption returns at once and the controls keep their state.
                if (enableCommunication != value)
                {
                    enableCommunication = value;
                    UpdateOption("sendCommandsAllowed");
                    UpdateOption("sendConfigurationCommandsAllowed");
                }
            }
        }
        /// <summary>
        /// Writes the same field as EnableCommunication but without calling UpdateOption, so
        /// registered controls keep their current state until the next UpdateOption runs.
        /// </summary>
        public bool EnableCommunicationIntern
        {
            get { return enableCommunication; }
            set { enableCommunication = value; }
        }
        /// <summary>
        /// When true, UpdateOption sets both permission flags to true regardless of the option
        /// values and of enableCommunication.
        /// </summary>
        protected bool independetCommunicationMode = false;
        public bool IndependetCommunicationMode
        {
            get { return independetCommunicationMode; }
            set
            {
                if (independetCommunicationMode != value)
                {
                    independetCommunicationMode = value;
                    UpdateOption("sendCommandsAllowed");
                    UpdateOption("sendConfigurationCommandsAllowed");
                }
            }
        }
        /// <summary>
        /// Null until SetOptionData is called; while null, UpdateOption does nothing and the
        /// GetOption methods fall back to false or 0.
        /// </summary>
        protected OptionData optionData;
        public MessageListenerHelper messageListener;
        /// <summary>
        /// Raised from UpdateOption only when the changed option name is memoryBankConfigClone,
        /// carrying that option's bool value; a full refresh does not raise it.
        /// </summary>
        private event OptionMemoryBankConfigDataEventHandler m_ChangeMemoryBankConfigData;
        public event OptionMemoryBankConfigDataEventHandler ChangeMemoryBankConfigData
        {
            add { this.m_ChangeMemoryBankConfigData += value; }
            remove { this.m_ChangeMemoryBankConfigData -= value; }
        }
        /// <summary>
        /// Raised for startWithOne changes and also on every full refresh with a null name; the
        /// second constructor subscribes a handler here.
        /// </summary>
        private event OptionStartWithOneEventHandler m_ChangeStartWithOne;
        public event OptionStartWithOneEventHandler ChangeStartWithOne
        {
            add { this.m_ChangeStartWithOne += value; }
            remove { this.m_ChangeStartWithOne -= value; }
        }
        /// <summary>
        /// Raised with the configuration-command flag each time that group is recomputed, after its
        /// controls have been updated.
        /// </summary>
        private event OptionControlsEnabled m_ChangeControlsEnabled;
        public event OptionControlsEnabled ChangeControlsEnabled
        {
            add { this.m_ChangeControlsEnabled += value; }
            remove { this.m_ChangeControlsEnabled -= value; }
        }
        /// <summary>
        /// Raised only for a byteControlLevelShow change, with that option's byte value, and never
        /// on a full refresh.
        /// </summary>
        private event OptionByteControlLevelShowEventHandler m_ChangeByteControlLevelShow;
        public event OptionByteControlLevelShowEventHandler ChangeByteControlLevelShow
        {
            add { this.m_ChangeByteControlLevelShow += value; }
            remove { this.m_ChangeByteControlLevelShow -= value; }
        }
        /// <summary>
        /// Pairs a registered control with the property that the permission flag drives.
        /// </summary>
        protected class ControlItem
        {
            public Control control;
            public OptionControlBehaviour behaviour;

            public ControlItem(Control control, OptionControlBehaviour behaviour)
            {
                this.control = control;
                this.behaviour = behaviour;
            }

            /// <summary>
            /// Visible and Enabled take the flag directly, while ByteControlReadOnly sets ReadOnly
            /// to its inverse, so an allowed state means editable. Properties are written only when
            /// they differ, so repeated refreshes leave unchanged controls untouched; a null
            /// control is ignored.
            /// </summary>
            public void SetOptionState(bool flag)
            {
                if (control != null)
                {
                    switch (behaviour)
                    {
                        case OptionControlBehaviour.Visible:
                            if (control.Visible != flag) control.Visible = flag;
                            break;

                        case OptionControlBehaviour.Enabled:
                            if (control.Enabled != flag) control.Enabled = flag;
                            break;

                        // Handles only ByteControl and ComboBoxByteDictionaryControl; any other
                        // control type registered with this behaviour is left unchanged.
                        case OptionControlBehaviour.ByteControlReadOnly:
                            {
                                ByteControl byteControl = control as ByteControl;
                                if (byteControl != null)
                                {
                                    if (byteControl.ReadOnly != !flag)
                                    {
                                        byteControl.ReadOnly = !flag;
                                    }
                                }
                                else
                                {
                                    ComboBoxByteDictionaryControl comboBoxByteDictionaryControl = control as ComboBoxByteDictionaryControl;
                                    if (comboBoxByteDictionaryControl != null)
                                    {
                                        if (comboBoxByteDictionaryControl.ReadOnly != !flag)
                                        {
                                            comboBoxByteDictionaryControl.ReadOnly = !flag;
                                        }
                                    }
                                }
                            }
                            break;
                    }
                }
            }

            /// <summary>
            /// Compares by the wrapped control, so List.Contains in AddConfigurationCommandControl
            /// finds an existing entry for the same control whatever behaviour it was registered
            /// with.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is Control) return control == (obj as Control);
                if (obj is ControlItem) return control == (obj as ControlItem).control;
                return base.Equals(obj);
            }

            public override int GetHashCode()
            {
                return base.GetHashCode();
            }
        }

        /// <summary>
        /// Controls driven by sendCommandsAllowed; AddCommandControl refuses a control that is
        /// already present.
        /// </summary>
        private System.Collections.Generic.List<ControlItem> sendCommandControlList = new System.Collections.Generic.List<ControlItem>();
        /// <summary>
        /// Controls driven by sendConfigurationCommandsAllowed; duplicates are found through
        /// ControlItem.Equals.
        /// </summary>
        private System.Collections.Generic.List<ControlItem> sendConfigurationCommandControlList = new System.Collections.Generic.List<ControlItem>();

        /// <summary>
        /// No option data exists yet, so controls registered before SetOptionData start in the
        /// not-allowed state.
        /// </summary>
        public OptionControlHelper(Control userControl)
        {
            this.userControl = userControl;
            this.messageListener = new MessageListenerHelper(userControl, DlgChangeMessage);
        }

        /// <summary>
        /// Also subscribes the given handler to ChangeStartWithOne before any option data exists;
        /// it is first raised by the UpdateOption(null) in SetOptionData.
        /// </summary>
        public OptionControlHelper(Control userControl, OptionStartWithOneEventHandler optionStartWithOneEventHandler)
        {
            this.userControl = userControl;
            this.messageListener = new MessageListenerHelper(userControl, DlgChangeMessage);
            m_ChangeStartWithOne += optionStartWithOneEventHandler;
        }

        /// <summary>
        /// Drops all registrations but leaves the listener connected, so later changes only raise
        /// events.
        /// </summary>
        public void Terminate()
        {
            sendCommandControlList.Clear();
            sendConfigurationCommandControlList.Clear();
        }

        /// <summary>
        /// Defaults to the Visible behaviour, so the control is hidden while commands are not
        /// allowed.
        /// </summary>
        public void AddCommandControl(Control control)
        {
            AddCommandControl(control, OptionControlBehaviour.Visible);
        }

        public void AddConfigurationCommandControl(Control control)
        {
            AddConfigurationCommandControl(control, OptionControlBehaviour.Visible);
        }

        /// <summary>
        /// A control already in the list is ignored, even when asked for with another behaviour.
        /// The new control is set at once from sendCommandsAllowed, or to false when communication
        /// is off or no option data exists. This initial state does not consult
        /// independetCommunicationMode; that mode applies from the next UpdateOption.
        /// </summary>
        public void AddCommandControl(Control control, OptionControlBehaviour behaviour)
        {
            foreach (ControlItem ci in sendCommandControlList) if (ci.control == control) return;
            ControlItem controlItem = new ControlItem(control, behaviour);
            sendCommandControlList.Add(controlItem);

            //Kontorolle an aktuellen Zustand angleichen
            bool sendAll = false;
            if (enableCommunication && optionData != null)
            {
                sendAll = optionData.GetOptionBool("sendCommandsAllowed");
            }
            controlItem.SetOptionState(sendAll);
        }

        /// <summary>
        /// Same registration rule as AddCommandControl, but the duplicate test goes through
        /// ControlItem.Equals, and the initial state comes from sendConfigurationCommandsAllowed.
        /// </summary>
        public void AddConfigurationCommandControl(Control control, OptionControlBehaviour behaviour)
        {
            ControlItem controlItem = new ControlItem(control, behaviour);
            if (!sendConfigurationCommandControlList.Contains(controlItem))
            {
                sendConfigurationCommandControlList.Add(controlItem);

                //Kontorolle an aktuellen Zustand angleichen
                bool sendAll = false;
                if (enableCommunication && optionData != null)
                {
                    sendAll = optionData.GetOptionBool("sendConfigurationCommandsAllowed");
                }
                controlItem.SetOptionState(sendAll);
            }
        }

        /// <summary>
        /// A non-null source is connected with SingleConnect, then UpdateOption(null) pushes every
        /// watched option at once. Null disconnects the listener and leaves the controls in their
        /// last state.
        /// </summary>
        public void SetOptionData(OptionData optionData)
        {
            this.optionData = optionData;

            if (optionData != null)
            {
                messageListener.SingleConnect(optionData);
                UpdateOption(null);
            }
            else messageListener.Disconnect();
        }

        /// <summary>
        /// Returns false while no option data is set.
        /// </summary>
        public bool GetOptionBool(string name)
        {
            if (optionData != null) return optionData.GetOptionBool(name);
            return false;
        }

        /// <summary>
        /// Returns 0 while no option data is set.
        /// </summary>
        public byte GetOptionByte(string name)
        {
            if (optionData != null) return optionData.GetOptionByte(name);
            return 0;
        }

        public void DlgChangeMessage(ChangeMessage message)
        {
            // Only ChangeValue messages are acted on; the message name selects which branches of
            // UpdateOption run.
            if (message.type == TypeMessage.ChangeValue) UpdateOption(message.name);
        }

        /// <summary>
        /// A null name refreshes both permission groups and startWithOne, while
        /// byteControlLevelShow and memoryBankConfigClone react only to their own name. Example:
        /// with enableCommunication true, the mode off and sendCommandsAllowed false, every command
        /// control gets false, so Visible-behaviour controls are hidden.
        /// </summary>
        public void UpdateOption(string name)
        {
            if (optionData == null) return;

            bool flag = false;
            // Priority: independetCommunicationMode wins, then the option value if communication
            // is enabled, otherwise false.
            if (name == null || name == "sendCommandsAllowed")
            {
                if (independetCommunicationMode) flag = true;
                else if (enableCommunication) flag = optionData.GetOptionBool("sendCommandsAllowed");
                else flag = false;

                foreach (ControlItem controlItem in sendCommandControlList) controlItem.SetOptionState(flag);
            }
            if (name == null || name == "sendConfigurationCommandsAllowed")
            {
                if (independetCommunicationMode) flag = true;
                else if (enableCommunication) flag = optionData.GetOptionBool("sendConfigurationCommandsAllowed");
                else flag = false;

                foreach (ControlItem controlItem in sendConfigurationCommandControlList) controlItem.SetOptionState(flag);

                if (m_ChangeControlsEnabled != null) m_ChangeControlsEnabled(flag);
            }
            // Reuses flag for the startWithOne option value, which is passed straight to the
            // event.
            if (name == null || name == "startWithOne")
            {
                flag = optionData.GetOptionBool("startWithOne");
                if (m_ChangeStartWithOne != null) m_ChangeStartWithOne(flag);
            }
            if (name == "byteControlLevelShow")
            {
                if (m_ChangeByteControlLevelShow != null) m_ChangeByteControlLevelShow(optionData.GetOptionByte("byteControlLevelShow"));
            }            
            if (name == "memoryBankConfigClone")
            {
                if (m_ChangeMemoryBankConfigData != null) m_ChangeMemoryBankConfigData(optionData.GetOptionBool("memoryBankConfigClone"));
            }
        }

        /// <summary>
        /// Without a unit, the global Options.PropOptionData is used; otherwise the unit's own
        /// option data drives the controls.
        /// </summary>
        public void SetDaliUnit(DaliUnit_Base daliUnit)
        {
            if (daliUnit == null) SetOptionData(Options.PropOptionData);
            else SetOptionData(daliUnit.optionData);
        }
    }
}
