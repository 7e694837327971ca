/*
 * Holds the settings of a filter over captured DaliItem records and applies them. The settings are
 * plain properties, with address and group flag arrays and a list of command descriptions. Reset
 * clears part of the settings, ToString builds a one-line summary, and WriteXml and ReadXml store
 * the settings as attributes and child elements of the current XML element. CheckFilter runs each
 * enabled check on an item and passes it only if all of them agree, using CheckTimeInRange to
 * compare time of day in seconds.
 */
using Common;
using System;
using System.Collections;
using System.Xml;

namespace Spy
{
  public class DaliSpyFilter
  {
    /// <summary>
    /// Label and separator texts that ToString joins, in order, into the filter summary.
    /// </summary>
    private const string FltrParm = "filter parameter: ";

    private const string FltrAddr = "address filter: ";

    private const string FltrShrt = "* short addresses: ";

    private const string FltrGroup = "* group addresses: ";

    private const string FltrSpecial = "special commands, ";

    private const string FltrBrdcst = "broadcast, ";

    private const string FltrCmdIdLst = "* command list: ";

    private const string FltrRply = "* reply filter value: ";

    private const string FltrTab = "; ";

    private const string FltrSep = ", ";

    private const string FltrEnd = "* end filter parameter. ";

    private bool filterPort;

    /// <summary>
    /// Bit n set means port n passes when FilterPort is on; Reset sets the low four bits (0xf).
    /// </summary>
    private int filterPortBitMap;

    public bool FilterPort {
      get { return this.filterPort; }
      set { this.filterPort = value; }
    }

    public int FilterPortBitMap {
      get { return this.filterPortBitMap; }
      set { this.filterPortBitMap = value; }
    }

    /// <summary>
    /// One flag per address value, indexed by the item's cmdAdressValue in CheckFilter; only true
    /// entries are written to XML.
    /// </summary>
    private bool[] address = new bool[64];

    /// <summary>
    /// One flag per group value, used the same way as the address array.
    /// </summary>
    private bool[] group = new bool[16];

    private bool filterAddressByte;

    public bool FilterAddressByte {
      get { return this.filterAddressByte; }
      set { this.filterAddressByte = value; }
    }

    public enum DaliSpyFilterReply
    {
      Disabled,
      Value,
      NoReply,
      Error
    }

    private DaliSpyFilter.DaliSpyFilterReply filterReply;

    private int filterReplyValue;

    public DaliSpyFilter.DaliSpyFilterReply FilterReply {
      get { return this.filterReply; }
      set { this.filterReply = value; }
    }

    public int FilterReplyValue {
      get { return this.filterReplyValue; }
      set { this.filterReplyValue = value; }
    }

    public bool[] Address {
      get { return this.address; }
    }

    public bool[] Group {
      get { return this.group; }
    }

    private bool special;

    private bool broadcast;

    public bool filterAnswerNoZero;

    public bool Special {
      get {
        return this.special;
      }

      set {
        this.special = value;
      }
    }

    public bool Broadcast {
      get {
        return this.broadcast;
      }

      set {
        this.broadcast = value;
      }
    }

    public bool FilterAnswerNoZero
    {
      get
      {
        return this.filterAnswerNoZero;
      }

      set
      {
        this.filterAnswerNoZero = value;
      }
    }

    private bool filterCommand;

    /// <summary>
    /// Holds DaliItemDescriptionItem objects; ToString, WriteXml and CheckFilter read their id.
    /// </summary>
    private System.Collections.ArrayList command;

    public DaliSpyFilter()
    {
      this.command = new System.Collections.ArrayList();
    }

    public bool FilterCommand
    {
      get
      {
        return filterCommand;
      }

      set
      {
        filterCommand = value;
      }
    }

    public System.Collections.ArrayList Command
    {
      get
      {
        return command;
      }

      set
      {
        command = value;
      }
    }

    /// <summary>
    /// True when at least one command is listed, whether or not FilterCommand is on.
    /// </summary>
    public bool FilterCommandSelected
    {
      get
      {
        return (command.Count != 0);
      }
    }

    private bool filterTime;

    private System.DateTime filterTimeBegin;

    private System.DateTime filterTimeEnd;

    public bool FilterTime {
      get { return this.filterTime; }
      set { this.filterTime = value; }
    }

    public System.DateTime FilterTimeBegin {
      get { return this.filterTimeBegin; }
      set { this.filterTimeBegin = value; }
    }

    public System.DateTime FilterTimeEnd {
      get { return this.filterTimeEnd; }
      set { this.filterTimeEnd = value; }
    }

