using System;
using System.Windows.Forms;

namespace Lua_Remote_Debugger {
    /// <summary>
    /// To emulate the console
    /// </summary>
    public static class Console {
        public static RichTextBox input = null;
        public static RichTextBox output = null;

        /// <summary>
        /// prints stuff to output console.
        /// </summary>
        public static void print(string s) {
            if (output != null) {
                output.Text = output.Text + s + "\r\n";
                // Selecting the last character puts the caret at the end, so ScrollToCaret shows
                // the newest line.
                output.Select(output.Text.Length - 1, 1);
                output.ScrollToCaret();
            }
        }
    }
}
