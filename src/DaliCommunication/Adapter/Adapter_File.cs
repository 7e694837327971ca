/*
 * Describes an adapter that points at a file rather than a device. It keeps a validated file name,
 * exposes it through the shared data-item list and its display text, and never opens. The
 * constructor runs the base Init before registering the fileName descriptor, because the
 * ValidString is bound to the descriptor looked up from that list.
 */
using System;
using Common;

namespace DaliCommunication.Adapter
{
    public class Adapter_File : Adapter_Base
    {
        public Common.ValidString fileName;

        public Adapter_File(string fileName)
        {
            InitAdapterFile();
            // A null or empty name leaves fileName invalid, so ToString shows "no file".
            if (fileName != null)
            {
                if (fileName.Length > 0)
                {
                    this.fileName.ValidText = fileName;
                }
            }
        }
        private void InitAdapterFile()
        {
            Init();
            this.xmlName = "Adapter_File";
            this.name = Resource.GetString("IDS_File");
            if (Adapter_Base.dataItemList_base != null)
            {
                Adapter_Base.dataItemList_base.list.Add(new DataItemDiscriptor("fileName", 150));
            }
            fileName = new ValidString(dataItemList_base.GetDataItemByName("fileName"), this);
            isAvailable.ValidWert = true;
        }
        public override void SendMessage(Common.ChangeMessage message)
        {
            // A change to this adapter's fileName also raises a toString change, because ToString
            // includes the file name.
            if ((message.element == this) && (message.type == Common.TypeMessage.ChangeValue))
            {
                if (String.Compare(message.name, "fileName", true) == 0)
                {
                    SendChangeMessage("toString");
                }
            }
            base.SendMessage(message);
        }
        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            // The shared base list is added only for nested levels, 0 < deep <= deepMax; the top
            // level gets only what the base class adds.
            if (deep <= deepMax)
            {
                if (deep > 0)
                {
                    list.AddList(Adapter_Base.dataItemList_base);
                }
            }
            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }
        public override StringObject GetDataItemStringObject(DataItemDiscriptor discriptor)
        {
            if (discriptor.Name == "fileName")
            {
                return fileName.ToStringObject();
            }
            else
            {
                return base.GetDataItemStringObject(discriptor);
            }
        }
        public override string ToString()
        {
            if (fileName.Valid)
            {
                return Name + ": " + fileName.Text;
            }
            else
            {
                return Name + ": no file";
            }
        }
        /// <summary>
        /// Always returns false, so this adapter can never be opened.
        /// </summary>
        public override bool Open()
        {
            return false;
        }
    }
}