    /// <summary>
    /// Only the port bitmap, address filtering, broadcast, the address and group flags and the
    /// command list are reset; the other settings keep their values.
    /// </summary>
    public void Reset()
    {
      filterPortBitMap = 0xf;

      filterAddressByte = false;
      broadcast = false;
      for (int i = 0; i < address.GetLength(0); i++) {
        address[i] = false;
      }

      for (int i = 0; i < group.GetLength(0); i++) {
        group[i] = false;
      }

      filterCommand = false;
      command.Clear();
    }

    /// <summary>
    /// Reports whether any filter setting is active. A command filter counts only if the list is
    /// non-empty; the time filter is not checked here.
    /// </summary>
    public bool FilterSelected()
    {
      if (this.filterAddressByte == true)
      {
          return true;
      }
      if (this.filterCommand == true)
      {
          if (this.FilterCommandSelected == true)
          {
              return true;
          }
      }
      if (this.filterReply != DaliSpyFilterReply.Disabled)
      {
          return true;
      }
      if (this.filterPort == true)
      {
          return true;
      }
      if (this.filterAnswerNoZero == true)
      {
          return true;
      }
      return false;
    }

    /// <summary>
    /// Rebuilt from the start on each ToString call, so its text is that of the last call.
    /// </summary>
    private string filterString = "filter parameter: ";

    /// <summary>
    /// Example: address filter on with address 3 and group 1 selected, no commands, reply disabled
    /// gives "filter parameter: address filter: * short addresses: 3, * group addresses: 1, ; * end
    /// filter parameter. ". Each listed value is followed by a separator, including the last.
    /// </summary>
    public override string ToString()
    {
      filterString = FltrParm;
      if (filterAddressByte == true)
      {
        filterString += FltrAddr;
        // Special and broadcast appear only inside the address part, since they take effect only
        // when address filtering is on.
        if (special == true)
        {
          filterString += FltrSpecial;
        }

        if (broadcast == true)
        {
          filterString += FltrBrdcst;
        }

        filterString += FltrShrt;
        for (int i = 0; i < 64; i++)
        {
          if (address[i] == true)
          {
            filterString += i.ToString();
            filterString += FltrSep;
          }
        }

        filterString += FltrGroup;
        for (int i = 0; i < 16; i++)
        {
          if (group[i] == true)
          {
            filterString += i.ToString();
            filterString += FltrSep;
          }
        }
      }

      filterString += FltrTab;
      if ((command.Count != 0) && (filterCommand == true))
      {
        filterString += FltrCmdIdLst;
        foreach (DaliCommunication.DaliItemDescriptionItem descriptionItem in Command)
        {
          filterString += Convert.ToString(descriptionItem.id);
          filterString += FltrSep;
        }
      }

      if (filterReply != DaliSpyFilterReply.Disabled)
      {
        filterString += FltrRply;
        filterString += filterReplyValue.ToString();
      }

      filterString += FltrEnd;
      return filterString;
    }

    /// <summary>
    /// The caller must have opened an element and not yet written child content, because the
    /// settings are written first as attributes on it.
    /// </summary>
    public void WriteXml(Common.XmlWriter writer)
    {
      writer.Xml.WriteAttributeString("FilterAddressByte", filterAddressByte.ToString());
      writer.Xml.WriteAttributeString("FilterReplyValue", filterReplyValue.ToString());
      writer.Xml.WriteAttributeString("FilterReply", filterReply.ToString());
      writer.Xml.WriteAttributeString("Special", special.ToString());
      writer.Xml.WriteAttributeString("FilterCommand", filterCommand.ToString());
      writer.Xml.WriteAttributeString("Broadcast", broadcast.ToString());
      writer.Xml.WriteAttributeString("FilterPort", filterPort.ToString());
      writer.Xml.WriteAttributeString("FilterPortBitMap", filterPortBitMap.ToString());
      writer.Xml.WriteAttributeString("FilterAnswerNoZero", filterAnswerNoZero.ToString());

      // Only selected entries are written as Address or Group elements; ReadXml clears the arrays
      // first, so a missing entry reads back as false.
      for (int i = 0; i < address.GetLength(0); i++)
      {
        if (address[i] == true)
        {
          writer.Xml.WriteStartElement("Address");

          writer.Xml.WriteAttributeString("Id", i.ToString());
          writer.Xml.WriteAttributeString("Value", address[i].ToString());

          writer.Xml.WriteEndElement();
        }
      }

      for (int i = 0; i < group.GetLength(0); i++)
      {
        if (group[i] == true)
        {
          writer.Xml.WriteStartElement("Group");

          writer.Xml.WriteAttributeString("Id", i.ToString());
          writer.Xml.WriteAttributeString("Value", group[i].ToString());

          writer.Xml.WriteEndElement();
        }
      }

      for (int i = 0; i < command.Count; i++)
      {
        if (command[i] is DaliCommunication.DaliItemDescriptionItem)
        {
          DaliCommunication.DaliItemDescriptionItem descriptionItem = command[i] as DaliCommunication.DaliItemDescriptionItem;
          if (descriptionItem != null)
          {
            writer.Xml.WriteStartElement("Command");

            writer.Xml.WriteAttributeString("Id", descriptionItem.id.ToString());
            // The device type is written as its integer value so ReadXml can read it back as a
            // byte.
            writer.Xml.WriteAttributeString("DeviceType", ((int)descriptionItem.gearDeviceType).ToString());

            writer.Xml.WriteEndElement();
          }
        }
      }
    }

