/*
 * Models a zone as a data-item element. InitClass builds one shared descriptor list, and the
 * constructor binds each valid-value field to its descriptor and registers it in dataItems, so the
 * generic editing, filtering and cloning code can reach it by name. The child elements are view
 * boxes placed on an integer grid and lines joining them; the grid methods keep at most one box
 * per cell by pushing occupants down their column, and they can compact a column again. Extent
 * queries prefer the background picture's size, which is read once and cached. The check and
 * generation part validates the swarm setting and emits initial variables for zones that hold a
 * case.
 */
using System;
using System.Drawing;
using System.IO;
using Common;
using DaliApplication;

namespace ViewBoxes
{
    /// <summary>
    /// A zone: holds the view boxes (devices placed on a grid), the lines between boxes and the
    /// zone's cases (dividing walls). Carries its background picture, the swarm settings and, for
    /// a zone copied from a template, the template's data.
    /// </summary>
    public class ViewBoxRegion : ElementDataItems
    {
        /// <summary>
        /// Built once by InitClass and shared by all instances. The constructor calls InitClass
        /// itself while this is still null, so every GetDataItemByName lookup below finds its
        /// descriptor.
        /// </summary>
        private static DataItemDiscriptorList dataItemList = null;

        public ValidString comment;
        public ValidString pictureFileName;
        public ValidDouble backImageZoom;
        public ValidBool swarmMode;
        public ValidDouble swarmLevel;
        public ValidString templateTitle;
        public ValidString templateGuid;
        public ValidString templateComment;
        public ValidString templateVersion;
        public ValidUInt16 templateIndex;
        /// <summary>
        /// These are plain strings, not data items: they are not in the descriptor list, so of the
        /// code shown only MakeClone carries them over.
        /// </summary>
        public string templateDescriptionHtml = string.Empty;
        public string templatePictureBase64 = string.Empty;

        /// <summary>
        /// Cache for GetPictureSize, where Size.Empty means not read yet. It stays empty when the
        /// file is missing or unreadable, so such a file is tried again on every call.
        /// </summary>
        private Size storedPictureSize = Size.Empty;

        public static void InitClass()
        {
            if (dataItemList == null)
            {
                DataItemDiscriptor discriptor;
                dataItemList = new DataItemDiscriptorList();
                dataItemList.list.Add(new DataItemDiscriptor("guid", 150));
                dataItemList.list.Add(new DataItemDiscriptor("toString", 150));
                // The descriptors that get an editor pass false as the last argument; the template
                // descriptors below pass true and get no editor.
                discriptor = new DataItemDiscriptor("titel", "IDS_Title", TxtId.IDS_C_Default, false);
                discriptor.DataItemEditor = new DataItemEditor_String();
                dataItemList.list.Add(discriptor);
                discriptor = new DataItemDiscriptor("comment", TxtId.IDS_P_Comment, TxtId.IDS_C_Default, false);
                discriptor.DataItemEditor = new DataItemEditor_String();
                dataItemList.list.Add(discriptor);
                discriptor = new DataItemDiscriptor(ConstDI.PictureFileName, TxtId.IDS_P_PictureFileName, TxtId.IDS_C_Default, false);
                discriptor.DataItemEditor = new DataItemEditor_String();
                dataItemList.list.Add(discriptor);
                // The zoom is stored as a double but is given the string editor, as is the swarm
                // level.
                discriptor = new DataItemDiscriptor(ConstDI.BackImageZoom, TxtId.IDS_P_BackImageZoom, TxtId.IDS_C_Default, false);
                discriptor.DataItemEditor = new DataItemEditor_String();
                dataItemList.list.Add(discriptor);
                discriptor = new DataItemDiscriptor(ConstDI.SwarmMode, TxtId.IDS_P_SwarmMode, TxtId.IDS_C_Swarm, false);
                discriptor.DataItemEditor = new DataItemEditor_Bool();
                dataItemList.list.Add(discriptor);
                discriptor = new DataItemDiscriptor(ConstDI.SwarmLevel, TxtId.IDS_P_SwarmLevel, TxtId.IDS_C_Swarm, false);
                discriptor.DataItemEditor = new DataItemEditor_String();
                dataItemList.list.Add(discriptor);
                dataItemList.list.Add(new DataItemDiscriptor(ConstDI.TemplateTitle, TxtId.IDS_P_TemplateTitle, TxtId.IDS_C_Template, true));
                dataItemList.list.Add(new DataItemDiscriptor(ConstDI.TemplateGuid, TxtId.IDS_P_TemplateGuid, TxtId.IDS_C_Template, true));
                dataItemList.list.Add(new DataItemDiscriptor(ConstDI.TemplateComment, TxtId.IDS_P_TemplateComment, TxtId.IDS_C_Template, true));
                dataItemList.list.Add(new DataItemDiscriptor(ConstDI.TemplateVersion, TxtId.IDS_P_TemplateVersion, TxtId.IDS_C_Template, true));
                dataItemList.list.Add(new DataItemDiscriptor(ConstDI.TemplateIndex, TxtId.IDS_P_Index, TxtId.IDS_C_Template, true));
            }
        }

