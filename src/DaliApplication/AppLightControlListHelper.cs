/*
 * Two small helpers. AppHelperSceneTitelNumber pairs a scene device title with a number that stays
 * -1 until it is given one. AppHelperLightControlListTempContainer keeps variable name / cloud id
 * pairs in insertion order and ignores repeated names. Its entries are read back by position, with
 * null or -1 returned for an index outside the list.
 */
using Common;
using DaliCommunication;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DaliApplication {
    /// <summary>
    /// Helper class fpr AppLightControlListHelper, connect device titel and scene number
    /// </summary>
    public class AppHelperSceneTitelNumber {
        public DeviceTitel sceneDeviceTitel;
        /// <summary>
        /// -1 marks "no number assigned"; the byte constructor can only set values from 0 to 255.
        /// </summary>
        public int sceneNumber = -1;
        public AppHelperSceneTitelNumber(DeviceTitel parSceneDeviceTitel) {
            this.sceneDeviceTitel = parSceneDeviceTitel;
        }

        public AppHelperSceneTitelNumber(DeviceTitel parSceneDeviceTitel, byte parSceneNumber) {
            this.sceneDeviceTitel = parSceneDeviceTitel;
            this.sceneNumber = parSceneNumber;
        }

        public override string ToString() {
            // A null title contributes an empty string, so the result is " : -1" when neither the
            // title nor a number is set.
            return sceneDeviceTitel?.ToString() + " : " + sceneNumber.ToString();
        }
    }

    /// <summary>
    /// Helper class for temporary storing data, used for PCL editor
    /// </summary>
    public class AppHelperLightControlListTempContainer {
        /// <summary>
        /// Counts only distinct variable names, because Add drops repeated names.
        /// </summary>
        public int Count {
            get { return this.container.Count; }
        }

        private List<TempItem> container = new List<TempItem>();
        public AppHelperLightControlListTempContainer() {
        }

        /// <summary>
        /// Names are compared with ==, which is case-sensitive. A repeated name keeps its first
        /// cloud id, and the new one is silently ignored.
        /// </summary>
        public void Add(string parVariableName, int parCloudId) {
            TempItem newItem;
            for (int index = 0; index < this.container.Count; index++) {
                // double items are not allowed
                if (this.container[index].variableName == parVariableName) {
                    return;
                }
            }
            newItem = new TempItem(parVariableName, parCloudId);
            this.container.Add(newItem);
        }

        public string GetVariableName(int parIndex) {
            if (parIndex >= 0 && parIndex < this.container.Count) {
                return this.container[parIndex].variableName;
            }
            return null;
        }

        public int GetCloudId(int parIndex) {
            if (parIndex >= 0 && parIndex < this.container.Count) {
                return this.container[parIndex].cloudId;
            }
            // -1 matches TempItem's default cloud id, so callers cannot tell a bad index from a
            // stored -1.
            return -1;
        }

        public void Clear() {
            this.container.Clear();
        }

        private class TempItem {
            public string variableName;
            public int cloudId = -1;
            public TempItem(string parVariableName, int parCloudId) {
                this.variableName = parVariableName;
                this.cloudId = parCloudId;
            }
        }
    }
}
