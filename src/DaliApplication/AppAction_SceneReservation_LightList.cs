/*
 * Defines an action that reserves up to sixteen scenes on a light control list. A static
 * descriptor list holds guid, titel, toString and sceneCount, which is edited as a whole number
 * from 1 to 16. Each instance seeds its own list from that static list and appends descriptors
 * scene1..scene16, whose scene editors are bound to that instance. sceneCount decides how many
 * scene slots appear in the default property list and how many are passed to SceneSetUse when a
 * light control list is set. MakeClone transfers sceneCount and all sixteen slots to a new
 * instance with a fresh Guid and lets an action container choose its title.
 */
using Common;
using System;
using System.Text;

using DaliApplication;

namespace DaliApplication
{
    public class AppAction_SceneReservation_LightList : AppAction
    {
        /// <summary>
        /// Class-wide descriptors built once by InitClass; they seed every instance's own list.
        /// </summary>
        static private Common.DataItemDiscriptorList dataItemListClass = null;
        /// <summary>
        /// Per instance, because the scene descriptors appended to it carry editors created with
        /// this particular action.
        /// </summary>
        private Common.DataItemDiscriptorList dataItemList = null;

        //--------------------------------------------------

        static public void InitClass()
        {
            // Only the first call builds the list; later calls return without changing it.
            if (dataItemListClass == null)
            {
                Common.DataItemDiscriptor dataItem = null;

                dataItemListClass = new Common.DataItemDiscriptorList();
                //------------------------------------------------
                dataItemListClass.AddItem(new Common.DataItemDiscriptor("guid", 150));
                dataItemListClass.AddItem(new Common.DataItemDiscriptor("titel", "IDS_Title", 150));
                dataItemListClass.AddItem(new Common.DataItemDiscriptor("toString", 150));

                dataItem = new Common.DataItemDiscriptor("sceneCount", "Scene Count", "IDS_C_Default", 75);
                // sceneCount is limited to 1..16 with no decimals, matching the sixteen scene
                // slots; the constructor's default of 1 lies inside this range.
                dataItem.DataItemEditor = new Common.DataItemEditor_Number(1, 16, Common.DataItemEditor_Number.TypeResolution.Decimals_0);
                dataItemListClass.AddItem(dataItem);

                //------------------------------------------------
            }
        }

        //--------------------------------------------------