        public ViewBoxRegion()
        {
            if (dataItemList == null)
            {
                InitClass();
            }
            xmlName = "ViewBoxRegion";
            name = "ViewBoxRegion";
            generateToStringMessageWithCountChange = true;

            // Each field is bound to its descriptor by name and added to dataItems, which is how
            // the inherited reading and editing code reaches it.
            guid = new ValidString(dataItemList.GetDataItemByName("guid"), this);
            dataItems.Add(guid);
            titel = new ValidString(dataItemList.GetDataItemByName("titel"), this);
            dataItems.Add(titel);
            comment = new ValidString(dataItemList.GetDataItemByName("comment"), this);
            dataItems.Add(comment);
            pictureFileName = new ValidString(dataItemList.GetDataItemByName(ConstDI.PictureFileName), this);
            dataItems.Add(pictureFileName);
            backImageZoom = new ValidDouble(dataItemList.GetDataItemByName(ConstDI.BackImageZoom), this);
            // A new zone starts with zoom 1.0, swarm off and swarm level 10.0. The other fields
            // get no default here.
            backImageZoom.ValidWert = 1.0;
            dataItems.Add(backImageZoom);
            swarmMode = new ValidBool(dataItemList.GetDataItemByName(ConstDI.SwarmMode), this);
            swarmMode.ValidWert = false;
            dataItems.Add(swarmMode);
            swarmLevel = new ValidDouble(dataItemList.GetDataItemByName(ConstDI.SwarmLevel), this);
            swarmLevel.ValidWert = 10.0;
            dataItems.Add(swarmLevel);
            templateTitle = new ValidString(dataItemList.GetDataItemByName(ConstDI.TemplateTitle), this);
            dataItems.Add(templateTitle);
            templateGuid = new ValidString(dataItemList.GetDataItemByName(ConstDI.TemplateGuid), this);
            dataItems.Add(templateGuid);
            templateComment = new ValidString(dataItemList.GetDataItemByName(ConstDI.TemplateComment), this);
            dataItems.Add(templateComment);
            templateVersion = new ValidString(dataItemList.GetDataItemByName(ConstDI.TemplateVersion), this);
            dataItems.Add(templateVersion);
            templateIndex = new ValidUInt16(dataItemList.GetDataItemByName(ConstDI.TemplateIndex), this);
            dataItems.Add(templateIndex);
        }

        public override string TitelBase
        {
            get { return Resource.GetString("IDS_Zone"); }
        }

        public override string ToString()
        {
            // An untitled zone shows as "???" rather than as an empty string.
            return titel.Valid ? titel.Text : "???";
        }

        /// <summary>
        /// The container holding the zone; a template zone's container is that of the template
        /// project.
        /// </summary>
        public ViewBoxRegionContainer ViewBoxRegionContainer
        {
            // Looked up on every access. The as cast gives null when the element found is not a
            // ViewBoxRegionContainer.
            get { return UserGetElementByXmlName("ViewBoxRegionContainer") as ViewBoxRegionContainer; }
        }

