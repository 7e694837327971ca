/*
 * Manages a set of AppLightControlList elements and runs scene-number resolution and Bralatix code
 * generation across them. SceneResolve walks the scene-class device titles twice. The first pass
 * builds one SceneResolveItem per title from the port bitmaps of its DALI/DMX outputs or a KNX
 * flag. After ResolveSceneNumber succeeds, the second pass writes the resolved number into every
 * used scene of that title. SceneResolveExtended clears old numbers and lets the lists resolve
 * themselves in two ordered passes. The Generate methods forward to each list in container order
 * and stop at the first list that fails.
 */
using Common;
using DaliCommunication;
using Bralatix;
using System.Diagnostics;
using System.Linq;

namespace DaliApplication {
    /// <summary>
    /// Container element whose children are AppLightControlList items; most methods skip children
    /// that are not of that type, but the Generate methods cast them directly.
    /// </summary>
    public class AppLightControlListContainer : Element {
        public AppLightControlListContainer()
            : base() {
            xmlName = "AppLightControlListContainer";
            name = "LightControlListContainer";
            clearWithoutMessage = true;
        }

        public AppLightControlList MakeNewLightControlList() {
            // The current Count is read before Add, so with three lists already present the
            // constructor receives 3 and the container then holds four.
            AppLightControlList ret = new AppLightControlList(this.Count);
            this.Add(ret);
            return ret;
        }

        /// <summary>
        /// Returns false when the title or statistic container is null, or when ResolveSceneNumber
        /// fails; otherwise true. Only titles whose deviceTitelClass is Scene are considered.
        /// </summary>
        public bool SceneResolve(DeviceTitelContainer parDeviceTitelContainer, AppOutputContainer parOutputContainer, AppStatisticContainer parStatisticContainer, ErrorContainer parError) {
            SceneResolve sceneResolve;
            AppScene appScene;
            AppOutput appOutput;
            AppOutput_BL actOutput;
            byte actSceneBitMap;

            if (parDeviceTitelContainer == null || parStatisticContainer == null) {
                return false;
            }
            sceneResolve = new SceneResolve();

            for (int index = 0; index < parDeviceTitelContainer.Count; index++) {
                DeviceTitel actDeviceTitel = parDeviceTitelContainer.GetElement(index) as DeviceTitel;
                if (actDeviceTitel != null && actDeviceTitel.deviceTitelClass == TypeDeviceTitelClass.Scene) {
                    // scene device titles found, look for scenes using the titles
                    SceneResolveItem actResolveItem = null;
                    for (int sceneIndex = 0; sceneIndex < actDeviceTitel.UserCount; sceneIndex++) {
                        appScene = (actDeviceTitel.UserGetElement(sceneIndex) as AppScene);
                        if (appScene != null) {
                            // claer scene number
                            appScene.sceneNumber.Clear();
                            if (appScene.used.Wert) {
                                // scene is used, look for outputs
                                for (int outputControlIndex = 0; outputControlIndex < appScene.UserCount; outputControlIndex++) {
                                    appOutput = appScene.UserGetElement(outputControlIndex) as AppOutput;
                                    if (appOutput != null) {
                                        actOutput = appOutput as AppOutput_BL;
                                        if (actOutput != null) {
                                            // DALI or DMX
                                            actSceneBitMap = actOutput.GetSceneGearBitMap(); // collect every output line for only one titel
                                            if (actResolveItem == null) {
                                                actResolveItem = new SceneResolveItem(actDeviceTitel, actSceneBitMap, false);
                                                sceneResolve.AddIteem(actResolveItem);
                                            } else {
                                                actResolveItem.AddPortBitMap(actSceneBitMap);
                                            }
                                        } else {
                                            // KNX
                                            if (appOutput.XmlName == "AppOutput_KnxLight") {
                                                // KNX output line dirctly on Bit 0 (Port 0)
                                                if (actResolveItem == null) {
                                                    // A KNX-only start passes bitmap 0 with the KNX flag
                                                    // set; if a DALI/DMX output of the same title comes
                                                    // later, its bitmap is added to this item.
                                                    actResolveItem = new SceneResolveItem(actDeviceTitel, 0, true); // knx
                                                    sceneResolve.AddIteem(actResolveItem);
                                                } else {
                                                    // one scene titel and knx only, Bit 0 is free for knx, no port bit map to bit 0 allowed
                                                    actResolveItem.SetKnx();
                                                }
                                            }
                                        }
                                    }
                                } // outputControlIndex for recource nodes
                            }
                        }
                    } // for sceneIndex
                }
            } // for devices index

            sceneResolve.DebugOut();
            // create scene numbers
            if (!sceneResolve.ResolveSceneNumber(parError, parStatisticContainer)) {
                return false;
            }

            sceneResolve.DebugOut();
            // set scene number 
            for (int index = 0; index < parDeviceTitelContainer.Count; index++) {
                DeviceTitel actDeviceTitel = parDeviceTitelContainer.GetElement(index) as DeviceTitel;
                if (actDeviceTitel != null && actDeviceTitel.deviceTitelClass == TypeDeviceTitelClass.Scene) {
                    // scene device titles found, look for scenes using the titles
                    for (int sceneIndex = 0; sceneIndex < actDeviceTitel.UserCount; sceneIndex++) {
                        appScene = (actDeviceTitel.UserGetElement(sceneIndex) as AppScene);
                        if (appScene != null) {
                            // claer scene number
                            appScene.sceneNumber.Clear();
                            if (appScene.used.Wert) {
                                // The lookup is by title, so all used scenes sharing one title
                                // receive the same number.
                                int number = sceneResolve.GetSzeneNumber(actDeviceTitel);
                                // A negative result leaves the scene cleared by the line above.
                                if (number >= 0) {
                                    appScene.sceneNumber.ValidWert = (byte)number;
                                }
                            }
                        }
                    } // for sceneIndex
                }
            } // for devices index

            return true;
        }

