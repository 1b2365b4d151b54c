/*
 * Carries one log message with the same fields that Log.print takes; the one-argument constructor
 * fills in Log.print's defaults of silver, not bold and LogType.Default.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Lua_Remote_Debugger
{
    public class LogEventArgs : EventArgs
    {
        public string LogString;
        public Color ForeColor;
        public bool Bold;
        public LogType Type;

        public LogEventArgs(string log)
        {
            LogString = log;
            ForeColor = Color.Silver;
            Bold = false;
            Type = LogType.Default;
        }
        public LogEventArgs(LogType type, string log, Color color, bool bold)
        {
            LogString = log;
            ForeColor = color;
            Bold = bold;
            Type = type;
        }
    }
}
