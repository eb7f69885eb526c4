namespace integritydl
{
    partial class FormUpload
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
            this.lbFileName = new System.Windows.Forms.Label();
            this.lbStatus = new System.Windows.Forms.Label();
            this.panelButton = new System.Windows.Forms.FlowLayoutPanel();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnUpload = new System.Windows.Forms.Button();
            this.panelButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbFileName
            // 
            this.lbFileName.AutoEllipsis = true;
            this.lbFileName.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbFileName.Name = "lbFileName";
            this.lbFileName.Padding = new System.Windows.Forms.Padding(8, 8, 8, 0);
            this.lbFileName.Size = new System.Drawing.Size(420, 40);
            // 
            // lbStatus
            // 
            this.lbStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.Padding = new System.Windows.Forms.Padding(8);
            // 
            // panelButton
            // 
            this.panelButton.Controls.Add(this.btnOK);
            this.panelButton.Controls.Add(this.btnUpload);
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
            // btnUpload
            // 
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Size = new System.Drawing.Size(120, 28);
            this.btnUpload.Click += new System.EventHandler(this.btnUpload_Click);
            // 
            // FormUpload
            // 
            this.AcceptButton = this.btnUpload;
            this.CancelButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(420, 160);
            this.Controls.Add(this.lbStatus);
            this.Controls.Add(this.lbFileName);
            this.Controls.Add(this.panelButton);
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.Name = "FormUpload";
            this.ShowInTaskbar = false;
            this.panelButton.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lbFileName;
        private System.Windows.Forms.Label lbStatus;
        private System.Windows.Forms.FlowLayoutPanel panelButton;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnUpload;
    }
}
