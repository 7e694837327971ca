/*
 * Shows an Element's data items as a stack of collapsible panels, each holding a property grid,
 * and writes grid edits back to the element. SetElement turns the selection, its children or its
 * user elements into PropertyExpanderData entries. InitProperty then rebuilds the panels, reopens
 * the panel remembered for that element type and calls DisplayGridData, which fills the grid from
 * DlgGetGridData. Edits go through DlgCheckDataEntry and DlgSetDataEntry and then trigger a
 * rebuild. Change messages from the element either patch single rows in place or rebuild the whole
 * view.
 */
using System;
using System.Windows.Forms;
using BSE.Windows.Forms;
using Common.Controls.PropertyGridEx;
using System.ComponentModel;
using System.Drawing;
using System.Collections.Generic;

namespace Common.Controls
{
    /// <summary>
    /// Content arrives by one of two paths. SetElement builds the panels from an Element itself.
    /// Alternatively, the Data property plus an external delegateGetExpanderData feed the
    /// parameterless InitProperty. Both paths end in InitProperty(PropertyExpanderData, bool). The
    /// panel and row last chosen are remembered in selectionLst, keyed by the expander data's Type.
    /// </summary>
    public class PropertyControl : UserControl
    {
        /// <summary>
        /// Element whose data is shown. Only SetElement assigns it. When it is null, the view is
        /// empty, the title is empty and the message listener is disconnected.
        /// </summary>
        private Element selectElement = null;
        /// <summary>
        /// Chooses which panels SetElement builds and in which order: the element itself, its
        /// children and its user elements.
        /// </summary>
        private TypeProperyShow propertyShow = TypeProperyShow.ElementAndContainer;
        /// <summary>
        /// Called with the selected element and a candidate child or user element; a false result
        /// drops that candidate's panel. SetElement ignores it while an ElementFilter is set, but
        /// the ChangeValue branch of DoChangeMessageEventHandler still consults it.
        /// </summary>
        private PropertyFilterElementEventHandler dlgPropertyFilterElement = null;
        /// <summary>
        /// Optional callback that names the data items to show. GetDataItemDiscriptorList falls
        /// back to the element's full list when it yields nothing usable.
        /// </summary>
        private PropertyGetItemListEventHandler dlgPropertyGetItemList = null;
        /// <summary>
        /// Optional callback returning a uint filter for the panel's toolbar buttons. Without it,
        /// DlgGetGridData passes 0 to GetButtonParameterContainer.
        /// </summary>
        private PropertyGetButtonFilterEventHandler dlgPropertyGetButton = null;
        /// <summary>
        /// Created on the first SetElement with a non-null element and reused afterwards. It routes
        /// the element's change messages to DoChangeMessageEventHandler.
        /// </summary>
        public MessageListenerHelper messageListenerHelper = null;
        private ElementFilter elementFilter = null;
        /// <summary>
        /// Passed as both depth arguments of FillDataItemDiscriptorList whenever the full item list
        /// is used. The overloads without a depth argument reset it to 1.
        /// </summary>
        private int deep = 1;
        /// <summary>
        /// When true, GetDataItemDiscriptorList calls ChangePropertyEnableRange on each freshly
        /// built list.
        /// </summary>
        private bool enableRange = false;
        /// <summary>
        /// Title override. While it is non-null, it replaces the element-derived title; SetElement
        /// still overwrites Text directly on every call.
        /// </summary>
        private string temporaryPropertyControlText = null;

        /// <summary>
        /// Setting a string shows it as the title at once. Setting null restores the selected
        /// element's "PropertyControl" text, or an empty title when nothing is selected.
        /// </summary>
        public string PropTemporaryPropertyControlText
        {
            get { return temporaryPropertyControlText; }
            set
            {
                temporaryPropertyControlText = value;

                if (temporaryPropertyControlText == null)
                {
                    if (selectElement != null)
                    {
                        this.Text = selectElement.GetTextInfo("PropertyControl");
                    }
                    else
                    {
                        this.Text = string.Empty;
                    }
                }
                else
                {
                    this.Text = temporaryPropertyControlText;
                }
            }
        }

        /// <summary>
        /// Read-only view of the selection. Hidden from designers; change the selection only
        /// through SetElement so that the panels and the listener follow.
        /// </summary>
        [Browsable(false)]
        public Element SelectElement
        {
            get { return selectElement; }
        }

        /// <summary>
        /// While true, DoChangeMessageEventHandler returns at once. Messages arriving during that
        /// time are lost, not queued, so a caller usually calls UpdateSelection after clearing it.
        /// </summary>
        public bool suspend = false;
        /// <summary>
        /// Lower bound on message index. For example, with suspendIndex 10, a message with index 9
        /// is ignored and one with index 10 is handled.
        /// </summary>
        public int suspendIndex = 0;
        private bool flagEditChangeItems = false;
        /// <summary>
        /// Switches the grid from editing current values to editing value ranges. Rows then show
        /// the editor's text for the captured ValueRange, and edits go through PropertyChange
        /// instead of SetDataItem. It is read only while rows are built or written, so it applies
        /// after the next rebuild.
        /// </summary>
        public bool FlagEditChangeItems
        {
            get
            {
                return flagEditChangeItems;
            }
            set
            {
                flagEditChangeItems = value;
            }
        }

        private bool flagForceReadOnly = false;
        /// <summary>
        /// When true, DlgGetGridData marks every row read-only, whatever the descriptor says. Like
        /// the flag above, it takes effect at the next rebuild.
        /// </summary>
        public bool FlagForceReadOnly
        {
            get
            {
                return flagForceReadOnly;
            }
            set
            {
                flagForceReadOnly = value;
            }
        }



        /// <summary>
        /// Convenience overload: no ElementFilter, depth 1, range editing off.
        /// </summary>
        public void SetElement(Element element, TypeProperyShow propertyShow, PropertyFilterElementEventHandler dlgPropertyFilterElement)
        {
            SetElement(element, propertyShow, dlgPropertyFilterElement, null, 1, false);
        }

        /// <summary>
        /// Same as above, but lets the caller turn range editing on.
        /// </summary>
        public void SetElement(Element element, TypeProperyShow propertyShow, PropertyFilterElementEventHandler dlgPropertyFilterElement, bool parEnableRange)
        {
            SetElement(element, propertyShow, dlgPropertyFilterElement, null, 1, parEnableRange);
        }

        /// <summary>
        /// Filters panels with an ElementFilter only, with no delegate, and uses the given depth
        /// for the item lists.
        /// </summary>
        public void SetElement(Element element, TypeProperyShow propertyShow, ElementFilter parElementFilter, int parDeep)
        {
            SetElement(element, propertyShow, null, parElementFilter, parDeep, false);
        }

        /// <summary>
        /// Both filters can be passed, but the ElementFilter takes precedence wherever both are
        /// set.
        /// </summary>
        public void SetElement(Element element, TypeProperyShow propertyShow, PropertyFilterElementEventHandler dlgPropertyFilterElement, ElementFilter parElementFilter, int parDeep)
        {
            SetElement(element, propertyShow, dlgPropertyFilterElement, parElementFilter, parDeep, false);
        }

