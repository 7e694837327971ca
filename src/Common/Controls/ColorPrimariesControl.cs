/*
 * Groups six hex-entry UShortControl fields, which InitializeComponent stacks in one column under
 * a single label, so callers can reset them together or reach one by index.
 */
using System.Windows.Forms;

namespace Common.Controls
{
    public partial class ColorPrimariesControl : UserControl
    {
        public ColorPrimariesControl()
        {
            InitializeComponent();
        }
        public void Clear()
        {
            uShortControl_Pirmary0.Clear();
            uShortControl_Pirmary1.Clear();
            uShortControl_Pirmary2.Clear();
            uShortControl_Pirmary3.Clear();
            uShortControl_Pirmary4.Clear();
            uShortControl_Pirmary5.Clear();
        }
        /// <summary>
        /// Maps an index to its field, e.g. n = 3 gives uShortControl_Pirmary3; any n above 5
        /// returns null, so callers must check the result before use.
        /// </summary>
        public UShortControl GetPirmaryControl(byte n)
        {
            switch (n)
            {
                case 0: return uShortControl_Pirmary0;
                case 1: return uShortControl_Pirmary1;
                case 2: return uShortControl_Pirmary2;
                case 3: return uShortControl_Pirmary3;
                case 4: return uShortControl_Pirmary4;
                case 5: return uShortControl_Pirmary5;
                default: return null;
            }
        }
    }
}
