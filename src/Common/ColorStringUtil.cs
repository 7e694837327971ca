/*
 * Declares an empty class with only a parameterless constructor.
 */
using System.Windows.Forms;



namespace Common
{
    public class ColorStringUtil
    {
        public ColorStringUtil()
        {
        }
    }
}
