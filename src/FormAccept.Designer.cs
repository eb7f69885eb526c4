namespace integritydl
{
    partial class FormAccept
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
            this.tbTerms = new System.Windows.Forms.TextBox();
            this.panelButton = new System.Windows.Forms.FlowLayoutPanel();
            this.btnDecline = new System.Windows.Forms.Button();
            this.btnAccept = new System.Windows.Forms.Button();
            this.panelButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbTerms
            // 
            this.tbTerms.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbTerms.Multiline = true;
            this.tbTerms.Name = "tbTerms";
            this.tbTerms.ReadOnly = true;
            this.tbTerms.Text = "This program is provided \"as is\", without warranty of any kind. You use it and the files it downloads at your own risk. The checksum of every downloaded file is looked up at VirusTotal; links and domains are sent to it only when you ask for it.";
            // 
            // panelButton
            // 
            this.panelButton.Controls.Add(this.btnDecline);
            this.panelButton.Controls.Add(this.btnAccept);
            this.panelButton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButton.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.panelButton.Name = "panelButton";
            this.panelButton.Size = new System.Drawing.Size(440, 40);
            // 
            // btnDecline
            // 
            this.btnDecline.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnDecline.Name = "btnDecline";
            this.btnDecline.Size = new System.Drawing.Size(90, 28);
            this.btnDecline.Text = "Decline";
            // 
            // btnAccept
            // 
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Size = new System.Drawing.Size(90, 28);
            this.btnAccept.Text = "Accept";
            this.btnAccept.Click += new System.EventHandler(this.btnAccept_Click);
            // 
            // FormAccept
            // 
            this.AcceptButton = this.btnAccept;
            this.CancelButton = this.btnDecline;
            this.ClientSize = new System.Drawing.Size(440, 220);
            this.Controls.Add(this.tbTerms);
            this.Controls.Add(this.panelButton);
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.Name = "FormAccept";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.panelButton.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox tbTerms;
        private System.Windows.Forms.FlowLayoutPanel panelButton;
        private System.Windows.Forms.Button btnDecline;
        private System.Windows.Forms.Button btnAccept;
    }
}