        /// <summary>
        /// Stores every setting, builds fresh expander data from the element and forces a full
        /// panel rebuild. Calling it with null clears the view and disconnects the listener;
        /// UpdateSelection relies on both behaviours.
        /// </summary>
        public void SetElement(Element element, TypeProperyShow propertyShow, PropertyFilterElementEventHandler dlgPropertyFilterElement, ElementFilter parElementFilter, int parDeep, bool parEnableRange)
        {
            // All settings are stored before anything else, so UpdateSelection can read them back
            // and replay the same call later.
            selectElement = element;
            this.propertyShow = propertyShow;
            this.dlgPropertyFilterElement = dlgPropertyFilterElement;
            this.elementFilter = parElementFilter;
            this.deep = parDeep;
            this.enableRange = parEnableRange;

            // A new, empty expander data object is built on every call. With a null element it
            // stays empty, so the rebuild removes all panels.
            PropertyExpanderData expanderdata = new PropertyExpanderData();

            if (selectElement != null)
            {
                // The selection's XmlName becomes the key into selectionLst. All elements sharing
                // an XmlName therefore also share the remembered panel and row.
                expanderdata.Type = selectElement.XmlName;
                // Mode to panel order: OnlyElement gives the element; ElementAndContainer gives
                // the element, then its children; ContainerAndElement gives the children, then the
                // element; OnlyContainer gives the children; OnlyUser gives the user elements;
                // ElementAndUser gives the element, then its user elements.
                if (this.propertyShow == TypeProperyShow.OnlyElement || this.propertyShow == TypeProperyShow.ElementAndContainer || this.propertyShow == TypeProperyShow.ElementAndUser)
                {
                    expanderdata.AddEntry(selectElement.XmlName, selectElement.GetTextInfo("PropertyExpander"), selectElement, selectElement.PropertyGridColorStyleId);
                }
                if (this.propertyShow == TypeProperyShow.OnlyContainer || this.propertyShow == TypeProperyShow.ElementAndContainer || this.propertyShow == TypeProperyShow.ContainerAndElement)
                {
                    for (int i = 0; i < selectElement.Count; i++)
                    {
                        Element childElement = selectElement[i];
                        // The ElementFilter, when present, is the only test used; the delegate is
                        // then never asked. A child rejected by either filter gets no panel.
                        if (elementFilter != null)
                        {
                            if (!elementFilter.IsUsable(childElement))
                            {
                                continue;
                            }
                        }
                        else if (this.dlgPropertyFilterElement != null)
                        {
                            if (!this.dlgPropertyFilterElement(selectElement, childElement))
                            {
                                continue;
                            }
                        }
                        // The entry id is XmlName plus the child's position in the element, not a
                        // count of panels added. Example: three children of XmlName "X" with the
                        // middle one filtered out give ids "X0" and "X2". Equal XmlNames thus get
                        // distinct ids.
                        expanderdata.AddEntry(childElement.XmlName + i.ToString(), childElement.GetTextInfo("PropertyExpander"), childElement, childElement.PropertyGridColorStyleId);
                    }
                }
                // For ContainerAndElement, the element's own panel is appended after its children.
                if (this.propertyShow == TypeProperyShow.ContainerAndElement)
                {
                    expanderdata.AddEntry(selectElement.XmlName, selectElement.GetTextInfo("PropertyExpander"), selectElement, selectElement.PropertyGridColorStyleId);
                }
                if (this.propertyShow == TypeProperyShow.OnlyUser || this.propertyShow == TypeProperyShow.ElementAndUser)
                {
                    // User elements are walked like children, using the same filter precedence and
                    // the same XmlName plus index ids.
                    for (int i = 0; i < selectElement.UserCount; i++)
                    {
                        Element userElement = selectElement.UserGetElement(i);
                        if (elementFilter != null)
                        {
                            if (!elementFilter.IsUsable(userElement))
                            {
                                continue;
                            }
                        }
                        else if (this.dlgPropertyFilterElement != null)
                        {
                            if (!this.dlgPropertyFilterElement(selectElement, userElement))
                            {
                                continue;
                            }
                        }
                        expanderdata.AddEntry(userElement.XmlName + i.ToString(), userElement.GetTextInfo("PropertyExpander"), userElement, userElement.PropertyGridColorStyleId);
                    }
                }
                // Delegate equality compares target and method. A handler already bound to this
                // instance is therefore left alone, and only a null or foreign delegate is
                // replaced. These four hooks make DisplayGridData, validation, writing and panel
                // status use this class's methods.
                if (this.delegateGetGridData != new GetGridData(this.DlgGetGridData))
                    this.delegateGetGridData = new GetGridData(this.DlgGetGridData);
                if (this.delegateCheckDataEntry != new CheckDataEntry(this.DlgCheckDataEntry))
                    this.delegateCheckDataEntry = new CheckDataEntry(this.DlgCheckDataEntry);
                if (this.delegateSetDataEntry != new SetDataEntry(this.DlgSetDataEntry))
                    this.delegateSetDataEntry = new SetDataEntry(this.DlgSetDataEntry);
                if (this.delegateGetStatusExpander != new GetStatusExpander(this.DlgGetStatusExpander))
                    this.delegateGetStatusExpander = new GetStatusExpander(this.DlgGetStatusExpander);

                this.Text = selectElement.GetTextInfo("PropertyControl");
                // The listener is created once, with DoChangeMessageEventHandler as its callback.
                // Later calls only hand it the new selection through SingleConnect.
                if (messageListenerHelper == null)
                {
                    messageListenerHelper = new MessageListenerHelper(this, DoChangeMessageEventHandler, "Propery Panel");
                }
                messageListenerHelper.SingleConnect(selectElement);
            }
            else
            {
                // A null selection disconnects the listener, so no change messages reach this
                // control until the next non-null SetElement.
                if (messageListenerHelper != null)
                {
                    messageListenerHelper.Disconnect();
                }
                this.Text = "";
            }

            // The rebuild is forced, so panels are recreated even when the new expander data
            // equals the current one. This is needed because the panels are tied to the old
            // Element objects.
            InitProperty(expanderdata, true);
        }

        /// <summary>
        /// Takes effect the next time rows are built, for example after UpdateSelection.
        /// </summary>
        public void SetPropertyGetItemListEventHandler(PropertyGetItemListEventHandler parDlgPropertyGetItemList)
        {
            dlgPropertyGetItemList = parDlgPropertyGetItemList;
        }

        /// <summary>
        /// Read by DlgGetGridData each time a panel's buttons are built.
        /// </summary>
        public void SetPropertyButtonFilter(PropertyGetButtonFilterEventHandler parDlgPropertyGetButton)
        {
            dlgPropertyGetButton = parDlgPropertyGetButton;
        }

        /// <summary>
        /// Collects the descriptors for one panel's element; null means the selected element. The
        /// item list callback is tried first and the full list is the fallback. The result then
        /// passes through the range and change-item adjustments. Returns null only when nothing is
        /// selected.
        /// </summary>
        public DataItemDiscriptorList GetDataItemDiscriptorList(Element parElement)
        {
            if (selectElement == null)
                return null;

            if (parElement == null)
            {
                parElement = selectElement;
            }

            DataItemDiscriptorList retDataItemDiscriptorList = new DataItemDiscriptorList();

            if (dlgPropertyGetItemList != null)
            {
                // The callback gets the selected element and the panel's element, which differ for
                // child and user panels. It returns the names of the items to show.
                StringContainer sc = dlgPropertyGetItemList(selectElement, parElement);

                if ((sc != null) && (sc.Count > 0))
                {
                    for (int i = 0; i < sc.Count; i++)
                    {
                        // Names that the element does not know are skipped silently. A list in
                        // which no name matches therefore ends up empty and triggers the fallback
                        // below.
                        DataItemDiscriptor did = parElement.GetDataItemDiscriptorByName(sc[i]);

                        if (did != null)
                        {
                            retDataItemDiscriptorList.AddItem(did);
                        }
                    }
                }
            }

            // Reached when there is no callback, when it returned null or nothing, or when no name
            // matched. The element then fills the list itself, using the stored depth and
            // ElementFilter.
            if (retDataItemDiscriptorList.Count == 0)
            {
                parElement.FillDataItemDiscriptorList(retDataItemDiscriptorList, true, deep, deep, elementFilter);
            }

            if (enableRange)
            {
                retDataItemDiscriptorList.ChangePropertyEnableRange(enableRange);
            }

            // In range-edit mode, the list is trimmed by CleanUpForFlagChangeItems before rows are
            // built from it.
            if (flagEditChangeItems)
            {
                retDataItemDiscriptorList.CleanUpForFlagChangeItems();
            }

            return retDataItemDiscriptorList;
        }

