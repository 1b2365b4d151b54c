/*
 * Window listing the key/value pairs of one Lua table, parsed from text the host sends. Rows whose
 * value is a table reference get "(->)" on the key. Double-clicking such a row, or releasing any
 * key in the list, asks HostThread for that table via GETT. Releasing any key on the form hides
 * it. An empty table shows a message and the window closes as soon as it is shown.
 */
using System;
using System.Windows.Forms;

namespace Lua_Remote_Debugger {
    public partial class frmTableView : Form {
        protected HostThread HostThread;
        private bool CloseMe = false;

        public frmTableView(string expr, HostThread host) {
            InitializeComponent();
            L18nMan.UpdateL18n(this);
            // ParseTable runs before HostThread is assigned; it does not use it.
            this.ParseTable(expr);
            this.HostThread = host;
        }

        /// <summary>
        /// Expects the table name, then '\r', then "key=value" pieces separated by ';', each side
        /// passed through DebuggerHost.decode. Empty pieces, such as the one after a trailing ';',
        /// are skipped.
        /// </summary>
        private void ParseTable(string expr) {
            string[] lines = expr.Split('\r');
            string name = lines[0];
            this.Text = L18nMan.GetString(this, "Text") + " - " + name;
            string[] pairs = lines[1].Split(';');
            lvwLocals.BeginUpdate();
            lvwLocals.Items.Clear();
            foreach (string pair in pairs) {
                if (pair != "") {
                    string[] pair_split = pair.Split('=');
                    string key = DebuggerHost.decode(pair_split[0], true);
                    string value = DebuggerHost.decode(pair_split[1]);
                    // The value must be longer than six characters, so a bare "table:" is not
                    // marked as a table.
                    if (value.Length > 6 && value.Substring(0, 6) == "table:") {
                        key += "(->)";
                    }
                    lvwLocals.Items.Add(new ListViewItem(new string[] { key, value })).ToolTipText = L18nMan.GetString(this, "DoubleClickToView");
                }
            }
            lvwLocals.EndUpdate();

            // This runs inside the constructor, so the close is deferred through CloseMe until the
            // Shown event.
            if (lvwLocals.Items.Count <= 0) {
                MessageBox.Show(L18nMan.GetString(this, "EmptyTable"), L18nMan.GetString(this, "EmptyTableTitle"),
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.CloseMe = true;
            }
        }

        private void lvwLocals_MouseDoubleClick(object sender, MouseEventArgs e) {
            if (lvwLocals.SelectedItems.Count > 0) {
                ListViewItem lvi = lvwLocals.SelectedItems[0];
                // This is the same prefix test as in ParseTable. The whole value text is passed to
                // GETT.
                if (lvi.SubItems[1].Text.Length > 6 && lvi.SubItems[1].Text.Substring(0, 6) == "table:") {
                    this.HostThread.GETT(lvi.SubItems[1].Text);
                }
            }
        }

        private void frmTableView_KeyUp(object sender, KeyEventArgs e) {
            this.Hide();
        }

        private void lvwLocals_KeyUp(object sender, KeyEventArgs e) {
            // Reuses the double-click handler with a synthesized two-click left-button event.
            this.lvwLocals_MouseDoubleClick(sender, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
        }

        private void frmTableView_Shown(object sender, EventArgs e) {
            if (this.CloseMe) {
                this.Close();
            }
        }
    }
}
