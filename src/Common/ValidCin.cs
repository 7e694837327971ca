/*
 * Holds an eight-byte code as ValidByte entries, each with its own validity, and turns it into
 * text in several ways: hex display, decimal display, a serial number, and labels read from bit
 * fields of individual bytes. Every mutator (Clear, SetValidWert, ClearSetReplay) compares the
 * state before and after and calls SendChangeMessage only when something changed. XML storage uses
 * the hex text: WriteXml emits ToString output, and ReadXml feeds it back through Parse. Because
 * Parse fills bytes in reverse index order, the two formats round-trip.
 */
using System;
using System.Linq;
using System.Text;

namespace Common
{
	/// <summary>
	/// SYROVIO ValidCIM Klasse
	/// </summary>
	public class ValidCin : ValidBase
	{
		#region mitglieder
		/// <summary>
		/// Created in the constructor with exactly eight entries. Every loop and fixed index in the
		/// class (0 to 7) relies on that length.
		/// </summary>
		public ValidByte[] data;
		#endregion

		#region instanceProp
		/// <summary>
		/// Indexed-Eigenschaft
		/// </summary>
		public ValidByte this[int index] { get { return data[index]; } set { data[index] = value; } }
        /// <summary>
        /// Eigenschaft Valid (Indexed: return true falls alle Cin-Bytes einen Wert haben)
        /// </summary>
        public new bool Valid
		{
			get
			{
				foreach(ValidByte b in data)
				{
					if(!b.Valid)
					{
						return false;
					}
				}
				return true;
			}
			set
			{
				foreach(ValidByte b in data)
				{
					b.Valid = value;
				}
			}
		}
		/// <summary>
		/// Prüft CIN
		/// </summary>
		public bool CinOk
		{
			get
			{
				// Returns true as soon as any byte differs from the all-ones pattern; byte 6 is
				// compared only on its top six bits. For example, all bytes 0xff except byte 6 =
				// 0xfd gives false. Any invalid byte also gives false.
				if(Valid)
				{
					for(int i = 0; i < 8; i++)
					{
						if(i != 6)
						{
							if(data[i].Wert != 0xff)
							{
								return true;
							}
						}
						else
						{
							if((data[i].Wert & 0xfc) != 0xfc)
							{
								return true;
							}
						}
					}
				}
				return false;
			}
		}
		/// <summary> 
		/// erzeugt EAN13 aus den Bytes 0 und 1 gemäß Syrovio-Dokument 3AT10179 ausgabe0
		/// </summary>
		public string XGtin
		{
			get
			{
				byte b0,
						b1;
				if(CinOk)
				{
					b0 = data[0].Wert;
					b1 = data[1].Wert;
				}
				else
				{
					return string.Empty;
				}
				// Bits 3 and 4 of byte 0 select the fixed result. For example, b0 = 0x0f gives
				// (0x08 >> 3) = 1. A zero field with low bits 7 (b0 = 0x07) gives the first
				// string; other values fall through to the low three bits of byte 1.
				byte xGtin0 = (byte)((b0 & System.Convert.ToByte(0x18)) >> 3);
				byte xGtin2 = (byte)(b0 & System.Convert.ToByte(0x07));
				switch(xGtin0)
				{
					case 0:
						switch(xGtin2)
						{
							case 0x7:
								return "USxxxxxxx";
							default:
								break;
						}
						break;
					case 1:
						return "4050300807782";
					case 3:
						return "4008321061195";
					default:
						break;
				}
				byte xGtin3 = (byte)(b1 & System.Convert.ToByte(0x07));
				switch(xGtin3)
				{
					case 1:
					case 2:
						return "4050300xxxxxx";
					case 3:
					case 4:
						return "4008321xxxxxx";
					default:
						break;
				}
				return "Unknown Syrovio";
			}
		}
		/// <summary> 
		/// erzeugt Produktbeschreibung aus den Bytes 0 und 1 gemäß Syrovio-Dokument 3AT10179 ausgabe0
		/// </summary>
		public string XGtinInfo
		{
			get
			{
				byte b0,
						b1;
				string dim = "";
				string xGtinP = "";
				string xGtinX = "DIM";
				// Empty when CinOk fails, and also for every byte-0 or byte-1 value not matched
				// below.
				if(CinOk)
				{
					b0 = data[0].Wert;
					b1 = data[1].Wert;
				}
				else
				{
					return "";
				}
				byte xGtin0 = (byte)((b0 & System.Convert.ToByte(0x18)) >> 3);
				byte xGtin2 = (byte)(b0 & System.Convert.ToByte(0x07));
				switch(xGtin0)
				{
					case 0:
						switch(xGtin2)
						{
							// This is the only case that continues to the lamp-count step. For
							// example, b0 = 0x01 and b1 = 0x22 give this prefix + "2x... " +
							// "DIM".
							case 0x1:
								xGtinP = "QTi DALI ";
								break;
							case 0x7:
								xGtinP = "QMS 2x28 T5/UNV 95-TCL";
								return xGtinP;

							default:
								return "";
						}
						break;
					case 1:
						xGtinP = "HTi DALI 150 DIM";
						return xGtinP;
					case 2:
						xGtinP = "Other";
						return xGtinP;
					case 3:
						xGtinP = "OTi DALI DIM";
						return xGtinP;
				}
				byte lampXGtin = (byte)(b1 & System.Convert.ToByte(0x07));
				switch(lampXGtin)
				{
					case 1:
						dim = "1x... ";
						break;
					case 2:
						dim = "2x... ";
						break;
					case 3:
						dim = "3x... ";
						break;
					case 4:
						dim = "4x... ";
						break;
					default:
						return "";
				}
				xGtinP += dim;
				xGtinP += xGtinX;
				return xGtinP;
			}
		}
        #endregion