        public AppAction_SceneReservation_LightList()
        {
            // dataItemList is an instance field and still null here, so InitClass is reached on
            // every construction; its own null check keeps the shared list from being rebuilt.
            if (dataItemList == null)
            {
                InitClass();
            }
            if (dataItemList == null)
            {
                // Seeds this instance's list from the class list, then appends the sixteen scene
                // descriptors to it.
                dataItemList = new Common.DataItemDiscriptorList(dataItemListClass);

                Common.DataItemDiscriptor dataItem = null;

                // Runs i = 1..16; for example, i = 3 gives the name "scene3" and a display text of
                // the IDS_P_Scene resource followed by " 3". Each editor is created with this
                // instance, so every action gets its own sixteen descriptors.
                for (byte i = 1; i <= 16; i++)
                {
                    string name = "scene" + i.ToString();
                    string nameDisplay = Common.Resource.GetString("IDS_P_Scene") + " " + i.ToString();

                    dataItem = new Common.DataItemDiscriptor(name, nameDisplay, "IDS_C_Default", 150);
                    dataItem.DataItemEditor = new Common.DataItemEditor_AppSzene(this, true);
                    dataItemList.list.Add(dataItem);
                }
            }

            this.xmlName = "AppAction_SceneReservation_LightList";
            name = "Scene Reservation";

            // Each value object looks up its descriptor by name, so these names must match "guid",
            // "titel", "sceneCount" and "scene1".."scene16" exactly as registered above.
            this.guid = new Common.ValidString(dataItemList.GetDataItemByName("guid"), this);
            this.dataItems.Add(this.guid);

            this.titel = new Common.ValidString(dataItemList.GetDataItemByName("titel"), this);
            this.dataItems.Add(this.titel);

            this.sceneCount = new Common.ValidByte(dataItemList.GetDataItemByName("sceneCount"), this);
            // Starts with one reserved scene, so the default list and SetLightControlList treat
            // only scene1 as active until the count is raised.
            this.sceneCount.ValidWert = 1;
            this.dataItems.Add(this.sceneCount);

            // All sixteen slots are created and registered regardless of sceneCount; the count
            // only limits which ones are shown and applied.
            this.scene1 = new Common.ValidElement(dataItemList.GetDataItemByName("scene1"), this);
            this.dataItems.Add(this.scene1);

            this.scene2 = new Common.ValidElement(dataItemList.GetDataItemByName("scene2"), this);
            this.dataItems.Add(this.scene2);

            this.scene3 = new Common.ValidElement(dataItemList.GetDataItemByName("scene3"), this);
            this.dataItems.Add(this.scene3);

            this.scene4 = new Common.ValidElement(dataItemList.GetDataItemByName("scene4"), this);
            this.dataItems.Add(this.scene4);

            this.scene5 = new Common.ValidElement(dataItemList.GetDataItemByName("scene5"), this);
            this.dataItems.Add(this.scene5);

            this.scene6 = new Common.ValidElement(dataItemList.GetDataItemByName("scene6"), this);
            this.dataItems.Add(this.scene6);

            this.scene7 = new Common.ValidElement(dataItemList.GetDataItemByName("scene7"), this);
            this.dataItems.Add(this.scene7);

            this.scene8 = new Common.ValidElement(dataItemList.GetDataItemByName("scene8"), this);
            this.dataItems.Add(this.scene8);

            this.scene9 = new Common.ValidElement(dataItemList.GetDataItemByName("scene9"), this);
            this.dataItems.Add(this.scene9);

            this.scene10 = new Common.ValidElement(dataItemList.GetDataItemByName("scene10"), this);
            this.dataItems.Add(this.scene10);

            this.scene11 = new Common.ValidElement(dataItemList.GetDataItemByName("scene11"), this);
            this.dataItems.Add(this.scene11);

            this.scene12 = new Common.ValidElement(dataItemList.GetDataItemByName("scene12"), this);
            this.dataItems.Add(this.scene12);

            this.scene13 = new Common.ValidElement(dataItemList.GetDataItemByName("scene13"), this);
            this.dataItems.Add(this.scene13);

            this.scene14 = new Common.ValidElement(dataItemList.GetDataItemByName("scene14"), this);
            this.dataItems.Add(this.scene14);

            this.scene15 = new Common.ValidElement(dataItemList.GetDataItemByName("scene15"), this);
            this.dataItems.Add(this.scene15);

            this.scene16 = new Common.ValidElement(dataItemList.GetDataItemByName("scene16"), this);
            this.dataItems.Add(this.scene16);
        }

        //------------------------------------------------

        public Common.ValidByte sceneCount;
        /// <summary>
        /// Scene slots in order; slot n counts only while sceneCount.Wert is at least n.
        /// </summary>
        public Common.ValidElement scene1;
        public Common.ValidElement scene2;
        public Common.ValidElement scene3;
        public Common.ValidElement scene4;
        public Common.ValidElement scene5;
        public Common.ValidElement scene6;
        public Common.ValidElement scene7;
        public Common.ValidElement scene8;
        public Common.ValidElement scene9;
        public Common.ValidElement scene10;
        public Common.ValidElement scene11;
        public Common.ValidElement scene12;
        public Common.ValidElement scene13;
        public Common.ValidElement scene14;
        public Common.ValidElement scene15;
        public Common.ValidElement scene16;


        //------------------------------------------------

        public override string TitelBase
        {
            get { return "ActSceneReservation"; }
        }

        /// <summary>
        /// With onlyDefault, the list gets sceneCount and then scene1..scene{Wert}; for example,
        /// Wert 4 yields sceneCount, scene1, scene2, scene3 and scene4. The full list instead gets
        /// every descriptor of this instance. Both happen only when deep is in 1..deepMax, and the
        /// base call always follows.
        /// </summary>
        public override void FillDataItemDiscriptorList(Common.DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            if ((deep <= deepMax) && (deep > 0))
            {
                if (onlyDefault == true)
                {
                    Common.DataItemDiscriptor discriptor = null;

                    list.AddItem(this.dataItemList.GetDataItemByName("sceneCount"));

                    for (byte i = 1; i <= 16; i++)
                    {
                        // The loop still runs to 16, but slots above sceneCount are skipped, so
                        // only the first Wert scene descriptors are added.
                        if (i <= sceneCount.Wert)
                        {
                            string name = "scene" + i.ToString();
                            discriptor = this.dataItemList.GetDataItemByName(name);
                            if (discriptor != null)
                            {
                                // ListUpdate is called on each shown scene editor just before it
                                // is listed; editors of hidden slots are not updated.
                                if (discriptor.DataItemEditor != null)
                                {
                                    discriptor.DataItemEditor.ListUpdate();
                                }
                            }
                            list.AddItem(discriptor);
                        }
                    }
                }
                else
                {
                    list.AddList(this.dataItemList);
                }
            }
            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }


