using System;
using System.Windows.Forms;

namespace Lua_Remote_Debugger {
    /// <summary>
    /// Asks for the Lua expression of a new condition; OK closes it with DialogResult.OK.
    /// </summary>
    public partial class frmNewCondition : Form {
        public frmNewCondition() {
            InitializeComponent();
            L18nMan.UpdateL18n(this);
            this.Text = L18nMan.GetString(this, "Text");
        }

        /// <summary>
        /// The expression as typed.
        /// </summary>
        public string Expression {
            get { return txtExpression.Text; }
        }
    }
}
