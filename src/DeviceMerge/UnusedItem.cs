/*
 * Wraps one existing device offered as a replacement, shows its full title in a single column, and
 * reports whether a ReplaceItem uses it.
 */
namespace DeviceMerge {
    using Common;
    using DaliCommunication;

    public class UnusedItem : Element {
    #region Variables

    /// <summary>
    /// Built only by InitClass, which the constructor does not call, so InitClass must run before
    /// FillDataItemDiscriptorList reads it.
    /// </summary>
    private static DataItemDiscriptorList dataItemList;

    // Das Originalgerät
    public DeviceTitel deviceTitel;

  #endregion
    #region Methods: Initialize

    /// <summary>
    /// Fills the list on the first call only, writing to its inner list directly.
    /// </summary>
    public static void InitClass() {
      if (dataItemList == null) {
        dataItemList = new DataItemDiscriptorList();
        dataItemList.list.Add(new DataItemDiscriptor("titel", "IDS_Title", 150));
        dataItemList.list.Add(new DataItemDiscriptor("unusedDevice", "IDS_P_UnusedDevice", 150));
      }
    }
    public UnusedItem(DeviceTitel parOriginalDevice) {
      xmlName = "UnusedItem";
      name = "UnusedItem";
      this.deviceTitel = parOriginalDevice;
    }

    #endregion
    #region Methods: DataItemDiscriptor

    public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax) {
      if (deep <= deepMax && deep > 0) {
        list.AddItem(UnusedItem.dataItemList.GetDataItemByName("unusedDevice"));
      }
      base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
    }
    /// <summary>
    /// Only unusedDevice yields text, the full title, and only when a device is set.
    /// </summary>
    public override StringObject GetDataItemStringObject(DataItemDiscriptor discriptor) {
      if (discriptor.Name == "unusedDevice") {
        if (this.deviceTitel != null) {
          return new StringObject(this.deviceTitel.TitelFull.Text, true);
        }
        return null;
      }
      return null;
    }
    #endregion
    public override string ToString() {
      if (this.deviceTitel != null) {
        return this.deviceTitel.TitelFull.Text;
      }
      return "No Device!";
    }
    /// <summary>
    /// True when one of this item's users has the xml name ReplaceItem.
    /// </summary>
    public bool IsUsedByReplacement() {
      if (this.UserGetElementByXmlName("ReplaceItem") != null) {
        return true;
      }
      return false;
    }
  }
}