        //------------------------------------------------

        public override string ToString()
        {
            // Shows the title and the count; for example, title "Res1" with Wert 3 gives "Res1 -
            // Scene Count: 3".
            return ((titel.Text + " - Scene Count: " + sceneCount.Wert.ToString()));
        }

        //------------------------------------------------

        public override string GetTextInfo(string formatText)
        {
            // Only "PropertyControl" is answered here, with IDS_Function; null and every other
            // format go to the base.
            if (formatText != null)
            {
                switch (formatText)
                {
                    case "PropertyControl":
                        return (Common.Resource.GetString("IDS_Function"));
                    default:
                        break;
                }
            }
            return (base.GetTextInfo(formatText));
        }

        //------------------------------------------------

        public override Element MakeClone(string parCopyExtension, Common.Element parSystem)
        {
            // A fresh instance already has its own descriptor list and value objects, so only
            // values are transferred next; the new Guid keeps clone and source distinct.
            AppAction_SceneReservation_LightList tmp = new AppAction_SceneReservation_LightList();
            Guid guid;

            guid = Guid.NewGuid();
            tmp.guid.ValidText = guid.ToString();

            // All sixteen scene slots are transferred, not just the first sceneCount, so slots
            // beyond the count are carried over too.
            tmp.sceneCount.SetValidByte = this.sceneCount;

            tmp.scene1.SetValidElement = this.scene1;
            tmp.scene2.SetValidElement = this.scene2;
            tmp.scene3.SetValidElement = this.scene3;
            tmp.scene4.SetValidElement = this.scene4;
            tmp.scene5.SetValidElement = this.scene5;
            tmp.scene6.SetValidElement = this.scene6;
            tmp.scene7.SetValidElement = this.scene7;
            tmp.scene8.SetValidElement = this.scene8;
            tmp.scene9.SetValidElement = this.scene9;
            tmp.scene10.SetValidElement = this.scene10;
            tmp.scene11.SetValidElement = this.scene11;
            tmp.scene12.SetValidElement = this.scene12;
            tmp.scene13.SetValidElement = this.scene13;
            tmp.scene14.SetValidElement = this.scene14;
            tmp.scene15.SetValidElement = this.scene15;
            tmp.scene16.SetValidElement = this.scene16;

            AppActionContainer actionContainer = null;

            // Uses the AppApplication's container when parSystem is one, otherwise this action's
            // own; with no container, no title call is made.
            AppApplication application = parSystem as AppApplication;
            if (application != null)
            {
                actionContainer = application.actionContainer;
            }
            else
            {
                actionContainer = ActionContainer;
            }

            if (actionContainer != null)
            {
                // A copy extension leads to ChangeTitel with MakeCopyString; otherwise the source
                // title, after RemoveIndexWithUnderscore, goes to AutoTitel.
                if (parCopyExtension != null)
                {
                    actionContainer.ChangeTitel(tmp, Common.StringUtil.MakeCopyString(Titel.Text, parCopyExtension));
                }
                else
                {
                    string newTitel = Common.StringUtil.RemoveIndexWithUnderscore(this.Titel.Text);
                    actionContainer.AutoTitel(tmp, newTitel, true, true);
                }
            }
            return (tmp);
        }

        //---------------------------------------------

        public override void ClearLightControlList()
        {
            // Releases the reference only; scene uses set earlier through SceneSetUse are not
            // touched here.
            lightControlList = null;
        }

        //---------------------------------------------

