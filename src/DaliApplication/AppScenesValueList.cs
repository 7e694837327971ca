/*
 * Holds the per-output scene values for one scene title. Fill clears the list and lets the first
 * matching kind of selected element add AppScene entries for that title.
 * GetChangeItemContainerForActualValue turns those entries into change items, and DeleteScene
 * empties the list.
 */
using DaliCommunication;
using System.Resources;

namespace DaliApplication{
    public class AppScenesValueList : Common.Element {

   
        public AppScenesValueList() {
        }


        public void Fill(Common.Element selectElement, DeviceTitel deviceTitel) {
                       // The list is cleared before the null check, so a null title leaves it
                       // empty.
                       ClearContainer();
            if (deviceTitel == null) {
                return;
            }

            // The first matching type fills the list and returns. An unmatched selection leaves
            // the list empty.
            AppOutput output = selectElement as AppOutput;
            if (output != null) {
                output.FillScenesValueList(this, deviceTitel);
                return;
            }

            AppAction action = selectElement as AppAction;
            if (action != null) {
                action.FillScenesValueList(this, deviceTitel);
                return;
            }

            AppOutputContainer outputContainer = selectElement as AppOutputContainer;
            if (outputContainer != null) {
                outputContainer.FillScenesValueList(this, deviceTitel);
                return;
            }

            // Each AppOutput child of a mapping output adds its own values for the title.
            AppActionMappingDesignOutput actionOutput = selectElement as AppActionMappingDesignOutput;
            if (actionOutput != null) {
                for (int i = 0; i < actionOutput.Count; i++) {
                    AppOutput outputChild = actionOutput.GetElement(i) as AppOutput;
                    if (outputChild != null) {
                        outputChild.FillScenesValueList(this, deviceTitel);
                    }
                }
                return;
            }
        }

        /// <summary>
        /// Entries that are not AppScene are skipped. A new container is always returned, and it is
        /// empty when the list holds no scenes.
        /// </summary>
        public ChangeItemContainer GetChangeItemContainerForActualValue() {
            ChangeItemContainer result=new ChangeItemContainer();
            for (int i = 0; i < Count; i++) {
                AppScene scene = container[i] as AppScene;
                if (scene != null) {
                    scene.AddChangeItemForActualValue(result);
                }
            }
            return result;
        }

        public void DeleteScene() {
            DestroyContainer(true);
        }
    }
}
