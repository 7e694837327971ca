/*
 * Keeps a list of ChangeItems, where a device reference and a case-insensitive property id
 * identify an entry. The Capture overloads read a device's current parameter values and store them
 * as items. AddReplaceProperty updates a matching item in place rather than adding a second one,
 * but plain Add and Capture without replace can create duplicates. MoveChangeItem removes and
 * returns the first matching item. ResolveDependency lets each item's device add dependent changes
 * to another container, and revertChangeItemContainer holds a separate container that DebugOut
 * prints after this one.
 */
using System;


using Common;


namespace DaliCommunication
{
    public class ChangeItemContainer : Element
    {
        /// <summary>
        /// Public and only read here, by DebugOut; callers attach and fill it themselves.
        /// </summary>
        public ChangeItemContainer revertChangeItemContainer;
        public ChangeItemContainer()
        {
            xmlName = "ChangeItemContainer";
            name = "ChangeItemContainer";
            isClearable = true;
        }
        /// <summary>
        /// Uses short-circuit evaluation: when a matching item already exists it returns true
        /// without reading the device. It returns false only when no item exists and the capture
        /// fails.
        /// </summary>
        public bool CaptureOnlyIfUnknown(Element parDevice, string parPropertyId)
        {
            return ExistPropertyData(parDevice, parPropertyId) || Capture(parDevice, parPropertyId);
        }
        public bool Capture(Element parDevice, string parPropertyId)
        {
            return Capture(parDevice, parPropertyId, false);
        }
        public bool Capture(Element parDevice, string parPropertyId, bool parFlagReplaceOldValues)
        {
            if (parDevice != null)
            {
                ValidBase validBase = parDevice.GetParameterByName(parPropertyId);
                if ((validBase != null) && validBase.Valid)
                {
                    if (parFlagReplaceOldValues)
                    {
                        AddReplaceProperty(parDevice, parPropertyId, (int)validBase.ToDouble());
                        validBase.ToDouble();

                    }
                    else
                    {
                        // Adds without checking for an existing entry, so capturing the same
                        // device and property twice leaves two items.
                        ChangeItem item = new ChangeItem(parDevice, parPropertyId, (int)validBase.ToDouble());
                        this.Add(item);
                    }

                    
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Lists the device's descriptors at depth 2 and keeps those flagged as ChangeItem, all of
        /// them when the filter is null. Only successful non-neutral captures are counted, so
        /// neutral mode always returns 0.
        /// </summary>
        public int Capture(Element parDevice, StringContainer parFilter, bool parNeutral)
        {
            int result = 0;
            if (parDevice != null)
            {
                DataItemDiscriptorList list = new Common.DataItemDiscriptorList();
                parDevice.FillDataItemDiscriptorList(list, false, 2, 2);
                for (int i = 0; i < list.Count; i++)
                {
                    DataItemDiscriptor item = list.GetDataItem(i);
                    if ((item.Flags & Common.TypeDataItemDescriptorFlags.ChangeItem) != 0)
                    {
                        if ((parFilter == null) || (parFilter.Exist(item.Name)))
                        {
                            if (!parNeutral)
                            {
                                if (Capture(parDevice, item.Name, true))
                                {
                                    result++;
                                }
                            }else
                            {
                                ValueRange vr = new ValueRange();
                                parDevice.CaptureValueRange(item.Name, ref vr, false);
                                if (vr.State== ValueRange.TypeValueRangeState.Value)
                                {
                                    // Neutral mode stores the range minimum under a null device,
                                    // so these entries are not found by lookups that pass this
                                    // device.
                                    AddReplaceProperty(null, item.Name, (int)vr.wertMin);
                                }
                            }
                        }
                    }
                }
            }
            return result;
        }

        // Store only if unknown.
        public bool StoreOnlyIfUnknown(Element parDevice, string parPropertyId, int parPropertyValue)
        {
            if (!ExistPropertyData(parDevice, parPropertyId))
            {
                ChangeItem item = new ChangeItem(parDevice, parPropertyId, parPropertyValue);
                this.Add(item);
                return true;
            }
            return false;
        }
        /// <summary>
        /// Matches on the device with == and on the property id with a case-insensitive compare, so
        /// "Level" and "level" count as the same key. GetChangeItem and AddReplaceProperty use the
        /// same rule.
        /// </summary>
        public bool ExistPropertyData(Element parDevice, string parPropertyId)
        {
            ChangeItem item;
            for (int i = 0; i < Count; i++)
            {
                item = GetElement(i) as ChangeItem;
                if (item!=null && ((item.Device == parDevice) && (string.Compare(item.PropertyId, parPropertyId, true) == 0)))
                {
                    return true;
                }
            }
            return false;
        }
        public ChangeItem GetChangeItem(Element parDevice, string parPropertyId)
        {
            ChangeItem item;
            for (int i = 0; i < Count; i++)
            {
                item = GetElement(i) as ChangeItem;
                if (item != null && ((item.Device == parDevice) && (string.Compare(item.PropertyId, parPropertyId, true) == 0)))
                {
                    return item;
                }
            }
            return null;
        }
        /// <summary>
        /// Updates the first match only when its value differs, so writing an equal value sends no
        /// progress message. With no match it appends a new item.
        /// </summary>
        public void AddReplaceProperty(Element parDevice, string parPropertyId, int parPropertyValue)
        {
            ChangeItem item = null;
            for (int i = 0; i < Count; i++)
            {
                item = GetElement(i) as ChangeItem;
                if ((item != null) && ((item.Device == parDevice) && (string.Compare(item.PropertyId, parPropertyId, true) == 0)))
                {
                    // already in container
                    if (item.PropertyValue != parPropertyValue)
                    {
                        item.ChangeValue(parPropertyValue);
                    }
                    return;
                }
            }
            item = new ChangeItem(parDevice, parPropertyId, parPropertyValue);
            this.Add(item);
            return;
        }

        /// <summary>
        /// Removes and returns the first item whose property id is in the name list, or any item
        /// when the list is null. It returns null when nothing matches, so callers can loop until
        /// null to drain the container.
        /// </summary>
        public override ChangeItem MoveChangeItem(StringContainer parPropertyNames)
        {
            ChangeItem item;
            for (int i = 0; i < Count; i++)
            {
                bool flag = false;
                item = GetElement(i) as ChangeItem;
                if (item != null)
                {
                    if (parPropertyNames == null)
                    {
                        flag = true;
                    }
                    else if (parPropertyNames.Exist(item.PropertyId))
                    {
                        flag = true;
                    }
                    if (flag)
                    {
                        Delete(item, true, false, true);
                        return item;
                    }
                }
            }
            return null;
        }
        
        /// <summary>
        /// Asks the device of each item to add dependent changes; items without a device are
        /// skipped. The ref lets a device replace the target container, and the result is true if
        /// any device reports a dependency.
        /// </summary>
        public bool ResolveDependency(ref ChangeItemContainer parChangeItemContainerDependency)
        {
            bool result = false;
            if (Count > 0)
            {
                ChangeItem item;
                // Count is read again on every pass, so items appended to this container while the
                // loop runs are also visited.
                for (int i = 0; i < Count; i++)
                {
                    item = GetElement(i) as ChangeItem;
                    if (item!=null && item.Device != null)
                    {
                        if (item.Device.ChangeResolveDependency(item, ref parChangeItemContainerDependency))
                        {
                            result = true;
                        }
                    }                        
                }
            }
            return result;
        }
        public void DebugOut()
        {
            ChangeItem item;
            for (int i = 0; i < Count; i++)
            {
                item = GetElement(i) as ChangeItem;
                if (item!=null)
                {
                    item.DebugOut();
                }                
            }
            // Recurses into the revert container only when it holds items.
            if (revertChangeItemContainer!=null && revertChangeItemContainer.Count>0)
            {
                revertChangeItemContainer.DebugOut();
            }
        }
    }
}
