namespace Temp
{
	partial class ConsoleSyrovioCommandControl
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.Name = "ConsoleSyrovioCommandControl";
			this.Size = new System.Drawing.Size(415, 308);
			this.ResumeLayout(false);
		}
	}
}