        #region allgemeine-funktionen

        /// <summary>
        /// ?Valid setzen
        /// </summary>
        public override void Clear()
		{
			bool oldValid = false;
			// alle mit 00 besetzen
			for(int i = 7; i >= 0; i--)
			{
				// Remembers whether any byte was valid, so clearing an already empty code sends no
				// change message.
				if(data[i].Valid)
				{
					oldValid = true;
				}
				data[i].Clear();
			}
			if(oldValid)
			{
				SendChangeMessage();
			}
		}
		public override StringObject ToStringObject()
		{
			return new StringObject(ToString(), Valid);
		}
		/// <summary>
		/// Anzeige im Format xx-xx-xx-xx-xx-xx-xx-xx
		/// </summary>
		public override string ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			// zuerst alles prüfen
			for(int i = 7; i >= 0; i--)
			{
				if(!data[i].Valid)
				{
					return "";
				}
			}
			// dann erst anzeigen
			for(int i = 7; i >= 0; i--)
			{
				if(data[i].Valid)
				{
					sb.Append(data[i].Wert.ToString("X2"));
				}
				else
				{
                    sb.Append("??");
                }
				if(i > 0)
				{
					sb.Append("-");
				}
			}
			return sb.ToString();
		}
		/// <summary>
		/// Prints decimal values in index order 0 to 7. Because of that order and the decimal
		/// digits, Parse cannot read this format back.
		/// </summary>
		public string ToStringDP()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			// zuerst alles prüfen
			for(int i = 0; i < 8; i++)
			{
				if(!data[i].Valid)
				{
					return "";
				}
			}
			// dann erst anzeigen
			for(int i = 0; i < 8; i++)
			{
				if(data[i].Valid)
				{
					sb.Append(data[i].Wert.ToString());
				}
				else
				{
					sb.Append("??");
				}
				if(i < 7)
				{
					sb.Append("-");
				}
			}
			return sb.ToString();
		}

		public string ToSerialNumber()
		{
			ulong serialNr = 0;
			// zuerst alles prüfen
			for(int i = 4; i <= 7; i++)
			{
				if(!data[i].Valid)
				{
					return "";
				}
            }
            // serial number bilden
            for (int i = 4; i <= 7; i++)
            {
				// Builds a big-endian value with byte 4 as most significant. For example, bytes 4
				// to 7 = 00 00 01 02 give 258.
				serialNr <<= 8;
                serialNr |= data[i].Wert;
			}

			return serialNr.ToString();
		}
		/// <summary>
		/// Cin aus String parsen im Format xx-xx-xx-xx-xx-xx-xx-xx
		/// </summary>
		public void Parse(string val)
		{
			// Invalidates all bytes first. A "??" pair leaves its byte invalid, and an early
			// return on a wrong separator keeps the bytes parsed so far.
			Valid = false;
			try
			{
				string s;
				for(int i = 0; i < 8; i++)
				{
					// Pair i sits at offset 3*i and is stored in data[7 - i], which mirrors the
					// order ToString prints. If the string is too short, Substring throws and the
					// empty catch keeps the partial result.
					s = val.Substring(3 * i, 2);
					if(string.Compare(s, "??", true) != 0)
					{
						byte wert = System.Byte.Parse(s, System.Globalization.NumberStyles.HexNumber);
						data[7 - i].ValidWert = wert;
					}
					if(i < 7)
					{
						s = val.Substring(3 * i + 2, 1);
						if(s.CompareTo("-") != 0)   // not the same
						{
							return;
						}
					}
				}
			}
			catch
			{
			}
		}
		#endregion
		#region instance-functions

		public bool IsNull()
		{
			// Looks only at the stored values and ignores validity.
			foreach(ValidByte b in data)
			{
				if(b.Wert != 0)
					return false;
			}
			return true;
		}


		/// <summary>
		/// setzen eines werts für eine dynamische Verriegelung
		/// </summary>
		public void ClearSetReplay(byte index, TypeReply replyType, byte replyValue)
		{
			bool oldValid = Valid;
			string oldS = ToString();
			// An index of 8 or more changes nothing, so the comparisons below find no difference
			// and send no message.
			if(index < 8)
			{
				data[index].ClearSetReplay(replyType, replyValue);
			}
			// Sends a message when validity flips, or when the code stays valid and its hex text
			// changes.
			if(oldValid != Valid)
			{
				SendChangeMessage();
			}
			else if((oldValid) && (oldS != ToString()))
			{
				SendChangeMessage();
			}
		}
		/// <summary>
		/// setzen eines validWertes
		/// </summary>
		public void SetValidWert(byte index, byte wert)
		{
			bool oldValid = Valid;
			string oldS = ToString();
			if(index < 8)
			{
				data[index].ValidWert = wert;
			}
			if(oldValid != Valid)
			{
				SendChangeMessage();
			}
			else if((oldValid) && (oldS != ToString()))
			{
				SendChangeMessage();
			}
		}

		#endregion
		#region load-save

		/// <summary>
		/// Serialisieren
		/// </summary>
		public override bool WriteXml(XmlWriter writer)
		{
			// Writes only when all eight bytes are valid, using the hex format under the
			// descriptor's name.
			if((writer != null) && (dataItem != null) && Valid)
			{
				string s = ToString();
				writer.Xml.WriteAttributeString(dataItem.Name, s);
				return true;
			}
			return false;
		}
		/// <summary>
		/// De-serialisieren
		/// </summary>
		public override bool ReadXml(XmlReader reader)
		{
			if((reader != null) && (dataItem != null))
			{
				string s = string.Empty;
				if(reader.Xml.ReadAttrString(dataItem.Name, ref s))
				{
					Parse(s);
				}
			}
			// Returns true even when the attribute is missing or Parse stops early.
			return true;
		}


		#endregion


		#region Konstruktoren
		public ValidCin(DataItemDiscriptor dataItem, Element element)
		{
			this.dataItem = dataItem;
			this.element = element;
			data = new ValidByte[8];
			for(int i = 0; i < 8; i++)
			{
				data[i] = new ValidByte();
			}
		}
		#endregion

		#region typ-functions
		/// <summary>
		/// Typ
		/// </summary>
		public static string GetTyp(ValidCin validCin)
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			// Reads byte 0 as four fields: bits 6-7, bit 5, bits 3-4, and bits 0-2. Codes 2 and 3
			// of the first field give the same text, and voltage codes 3 to 6 append nothing.
			// Validity is not checked.
			switch(validCin[0].Wert >> 6)
			{
				case 0:
					sb.Append("Dali");
					break;
				case 1:
					sb.Append("1-10V");
					break;
				case 2:
					sb.Append("Phase cutting");
					break;
				case 3:
					sb.Append("Phase cutting");
					break;
			}
			sb.Append(" / ");
			switch((validCin[0].Wert & 0x20) >> 5)
			{
				case 0:
					sb.Append("Power-CTRL");
					break;
				case 1:
					sb.Append("Current-CTRL");
					break;
			}
			sb.Append(" / ");
			switch((validCin[0].Wert & 0x18) >> 3)
			{
				case 0:
					sb.Append("ECG");
					break;
				case 1:
					sb.Append("HT");
					break;
				case 2:
					sb.Append("EBTY");
					break;
				case 3:
					sb.Append("OT");
					break;
			}
			sb.Append(" / ");
			switch(validCin[0].Wert & 7)
			{
				case 0:
					sb.Append("120V");
					break;
				case 1:
					sb.Append("230V");
					break;
				case 2:
					sb.Append("277V");
					break;
				case 7:
					sb.Append("Universal");
					break;
			}
			return sb.ToString();
		}

		public static string GetHW(ValidCin validCin)
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			// The upper five bits form the number and the low three bits select the lamp text. For
			// example, 0x2A gives "HW 5 / 2-lamp".
			int hw = validCin[1].Wert >> 3;
			sb.Append("HW ");
			sb.Append(hw.ToString());
			sb.Append(" / ");
			hw = validCin[1].Wert & 0x07;
			switch(hw)
			{
				case 0:
					sb.Append("no lamp");
					break;
				case 1:
					sb.Append("1-lamp");
					break;
				case 2:
					sb.Append("2-lamp");
					break;
				case 3:
					sb.Append("3-lamp");
					break;
				case 4:
					sb.Append("4-lamp");
					break;
				case 5:
					sb.Append("5-lamp");
					break;
				case 6:
					sb.Append("6-lamp");
					break;
				case 7:
					sb.Append("variable");
					break;
			}
			return sb.ToString();
		}

		public static string GetDate(ValidCin validCin)
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			// Uses only the upper bits of bytes 4, 5, 6 and 3, and both nibbles of byte 2. The
			// upper nibble of byte 2 plus 2000 is printed last.
			int date = validCin[4].Wert >> 3;
			sb.Append(date.ToString());
			sb.Append(":");
			date = validCin[5].Wert >> 2;
			sb.Append(date.ToString());
			sb.Append(":");
			date = validCin[6].Wert >> 2;
			sb.Append(date.ToString());
			sb.Append(" / ");
			date = validCin[3].Wert >> 3;
			sb.Append(date.ToString());
			sb.Append(".");
			date = validCin[2].Wert & 0x0f;
			sb.Append(date.ToString());
			sb.Append(".");
			date = validCin[2].Wert >> 4;
			date += 2000;
			sb.Append(date.ToString());
			return sb.ToString();
		}
		/// <summary>
		/// Location
		/// </summary>
		public static string GetLocation(ValidCin validCin)
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			// Upper-nibble codes not listed append nothing. The lower nibble 15 or 14 gives a
			// fixed suffix, and any other value is printed after " - PG".
			int loc = validCin[7].Wert >> 4;
			switch(loc)
			{
				case 1:
					sb.Append("CoC-Tr");
					break;
				case 2:
					sb.Append("=-TV");
					break;
				case 4:
					sb.Append("TQ Systems");
					break;
				case 5:
					sb.Append("MTY");
					break;
				case 10:
					sb.Append("OGZ1");
					break;
				case 11:
					sb.Append("OGZ2");
					break;
				case 12:
					sb.Append("OGZ3");
					break;
				case 13:
					sb.Append("OGZ4");
					break;
			}
			loc = validCin[7].Wert & 0xf;
			if(	loc == 15)
				sb.Append(" - development dep");
			else if(loc == 14)
				sb.Append(" - analysis");
			else
			{
				sb.Append(" - PG");
				sb.Append(loc.ToString());
			}
			return sb.ToString();
		}
		#endregion
	}
}
