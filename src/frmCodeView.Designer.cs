namespace Lua_Remote_Debugger {
    partial class frmCodeView {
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCodeView));
            this.lvwCode = new System.Windows.Forms.ListView();
            this.chdImage = new System.Windows.Forms.ColumnHeader();
            this.chdLineNumber = new System.Windows.Forms.ColumnHeader();
            this.chdCode = new System.Windows.Forms.ColumnHeader();
            this.imlMain = new System.Windows.Forms.ImageList(this.components);
            this.imlState = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // lvwCode
            // 
            this.lvwCode.CheckBoxes = true;
            this.lvwCode.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chdImage,
            this.chdLineNumber,
            this.chdCode});
            this.lvwCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvwCode.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lvwCode.FullRowSelect = true;
            this.lvwCode.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvwCode.HideSelection = false;
            this.lvwCode.Location = new System.Drawing.Point(0, 0);
            this.lvwCode.Name = "lvwCode";
            this.lvwCode.Size = new System.Drawing.Size(621, 296);
            this.lvwCode.SmallImageList = this.imlMain;
            this.lvwCode.StateImageList = this.imlState;
            this.lvwCode.TabIndex = 1;
            this.lvwCode.UseCompatibleStateImageBehavior = false;
            this.lvwCode.View = System.Windows.Forms.View.Details;
            this.lvwCode.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lvwCode_ItemChecked);
            this.lvwCode.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lvwCode_ItemCheck);
            // 
            // chdImage
            // 
            this.chdImage.Tag = "chdImage";
            this.chdImage.Text = " ";
            this.chdImage.Width = 52;
            // 
            // chdLineNumber
            // 
            this.chdLineNumber.Tag = "chdLineNumber";
            this.chdLineNumber.Text = "#";
            this.chdLineNumber.Width = 45;
            // 
            // chdCode
            // 
            this.chdCode.Tag = "chdCode";
            this.chdCode.Text = "Code";
            this.chdCode.Width = 498;
            // 
            // imlMain
            // 
            this.imlMain.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlMain.ImageStream")));
            this.imlMain.TransparentColor = System.Drawing.Color.Transparent;
            this.imlMain.Images.SetKeyName(0, "CurrentLine");
            // 
            // imlState
            // 
            this.imlState.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlState.ImageStream")));
            this.imlState.TransparentColor = System.Drawing.Color.White;
            this.imlState.Images.SetKeyName(0, "RecordHS_grey_bg.gif");
            this.imlState.Images.SetKeyName(1, "RecordHS_bg.gif");
            // 
            // frmCodeView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(621, 296);
            this.Controls.Add(this.lvwCode);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "frmCodeView";
            this.Text = "Code View";
            this.Load += new System.EventHandler(this.frmCodeView_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmCodeView_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmCodeView_FormClosing);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView lvwCode;
        private System.Windows.Forms.ColumnHeader chdImage;
        private System.Windows.Forms.ColumnHeader chdLineNumber;
        private System.Windows.Forms.ColumnHeader chdCode;
        private System.Windows.Forms.ImageList imlMain;
        private System.Windows.Forms.ImageList imlState;
    }
}
