/*
 * Groups six labelled ByteControl inputs, stacked vertically, for the red, green, blue, white,
 * amber and free-colour channels. The constructor builds and places them once through
 * InitializeComponent. Callers then reach one channel by index through GetRgbwafControl, or reset
 * all six at once with Clear.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Common.Controls
{
	public class ColorRgbwafControl : UserControl
	{
		#region members

		private System.ComponentModel.IContainer components;

		private LabelControl labelControl1;
		private ByteControl byteControl_r;
		private ByteControl byteControl_g;
		private LabelControl labelControl2;
		private ByteControl byteControl_b;
		private LabelControl labelControl3;
		private ByteControl byteControl_w;
		private LabelControl labelControl4;
		private ByteControl byteControl_a;
		private LabelControl labelControl5;
		private ByteControl byteControl_f;
		private LabelControl labelControl6;

		#endregion members

		#region constructor

		public ColorRgbwafControl() => InitializeComponent();

		#endregion constructor

		#region public

		/// <summary>
		/// Calls Clear on all six inputs in channel order, red first and free colour last.
		/// </summary>
		public void Clear()
		{
			byteControl_r.Clear();
			byteControl_g.Clear();
			byteControl_b.Clear();
			byteControl_w.Clear();
			byteControl_a.Clear();
			byteControl_f.Clear();
		}

		/// <summary>
		/// The index follows the labels from top to bottom: 0 gives the red input and 5 the
		/// free-colour input. Any value from 6 to 255 returns null, so callers must check the
		/// result.
		/// </summary>
		public ByteControl GetRgbwafControl(byte n)
		{
			switch (n)
			{
				case 0: return byteControl_r;
				case 1: return byteControl_g;
				case 2: return byteControl_b;
				case 3: return byteControl_w;
				case 4: return byteControl_a;
				case 5: return byteControl_f;
				default: return null;
			}
		}
		#endregion public

		#region protected

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion protected

		#region windows

		/// <summary>
		/// Each input sits 16 pixels below its label, and each label-and-input pair steps down 42
		/// pixels. For example, the red label is at y 0, the red input at 16 and the green label at
		/// 42.
		/// </summary>
		private void InitializeComponent()
		{
			byteControl_f = new ByteControl();
			labelControl6 = new LabelControl();
			byteControl_a = new ByteControl();
			labelControl5 = new LabelControl();
			byteControl_w = new ByteControl();
			labelControl4 = new LabelControl();
			byteControl_b = new ByteControl();
			labelControl3 = new LabelControl();
			byteControl_g = new ByteControl();
			labelControl2 = new LabelControl();
			byteControl_r = new ByteControl();
			labelControl1 = new LabelControl();
			SuspendLayout();
			// 
			// byteControl_f
			// 
			byteControl_f.BackColor = Color.Transparent;
			byteControl_f.ChangeByOption = ByteControl.TypeChangeByOption.nothing;
			byteControl_f.ClearTextBackColor = Color.DarkGray;
			byteControl_f.DefaultWert = (byte)0;
			byteControl_f.IgnoreInvalidValues = false;
			byteControl_f.InputFilter = TypByteFormatInputFilter.DecimalHexBinary;
			byteControl_f.InputMask = true;
			byteControl_f.InputMaskEnable = true;
			byteControl_f.InputMode = TypByteFormatInputMode.Decimal;
			byteControl_f.InvalidTextBackColor = Color.LightBlue;
			byteControl_f.Location = new Point(0, 226);
			byteControl_f.MaxWert = (byte)255;
			byteControl_f.MinimumSize = new Size(20, 20);
			byteControl_f.MinWert = (byte)0;
			byteControl_f.Name = "byteControl_f";
			byteControl_f.ReadOnly = false;
			byteControl_f.ShowDisableForMask = false;
			byteControl_f.ShowInvalid = false;
			byteControl_f.Size = new Size(56, 20);
			byteControl_f.StartWithOne = false;
			byteControl_f.TabIndex = 13;
			byteControl_f.TextBackColor = Color.White;
			byteControl_f.Valid = false;
			byteControl_f.ValidEnable = false;
			byteControl_f.Wert = (byte)0;
			// 
			// labelControl6
			// 
			labelControl6.BackColor = SystemColors.Control;
			labelControl6.Location = new Point(0, 210);
			labelControl6.Name = "labelControl6";
			labelControl6.SaveBackColor = SystemColors.Control;
			labelControl6.SaveEnabled = true;
			labelControl6.Size = new Size(60, 13);
			labelControl6.TabIndex = 12;
			labelControl6.Text = "Freecolour";
			labelControl6.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// byteControl_a
			// 
			byteControl_a.BackColor = Color.Transparent;
			byteControl_a.ChangeByOption = ByteControl.TypeChangeByOption.nothing;
			byteControl_a.ClearTextBackColor = Color.DarkGray;
			byteControl_a.DefaultWert = (byte)0;
			byteControl_a.IgnoreInvalidValues = false;
			byteControl_a.InputFilter = TypByteFormatInputFilter.DecimalHexBinary;
			byteControl_a.InputMask = true;
			byteControl_a.InputMaskEnable = true;
			byteControl_a.InputMode = TypByteFormatInputMode.Decimal;
			byteControl_a.InvalidTextBackColor = Color.LightBlue;
			byteControl_a.Location = new Point(0, 184);
			byteControl_a.MaxWert = (byte)255;
			byteControl_a.MinimumSize = new Size(20, 20);
			byteControl_a.MinWert = (byte)0;
			byteControl_a.Name = "byteControl_a";
			byteControl_a.ReadOnly = false;
			byteControl_a.ShowDisableForMask = false;
			byteControl_a.ShowInvalid = false;
			byteControl_a.Size = new Size(56, 20);
			byteControl_a.StartWithOne = false;
			byteControl_a.TabIndex = 11;
			byteControl_a.TextBackColor = Color.White;
			byteControl_a.Valid = false;
			byteControl_a.ValidEnable = false;
			byteControl_a.Wert = (byte)0;
			// 
			// labelControl5
			// 
			labelControl5.BackColor = SystemColors.Control;
			labelControl5.Location = new Point(0, 168);
			labelControl5.Name = "labelControl5";
			labelControl5.SaveBackColor = SystemColors.Control;
			labelControl5.SaveEnabled = true;
			labelControl5.Size = new Size(56, 13);
			labelControl5.TabIndex = 10;
			labelControl5.Text = "Amber";
			labelControl5.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// byteControl_w
			// 
			byteControl_w.BackColor = Color.Transparent;
			byteControl_w.ChangeByOption = ByteControl.TypeChangeByOption.nothing;
			byteControl_w.ClearTextBackColor = Color.DarkGray;
			byteControl_w.DefaultWert = (byte)0;
			byteControl_w.IgnoreInvalidValues = false;
			byteControl_w.InputFilter = TypByteFormatInputFilter.DecimalHexBinary;
			byteControl_w.InputMask = true;
			byteControl_w.InputMaskEnable = true;
			byteControl_w.InputMode = TypByteFormatInputMode.Decimal;
			byteControl_w.InvalidTextBackColor = Color.LightBlue;
			byteControl_w.Location = new Point(0, 142);
			byteControl_w.MaxWert = (byte)255;
			byteControl_w.MinimumSize = new Size(20, 20);
			byteControl_w.MinWert = (byte)0;
			byteControl_w.Name = "byteControl_w";
			byteControl_w.ReadOnly = false;
			byteControl_w.ShowDisableForMask = false;
			byteControl_w.ShowInvalid = false;
			byteControl_w.Size = new Size(56, 20);
			byteControl_w.StartWithOne = false;
			byteControl_w.TabIndex = 9;
			byteControl_w.TextBackColor = Color.White;
			byteControl_w.Valid = false;
			byteControl_w.ValidEnable = false;
			byteControl_w.Wert = (byte)0;
			// 
			// labelControl4
			// 
			labelControl4.BackColor = SystemColors.Control;
			labelControl4.Location = new Point(0, 126);
			labelControl4.Name = "labelControl4";
			labelControl4.SaveBackColor = SystemColors.Control;
			labelControl4.SaveEnabled = true;
			labelControl4.Size = new Size(56, 13);
			labelControl4.TabIndex = 8;
			labelControl4.Text = "White";
			labelControl4.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// byteControl_b
			// 
			byteControl_b.BackColor = Color.Transparent;
			byteControl_b.ChangeByOption = ByteControl.TypeChangeByOption.nothing;
			byteControl_b.ClearTextBackColor = Color.DarkGray;
			byteControl_b.DefaultWert = (byte)0;
			byteControl_b.IgnoreInvalidValues = false;
			byteControl_b.InputFilter = TypByteFormatInputFilter.DecimalHexBinary;
			byteControl_b.InputMask = true;
			byteControl_b.InputMaskEnable = true;
			byteControl_b.InputMode = TypByteFormatInputMode.Decimal;
			byteControl_b.InvalidTextBackColor = Color.LightBlue;
			byteControl_b.Location = new Point(0, 100);
			byteControl_b.MaxWert = (byte)255;
			byteControl_b.MinimumSize = new Size(20, 20);
			byteControl_b.MinWert = (byte)0;
			byteControl_b.Name = "byteControl_b";
			byteControl_b.ReadOnly = false;
			byteControl_b.ShowDisableForMask = false;
			byteControl_b.ShowInvalid = false;
			byteControl_b.Size = new Size(56, 20);
			byteControl_b.StartWithOne = false;
			byteControl_b.TabIndex = 7;
			byteControl_b.TextBackColor = Color.White;
			byteControl_b.Valid = false;
			byteControl_b.ValidEnable = false;
			byteControl_b.Wert = (byte)0;
			// 
			// labelControl3
			// 
			labelControl3.BackColor = SystemColors.Control;
			labelControl3.Location = new Point(0, 84);
			labelControl3.Name = "labelControl3";
			labelControl3.SaveBackColor = SystemColors.Control;
			labelControl3.SaveEnabled = true;
			labelControl3.Size = new Size(56, 13);
			labelControl3.TabIndex = 6;
			labelControl3.Text = "Blue";
			labelControl3.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// byteControl_g
			// 
			byteControl_g.BackColor = Color.Transparent;
			byteControl_g.ChangeByOption = ByteControl.TypeChangeByOption.nothing;
			byteControl_g.ClearTextBackColor = Color.DarkGray;
			byteControl_g.DefaultWert = (byte)0;
			byteControl_g.IgnoreInvalidValues = false;
			byteControl_g.InputFilter = TypByteFormatInputFilter.DecimalHexBinary;
			byteControl_g.InputMask = true;
			byteControl_g.InputMaskEnable = true;
			byteControl_g.InputMode = TypByteFormatInputMode.Decimal;
			byteControl_g.InvalidTextBackColor = Color.LightBlue;
			byteControl_g.Location = new Point(0, 58);
			byteControl_g.MaxWert = (byte)255;
			byteControl_g.MinimumSize = new Size(20, 20);
			byteControl_g.MinWert = (byte)0;
			byteControl_g.Name = "byteControl_g";
			byteControl_g.ReadOnly = false;
			byteControl_g.ShowDisableForMask = false;
			byteControl_g.ShowInvalid = false;
			byteControl_g.Size = new Size(56, 20);
			byteControl_g.StartWithOne = false;
			byteControl_g.TabIndex = 5;
			byteControl_g.TextBackColor = Color.White;
			byteControl_g.Valid = false;
			byteControl_g.ValidEnable = false;
			byteControl_g.Wert = (byte)0;
			// 
			// labelControl2
			// 
			labelControl2.BackColor = SystemColors.Control;
			labelControl2.Location = new Point(0, 42);
			labelControl2.Name = "labelControl2";
			labelControl2.SaveBackColor = SystemColors.Control;
			labelControl2.SaveEnabled = true;
			labelControl2.Size = new Size(56, 13);
			labelControl2.TabIndex = 4;
			labelControl2.Text = "Green";
			labelControl2.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// byteControl_r
			// 
			byteControl_r.BackColor = Color.Transparent;
			byteControl_r.ChangeByOption = ByteControl.TypeChangeByOption.nothing;
			byteControl_r.ClearTextBackColor = Color.DarkGray;
			byteControl_r.DefaultWert = (byte)0;
			byteControl_r.IgnoreInvalidValues = false;
			byteControl_r.InputFilter = TypByteFormatInputFilter.DecimalHexBinary;
			byteControl_r.InputMask = true;
			byteControl_r.InputMaskEnable = true;
			byteControl_r.InputMode = TypByteFormatInputMode.Decimal;
			byteControl_r.InvalidTextBackColor = Color.LightBlue;
			byteControl_r.Location = new Point(0, 16);
			byteControl_r.MaxWert = (byte)255;
			byteControl_r.MinimumSize = new Size(20, 20);
			byteControl_r.MinWert = (byte)0;
			byteControl_r.Name = "byteControl_r";
			byteControl_r.ReadOnly = false;
			byteControl_r.ShowDisableForMask = false;
			byteControl_r.ShowInvalid = false;
			byteControl_r.Size = new Size(56, 20);
			byteControl_r.StartWithOne = false;
			byteControl_r.TabIndex = 3;
			byteControl_r.TextBackColor = Color.White;
			byteControl_r.Valid = false;
			byteControl_r.ValidEnable = false;
			byteControl_r.Wert = (byte)0;
			// 
			// labelControl1
			// 
			labelControl1.BackColor = SystemColors.Control;
			labelControl1.Location = new Point(0, 0);
			labelControl1.Name = "labelControl1";
			labelControl1.SaveBackColor = SystemColors.Control;
			labelControl1.SaveEnabled = true;
			labelControl1.Size = new Size(56, 13);
			labelControl1.TabIndex = 2;
			labelControl1.Text = "Red";
			labelControl1.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// ColorRgbwafControl
			// 
			AutoScaleMode = AutoScaleMode.None;
			Controls.Add(byteControl_f);
			Controls.Add(labelControl6);
			Controls.Add(byteControl_a);
			Controls.Add(labelControl5);
			Controls.Add(byteControl_w);
			Controls.Add(labelControl4);
			Controls.Add(byteControl_b);
			Controls.Add(labelControl3);
			Controls.Add(byteControl_g);
			Controls.Add(labelControl2);
			Controls.Add(byteControl_r);
			Controls.Add(labelControl1);
			Name = "ColorRgbwafControl";
			Size = new Size(56, 253);
			ResumeLayout(false);
		}
		#endregion windows
	}
}
