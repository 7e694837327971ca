using System;
using Common;
using Common.Controls;
using DaliCommunication;

namespace DaliInputDevice.Controls
{
	/// <summary>
	/// Coupler frames shared by the input device terminals (v0, v2): 24-bit frames given as
	/// (b1, b2, b3) triples, addressed commands addr/0xC0/n, special commands first/0xFF/data.
	/// </summary>
	internal static class CouplerFrames
	{
		/// <summary>One sequence of the triples; the last frame carries the reply handler.</summary>
		public static DaliSequence Sequence(DaliSequenceResultEventHandler result, DaliSequenceReplyEventHandler reply, params byte[] frames)
		{
			DaliSequence sequence = new DaliSequence(result);
			for (int i = 0; i + 2 < frames.Length; i += 3)
				sequence.AddThreeByteCommand(frames[i], frames[i + 1], frames[i + 2], (i + 5 < frames.Length) ? null : reply);
			return sequence;
		}

		/// <summary>A 16-bit value: high byte by the given frame, low byte by QUERY CONTENT DTR (152), then done.</summary>
		public static DaliSequence Word(DaliSequenceResultEventHandler result, byte address, byte b2, byte b3, UShortControl control, Action done)
		{
			control.Clear();
			DaliSequence sequence = new DaliSequence(result);
			sequence.AddThreeByteCommand(address, b2, b3, (port, type, value, tag) => control.SetReplayHigh(type, value));
			sequence.AddThreeByteCommand(address, 0xC0, 0x98, (port, type, value, tag) =>
			{
				control.SetReplayLow(type, value);
				if (control.Valid) done();
			});
			return sequence;
		}

		/// <summary>Status byte onto its bit boxes (box i shows bit i).</summary>
		public static void SetBits(byte value, params CheckBoxField[] bits)
		{
			for (int i = 0; i < bits.Length; i++)
				bits[i].SetField(value, (byte)i);
		}
	}
}