        /// <summary>
        ///  Scene Resolve Extended
        /// </summary>
        /// <param name="parDeviceTitelContainer">the valid device titels</param>
        /// <param name="parStatisticContainer">container for statistics data</param>
        /// <param name="errorContainer">error container </param>
        /// <returns>true if resolve was OK</returns>
        public bool SceneResolveExtended(DeviceTitelContainer parDeviceTitelContainer, AppStatisticContainer parStatisticContainer, ErrorContainer errorContainer) {
            // Statistics are optional here, unlike in SceneResolve; only the title container is
            // required.
            if (parDeviceTitelContainer == null) {
                return false;
            }

            if (parStatisticContainer != null) {
                // Existing scene statistic entries are removed before any resolution, so a later
                // failure leaves them removed.
                parStatisticContainer.RemoveSceneItem();
            }

            // clear scene usage of the light control lists ==> clear all list scene numbers
            for (int index = 0; index < this.Count; index++) {
                AppLightControlList lightControlList = GetElement(index) as AppLightControlList;
                if (lightControlList != null) {
                    // Per-list scene usage is reset before the titles are cleared and before
                    // collection, so results from a previous run cannot leak into this one.
                    lightControlList.ExtendedSceneClearSceneNumberUsed();
                }
            }

            // clear scene number in the titles
            for (int index = 0; index < parDeviceTitelContainer.Count; index++) {
                DeviceTitel actDeviceTitel = parDeviceTitelContainer.GetElement(index) as DeviceTitel;
                if (actDeviceTitel != null && actDeviceTitel.deviceTitelClass == TypeDeviceTitelClass.Scene) {
                    // scene device titles found, look for scenes using the titles
                    for (int sceneIndex = 0; sceneIndex < actDeviceTitel.UserCount; sceneIndex++) {
                        AppScene appScene = (actDeviceTitel.UserGetElement(sceneIndex) as AppScene);
                        if (appScene != null) {
                            // claer scene number
                            appScene.sceneNumber.Clear();
                        }
                    } // for sceneIndex
                }
            } // for devices index

            // collect scene device titles in the light control lists
            AppHelperSceneTitelNumberContainer sceneTitelContainer = new AppHelperSceneTitelNumberContainer();
            for (int index = 0; index < this.Count; index++) {
                AppLightControlList lightControlList = GetElement(index) as AppLightControlList;
                // Titles are collected only from lists in which
                // GetElementByXmlName("AppLightControlList") finds an element; the same filter
                // selects the first resolve pass.
                if (lightControlList != null && lightControlList.GetElementByXmlName("AppLightControlList") != null) {
                    lightControlList.ExtendedSceneCollectSceneDeviceTitle(sceneTitelContainer);
                }
            }

            // First: resolve all LightControlLists with output definition, use collected scene device titles to resolve "sceneNumber"
            for (int index = 0; index < this.Count; index++) {
                AppLightControlList lightControlList = GetElement(index) as AppLightControlList;
                // The first failing list returns false immediately, leaving later lists of this
                // pass and every list of the second pass unresolved.
                if (lightControlList != null && lightControlList.GetElementByXmlName("AppLightControlList") != null && !lightControlList.ExtendedSceneResolve(sceneTitelContainer, errorContainer)) {
                    return false;
                }
            }

            // Second: resolve all other LightControlLists without output definition, no need of "sceneNumber"
            for (int index = 0; index < this.Count; index++) {
                AppLightControlList lightControlList = GetElement(index) as AppLightControlList;
                // This pass takes lists that have neither an element nor a user named
                // AppLightControlList and resolves them with a null title container. A list that
                // has such a user but no such element is resolved in neither pass.
                if (lightControlList != null && lightControlList.GetElementByXmlName("AppLightControlList") == null && lightControlList.UserGetElementByXmlName("AppLightControlList") == null
                    && !lightControlList.ExtendedSceneResolve(null, errorContainer)) {
                    return false;
                }
            }

            return true;
        }

