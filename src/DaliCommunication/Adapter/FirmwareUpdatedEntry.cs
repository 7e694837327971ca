/*
 * Records one firmware update (checksum, date, size, hardware, binary file name, serial and GTIN)
 * and writes it to, or reads it back from, attributes of the current XML element.
 */
using System;
using Common;

namespace DaliCommunication.Adapter
{
  public class FirmwareUpdatedEntry
  {
    public UInt32 checksum;
    /// <summary>
    /// Defaults to today; ReadXml keeps this value when the Date attribute is missing or cannot be
    /// parsed.
    /// </summary>
    public DateTime dt = DateTime.Today;
    public int size;
    public Firmware.Hardware idHw;
    public string fileNameBin;
    public string serial = "";

    public string gtin = "";

    public void WriteXml(XmlWriter writer)
    {
      writer.Xml.WriteAttributeString("Checksum", checksum.ToString());
      writer.Xml.WriteAttributeString("Date", dt.ToString());
      writer.Xml.WriteAttributeString("GTIN", gtin);
      writer.Xml.WriteAttributeString("Hardware", idHw.ToString());
      writer.Xml.WriteAttributeString("NameBinary", fileNameBin);
      writer.Xml.WriteAttributeString("Serial", serial);
      writer.Xml.WriteAttributeString("Size", size.ToString());
    }

    public void ReadXml(XmlReader reader)
    {
      // Each read passes the field's current value as the default, so a missing attribute leaves
      // that field unchanged.
      var tmpString = "";
      checksum = reader.Xml.ReadAttrUInt("Checksum", checksum);
      reader.Xml.ReadAttrString("Date", ref tmpString, tmpString);
      try
      {
        // DateTime.Parse throws on an empty or unrecognised string; the catch then keeps the
        // earlier dt.
        dt = DateTime.Parse(tmpString);
      }
      catch
      {
      }

      reader.Xml.ReadAttrString("GTIN", ref gtin, gtin);
      idHw = (Firmware.Hardware) reader.Xml.ReadAttrEnum("Hardware", typeof(Firmware.Hardware), (int) idHw);
      reader.Xml.ReadAttrString("NameBinary", ref fileNameBin, fileNameBin);
      reader.Xml.ReadAttrString("Serial", ref serial, serial);
      reader.Xml.ReadAttrInt("Size", ref size, size);
    }
  }
}