    /// <summary>
    /// The reader must be on the element written by WriteXml. Its name is kept in itemName so the
    /// loop can stop at the matching end.
    /// </summary>
    public void ReadXml(Common.XmlReader reader)
    {
      bool limit = false;
      string itemName = reader.Xml.Name;
      bool value = false;
      int i = 0;
      string id;
      byte deviceType;
      DaliCommunication.DaliItemDescriptionItem descriptionItem = null;

      // Each read passes the current value as the second argument.
      filterAddressByte = reader.Xml.ReadAttrBool("FilterAddressByte", filterAddressByte);
      filterReplyValue = reader.Xml.ReadAttrInt("FilterReplyValue", filterReplyValue);
      filterReply = (DaliSpyFilterReply)reader.Xml.ReadAttrEnum("FilterReply", typeof(DaliSpyFilterReply), (int)filterReply);
      special = reader.Xml.ReadAttrBool("Special", special);
      filterCommand = reader.Xml.ReadAttrBool("FilterCommand", filterCommand);
      broadcast = reader.Xml.ReadAttrBool("Broadcast", broadcast);
      filterPort = reader.Xml.ReadAttrBool("FilterPort", filterPort);
      filterPortBitMap = reader.Xml.ReadAttrInt("FilterPortBitMap", filterPortBitMap);
      filterAnswerNoZero = reader.Xml.ReadAttrBool("FilterAnswerNoZero", filterAnswerNoZero);

      // The command list and the flag arrays are emptied before the children are read, so the
      // stored lists replace the current ones and are not merged with them.
      command.Clear();

      for (i = 0; i < address.GetLength(0); i++) {
        address[i] = false;
      }

      for (i = 0; i < group.GetLength(0); i++) {
        group[i] = false;
      }

      try {
        // An empty element has no children, so the loop is skipped.
        limit = reader.Xml.IsEmptyElement;

        while (limit == false) {
          limit = !reader.Xml.Read();

          if (limit == false) {
            try {
              if (reader.Xml.NodeType == XmlNodeType.Element) {
                switch (reader.Xml.Name) {
                  case "Address":
                    // value and i keep the result of the previous element and are passed as the
                    // second argument of each read.
                    value = reader.Xml.ReadAttrBool("Value", value);
                    i = reader.Xml.ReadAttrInt("Id", i);
                    // Ids outside the array are dropped, so a bad entry cannot index past the 64
                    // address or 16 group flags.
                    if ((i >= 0) && (i < address.GetLength(0))) {
                      address[i] = value;
                    }

                    break;

                  case "Group":
                    value = reader.Xml.ReadAttrBool("Value", value);
                    i = reader.Xml.ReadAttrInt("Id", i);
                    if ((i >= 0) && (i < group.GetLength(0))) {
                      group[i] = value;
                    }

                    break;

                  case "Command":
                    try {
                      id = "";
                      deviceType = 0;
                      reader.Xml.ReadAttrString("Id", ref id);
                      deviceType = reader.Xml.ReadAttrByte("DeviceType", deviceType);
                      // The stored id is parsed as a TypeCmdNr name, ignoring case; an unknown
                      // name makes Enum.Parse throw, and the catch below skips just that command.
                      descriptionItem = DaliCommunication.DaliItemDescriptionCenter.GetDescription((DaliCommunication.TypeCmdNr) Enum.Parse(typeof(DaliCommunication.TypeCmdNr), id, true), deviceType);
                      if (descriptionItem != null) {
                        this.command.Add(descriptionItem);
                      }
                    }
                    catch {
                      /* Error */
                    }
                    break;
                }
              }

              // Stops once the end of the starting element is reached, so nodes after it are left
              // for the caller.
              limit = limit || reader.isItemEnd(itemName);
            }
            catch (Exception exept) {
              Common.errorOut.Report(exept);
              /* Error */
            }
          }
        }
      }
      catch {
        /* Error */
      }
    }

