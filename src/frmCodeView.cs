/*
 * Tool window that shows one source file through a CodeLoader bound to its list view and scrolls
 * to a requested line. Each row's checkbox toggles a breakpoint on that line. ItemCheck runs first
 * and can revert the toggle. ItemChecked then records the change in CodeLoader's static marks and
 * sends SETB or DELB through HostThread.
 */
using System;
using System.Windows.Forms;

namespace Lua_Remote_Debugger {
    public partial class frmCodeView : Form {
        protected CodeLoader CodeLoader;
        protected HostThread HostThread;
        private string file = "";
        /// <summary>
        /// -1 means no line to locate when the file loads.
        /// </summary>
        private int line = -1;
        /// <summary>
        /// Set once closing begins, so check changes raised after that send nothing to the host.
        /// </summary>
        private bool lvwCode_ItemChecked_pause = false;

        public frmCodeView(string file, int line, HostThread host) {
            InitializeComponent();
            L18nMan.UpdateL18n(this);
            this.Text = L18nMan.GetString(this, "Text") + " - " + file;
            this.file = file;
            this.HostThread = host;
            this.line = line;
        }

        /// <summary>
        /// The CodeLoader exists only from Load onward, and FormClosed unloads it.
        /// </summary>
        private void frmCodeView_Load(object sender, EventArgs e) {
            this.CodeLoader = new CodeLoader(this.lvwCode);
            this.CodeLoader.LoadFile(file);
            if (this.line != -1) {
                this.CodeLoader.Locate(this.line);
            }
        }

        private void frmCodeView_FormClosed(object sender, FormClosedEventArgs e) {
            CodeLoader.Unload();
        }

        private void lvwCode_ItemChecked(object sender, ItemCheckedEventArgs e) {
            // Changes are ignored while CodeLoader.InAction is set or the form is closing.
            if (!CodeLoader.InAction && !lvwCode_ItemChecked_pause) {
                if (Lua_Remote_Debugger.CodeLoader.SetBreakpointAvailable) {
                    string filename = CodeLoader.CurrentFile;
                    if (e.Item.Checked) {
                        Lua_Remote_Debugger.CodeLoader.MarkBreakpoint(filename, e.Item.Index + 1);
                        this.HostThread.SETB(filename, e.Item.Index + 1);
                    }
                    else {
                        Lua_Remote_Debugger.CodeLoader.UnmarkBreakpoint(filename, e.Item.Index + 1);
                        this.HostThread.DELB(filename, e.Item.Index + 1);
                    }
                }
            }
        }

        private void frmCodeView_FormClosing(object sender, FormClosingEventArgs e) {
            lvwCode_ItemChecked_pause = true;
        }

        private void lvwCode_ItemCheck(object sender, ItemCheckEventArgs e) {
            if (!Lua_Remote_Debugger.CodeLoader.SetBreakpointAvailable || !CodeLoader.IsFile) {
                // Resetting NewValue to CurrentValue cancels the toggle, so the box never changes
                // when breakpoints are unavailable or the view is not a file.
                e.NewValue = e.CurrentValue;
            }
        }
    }
}
