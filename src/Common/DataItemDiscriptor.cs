/*
 * Describes one data item for display: a name fixed at construction, an optional resource key for
 * the shown text, a column width, sort and format choices, view flags, a category and an optional
 * editor that converts its values. Every constructor chains, directly or indirectly, into one of
 * two full constructors. The eight-argument one sets the text and a sort order, while the
 * five-argument one leaves the text null so that Text falls back to the name. Values missing from
 * a constructor's parameter list, such as category, read-only or public id, are assigned in the
 * constructor body after the chained call. MakeClone copies the settings into a new instance, and
 * WriteXml and ReadXml persist only the name and the width.
 */
using System;
using System.Text;
using System.Xml;
using Common;

namespace Common
{
  public class DataItemDiscriptor
  {
    public enum TypeDataSource
    {
      Original,
      Changed,
    }

    /// <summary>
    /// Width used by every constructor that takes no width argument; the (name, text, format)
    /// constructor passes 80 instead.
    /// </summary>
    private const Int32 defaultWidth = 50;
    private const TypeDataItemFormat defaultFormat = TypeDataItemFormat.Nothing;

    private string name;
    private string text;
    private TypeSortBy sortBy;
    private Int32 width = defaultWidth;
    private bool contentLanguageSensitive;
    private bool enableRange = false;
    private TypeDataSource dataSource;
    private TypeDataItemFormat typeDataItemFormat;
    private bool scanOnlyIfInvalid;
    private bool showInvalid;
    private bool isDataChangeLog;
    /// <summary>
    /// Starts empty rather than null. DataItemDiscriptorList.AddItem treats a null category as
    /// matching any other category when checking for duplicates, and an empty one as a category of
    /// its own.
    /// </summary>
    private string category = string.Empty;
    private TypeTranslation translation = TypeTranslation.Nothing;
    private bool readOnly;
    /// <summary>
    /// New descriptors carry ViewDefault, so list methods called with parOnlyDefault keep them
    /// unless the flags are replaced.
    /// </summary>
    private TypeDataItemDescriptorFlags flags = TypeDataItemDescriptorFlags.ViewDefault;
    private object tag;
    private DataItemEditor_Base dataItemEditor;
    private string helpText = string.Empty;
    private string publicId;

    // property
    public string Name 
    { 
      get 
      { 
        return name; 
      } 
    }

    public string Text
    {
      get
      {
        // The stored text is used as a resource key and resolved on every read. When no text was
        // given, the raw name is shown, untranslated.
        if (text != null)
          return Resource.GetString(text);
        else
          return name;
      }
      set
      {
        text = value;
      }
    }

    public  TypeSortBy SortBy 
    { 
      get 
      { 
        return sortBy; 
      } 
      set 
      { 
        sortBy = value; 
      } 
    }

    /// <summary>
    /// There is no setter, so the width changes only through a constructor or ReadXml.
    /// </summary>
    public Int32 Width
    {
      get
      {
        return width;
      }
    }

    public bool ContentLanguageSensitive
    {
      get
      {
        return contentLanguageSensitive;
      }
      set
      {
        contentLanguageSensitive = value;
      }
    }

    public bool EnableRange
    {
      get
      {
        return enableRange;
      }
      set
      {
        enableRange = value;
      }
    }

    private TypeDataSource DataSource
    {
      get
      {
        return dataSource;
      }
      set
      {
        dataSource = value;
      }
    }

    public TypeDataItemFormat TypeDataItemFormat
    {
      get
      {
        return typeDataItemFormat;
      }
      set
      {
        typeDataItemFormat = value;
      }
    }

    public bool ScanOnlyIfInvalid
    {
      get
      {
        return scanOnlyIfInvalid;
      }
      set
      {
        scanOnlyIfInvalid = value;
      }
    }

    public bool ShowInvalid
    {
      get
      {
        return showInvalid;
      }
      set
      {
        showInvalid = value;
      }
    }

    public bool IsDataChangeLog
    {
      get
      {
        return isDataChangeLog;
      }
      set
      {
        isDataChangeLog = value;
      }
    }

