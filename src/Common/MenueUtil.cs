/*
 * Builds WinForms context menus whose item labels come from resource lookups.
 */
using System;

using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace Common
{
	public class MenueUtil
	{
		public static ContextMenuStrip MakeContextMenuStrip()
		{
			return new ContextMenuStrip(new Container());
		}

		public static void AddContextMenuItem(ContextMenuStrip parContextMenuStrip, string parText, object patTag, EventHandler parEventHandler)
		{
			ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem();
			parContextMenuStrip.Items.Add(toolStripMenuItem);
			// The raw resource key becomes Name while Text holds the looked-up string, so handlers
			// can identify an item by Name or Tag whatever the displayed text.
			toolStripMenuItem.Name = parText;
			toolStripMenuItem.Size = new Size(152, 22);
			toolStripMenuItem.Text = Resource.GetString(parText);
			toolStripMenuItem.Tag = patTag;
			toolStripMenuItem.Click += new EventHandler(parEventHandler.Invoke);
		}
	}
}
