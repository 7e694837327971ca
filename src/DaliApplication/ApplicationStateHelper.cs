/*
 * Builds a state text for the current application and hands it, with online and cloud flags, to
 * one registered callback. HandlingSetStateHandler creates a MessageListenerHelper the first time
 * it is called and connects it to the shared application container, so change messages arrive at
 * DlgDoChangeMessage_Application. That method filters the messages and calls UpdateState only for
 * relevant ones. UpdateState reads the container's current application on every call, so the only
 * state kept between calls is the listener and the callback.
 */
using System;
using System.Windows.Forms;
using Common;
using DaliCommunication;

namespace DaliApplication
{
    public class ApplicationStateHelper
    {
        public delegate void ApplicationStateChangeEventHandler(AppApplication application, String parText, Boolean parOnline, Boolean parCloudConnection);

        /// <summary>
        /// Set on the first HandlingSetStateHandler call and reused afterwards, so the control and
        /// listener name passed first stay in effect.
        /// </summary>
        MessageListenerHelper messageListenerHelper_Application;
        /// <summary>
        /// Only one callback is kept; a later HandlingSetStateHandler call replaces it, and
        /// UpdateState skips the call while it is null.
        /// </summary>
        ApplicationStateChangeEventHandler dlgApplicationStateChange;
        /// <summary>
        /// Prefix of every state text, including when no application is active.
        /// </summary>
        String titelBase = "CALVARIX Dali Professional v3";
        
        
        /// <summary>
        /// A second call with a different control does not rebind the listener; only the stored
        /// callback changes.
        /// </summary>
        public void HandlingSetStateHandler(Control parControl, ApplicationStateChangeEventHandler parDlgApplicationStateChange)
        {
            if (messageListenerHelper_Application == null)
            {
                messageListenerHelper_Application = new MessageListenerHelper(parControl, DlgDoChangeMessage_Application, "State Helper");
                messageListenerHelper_Application.SingleConnect(AppApplicationCenter.applicationContainer);
            }
            dlgApplicationStateChange = parDlgApplicationStateChange;
        }

        /// <summary>
        /// Any other message type or property name is ignored. Example: a ChangeValue message named
        /// "fileName" triggers UpdateState, while one named "name" does not.
        /// </summary>
        public void DlgDoChangeMessage_Application(ChangeMessage message)
        {
            Boolean update = false;

            switch (message.type)
            {
                case TypeMessage.AddElement:
                    if (message.element.XmlName == "AppApplication")
                    {
                        update = true;
                    }
                    // A newly added DaliUnit_Base also triggers a refresh, whatever its XML name,
                    // because the product title and the online state are read from the unit.
                    if (message.element is DaliUnit_Base)
                    {
                        update = true;
                    }
                    break;
                // Removal reacts only to the application element itself, not to removed units.
                case TypeMessage.RemoveElement:
                    if (message.element.XmlName == "AppApplication")
                    {
                        update = true;
                    }
                    break;
                case TypeMessage.ChangeValue:
                    switch (message.name)
                    {
                        case "isOnline":
                        case "fileName":
                        case "changed":
                            update = true;
                            break;
                    }
                    break;
            }
            if (update)
            {
                UpdateState();
            }
        }
 
        /// <summary>
        /// Example: a saved, non-template application "C:\p\a.xml" whose unit is online and which
        /// has unsaved changes gives titelBase + " - a.xml - Online (" + ProductTitle + " ) *".
        /// </summary>
        public void UpdateState()
        {
            AppApplication parAppApplication = null;
            Boolean parOnline = false;
            Boolean parCloudConnection = false;

            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append(titelBase);

            // With no current application the text is just titelBase, both flags stay false, and
            // the callback receives null.
            parAppApplication = AppApplicationCenter.applicationContainer.GetActualApplication();
            if (parAppApplication != null)
            {
                sb.Append(" - ");
                if (parAppApplication.fileName.Valid == true)
                {
                    sb.Append(System.IO.Path.GetFileName(parAppApplication.fileName.Text));
                }
                else
                {
                    sb.Append("no name");
                }

                // The template check comes first, so a template never reports Online or Cloud,
                // even when its unit is online.
                if (parAppApplication.onlyTemplate.Wert == true)
                {
                    sb.Append(" - Template");
                }
                else if (parAppApplication.daliUnit != null && parAppApplication.daliUnit.IsOnline() == true)
                {
                    parOnline = true;
                    sb.Append(" - Online");
                }
                else
                {
                    // Cloud is only considered when the application is not online. The adapter is
                    // looked up in the unit by XML name; a missing unit, a missing adapter or any
                    // other connection mode gives Offline.
                    CloudEmma.RestDeviceAdapter restDeviceAdapter = null;
                    
                    if (parAppApplication.daliUnit != null)
                    {
                        restDeviceAdapter = parAppApplication.daliUnit.GetElementByXmlName("RestDeviceAdapter") as CloudEmma.RestDeviceAdapter;
                    }

                    if (restDeviceAdapter != null && restDeviceAdapter.ConnectionMode == CloudEmma.RestDeviceAdapter.TypeConnectionMode.Cloud)
                    {
                        parCloudConnection = true;
                        sb.Append(" - Cloud");
                    }
                    else
                    {
                        sb.Append(" - Offline");
                    }
                }
                sb.Append(" (");
                // Without a unit the label depends only on DaliProType: Con4 gives one label and
                // every other type gives the other.
                if (parAppApplication.daliUnit == null)
                {
                    if (parAppApplication.DaliProType == TypeFilterDaliPro.Con4)
                    {
                        sb.Append("DALI Professional RTC");
                    }
                    else
                    {
                        sb.Append("DALI PRO 2 IoT");
                    }
                }
                else
                {
                    sb.Append(parAppApplication.daliUnit.daliUnitProperties.ProductTitle);
                }
                sb.Append(" )");
                if (parAppApplication.changed.Wert == true)
                {
                    sb.Append(" *");
                }
            }

            if (dlgApplicationStateChange != null)
            {
                // At most one of the two flags is true, because the cloud flag is only set in the
                // branch taken when the unit is not online.
                dlgApplicationStateChange(parAppApplication, sb.ToString(), parOnline, parCloudConnection);
            }
        }
    }
}
