namespace DaliCommunication.Controls
{
    partial class MemoryBankControl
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.listView_DataItem = new System.Windows.Forms.ListView();
            this.SuspendLayout();
            // 
            // listView_DataItem
            // 
            this.listView_DataItem.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listView_DataItem.FullRowSelect = true;
            this.listView_DataItem.HideSelection = false;
            this.listView_DataItem.Location = new System.Drawing.Point(0, 0);
            this.listView_DataItem.MultiSelect = false;
            this.listView_DataItem.Name = "listView_DataItem";
            this.listView_DataItem.Size = new System.Drawing.Size(396, 196);
            this.listView_DataItem.TabIndex = 3;
            this.listView_DataItem.UseCompatibleStateImageBehavior = false;
            this.listView_DataItem.View = System.Windows.Forms.View.Details;
            // 
            // MemoryBankControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.listView_DataItem);
            this.Name = "MemoryBankControl";
            this.Size = new System.Drawing.Size(399, 199);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView listView_DataItem;
    }
}
