/*
 * Plain holders for a file name and a line number, where -1 is the line until one is given;
 * LinePositionWatch adds a watch number, which also starts at -1.
 */
using System.Windows.Forms;

namespace Lua_Remote_Debugger
{
    public class LinePosition
    {
        public string file = "";
        public int line = -1;

        public LinePosition()
        {
        }

        public LinePosition(string file, int line)
        {
            this.file = file;
            this.line = line;
        }
    }

    public class LinePositionWatch : LinePosition
    {
        public int watch = -1;

        public LinePositionWatch()
        {
        }

        public LinePositionWatch(string file, int line, int watch)
        {
            this.file = file;
            this.line = line;
            this.watch = watch;
        }
    }
}
