/*
 * A user control base that manages one tab page inside a tab control, both assigned from outside
 * through Page and TabCtrl. The add, remove, select and contains helpers act only when a tab
 * control is set, and swallow any exception. GetParentForm walks up the parent chain to the
 * nearest Form. Subclasses can override Terminate and GetTabText, which returns the control's Text
 * by default.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Common.Controls
{
	public class AboutPage_Base: System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.TabPage page;
		private System.Windows.Forms.TabControl tabCtrl;
		private System.ComponentModel.IContainer components=null;

		public System.Windows.Forms.TabPage Page
		{
			get{return page;}
			set{page=value;}
		}
		public System.Windows.Forms.TabControl TabCtrl
		{
			get{return tabCtrl;}
			set{tabCtrl=value;}
		}

		public AboutPage_Base()
		{
			InitializeComponent();
		}

		public virtual void Terminate(){
		}

		public virtual string GetTabText(){
			return this.Text;
		}

		protected void RemovePage()
		{
			try{
				if(tabCtrl!=null)
				{
					tabCtrl.Controls.Remove(page);
				}
			}
			catch {
			}
		}

		protected void AddPage()
		{
			try{
				// Checking Contains first keeps the page from being added twice.
				if(tabCtrl!=null && !tabCtrl.Controls.Contains(page))
				{
					tabCtrl.Controls.Add(page);
				}
			}
			catch {
			}
		}

		protected void SelectPage()
		{
			try{
				if(tabCtrl!=null && tabCtrl.Controls.Contains(page))
				{
					tabCtrl.SelectedTab=page;
				}
			}
			catch {
			}
		}

		protected bool ContainsPage()
		{
			bool Contains=false;
			
			try{
				if(tabCtrl!=null)
				{
					Contains=tabCtrl.Controls.Contains(page);
				}
			}
			catch {
			}
			return Contains;
		}

		protected Form GetParentForm()
		{
			Form Result=null;
			Control AParent=this;
			
			try{
				// Starts at this control and returns null when no ancestor is a Form.
				while(AParent!=null)
				{
					Result=AParent as Form;
					if(Result!=null)
					{
						break;
					}
					AParent=AParent.Parent;
				}
			}
			catch {
			}
			return Result;
		}

		protected override void Dispose( bool disposing )
		{
			if(disposing && components!=null){
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// AboutPage_Base
			// 
			this.AutoScaleMode=AutoScaleMode.None;
			this.BackColor=System.Drawing.Color.Transparent;
			this.Name="AboutPage_Base";
			this.ResumeLayout(false);

		}
	}
}