    public string Category
    {
      get
      {
        return category;
      }
      set
      {
        category = value;
      }
    }

    public TypeTranslation Translation
    {
      get
      {
        return translation;
      }
      set
      {
        translation = value;
      }
    }

    public bool ReadOnly
    {
      get
      {
        return readOnly;
      }
      set
      {
        readOnly = value;
      }
    }

    public TypeDataItemDescriptorFlags Flags
    {
      get
      {
        return flags;
      }
      set
      {
        flags = value;
      }
    }

    public object Tag
    {
      get
      {
        return tag;
      }
      set
      {
        tag = value;
      }
    }

    public DataItemEditor_Base DataItemEditor
    {
      get
      {
        return dataItemEditor;
      }
      set
      {
        dataItemEditor = value;
      }
    }

    public string HelpText
    {
      get
      {
        // The stored value is always passed through the resource lookup, including the empty
        // default.
        return Resource.GetString(helpText);
      }
      set
      {
        helpText = value;
      }
    }

    public string PublicId
    {
      get
      {
        return publicId;
      }
      set
      {
        publicId = value;
      }
    }

    // constructor
    public DataItemDiscriptor(string name)
      : this(name, defaultWidth, defaultFormat, false, false)
    {

    }

    public DataItemDiscriptor(string name, bool scanOnlyIfInvalid)
      : this(name, defaultWidth, defaultFormat, scanOnlyIfInvalid, false)
    {

    }

    public DataItemDiscriptor(string name, Int32 width)
      : this(name, width, defaultFormat, false, false)
    {

    }

    /// <summary>
    /// Category and read-only are not parameters of the chained constructor, so they are set
    /// afterwards. With a category of "A", the chained call first leaves the default empty category
    /// and this body replaces it.
    /// </summary>
    public DataItemDiscriptor(string name, string text, string category, bool readOnly)
      : this(name, text, TypeSortBy.Number, defaultWidth, defaultFormat, false, false, false)
    {
      this.category = category;
      this.readOnly = readOnly;

    }

    public DataItemDiscriptor(string name, string text, string category, bool readOnly, string parPublicId)
      : this(name, text, TypeSortBy.Number, defaultWidth, defaultFormat, false, false, false)
    {
      this.category = category;
      this.readOnly = readOnly;
      publicId = parPublicId;
    }

    public DataItemDiscriptor(string name, string text, string category, int parWidth, TypeDataItemDescriptorFlags parFlags, Boolean parIsDataChangeLog)
      : this(name, text, TypeSortBy.Number, parWidth, defaultFormat, false, false, parIsDataChangeLog)
    {
      this.category = category;
      this.flags = parFlags;
    }

    public DataItemDiscriptor(string name, string text, string category, TypeTranslation translation)
      : this(name, text, TypeSortBy.Number, defaultWidth, defaultFormat, false, false, false)
    {
      this.category = category;
      this.translation = translation;

    }

    public DataItemDiscriptor(string name, string text, Int32 width)
      : this(name, text, TypeSortBy.Number, width, defaultFormat, false, false, false)
    {
    }

    public DataItemDiscriptor(string name, string text, string category, Int32 width)
      : this(name, text, TypeSortBy.Number, width, defaultFormat, false, false, false)
    {
      this.category = category;
    }

    /// <summary>
    /// Goes through the (name, text, category, width) constructor with the default width of 50.
    /// </summary>
    public DataItemDiscriptor(string name, string text, string category)
      : this(name, text, category, defaultWidth)
    {
    }

    /// <summary>Item of the given kind; the kind flags only name it, the column is a default one.</summary>
    public DataItemDiscriptor(string name, TypeDataItem kind)
      : this(name)
    {
    }

    public DataItemDiscriptor(string name, string text, TypeSortBy sortBy, Int32 width)
      : this(name, text, sortBy, width, defaultFormat, false, false, false)
    {
    }

    /// <summary>
    /// The five-argument constructor has no text parameter, so the text is assigned after the
    /// chain. The width here is 80, not the default 50.
    /// </summary>
    public DataItemDiscriptor(string name, string text, TypeDataItemFormat format)
      : this(name, 80, format, false, false)
    {
      this.text = text;
    }

