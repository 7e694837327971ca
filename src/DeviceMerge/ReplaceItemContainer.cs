/*
 * Collects ReplaceItems for devices that are missing yet still used in actions, looks them up, and
 * runs the merge across all of them. CaptureAllNotExistingDevices fills the container per device
 * class, after which replacements are attached to the items. DoMerge merges every item before
 * destroying the couplers of the originals the items hand back. GetReplaceItem and IsDeviceMerged
 * search by device reference, one from the original's side and one from the replacement's.
 */
namespace DeviceMerge {
    using Common;
    using DaliApplication;
    using DaliCommunication;
    public class ReplaceItemContainer : Element {

        public ReplaceItemContainer() {
            xmlName = "ReplaceItemContainer";
            name = "ReplaceItemContainer";
        }

        /// <summary>
        /// For channel and instance classes, the users of missing, action-used couplers of the
        /// matching coupler class come first, followed by missing, action-used devices of the class
        /// itself that hold no DeviceTitel child. For other classes, each missing, action-used
        /// device of that class gets one item. Nothing checks for existing items, so a second call
        /// adds them again, and a null container adds nothing.
        /// </summary>
        public void CaptureAllNotExistingDevices(DeviceTitelContainer parDeviceTitelContainer, TypeDeviceTitelClass parDeviceTitelClass) {
            if (parDeviceTitelContainer != null) {
                if (parDeviceTitelClass == TypeDeviceTitelClass.InputChannel || parDeviceTitelClass == TypeDeviceTitelClass.ControlInstance) {
                    TypeDeviceTitelClass couplerClass = parDeviceTitelClass == TypeDeviceTitelClass.InputChannel ? TypeDeviceTitelClass.InputCoupler : TypeDeviceTitelClass.ControlCoupler;
                    // Koppler hinzufügen
                    for (int index = 0; index < parDeviceTitelContainer.Count; index++) {
                        DeviceTitel deviceTitelSrc = parDeviceTitelContainer.GetElement(index) as DeviceTitel;
                        if (deviceTitelSrc != null && 
                            deviceTitelSrc.deviceTitelClass == couplerClass
                            && deviceTitelSrc.Existing.Wert == false && deviceTitelSrc.IsUsedInAction) {
                            // Nutzer dürfen keine Koppler sein
                            for (int index1 = 0; index1 < deviceTitelSrc.UserCount; index1++) {
                                // Only users still used in actions are taken.
                                DeviceTitel deviceTitelDst = deviceTitelSrc.UserGetElement(index1) as DeviceTitel;
                                if (deviceTitelDst != null && deviceTitelDst.IsUsedInAction) {
                                    ReplaceItem replaceItem = new ReplaceItem(deviceTitelDst);
                                    this.Add(replaceItem);
                                }
                            }
                        }
                    }
                    // Teilnehme hinzufügen
                    for (int index = 0; index < parDeviceTitelContainer.Count; index++) {
                        DeviceTitel deviceTitel = parDeviceTitelContainer.GetElement(index) as DeviceTitel;
                        if (deviceTitel != null 
                              && deviceTitel.deviceTitelClass == parDeviceTitelClass
                              && deviceTitel.Existing.Wert == false && deviceTitel.IsUsedInAction && deviceTitel.GetElementByXmlName("DeviceTitel") == null) {
                            ReplaceItem replaceItem = new ReplaceItem(deviceTitel);
                            this.Add(replaceItem);
                        }
                    }
                } else {
                    // Koppler
                    for (int index = 0; index < parDeviceTitelContainer.Count; index++) {
                        DeviceTitel deviceTitel = parDeviceTitelContainer.GetElement(index) as DeviceTitel;
                        if (deviceTitel != null && deviceTitel.deviceTitelClass == parDeviceTitelClass && deviceTitel.Existing.Wert == false && deviceTitel.IsUsedInAction) {
                            ReplaceItem replaceItem = new ReplaceItem(deviceTitel);
                            this.Add(replaceItem);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the first item whose original is this exact device, or null.
        /// </summary>
        public ReplaceItem GetReplaceItem(DeviceTitel parDeviceTitel) {
            for (int index = 0; index < this.Count; index++) {
                ReplaceItem replaceItem = this.GetElement(index) as ReplaceItem;
                if (replaceItem != null && replaceItem.deviceTitel == parDeviceTitel) {
                    return replaceItem;
                }
            }
            return null;
        }

        /// <summary>
        /// True when any item already holds this device as a replacement.
        /// </summary>
        public bool IsDeviceMerged(DeviceTitel parDeviceTitel) {
            for (int index = 0; index < this.Count; index++) {
                ReplaceItem replaceItem = this.GetElement(index) as ReplaceItem;
                if (replaceItem != null && replaceItem.ExistReplacement(parDeviceTitel)) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// All items merge first, filling the input container with originals that still sit under a
        /// coupler; their couplers are destroyed only afterwards, so no channel merge runs against
        /// a coupler that is already gone. The coupler container is created only when at least one
        /// coupler turns up.
        /// </summary>
        public void DoMerge(AppApplication parApplication, ElementContainer parTempElementContainer) {
            ElementContainer DestroyContainerInput = new ElementContainer();
            ElementContainer DestroyContainerCoupler;

            for (int index = 0; index < this.Count; index++) {
                ReplaceItem replaceItem = this.GetElement(index) as ReplaceItem;
                if (replaceItem != null) {
                    replaceItem.DoMerge(parApplication, DestroyContainerInput, parTempElementContainer);
                }
            }
            DestroyContainerCoupler = null;
          
            // Walks the collected originals from the end and gathers each one's coupler.
            for (int index = DestroyContainerInput.Count - 1; index >= 0; index--) {
                DeviceTitel deviceTitelOld = DestroyContainerInput[index] as DeviceTitel;
                if (deviceTitelOld != null) {
                    DeviceTitel deviceTitelCoupler = deviceTitelOld.PropInputCoupler;
                    if (deviceTitelCoupler != null) {
                        if (DestroyContainerCoupler == null) {
                            DestroyContainerCoupler = new ElementContainer();
                        }
                        DestroyContainerCoupler.Add(deviceTitelCoupler);
                    }
                }
            }
            if (DestroyContainerCoupler != null) {
                for (int index = 0; index < DestroyContainerCoupler.Count; index++) {
                    parApplication.DesignDestroyInputCoupler(DestroyContainerCoupler[index] as DeviceTitel);
                }
            }
        }
    }
}
