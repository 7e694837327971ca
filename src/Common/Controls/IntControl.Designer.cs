using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Common.Controls
{
    partial class IntControl
    {
        private delegate void TypeDlgUpdate();
        private delegate void TypeDlgVisible(bool flag);
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.text = new System.Windows.Forms.TextBox();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItemDecimal = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemHex = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeperator = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemMask = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // text
            // 
            this.text.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.text.BackColor = System.Drawing.Color.White;
            this.text.ContextMenuStrip = this.contextMenuStrip;
            this.text.Location = new System.Drawing.Point(0, 0);
            this.text.Name = "text";
            this.text.Size = new System.Drawing.Size(76, 20);
            this.text.TabIndex = 1;
            this.text.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.text.MouseDown += new System.Windows.Forms.MouseEventHandler(this.text_MouseDown);
            this.text.Leave += new System.EventHandler(this.text_Leave);
            this.text.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.text_KeyPress);
            this.text.KeyDown += new System.Windows.Forms.KeyEventHandler(this.text_KeyDown);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemDecimal,
            this.menuItemHex,
            this.toolStripSeperator,
            this.menuItemMask});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(122, 76);
            // 
            // menuItemDecimal
            // 
            this.menuItemDecimal.CheckOnClick = true;
            this.menuItemDecimal.Name = "menuItemDecimal";
            this.menuItemDecimal.Size = new System.Drawing.Size(121, 22);
            this.menuItemDecimal.Text = "Decimal";
            this.menuItemDecimal.Click += new System.EventHandler(this.MenuItemDecimal_Click);
            // 
            // menuItemHex
            // 
            this.menuItemHex.CheckOnClick = true;
            this.menuItemHex.Name = "menuItemHex";
            this.menuItemHex.Size = new System.Drawing.Size(121, 22);
            this.menuItemHex.Text = "Hex";
            this.menuItemHex.Click += new System.EventHandler(this.MenuItemHex_Click);
            // 
            // toolStripSeperator
            // 
            this.toolStripSeperator.Name = "toolStripSeperator";
            this.toolStripSeperator.Size = new System.Drawing.Size(118, 6);
            // 
            // menuItemMask
            // 
            this.menuItemMask.CheckOnClick = true;
            this.menuItemMask.Name = "menuItemMask";
            this.menuItemMask.Size = new System.Drawing.Size(121, 22);
            this.menuItemMask.Text = "MASK";
            this.menuItemMask.Click += new System.EventHandler(this.MenuItemMask_Click);
            // 
            // IntControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.text);
            this.MaximumSize = new System.Drawing.Size(150, 20);
            this.MinimumSize = new System.Drawing.Size(20, 20);
            this.Name = "IntControl";
            this.Size = new System.Drawing.Size(76, 20);
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private TextBox text;
        private ContextMenuStrip contextMenuStrip;
        private ToolStripMenuItem menuItemDecimal;
        private ToolStripMenuItem menuItemHex;
        private ToolStripSeparator toolStripSeperator;
        private ToolStripMenuItem menuItemMask;
    }
}
