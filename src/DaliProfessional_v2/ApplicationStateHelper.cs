using System.Text;
using System.Windows.Forms;
using System.IO;
using Common;
using DaliCommunication;
using DaliApplication;

namespace DaliProfessional_v2
{
    /// <summary>
    /// Klasse zur Anzeige und Aktualisierung der Programmstatusinformationen 
    /// </summary>
    public class ApplicationStateHelper
    {
        /// <summary>
        /// Created on the first HandlingSetStateHandler call and kept afterwards, so the container
        /// is only connected once however often a handler is set.
        /// </summary>
        private MessageListenerHelper messageListenerHelper_Application = null;

        /// <summary>
        /// Ereignishandler für ApplicationStateChangeEventHandler
        /// </summary>
        /// <param name="application">Dali Applikation wird bereitgestellt</param>
        /// <param name="parText">Anzeigetext für die Applikation</param>
        /// <param name="parOnline">Angabe ob Online oder Offline</param>
        public delegate void ApplicationStateChangeEventHandler(AppApplication application, string parText, bool parOnline);

        private ApplicationStateChangeEventHandler dlgApplicationStateChange = null;

        /// <summary>
        /// Element für ApplicationStateChangeEventHandler
        /// </summary>
        /// <param name="parControl">Steuerelement was gesetzt werden soll</param>
        /// <param name="parDlgApplicationStateChange">Ereignishandler für ApplicationStateChangeEventHandler</param>
        public void HandlingSetStateHandler( Control parControl, ApplicationStateChangeEventHandler parDlgApplicationStateChange ) {
            // Later calls only replace the callback; the listener from the first call, with its
            // first control, stays in use.
            if (messageListenerHelper_Application == null) {
                messageListenerHelper_Application = new MessageListenerHelper(parControl, new ChangeMessageEventHandler(DlgDoChangeMessage_Application), "Handling");
                messageListenerHelper_Application.SingleConnect(AppApplicationCenter.applicationContainer);
            }
            // Only one receiver is kept; a new handler replaces the previous one instead of adding
            // to it.
            dlgApplicationStateChange = parDlgApplicationStateChange;
        }

        /// <summary>
        /// Ereignishandler für Änderungsmeldungen im Programm:  AppApplicationCenter.applicationContainer  
        /// </summary>
        /// <param name="message">Änderungsmeldungen</param>
        public void DlgDoChangeMessage_Application( ChangeMessage message ) {
            bool lUpdate = false;
            switch (message.type) {
            case TypeMessage.AddElement:
                // Units are matched by type rather than by XmlName, so any DaliUnit_Base added
                // refreshes the title, as it may change the online state.
                if (message.element.XmlName == "AppApplication") {
                    lUpdate = true;
                }
                if (message.element is DaliUnit_Base) {
                    lUpdate = true;
                }
                break;
            case TypeMessage.RemoveElement:
                if (message.element.XmlName == "AppApplication") {
                    lUpdate = true;
                }
                break;
            // Only these three values feed the title; other value changes are ignored to avoid
            // needless refreshes.
            case TypeMessage.ChangeValue:
                switch (message.name) {
                    case "isOnline":
                    case "fileName":
                    case "changed":
                        lUpdate = true;
                        break;
                }
                break;
            }
            if (lUpdate) {
                UpdateState();
            }
        }

        private string titelBase = "SYROVIO Dali Professional v2";

        /// <summary>
        /// Prüft, ob die Applikation offline, online ist oder ob es Änderungen (changed) gab.
        /// </summary>
        public void UpdateState() {
            AppApplication lApp = null;
            bool lOnline = false;
            StringBuilder lSb = new StringBuilder();

            // Application Titel setzen
            lSb.Append(titelBase);

            // Only the first element of the container is shown; with an empty container the title
            // is just the base text and the handler gets a null application.
            lApp = AppApplicationCenter.applicationContainer.GetElement(0) as AppApplication;
            if (lApp != null) {
                lSb.Append(" - ");

                // Filenamen anzeigen
                if (lApp.fileName.Valid) {
                    lSb.Append(Path.GetFileName(lApp.fileName.Text));
                } else {
                    lSb.Append("no name");
                }

                // Anzeigen das die Anwendung Online ist
                if (lApp.daliUnit != null && lApp.daliUnit.IsOnline() ) {
                    lOnline = true;
                    lSb.Append(" - Online");
                } else {
                    lSb.Append(" - Offline");
                }

                // Änderungsindikator anzeigen wenn Änderungen vorhanden sind
                if (lApp.changed.Wert) {
                    lSb.Append(" *");
                }
            }

            // Titel des Hauptfensters setzen
            if (dlgApplicationStateChange != null) {
                dlgApplicationStateChange.Invoke(lApp, lSb.ToString(), lOnline);
            }
        }

    }
}
