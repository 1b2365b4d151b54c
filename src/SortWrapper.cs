using System;
using System.Collections;
using System.Windows.Forms;

namespace Lua_Remote_Debugger
{
    /// <summary>
    /// Holds a list row and the column it is sorted by.
    /// </summary>
    public class SortWrapper
    {
        public ListViewItem sortItem;
        public int sortColumn;

        public SortWrapper(ListViewItem item, int column)
        {
            sortItem = item;
            sortColumn = column;
        }

        /// <summary>
        /// Orders wrappers by the text of their column, in the given direction.
        /// </summary>
        public class SortComparer : IComparer
        {
            bool ascending;

            public SortComparer(bool asc)
            {
                ascending = asc;
            }

            public int Compare(object x, object y)
            {
                SortWrapper a = (SortWrapper)x;
                SortWrapper b = (SortWrapper)y;
                int result = String.Compare(a.sortItem.SubItems[a.sortColumn].Text, b.sortItem.SubItems[b.sortColumn].Text, StringComparison.CurrentCulture);
                return ascending ? result : -result;
            }
        }
    }
}