        /// <summary>
        /// Major version of the project holding this zone, empty when it has none.
        /// </summary>
        public string TemplateVersionString
        {
            get
            {
                ViewBoxRegionContainer regionContainer = ViewBoxRegionContainer;
                // Walks up from the container to the application. A missing container, a missing
                // application or an invalid major version all yield the empty string.
                AppApplication application = regionContainer?.UserGetElementByXmlName("AppApplication") as AppApplication;
                if (application != null && application.templateVersionMajor != null && application.templateVersionMajor.Valid)
                {
                    return application.templateVersionMajor.Wert.ToString();
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// A zone with a case (dividing wall, load shed) is separated.
        /// </summary>
        public bool ContainsZoneSeperator
        {
            // Decided by AppAction_Case from the zone's content on each call; the result is not
            // stored.
            get { return AppAction_Case.ExistActionCaseInElement(this); }
        }

        public bool ContainsZoneSwarmFunction
        {
            // A swarm mode that is unset counts as off, the same as one set to false.
            get { return swarmMode.Valid && swarmMode.Wert; }
        }

        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            // The zone adds its own descriptors only when deep is between 1 and deepMax, but the
            // base call always runs.
            if (deep <= deepMax && deep > 0)
            {
                if (onlyDefault)
                {
                    list.AddItem(dataItemList.GetDataItemByName("titel"));
                    list.AddItem(dataItemList.GetDataItemByName("comment"));
                    list.AddItem(dataItemList.GetDataItemByName(ConstDI.SwarmMode));
                    list.AddItem(dataItemList.GetDataItemByName(ConstDI.SwarmLevel));
                    // The template entries are shown by default only for a zone made from a
                    // template, which is recognised by a valid template guid.
                    if (templateGuid.Valid)
                    {
                        list.AddItem(dataItemList.GetDataItemByName(ConstDI.TemplateTitle));
                        list.AddItem(dataItemList.GetDataItemByName(ConstDI.TemplateComment));
                        list.AddItem(dataItemList.GetDataItemByName(ConstDI.TemplateVersion));
                    }
                }
                else
                {
                    // Outside the default view every descriptor is added, including guid,
                    // toString, the picture file and the zoom.
                    list.AddList(dataItemList);
                }
            }
            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }

        public override bool SetDataItem(string name, DataItemDiscriptor discriptor, ref string valueString, ref string parError)
        {
            // With a container, the container's AutoTitel decides the final title. valueString is
            // then replaced by the title actually stored, ApplicationChanged is called, and true
            // is returned, which skips the base setter. Without a container, the base setter
            // handles the title.
            if (name == "titel")
            {
                ViewBoxRegionContainer regionContainer = ViewBoxRegionContainer;
                if (regionContainer != null)
                {
                    regionContainer.AutoTitel(this, valueString, Element.TitleSeperator.Blank, false, null);
                    valueString = titel.Text;
                    regionContainer.ApplicationChanged();
                    return true;
                }
            }
            return base.SetDataItem(name, discriptor, ref valueString, ref parError);
        }

        /// <summary>
        /// Boxes are read inline; cases and devices come back through their links.
        /// </summary>
        public override Element GetContainerElement(string xmlName, bool autoTitel, bool makeGuid)
        {
            // Only ViewBox children are created here; any other xml name returns null.
            if (xmlName == "ViewBox")
            {
                return new ViewBox();
            }
            return null;
        }

        public override TypeMessageFilter GetDefaultAddMessageFilter(Element parElement)
        {
            return TypeMessageFilter.OnlyChangeMessageFilterPositiv;
        }

        public override StringContainer GetDefaultAddChangeMessageFilterList(Element parElement)
        {
            // These are the item names used together with the positive filter returned by
            // GetDefaultAddMessageFilter.
            return new StringContainer() { "toString", "titel" };
        }

        /// <summary>
        /// Copies the zone's own settings; boxes and cases are copied by the caller.
        /// </summary>
        public override Element MakeClone(string parCopyExtension, Element parSystem)
        {
            ViewBoxRegion clone = new ViewBoxRegion();
            // The clone always gets a fresh guid. A null parCopyExtension keeps the title as it
            // is; otherwise StringUtil.MakeCopyString combines the title with the extension.
            clone.guid.ValidText = Guid.NewGuid().ToString();
            clone.titel.ValidText = parCopyExtension != null ? StringUtil.MakeCopyString(titel.Text, parCopyExtension) : titel.Text;
            clone.comment.SetValidString = comment;
            clone.pictureFileName.SetValidString = pictureFileName;
            clone.backImageZoom.SetValidDouble = backImageZoom;
            clone.swarmMode.SetValidBool = swarmMode;
            clone.swarmLevel.SetValidDouble = swarmLevel;
            // templateIndex is not copied, so it keeps the value of the new instance.
            clone.templateTitle.SetValidString = templateTitle;
            clone.templateGuid.SetValidString = templateGuid;
            clone.templateComment.SetValidString = templateComment;
            clone.templateVersion.SetValidString = templateVersion;
            clone.templateDescriptionHtml = templateDescriptionHtml;
            clone.templatePictureBase64 = templatePictureBase64;
            return clone;
        }

        #region view boxes
        public ViewBox GetViewBoxOfElement(Element parElement)
        {
            // Linear scan over all children. It returns the first box that contains the element,
            // so if several boxes do, the lowest index wins.
            for (int i = 0; i < Count; i++)
            {
                ViewBox viewBox = GetElement(i) as ViewBox;
                if (viewBox != null && viewBox.Contains(parElement))
                {
                    return viewBox;
                }
            }
            return null;
        }

        public bool AnyViewBoxContainsElement(Element parElement)
        {
            return GetViewBoxOfElement(parElement) != null;
        }

        public ViewBoxLine GetLineBetween(ViewBox parBox1, ViewBox parBox2)
        {
            for (int i = 0; i < Count; i++)
            {
                ViewBoxLine line = GetElement(i) as ViewBoxLine;
                // A line matches when it connects to both boxes, in either order. Passing the same
                // box twice matches any line that touches it.
                if (line != null && line.ConnectToViewBox(parBox1) && line.ConnectToViewBox(parBox2))
                {
                    return line;
                }
            }
            return null;
        }

        private ViewBox GetViewBoxAt(uint parX, uint parY, ViewBox parExclude)
        {
            for (int i = 0; i < Count; i++)
            {
                ViewBox viewBox = GetElement(i) as ViewBox;
                // parExclude lets the box being placed ignore its own current cell.
                if (viewBox != null && viewBox != parExclude && viewBox.x.Wert == parX && viewBox.y.Wert == parY)
                {
                    return viewBox;
                }
            }
            return null;
        }

        /// <summary>
        /// Makes room at (x, y) for parViewBox: a box already there and the boxes below it in the
        /// same column move down one row.
        /// </summary>
        private void FreePosition(uint parX, uint parY, ViewBox parViewBox)
        {
            // The recursion frees the next row first, so boxes move bottom-up. Example with boxes
            // at (2,3) and (2,4), placing at (2,3): the call for row 4 finds nothing at row 5 and
            // moves the row-4 box to 5, then the row-3 box moves to 4. A gap stops the chain, so a
            // box at row 6 would be untouched.
            ViewBox occupant = GetViewBoxAt(parX, parY, parViewBox);
            if (occupant != null)
            {
                FreePosition(parX, parY + 1, parViewBox);
                occupant.y.ValidWert = parY + 1;
            }
        }

        public void AddPositionExclusiv(ViewBox parViewBox)
        {
            // The grid is freed before the box is added. The box keeps its own x and y, and
            // whatever stood there moves down.
            FreePosition(parViewBox.x.Wert, parViewBox.y.Wert, parViewBox);
            Add(parViewBox);
        }

        public void MovePositionExclusiv(ViewBox parViewBox, uint parX, uint parY)
        {
            // The box itself is excluded from the occupancy check, so moving a box onto its own
            // cell moves nothing. Its old cell is left empty, which RemoveEmptyRows can close.
            FreePosition(parX, parY, parViewBox);
            parViewBox.x.ValidWert = parX;
            parViewBox.y.ValidWert = parY;
        }

        /// <summary>
        /// Closes the gaps between the boxes of column parX, keeping their order.
        /// </summary>
        public void RemoveEmptyRows(int parX)
        {
            System.Collections.Generic.List<ViewBox> column = new System.Collections.Generic.List<ViewBox>();
            for (int i = 0; i < Count; i++)
            {
                ViewBox viewBox = GetElement(i) as ViewBox;
                // parX is an int and x is a uint; the comparison widens both to long, so a
                // negative column matches no box.
                if (viewBox != null && viewBox.x.Wert == parX)
                {
                    column.Add(viewBox);
                }
            }
            // Sorting by row lets the renumbering keep the order: rows 0, 2 and 5 become 0, 1 and
            // 2. Boxes sharing a row get consecutive rows, in an order that List.Sort, being
            // unstable, does not fix.
            column.Sort((a, b) => a.y.Wert.CompareTo(b.y.Wert));
            for (int row = 0; row < column.Count; row++)
            {
                if (column[row].y.Wert != (uint)row)
                {
                    column[row].y.ValidWert = (uint)row;
                }
            }
        }

        /// <summary>
        /// Width of the background picture, or the largest box x without a picture.
        /// </summary>
        public int GetMaxRelativPositionX()
        {
            // With a readable picture, its width in pixels is returned regardless of the boxes.
            // Otherwise the result is the largest box x, or 0 when there are no boxes.
            Size size = GetPictureSize();
            if (size.Width > 0)
            {
                return size.Width;
            }
            uint max = 0;
            for (int i = 0; i < Count; i++)
            {
                ViewBox viewBox = GetElement(i) as ViewBox;
                if (viewBox != null && viewBox.x.Wert > max) max = viewBox.x.Wert;
            }
            return (int)max;
        }

        public int GetMaxRelativPositionY()
        {
            // Same rule as GetMaxRelativPositionX, using the picture height and the box rows.
            Size size = GetPictureSize();
            if (size.Height > 0)
            {
                return size.Height;
            }
            uint max = 0;
            for (int i = 0; i < Count; i++)
            {
                ViewBox viewBox = GetElement(i) as ViewBox;
                if (viewBox != null && viewBox.y.Wert > max) max = viewBox.y.Wert;
            }
            return (int)max;
        }

        /// <summary>
        /// The picture is read once and its size kept until ClearStoredPictureSize.
        /// </summary>
        private Size GetPictureSize()
        {
            // The file is opened only while no size is cached. Image.FromFile keeps the file open
            // until the image is disposed, hence the using block.
            if (storedPictureSize.IsEmpty && pictureFileName.Valid && File.Exists(pictureFileName.Text))
            {
                try
                {
                    using (Image image = Image.FromFile(pictureFileName.Text))
                    {
                        storedPictureSize = image.Size;
                    }
                }
                catch { }
            }
            return storedPictureSize;
        }

        public void ClearStoredPictureSize()
        {
            // Without calling this after the picture file name changes, the old size stays cached.
            storedPictureSize = Size.Empty;
        }
        #endregion

        #region check and generation
        public bool Check(ErrorContainer parError)
        {
            // Only an active swarm needs a level; with swarm off, an unset level passes.
            if (ContainsZoneSwarmFunction && !swarmLevel.Valid)
            {
                parError.AddError("Zone " + titel.Text + ": no swarm level", this);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Name of a zone variable, e.g. "CaseVariable" or "LastCaseVariable" of the cases.
        /// </summary>
        public string GenerationGetCaseVariable(string parName)
        {
            // The name is "$global_", then the title as StringUtil.Cleanup returns it, then "_"
            // and parName.
            return "$global_" + StringUtil.Cleanup(titel.Text) + "_" + parName;
        }

        public bool GenerateAddInitBralatix_Declaration(Bralatix.BralatixData bralatixData, ref byte tab, ErrorContainer error)
        {
            // Declarations are emitted only for zones holding a case. CaseVariable starts at 0 and
            // LastCaseVariable at -1, so the two differ at start.
            if (ContainsZoneSeperator)
            {
                bralatixData.AddBralatixSourceLine(tab, "");
                bralatixData.AddBralatixSourceLine(tab, "//Zone separator " + titel.Text);
                bralatixData.AddBralatixSourceLine(tab, GenerationGetCaseVariable("CaseVariable") + " = 0");
                bralatixData.AddBralatixSourceLine(tab, GenerationGetCaseVariable("LastCaseVariable") + " = -1");
            }
            return true;
        }

        public bool GenerateAddInitBralatix_Function(Bralatix.BralatixData bralatixData, ref byte tab, ErrorContainer error)
        {
            // Zones add no functions; returning true reports success.
            return true;
        }
        #endregion
    }
}
