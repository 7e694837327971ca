/*
 * Holds the same six hex-entry fields as ColorPrimariesControl, but InitializeComponent lays them
 * out in a row, each under its own numbered label; Clear and the index lookup behave the same.
 */
using System.Windows.Forms;

namespace Common.Controls
{
    public partial class ColorPrimariesControlHorizontal : UserControl
    {
        public ColorPrimariesControlHorizontal()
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
        /// Index n selects the field at x = 60 * n, e.g. n = 2 returns the one at x = 120; n of 6
        /// or more returns null.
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
