/*
 * Holds up to five scene links for one action and registers the active ones with a light-control
 * list. A shared descriptor list is built once by InitClass. It holds guid, titel, toString and a
 * sceneCount chooser. Each instance starts from that list and adds five scene descriptors whose
 * editors are bound to the instance. The sceneCount key (count_1 to count_5) sets how many slots
 * are active: count_N makes scene_1 through scene_N count, and the same cascade drives which
 * descriptors are shown, scene lookup, light-list registration and validation. MakeClone builds a
 * fresh instance with a new Guid, copies every value and can retitle the copy through an action
 * container.
 */
using System;
using System.Text;
using System.Windows.Forms;

using DaliCommunication;
using Common;

namespace DaliApplication
{
    public class AppAction_ChangeScene_LightList: AppAction
    {
        //==================================

        private static DataItemDiscriptorList    dataItemListClass = null;

        /// <summary>
        /// Per-instance list: the shared descriptors plus five scene descriptors, whose editors are
        /// constructed with this instance.
        /// </summary>
        private DataItemDiscriptorList    dataItemList  = null;

        /// <summary>
        /// Holds a key such as "count_3" rather than the number shown. Every cascade below compares
        /// against these exact key strings, so a key outside count_1 to count_5 leaves only scene_1
        /// active.
        /// </summary>
        public ValidString      sceneCount = null;
        /// <summary>
        /// scene_1 is active for every sceneCount; scene_N for N above 1 counts only when the key
        /// is count_N or higher.
        /// </summary>
        public ValidElement     scene_1 = null;
        public ValidElement     scene_2 = null;
        public ValidElement     scene_3 = null;
        public ValidElement     scene_4 = null;
        public ValidElement     scene_5 = null;

        //==========================================
        public static void InitClass()
        {
            // The null guard makes repeated calls harmless; the shared list is filled only on the
            // first call.
            if (dataItemListClass == null)
            {
                DataItemDiscriptor dataItemDiscriptor = null;
                DataItemEditor_ListToString dataItemEditor_ListToString = null;

                dataItemListClass = new DataItemDiscriptorList();

                dataItemListClass.list.Add(new DataItemDiscriptor("guid", 150));
                dataItemListClass.list.Add(new DataItemDiscriptor("titel", "IDS_Title", "IDS_C_Default", 150));


                dataItemListClass.list.Add(new DataItemDiscriptor("toString", 150));


                // The list editor pairs each stored key with its displayed label, so "count_2" is
                // saved and compared while "2" is shown.
                dataItemDiscriptor = new DataItemDiscriptor("sceneCount", "IDS_P_SceneCount", "IDS_C_Default", TypeTranslation.ByList);
                dataItemEditor_ListToString = new DataItemEditor_ListToString(true);
                dataItemDiscriptor.DataItemEditor = dataItemEditor_ListToString;
                dataItemEditor_ListToString.AddItem("count_1", "1");
                dataItemEditor_ListToString.AddItem("count_2", "2");
                dataItemEditor_ListToString.AddItem("count_3", "3");
                dataItemEditor_ListToString.AddItem("count_4", "4");
                dataItemEditor_ListToString.AddItem("count_5", "5");
                dataItemListClass.list.Add(dataItemDiscriptor);


                }
        }

        //==========================================

