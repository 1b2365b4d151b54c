/*
 * Starts the debugger UI by enabling visual styles, choosing a UI language and handing it to
 * L18nMan, then running frmDebugger's message loop on this STA thread. The language defaults to
 * the current culture name, and a "lang=" argument overrides it.
 */
using System;
using System.Windows.Forms;
using System.Runtime;
using System.Resources;
using System.Text.RegularExpressions;
using System.Threading;

namespace Lua_Remote_Debugger {
    static class Program {
        /// <summary>
        /// The main entry.
        /// </summary>
        [STAThread]
        static void Main(string[] args) {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            string lang = System.Threading.Thread.CurrentThread.CurrentCulture.Name;
            foreach (string arg in args) {
                // Accepts arguments such as "lang = zh-CN" (spaces allowed around the parts).
                // "lang=en_US" fails the match because underscore is outside the letter/hyphen
                // class. If several arguments match, the last one wins.
                Regex regex = new Regex(@"^\s*lang\s*=\s*(?<lang>[a-zA-Z-]+)\s*$");
                Match match = regex.Match(arg);
                if (match.Success) {
                    lang = match.Result("${lang}");
                }
            }
            // The language is set before any form is built, since the forms call
            // L18nMan.UpdateL18n in their constructors.
            L18nMan.SetLanguage(lang);
            Application.Run(new frmDebugger());
        }
    }
}
