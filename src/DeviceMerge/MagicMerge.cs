/*
 * Builds and applies device merge data. DeviceMergeItem gathers, for one device title class and an
 * optional second class, a container of ReplaceItems and a container of UnusedItems from a
 * DeviceTitelContainer. It pairs input channels of two couplers that share a GTIN, undoes such
 * coupler pairings, and runs the merge through its replace container. DeviceMergeItemContainer
 * creates one item per call, answers existence and merged queries by asking each item in turn, and
 * runs DoMerge on all items with one temporary element container shared across them.
 */
using DaliApplication;
using Common;
using DaliCommunication;
using System.Windows.Forms;

namespace DeviceMerge
{
    #region DeviceMergeItem

    public class DeviceMergeItem : Element
    {
        /// <summary>
        /// Holds only the "titel" descriptor and is created once when InitClass first finds it
        /// null.
        /// </summary>
        private static DataItemDiscriptorList dataItemList;

        private ReplaceItemContainer replaceItemContainer;
        /// <summary>
        /// These containers are assigned only in the constructor; the accessors expose them
        /// read-only.
        /// </summary>
        public ReplaceItemContainer PropReplaceItemContainer
        {
            get { return replaceItemContainer; }
        }

        private UnusedItemContainer unusedItemContainer;
        public UnusedItemContainer PropUnusedItemContainer
        {
            get { return unusedItemContainer; }
        }

        private TypeDeviceTitelClass deviceTitelClass;
        public TypeDeviceTitelClass PropDeviceTitelClass
        {
            get { return deviceTitelClass; }
        }

        public static void InitClass()
        {
            if (dataItemList == null)
            {
                dataItemList = new DataItemDiscriptorList();
                dataItemList.list.Add(new DataItemDiscriptor(
                           "titel", "IDS_Title", 150));
            }
        }

        /// <summary>
        /// The replace container and the unused container are each filled from the same title
        /// container. The second class is captured into the same container only when it is not
        /// Unknown, so passing Unknown limits the item to one class.
        /// </summary>
        public DeviceMergeItem(
                  DeviceTitelContainer parDeviceTitelContainer,
                  TypeDeviceTitelClass parDeviceTitelClass,
                  TypeDeviceTitelClass parDeviceTitelClass_2)
        {
            xmlName = "DeviceMergeItem";
            name = "DeviceMergeItem";
            deviceTitelClass = parDeviceTitelClass;

            replaceItemContainer = new ReplaceItemContainer();
            replaceItemContainer.CaptureAllNotExistingDevices(
                                   parDeviceTitelContainer,
                                   parDeviceTitelClass);
            if (parDeviceTitelClass_2 != TypeDeviceTitelClass.Unknown)
            {
                replaceItemContainer.CaptureAllNotExistingDevices(
                                   parDeviceTitelContainer,
                                   parDeviceTitelClass_2);
            }
            Add(replaceItemContainer);

            unusedItemContainer = new UnusedItemContainer();
            unusedItemContainer.CaptureAllUnusedDevices(
                                   parDeviceTitelContainer,
                                   parDeviceTitelClass);
            if (parDeviceTitelClass_2 != TypeDeviceTitelClass.Unknown)
            {
                unusedItemContainer.CaptureAllUnusedDevices(
                                   parDeviceTitelContainer,
                                   parDeviceTitelClass_2);
            }
            Add(unusedItemContainer);
        }

        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list,
                                             bool onlyDefault,
                                             int deep, int deepMax)
        {
            // The title descriptor is added only when 1 <= deep <= deepMax. onlyDefault is not
            // used here but is passed on to the base.
            if (deep <= deepMax && deep > 0)
            {
                list.AddItem(dataItemList.GetDataItemByName("titel"));
            }
            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }

        public override StringObject GetDataItemStringObject(DataItemDiscriptor discriptor)
        {
            return null;
        }

