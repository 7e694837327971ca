/*
 * Extends the selector to drive a WinForms drop-down button. ButtonSetMenu stores the button and
 * callback, shows the flag for the given culture, and rebuilds one menu item per enabled language.
 * Clicking an item updates the button flag and CurrentLanguage, then invokes the stored callback
 * with the chosen entry. Languages must be added before ButtonSetMenu, because the menu is built
 * from the enabled list at that moment.
 */
using System;
using System.Windows.Forms;

namespace Common
{
	public class LanguageSelectorGui : LanguageSelector
	{
		/// <summary>
		/// Set only by ButtonSetMenu; while it is null, ButtonSetFlag does nothing, including
		/// leaving CurrentLanguage unchanged.
		/// </summary>
		private ToolStripDropDownButton parentButton = null;

		public delegate void LanguageSelected(LanguageEntry parLanguageEntry);
		public LanguageSelected delegateLanguageSelected = null;

		public LanguageSelectorGui()  {} 

		private System.Drawing.Image GetFlag(LanguageEntry parEntry)
		{
			System.Drawing.Image result = null;
			try
			{
				// The bitmap is loaded once and stored back on the entry so later calls reuse it.
				// A flag object that is not an Image yields null.
				if ((parEntry.Flag == null) && (parEntry.FlagImageId != null) && (parEntry.FlagImageId.Length > 0))
				{
					parEntry.Flag = Resource.GetBitmap(parEntry.FlagImageId, "LibrarySyrovio");
				}
				result = parEntry.Flag as System.Drawing.Image;
			}
			catch {}
			return result;
		}

		private void ButtonSetFlag(string parCurrentLanguage)
		{
			try
			{
				if (parentButton != null)
				{
					foreach (System.Collections.Generic.KeyValuePair<string, LanguageEntry> le in LanguageList)
					{
						// Culture match ignores case. If no enabled language matches, neither
						// CurrentLanguage nor the button image changes.
						if (string.Compare(le.Value.Culture, parCurrentLanguage, true) == 0)
						{
							CurrentLanguage = parCurrentLanguage;
							parentButton.Image = this.GetFlag(le.Value);
							break;
						}
					}
				}
			}
			catch {}
		}

		public void ButtonSetMenu(ToolStripDropDownButton parParentButton, string parCurrentLanguage, LanguageSelected parDelegate)
		{
			try
			{
				if (parParentButton != null)
				{
					parentButton = parParentButton;
					delegateLanguageSelected = parDelegate;
					parentButton.ToolTipText = Resource.GetString("IDS_Language");
					ButtonSetFlag(parCurrentLanguage);
					// Clearing first makes repeated calls rebuild the menu instead of appending to
					// it.
					parentButton.DropDownItems.Clear();
					ToolStripMenuItem tsmiLanguageEntry = null;
					foreach (System.Collections.Generic.KeyValuePair<string, LanguageEntry> le in LanguageList)
					{
						tsmiLanguageEntry = new ToolStripMenuItem();
						tsmiLanguageEntry.Text = le.Value.Name;
						// Tag carries the entry back to LanguageEntry_Click, which ignores items
						// whose Tag is not a LanguageEntry.
						tsmiLanguageEntry.Tag = le.Value;
						tsmiLanguageEntry.ToolTipText = le.Value.Name;
						tsmiLanguageEntry.Image = this.GetFlag(le.Value);
						tsmiLanguageEntry.Click += new EventHandler(this.LanguageEntry_Click);
						parentButton.DropDownItems.Add(tsmiLanguageEntry);
					}
				}
			}
			catch {}
		}

		private void LanguageEntry_Click(object sender, EventArgs e)
		{
			try
			{
				LanguageEntry currentLanguageEntry = null;
				ToolStripMenuItem tsmiLanguageEntry = sender as ToolStripMenuItem;
				if (tsmiLanguageEntry != null)
				{
					currentLanguageEntry = tsmiLanguageEntry.Tag as LanguageEntry;
					if (currentLanguageEntry != null)
					{
						// The flag and CurrentLanguage are updated before the callback runs, so
						// the callback already sees the new culture.
						ButtonSetFlag(currentLanguageEntry.Culture);
						if (delegateLanguageSelected != null)
						{
							delegateLanguageSelected(currentLanguageEntry);
						}
					}
				}
			}
			catch {}
		}
	}
}
