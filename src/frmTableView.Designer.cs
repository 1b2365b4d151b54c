namespace Lua_Remote_Debugger {
    partial class frmTableView {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.lvwLocals = new System.Windows.Forms.ListView();
            this.clhName = new System.Windows.Forms.ColumnHeader();
            this.clhValue = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // lvwLocals
            // 
            this.lvwLocals.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.clhName,
            this.clhValue});
            this.lvwLocals.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvwLocals.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lvwLocals.FullRowSelect = true;
            this.lvwLocals.Location = new System.Drawing.Point(0, 0);
            this.lvwLocals.Name = "lvwLocals";
            this.lvwLocals.Size = new System.Drawing.Size(504, 198);
            this.lvwLocals.TabIndex = 8;
            this.lvwLocals.UseCompatibleStateImageBehavior = false;
            this.lvwLocals.View = System.Windows.Forms.View.Details;
            this.lvwLocals.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvwLocals_MouseDoubleClick);
            this.lvwLocals.KeyUp += new System.Windows.Forms.KeyEventHandler(this.lvwLocals_KeyUp);
            // 
            // clhName
            // 
            this.clhName.Tag = "clhName";
            this.clhName.Text = "Name";
            this.clhName.Width = 195;
            // 
            // clhValue
            // 
            this.clhValue.Tag = "clhValue";
            this.clhValue.Text = "Value";
            this.clhValue.Width = 299;
            // 
            // frmTableView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(504, 198);
            this.Controls.Add(this.lvwLocals);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.KeyPreview = true;
            this.Name = "frmTableView";
            this.Text = "Table View";
            this.Shown += new System.EventHandler(this.frmTableView_Shown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmTableView_KeyUp);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView lvwLocals;
        private System.Windows.Forms.ColumnHeader clhName;
        private System.Windows.Forms.ColumnHeader clhValue;
    }
}
