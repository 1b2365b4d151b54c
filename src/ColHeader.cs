using System.Windows.Forms;

namespace Lua_Remote_Debugger
{
    /// <summary>
    /// A column header that remembers its sort direction; a click on the column flips it.
    /// </summary>
    public class ColHeader : ColumnHeader
    {
        public bool ascending;

        public ColHeader(string text, int width, HorizontalAlignment align, bool asc)
        {
            this.Text = text;
            this.Width = width;
            this.TextAlign = align;
            this.ascending = asc;
        }
    }
}
