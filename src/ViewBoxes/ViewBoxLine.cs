/*
 * ViewBoxLine links two ViewBox elements and carries a guid, a title and two byte positions, all
 * described in a static descriptor list shared by every instance. The constructor runs Init, and
 * when both boxes are given it stores them and also adds them as children, so the line contains
 * its own endpoints. ConnectToViewBox compares a box against the endpoints by reference, and
 * ConnectToElement checks whether either endpoint contains an element. It produces no add
 * messages.
 */
using System;
using Common;

namespace ViewBoxes
{
    public class ViewBoxLine : ElementDataItems
    {
        /// <summary>
        /// Built on first use by InitClass and shared by all lines.
        /// </summary>
        private static DataItemDiscriptorList dataItemList = null;
        public ValidByte startPosition;
        public ValidByte endPosition;
        public ViewBox startBox;
        public ViewBox endBox;


        public static void InitClass()
        {
            if (ViewBoxLine.dataItemList == null)
            {
                ViewBoxLine.dataItemList = new DataItemDiscriptorList();
                ViewBoxLine.dataItemList.list.Add(new DataItemDiscriptor("guid", 150));
                ViewBoxLine.dataItemList.list.Add(new DataItemDiscriptor("titel", 150));
                ViewBoxLine.dataItemList.list.Add(new DataItemDiscriptor("startPosition", 75));
                ViewBoxLine.dataItemList.list.Add(new DataItemDiscriptor("endPosition", 75));
            }
        }

        /// <summary>
        /// The constructor calls this exactly once. Each call creates new field objects and appends
        /// them to dataItems.
        /// </summary>
        public void Init()
        {
            if (ViewBoxLine.dataItemList == null)
            {
                InitClass();
            }

            xmlName = "ViewBoxLine";

            name = "ViewBoxLine";
            guid = new ValidString(ViewBoxLine.dataItemList.GetDataItemByName("guid"), this);
            dataItems.Add(guid);

            titel = new ValidString(ViewBoxLine.dataItemList.GetDataItemByName("titel"), this);
            dataItems.Add(titel);

            // Both positions start at 0 and are set through ValidWert.
            startPosition = new ValidByte(ViewBoxLine.dataItemList.GetDataItemByName("startPosition"), this);
            startPosition.ValidWert = 0;
            dataItems.Add(startPosition);
            endPosition = new ValidByte(ViewBoxLine.dataItemList.GetDataItemByName("endPosition"), this);
            endPosition.ValidWert = 0;
            dataItems.Add(endPosition);
        }

        public ViewBoxLine(ViewBox startBox, ViewBox endBox)
        {
            Init();
            // If either box is null, neither box is stored and the line has no children. In that
            // case ConnectToViewBox(null) returns true, because startBox is also null.
            if (startBox != null && endBox != null)
            {
                this.startBox = startBox;
                this.Add(this.startBox);
                this.endBox = endBox;
                this.Add(this.endBox);
            }
        }

        public override string ToString()
        {
            return "Regionen Box";
        }

        public override TypeMessageFilter GetDefaultAddMessageFilter(Element parElement)
        {
            return TypeMessageFilter.Nothing;
        }

        public override StringContainer GetDefaultAddChangeMessageFilterList(Element parElement)
        {
            return null;
        }

        /// <summary>
        /// The comparison is by reference, so it returns true only for the exact start or end box
        /// object.
        /// </summary>
        public bool ConnectToViewBox(ViewBox b)
        {
            if (this.startBox == b)
            {
                return true;
            }
            if (this.endBox == b)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Null endpoints are skipped, so a line built with a missing box returns false for every
        /// element.
        /// </summary>
        public bool ConnectToElement(Element e)
        {
            if (this.startBox != null && this.startBox.Contains(e))
            {
                return true;
            }
            if (this.endBox != null && this.endBox.Contains(e))
            {
                return true;
            }
            return false;
        }
    }
}