        public bool GenerateAddInitBralatix_Declaration(BralatixData bralatixData, ref byte tab, ErrorContainer error) {
            // A null container yields true without adding any lines.
            if (container != null) {
                foreach (Element elem in container) {
                    // A direct cast, so a child of another type throws an InvalidCastException
                    // instead of being skipped.
                    AppLightControlList list = (AppLightControlList)elem;
                    // Stops at the first failure. Lines already added to bralatixData stay there, and
                    // the zone separator block is not written.
                    if (!list.GenerateAddInitBralatix_Declaration(bralatixData, ref tab, error)) {
                        return false;
                    }
                }

                // Add zone separator state variables
                AppApplication appApplication = (UserGetElementByXmlName("AppApplication") as AppApplication);
                // All four conditions must hold: an AppApplication user exists, it has a daliUnit,
                // that unit supports ZoneSeperatorExtension, and ExistConfigurationToDivider
                // returns true.
                if (appApplication != null && appApplication.daliUnit != null &&
                    appApplication.daliUnit.CheckIfFeatureSupported(TypeFeatureSupported.ZoneSeperatorExtension) &&
                    appApplication.ExistConfigurationToDivider()) { // defined to Divider active
                    // Integer division plus one, e.g. 0 lists give 1, 20 lists give 2 and 32 lists
                    // give 3; the declared index is one less, so 20 lists emit "[1] = 0".
                    int numberCloudIdGroups = ((Count / 16) + 1);
                    bralatixData.AddBralatixSourceLine(tab, "");
                    bralatixData.AddBralatixSourceLine(tab, "//Zone separator - group activation state");
                    bralatixData.AddBralatixSourceLine(tab, "$global_GroupCloudIdActiveState" + "[" + (numberCloudIdGroups - 1) + "] = 0");
                    // Emitted only after the array declaration above, because it refers to element
                    // 0 of that variable.
                    bralatixData.AddBralatixSourceLine(tab, "SetStateVariableAddress( 0x30, $global_GroupCloudIdActiveState[0] )");
                }
            }
            return true;
        }

        /// <summary>
        /// Same forwarding pattern as the declaration step, without the zone separator block; it
        /// returns true when the container is null.
        /// </summary>
        public bool GenerateAddInitBralatix_Function(BralatixData bralatixData, ref byte tab, ErrorContainer error) {
            if (container != null) {
                foreach (Element elem in container) {
                    AppLightControlList list = (AppLightControlList)elem;
                    if (!list.GenerateAddInitBralatix_Function(bralatixData, ref tab, error)) {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Each list appends its events in container order, and the first list that fails ends the
        /// loop.
        /// </summary>
        public bool GenerateAddEventList(BralatixData bralatixData, ErrorContainer error) {
            if (container != null) {
                foreach (Element elem in container) {
                    AppLightControlList list = (AppLightControlList)elem;
                    if (!list.GenerateAddEventList(bralatixData, error)) {
                        return false;
                    }
                }
            }
            return true;
        }

        public bool GenerateAddInitBralatix_MultiController(BralatixData bralatixData, ref byte tab, byte port, string parParameterArray, ErrorContainer error) {
            if (container != null) {
                foreach (Element elem in container) {
                    AppLightControlList list = (AppLightControlList)elem;
                    // The same port and parameter string go to every list, while tab is shared by
                    // reference across them.
                    if (!list.GenerateAddInitBralatix_MultiController(bralatixData, ref tab, port, parParameterArray, error)) {
                        return false;
                    }
                }
            }
            return true;
        }

        public bool IsBallastListUsed(AppBallastList parBallastList) {
            for (int index = 0; index < this.Count; index++) {
                AppLightControlList list = GetElement(index) as AppLightControlList;
                // True as soon as one list is connected to the given ballast list and is also in
                // use; because of the && order, CheckIfUsed runs only for connected lists.
                if (list != null && list.IsBallastListConnected(parBallastList) && list.CheckIfUsed()) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the first list in container order whose index equals parIndex, so a missing
        /// index yields null. A negative index yields null.
        /// </summary>
        public AppLightControlList GetItemByIndex(int parIndex) {
            if (parIndex >= 0) {
                for (int index = 0; index < this.Count; index++) {
                    AppLightControlList list = GetElement(index) as AppLightControlList;
                    if (list != null) {
                        if (list.index == parIndex) {
                            return list;
                        }
                    }
                }
            }
            return null;
        }

        public void DebugOut(string parTopic) {
            // Prints a header, then each list's own debug output, then a separator line; children
            // that are not AppLightControlList are skipped.
            Debug.Print("#### light control lists : " + parTopic);
            for (int index = 0; index < this.Count; index++) {
                AppLightControlList actList = GetElement(index) as AppLightControlList;
                if (actList != null) {
                    actList.DebugOut();
                }
            }
            Debug.Print("-----");
        }
    }
}
