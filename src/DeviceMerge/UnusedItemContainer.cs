/*
 * Collects UnusedItems for devices that exist but are not used in any action, forming the pool
 * from which replacements are picked, and finds the item for a given device. The capture mirrors
 * ReplaceItemContainer with the existence and use tests inverted.
 */
namespace DeviceMerge {
    using Common;
    using DaliCommunication;
    public class UnusedItemContainer : Element {

        public UnusedItemContainer() {
            this.xmlName = "UnusedItemContainer";
            this.name = "UnusedItemContainer";
        }

        /// <summary>
        /// For channel and instance classes, every user device of existing, unused couplers of the
        /// matching coupler class is taken first, then existing, unused devices of the class itself
        /// with no DeviceTitel child. Other classes take the existing, unused devices of that
        /// class. Unlike the replace side, coupler users are not tested for action use, and
        /// repeated calls add the items again.
        /// </summary>
        public void CaptureAllUnusedDevices(DeviceTitelContainer parDeviceTitelContainer, TypeDeviceTitelClass parDeviceTitelClass) {
            if (parDeviceTitelContainer != null) {
                if (parDeviceTitelClass == TypeDeviceTitelClass.InputChannel || parDeviceTitelClass == TypeDeviceTitelClass.ControlInstance) {
                    TypeDeviceTitelClass couplerClass = parDeviceTitelClass == TypeDeviceTitelClass.InputChannel ? TypeDeviceTitelClass.InputCoupler : TypeDeviceTitelClass.ControlCoupler;
                    // Koppler hinzufügen
                    for (int index = 0; index < parDeviceTitelContainer.Count; index++) {
                        DeviceTitel deviceTitelSrc = parDeviceTitelContainer.GetElement(index) as DeviceTitel;
                        if (deviceTitelSrc != null && deviceTitelSrc.deviceTitelClass == couplerClass && deviceTitelSrc.Existing.Wert == true && deviceTitelSrc.IsUsedInAction == false) {
                            // Nutzer dürfen keine Koppler sein
                            for (int index1 = 0; index1 < deviceTitelSrc.UserCount; index1++) {
                                DeviceTitel deviceTitelDst = deviceTitelSrc.UserGetElement(index1) as DeviceTitel;
                                if (deviceTitelDst != null) {
                                    UnusedItem unusedItem = new UnusedItem(deviceTitelDst);
                                    this.Add(unusedItem);
                                }
                            }
                        }
                    }
                    // Geräte hinzufügen
                    for (int index = 0; index < parDeviceTitelContainer.Count; index++) {
                        DeviceTitel deviceTitel = parDeviceTitelContainer.GetElement(index) as DeviceTitel;
                        if (deviceTitel != null && deviceTitel.deviceTitelClass == parDeviceTitelClass
                               && deviceTitel.Existing.Wert == true && deviceTitel.IsUsedInAction == false && deviceTitel.GetElementByXmlName("DeviceTitel") == null) {
                            UnusedItem unusedItem = new UnusedItem(deviceTitel);
                            this.Add(unusedItem);
                        }
                    }
                } else {
                    // Koppler hinzufügen
                    for (int index = 0; index < parDeviceTitelContainer.Count; index++) {
                        DeviceTitel deviceTitel = parDeviceTitelContainer.GetElement(index) as DeviceTitel;
                        if (deviceTitel != null && deviceTitel.deviceTitelClass == parDeviceTitelClass && deviceTitel.Existing.Wert == true && deviceTitel.IsUsedInAction == false) {
                            UnusedItem unusedItem = new UnusedItem(deviceTitel);
                            this.Add(unusedItem);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the first item wrapping exactly this device, or null.
        /// </summary>
        public UnusedItem GetUnusedItem(DeviceTitel parDeviceTitel) {
            for (int index = 0; index < this.Count; index++) {
                UnusedItem unusedItem = this.GetElement(index) as UnusedItem;
                if (unusedItem != null && unusedItem.deviceTitel == parDeviceTitel) {
                    return unusedItem;
                }
            }
            return null;
        }
    }
}
