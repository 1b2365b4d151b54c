namespace Lua_Remote_Debugger {
    partial class frmAbout {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAbout));
            this.lblVersion = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblAnyQuestion = new System.Windows.Forms.Label();
            this.lnkEMail = new System.Windows.Forms.LinkLabel();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.BackColor = System.Drawing.Color.Transparent;
            this.lblVersion.ForeColor = System.Drawing.Color.White;
            this.lblVersion.Location = new System.Drawing.Point(19, 110);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(61, 13);
            this.lblVersion.TabIndex = 0;
            this.lblVersion.Text = "Version 1.0";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel1.Controls.Add(this.lblAnyQuestion);
            this.flowLayoutPanel1.Controls.Add(this.lnkEMail);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(15, 129);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(460, 22);
            this.flowLayoutPanel1.TabIndex = 3;
            // 
            // lblAnyQuestion
            // 
            this.lblAnyQuestion.AutoSize = true;
            this.lblAnyQuestion.BackColor = System.Drawing.Color.Transparent;
            this.lblAnyQuestion.ForeColor = System.Drawing.Color.White;
            this.lblAnyQuestion.Location = new System.Drawing.Point(3, 0);
            this.lblAnyQuestion.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblAnyQuestion.Name = "lblAnyQuestion";
            this.lblAnyQuestion.Size = new System.Drawing.Size(230, 13);
            this.lblAnyQuestion.TabIndex = 3;
            this.lblAnyQuestion.Text = "Any questions or suggestions are welcomed at";
            // 
            // lnkEMail
            // 
            this.lnkEMail.AutoSize = true;
            this.lnkEMail.BackColor = System.Drawing.Color.Transparent;
            this.lnkEMail.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lnkEMail.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(233)))), ((int)(((byte)(255)))));
            this.lnkEMail.Location = new System.Drawing.Point(233, 0);
            this.lnkEMail.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.lnkEMail.Name = "lnkEMail";
            this.lnkEMail.Size = new System.Drawing.Size(116, 13);
            this.lnkEMail.TabIndex = 4;
            this.lnkEMail.TabStop = true;
            this.lnkEMail.Text = "feedback@mail.example";
            this.lnkEMail.UseMnemonic = false;
            this.lnkEMail.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkEMail_LinkClicked);
            // 
            // frmAbout
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(650, 300);
            this.ControlBox = false;
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.lblVersion);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAbout";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Click += new System.EventHandler(this.HideForm);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmAbout_KeyUp);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Label lblAnyQuestion;
        private System.Windows.Forms.LinkLabel lnkEMail;
    }
}
