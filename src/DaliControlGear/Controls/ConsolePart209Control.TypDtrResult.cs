/*
 * Converts a fraction of at most 1 into DTR bytes, either as a 16-bit value split into low and
 * high bytes or as an 8-bit value in dtr2, and keeps the value the bytes actually represent after
 * rounding.
 */
using System;
using System.Windows.Forms;

namespace DaliControlGear.Controls
{
	public partial class ConsolePart209Control : UserControl
	{
		private struct TypDtrResult
		{
			public byte dtr1;
			public byte dtr2;
			public double d;

			public TypDtrResult(double value, bool flag16Bit)
			{
				if(value > 1d) value = 1;
				if(flag16Bit)
				{
					Int32 i;

					// Example: 0.5 gives 32767.5, which rounds to even as 32768, so dtr1 is 0 and
					// dtr2 is 128.
					i = (Int32)Math.Round(65535 * value, 0);
					this.dtr1 = (byte)(i & 255);
					this.dtr2 = (byte)((i & 65280) >> 8);
					this.d = i / 65535d;
				}
				else
				{
					// In 8-bit mode only dtr2 carries the level and dtr1 stays zero.
					this.dtr1 = 0;
					this.dtr2 = (byte)Math.Round(255 * value, 0);
					this.d = this.dtr2 / 255d;
				}
			}
		}
	}
}
