/*
 * Keeps a list of scene titles (DeviceTitel entries) for one selected element, and refills it
 * whenever a scene is added to that element's application. SetSelectElement detaches the change
 * listener from the old application, clears the list, and lets the outputs or actions behind the
 * selection add their titles. It then attaches the listener to the newly resolved application,
 * whose change messages call Fill to rebuild the same list. The remaining methods create, copy,
 * move and delete scenes through AppOutput, AppAction and the application's DeviceTitelContainer,
 * and keep this list's contents in step with them.
 */
using DaliCommunication;
using System;
using System.Data;
using System.Resources;

namespace DaliApplication {
    public class AppScenesTitelList : Common.Element {
        /// <summary>
        /// Shared by SetSelectElement, Fill and the connection methods. StopConnection can only
        /// detach from the application stored here, so it must still hold the old value when
        /// StopConnection runs.
        /// </summary>
        private AppApplication application = null;
        private Common.Element selectElement = null;

        /// <summary>
        /// Resolves lazily through AppOutput or AppAction only. For other selections it stays null
        /// unless SetSelectElement already cached an application.
        /// </summary>
        public AppApplication PropApplication {
            get {
                if (application == null) {
                    application = GetApplicationFromSelectElement();
                }
                return application;
            }
        }


        public AppScenesTitelList() {
            xmlName = "AppScenesTitelList";
            name = "ScenesTitelList";

            titel = new Common.ValidString();
            titel.ValidText = "Unknown";
        }

        /// <summary>
        /// Same as the default constructor, but uses the given text as the title instead of
        /// "Unknown".
        /// </summary>
        public AppScenesTitelList(string parTitel) {
            xmlName = "AppScenesTitelList";
            name = "ScenesTitelList";

            titel = new Common.ValidString();
            titel.ValidText = parTitel;
        }

