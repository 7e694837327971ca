/*
 * Converts colors between text and a uint held in a ValidUInt32, choosing RGB or RGBW formats
 * through the rgbwMode flag set by the constructor or RgbwMode. Every conversion delegates to
 * ColorUtil, and each mode has its own parse and format pair, so the mode must match the one used
 * when a value was stored. The four-argument SetDataItem also extracts a level through ColorUtil's
 * norm functions and passes it to a separate ValidDouble.
 */
using System;

namespace Common
{
	/// <summary>
	/// Summary description for DataItemEditor_RGB.
	/// </summary>
	public class DataItemEditor_RGB : DataItemEditor_Base
	{
		#region Properties
		public override TypeDataItemEditor Type
		{
			get { return TypeDataItemEditor.RGB; }
		}
		public Boolean RgbwMode
		{
			get { return rgbwMode; }
			set { rgbwMode = value; }
		}
		#endregion // Properties

		#region Construktor / Destruktor
		public DataItemEditor_RGB()
		{
		}

		public DataItemEditor_RGB(bool parRgbwMode)
		{
			this.rgbwMode = parRgbwMode;
		}
		#endregion // Construktor / Destruktor

		#region public Methoden
		/// <summary>
		/// Value ranges have no color text here, so this returns null.
		/// </summary>
		public override StringObject ToStringObject(ValueRange parValueRange)
		{
			return null;
		} // ToStringObject

		public override StringObject ToStringObject(ValidBase parValidBase)
		{
			string s;

			ValidUInt32 validUInt16 = parValidBase as ValidUInt32;

			if (validUInt16 != null)
			{
				if (rgbwMode)
				{
					s = ColorUtil.LongColorNumberToStringRgbw(validUInt16.Wert);
				}
				else
				{
					s = ColorUtil.LongColorNumberToString(validUInt16.Wert);
				}
				// The item's validity flag is carried into the StringObject, so an invalid value
				// still shows formatted text.
				return new StringObject(s, parValidBase.Valid);
			}
			return null;
		}

		/// <summary>
		/// Parsing and reformatting writes the canonical text back into parValueString. It returns
		/// true for every input, so no error text is set.
		/// </summary>
		public override bool CheckDataItem(ref string parValueString, ref string parError)
		{
			uint color = 0;
			
			if (rgbwMode)
			{
				color = ColorUtil.StringToLongColorNumberRgbw(parValueString);
				parValueString = ColorUtil.LongColorNumberToStringRgbw(color);
			}
			else
			{
				color = ColorUtil.StringToLongColorNumber(parValueString);
				parValueString = ColorUtil.LongColorNumberToString(color);
			}

			return true;
		}	// CheckDataItem
		
		public override bool SetDataItem(ref string parValueString, ref string parError, ValidBase parValidBase)
		{
			ValidUInt32 validUInt16 = parValidBase as ValidUInt32;

			if (validUInt16 != null)
			{
				if (rgbwMode)
				{
					validUInt16.ValidWert = ColorUtil.StringToLongColorNumberRgbw(parValueString);
				}
				else
				{
					validUInt16.ValidWert = ColorUtil.StringToLongColorNumber(parValueString);
				}
			}
			// Returns true even when parValidBase is not a ValidUInt32, in which case nothing is
			// stored.
			return true;
		}

		public bool SetDataItem(ref string parValueString, ref string parError, ValidBase parValidBase, ValidDouble parLevel)
		{
			ValidUInt32 validUInt16 = parValidBase as ValidUInt32;

			if (validUInt16 != null)
			{
				uint colorLong = 0;
				double level = 0;

				if (rgbwMode)
				{
					colorLong = ColorUtil.StringToLongColorNumberRgbw(parValueString);
					// The norm call may rewrite colorLong through ref before it is stored, and it
					// returns the level separately.
					level = ColorUtil.LongColorNumberNormRgbw(ref colorLong);
				}
				else
				{
					colorLong = ColorUtil.StringToLongColorNumber(parValueString);
					level = ColorUtil.LongColorNumberNorm(ref colorLong);
				}
				validUInt16.ValidWert = colorLong;
				// A level of exactly 100, or a null parLevel, leaves the level item untouched.
				if ((parLevel != null) && (level != 100))
				{
					parLevel.ValidWert = level;
				}
			}
			return true;
		}

		#endregion // public Methoden

		#region privat Member
		bool rgbwMode;
		#endregion // privat Member
	}
}