        /// <summary>
        /// Handles messages from the listener. Structural changes and unnamed value changes rebuild
        /// the view through UpdateSelection. Named value changes go to ChangeValue, which patches
        /// matching rows in place. Message types without a case are ignored.
        /// </summary>
        public void DoChangeMessageEventHandler(ChangeMessage message)
        {
            // The suspend flag and the index bound are tested before the type, so they block every
            // message kind.
            if (suspend)
                return;
            if (message.index < suspendIndex)
                return;

            switch (message.type)
            {
                // Type sind Referenzen für Data-Type. Reihenfolge ist somit sehr wichtig!
                // Auch auf .LayoutRevNr bzw. PropertyControl.InitProperty muss hier mit ChangeMessage.UpdateLayout
                // reagiert werden (um z.B. im Gerätelayout die Gruppen bzw. DALI-Typ hinzubekommen).

                case TypeMessage.AddElement:
                    // Rebuilds only when selectElement.IsThisOrChild accepts the added element;
                    // additions elsewhere in the model are ignored.
                    if ((selectElement != null) && selectElement.IsThisOrChild(message.element))
                    {
                        UpdateSelection();
                    }
                    break;

                case TypeMessage.RemoveElement:
                    // Removing the selected element itself clears the view. SetElement(null) also
                    // disconnects the listener, so later messages for the removed element are no
                    // longer received.
                    if (message.element == selectElement)
                    {
                        SetElement(null, TypeProperyShow.OnlyElement, null);
                    }
                    else
                    {
                        if (currentPropertyGrid != null)
                        {
                            // Otherwise, the view is rebuilt only if some row of the current grid
                            // has the removed element as its Data. The break stops the scan after
                            // the first rebuild.
                            for (int i = 0; i < currentPropertyGrid.Item.Count; i++)
                            {
                                CustomProperty cp = currentPropertyGrid.Item[i];
                                if (cp != null)
                                {
                                    PropertyGridData pgd = cp.Tag as PropertyGridData;
                                    if (pgd != null)
                                    {
                                        if (pgd.Data == (message.element))
                                        {
                                            UpdateSelection();
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    break;
                case TypeMessage.ChangeValue:
                    // An empty name or the name "toString" means the element changed as a whole,
                    // so the full view is rebuilt instead of matching a single row by name.
                    if ((message.name == null) || (message.name == "") || (message.name == "toString"))
                    {
                        // A change on another element rebuilds only when dlgPropertyFilterElement
                        // accepts it. Without that delegate it always rebuilds, and the
                        // ElementFilter is not consulted here.
                        if (message.element != selectElement)
                        {
                            if (dlgPropertyFilterElement != null)
                            {
                                if (!dlgPropertyFilterElement(selectElement, message.element))
                                {
                                    break;
                                }
                            }
                        }
                        UpdateSelection();
                    }
                    else
                    {
                        // Es sollte nur noch diese Methode für ChangeValue verwendet werden..
                        // Achtung!!! Es können auch noch Änderungen erfolgen, die nicht in der PropertyGrid
                        // angezeigt werden (da Element nicht vorhanden)
                        ChangeValue(message);
                    }
                    break;

                case TypeMessage.Update:
                    // Update messages always rebuild the whole view.
                    UpdateSelection();
                    break;
            }
        }

        // Wird benutzt bei ChangeMesssage, da UpdateSelection bei jedem Datenpunkt(change.Value)
        // der UI-Komponente geschickt werden würde(z.B. bei Mischung RGB-Slider)
        public void ChangeValue(ChangeMessage message)
        {
            try
            {
                bool flagChanged = false;
                PropertyGridData pgd = null;
                if ((currentPropertyGrid != null) && (message.element != null))
                {
                    foreach (CustomProperty cp in currentPropertyGrid.Item)
                    {
                        pgd = cp.Tag as PropertyGridData;
                        if (pgd != null)
                        {
                            Element element = pgd.Data as Element;
                            if (element != null)
                            {
                                // A row matches by data item name, so one message can update
                                // several rows if more than one shown element accepts the changed
                                // element.
                                if ((element.IsThisOrChild(message.element)) && (pgd.Id == message.name))
                                {
                                    {
                                        DataItemDiscriptor did = pgd.Tag as DataItemDiscriptor;

                                        if (did != null)
                                        {
                                            // The value is read the same way DlgGetGridData reads
                                            // it. Normal mode uses the element's item string.
                                            // Range mode uses the editor's text for the captured
                                            // ValueRange, or an empty text when the result is
                                            // missing or invalid.
                                            if (!flagEditChangeItems)
                                            {
                                                pgd.Val = element.GetDataItemString(pgd.Tag as DataItemDiscriptor);
                                            }
                                            else
                                            {
                                                if (did.DataItemEditor != null)
                                                {
                                                    ValueRange vr = new ValueRange();
                                                    element.CaptureValueRange(did.Name, ref vr, flagEditChangeItems);
                                                    StringObject sobj = did.DataItemEditor.ToStringObject(vr);
                                                    if (sobj != null && sobj.IsValid)
                                                    {
                                                        pgd.Val = sobj.text;
                                                    }
                                                    else
                                                    {
                                                        pgd.Val = "";
                                                    }
                                                }
                                                else
                                                {
                                                    pgd.Val = element.GetDataItemString(did);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // A row without a descriptor in its Tag is shown
                                            // empty.
                                            pgd.Val = "";
                                        }
                                    }

                                    // Null is replaced by an empty string so the string comparison
                                    // below applies instead of the unconditional write.
                                    if (pgd.Val == null)
                                        pgd.Val = string.Empty;

                                    // String values are written only when the text differs. A
                                    // slider row's double takes the parsed percent string, only
                                    // when the number differs. Other values are always written.
                                    if (cp.Value is string && pgd.Val is string)
                                    {
                                        if (string.Compare(cp.Value as string, pgd.Val as string) != 0)
                                        {
                                            flagChanged = true;
                                            cp.Value = pgd.Val;
                                        }
                                    }
                                    else if (cp.Value is double && pgd.Val is string)
                                    {
                                        // Slider rows hold a double. The element's text is parsed
                                        // with ProzentStringToDouble and written only when the
                                        // number differs, so an unchanged value does not disturb a
                                        // slider being dragged.
                                        double db = StringUtil.ProzentStringToDouble(pgd.Val as string, false);
                                        if (db != (double)cp.Value)
                                        {
                                            flagChanged = true;
                                            cp.Value = db;
                                        }
                                    }
                                    else
                                    {
                                        flagChanged = true;
                                        cp.Value = pgd.Val;
                                    }
                                }
                            }
                        }
                    }

                    // The grid is redrawn once, and only when some row changed, instead of once
                    // for every message of a continuous edit.
                    if (flagChanged)
                    {
                        currentPropertyGrid.Refresh();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Rebuilds the view for the same element and settings. All settings are copied to locals
        /// first, because the SetElement(null) call overwrites every field.
        /// </summary>
        public void UpdateSelection()
        {
            Element element = selectElement;
            TypeProperyShow propertyShow = this.propertyShow;
            PropertyFilterElementEventHandler filterEvent = dlgPropertyFilterElement;
            ElementFilter efilter = elementFilter;
            int d = deep;
            bool b = enableRange;

            // Clearing first disconnects the listener and drops all panels. The second call then
            // reconnects and forces fresh panels built from the element's current state.
            SetElement(null, TypeProperyShow.OnlyElement, null);
            SetElement(element, propertyShow, filterEvent, efilter, d, b);
        }

        /// <summary>
        /// Bound to delegateGetGridData and called by DisplayGridData. It fills parGridDataList
        /// with one row for each data item of the current panel's element, choosing the editor,
        /// category label, read-only state and value. It also rebuilds the panel's toolbar buttons.
        /// </summary>
        private void DlgGetGridData(List<PropertyGridData> parGridDataList, PropertyExpanderData parExpanderData, PropertyExpanderDataEntry parCurrentExpander)
        {
            string lastCategory = string.Empty;
            int categoryIndex = 0;
            int categoryCount = 0;

            if ((parExpanderData == null) || (parGridDataList == null))
                return;

            // The list is cleared only after the null checks on the expander data and the list. A
            // missing current expander or a non-Element tag leaves it empty, so the grid stays
            // empty.
            parGridDataList.Clear();

            if (parCurrentExpander == null)
                return;

            Element element = parCurrentExpander.Tag as Element;
            if (element == null)
                return;

            DataItemDiscriptorList didList = GetDataItemDiscriptorList(element);

            // This counts runs of equal categories, compared without regard to case, not distinct
            // categories. Example: A, A, B, A gives three runs. Numbering is used only when there
            // is more than one run.
            if (didList.Count > 0)
            {
                lastCategory = didList[0].Category;
                categoryCount = 1;
                for (int i = 1; i < didList.Count; i++)
                {
                    if (string.Compare(didList[i].Category, lastCategory, true) != 0)
                    {
                        lastCategory = didList[i].Category;
                        categoryCount++;
                    }
                }
            }

            // ShowHelp is what AddSingleExpanderControl hands to each new grid as HelpVisible.
            parExpanderData.ShowHelp = true;

            for (int i = 0; i < didList.Count; i++)
            {
                DataItemDiscriptor did = didList[i];
                PropertyGridData pgd = new PropertyGridData();

                string category = did.Category;
                if ((category == null) || (category == string.Empty))
                {
                    // Items without a category are grouped under the resource text for "Data". The
                    // run counting above still compares the raw category values.
                    category = "Data";
                }

                // Each run gets its own number, so a category that comes back after another run
                // becomes a separate heading. Example: A, A, B, A gives " 1. A", " 1. A", " 2. B",
                // " 3. A".
                if (categoryCount > 1)
                {
                    if (i == 0)
                    {
                        lastCategory = didList[0].Category;
                        categoryIndex = 1;
                    }
                    else if (string.Compare(didList[i].Category, lastCategory, true) != 0)
                    {
                        lastCategory = didList[i].Category;
                        categoryIndex++;
                    }

                    // Numbers below 10 get a leading space. A space sorts before any digit, so
                    // with the categorized sort " 9. X" still comes before "10. Y", and the
                    // headings stay in descriptor order.
                    if (categoryIndex < 10)
                    {
                        pgd.Category = " " + categoryIndex.ToString() + ". " + Resource.GetString(category);
                    }
                    else
                    {
                        pgd.Category = categoryIndex.ToString() + ". " + Resource.GetString(category);
                    }
                }
                else
                {
                    pgd.Category = Resource.GetString(category);
                }

                // The element is stored on the row; DlgCheckDataEntry, DlgSetDataEntry,
                // ChangeValue and the RemoveElement scan all read it back.
                pgd.Data = element;

                if (did.DataItemEditor == null)
                {
                    // Without an item editor, the editor comes from the data format. Filename gets
                    // a load dialog with an all-files filter. DaliProcent gets a slider. Test gets
                    // the RGB editor. Every other format gets a plain value editor.
                    switch (did.TypeDataItemFormat)
                    {
                        case TypeDataItemFormat.Filename:
                            pgd.Editor = PropertyGridData.EditorType.FilenameLoad;
                            pgd.EditorParam = "All files (*.*)|*.*";
                            break;
                        case TypeDataItemFormat.DaliProcent:
                            {
                                // The slider runs from 0 to 100 with one decimal. DisplayGridData
                                // reads these limits from EditorParam.
                                PropertyGridEditorSlider editorSlider = new PropertyGridEditorSlider();
                                editorSlider.Min = 0;
                                editorSlider.Max = 100;
                                editorSlider.Precision = 1;
                                pgd.Editor = PropertyGridData.EditorType.Slider;
                                pgd.EditorParam = editorSlider;
                            }
                            break;
                        case TypeDataItemFormat.Test:
                            pgd.Editor = PropertyGridData.EditorType.RGB;
                            pgd.EditorParam = Color.Green;
                            break;
                        default:
                            pgd.Editor = PropertyGridData.EditorType.Value;
                            break;
                    }
                }
                else
                {
                    // Non-empty list items of the item editor become selectable entries, shown and
                    // stored under the same text. Rows with the Value editor and at least one
                    // entry are shown as list boxes in DisplayGridData.
                    int listCount = did.DataItemEditor.ListCount();
                    for (int j = 0; j < listCount; j++)
                    {
                        string listItem = did.DataItemEditor.ListGetItem(j);
                        if ((listItem != null) && (listItem != string.Empty))
                        {
                            pgd.AddEntry(listItem, listItem);
                        }
                    }

                    // Editor types without a case here keep whatever Editor value PropertyGridData
                    // starts with.
                    switch (did.DataItemEditor.Type)
                    {
                        case TypeDataItemEditor.WeekDay:
                            pgd.Editor = PropertyGridData.EditorType.WeekDay;
                            break;
                        case TypeDataItemEditor.StartTime:
                            pgd.Editor = PropertyGridData.EditorType.StartTime;
                            break;
                        case TypeDataItemEditor.RGB:
                            {
                                DataItemEditor_RGB editorRgb = did.DataItemEditor as DataItemEditor_RGB;
                                if (editorRgb != null)
                                {
                                    // An RGB editor in RgbwMode gets the four-channel editor. If
                                    // the cast fails, the Editor field is left unchanged.
                                    if (editorRgb.RgbwMode)
                                    {
                                        pgd.Editor = PropertyGridData.EditorType.RGBW;
                                    }
                                    else
                                    {
                                        pgd.Editor = PropertyGridData.EditorType.RGB;
                                    }
                                }
                            }
                            break;
                        case TypeDataItemEditor.FileName:
                            {
                                pgd.Editor = PropertyGridData.EditorType.FilenameLoad;
                                DataItemEditor_Filename editorFilename = did.DataItemEditor as DataItemEditor_Filename;
                                if (editorFilename != null)
                                {
                                    // The editor's DefaultExt is passed as the dialog filter. Any
                                    // other editor type under FileName gets the all-files filter
                                    // instead.
                                    pgd.EditorParam = editorFilename.DefaultExt;
                                }
                                else
                                {
                                    pgd.EditorParam = "All files (*.*)|*.*";
                                }
                            }
                            break;
                    }
                }

                // The Id is the item name. ChangeValue matches it against message names, and
                // selection restore compares it together with the category.
                pgd.Id = did.Name;
                // A row is read-only if its descriptor says so, if the control forces it, or if
                // the list as a whole is marked AllReadOnly.
                pgd.ReadOnly = did.ReadOnly || flagForceReadOnly || didList.AllReadOnly;
                pgd.Text = did.Text;
                pgd.HelpTxt = did.HelpText;
                pgd.Visible = true;
                // The descriptor is kept in the Tag; DlgCheckDataEntry and DlgSetDataEntry take
                // the item editor from it.
                pgd.Tag = did;

                // Normal mode shows the element's current item string. Range mode shows the
                // editor's text for the captured range, and rows without an item editor are shown
                // empty.
                if (!flagEditChangeItems)
                {
                    pgd.Val = element.GetDataItemString(did);
                    if (pgd.Val == null)
                        pgd.Val = "";
                }
                else if (did.DataItemEditor != null)
                {
                    ValueRange vr = new ValueRange();
                    element.CaptureValueRange(did.Name, ref vr, true);
                    StringObject sobj = did.DataItemEditor.ToStringObject(vr);
                    if (sobj != null && sobj.IsValid)
                    {
                        pgd.Val = sobj.text;
                    }
                    else
                    {
                        pgd.Val = "";
                    }
                }
                else
                {
                    pgd.Val = "";
                }

                if (pgd.Val == null)
                    pgd.Val = "";

                parGridDataList.Add(pgd);
            }

            // Buttons are cleared first so they do not pile up on the entry across rebuilds. With
            // no parameters the clear is repeated, leaving the toolbar empty.
            parCurrentExpander.AddButtonClear();

            uint buttonFilter = 0;
            if (dlgPropertyGetButton != null)
            {
                buttonFilter = dlgPropertyGetButton(selectElement, element);
            }

            // The filter is either the callback's value for this panel or 0, and the element
            // decides which buttons it yields for that filter.
            ButtonParameterContainer buttonParameters = element.GetButtonParameterContainer(buttonFilter);
            if ((buttonParameters != null) && (buttonParameters.Count > 0))
            {
                for (int i = 0; i < buttonParameters.Count; i++)
                {
                    parCurrentExpander.AddButton(buttonParameters[i].tooltip, buttonParameters[i].image, buttonParameters[i].clickEventHandler, buttonParameters[i].tag);
                }
            }
            else
            {
                parCurrentExpander.AddButtonClear();
            }
        }

        /// <summary>
        /// Bound to delegateCheckDataEntry. The item editor validates when there is one; otherwise
        /// the element validates by item id. Either may rewrite valueString through ref, and the
        /// caller writes that rewritten text back into the grid. Returns false when the row has no
        /// element.
        /// </summary>
        private bool DlgCheckDataEntry(PropertyGridData parPgd, ref string valueString, ref string parError)
        {
            if (parPgd != null)
            {
                Element element = parPgd.Data as Element;
                if (element != null)
                {
                    DataItemDiscriptor did = parPgd.Tag as DataItemDiscriptor;
                    if ((did != null) && (did.DataItemEditor != null))
                    {
                        return did.DataItemEditor.CheckDataItem(ref valueString, ref parError);
                    }
                    return element.CheckDataItem(parPgd.Id, did, ref valueString, ref parError);
                }
            }
            return false;
        }

        /// <summary>
        /// Bound to delegateSetDataEntry. Normal mode lets the element store the text by id. Range
        /// mode needs an item editor, which parses the text into a ValidUInt16 whose Wert goes to
        /// PropertyChange. A failed parse or a missing editor returns false.
        /// </summary>
        public bool DlgSetDataEntry(PropertyGridData parPgd, string valueString, ref string parError)
        {
            if (parPgd != null)
            {
                Element element = parPgd.Data as Element;
                if (element != null)
                {
                    if (flagEditChangeItems)
                    {
                        DataItemDiscriptor did = parPgd.Tag as DataItemDiscriptor;
                        if ((did != null) && (did.DataItemEditor != null))
                        {
                            ValidUInt16 validValue = new ValidUInt16();
                            if (did.DataItemEditor.SetDataItem(ref valueString, ref parError, validValue))
                            {
                                return element.PropertyChange(did.Name, validValue.Wert);
                            }
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return element.SetDataItem(parPgd.Id, parPgd.Tag as DataItemDiscriptor, ref valueString, ref parError);
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Bound to delegateGetStatusExpander. It supplies a panel's image name and state text from
        /// the element's "StateImageName" and "StateText" infos, with empty strings when they are
        /// absent. parImage is left untouched, so UpdateImageAndState loads the image by name
        /// whenever one is given.
        /// </summary>
        public void DlgGetStatusExpander(PropertyExpanderDataEntry parExpanderDataEntry, ref Image parImage, ref string parImageName, ref string parImageResource, ref string parState)
        {
            if (parExpanderDataEntry == null)
                return;

            Element element = parExpanderDataEntry.Tag as Element;
            if (element == null)
                return;

            string info = element.GetTextInfo("StateImageName");
            if (info != null)
            {
                parImageName = info;
            }
            else
            {
                parImageName = "";
            }
            // A fixed resource library name. UpdateImageAndState loads an image only when both
            // this and the image name are non-empty.
            parImageResource = "LibrarySyrovio";

            info = element.GetTextInfo("StateText");
            if (info != null)
            {
                parState = info;
            }
            else
            {
                parState = "";
            }
        }

        #region delegate
        /// <summary>
        /// Hooks used by the panel and grid code. SetElement binds the four grid hooks to this
        /// class's methods. delegateGetExpanderData is only ever set from outside. Clear resets all
        /// five to null.
        /// </summary>
        public delegate void GetExpanderData(object parData, PropertyExpanderData parExpanderData);
        public delegate void GetGridData(List<PropertyGridData> parGridDataList, PropertyExpanderData parExpanderData, PropertyExpanderDataEntry parCurrentExpander);
        public delegate bool CheckDataEntry(PropertyGridData parGridData, ref string parValue, ref string parError);
        public delegate bool SetDataEntry(PropertyGridData parGridData, string parValue, ref string parError);
        public delegate void GetStatusExpander(PropertyExpanderDataEntry parExpanderDataEntry, ref Image parImage, ref string parImageName, ref string parImageResource, ref string parState);
        public GetExpanderData delegateGetExpanderData;
        public GetGridData delegateGetGridData;
        public CheckDataEntry delegateCheckDataEntry;
        public SetDataEntry delegateSetDataEntry;
        public GetStatusExpander delegateGetStatusExpander;
        #endregion

        /// <summary>
        /// The expander data the panels were last built from. After an unforced InitProperty
        /// without a rebuild, it is the previous data, not the one passed in.
        /// </summary>
        public PropertyExpanderData CurrentExpanderData
        {
            get { return currentExpanderData; }
        }
        #region members
        /// <summary>
        /// Delay value handed to ToolTipUtil for the state tooltip shown on hovering a panel.
        /// </summary>
        int ToolTip_Delay = 32000;
        /// <summary>
        /// Input for delegateGetExpanderData in the parameterless InitProperty.
        /// </summary>
        private object data = null;
        /// <summary>
        /// The row selected now. On the next selection change it is saved into selectionLst so
        /// DisplayGridData can reselect it after a rebuild.
        /// </summary>
        private PropertyGridData gridCurrentSelection = null;
        /// <summary>
        /// Grid of the expanded panel. It is null right after a rebuild, until
        /// SelectPrevioslyUsedExpander or a panel click sets it. DisplayGridData does nothing to
        /// the rows while it is null.
        /// </summary>
        private PropertyGridEx.PropertyGridEx currentPropertyGrid = null;
        /// <summary>
        /// Starts non-null so that isDifferent and the Type reads work before the first SetElement.
        /// </summary>
        private PropertyExpanderData currentExpanderData = new PropertyExpanderData();
        List<ToolStripButton> toolStripButtonList = new List<ToolStripButton>();
        /// <summary>
        /// Keyed by expander data Type. Each value holds the chosen panel entry's Type and the id
        /// and category of the last selected row.
        /// </summary>
        Dictionary<string, PropertyGridSelectionInfo> selectionLst = new Dictionary<string, PropertyGridSelectionInfo>();
        /// <summary>
        /// The grid item of the last value change.
        /// </summary>
        private GridItem changedSelection = null;
        /// <summary>
        /// Holds the title that the Text override reads and writes; the constructor hands it the
        /// toolbar through UseToolBar.
        /// </summary>
        private ControlMenu controlMenu = new ControlMenu();
        #endregion
        #region constructor
        /// <summary>
        /// Any exception during setup is swallowed, so a failure leaves a partially built control
        /// instead of throwing to the caller.
        /// </summary>
        public PropertyControl()
        {
            try
            {
                InitializeComponent();
                ControlMenu.UseToolBar(toolStrip_PropertyControl);
            }
            catch { }
        }
        #endregion

        #region Auto Generated Code
        private System.ComponentModel.IContainer components;
        private XPanderPanelList xPanderPanelList;
        private ToolTip toolTip1;
        private void PropertyControl_Load(object sender, EventArgs e)
        {

        }
        private ToolStrip toolStrip_PropertyControl;

        /// <summary>
        /// Disposes the designer container along with the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the toolbar sits 25 pixels high at the top and the panel list fills the
        /// rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.xPanderPanelList = new BSE.Windows.Forms.XPanderPanelList();
            this.toolStrip_PropertyControl = new System.Windows.Forms.ToolStrip();
            this.SuspendLayout();
            // 
            // xPanderPanelList
            // 
            this.xPanderPanelList.CaptionStyle = BSE.Windows.Forms.CaptionStyle.Normal;
            this.xPanderPanelList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xPanderPanelList.GradientBackground = System.Drawing.Color.Empty;
            this.xPanderPanelList.Location = new System.Drawing.Point(0, 25);
            this.xPanderPanelList.Name = "xPanderPanelList";
            this.xPanderPanelList.PanelColors = null;
            this.xPanderPanelList.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
            this.xPanderPanelList.Size = new System.Drawing.Size(456, 280);
            this.xPanderPanelList.TabIndex = 4;
            this.xPanderPanelList.Text = "xPanderPanelList1";
            // 
            // toolStrip_PropertyControl
            // 
            this.toolStrip_PropertyControl.Location = new System.Drawing.Point(0, 0);
            this.toolStrip_PropertyControl.Name = "toolStrip_PropertyControl";
            this.toolStrip_PropertyControl.Size = new System.Drawing.Size(456, 25);
            this.toolStrip_PropertyControl.TabIndex = 1;
            this.toolStrip_PropertyControl.Text = "toolStrip_PropertyControl";
            // 
            // PropertyControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.xPanderPanelList);
            this.Controls.Add(this.toolStrip_PropertyControl);
            this.Name = "PropertyControl";
            this.Size = new System.Drawing.Size(456, 305);
            this.Load += new System.EventHandler(this.PropertyControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        #region Data
        /// <summary>
        /// Read by the parameterless InitProperty and passed to delegateGetExpanderData; Clear sets
        /// it to null.
        /// </summary>
        public object Data
        {
            get { return data; }
            set { data = value; }
        }
        #endregion
        #region ControlMenu
        public ControlMenu ControlMenu
        {
            get { return controlMenu; }
        }

        /// <summary>
        /// The control's title lives in ControlMenu.Title, so setting Text here changes that title
        /// instead of the control's own text.
        /// </summary>
        public override string Text
        {
            get { return controlMenu.Title; }
            set { controlMenu.Title = value; }
        }
        #endregion

        #region  Add/Remove/Clear PropertyGrid/Toolbar
        /// <summary>
        /// Creates one panel for an entry, holding its own fresh grid. The panel's Tag and the
        /// entry's Parent link panel and entry in both directions; the click, hover and image code
        /// find entries through the Tag.
        /// </summary>
        private void AddSingleExpanderControl(PropertyExpanderData parExpanderData, PropertyExpanderDataEntry parEntry)
        {
            XPanderPanel xpanderPanel = null;

            // AddToolBar works on currentPropertyGrid, not on the grid created below, and during a
            // rebuild that field has just been set to null.
            AddToolBar(parEntry);
            xpanderPanel = new XPanderPanel();
            xpanderPanel.IsClosable = false;
            xpanderPanel.PanelStyle = PanelStyle.Office2007;
            xpanderPanel.Text = parEntry.Text;
            xpanderPanel.Tag = parEntry;
            xpanderPanel.MouseHover += new EventHandler(UnitControl_MouseHover);
            xpanderPanel.Click += new EventHandler(xPanderPanel_Click);
            xpanderPanel.Controls.Add(AddProperyGrid(parExpanderData.ShowHelp, parEntry.ColorStyleId));
            parEntry.Parent = xpanderPanel;

            xPanderPanelList.Controls.Add(xpanderPanel);
        }

        /// <summary>
        /// Every grid is categorized and shows custom properties. Its value and selection events
        /// are wired to this control's handlers, so edits in any panel reach
        /// Properties_PropertyValueChanged.
        /// </summary>
        private PropertyGridEx.PropertyGridEx AddProperyGrid(bool parShowHelp, int parColorStyleId)
        {
            PropertyGridEx.PropertyGridEx propertyGrid = null;

            propertyGrid = new PropertyGridEx.PropertyGridEx();
            propertyGrid.HelpVisible = parShowHelp;
            propertyGrid.PropertySort = PropertySort.Categorized;
            propertyGrid.ShowCustomProperties = true;
            propertyGrid.Dock = DockStyle.Fill;
            propertyGrid.ToolbarVisible = false;
            propertyGrid.SelectedGridItemChanged += new SelectedGridItemChangedEventHandler(this.Properties_SelectedGridItemChanged);
            propertyGrid.PropertyValueChanged += new PropertyValueChangedEventHandler(this.Properties_PropertyValueChanged);

            propertyGrid.ColorStyleId = parColorStyleId;
            // Colour style 1 gets gray background and line colours; other ids keep the grid's
            // default colours.
            if (parColorStyleId == 1)
            {
                propertyGrid.ViewBackColor = Color.FromArgb(208, 209, 211);
                propertyGrid.LineColor = Color.FromArgb(167, 168, 170);
            }
            return propertyGrid;
        }

        /// <summary>
        /// Removes the first property grid found in the panel. The break is needed because the loop
        /// enumerates the same collection it removes from.
        /// </summary>
        private void RemoveProperyGrid(XPanderPanel parXPanderPanel)
        {
            foreach (Control c in parXPanderPanel.Controls)
            {
                if (c is PropertyGridEx.PropertyGridEx)
                {
                    parXPanderPanel.Controls.Remove(c);
                    break;
                }
            }
        }

        /// <summary>
        /// On a right click, shows the selected row's own context menu at the mouse position,
        /// converted to this control's coordinates. Rows without a menu and any exception do
        /// nothing.
        /// </summary>
        private void PropertyGrid_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // Context-Menu für RGB-Property-Editor anzeigen !
                if (e.Button == MouseButtons.Right)
                {
                    if ((currentPropertyGrid != null) && (currentPropertyGrid.SelectedGridItem != null) &&
                         (currentPropertyGrid.SelectedGridItem.PropertyDescriptor != null))
                    {
                        PropertyGridEx.CustomProperty.CustomPropertyDescriptor cpd = currentPropertyGrid.SelectedGridItem.PropertyDescriptor as PropertyGridEx.CustomProperty.CustomPropertyDescriptor;
                        if (cpd != null)
                        {
                            CustomProperty cp = (CustomProperty)cpd.CustomProperty;
                            if (cp != null)
                            {
                                PropertyGridData pgd = cp.Tag as PropertyGridData;
                                if ((pgd != null) && (pgd.PropertyContextMenu != null))
                                {
                                    pgd.PropertyContextMenu.Show(this, this.PointToClient(Control.MousePosition));
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Rebuilds the current grid's toolbar from the entry's buttons; a button without a click
        /// handler becomes a separator. Entries without buttons hide and empty the toolbar.
        /// Exceptions are swallowed, leaving the toolbar as it was.
        /// </summary>
        private void AddToolBar(PropertyExpanderDataEntry parEntry)
        {
            if (parEntry == null)
                return;

            try
            {
                if (parEntry.ButtonList.Count > 0 && currentPropertyGrid.ToolStrip != null)
                {
                    currentPropertyGrid.ToolbarVisible = true;
                    currentPropertyGrid.ToolStrip.Items.Clear();
                    foreach (PropertyExpanderDataEntryButton button in parEntry.ButtonList)
                    {
                        if (button.BtnClickHandler == null)
                        {
                            ToolStripSeparator toolstripSeparator = new ToolStripSeparator();
                            currentPropertyGrid.ToolStrip.Items.Add(toolstripSeparator);
                        }
                        else
                        {
                            ToolStripButton toolstripButton = new ToolStripButton();
                            toolstripButton.BackColor = Color.Transparent;
                            toolstripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
                            if (button.BtnImage == null)
                            {
                                // Buttons without an image get a default bitmap from the resource
                                // library. Magenta is treated as transparent in every button
                                // image.
                                toolstripButton.Image = Resource.GetBitmap("Button_Selection", "LibrarySyrovio");
                            }
                            else
                            {
                                toolstripButton.Image = button.BtnImage;
                            }
                            toolstripButton.ImageTransparentColor = Color.Magenta;
                            toolstripButton.Name = string.Empty;
                            toolstripButton.Text = string.Empty;
                            toolstripButton.ToolTipText = button.ToolTip;
                            toolstripButton.Tag = button.BtnTag;
                            toolstripButton.Click += button.BtnClickHandler;
                            currentPropertyGrid.ToolStrip.Items.Add(toolstripButton);
                        }
                    }
                }
                else
                {
                    if (currentPropertyGrid != null)
                    {
                        currentPropertyGrid.ToolbarVisible = false;
                        currentPropertyGrid.ToolStrip.Items.Clear();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Replaces every panel with new ones built from the given data and makes it the current
        /// expander data. Entries are added in list order.
        /// </summary>
        private void AddAllExpanderControls(PropertyExpanderData parExpanderData)
        {
            try
            {
                // The old panels are copied out and the list cleared before disposing them, so the
                // disposal does not change the collection being iterated.
                Control[] oldPanels = new Control[xPanderPanelList.Controls.Count];
                xPanderPanelList.Controls.CopyTo(oldPanels, 0);
                xPanderPanelList.Controls.Clear();
                // The current grid belonged to a disposed panel, so it is reset until a panel is
                // selected again.
                currentPropertyGrid = null;
                foreach (Control oldPanel in oldPanels)
                {
                    oldPanel.Dispose();
                }
                List<string> lstExpanderId = new List<string>();
                currentExpanderData = parExpanderData;

                if (parExpanderData != null)
                {
                    foreach (PropertyExpanderDataEntry data in parExpanderData.EntryList)
                    {
                        // A repeated entry Type is logged as an error but still gets its panel, so
                        // duplicates appear twice and share one remembered selection.
                        if (lstExpanderId.Contains(data.Type))
                        {
                            ProtocolCenter.Add(LogbookTypes.RaiseCategory.ERROR, LogbookTypes.Logging.FILE, "Expander ID already exists", data.Type);
                        }
                        else
                        {
                            lstExpanderId.Add(data.Type);
                        }
                        // Each panel is built in its own try, so one failing entry does not stop
                        // the others.
                        try
                        {
                            AddSingleExpanderControl(parExpanderData, data);
                        }
                        catch
                        {
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Drops the data object and every hook. Afterwards DisplayGridData produces no rows until
        /// SetElement binds the grid hooks again.
        /// </summary>
        public void Clear()
        {
            try
            {
                data = null;
                delegateGetExpanderData = null;
                delegateGetGridData = null;
                delegateCheckDataEntry = null;
                delegateSetDataEntry = null;
                delegateGetStatusExpander = null;
            }
            catch { }
        }

        /// <summary>
        /// After Clear there is no expander data hook, so InitProperty builds empty data and
        /// rebuilds the panels only if the current data differs from it.
        /// </summary>
        public void ClearLayout()
        {
            try
            {
                Clear();
                InitProperty();
            }
            catch { }
        }
        #endregion

        #region SelectionInfo
        /// <summary>
        /// Records parType as the chosen panel for the current expander Type and returns whether
        /// the record changed. Example: with no record yet, it creates one holding parType and
        /// returns false; a later call with another type returns true.
        /// </summary>
        private bool SetSelectionData(string parType)
        {
            bool retVal = false;

            if (!selectionLst.ContainsKey(currentExpanderData.Type))
            {
                PropertyGridSelectionInfo pgsi = new PropertyGridSelectionInfo();
                pgsi.type = parType;
                selectionLst.Add(currentExpanderData.Type, pgsi);
            }

            if (selectionLst[currentExpanderData.Type].type != parType)
            {
                selectionLst[currentExpanderData.Type].type = parType;
                retVal = true;
            }

            return retVal;
        }
        #endregion
        #region  Events
        /// <summary>
        /// Shows the entry's state text as a tooltip on hover; an empty state shows nothing.
        /// </summary>
        private void UnitControl_MouseHover(object sender, EventArgs e)
        {
            XPanderPanel xPanderPanel = null;
            PropertyExpanderDataEntry entry = null;
            xPanderPanel = sender as XPanderPanel;

            if (xPanderPanel != null)
            {
                entry = xPanderPanel.Tag as PropertyExpanderDataEntry;
                if (entry != null)
                {
                    if ((entry.State != null) && (entry.State.Length > 0))
                        ToolTipUtil.SetToolTip(toolTip1, xPanderPanel, ToolTip_Delay, entry.State);
                }
            }
        }

        /// <summary>
        /// Handles a click on a panel. When the clicked entry differs from the remembered one, it
        /// records the choice, switches currentPropertyGrid to that panel's grid and redisplays.
        /// Clicking the already remembered panel changes nothing.
        /// </summary>
        private void xPanderPanel_Click(object sender, EventArgs e)
        {
            XPanderPanel xPanderPanel = null;

            // An empty Type means the expander data carries no key, for example after
            // SetElement(null), so no selection is recorded.
            if (currentExpanderData.Type.Length > 0)
            {
                xPanderPanel = sender as XPanderPanel;
                if (xPanderPanel != null)
                {
                    PropertyExpanderDataEntry entry = xPanderPanel.Tag as PropertyExpanderDataEntry;
                    if (entry != null)
                    {
                        if (SetSelectionData(entry.Type))
                        {
                            currentPropertyGrid = null;
                            toolStripButtonList.Clear();
                            foreach (Control ctrl in xPanderPanel.Controls)
                            {
                                if (ctrl.GetType() == typeof(PropertyGridEx.PropertyGridEx))
                                {
                                    currentPropertyGrid = ctrl as PropertyGridEx.PropertyGridEx;
                                    break;
                                }
                            }

                            DisplayGridData(true);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// After a rebuild, expands the panel remembered for the current Type and makes its grid
        /// current. If no panel is remembered, or the remembered one no longer exists, it falls
        /// back to the first panel and records that one.
        /// </summary>
        private void SelectPrevioslyUsedExpander()
        {
            XPanderPanel xPanderPanel = null;
            PropertyExpanderDataEntry entry = null;
            if (xPanderPanelList.Controls.Count > 0)
            {
                if (currentExpanderData.Type.Length > 0 && selectionLst.ContainsKey(currentExpanderData.Type))
                {
                    foreach (Control ctrl in xPanderPanelList.Controls)
                    {
                        xPanderPanel = ctrl as XPanderPanel;
                        if (xPanderPanel != null)
                        {
                            entry = xPanderPanel.Tag as PropertyExpanderDataEntry;
                            if (entry != null)
                            {
                                if (selectionLst[currentExpanderData.Type].type == entry.Type)
                                {
                                    xPanderPanel = (XPanderPanel)ctrl;
                                    break;
                                }
                                // Clearing entry after a mismatch means it is non-null after the
                                // loop only when a match was found, which the fallback test below
                                // relies on.
                                entry = null;
                            }
                        }
                    }
                }

                if (entry == null)
                {
                    foreach (Control ctrl in xPanderPanelList.Controls)
                    {
                        xPanderPanel = ctrl as XPanderPanel;
                        if (xPanderPanel != null)
                        {
                            entry = xPanderPanel.Tag as PropertyExpanderDataEntry;
                            if (entry != null)
                            {
                                SetSelectionData(entry.Type);
                                break;
                            }
                        }
                    }
                }

                if (xPanderPanel != null)
                {
                    // Expanding the panel shows its grid. currentPropertyGrid is then taken from
                    // that panel's controls.
                    xPanderPanel.Expand = true;
                }

                foreach (Control ctrl in xPanderPanel.Controls)
                {
                    if (ctrl.GetType() == typeof(PropertyGridEx.PropertyGridEx))
                    {
                        currentPropertyGrid = (PropertyGridEx.PropertyGridEx)ctrl;
                        break;
                    }
                }
            }
        }
        #endregion
        #region GridData

        /// <summary>
        /// Clears the current grid and refills it. The current expander is picked from the
        /// remembered entry Type, rows come from delegateGetGridData, and each visible row is added
        /// with the editor its Editor asks for. It then reselects the remembered row and refreshes
        /// the panel images. Without a current grid, only the images are refreshed.
        /// </summary>
        private void DisplayGridData(bool refresh)
        {
            List<PropertyGridData> listGridData = new List<PropertyGridData>();
            if (currentPropertyGrid != null)
            {
                currentPropertyGrid.Item.Clear();

                if (currentExpanderData != null)
                {
                    foreach (PropertyExpanderDataEntry entryControl in currentExpanderData.EntryList)
                    {
                        // CurrentExpander is set to the entry whose Type was remembered for this
                        // expander data. If none matches, the previous CurrentExpander stays.
                        if (selectionLst[currentExpanderData.Type].type == entryControl.Type)
                        {
                            currentExpanderData.CurrentExpander = entryControl;
                            break;
                        }
                    }
                }

                if (delegateGetGridData != null)
                {
                    try
                    {
                        // Exceptions from the row builder are swallowed. The rows collected so far
                        // are still shown.
                        delegateGetGridData(listGridData, currentExpanderData, currentExpanderData.CurrentExpander); // AddProperyGridData
                    }
                    catch { }
                }

                AddToolBar(currentExpanderData.CurrentExpander);

                foreach (PropertyGridData pgd in listGridData)
                {
                    // Rows marked invisible are skipped. Editor types without a case below are
                    // also skipped, and so are rows whose case condition fails.
                    if (pgd.Visible)
                    {
                        switch (pgd.Editor)
                        {
                            case PropertyGridData.EditorType.WaitTime:
                                // Wait-time rows use fixed limits and step count instead of the
                                // row's ValMin, ValMax and Steps.
                                currentPropertyGrid.Item.Add(pgd, pgd.Text, pgd.Val, 0, 360000, 256, Const.Level_Decimals, pgd.ReadOnly, pgd.Category, pgd.HelpTxt, pgd.Visible);
                                currentPropertyGrid.Item[currentPropertyGrid.Item.Count - 1].UsedEditor = CustomProperty.usedEditorType.waitTime;
                                break;
                            case PropertyGridData.EditorType.Value:
                                // A value row with entries becomes a list box. GetName turns the
                                // stored value into its display text, and the data source keeps
                                // the value behind each name for Properties_PropertyValueChanged.
                                if (pgd.EntryList.Count > 0)
                                {
                                    BoxDataList boxDataList = new BoxDataList();
                                    boxDataList.Clear();
                                    foreach (PropertyGridDataEntry entry in pgd.EntryList)
                                    {
                                        boxDataList.Add(entry.DisplayText, entry.Data);
                                    }
                                    currentPropertyGrid.Item.Add(pgd, pgd.Text, boxDataList.GetName(pgd.Val), pgd.ReadOnly, pgd.Category, pgd.HelpTxt, pgd.Visible);
                                    currentPropertyGrid.Item[currentPropertyGrid.Item.Count - 1].Datasource = boxDataList.DataSource;
                                    currentPropertyGrid.Item[currentPropertyGrid.Item.Count - 1].UsedEditor = CustomProperty.usedEditorType.listBox;
                                    currentPropertyGrid.Item[currentPropertyGrid.Item.Count - 1].Visible = pgd.Visible;
                                }
                                else
                                {
                                    currentPropertyGrid.Item.Add(pgd, pgd.Text, pgd.Val, pgd.ReadOnly, pgd.Category, pgd.HelpTxt, pgd.Visible);
                                }
                                    
                                break;
                            case PropertyGridData.EditorType.YesNo:
                                {
                                    // Yes/no rows are added only when the value is a bool. Any
                                    // other value drops the row.
                                    if (pgd.Val != null && pgd.Val is Boolean)
                                    {
                                        BoxDataList boxDataList = new BoxDataList();
                                        boxDataList.Clear();
                                        boxDataList.Add(Resource.GetString("IDS_Yes"), true);
                                        boxDataList.Add(Resource.GetString("IDS_No"), false);
                                        currentPropertyGrid.Item.Add(pgd, pgd.Text, boxDataList.GetName(pgd.Val), pgd.ReadOnly, pgd.Category, pgd.HelpTxt, pgd.Visible);
                                        currentPropertyGrid.Item[currentPropertyGrid.Item.Count - 1].Datasource = boxDataList.DataSource;
                                        currentPropertyGrid.Item[currentPropertyGrid.Item.Count - 1].UsedEditor = CustomProperty.usedEditorType.listBox;
                                        currentPropertyGrid.Item[currentPropertyGrid.Item.Count - 1].Visible = pgd.Visible;
                                    }
                                }
                                break;
                            case PropertyGridData.EditorType.Level:
                                // Level and colour temperature rows take range, steps and decimals
                                // from the row itself.
                                currentPropertyGrid.Item.Add(pgd, pgd.Text, pgd.Val, pgd.ValMin, pgd.ValMax, pgd.Steps, pgd.Decimals, pgd.ReadOnly, pgd.Category, pgd.HelpTxt, pgd.Visible);
                                currentPropertyGrid.Item[currentPropertyGrid.Item.Count - 1].UsedEditor = CustomProperty.usedEditorType.level;
                                break;
                            case PropertyGridData.EditorType.StartTime:
                                currentPropertyGrid.Item.Add(pgd, pgd.Text, pgd.Val, pgd.ReadOnly, pgd.Category, pgd.HelpTxt, pgd.Visible);
                                currentPropertyGrid.Item[currentPropertyGrid.Item.Count - 1].UsedEditor = CustomProperty.usedEditorType.startTime;
                                break;
                            case PropertyGridData.EditorType.IpAddress:
                                currentPropertyGrid.Item.Add(pgd, pgd.Text, pgd.Val, pgd.ReadOnly, pgd.Category, pgd.HelpTxt, pgd.Visible);
                                currentPropertyGrid.Item[currentPropertyGrid.Item.Count - 1].UsedEditor = CustomProperty.usedEditorType.ipAddress;
                                break;
                            case PropertyGridData.EditorType.ColorTemperature:
                                currentPropertyGrid.Item.Add(pgd, pgd.Text, pgd.Val, pgd.ValMin, pgd.ValMax, pgd.Steps, pgd.Decimals, pgd.ReadOnly, pgd.Category, pgd.HelpTxt, pgd.Visible);
                                currentPropertyGrid.Item[currentPropertyGrid.Item.Count - 1].UsedEditor = CustomProperty.usedEditorType.colorTemperature;
                                break;
                            case PropertyGridData.EditorType.RGB:
                                currentPropertyGrid.Item.Add(pgd, pgd.Text, pgd.Val, pgd.ReadOnly, pgd.Category, pgd.HelpTxt, pgd.Visible);
                                currentPropertyGrid.Item[currentPropertyGrid.Item.Count - 1].UsedEditor = CustomProperty.usedEditorType.RGB;
                                break;
                            case PropertyGridData.EditorType.RGBW:
                                currentPropertyGrid.Item.Add(pgd, pgd.Text, pgd.Val, pgd.ReadOnly, pgd.Category, pgd.HelpTxt, pgd.Visible);
                                currentPropertyGrid.Item[currentPropertyGrid.Item.Count - 1].UsedEditor = CustomProperty.usedEditorType.RGBW;
                                break;
                            case PropertyGridData.EditorType.WeekDay:
                                currentPropertyGrid.Item.Add(pgd, pgd.Text, pgd.Val, pgd.ReadOnly, pgd.Category, pgd.HelpTxt, pgd.Visible);
                                currentPropertyGrid.Item[currentPropertyGrid.Item.Count - 1].UsedEditor = CustomProperty.usedEditorType.weekDay;
                                break;
                            case PropertyGridData.EditorType.FolderBrowser:
                                currentPropertyGrid.Item.Add(pgd, pgd.Text, pgd.Val, pgd.ReadOnly, pgd.Category, pgd.HelpTxt, pgd.Visible);
                                currentPropertyGrid.Item[currentPropertyGrid.Item.Count - 1].UsedEditor = CustomProperty.usedEditorType.folderBrowserEditor;
                                break;
                            case PropertyGridData.EditorType.FilenameLoad:
                                {
                                    // A file row needs a string filter in EditorParam; without one
                                    // it is not shown.
                                    string fileNameFilter = pgd.EditorParam as string;
                                    if (fileNameFilter != null)
                                    {
                                        currentPropertyGrid.Item.Add(pgd, pgd.Text, pgd.Val, pgd.ReadOnly, pgd.Category, pgd.HelpTxt, pgd.Visible);
                                        currentPropertyGrid.Item[currentPropertyGrid.Item.Count - 1].UsedEditor = CustomProperty.usedEditorType.fileNameEditor;
                                        currentPropertyGrid.Item[currentPropertyGrid.Item.Count - 1].FileNameDialogType = UIFilenameEditor.FileDialogType.LoadFileDialog;
                                        currentPropertyGrid.Item[currentPropertyGrid.Item.Count - 1].FileNameFilter = fileNameFilter;
                                    }
                                }
                                break;
                            case PropertyGridData.EditorType.Slider:
                                {
                                    PropertyGridEditorSlider editorSlider = pgd.EditorParam as PropertyGridEditorSlider;
                                    if (editorSlider != null)
                                    {
                                        // The slider value is parsed from the row's percent text,
                                        // falling back to 0 when parsing throws. Limits and
                                        // precision come from the slider parameters set in
                                        // DlgGetGridData.
                                        double db = 0;
                                        try
                                        {
                                            db = StringUtil.ProzentStringToDouble(pgd.Val.ToString(), false);
                                        }
                                        catch
                                        {
                                        }

                                        currentPropertyGrid.Item.Add(pgd, pgd.Text, db,
                                                                        editorSlider.Min, editorSlider.Max, 256, // 256 = Steps
                                                                        editorSlider.Precision, pgd.ReadOnly, pgd.Category, pgd.HelpTxt, pgd.Visible);
                                        currentPropertyGrid.Item[currentPropertyGrid.Item.Count - 1].UsedEditor = CustomProperty.usedEditorType.slider;
                                    }
                                }
                                break;
                        }
                    }
                }

                currentPropertyGrid.Refresh();

                // Selection is restored only when a row was selected before the rebuild and a
                // record exists for the current Type.
                if (gridCurrentSelection != null)
                {
                    GridItemCollection pge = null;
                    try
                    {
                        // Reads the grid's entry collection through oPropertyGridEntries and
                        // oPropertyGridView. A failure leaves pge null and skips the restore.
                        pge = currentPropertyGrid.oPropertyGridEntries.GetValue(currentPropertyGrid.oPropertyGridView) as GridItemCollection;
                    }
                    catch { }

                    if ((pge != null) && (selectionLst.ContainsKey(currentExpanderData.Type)))
                    {
                        GridItem lastGiInSameCategory = null;
                        foreach (GridItem item in pge)
                        {
                            PropertyGridEx.CustomProperty.CustomPropertyDescriptor propertyDescriptor = item.PropertyDescriptor as PropertyGridEx.CustomProperty.CustomPropertyDescriptor;
                            if (propertyDescriptor != null)
                            {
                                CustomProperty customProperty = (CustomProperty)propertyDescriptor.CustomProperty;
                                if (customProperty != null)
                                {
                                    PropertyGridData pgd = null;
                                    pgd = customProperty.Tag as PropertyGridData;

                                    if (pgd != null)
                                    {
                                        // The remembered id and category must both match. The last
                                        // matching item wins, because the loop does not stop at
                                        // the first one.
                                        if ((selectionLst[currentExpanderData.Type].id == pgd.Id)
                                            && (selectionLst[currentExpanderData.Type].category == pgd.Category))
                                        {
                                            lastGiInSameCategory = item;
                                        }
                                    }
                                }
                            }
                        }

                        // Versuch die letzte Gridposition in der Kategorie wiederherzustellen
                        if (lastGiInSameCategory != null)
                        {
                            currentPropertyGrid.SelectedGridItem = lastGiInSameCategory;
                        }
                    }
                }
            }
            // Runs even without a current grid, so panel images and states follow every redisplay.
            UpdateImageAndState();
        }

        /// <summary>
        /// Asks delegateGetStatusExpander for each entry's state and image. A named image is loaded
        /// only when the name or the library changed. Otherwise the returned image object is
        /// compared by reference. A panel's image is replaced only when the entry's image changed,
        /// and an exception for one entry skips just that entry.
        /// </summary>
        private void UpdateImageAndState()
        {
            // holt die Imageinfomationen ins Expanderobjekt
            if ((delegateGetStatusExpander != null) && (currentExpanderData != null))
            {
                foreach (PropertyExpanderDataEntry entry in currentExpanderData.EntryList)
                {
                    try
                    {
                        Image image = null;
                        string imageName = string.Empty;
                        string imageResource = string.Empty;
                        string state = string.Empty;
                        bool newImage = false;

                        // The state is reset first, so an entry whose hook returns null ends with
                        // an empty state, not a stale one.
                        entry.State = string.Empty;

                        delegateGetStatusExpander(entry, ref image, ref imageName, ref imageResource, ref state);

                        if (state != null)
                        {
                            entry.State = state;
                        }

                        if ((imageName != null) && (imageName.Length > 0) && (imageResource != null) && (imageResource.Length > 0))
                        {
                            if ((imageName != entry.ImageName) || (imageResource != entry.ImageResource))
                            {
                                entry.Img = Resource.GetBitmap(imageName, imageResource);
                                entry.ImageName = imageName;
                                entry.ImageResource = imageResource;
                                newImage = true;
                            }
                        }
                        else if (image != entry.Img) // auf REF-Ebenen vergleichen..
                        {
                            // Without a name, the returned image replaces the entry's image and
                            // the stored name and library are cleared. The next named image then
                            // counts as changed.
                            entry.Img = image;
                            entry.ImageName = string.Empty;
                            entry.ImageResource = string.Empty;
                            newImage = true;
                        }

                        if (newImage)
                        {
                            XPanderPanel xpp = null;
                            PropertyExpanderDataEntry tagEntry = null;
                            foreach (Control entryControl in xPanderPanelList.Controls)
                            {
                                xpp = entryControl as XPanderPanel;
                                if (xpp != null)
                                {
                                    tagEntry = xpp.Tag as PropertyExpanderDataEntry;
                                    if ((tagEntry != null) && (tagEntry == entry))
                                    {
                                        xpp.Image = entry.Img;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                }
            }
        }
        #endregion
        #region InitExpanderAndGrid

        /// <summary>
        /// Builds expander data through delegateGetExpanderData from the Data object and applies it
        /// without forcing, so equal data only redisplays the grid.
        /// </summary>
        public void InitProperty()
        {
            PropertyExpanderData expanderdata = new PropertyExpanderData();
            if (delegateGetExpanderData != null)
            {
                try
                {
                    delegateGetExpanderData(data, expanderdata);
                }
                catch { }
            }

            InitProperty(expanderdata, false);
        }

        /// <summary>
        /// Rebuilds the panels when forced or when isDifferent reports a change, and then restores
        /// the remembered panel. The grid is redisplayed in every case. Null data is ignored.
        /// </summary>
        public void InitProperty(PropertyExpanderData newExpanderData, bool parForce)
        {
            if (newExpanderData == null)
                return;

            if (parForce || currentExpanderData.isDifferent(newExpanderData))
            {
                AddAllExpanderControls(newExpanderData);
                SelectPrevioslyUsedExpander();
            }

            DisplayGridData(true);
        }
        #endregion

        #region Notify

        /// <summary>
        /// Handles an edit in any grid. It takes the new value as text, validates it with
        /// delegateCheckDataEntry, writes the possibly rewritten text back into the row and stores
        /// it through delegateSetDataEntry, then rebuilds the rows. A rejected value is logged when
        /// an error text exists and reverted to the old value.
        /// </summary>
        private void Properties_PropertyValueChanged(Object s, PropertyValueChangedEventArgs e)
        {
            string errorString = string.Empty;
            int i;
            string valueString = string.Empty;
            bool vGültigkeit = false;
            changedSelection = e.ChangedItem; // für Callbacks ... 
            string typeInfo = e.ChangedItem.PropertyDescriptor.GetType().Name;
            // Only rows built by this control, identified by the descriptor type name, are
            // processed; edits on other grid items are ignored.
            if (e.ChangedItem.PropertyDescriptor.GetType().Name == "CustomPropertyDescriptor")
            {
                PropertyGridEx.CustomProperty.CustomPropertyDescriptor propertyDescriptor = e.ChangedItem.PropertyDescriptor as PropertyGridEx.CustomProperty.CustomPropertyDescriptor;
                if (propertyDescriptor != null)
                {
                    CustomProperty customProperty = (CustomProperty)propertyDescriptor.CustomProperty;
                    if (customProperty == null)
                        return;

                    PropertyGridData pgd = null;
                    pgd = customProperty.Tag as PropertyGridData;

                    if ((customProperty.Value != null) && (pgd != null))
                    {
                        // A list row passes the Data of the selected BoxData, not the display
                        // name, so validation and storage see the stored value.
                        if (customProperty.SelectedItem == null)
                        {
                            valueString = customProperty.Value.ToString();
                        }
                        else
                        {
                            valueString = ((BoxData)customProperty.SelectedItem).Data.ToString();
                        }
                        vGültigkeit = false;

                        if (delegateCheckDataEntry != null)
                        {
                            try
                            {
                                // A false result, or an exception thrown by the check, counts as
                                // invalid and leads to the revert branch.
                                vGültigkeit = delegateCheckDataEntry(pgd, ref valueString, ref errorString);
                            }
                            catch { }
                        }

                        if (vGültigkeit)
                        {
                            // The validator may have rewritten the text, so the row shows the
                            // rewritten value. A list row shows the name of the entry whose data
                            // equals it and stays unchanged when no entry matches.
                            if (customProperty.SelectedItem == null)
                            {
                                if (!(customProperty.Value.ToString() == valueString))
                                {
                                    customProperty.Value = valueString;
                                }
                            }
                            else
                            {
                                List<BoxData> bld = customProperty.Datasource as List<BoxData>;
                                for (i = 0; i < bld.Count; i++)
                                {
                                    if (bld[i].Data.ToString() == valueString)
                                    {
                                        if (!(customProperty.Value.ToString() == bld[i].Name))
                                        {
                                            customProperty.Value = bld[i].Name;
                                        }
                                        break;
                                    }
                                }
                            }
                            vGültigkeit = false;
                            if (delegateSetDataEntry != null)
                            {
                                try
                                {
                                    // The rows are rebuilt after writing, whether or not the write
                                    // succeeded, so the grid shows what the element actually
                                    // holds.
                                    vGültigkeit = delegateSetDataEntry(pgd, valueString, ref errorString);
                                    DisplayGridData(true);
                                }
                                catch { }
                            }
                        }
                        else
                        {
                            if (errorString.Length > 0)
                            {
                                ProtocolCenter.Add(LogbookTypes.RaiseCategory.ERROR, LogbookTypes.Logging.FILE, errorString, "");
                            }
                            // The old value is restored, so a rejected edit does not remain
                            // visible.
                            customProperty.Value = e.OldValue;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Tracks the selected row for the current expander Type. The record in selectionLst
        /// receives the row selected before this change, not the new one. Rows without a value
        /// count as no selection.
        /// </summary>
        private void Properties_SelectedGridItemChanged(object sender, SelectedGridItemChangedEventArgs e)
        {
            PropertyGridData pgd = null;

            if (e.NewSelection != null)
            {
                PropertyGridEx.CustomProperty.CustomPropertyDescriptor propertyDescriptor = e.NewSelection.PropertyDescriptor as PropertyGridEx.CustomProperty.CustomPropertyDescriptor;
                if (propertyDescriptor != null)
                {
                    CustomProperty customProperty = (CustomProperty)propertyDescriptor.CustomProperty;
                    if ((customProperty != null) && (customProperty.Value != null))
                    {
                        pgd = customProperty.Tag as PropertyGridData;
                    }
                }
            }

            // Because the outgoing row is saved, a rebuild caused by editing a row still finds
            // that row's id and category and can reselect it.
            if (selectionLst.ContainsKey(currentExpanderData.Type) && (gridCurrentSelection != null))
            {
                selectionLst[currentExpanderData.Type].category = gridCurrentSelection.Category;
                selectionLst[currentExpanderData.Type].id = gridCurrentSelection.Id;
            }

            if (pgd == null)
            {
                gridCurrentSelection = null;
            }
            else
            {
                gridCurrentSelection = pgd;
            }
        }

        #endregion
    }
}
