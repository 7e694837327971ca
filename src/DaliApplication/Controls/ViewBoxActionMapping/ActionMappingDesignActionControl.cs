using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using Common;
using Common.Controls;
using static Common.Controls.BoxControl;
using ViewBoxes;
using ViewBoxes.Controls;

namespace DaliApplication.Controls.ViewBoxActionMapping {
    /// <summary>
    /// Class ActionMappingDesignActionControl
    /// </summary>
    public class ActionMappingDesignActionControl : ViewBoxControl {
        public MessageListenerHelper messageListenerInputs;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="viewBox">Parent ViewBox.</param>
        /// <param name="viewBoxRegionControl">Parent AreaControl.</param>
        /// <Version>3.0.0.14748</Version>
        public ActionMappingDesignActionControl(ViewBox viewBox, ViewBoxRegionControl viewBoxRegionControl) {
            // The context menu is built on Data.ControlMenu before Init runs.
            SetType(BoxType.Expander);
            DesignIndex = 2;
            CreateContextMenue(Data.ControlMenu);
            Init(viewBox, viewBoxRegionControl);
            // The listener forwards to UserChangeMessageEventHandler, so connected elements only
            // affect titles.
            messageListenerInputs = new MessageListenerHelper(null, UserChangeMessageEventHandler, true, "ActionMappingDesignActionControl");

            StateCurrent = States.Expanded;
            ShowResizer = false;
            ShowExtension = false;
            UpdateExpanderData();
        }

        /// <summary>
        /// Cleans up all resources.
        /// </summary>
        /// <Version>1.0.0.0</Version>
        override public void Destroy() {
            base.Destroy();
            if (messageListenerInputs != null) {
                messageListenerInputs.Disconnect();
            }
        }

        /// <summary>
        /// Gets the AppActionMappingDesignAction of the ActionMappingDesignActionControl.
        /// </summary>
        public AppActionMappingDesignAction PropActionMappingDesignAction {
            get {
                AppActionMappingDesignAction actionMappingDesignAction = null;
                if (viewBox != null) {
                    foreach (Element element in viewBox) {
                        actionMappingDesignAction = element as AppActionMappingDesignAction;
                        if (actionMappingDesignAction != null) {
                            break;
                        }
                    }
                }
                return actionMappingDesignAction;
            }
        }

        /// <summary>
        /// Can be used to Update the whole expanderData for troubleshooting.
        /// </summary>
        /// <Version>1.0.0.0</Version>
        public void UpdateExpanderData() {
            // Without a design action it returns before taking the redraw lock. Without a
            // connected action, title and subtitle keep their current values.
            AppActionMappingDesignAction appActionMappingDesignAction = PropActionMappingDesignAction;

            if (appActionMappingDesignAction == null) {
                return;
            }

            AppAction action = appActionMappingDesignAction.ParConnectAction;
            RedrawLock();
            if (action != null) {
                Title = action.Name;
                SubTitle = action.Titel.Text;
            }
            RedrawUnLock();
        }

        /// <summary>
        /// Handler for change messages from AppActionMappingDesignAction.
        /// </summary>
        /// <param name="message">ChangeMessage.</param>
        /// <Version>1.0.0.0</Version>
        override public void UserChangeMessageEventHandler(ChangeMessage message) {
            // Only title changes are handled; every other message is ignored.
            if (message.type == TypeMessage.ChangeValue && message.name == "titel") {
                ExpanderChangeTitel(message.element, true);
            }
        }

        /// <summary>
        /// Can handle a DragAndDrop on the ActionMappingControl.
        /// </summary>
        /// <param name="parBoxData">Active Data of BoxControl [(see BoxControl)].</param>
        /// <param name="e">Drag event arguments.</param>
        /// <param name="parTag">Some object or signal to handle.</param>
        /// <returns>Type of dragdrop.</returns>
        /// <Version>3.0.0.14748</Version>
        override public DragDropEffects DragAndDropRequest(BoxControlDataBase parBoxData, DragEventArgs e, object parTag) {
            // Drops are always refused. Dragging an input logs a warning via Add, not
            // AddIfNotEqualToLast, so it is not deduplicated.
            if (DragElemenCarrier.GetElement(e) is AppInput) {
                string txt = Resource.GetString("IDS_E_OutputConnectFirst");
                ProtocolCenter.Add(LogbookTypes.RaiseCategory.WARNING, LogbookTypes.Logging.DISPLAY, txt);
            }

            return DragDropEffects.None;
        }

        /// <summary>
        /// Handles a performed DragAndDrop on the ActionMappingControl.
        /// </summary>
        /// <param name="parBoxData">Active Data of BoxControl [(see BoxControl)].</param>
        /// <param name="e">Drag event arguments.</param>
        /// <param name="parTag">Some object or signal to handle.</param>
        /// <Version>1.0.0.0</Version>
        override public void DragAndDropped(BoxControlDataBase parBoxData, DragEventArgs e, object parTag) {

        }

        /// <summary>
        /// Creates a Menucontrol for the ActionMappingControl.
        /// </summary>
        /// <param name="parControlMenu">Menucontrol to extend [(see ControlMenu)].</param>
        public override void CreateContextMenue(ControlMenu parControlMenu) {
            if (parControlMenu != null) {
                string buttonText = "";
                parControlMenu.Clear();

                // remove
                buttonText = Resource.GetString("IDS_Remove");
                parControlMenu.AddMenuEntry("Button_ItemDelete", buttonText, buttonText, Handler_DeleteBox, null);

                parControlMenu.CreateContextMenu();
            }
        }

        private void Handler_DeleteBox(ControlMenuEntry parControlMenuEntry, object parData, object parSender) {
            // Destroys the model element itself; without one the entry does nothing.
            AppActionMappingDesignAction appActionMappingDesignAction = PropActionMappingDesignAction;

            if (appActionMappingDesignAction != null) {
                appActionMappingDesignAction.Destroy();
            }
        }
    }
}
