using System;
using System.Windows.Forms;

namespace Common.Controls
{
	/// <summary>
	/// RadioButton whose *Save setters may be called from any thread; like CheckBoxField they
	/// marshal the change to the control's own thread.
	/// </summary>
	public class RadioButton : System.Windows.Forms.RadioButton
	{
		public bool CheckedSave
		{
			get { return this.Checked; }
			set
			{
				if (InvokeRequired)
				{
					this.Invoke(new Action<bool>(v => this.Checked = v), value);
					return;
				}
				this.Checked = value;
			}
		}

		public bool EnabledSave
		{
			get { return this.Enabled; }
			set
			{
				if (InvokeRequired)
				{
					this.Invoke(new Action<bool>(v => this.Enabled = v), value);
					return;
				}
				this.Enabled = value;
			}
		}
	}
}
