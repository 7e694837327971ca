/*
 * Keeps a most-recently-used list of texts as the drop-down items of a ToolStripDropDownButton,
 * with the newest at index 0. When flagUpload is set, the constructor adds a fixed "Uploads" entry
 * first, and every later text is inserted above it, so that entry stays at the bottom. AddText
 * removes earlier copies of the same text, trims the list to maxItemCount and inserts the new item
 * on top. Item clicks are routed to one of the two delegates. WriteXml and ReadXml save and reload
 * the texts through AddText.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace Common
{
    public class MenuUtilLastRecentIcon
    {
        /// <summary>
        /// Receives the clicked item's text, or null for the upload entry.
        /// </summary>
        public delegate void ItemClickEventHandler(string parText);

        private ToolStripDropDownButton toolStripButton = null;
        private ItemClickEventHandler dlgItemClick = null;
        private ItemClickEventHandler dlgItemUploadClick = null;
        /// <summary>
        /// Upper bound on the number of drop-down items, counting the upload entry when there is
        /// one.
        /// </summary>
        private int maxItemCount = 15;
        private bool flagUpload = false;
        private string uploadText = "Uploads";


        public MenuUtilLastRecentIcon(ToolStripDropDownButton parToolStripButton,
                                      ItemClickEventHandler parDlgItemClick,
                                      int parMaxItemCount, bool parFlagUpload, ItemClickEventHandler parDlgItemUploadClick)
        {
            toolStripButton = parToolStripButton;
            dlgItemClick = parDlgItemClick;
            maxItemCount = parMaxItemCount;

            flagUpload = parFlagUpload;
            dlgItemUploadClick = parDlgItemUploadClick;

            if (flagUpload)
            {
                // Added before any other text, so later inserts at index 0 push it to the last
                // position.
                AddText(uploadText);
            }
        }
        /// <summary>
        /// Null or empty text is ignored, as is a call made when there is no button.
        /// </summary>
        public void AddText(string parText)
        {
            if (toolStripButton != null)
            {
                if (parText != null && parText != String.Empty)
                {
                    // Removes an existing item with the same text, so re-adding a text moves it to
                    // the top instead of duplicating it.
                    RemoveItem(parText);

                    if (toolStripButton.DropDownItems.Count >= maxItemCount)
                    {
                        if (!flagUpload)
                        {
                            toolStripButton.DropDownItems.RemoveAt(toolStripButton.DropDownItems.Count - 1);
                        }
                        else
                        {
                            // Drops the oldest real entry, which sits just above the upload entry.
                            // With maxItemCount 3 and items [B, A, Uploads], index 1 (A) is
                            // removed, and inserting C gives [C, B, Uploads].
                            toolStripButton.DropDownItems.RemoveAt(toolStripButton.DropDownItems.Count - 2);
                        }
                    }

                    ToolStripMenuItem item = new ToolStripMenuItem();

                    item.Name = MakeNewItemName();
                    item.Size = new Size(152, 22);
                    item.Text = parText;
                    item.Click += DlgItem_Click;

                    toolStripButton.DropDownItems.Insert(0, item);
                }
            }
        }

        /// <summary>
        /// Returns the top item's text. With the upload entry present, at least two items are
        /// required, because a lone item would be "Uploads" itself.
        /// </summary>
        public string GetLastResentFile()
        {
            if (toolStripButton.DropDownItems.Count > (flagUpload ? 1 : 0))
            {
                return toolStripButton.DropDownItems[0].Text;
            }
            return null;
        }

        /// <summary>
        /// Does nothing unless dlgItemClick is set, even for the upload entry. If the upload entry
        /// is clicked while dlgItemUploadClick is null, neither delegate is called.
        /// </summary>
        private void DlgItem_Click(object sender, EventArgs e)
        {
            if (dlgItemClick != null)
            {
                ToolStripMenuItem item = sender as ToolStripMenuItem;
                if (item != null)
                {
                    if (flagUpload && item.Text == uploadText)
                    {
                        if (dlgItemUploadClick != null)
                        {
                            dlgItemUploadClick(null);
                            return;
                        }
                    }
                    else if (dlgItemClick != null)
                    {
                        dlgItemClick(item.Text);
                        return;
                    }
                }
            }
        }
        private void RemoveItem(string parText)
        {
            if (toolStripButton != null)
            {
                for (int i = 0; i < toolStripButton.DropDownItems.Count; i++)
                {
                    if (toolStripButton.DropDownItems[i].Text == parText)
                    {
                        toolStripButton.DropDownItems.RemoveAt(i);
                    }
                }
            }
        }
        /// <summary>
        /// Returns true when any drop-down item's text equals parText.
        /// </summary>
        private bool ExistItem(string parText)
        {
            if (toolStripButton != null)
            {
                for (int i = 0; i < toolStripButton.DropDownItems.Count; i++)
                {
                    if (toolStripButton.DropDownItems[i].Text == parText)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Returns the first name of the form "Item_" plus a number, counting up from 0, that no
        /// current item uses. For example, with Item_0 and Item_1 taken, it returns Item_2. Without
        /// a button it returns "noName".
        /// </summary>
        private string MakeNewItemName()
        {
            int i = 0;
            string testName = "noName";
            if (toolStripButton != null)
            {
                bool nameExist = true;
                while (nameExist)
                {
                    nameExist = false;
                    testName = "Item_" + i.ToString();
                    for (int j = 0; j < toolStripButton.DropDownItems.Count; j++)
                    {
                        if (toolStripButton.DropDownItems[j].Name == testName)
                        {
                            nameExist = true;
                            break;
                        }
                    }
                    if (!nameExist)
                    {
                        break;
                    }
                    i++;
                }
            }
            return testName;
        }



        /// <summary>
        /// Writes items from the last index down to 0, so the oldest comes first. When ReadXml
        /// re-adds them in that order, each one goes to the top, and the item written last (index
        /// 0) ends up on top again.
        /// </summary>
        public void WriteXml(XmlWriter parXml)
        {
            for (int i = toolStripButton.DropDownItems.Count - 1; i >= 0; i--)
            {
                parXml.Xml.WriteStartElement("RecentFile");
                parXml.Xml.WriteAttributeString("FileName", toolStripButton.DropDownItems[i].Text);
                parXml.Xml.WriteEndElement();
            }
        }
        /// <summary>
        /// Starts at the enclosing element and adds each RecentFile element's FileName attribute
        /// through AddText. Reading stops at the end of input or at an end element not named
        /// RecentFile, meaning the enclosing element has closed. An empty enclosing element reads
        /// nothing.
        /// </summary>
        public void ReadXml(XmlReader parXml)
        {
            bool loop = false;
            loop = parXml.Xml.IsEmptyElement;

            while (!loop)
            {
                loop = !parXml.Xml.Read();
                if (!loop)
                {
                    try
                    {
                        switch (parXml.Xml.NodeType)
                        {
                            case XmlNodeType.Element:
                                if (parXml.Xml.Name == "RecentFile")
                                {
                                    string file = string.Empty;
                                    // Only adds the file when the attribute read reports success.
                                    if (parXml.Xml.ReadAttrString("FileName", ref file))
                                    {
                                        AddText(file);
                                    }
                                }
                                break;
                            case XmlNodeType.EndElement:
                                if (parXml.Xml.Name != "RecentFile")
                                {
                                    loop = true;
                                }
                                break;
                        }
                    }
                    catch
                    {
                    }
                }
            }
        }
    }
}