        public AppAction_ChangeScene_LightList()
        {
            DataItemDiscriptor dataItemDiscriptor = null;
            // The instance field is still null at this point in construction, so InitClass is
            // called every time; its own guard keeps the shared list from being rebuilt.
            if (dataItemList == null)
            {
                InitClass();
            }
            if (dataItemList == null)
            {
                // Scene descriptors are added here, per instance, because each
                // DataItemEditor_AppSzene is given this instance.
                dataItemList = new DataItemDiscriptorList(dataItemListClass);

                dataItemDiscriptor = new DataItemDiscriptor("scene_1", "IDS_Scene_01", "IDS_C_Default", 150);
                dataItemDiscriptor.DataItemEditor = new DataItemEditor_AppSzene(this, true);
                dataItemList.list.Add(dataItemDiscriptor);

                dataItemDiscriptor = new DataItemDiscriptor("scene_2", "IDS_Scene_02", "IDS_C_Default", 150);
                dataItemDiscriptor.DataItemEditor = new DataItemEditor_AppSzene(this, true);
                dataItemList.list.Add(dataItemDiscriptor);

                dataItemDiscriptor = new DataItemDiscriptor("scene_3", "IDS_Scene_03", "IDS_C_Default", 150);
                dataItemDiscriptor.DataItemEditor = new DataItemEditor_AppSzene(this, true);
                dataItemList.list.Add(dataItemDiscriptor);

                dataItemDiscriptor = new DataItemDiscriptor("scene_4", "IDS_Scene_04", "IDS_C_Default", 150);
                dataItemDiscriptor.DataItemEditor = new DataItemEditor_AppSzene(this, true);
                dataItemList.list.Add(dataItemDiscriptor);

                dataItemDiscriptor = new DataItemDiscriptor("scene_5", "IDS_Scene_05", "IDS_C_Default", 150);
                dataItemDiscriptor.DataItemEditor = new DataItemEditor_AppSzene(this, true);
                dataItemList.list.Add(dataItemDiscriptor);
            }

            this.xmlName = "AppAction_ChangeScene_LightList";
            this.name = "Change Scene";


            // Each value object is bound to the descriptor found by name and added to dataItems.
            // The names must match those used in InitClass and the block above.
            this.guid = new ValidString(dataItemList.GetDataItemByName("guid"), this);
            this.dataItems.Add(this.guid);

            this.titel = new ValidString(dataItemList.GetDataItemByName("titel"), this);
            this.dataItems.Add(this.titel);



            this.sceneCount = new ValidString(dataItemList.GetDataItemByName("sceneCount"), this);
            // A new action starts with one active scene.
            this.sceneCount.ValidText = "count_1";
            this.dataItems.Add(this.sceneCount);

            this.scene_1 = new ValidElement(dataItemList.GetDataItemByName("scene_1"), this);
            this.dataItems.Add(this.scene_1);

            this.scene_2 = new ValidElement(dataItemList.GetDataItemByName("scene_2"), this);
            this.dataItems.Add(this.scene_2);

            this.scene_3 = new ValidElement(dataItemList.GetDataItemByName("scene_3"), this);
            this.dataItems.Add(this.scene_3);

            this.scene_4 = new ValidElement(dataItemList.GetDataItemByName("scene_4"), this);
            this.dataItems.Add(this.scene_4);

            this.scene_5 = new ValidElement(dataItemList.GetDataItemByName("scene_5"), this);
            this.dataItems.Add(this.scene_5);

        }

        //======================================
        // überlagern
        public override string TitelBase { get { return "ActChangeScene"; } }

        #region overlay_Send_Funktions

        //==========================================

        public override void SendMessage(ChangeMessage message)
        {
            // Only value changes made on this element itself are handled here; other messages go
            // straight to the base class.
            if ((message.element == this) && (message.type == TypeMessage.ChangeValue))
            {
                string name = message.name;




                // A change to shortAction or longAction raises a change notice for toString, so
                // whatever displays that item is told to refresh.
                if ((name == "shortAction")
                    || (name == "longAction")  )
                {
                    SendChangeMessage("toString");
                }
                
            }

            // The base class receives every message, whether or not it was handled above.
            base.SendMessage(message);
        }

