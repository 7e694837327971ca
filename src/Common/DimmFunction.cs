/*
 * Converts dimming level numbers to display text and back, using an exponential or a linear curve
 * selected by ActualDimmFunction. ValueString does the number-to-text step for both ToStringObject
 * overloads, and ToNumber does the reverse, so both must run under the same curve setting. The
 * global showLevelPercent option decides whether percent text or the raw number is shown.
 */
using System;
using System.Diagnostics;	// Debug

namespace Common
{
	/// <summary>
	/// Dimming curve conversion between level values and display text
	/// 
	/// </summary>
	public class DimmFunction
	{

		public enum TypeDimm
		{
			Exponential,		// 0
			Liniear				// 1
		}

		 TypeDimm actualDimmFunction;

		public TypeDimm ActualDimmFunction
		{
			get { return actualDimmFunction; }
			set { actualDimmFunction = value; }
		}

		public StringObject ToStringObject(ValidBase parValidBase)
		{
			string dimmValue = string.Empty;
			double d = 0;
			if (parValidBase != null)
			{
				if (parValidBase.Valid)
				{					
					d = parValidBase.ToDouble();
					dimmValue = ValueString(d);					
				}
				// An invalid item still yields an object, with empty text and an invalid state.
				return new StringObject(dimmValue, parValidBase.Valid);
			}
			return null;
		} // ToStringObject

		public StringObject ToStringObject(ValueRange valueRange)
		{
			if (valueRange != null)
			{
				if (valueRange.State == ValueRange.TypeValueRangeState.Range)
				{
					// A Range shows both ends joined by " ... ". States other than Range and Value
					// return null.
					return new StringObject(this.ValueString(valueRange.wertMin)+" ... "+this.ValueString(valueRange.wertMax), true);
				}
				if (valueRange.State == ValueRange.TypeValueRangeState.Value)
				{
					return new StringObject(this.ValueString(valueRange.wertMin), true);
				}
			}
			return null;
		}

		private string ValueString (double d)
		{
			string valueString;
			double v = 0;

			{
				// Values of 255 and above, or below 0, show maskString instead of a level.
				if ( d >= 255 || d < 0) // Maskierung
				{
					valueString = maskString;
				}
				else if (Options.PropOptionData.showLevelPercent.Wert)
				{
					switch(actualDimmFunction)
					{								
						case TypeDimm.Exponential:
							v = DaliUtil.DimmkurveDaliToPercent(d);
							break;
						case TypeDimm.Liniear:
							// Skalierung nach 255 Schritten
							v = (Math.Round(d/2.54, 1)); // 254 / 100 = 2,54 
							break;
					}
					valueString = v.ToString() + " %";
				}
				else
				{
					valueString = d.ToString();
				}
			}
			return valueString;
		}

		public double ToNumber(string parText)
		{
			double d;
			double i = 0;
			// Percent signs at either end are trimmed, so "50%" and "50" parse alike. The curve is
			// applied whatever the showLevelPercent option says.
			d = StringUtil.StringToDouble(parText.Trim("%".ToCharArray()));
			switch(actualDimmFunction)
			{
				case TypeDimm.Exponential:
					i = DaliUtil.InverseDimmkurvePercentToDali(d);
					break;
				case TypeDimm.Liniear:
					// Skalierung nach 255 Schritten
					if (d > 100) d = 100;
					if (d < 0) d = 0;
					// Clamping to 0..100 keeps the result within 0..254. For example, 50 gives
					// 127.
					i = ((byte)Math.Round(d * 2.54, 0));
					break;
			}
			return i;
		}

		public string maskString = "MASK";

	} // class
} // namespace
