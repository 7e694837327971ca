namespace DaliApplication.Forms
{
  partial class AddGearToMixForm
  {
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.Button btn_Ok;
    private System.Windows.Forms.ListView listView;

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
      this.btn_Ok = new System.Windows.Forms.Button();
      this.listView = new System.Windows.Forms.ListView();
      this.SuspendLayout();
      //
      // btn_Ok
      //
      this.btn_Ok.Location = new System.Drawing.Point(108, 295);
      this.btn_Ok.Name = "btn_Ok";
      this.btn_Ok.Size = new System.Drawing.Size(82, 35);
      this.btn_Ok.TabIndex = 1;
      this.btn_Ok.Text = "Ok";
      this.btn_Ok.UseVisualStyleBackColor = true;
      this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
      //
      // listView
      //
      this.listView.BackColor = System.Drawing.Color.WhiteSmoke;
      this.listView.CheckBoxes = true;
      this.listView.FullRowSelect = true;
      this.listView.Location = new System.Drawing.Point(12, 12);
      this.listView.MultiSelect = false;
      this.listView.Name = "listView";
      this.listView.Size = new System.Drawing.Size(264, 265);
      this.listView.TabIndex = 2;
      this.listView.UseCompatibleStateImageBehavior = false;
      this.listView.View = System.Windows.Forms.View.Details;
      //
      // AddGearToMixForm
      //
      this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.ClientSize = new System.Drawing.Size(288, 342);
      this.ControlBox = false;
      this.Controls.Add(this.listView);
      this.Controls.Add(this.btn_Ok);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "AddGearToMixForm";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Add Gear to mix light";
      this.Load += new System.EventHandler(this.AddGearToMixForm_Load);
      this.Shown += new System.EventHandler(this.AddGearToMixForm_Shown);
      this.ResumeLayout(false);
    }
  }
}