        public override bool SetLightControlList(AppLightControlList parLightControlList, Common.ErrorContainer parError)
        {
            // Stores the list, then calls SceneSetUse(TitelText, false) for each valid slot from 1
            // up to sceneCount. For example, with Wert 3 and scene2 not valid, only scene1 and
            // scene3 are passed. Always returns true, and parError is never written.
            lightControlList = parLightControlList;

            // scene1 is handled without a count test; sceneCount's editor range starts at 1 and
            // its default is 1.
            if (this.scene1.Valid == true)
            {
                lightControlList.SceneSetUse(this.scene1.TitelText, false);
            }
            // Each following block repeats this for slot n under sceneCount.Wert >= n; for
            // example, Wert 2 handles scene2 but skips scene3..scene16.
            if (this.sceneCount.Wert >= 2)
            {
                if (this.scene2.Valid == true)
                {
                    lightControlList.SceneSetUse(this.scene2.TitelText, false);
                }
            }
            if (this.sceneCount.Wert >= 3)
            {
                if (this.scene3.Valid == true)
                {
                    lightControlList.SceneSetUse(this.scene3.TitelText, false);
                }
            }
            if (this.sceneCount.Wert >= 4)
            {
                if (this.scene4.Valid == true)
                {
                    lightControlList.SceneSetUse(this.scene4.TitelText, false);
                }
            }
            if (this.sceneCount.Wert >= 5)
            {
                if (this.scene5.Valid == true)
                {
                    lightControlList.SceneSetUse(this.scene5.TitelText, false);
                }
            }
            if (this.sceneCount.Wert >= 6)
            {
                if (this.scene6.Valid == true)
                {
                    lightControlList.SceneSetUse(this.scene6.TitelText, false);
                }
            }
            if (this.sceneCount.Wert >= 7)
            {
                if (this.scene7.Valid == true)
                {
                    lightControlList.SceneSetUse(this.scene7.TitelText, false);
                }
            }
            if (this.sceneCount.Wert >= 8)
            {
                if (this.scene8.Valid == true)
                {
                    lightControlList.SceneSetUse(this.scene8.TitelText, false);
                }
            }
            if (this.sceneCount.Wert >= 9)
            {
                if (this.scene9.Valid == true)
                {
                    lightControlList.SceneSetUse(this.scene9.TitelText, false);
                }
            }
            if (this.sceneCount.Wert >= 10)
            {
                if (this.scene10.Valid == true)
                {
                    lightControlList.SceneSetUse(this.scene10.TitelText, false);
                }
            }
            if (this.sceneCount.Wert >= 11)
            {
                if (this.scene11.Valid == true)
                {
                    lightControlList.SceneSetUse(this.scene11.TitelText, false);
                }
            }
            if (this.sceneCount.Wert >= 12)
            {
                if (this.scene12.Valid == true)
                {
                    lightControlList.SceneSetUse(this.scene12.TitelText, false);
                }
            }
            if (this.sceneCount.Wert >= 13)
            {
                if (this.scene13.Valid == true)
                {
                    lightControlList.SceneSetUse(this.scene13.TitelText, false);
                }
            }
            if (this.sceneCount.Wert >= 14)
            {
                if (this.scene14.Valid == true)
                {
                    lightControlList.SceneSetUse(this.scene14.TitelText, false);
                }
            }
            if (this.sceneCount.Wert >= 15)
            {
                if (this.scene15.Valid == true)
                {
                    lightControlList.SceneSetUse(this.scene15.TitelText, false);
                }
            }
            if (this.sceneCount.Wert >= 16)
            {
                if (this.scene16.Valid == true)
                {
                    lightControlList.SceneSetUse(this.scene16.TitelText, false);
                }
            }

            return (true);
        }

        //------------------------------------------------

        public override void GenerateInit()
        {
            //----- nichts zu tun ----
        }

        /// <summary>
        /// Reports an inline event although the add method below writes nothing to bralatixData. Both
        /// report success.
        /// </summary>
        public override Boolean GenerateExistInlineEventBralatix()
        {
            return (true);
        }

        /// <summary>
        /// Reports success without writing any argument; the ref tab keeps its incoming value.
        /// </summary>
        public override Boolean GenerateAddInlineEventBralatixSub(Bralatix.BralatixData bralatixData, ref byte tab, AppInput parInput, Common.ErrorContainer error)
        {
            return (true);
        }

        //------------------------------------------------
    }
}