        public void SetSelectElement(Common.Element parSelectElement) {
            // Runs before application is reset, so the listener is removed from the previous
            // application rather than lost.
            StopConnection();

            application = null;
            selectElement = parSelectElement;

            ClearContainer();

            // The first matching type wins: output, action, mapping output, application, then
            // output container. If none match, the list stays empty and no listener is attached.
            AppOutput output = parSelectElement as AppOutput;
            if (output != null) {
                output.FillScenesTitelList(this);
                application = output.Application;
            } else {
                AppAction action = parSelectElement as AppAction;
                if (action != null) {
                    action.FillScenesTitelList(this);
                    application = action.Application;
                } else {
                    AppActionMappingDesignOutput actionMappingOutput = parSelectElement as AppActionMappingDesignOutput;
                    if (actionMappingOutput != null) {
                        // Every child AppOutput adds its titles. The application is taken from the
                        // first child whose Application is not null.
                        for (int i = 0; i < actionMappingOutput.Count; i++) {
                            AppOutput outputChild = actionMappingOutput.GetElement(i) as AppOutput;
                            if (outputChild != null) {
                                outputChild.FillScenesTitelList(this);
                                if (application == null) {
                                    application = outputChild.Application;
                                }
                            }
                        }
                    } else {

                        // When the selection is the application itself, all outputs in its
                        // outputContainer add their titles, and the listener attaches to that
                        // application.
                        application = parSelectElement as AppApplication;
                        if (application != null) {
                            for (int i = 0; i < application.outputContainer.Count; i++) {
                                AppOutput outputChild = application.outputContainer.GetElement(i) as AppOutput;
                                if (outputChild != null) {
                                    outputChild.FillScenesTitelList(this);
                                }
                            }
                        }
                        else {

                            // For a bare output container, the titles are added but application
                            // stays null, so StartConnection attaches nothing.
                            AppOutputContainer outputContainer = parSelectElement as AppOutputContainer;
                            if (outputContainer != null) {
                                for (int i = 0; i < outputContainer.Count; i++) {
                                    AppOutput output2 = outputContainer.GetElement(i) as AppOutput;
                                    if (output2 != null) {
                                        output2.FillScenesTitelList(this);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Registers on whatever application the branches above resolved. It returns false, and
            // nothing is registered, when none was found.
            StartConnection();
        }

        /// <summary>
        /// Tries AppOutput first, and falls back to AppAction only when the first step gave no
        /// application.
        /// </summary>
        private AppApplication GetApplicationFromSelectElement() {
            AppApplication application = null;
            AppOutput output = selectElement as AppOutput;
            if (output != null) {
                application = output.Application;
            }
            if (application == null) {
                AppAction action = selectElement as AppAction;
                if (action != null) {
                    application = action.Application;
                }
            }

            return application;
        }
        /// <summary>
        /// The listener is filtered to add and remove messages only. The return value tells whether
        /// a registration was made.
        /// </summary>
        public bool StartConnection() {
            if (application != null) {
                application.AddDirectMessageListener(new Common.ChangeMessageEventHandler(DlgApplicationChangeMessage), Common.TypeMessageFilter.OnlyAddRemove, null);
                return true;
            }
            return false;
        }

        public void StopConnection() {
            if (application != null) {
                // Passes a new delegate built from the same method and instance that
                // StartConnection registered.
                application.RemoveDirectMessageListener(new Common.ChangeMessageEventHandler(DlgApplicationChangeMessage));
            }
        }

        /// <summary>
        /// Repeats the dispatch of SetSelectElement without touching the listener, and returns
        /// after the first matching type. With no selection the list is left empty.
        /// </summary>
        public void Fill() {
            ClearContainer();

            if (selectElement != null) {
                AppOutput output = selectElement as AppOutput;
                if (output != null) {
                    output.FillScenesTitelList(this);
                    return;
                }
                else {
                    AppAction action = selectElement as AppAction;
                    if (action != null) {
                        action.FillScenesTitelList(this);
                        return;
                    }

                    else {
                        AppActionMappingDesignOutput actionMappingOutput = selectElement as AppActionMappingDesignOutput;
                        if (actionMappingOutput != null) {
                            for (int i = 0; i < actionMappingOutput.Count; i++) {
                                AppOutput outputChild = actionMappingOutput.GetElement(i) as AppOutput;
                                if (outputChild != null) {
                                    outputChild.FillScenesTitelList(this);
                                }
                            }
                            return;
                        } else {

                            // In this branch Fill assigns application directly, so for a selection
                            // that is not an AppApplication the cached application becomes null
                            // here.
                            application = selectElement as AppApplication;
                            if (application != null) {
                                for (int i = 0; i < application.outputContainer.Count; i++) {
                                    AppOutput outputChild = application.outputContainer.GetElement(i) as AppOutput;
                                    if (outputChild != null) {
                                        outputChild.FillScenesTitelList(this);
                                    }
                                }
                                return;
                            } else {
                                AppOutputContainer outputContainer = selectElement as AppOutputContainer;
                                if (outputContainer != null) {
                                    for (int i = 0; i < outputContainer.Count; i++) {
                                        AppOutput output2 = outputContainer.GetElement(i) as AppOutput;
                                        if (output2 != null) {
                                            output2.FillScenesTitelList(this);
                                        }
                                    }
                                    return;
                                }
                            }

                        }

                    }
                }
            }

        }

        /// <summary>
        /// Only AddElement messages matter. The list is rebuilt when the added element is an
        /// AppScene or a DeviceTitel of class Scene; all other messages, removals included, leave
        /// it unchanged.
        /// </summary>
        public void DlgApplicationChangeMessage(Common.ChangeMessage message) {
            if (message != null) {
                if (message.type == Common.TypeMessage.AddElement) {
                    if (message.element != null) {
                        if (message.element is AppScene) {
                            Fill();
                        }
                        DeviceTitel dTitel = message.element as DeviceTitel;
                        if (dTitel != null) {
                            if (dTitel.deviceTitelClass == TypeDeviceTitelClass.Scene) {
                                Fill();
                            }
                        }
                    }
                }

            }
        }



        /// <summary>
        /// Convenience overload that uses parFlagNew = false.
        /// </summary>
        public DeviceTitel MakeNewScene(Common.Element element, string sceneTitel) {
            return MakeNewScene(element, sceneTitel, false);
        }

        /// <summary>
        /// Works only for an AppOutput or AppAction that has an Application; otherwise it returns
        /// null before any title is created.
        /// </summary>
        public DeviceTitel MakeNewScene(Common.Element element, string sceneTitel, bool parFlagNew) {
            AppOutput output = element as AppOutput;
            AppAction action = element as AppAction;
            AppApplication application = null;

            if (output != null) {
                application = output.Application;
            } else if (action != null) {
                application = action.Application;
            } else {
                return null;
            }

            if (application == null) {
                return null;
            }

            DeviceTitel deviceTitel = null;

            // With a non-empty title, parFlagNew chooses between MakeNew and GetMakeDeviceTitel on
            // the application's title container. A non-null result is added to this list once.
            if (sceneTitel != null && sceneTitel.Length > 0) {

                if (parFlagNew) {
                    deviceTitel = application.DeviceTitelContainer.MakeNew(
                        TypeDeviceTitelClass.Scene, sceneTitel);
                } else {
                    deviceTitel = application.DeviceTitelContainer.GetMakeDeviceTitel(
                        TypeDeviceTitelClass.Scene, sceneTitel);
                }

                if (deviceTitel != null) {
                    if (!Contains(deviceTitel)) {
                        Add(deviceTitel);
                    }
                }
            } else {
                // With a null or empty title, the default resource text IDS_Scene is passed to
                // MakeTitel for a new scene title, which is then added both to the application's
                // container and to this list.
                sceneTitel = Common.Resource.GetString("IDS_Scene");
                deviceTitel = new DeviceTitel(TypeDeviceTitelClass.Scene);
                application.DeviceTitelContainer.MakeTitel(deviceTitel, sceneTitel);
                application.DeviceTitelContainer.Add(deviceTitel);
                if (!Contains(deviceTitel)) {
                    Add(deviceTitel);
                }
            }

            // The scene is created on the same output or action that supplied the application.
            if (output != null) {
                output.MakeScene(deviceTitel);
            } else if (action != null) {
                action.MakeScene(deviceTitel);
            }
            return deviceTitel;
        }

        /// <summary>
        /// MakeScene runs only when the title was not yet in this list, so a second call with the
        /// same title creates no second scene. The given title is returned unchanged, null
        /// included.
        /// </summary>
        public DeviceTitel MakeNewSceneData(Common.Element element, DeviceTitel deviceTitel) {
            if (deviceTitel != null) {
                if (!Contains(deviceTitel)) {
                    Add(deviceTitel);
                    AppOutput output = element as AppOutput;
                    AppAction action = element as AppAction;

                    if (output != null) {
                        output.MakeScene(deviceTitel);
                    } else if (action != null) {
                        action.MakeScene(deviceTitel);
                    }
                }
            }
            return deviceTitel;
        }
        /// <summary>
        /// Returns false for a null title or for an element that is neither an AppOutput nor an
        /// AppAction.
        /// </summary>
        public bool ExistSceneData(Common.Element parElement, DeviceTitel parDeviceTitel) {
            bool fExist = false;
            if (parDeviceTitel != null) {
                AppOutput output = parElement as AppOutput;
                AppAction action = parElement as AppAction;

                if (output != null) {
                    fExist |= output.ExistSceneData(parDeviceTitel);
                } else if (action != null) {
                    fExist |= action.ExistSceneData(parDeviceTitel);
                }
            }

            return fExist;
        }

        /// <summary>
        /// Does nothing unless both titles are given. An output moves its own scene data, while an
        /// action hands the move to each of its AppOutput children.
        /// </summary>
        public void MoveSceneData(Common.Element parElement, DeviceTitel parOldSceneTitel, DeviceTitel parNewSceneTitel, bool parFlagReplace) {
            if (parOldSceneTitel != null && parNewSceneTitel != null) {
                AppOutput output = parElement as AppOutput;
                AppAction action = parElement as AppAction;

                if (output != null) {
                    output.MoveSzeneData(parOldSceneTitel, parNewSceneTitel, parFlagReplace);
                } else if (action != null) {
                    for (int i = 0; i < action.Count; i++) {
                        output = action.container[i] as AppOutput;
                        if (output != null) {
                            output.MoveSzeneData(parOldSceneTitel, parNewSceneTitel, parFlagReplace);
                        }
                    }
                }

                // Merges comments into the new title. For example, old "A" and new "B" give "B,
                // A", and old "A" with an empty new comment gives "A". An empty old comment
                // changes nothing.
                if (parOldSceneTitel.comment.Valid && parOldSceneTitel.comment.Text.Length > 0) {
                    if (parNewSceneTitel.comment.Valid && parNewSceneTitel.comment.Text.Length > 0) {
                        parNewSceneTitel.comment.ValidText = parNewSceneTitel.comment.Text + ", " + parOldSceneTitel.comment.Text;
                    } else {
                        parNewSceneTitel.comment.ValidText = parOldSceneTitel.comment.Text;
                    }
                }

                // The old title is destroyed only when no AppScene still uses it.
                if (parOldSceneTitel.UserGetElementByXmlName("AppScene") == null) {
                    parOldSceneTitel.Destroy();
                }

            }
        }
        /// <summary>
        /// Creates a new title with parFlagNew = true and copies each scene that uses the source
        /// title onto the new title. Returns null when the source is null or no new title could be
        /// made.
        /// </summary>
        public DeviceTitel CopyScene(Common.Element parElement, DeviceTitel parSceneSource, string parSceneTitelNew) {
            DeviceTitel dtSceneNew = null;
            if (parSceneSource != null) {
                dtSceneNew = MakeNewScene(parElement, parSceneTitelNew, true);
                if (dtSceneNew != null) {
                    for (int i = 0; i < parSceneSource.UserCount; i++) {
                        AppScene scn = parSceneSource.UserGetElement(i) as AppScene;
                        if (scn != null) {
                            // Only the first AppOutput user of each source scene is handled; the
                            // break at the end stops the search after it.
                            for (int j = 0; j < scn.UserCount; j++) {
                                AppOutput output = scn.UserGetElement(j) as AppOutput;
                                if (output != null) {
                                    AppScene scnSelect = null;
                                    // scnSelect is reset after each non-matching scene, so after
                                    // the loop it is non-null only when the output already has a
                                    // scene for the new title.
                                    for (int iSelect = 0; iSelect < output.Count; iSelect++) {
                                        scnSelect = output.GetElement(iSelect) as AppScene;
                                        if (scnSelect != null) {
                                            if (scnSelect.Contains(dtSceneNew)) {
                                                break;
                                            }
                                            scnSelect = null;
                                        }
                                    }
                                    // If none exists, a new AppScene is bound to the new title and
                                    // added to the output before SetBySzene copies the source
                                    // scene's data.
                                    if (scnSelect == null) {
                                        scnSelect = new AppScene();
                                        scnSelect.Add(dtSceneNew);
                                        output.Add(scnSelect);
                                    }
                                    scnSelect.SetBySzene(scn);
                                    break;
                                }
                            }
                        }
                    }
                    // Keeps the new title from appearing twice in this list.
                    if (!Contains(dtSceneNew)) {
                        Add(dtSceneNew);
                    }
                }
            }
            return dtSceneNew;
        }
        /// <summary>
        /// Returns false for a null title, for a title without a container, or for a container that
        /// is not owned by an AppApplication, either directly or through its DaliUnit. If the
        /// DaliUnit is null, the ownership check passes.
        /// </summary>
        public bool DeleteScene(Common.Element element, DeviceTitel deviceTitel) {
            if (deviceTitel == null) {
                return false;
            }

            DeviceTitelContainer dtCnt = deviceTitel.DeviceTitelContainer;
            if (dtCnt == null) {
                return false;
            }

            if (!(dtCnt.UserGetElementByXmlName("AppApplication") is AppApplication)) {
                DaliUnit_Base dbase = dtCnt.DaliUnit;
                if (dbase != null && !(dbase.UserGetElementByXmlName("AppApplication") is AppApplication)) {
                    return false;
                }
            }

            // With an element, only that output's or action's scene is removed, and the title is
            // destroyed once no AppScene uses it. Returns true even when the element is of neither
            // type.
            if (element != null) {
                AppOutput output = element as AppOutput;
                AppAction action = element as AppAction;

                if (output != null) {
                    output.DestroyScene(deviceTitel);
                } else if (action != null) {
                    action.DestroyScene(deviceTitel);
                }

                if (deviceTitel.UserGetElementByXmlName("AppScene") == null) {
                    deviceTitel.Destroy();
                }
            } else {
                // Without an element, every AppScene using the title is destroyed before the title
                // itself. Walking the list backwards keeps the remaining indices valid if Destroy
                // removes a scene from the user list.
                for (int i = deviceTitel.UserCount - 1; i >= 0; i--) {
                    AppScene scene = deviceTitel.UserGetElement(i) as AppScene;
                    if (scene != null) {
                        scene.Destroy();
                    }
                }
                deviceTitel.Destroy();

            }

            return true;
        }
    }


}
