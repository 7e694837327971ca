using System.ComponentModel;

namespace Common
{
    /// <summary>
    /// Converter named on an element class. The property panel shows elements through
    /// CustomPropertyObject (their data items, with their access rights), so this converter only
    /// makes an element expandable where a grid gets the element itself.
    /// </summary>
    public class ElementConverterWithRights : ExpandableObjectConverter
    {
    }
}