        #endregion
        //=========================================
        #region overlay


        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            // Descriptors are added only when deep is between 1 and deepMax; at deep 0 or past
            // deepMax only the base class adds items.
            if (deep <= deepMax)
            {
                if (deep > 0)
                {
                    // In the default view only sceneCount and the active scene slots appear. For
                    // example, with "count_3" the list gets sceneCount, scene_1, scene_2 and
                    // scene_3, in that order.
                    if (onlyDefault)
                    {
                        DataItemDiscriptor dataItemDiscriptor = null;

                        list.AddItem(dataItemList.GetDataItemByName("sceneCount"));


                        dataItemDiscriptor = dataItemList.GetDataItemByName("scene_1");
                        if (dataItemDiscriptor != null)
                        {
                            if (dataItemDiscriptor.DataItemEditor != null)
                            {
                                // Each scene editor's choices are refreshed before its descriptor
                                // is added, so the offered scenes reflect the current state.
                                dataItemDiscriptor.DataItemEditor.ListUpdate();
                            }
                        }
                        list.AddItem(dataItemDiscriptor);

                        // Same cascade as elsewhere: scene_2 is shown for count_2 through count_5.
                        if ((this.sceneCount.Text == "count_2")
                            || (this.sceneCount.Text == "count_3")
                            || (this.sceneCount.Text == "count_4")
                            || (this.sceneCount.Text == "count_5"))
                        {
                            dataItemDiscriptor = dataItemList.GetDataItemByName("scene_2");
                            if (dataItemDiscriptor != null)
                            {
                                if (dataItemDiscriptor.DataItemEditor != null)
                                {
                                    dataItemDiscriptor.DataItemEditor.ListUpdate();
                                }
                            }
                            list.AddItem(dataItemDiscriptor);
                        }

                        if ((this.sceneCount.Text == "count_3")
                            || (this.sceneCount.Text == "count_4")
                            || (this.sceneCount.Text == "count_5"))
                        {
                            dataItemDiscriptor = dataItemList.GetDataItemByName("scene_3");
                            if (dataItemDiscriptor != null)
                            {
                                if (dataItemDiscriptor.DataItemEditor != null)
                                {
                                    dataItemDiscriptor.DataItemEditor.ListUpdate();
                                }
                            }
                            list.AddItem(dataItemDiscriptor);
                        }

                        if ((this.sceneCount.Text == "count_4")
                            || (this.sceneCount.Text == "count_5"))
                        {
                            dataItemDiscriptor = dataItemList.GetDataItemByName("scene_4");
                            if (dataItemDiscriptor != null)
                            {
                                if (dataItemDiscriptor.DataItemEditor != null)
                                {
                                    dataItemDiscriptor.DataItemEditor.ListUpdate();
                                }
                            }
                            list.AddItem(dataItemDiscriptor);
                        }

                        if ((this.sceneCount.Text == "count_5"))
                        {
                            dataItemDiscriptor = dataItemList.GetDataItemByName("scene_5");
                            if (dataItemDiscriptor != null)
                            {
                                if (dataItemDiscriptor.DataItemEditor != null)
                                {
                                    dataItemDiscriptor.DataItemEditor.ListUpdate();
                                }
                            }
                            list.AddItem(dataItemDiscriptor);
                        }


                    }
                    else
                    {
                        // The full view adds every descriptor of this instance, including inactive
                        // scene slots.
                        list.AddList(dataItemList);
                    }
                }
            }

            // The base class always adds its own items after this class's items, whatever the
            // depth.
            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }

        public override Element MakeClone(string parCopyExtension, Element parSystem)
        {
            // The copy gets fresh value objects from the constructor; only their contents are
            // taken from this action below.
            AppAction_ChangeScene_LightList actionCopy = new AppAction_ChangeScene_LightList();

            // A new Guid keeps the copy distinct from the source instead of reusing its guid.
            Guid newGuid = Guid.NewGuid();
            actionCopy.guid.ValidText = newGuid.ToString();

            // sceneCount and all five slots are copied, including inactive ones, so raising the
            // count on the copy exposes the source's earlier links.
            actionCopy.sceneCount.SetValidString = this.sceneCount;
            actionCopy.scene_1.SetValidElement = this.scene_1;
            actionCopy.scene_2.SetValidElement = this.scene_2;
            actionCopy.scene_3.SetValidElement = this.scene_3;
            actionCopy.scene_4.SetValidElement = this.scene_4;
            actionCopy.scene_5.SetValidElement = this.scene_5;



            // Retitling happens only when a copy extension is given. The container comes from
            // parSystem when it is an AppApplication, otherwise from this action; if neither gives
            // one, the copy keeps its title.
            if (parCopyExtension != null)
            {
                AppActionContainer containerToChangeTitel = null;
                AppApplication app = parSystem as AppApplication;
                if (app != null)
                {
                    containerToChangeTitel = app.actionContainer;
                }
                else
                {
                    containerToChangeTitel = this.ActionContainer;
                }

                if (containerToChangeTitel != null)
                {
                    // The new title is built from this action's title text and the extension.
                    containerToChangeTitel.ChangeTitel(actionCopy, StringUtil.MakeCopyString(this.Titel.Text, parCopyExtension));
                }
            }

            return actionCopy;
        }



