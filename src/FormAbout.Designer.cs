namespace integritydl
{
    partial class FormAbout
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabAbout = new System.Windows.Forms.TabPage();
            this.pictureBoxIcon = new System.Windows.Forms.PictureBox();
            this.lbProduct = new System.Windows.Forms.Label();
            this.lbVersion = new System.Windows.Forms.Label();
            this.lbCompany = new System.Windows.Forms.Label();
            this.tabActivation = new System.Windows.Forms.TabPage();
            this.lbKey = new System.Windows.Forms.Label();
            this.tbKey = new System.Windows.Forms.TextBox();
            this.btnActivate = new System.Windows.Forms.Button();
            this.lbActivationInfo = new System.Windows.Forms.Label();
            this.panelButton = new System.Windows.Forms.FlowLayoutPanel();
            this.btnOK = new System.Windows.Forms.Button();
            this.tabControl.SuspendLayout();
            this.tabAbout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxIcon)).BeginInit();
            this.tabActivation.SuspendLayout();
            this.panelButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabAbout);
            this.tabControl.Controls.Add(this.tabActivation);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Name = "tabControl";
            // 
            // tabAbout
            // 
            this.tabAbout.Controls.Add(this.pictureBoxIcon);
            this.tabAbout.Controls.Add(this.lbProduct);
            this.tabAbout.Controls.Add(this.lbVersion);
            this.tabAbout.Controls.Add(this.lbCompany);
            this.tabAbout.Name = "tabAbout";
            this.tabAbout.Text = "About";
            // 
            // pictureBoxIcon
            // 
            this.pictureBoxIcon.Location = new System.Drawing.Point(16, 16);
            this.pictureBoxIcon.Name = "pictureBoxIcon";
            this.pictureBoxIcon.Size = new System.Drawing.Size(64, 64);
            this.pictureBoxIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // 
            // lbProduct
            // 
            this.lbProduct.AutoSize = true;
            this.lbProduct.Location = new System.Drawing.Point(96, 20);
            this.lbProduct.Name = "lbProduct";
            // 
            // lbVersion
            // 
            this.lbVersion.AutoSize = true;
            this.lbVersion.Location = new System.Drawing.Point(96, 44);
            this.lbVersion.Name = "lbVersion";
            // 
            // lbCompany
            // 
            this.lbCompany.AutoSize = true;
            this.lbCompany.Location = new System.Drawing.Point(96, 68);
            this.lbCompany.Name = "lbCompany";
            // 
            // tabActivation
            // 
            this.tabActivation.Controls.Add(this.lbKey);
            this.tabActivation.Controls.Add(this.tbKey);
            this.tabActivation.Controls.Add(this.btnActivate);
            this.tabActivation.Controls.Add(this.lbActivationInfo);
            this.tabActivation.Name = "tabActivation";
            this.tabActivation.Text = "Activation";
            // 
            // lbKey
            // 
            this.lbKey.AutoSize = true;
            this.lbKey.Location = new System.Drawing.Point(16, 23);
            this.lbKey.Name = "lbKey";
            this.lbKey.Text = "Key";
            // 
            // tbKey
            // 
            this.tbKey.Location = new System.Drawing.Point(60, 20);
            this.tbKey.Name = "tbKey";
            this.tbKey.Size = new System.Drawing.Size(230, 23);
            // 
            // btnActivate
            // 
            this.btnActivate.Location = new System.Drawing.Point(300, 18);
            this.btnActivate.Name = "btnActivate";
            this.btnActivate.Size = new System.Drawing.Size(90, 28);
            this.btnActivate.Text = "Activate";
            this.btnActivate.Click += new System.EventHandler(this.btnActivate_Click);
            // 
            // lbActivationInfo
            // 
            this.lbActivationInfo.AutoSize = true;
            this.lbActivationInfo.Location = new System.Drawing.Point(16, 60);
            this.lbActivationInfo.Name = "lbActivationInfo";
            // 
            // panelButton
            // 
            this.panelButton.Controls.Add(this.btnOK);
            this.panelButton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButton.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.panelButton.Name = "panelButton";
            this.panelButton.Size = new System.Drawing.Size(420, 40);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(90, 28);
            // 
            // FormAbout
            // 
            this.CancelButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(420, 200);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.panelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.Name = "FormAbout";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.tabControl.ResumeLayout(false);
            this.tabAbout.ResumeLayout(false);
            this.tabAbout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxIcon)).EndInit();
            this.tabActivation.ResumeLayout(false);
            this.tabActivation.PerformLayout();
            this.panelButton.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabAbout;
        private System.Windows.Forms.PictureBox pictureBoxIcon;
        private System.Windows.Forms.Label lbProduct;
        private System.Windows.Forms.Label lbVersion;
        private System.Windows.Forms.Label lbCompany;
        private System.Windows.Forms.TabPage tabActivation;
        private System.Windows.Forms.Label lbKey;
        private System.Windows.Forms.TextBox tbKey;
        private System.Windows.Forms.Button btnActivate;
        private System.Windows.Forms.Label lbActivationInfo;
        private System.Windows.Forms.FlowLayoutPanel panelButton;
        private System.Windows.Forms.Button btnOK;
    }
}
