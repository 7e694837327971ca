/*
 * Shows a caller-built list of rows in a PropertyGrid in place of an object's own properties. The
 * grid's selected object is a type-descriptor wrapper whose GetProperties yields one descriptor
 * per visible row of Item, and each descriptor reads and writes that row's Value directly, so
 * edits land in the CustomProperty objects the caller holds. Each row's UsedEditor picks its
 * behaviour: list-box rows get a converter limited to Datasource names and resolve SelectedItem on
 * set, and wait-time, week-day, folder and file rows get their own editors. Changes to Item appear
 * only once a new wrapper is selected, through ShowCustomProperties or Refresh.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Common.Controls.PropertyGridEx
{
    /// <summary>
    /// A property grid that shows a list of custom properties (Item) instead of an object's own
    /// properties: each row has a name, category, help text, value and an editor chosen by
    /// UsedEditor.
    /// </summary>
    public class PropertyGridEx : PropertyGrid
    {
        /// <summary>
        /// The collection is created once and never replaced, so callers fill it through Item and
        /// every wrapper built later sees the same rows.
        /// </summary>
        readonly CustomPropertyCollection item = new CustomPropertyCollection();
        /// <summary>
        /// Remembered so Refresh rebuilds the selected object only while custom rows are on.
        /// </summary>
        bool showCustomProperties;

        public CustomPropertyCollection Item { get { return item; } }

        public int ColorStyleId { get; set; }

        /// <summary>
        /// Shows the rows of Item (through a type descriptor) as the selected object.
        /// </summary>
        public bool ShowCustomProperties
        {
            get { return showCustomProperties; }
            set
            {
                showCustomProperties = value;
                // Switching off clears the grid. Switching on always selects a fresh wrapper over
                // the same collection, so the grid asks for the rows again.
                SelectedObject = value ? new CustomPropertyObject(item) : null;
            }
        }

        /// <summary>
        /// The grid's own tool strip (null when the platform has none).
        /// </summary>
        public ToolStrip ToolStrip
        {
            get
            {
                foreach (Control c in Controls)
                {
                    // The first ToolStrip among the grid's children is returned.
                    if (c is ToolStrip) return (ToolStrip)c;
                }
                return null;
            }
        }

        /// <summary>
        /// The grid's inner view control, for reading its rows through oPropertyGridEntries.
        /// </summary>
        public object oPropertyGridView
        {
            get
            {
                foreach (Control c in Controls)
                {
                    // The view is matched by its type's name as a string rather than by type.
                    if (c.GetType().Name == "PropertyGridView") return c;
                }
                return null;
            }
        }

        /// <summary>
        /// The view's field holding all rows (a GridItemCollection); null where the platform's
        /// view keeps them otherwise.
        /// </summary>
        public FieldInfo oPropertyGridEntries
        {
            get
            {
                object view = oPropertyGridView;
                // This returns the field, not its value, so callers must still call GetValue with
                // the view object.
                return view == null ? null : view.GetType().GetField("allGridEntries", BindingFlags.NonPublic | BindingFlags.Instance);
            }
        }

        /// <summary>
        /// Rebuilds the rows from Item.
        /// </summary>
        public override void Refresh()
        {
            // Mono's grid refills its tool strip for a new object: the caller's buttons are put back.
            ToolStripItem[] buttons = ToolStrip == null ? null : new ToolStripItem[ToolStrip.Items.Count];
            if (buttons != null) ToolStrip.Items.CopyTo(buttons, 0);
            if (showCustomProperties)
            {
                // A new wrapper makes the grid treat the selection as a new object and call
                // GetProperties again, which picks up rows that were added, removed or had Visible
                // changed.
                SelectedObject = new CustomPropertyObject(item);
            }
            base.Refresh();
            // The snapshot is put back in its saved order. The ToolStrip property walks Controls
            // on every read, so each use here finds the strip again.
            if (buttons != null) { ToolStrip.Items.Clear(); ToolStrip.Items.AddRange(buttons); }
        }

        /// <summary>
        /// The object the grid shows: its properties are the visible rows of the collection.
        /// </summary>
        class CustomPropertyObject : ICustomTypeDescriptor
        {
            /// <summary>
            /// The caller's collection itself, not a copy, so the rows are read each time the grid
            /// asks.
            /// </summary>
            readonly CustomPropertyCollection properties;
            public CustomPropertyObject(CustomPropertyCollection parProperties) { properties = parProperties; }
            public AttributeCollection GetAttributes() { return AttributeCollection.Empty; }
            public string GetClassName() { return null; }
            public string GetComponentName() { return null; }
            public TypeConverter GetConverter() { return null; }
            public EventDescriptor GetDefaultEvent() { return null; }
            public PropertyDescriptor GetDefaultProperty() { return null; }
            public object GetEditor(Type editorBaseType) { return null; }
            public EventDescriptorCollection GetEvents(Attribute[] attributes) { return EventDescriptorCollection.Empty; }
            public EventDescriptorCollection GetEvents() { return EventDescriptorCollection.Empty; }
            /// <summary>
            /// Passing null means no filter. The overload below ignores its attributes argument in
            /// any case.
            /// </summary>
            public PropertyDescriptorCollection GetProperties() { return GetProperties(null); }
            public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
            {
                List<PropertyDescriptor> list = new List<PropertyDescriptor>();
                for (int i = 0; i < properties.Count; i++)
                {
                    // The index is the row's position in the whole collection, hidden rows
                    // included, so names stay tied to positions. For example, rows 0 visible, 1
                    // hidden and 2 visible give P0 and P2.
                    if (properties[i].Visible) list.Add(new CustomProperty.CustomPropertyDescriptor(properties[i], i));
                }
                return new PropertyDescriptorCollection(list.ToArray());
            }
            /// <summary>
            /// The descriptors ignore the component they are given and work on their captured row,
            /// so returning the wrapper is enough.
            /// </summary>
            public object GetPropertyOwner(PropertyDescriptor pd) { return this; }
        }
    }

    /// <summary>
    /// The rows of a PropertyGridEx.
    /// </summary>
    public class CustomPropertyCollection : List<CustomProperty>
    {
        public void Add(object parTag, string parName, object parValue, bool parReadOnly, string parCategory, string parDescription, bool parVisible)
        {
            Add(new CustomProperty(parTag, parName, parValue, parReadOnly, parCategory, parDescription, parVisible));
        }

        /// <summary>
        /// A row with a numeric range (level, wait time, colour temperature, slider).
        /// </summary>
        public void Add(object parTag, string parName, object parValue, object parMin, object parMax, object parSteps, int parDecimals, bool parReadOnly, string parCategory, string parDescription, bool parVisible)
        {
            // The range values are kept as object so any numeric type fits. The wait-time
            // attribute later parses Maximum through ToString.
            CustomProperty cp = new CustomProperty(parTag, parName, parValue, parReadOnly, parCategory, parDescription, parVisible);
            cp.Minimum = parMin;
            cp.Maximum = parMax;
            cp.Steps = parSteps;
            cp.Decimals = parDecimals;
            Add(cp);
        }
    }

    /// <summary>
    /// One row: name, category, help text, value, read-only and visible flags, the editor to use
    /// and the caller's Tag. List-box rows show the Name of a BoxData in Datasource and keep the
    /// chosen BoxData in SelectedItem.
    /// </summary>
    public class CustomProperty
    {
        /// <summary>
        /// none is the first value, so a row whose UsedEditor is never set uses none and the
        /// default editor lookup.
        /// </summary>
        public enum usedEditorType { none, waitTime, listBox, level, startTime, ipAddress, colorTemperature, RGB, RGBW, weekDay, folderBrowserEditor, fileNameEditor, slider }

        public CustomProperty(object parTag, string parName, object parValue, bool parReadOnly, string parCategory, string parDescription, bool parVisible)
        {
            Tag = parTag;
            Name = parName;
            Value = parValue;
            IsReadOnly = parReadOnly;
            Category = parCategory;
            Description = parDescription;
            Visible = parVisible;
        }

        public object Tag { get; set; }
        public string Name { get; set; }
        public object Value { get; set; }
        public bool IsReadOnly { get; set; }
        public string Category { get; set; }
        public string Description { get; set; }
        public bool Visible { get; set; }
        public usedEditorType UsedEditor { get; set; }
        public object Datasource { get; set; }
        public object SelectedItem { get; set; }
        public object Minimum { get; set; }
        public object Maximum { get; set; }
        public object Steps { get; set; }
        public int Decimals { get; set; }
        public UIFilenameEditor.FileDialogType FileNameDialogType { get; set; }
        public string FileNameFilter { get; set; }

        /// <summary>
        /// The descriptor the grid works with; CustomProperty leads back to the row.
        /// </summary>
        public class CustomPropertyDescriptor : PropertyDescriptor
        {
            readonly CustomProperty property;

            /// <summary>
            /// The internal name is "P" plus the index, so two rows may share a display Name
            /// without clashing.
            /// </summary>
            public CustomPropertyDescriptor(CustomProperty parProperty, int parIndex)
                : base("P" + parIndex, BuildAttributes(parProperty))
            {
                property = parProperty;
            }

            public object CustomProperty { get { return property; } }

            static Attribute[] BuildAttributes(CustomProperty p)
            {
                List<Attribute> list = new List<Attribute>();
                // A null Category, Description or Name becomes an empty string in these
                // attributes. The overrides below return the row's raw, possibly null, values.
                list.Add(new CategoryAttribute(p.Category ?? string.Empty));
                list.Add(new DescriptionAttribute(p.Description ?? string.Empty));
                list.Add(new DisplayNameAttribute(p.Name ?? string.Empty));
                if (p.UsedEditor == usedEditorType.waitTime)
                {
                    double max;
                    // Maximum is turned into a double through its text. For example, an int 3600
                    // gives "3600" and then 3600.0, while a null or unparseable Maximum passes
                    // null.
                    list.Add(new global::PropertyGridEx.UIWaitTimeEditor.WaitTimeAttribute(p.Maximum != null && double.TryParse(p.Maximum.ToString(), out max) ? max : null));
                }
                if (p.UsedEditor == usedEditorType.weekDay)
                {
                    global::PropertyGridEx.UIWeekDayEditor.WeekDayAttribute weekDay = new global::PropertyGridEx.UIWeekDayEditor.WeekDayAttribute();
                    int days;
                    // The row's Value is read as a whole number of days. For example, Value 5
                    // calls Set(5). A value that does not parse leaves the attribute as
                    // constructed.
                    if (p.Value != null && int.TryParse(p.Value.ToString(), out days)) weekDay.Set(days);
                    list.Add(weekDay);
                }
                return list.ToArray();
            }

            /// <summary>
            /// These overrides read the row live, unlike the attributes, which keep the values from
            /// when the descriptor was built.
            /// </summary>
            public override string DisplayName { get { return property.Name; } }
            public override string Category { get { return property.Category; } }
            public override string Description { get { return property.Description; } }
            public override Type ComponentType { get { return typeof(CustomProperty); } }
            public override bool IsReadOnly { get { return property.IsReadOnly; } }
            /// <summary>
            /// The type comes from the current Value, and a null Value is treated as string. This
            /// type drives the default converter and editor lookup.
            /// </summary>
            public override Type PropertyType { get { return property.Value != null ? property.Value.GetType() : typeof(string); } }
            /// <summary>
            /// With no reset and ShouldSerializeValue false, the grid never offers Reset and never
            /// shows a value as changed from its default.
            /// </summary>
            public override bool CanResetValue(object component) { return false; }
            public override void ResetValue(object component) { }
            public override bool ShouldSerializeValue(object component) { return false; }
            public override object GetValue(object component) { return property.Value; }

            public override void SetValue(object component, object value)
            {
                // The new value is stored before the list-box lookup, so Value is set even when no
                // entry matches.
                property.Value = value;
                if (property.UsedEditor == usedEditorType.listBox)
                {
                    // Cleared first, so a value with no matching entry leaves SelectedItem null.
                    property.SelectedItem = null;
                    IEnumerable list = property.Datasource as IEnumerable;
                    if (list != null)
                    {
                        foreach (object entry in list)
                        {
                            BoxData boxData = entry as BoxData;
                            // Matching is by the value's text against BoxData.Name. With duplicate
                            // names the first entry wins, and entries that are not BoxData never
                            // match.
                            if (boxData != null && boxData.Name == (value != null ? value.ToString() : null))
                            {
                                property.SelectedItem = boxData;
                                break;
                            }
                        }
                    }
                }
                // Raised after Value and SelectedItem are both updated, so listeners see a
                // consistent row.
                OnValueChanged(component, EventArgs.Empty);
            }

            public override TypeConverter Converter
            {
                // Only list-box rows get the restricted converter. A new converter is made on each
                // read and holds the row, not a copy of its list.
                get { return property.UsedEditor == usedEditorType.listBox ? new ListConverter(property) : base.Converter; }
            }

            public override object GetEditor(Type editorBaseType)
            {
                // Only drop-down or modal editors are supplied here. Requests for any other editor
                // base type go to the default lookup.
                if (editorBaseType == typeof(UITypeEditor))
                {
                    switch (property.UsedEditor)
                    {
                        case usedEditorType.waitTime: return new global::PropertyGridEx.UIWaitTimeEditor();
                        case usedEditorType.weekDay: return new global::PropertyGridEx.UIWeekDayEditor();
                        case usedEditorType.folderBrowserEditor: return new FolderNameEditor();
                        // The dialog kind and filter are read from the row each time an editor is
                        // asked for, so changes to them apply on the next edit.
                        case usedEditorType.fileNameEditor: return new UIFilenameEditor(property.FileNameDialogType, property.FileNameFilter);
                    }
                }
                // Every other UsedEditor value, and none, gets the default editor for
                // PropertyType.
                return base.GetEditor(editorBaseType);
            }
        }

        /// <summary>
        /// Offers the names of the row's Datasource as the only values.
        /// </summary>
        class ListConverter : StringConverter
        {
            readonly CustomProperty property;
            public ListConverter(CustomProperty parProperty) { property = parProperty; }
            public override bool GetStandardValuesSupported(ITypeDescriptorContext context) { return true; }
            /// <summary>
            /// Exclusive values make the grid offer a drop-down only, with no free text.
            /// </summary>
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) { return true; }
            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                List<string> names = new List<string>();
                IEnumerable list = property.Datasource as IEnumerable;
                if (list != null)
                {
                    foreach (object entry in list)
                    {
                        BoxData boxData = entry as BoxData;
                        // Entries that are not BoxData are shown as their text, and a null entry
                        // as an empty string. Picking one still leaves SelectedItem null in
                        // SetValue.
                        names.Add(boxData != null ? boxData.Name : Convert.ToString(entry));
                    }
                }
                return new StandardValuesCollection(names);
            }
        }
    }

    /// <summary>
    /// File name editor of a row: an open or save dialog with the row's filter.
    /// </summary>
    public class UIFilenameEditor : UITypeEditor
    {
        public enum FileDialogType { LoadFileDialog, SaveFileDialog }

        readonly FileDialogType dialogType;
        readonly string filter;

        public UIFilenameEditor(FileDialogType parType, string parFilter)
        {
            dialogType = parType;
            filter = parFilter;
        }

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            // Modal makes the grid show a button that opens the dialog through EditValue.
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // The using block disposes the dialog whether or not a file was chosen.
            using (FileDialog dialog = dialogType == FileDialogType.SaveFileDialog ? new SaveFileDialog() : new OpenFileDialog())
            {
                if (!string.IsNullOrEmpty(filter)) dialog.Filter = filter;
                // The current value preselects the file name in the dialog.
                if (value != null) dialog.FileName = value.ToString();
                // On Cancel or any result other than OK, the original value is returned unchanged,
                // so the row keeps its old file name.
                if (dialog.ShowDialog() == DialogResult.OK) value = dialog.FileName;
            }
            return value;
        }
    }
}