        /// <summary>
        /// A coupler pairing is allowed only when several conditions all hold. Both items and both
        /// input couplers must exist. Both GTINs must be valid and equal ignoring case, so "ABC"
        /// matches "abc". No replace item under the replace coupler may already have a replacement.
        /// No unused item under the unused coupler may already be used by a replacement.
        /// </summary>
        public bool CheckReplacementCoupler(
                                ReplaceItem parReplaceItem,
                                UnusedItem parUnusedItem)
        {
            if (parReplaceItem == null)
                return false;
            if (parUnusedItem == null)
                return false;

            DeviceTitel replaceCoupler =
                      parReplaceItem.deviceTitel.PropInputCoupler;
            DeviceTitel unusedCoupler =
                      parUnusedItem.deviceTitel.PropInputCoupler;

            if (replaceCoupler == null || unusedCoupler == null)
                return false;
            if (!replaceCoupler.xGtin.Valid)
                return false;
            if (!unusedCoupler.xGtin.Valid)
                return false;
            if (0 != string.Compare(
                           replaceCoupler.xGtin.Text,
                           unusedCoupler.xGtin.Text,
                           true))
                return false;

            // Es darf im replaceCoupler keine weiteren
            // Ins (switchable) geben
            for (int i = 0; i < replaceItemContainer.Count; i++)
            {
                // Items are matched to the coupler with ==, and any element that is not a
                // ReplaceItem is skipped.
                ReplaceItem replaceItem =
                    replaceItemContainer.GetElement(i) as ReplaceItem;
                if (replaceItem != null)
                {
                    if (replaceItem.deviceTitel.PropInputCoupler
                      == replaceCoupler)
                    {
                        if (replaceItem.ExistReplacement())
                        {
                            return false;
                        }
                    }
                }
            }

            // Es darf im unusedCoupler keine weiteren Ins (switchable) 
            // geben, die schon in einem Replacement vorhanden sind
            for (int i = 0; i < unusedItemContainer.Count; i++)
            {
                // This is the same scan on the unused side; it fails on the first unused item of
                // that coupler that is already used.
                UnusedItem unusedItem =
                    unusedItemContainer.GetElement(i) as UnusedItem;
                if (unusedItem != null)
                {
                    if (unusedItem.deviceTitel.PropInputCoupler
                      == unusedCoupler)
                    {
                        if (unusedItem.IsUsedByReplacement())
                        {
                            return false;
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// After the check passes, matching channel positions of both couplers are paired. Example:
        /// suppose the replace coupler has channels at (0,1), (0,2) and (1,1). The scan pairs
        /// those, breaks at (0,3), breaks at (1,2), and returns at (2,1). A position missing on the
        /// unused coupler, or a device without a matching item, is skipped silently.
        /// </summary>
        public void AddReplacementCoupler(
                        ReplaceItem parReplaceItem,
                        UnusedItem parUnusedItem)
        {
            if (CheckReplacementCoupler(parReplaceItem, 
                                        parUnusedItem) == false)
                return;

            // These calls cannot hit null, because CheckReplacementCoupler has already confirmed
            // that both items and both couplers exist.
            DeviceTitel replaceCoupler =
                parReplaceItem.deviceTitel.PropInputCoupler;
            DeviceTitel unusedCoupler =
                parUnusedItem.deviceTitel.PropInputCoupler;

            // Addresses run from 0 to 63 and channels from 1 to 126. Both bounds stay below 255,
            // so the byte counters never wrap.
            for (byte adr = 0; adr < 64; adr++)
            {
                for (byte ch = 1; ch < 127; ch++)
                {
                    DeviceTitel replaceDevice =
                               replaceCoupler.GetInputChannelInCoupler(
                                                             adr,
                                                             ch);
                    if (replaceDevice == null)
                    {
                        // A missing first channel ends the whole scan, on the assumption that no
                        // later address is filled. A missing later channel only moves on to the
                        // next address.
                        if (ch == 1)
                        {
                            return;
                        }
                        else
                        {
                            break;
                        }
                    }
                    DeviceTitel unusedDevice =
                               unusedCoupler.GetInputChannelInCoupler(
                                                             adr,
                                                             ch);
                    if (unusedDevice != null)
                    {
                        if (replaceItemContainer != null)
                        {
                            ReplaceItem replaceItem =
                                replaceItemContainer.GetReplaceItem(
                                                           replaceDevice);
                            if (replaceItem != null)
                            {
                                if (unusedItemContainer != null)
                                {
                                    UnusedItem unusedItem =
                                        unusedItemContainer
                                                .GetUnusedItem(unusedDevice);
                                    if (unusedItem != null)
                                    {
                                        replaceItem.AddReplacement(
                                                        unusedItem,
                                                        true);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This acts only when the item has a replacement and its replaceCouplerFlag is true. It
        /// then removes the replacement from every input-channel user of the same coupler, which
        /// includes the given item when that item is one of those users. In every other case,
        /// nothing is removed.
        /// </summary>
        public void RemoveReplacement(ReplaceItem parReplaceItem)
        {
            if (parReplaceItem != null)
            {
                if (parReplaceItem.ExistReplacement())
                {
                    if (parReplaceItem.replaceCouplerFlag.Wert)
                    {
                        if (parReplaceItem.deviceTitel != null)
                        {
                            DeviceTitel coupler =
                                parReplaceItem.deviceTitel.PropInputCoupler;
                            if (coupler != null)
                            {
                                // Users that are not DeviceTitel instances, or not of class
                                // InputChannel, are skipped, as are channels with no ReplaceItem.
                                for (int i = 0; i < coupler.UserCount; i++)
                                {
                                    DeviceTitel inputChannel =
                                        coupler.UserGetElement(i)
                                          as DeviceTitel;
                                    if (inputChannel != null)
                                    {
                                        if (inputChannel.deviceTitelClass
                                        == TypeDeviceTitelClass.InputChannel)
                                        {
                                            ReplaceItem chReplaceItem =
                                                replaceItemContainer
                                                .GetReplaceItem(inputChannel);
                                            if (chReplaceItem != null)
                                            {
                                                chReplaceItem.RemoveReplacement();
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Both containers must be non-empty. For example, 3 replace items and 0 unused items
        /// return false.
        /// </summary>
        public bool ExistMergeData()
        {
            if (replaceItemContainer != null &&
                unusedItemContainer != null)
            {
                if (replaceItemContainer.Count > 0 &&
                    unusedItemContainer.Count > 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// This delegates directly; replaceItemContainer is always set by the constructor.
        /// </summary>
        public bool IsDeviceMerged(DeviceTitel parDeviceTitel)
        {
            return replaceItemContainer.IsDeviceMerged(parDeviceTitel);
        }


        /// <summary>
        /// The temporary container is passed in by the caller, so several items can share one
        /// during a merge run.
        /// </summary>
        public void DoMerge(
               DaliApplication.AppApplication parApplication,
               ElementContainer parTempElementContainer)
        {
            if (replaceItemContainer != null)
            {
                replaceItemContainer.DoMerge(
                                parApplication,
                                parTempElementContainer);
            }
        }

    }
    #endregion

    #region DeviceMergeItemContainer

    public class DeviceMergeItemContainer : Element
    {
        public DeviceMergeItemContainer()
        {
            xmlName = "DeviceMergeItemContainer";
            name = "DeviceMergeItemContainer";
        }

        /// <summary>
        /// The item is added whenever the title container is not null and the first class is not
        /// Unknown, even if it captured nothing. The method returns true only when the new item has
        /// at least one replace item. For example, an item with 0 replace items and 2 unused items
        /// is still added, but the method returns false.
        /// </summary>
        public bool MakeMergeItem(
               DeviceTitelContainer parDeviceTitelContainer,
                  TypeDeviceTitelClass parDeviceTitelClass,
                  TypeDeviceTitelClass parDeviceTitelClass_2)
        {
            bool returnFlag = false;
            if (parDeviceTitelContainer != null)
            {
                if (parDeviceTitelClass != TypeDeviceTitelClass.Unknown)
                {
                    DeviceMergeItem item = new DeviceMergeItem(
                                            parDeviceTitelContainer,
                                             parDeviceTitelClass,
                                             parDeviceTitelClass_2);
                    if (item.PropReplaceItemContainer.Count > 0)
                    {
                        returnFlag = true;
                    }
                    Add(item);
                }
            }
            return returnFlag;
        }

        /// <summary>
        /// Returns true at the first item that has merge data; elements that are not
        /// DeviceMergeItems are skipped.
        /// </summary>
        public bool ExistMergeData()
        {
            for (int i = 0; i < Count; i++)
            {
                DeviceMergeItem item = GetElement(i) as DeviceMergeItem;
                if (item != null)
                {
                    if (item.ExistMergeData())
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns true as soon as any item reports the device as merged.
        /// </summary>
        public bool IsDeviceMerged(DeviceTitel parDeviceTitel)
        {
            for (int i = 0; i < Count; i++)
            {
                DeviceMergeItem item = GetElement(i) as DeviceMergeItem;
                if (item != null)
                {
                    if (item.IsDeviceMerged(parDeviceTitel))
                        return true;
                }
            }
            return false;
        }

        public void DoMerge(
               DaliApplication.AppApplication parApplication)
        {
            // A fresh temporary container is created for each call and passed to every item in
            // index order.
            ElementContainer tempElementContainer =
                                    new ElementContainer();

            for (int i = 0; i < Count; i++)
            {
                DeviceMergeItem item = GetElement(i) as DeviceMergeItem;
                if (item != null)
                {
                    item.DoMerge(parApplication, tempElementContainer);
                }
            }
        }

    }
    #endregion




}
