/*
 * Keeps a running, size-limited log of DaliItem records as the children of one container element,
 * and lets the recording be switched on or off through the recordEnabled flag. AddDaliItem is the
 * entry point: while recording is on, it trims the oldest children when a limit is reached,
 * numbers showable items and appends them. The descriptor list behind recordEnabled is static, so
 * it is built by the first instance and shared by every later one. FillDataItemDiscriptorList
 * offers this container's own column and, one level deeper, the DaliItem columns.
 */
using System;
using System.Linq;

namespace DaliCommunication
{
    public class DaliItemContainer : Common.Element
    {
        static Common.DataItemDiscriptorList dataItemList;

        public Common.ValidBool recordEnabled;

        /// <summary>
        /// Returns the first attached user entry whose user object is a DaliUnit_Base, or null when
        /// there are no users or none of them matches.
        /// </summary>
        public DaliUnit_Base DaliUnit
        {
            get
            {
                DaliUnit_Base result = null;

                if (user != null)
                {
                    foreach (Common.UserItem item in user)
                    {
                        DaliUnit_Base unit = item.user as DaliUnit_Base;

                        if (unit != null)
                        {
                            result = unit;
                            break;
                        }
                    }
                }

                return result;
            }
        }

        public DaliItemContainer()
            : base()
        {
            // The static list is built only once, by whichever instance is created first.
            if (dataItemList == null)
            {
                dataItemList = new Common.DataItemDiscriptorList();

                dataItemList.list.Add(new Common.DataItemDiscriptor("recordEnabled"));
            }

            this.xmlName = "DaliItemContainer";
            this.name    = "DaliItems";

            this.isClearable = true;
            this.isOnlyContainer = true;
            
            clearWithoutMessage = true;

            recordEnabled = new Common.ValidBool(dataItemList.GetDataItemByName("recordEnabled"), this);

            // Recording starts switched on, so a new container accepts items until the flag is
            // cleared.
            recordEnabled.ValidWert = true;
        }

        private int maxNumber = 2000;

        public int MaxNumberItems
        {
            get { return maxNumber; }
            set { maxNumber = value; }
        }

        /// <summary>
        /// Counts how many of the oldest items AddDaliItem has trimmed since the last clear, so it
        /// can be added to a child's position to get its position in the whole log.
        /// </summary>
        int startIndex;

        public int StartIndex
        {
            get { return startIndex; }
        }

        private int maxContainerCount;

        public int MaxContainerCount
        {
            get { return maxContainerCount; }
            set { maxContainerCount = value; }
        }

        public static void FillDataItemDiscriptorListStatic(Common.DataItemDiscriptorList list, bool onlyDefault)
        {
            DaliItem.FillDataItemDiscriptorListStatic(list, onlyDefault);
        }

        public override void FillDataItemDiscriptorList(Common.DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            // Depth 1 contributes only this container's own column; with deep 2 and deepMax 2, the
            // DaliItem columns are added as well.
            if ((deep <= deepMax) && (deep > 0)) list.AddList(dataItemList);
            if ((deep > 1) && ((deep - 1) <= deepMax))
            {
                DaliItem.InitClass();

                list.AddList(DaliItem.dataItemList);
            }
        }

        public override Common.StringObject GetDataItemStringObject(Common.DataItemDiscriptor discriptor)
        {
            if (discriptor.Name == "recordEnabled") return recordEnabled.ToStringObject();
            else return base.GetDataItemStringObject(discriptor);
        }

        public override void ClearContainer(bool blockToStringMessage)
        {
            // Resetting the offset together with destroying the children keeps StartIndex
            // consistent with an empty log.
            startIndex = 0;

            DestroyContainer();
        }

        /// <summary>
        /// Counts only showable items, so the numbers they get run without gaps even when hidden
        /// items come in between.
        /// </summary>
        uint number;

        public void AddDaliItem(DaliItem daliItem)
        {
            if (recordEnabled.Wert)
            {
                // Once the count reaches maxNumber, ten of the oldest items are dropped in one
                // pass: with 2000 items, each pass destroys the item at index 0, and StartIndex
                // grows by 10. A maxNumber of 0 turns this limit off.
                if ((maxNumber != 0) && (container != null) && (maxNumber <= container.Count))
                {
                    for (int i = 0; i < 10; i++)
                    {
                        startIndex++;

                        container[0].Destroy();
                    }
                }
                else if ((maxContainerCount != 0) && (container != null) && (maxContainerCount <= container.Count))
                {
                    container[0].Destroy();
                }

                if ((daliItem != null) && daliItem.IsShowAble)
                {
                    // The pre-increment means the first showable item is numbered 1.
                    daliItem.number = ++number;
                }
                
                this.Add(daliItem, Common.TypeMessageFilter.Nothing);
            }
        }
    }
}
