
/*
 * Holds a format identifier text and a display text, both set once in the constructor and exposed
 * through read-only properties.
 */
namespace Common
{
    public class ToolTipList1Entry
    {
        public string TxtIdFormat { get { return txtIdFormat; } }
        public string Txt { get { return txt; } }

        string txtIdFormat = "";
        string txt = "";

        public ToolTipList1Entry(string parTxtIdFormat, string parTxt)
        {
            txtIdFormat = parTxtIdFormat;
            txt = parTxt;
        }
    }
}
