/*
 * About box that localizes its controls and shows the executing assembly's version after a
 * localized prefix. It closes on a click anywhere on the form or on Escape, and its link opens a
 * mailto address.
 */
using System;
using System.Windows.Forms;
using System.Reflection;

namespace Lua_Remote_Debugger {
    public partial class frmAbout : Form {
        public frmAbout() {
            InitializeComponent();
            L18nMan.UpdateL18n(this);
            this.lblVersion.Text = L18nMan.GetString(this, "Version") + Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        private void HideForm(object sender, EventArgs e) {
            this.Close();
        }

        /// <summary>
        /// KeyPreview is set on the form, so Escape reaches this handler even when a child control
        /// has focus.
        /// </summary>
        private void frmAbout_KeyUp(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Escape) {
                this.Close();
            }
        }

        private void lnkEMail_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            System.Diagnostics.Process.Start("mailto:feedback@mail.example");
        }
    }
}
