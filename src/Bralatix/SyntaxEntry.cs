/*
 * Plain data holder pairing a regular-expression string with a type, an id and a whole-word flag.
 */
using System.Windows.Forms;


namespace Bralatix
{
    public class SyntaxEntry
    {
        public string regExpression;
        public BRALATIX_Type type;
        public BRALATIX_ID id;
        public bool wholeWord;

        public SyntaxEntry()
        {}
    }
}
