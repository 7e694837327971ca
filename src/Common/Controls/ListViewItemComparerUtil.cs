/*
 * Orders ListView rows by the text of one column, for use wherever an IComparer is accepted. The
 * column index is fixed at construction, and the sort mode is copied from an optional descriptor.
 * Compare then picks numeric or string comparison by that mode.
 */
using System;
using System.Windows.Forms;
using System.Collections;

namespace Common.Controls
{
	class ListViewItemComparerUtil : IComparer
	{
		private int col;
        private TypeSortBy sortBy;

        public ListViewItemComparerUtil()
		{
			col = 0;
		}

		public ListViewItemComparerUtil( int column )
		{
			col = column;
		}

        /// <summary>
        /// A null descriptor leaves sortBy at its enum default.
        /// </summary>
        public ListViewItemComparerUtil( int column, DataItemDiscriptor dataItemDiscriptor )
		{
			col	      = column;

            if( dataItemDiscriptor != null )
            {
                sortBy = dataItemDiscriptor.SortBy;
            }
		}

		public int Compare( object x, object y )
		{
            switch( sortBy )
            {
                case TypeSortBy.TypeByDouble:
                    // Any exception here, such as an invalid cast or a column beyond SubItems, is
                    // caught, and the pair counts as equal.
                    try
                    {
                        double d1 = StringUtil.StringToDouble( ( ( ListViewItem )x ).SubItems[ col ].Text );
                        double d2 = StringUtil.StringToDouble( ( ( ListViewItem )y ).SubItems[ col ].Text );
                        // If either value is NaN, both tests fail, so the result is 0.
                        if( d1 < d2 )
                        {
                            return -1;
                        }
                        else if( d1 > d2 )
                        {
                            return 1;
                        }
                    }
                    catch { }

                    return 0;
                // Both peak modes share plain, culture-sensitive string order.
                case TypeSortBy.TypeByString:
                case TypeSortBy.TypeByPeaks1:
                case TypeSortBy.TypeByPeaks2:
                    return String.Compare( ( ( ListViewItem )x ).SubItems[ col ].Text, ( ( ListViewItem )y ).SubItems[ col ].Text );
            }

            // Any other sort mode treats every pair as equal.
            return 0;
		}
	}
}
