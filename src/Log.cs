/*
 * Appends timestamped lines to one of two RichTextBox targets: LogType.Connection goes to
 * connectionOutput and every other type to defaultOutput, while a target left null drops the
 * message. The shorter overloads print in silver and not bold.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Lua_Remote_Debugger
{
    public static class Log
    {
        public static RichTextBox defaultOutput = null, connectionOutput = null;
        public static void print(LogType type, string s, Color color, bool bold)
        {
            RichTextBox output = (type == LogType.Connection) ? connectionOutput : defaultOutput;
            if (output != null)
            {
                // The "T" format gives the long time pattern of the current culture.
                string log = "[" + DateTime.Now.ToString("T") + "] " + s + "\r\n";
                output.SelectionStart = output.Text.Length;
                output.SelectedText = log;
                // Steps back over s plus one character for the line break, so only s gets the
                // colour and the timestamp keeps the default; for s = "hi" the selection is those
                // 2 characters.
                output.Select(output.Text.Length - s.Length - 1, s.Length);
                output.SelectionColor = color;
                if (bold)
                {
                    output.SelectionFont = new System.Drawing.Font(output.SelectionFont, System.Drawing.FontStyle.Bold);
                }
                // Puts the caret back at the end so the next message appends there and the view
                // follows it.
                output.Select(output.Text.Length, 0);
                output.ScrollToCaret();
            }
        }

        public static void print(LogType type, string s)
        {
            print(type, s, Color.Silver, false);
        }

        public static void print(string s)
        {
            print(LogType.Default, s, Color.Silver, false);
        }
    }
}