    /// <summary>
    /// Returns true only when every enabled check passes. An item with a Timeout reply is always
    /// rejected, and any exception, such as an address value outside the flag arrays, also gives
    /// false.
    /// </summary>
    public bool CheckFilter(DaliCommunication.DaliItem daliItem)
    {
      bool ok = false;
      // Starts as true, so when address filtering is off every address type passes.
      bool checkAdress = true;
      bool checkPort = false;
      bool checkTime = false;
      bool checkCommand = false;

      try {
        if (daliItem != null) {
          if (FilterAddressByte == true) {
            switch (daliItem.cmdAdressTyp) {
              // Broadcast items need the Broadcast flag and items of type All need the Special
              // flag; any other address type is rejected.
              case DaliCommunication.TypCmdAdress.Broadcast:
                if (Broadcast == false) {
                  checkAdress = false;
                }

                break;

              case DaliCommunication.TypCmdAdress.All:
                if (Special == false) {
                  checkAdress = false;
                }

                break;

              case DaliCommunication.TypCmdAdress.Group:
                if (Group[daliItem.cmdAdressValue] == false) {
                  checkAdress = false;
                }

                break;

              case DaliCommunication.TypCmdAdress.Address:
                if (Address[daliItem.cmdAdressValue] == false) {
                  checkAdress = false;
                }

                break;

              default:
                checkAdress = false;
                break;
            }
          }

          // The command check runs only if it is on, has entries and the item has a description;
          // otherwise it passes. A match compares the string form of the listed id with that of
          // the item's cmdNr.
          if (FilterCommand && FilterCommandSelected && daliItem.descriptionItem != null) {
            foreach (DaliCommunication.DaliItemDescriptionItem examplItem in Command) {
              if (Convert.ToString(examplItem.id) == Convert.ToString(daliItem.cmdNr)) {
                checkCommand = true;
              }
            }
          }
          else {
            checkCommand = true;
          }

          if (FilterPort) {
            // Tests the item's port bit in the bitmap. Example with bitmap 0xf: port 2 gives 4 &
            // 15 = 4 and passes; port 4 gives 16 & 15 = 0 and fails.
            if ((((1 << daliItem.port) & FilterPortBitMap) != 0)) {
              checkPort = true;
            }
          }
          else {
            checkPort = true;
          }

          if (FilterTime) {
            // With the time filter on, error items are rejected before the time is compared.
            if (daliItem.type == DaliCommunication.TypDaliItemTyp.Error) {
              return false;
            }

            checkTime = CheckTimeInRange(daliItem.absoluteTime, FilterTimeBegin, FilterTimeEnd);
          }
          else {
            checkTime = true;
          }

          if (checkCommand && checkAdress && checkPort && checkTime) {
            ok = true;
          }
          else {
            ok = false;
          }
        }
        else {
          ok = true; /* no description no filter */
        }

        if (daliItem.ReplyType == Common.TypeReply.Timeout) {
          ok = false;
        }

        return ok;
      }
      catch {
        return false;
      }
    }

    /// <summary>
    /// Compares only the time of day in whole seconds, so the date is ignored. An item time equal
    /// to default(DateTime) always passes.
    /// </summary>
    private bool CheckTimeInRange(DateTime parTime, DateTime parTimeBegin, DateTime parTimeEnd)
    {
      if (parTime == default(DateTime)) {
        return true;
      }

      int tim = ((parTime.Hour * 3600)) + (parTime.Minute * 60) + (parTime.Second);
      int timBeg = ((parTimeBegin.Hour * 3600)) + (parTimeBegin.Minute * 60) + (parTimeBegin.Second);
      int timEnd = ((parTimeEnd.Hour * 3600)) + (parTimeEnd.Minute * 60) + (parTimeEnd.Second);

      // Equal begin and end mean no time limit.
      if (timBeg == timEnd) {
        return true;
      }
      else if (timBeg < timEnd) {
        // Ordinary range, inclusive at both ends.
        if ((timBeg <= tim) && (timEnd >= tim)) {
          return true;
        }
      }
      else {
        // Begin later than end means the range wraps past midnight. Example: 22:00 to 02:00 gives
        // begin 79200 and end 7200; 23:30 (84600) and 01:00 (3600) pass, 12:00 (43200) fails.
        if ((timBeg <= tim) || (timEnd >= tim)) {
          return true;
        }
      }

      return false;
    }
  }
}