    public DataItemDiscriptor(string name, Int32 width, bool scanOnlyIfInvalid)
      : this(name, width, defaultFormat, scanOnlyIfInvalid, false)
    {

    }

    public DataItemDiscriptor(string name, Int32 width, bool scanOnlyIfInvalid, bool showInvalid)
      : this(name, width, defaultFormat, scanOnlyIfInvalid, showInvalid)
    {
    }

    public DataItemDiscriptor(string name, Int32 width, TypeDataItemFormat format)
      : this(name, width, format, false, false)
    {

    }

    public DataItemDiscriptor(string name, Int32 width, TypeDataItemFormat format, bool scanOnlyIfInvalid)
      : this(name, width, format, scanOnlyIfInvalid, false)
    {

    }

    /// <summary>
    /// Leaves text null and sortBy at its enum default; constructors that end here show the name as
    /// their Text.
    /// </summary>
    public DataItemDiscriptor(string name, Int32 width, TypeDataItemFormat format, bool scanOnlyIfInvalid, bool showInvalid)
    {
      this.name = name;
      this.width = width;
      this.typeDataItemFormat = format;
      this.scanOnlyIfInvalid = scanOnlyIfInvalid;
      this.showInvalid = showInvalid;
    }

    public DataItemDiscriptor(string name, Int32 width, TypeDataItemFormat format, bool scanOnlyIfInvalid, bool showInvalid, bool isDataChangeLog)
      : this(name, null, TypeSortBy.Number, width, format, scanOnlyIfInvalid, showInvalid, isDataChangeLog)
    {
    }

    /// <summary>
    /// Sets the SortBy value that the other text-taking constructors pass in, which is always
    /// TypeSortBy.Number.
    /// </summary>
    public DataItemDiscriptor(string name, string text, TypeSortBy sortBy, Int32 width, TypeDataItemFormat format, bool scanOnlyIfInvalid, bool showInvalid, bool isDataChangeLog)
    {
      this.name = name;
      this.text = text;
      this.sortBy = sortBy;
      this.width = width;
      this.typeDataItemFormat = format;
      this.scanOnlyIfInvalid = scanOnlyIfInvalid;
      this.showInvalid = showInvalid;
      this.isDataChangeLog = isDataChangeLog;
    }


    /// <summary>
    /// Returns the raw name, not the resource-resolved Text.
    /// </summary>
    public override string ToString()
    {
      return name;
    }

    /// <summary>
    /// The clone shares the same tag and editor objects as the source. It is built from the raw
    /// text and help text keys, so it resolves them the same way. Public id, EnableRange and the
    /// data source are not copied and keep their default values.
    /// </summary>
    public DataItemDiscriptor MakeClone()
    {
      DataItemDiscriptor returnValue = new DataItemDiscriptor(this.name, this.text, this.sortBy, this.width, this.typeDataItemFormat, this.scanOnlyIfInvalid, this.showInvalid, this.isDataChangeLog);
      returnValue.contentLanguageSensitive = this.contentLanguageSensitive;
      returnValue.category = this.category;
      returnValue.translation = this.translation;
      returnValue.readOnly = this.readOnly;
      returnValue.tag = tag;
      returnValue.Flags = this.flags;
      returnValue.DataItemEditor = this.dataItemEditor;
      returnValue.HelpText = this.helpText;

      return returnValue;
    }
    /// <summary>
    /// Writes only the name and width as attributes of the element the caller has already opened;
    /// every other setting is left out.
    /// </summary>
    public void WriteXml(XmlWriter writer)
    {
      // with property
      writer.Xml.WriteAttributeString("Name", this.Name);
      writer.Xml.WriteAttributeString("Width", this.width.ToString());

    }

    /// <summary>
    /// The fields are passed by ref, so the reader writes straight into name and width. Every other
    /// setting of the instance is left unchanged.
    /// </summary>
    public void ReadXml(XmlReader reader)
    {
      bool result;

      // with property
      reader.Xml.ReadAttrString("Name", ref this.name, this.Name);
      result = reader.Xml.ReadAttrInt("Width", ref this.width, this.width);
    }
  }
}