        /// <summary>
        /// Only active slots are checked, in order from scene_1, by reference comparison of
        /// LinkElement. On the first match the helper fills parOutputList and true is returned. For
        /// example, with "count_2" and only scene_3 linked to the scene, the result is false.
        /// </summary>
        public override bool IsSceneUsed(DeviceTitel parSzeneDeviceTitel, ElementContainer parOutputList)
        {
            if (this.scene_1.LinkElement == parSzeneDeviceTitel)
            {
                HelperPutAllSceneOutputIntoList(parOutputList);
                return true;
            }
            if ((this.sceneCount.Text == "count_2")
                || (this.sceneCount.Text == "count_3")
                || (this.sceneCount.Text == "count_4")
                || (this.sceneCount.Text == "count_5"))
            {
                if (this.scene_2.LinkElement == parSzeneDeviceTitel)
                {
                    HelperPutAllSceneOutputIntoList(parOutputList);
                    return true;
                }
            }
            if ((this.sceneCount.Text == "count_3")
                || (this.sceneCount.Text == "count_4")
                || (this.sceneCount.Text == "count_5"))
            {
                if (this.scene_3.LinkElement == parSzeneDeviceTitel)
                {
                    HelperPutAllSceneOutputIntoList(parOutputList);
                    return true;
                }
            }
            if ((this.sceneCount.Text == "count_4")
                || (this.sceneCount.Text == "count_5"))
            {
                if (this.scene_4.LinkElement == parSzeneDeviceTitel)
                {
                    HelperPutAllSceneOutputIntoList(parOutputList);
                    return true;
                }
            }
            if ((this.sceneCount.Text == "count_5"))
            {
                if (this.scene_5.LinkElement == parSzeneDeviceTitel)
                {
                    HelperPutAllSceneOutputIntoList(parOutputList);
                    return true;
                }
            }
            return false;
        }


        public override void ClearLightControlList()
        {
            // Drops the reference set by SetLightControlList.
            lightControlList = null;
        }

        /// <summary>
        /// parLightControlList must not be null, since SceneSetUse is called on it directly. Each
        /// active slot's scene title is marked as used, and the result is true in every case.
        /// </summary>
        public override bool SetLightControlList(AppLightControlList parLightControlList, ErrorContainer parError)
        {
            lightControlList = parLightControlList;
            // Scenes are identified to the light list by their title text, not by the linked
            // element.
            lightControlList.SceneSetUse(this.scene_1.TitelText, true);
            
            if ((this.sceneCount.Text == "count_2")
                || (this.sceneCount.Text == "count_3")
                || (this.sceneCount.Text == "count_4")
                || (this.sceneCount.Text == "count_5"))
            {
                lightControlList.SceneSetUse(this.scene_2.TitelText, true);
            }
            if ((this.sceneCount.Text == "count_3")
                || (this.sceneCount.Text == "count_4")
                || (this.sceneCount.Text == "count_5"))
            {
                lightControlList.SceneSetUse(this.scene_3.TitelText, true);
            }
            if ((this.sceneCount.Text == "count_4")
                || (this.sceneCount.Text == "count_5"))
            {
                lightControlList.SceneSetUse(this.scene_4.TitelText, true);
            }
            if ((this.sceneCount.Text == "count_5"))
            {
                lightControlList.SceneSetUse(this.scene_5.TitelText, true);
            }
            return true;
        }

        /// <summary>
        /// Returns false if any active slot holds an invalid scene; invalid inactive slots are
        /// ignored. For example, "count_2" with scene_1 valid and scene_2 invalid fails, while the
        /// same values with "count_1" pass.
        /// </summary>
        public override bool Check(bool parIncludeDevices, ErrorContainer parError)
        {
            bool result = true;
            // sceneMissing becomes true when an active scene is invalid.
            bool sceneMissing = false;
            // sceneMissing collects failures from all active slots so that only one error is
            // reported, however many slots are invalid.
            if (this.scene_1.Valid == false) { sceneMissing = true; }

            if ((this.sceneCount.Text == "count_2")
                || (this.sceneCount.Text == "count_3")
                || (this.sceneCount.Text == "count_4")
                || (this.sceneCount.Text == "count_5"))
            {
                if (this.scene_2.Valid == false) { sceneMissing = true; }
            }
            if ((this.sceneCount.Text == "count_3")
                || (this.sceneCount.Text == "count_4")
                || (this.sceneCount.Text == "count_5"))
            {
                if (this.scene_3.Valid == false) { sceneMissing = true; }
            }
            if ((this.sceneCount.Text == "count_4")
                || (this.sceneCount.Text == "count_5"))
            {
                if (this.scene_4.Valid == false) { sceneMissing = true; }
            }
            if ((this.sceneCount.Text == "count_5"))
            {
                if (this.scene_5.Valid == false) { sceneMissing = true; }
            }

            if (sceneMissing)
            {
                // The error text comes from the resource table, and the connected regions and
                // outputs are attached as context.
                String error = Resource.GetString("IDS_E_NoSceneDefined");
                // Without an error container nothing is recorded, but the result is still false.
                if (parError != null)
                {
                    parError.AddError(error, "No valid scene selected.", this, GetConnectedRegionsString(), GetConnectedOutputString());
                }
                result = false;
            }

            return result;
        }

        #endregion


    }
}
