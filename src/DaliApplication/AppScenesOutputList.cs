/*
 * Defines a scene list entry and a list element that is rebuilt from one given element.
 * SceneListItem pairs a title with a scene number that stays 0xFF unless a valid one is given.
 * Fill clears the list and lets an AppOutput, or failing that an AppAction, add its own entries.
 */
using DaliCommunication;
using System.Resources;

namespace DaliApplication {
    public class SceneListItem {
        public string titel;
        /// <summary>
        /// 0xFF means no scene. The two-argument constructor overwrites it only for values 0 to 15,
        /// so 16 stays 0xFF.
        /// </summary>
        public byte sceneNumber = 0xFF;

        public SceneListItem(string titel) {
            this.titel = titel;
        }
        public SceneListItem(string titel, byte sceneNumber) {
            this.titel = titel;
            if (sceneNumber < 16) {
                this.sceneNumber = sceneNumber;
            }
        }
    }

    public class AppScenesOutputList : Common.Element {
        private Common.Element selectElement = null;
        public AppScenesOutputList() {
            xmlName = "AppScenesOutputList";
            name = "ScenesOutputList";
            titel = new Common.ValidString();
            titel.ValidText = "Unknown";
        }

        public void Fill(Common.Element parSelectElement) {
            AppApplication application = null;
            selectElement = parSelectElement;
            ClearContainer();

            AppOutput output = parSelectElement as AppOutput;
            if (output != null) {
                output.FillScenesOutputList(this);
                application = output.Application;
            }

            // The action branch runs only when no application was found through an AppOutput.
            if (application == null) {
                AppAction action = parSelectElement as AppAction;
                if (action != null) {
                    action.FillScenesOutputList(this);
                    application = action.Application;
                }
            }
        }
    }
}
