namespace integritydl
{
    partial class FormDownload
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.tlbBottomInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.startStopMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.copyInfoMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.copyHashMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.virusTotalMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.runMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.exitMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.tbFileName = new System.Windows.Forms.TextBox();
            this.tbSize = new System.Windows.Forms.TextBox();
            this.tbModified = new System.Windows.Forms.TextBox();
            this.lbFileName = new System.Windows.Forms.Label();
            this.lbModified = new System.Windows.Forms.Label();
            this.lbSize = new System.Windows.Forms.Label();
            this.tbURL = new System.Windows.Forms.TextBox();
            this.lbURL = new System.Windows.Forms.Label();
            this.tbDirectLink = new System.Windows.Forms.TextBox();
            this.lbRedirectTo = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.startMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.stopMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.durationMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.averageMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.customMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.redMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.greenMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.blueMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.refreshThemeMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.filePropertiesMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.AutoSize = false;
            this.statusStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Visible;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripProgressBar1,
            this.tlbBottomInfo});
            this.statusStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.statusStrip1.Location = new System.Drawing.Point(0, 360);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(419, 28);
            this.statusStrip1.TabIndex = 3;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.Margin = new System.Windows.Forms.Padding(7, 7, 5, 13);
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new System.Drawing.Size(100, 15);
            // 
            // tlbBottomInfo
            // 
            this.tlbBottomInfo.Name = "tlbBottomInfo";
            this.tlbBottomInfo.Size = new System.Drawing.Size(102, 21);
            this.tlbBottomInfo.Text = "Bottom Info";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.startStopMenu,
            this.copyInfoMenu,
            this.copyHashMenu,
            this.virusTotalMenu,
            this.runMenu,
            this.exitMenu});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(419, 29);
            this.menuStrip1.TabIndex = 4;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // startStopMenu
            // 
            this.startStopMenu.Name = "startStopMenu";
            this.startStopMenu.Size = new System.Drawing.Size(100, 25);
            this.startStopMenu.Text = "Start/Stop";
            this.startStopMenu.Click += new System.EventHandler(this.startStopMenu_Click);
            // 
            // copyInfoMenu
            // 
            this.copyInfoMenu.Name = "copyInfoMenu";
            this.copyInfoMenu.Size = new System.Drawing.Size(96, 25);
            this.copyInfoMenu.Text = "Copy Info";
            this.copyInfoMenu.Click += new System.EventHandler(this.copyInfoMenu_Click);
            // 
            // copyHashMenu
            // 
            this.copyHashMenu.Name = "copyHashMenu";
            this.copyHashMenu.Size = new System.Drawing.Size(103, 25);
            this.copyHashMenu.Text = "Copy Hash";
            this.copyHashMenu.Click += new System.EventHandler(this.copyHashMenu_Click);
            // 
            // virusTotalMenu
            // 
            this.virusTotalMenu.Name = "virusTotalMenu";
            this.virusTotalMenu.Size = new System.Drawing.Size(99, 25);
            this.virusTotalMenu.Text = "VirusTotal";
            this.virusTotalMenu.Click += new System.EventHandler(this.virusTotalMenu_Click);
            // 
            // runMenu
            // 
            this.runMenu.Name = "runMenu";
            this.runMenu.Size = new System.Drawing.Size(52, 25);
            this.runMenu.Text = "Run";
            this.runMenu.Click += new System.EventHandler(this.runMenu_Click);
            // 
            // exitMenu
            // 
            this.exitMenu.Name = "exitMenu";
            this.exitMenu.Size = new System.Drawing.Size(51, 25);
            this.exitMenu.Text = "Exit";
            this.exitMenu.Click += new System.EventHandler(this.exitMenu_Click);
            // 
            // tbFileName
            // 
            this.tbFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbFileName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbFileName.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbFileName.Location = new System.Drawing.Point(130, 38);
            this.tbFileName.Margin = new System.Windows.Forms.Padding(0);
            this.tbFileName.Name = "tbFileName";
            this.tbFileName.ReadOnly = true;
            this.tbFileName.Size = new System.Drawing.Size(252, 20);
            this.tbFileName.TabIndex = 26;
            this.tbFileName.Text = "FileName";
            // 
            // tbSize
            // 
            this.tbSize.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbSize.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbSize.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbSize.Location = new System.Drawing.Point(130, 70);
            this.tbSize.Margin = new System.Windows.Forms.Padding(0);
            this.tbSize.Name = "tbSize";
            this.tbSize.ReadOnly = true;
            this.tbSize.Size = new System.Drawing.Size(252, 20);
            this.tbSize.TabIndex = 24;
            this.tbSize.Text = "Size";
            // 
            // tbModified
            // 
            this.tbModified.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbModified.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbModified.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbModified.Location = new System.Drawing.Point(130, 102);
            this.tbModified.Margin = new System.Windows.Forms.Padding(0);
            this.tbModified.Name = "tbModified";
            this.tbModified.ReadOnly = true;
            this.tbModified.Size = new System.Drawing.Size(252, 20);
            this.tbModified.TabIndex = 23;
            this.tbModified.Text = "Modified";
            // 
            // lbFileName
            // 
            this.lbFileName.AutoSize = true;
            this.lbFileName.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbFileName.Location = new System.Drawing.Point(12, 38);
            this.lbFileName.Name = "lbFileName";
            this.lbFileName.Size = new System.Drawing.Size(83, 20);
            this.lbFileName.TabIndex = 20;
            this.lbFileName.Text = "File Name:";
            // 
            // lbModified
            // 
            this.lbModified.AutoSize = true;
            this.lbModified.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbModified.Location = new System.Drawing.Point(12, 102);
            this.lbModified.Name = "lbModified";
            this.lbModified.Size = new System.Drawing.Size(109, 20);
            this.lbModified.TabIndex = 17;
            this.lbModified.Text = "Last Modified:";
            // 
            // lbSize
            // 
            this.lbSize.AutoSize = true;
            this.lbSize.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbSize.Location = new System.Drawing.Point(12, 70);
            this.lbSize.Name = "lbSize";
            this.lbSize.Size = new System.Drawing.Size(68, 20);
            this.lbSize.TabIndex = 16;
            this.lbSize.Text = "File Size:";
            // 
            // tbURL
            // 
            this.tbURL.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbURL.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbURL.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbURL.Location = new System.Drawing.Point(130, 134);
            this.tbURL.Margin = new System.Windows.Forms.Padding(0);
            this.tbURL.Name = "tbURL";
            this.tbURL.ReadOnly = true;
            this.tbURL.Size = new System.Drawing.Size(252, 20);
            this.tbURL.TabIndex = 28;
            this.tbURL.Text = "URL";
            // 
            // lbURL
            // 
            this.lbURL.AutoSize = true;
            this.lbURL.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbURL.Location = new System.Drawing.Point(12, 134);
            this.lbURL.Name = "lbURL";
            this.lbURL.Size = new System.Drawing.Size(42, 20);
            this.lbURL.TabIndex = 27;
            this.lbURL.Text = "URL:";
            // 
            // tbDirectLink
            // 
            this.tbDirectLink.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbDirectLink.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbDirectLink.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbDirectLink.Location = new System.Drawing.Point(130, 166);
            this.tbDirectLink.Margin = new System.Windows.Forms.Padding(0);
            this.tbDirectLink.Name = "tbDirectLink";
            this.tbDirectLink.ReadOnly = true;
            this.tbDirectLink.Size = new System.Drawing.Size(252, 20);
            this.tbDirectLink.TabIndex = 30;
            this.tbDirectLink.Text = "Direct Link";
            // 
            // lbRedirectTo
            // 
            this.lbRedirectTo.AutoSize = true;
            this.lbRedirectTo.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbRedirectTo.Location = new System.Drawing.Point(12, 166);
            this.lbRedirectTo.Name = "lbRedirectTo";
            this.lbRedirectTo.Size = new System.Drawing.Size(90, 20);
            this.lbRedirectTo.TabIndex = 29;
            this.lbRedirectTo.Text = "Redirect to:";
            // 
            // timer1
            // 
            this.timer1.Interval = 300;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // chart1
            // 
            this.chart1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            chartArea1.Name = "ChartArea1";
            this.chart1.ChartAreas.Add(chartArea1);
            legend1.Name = "Legend1";
            this.chart1.Legends.Add(legend1);
            this.chart1.Location = new System.Drawing.Point(0, 189);
            this.chart1.Name = "chart1";
            series1.ChartArea = "ChartArea1";
            series1.Legend = "Legend1";
            series1.Name = "Download";
            this.chart1.Series.Add(series1);
            this.chart1.Size = new System.Drawing.Size(419, 168);
            this.chart1.TabIndex = 31;
            this.chart1.Text = "chart1";
            this.chart1.FormatNumber += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.FormatNumberEventArgs>(this.chart1_FormatNumber);
            this.chart1.DoubleClick += new System.EventHandler(this.chart1_DoubleClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.startMenu,
            this.stopMenu,
            this.durationMenu,
            this.averageMenu,
            this.toolStripSeparator1,
            this.customMenu,
            this.redMenu,
            this.greenMenu,
            this.blueMenu,
            this.toolStripSeparator2,
            this.refreshThemeMenu,
            this.filePropertiesMenu});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(194, 276);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            this.contextMenuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip1_ItemClicked);
            // 
            // startMenu
            // 
            this.startMenu.Image = global::integritydl.Properties.Resources.timegreen;
            this.startMenu.Name = "startMenu";
            this.startMenu.Size = new System.Drawing.Size(193, 26);
            this.startMenu.Text = "Start";
            // 
            // stopMenu
            // 
            this.stopMenu.Image = global::integritydl.Properties.Resources.timered;
            this.stopMenu.Name = "stopMenu";
            this.stopMenu.Size = new System.Drawing.Size(193, 26);
            this.stopMenu.Text = "Stop";
            // 
            // durationMenu
            // 
            this.durationMenu.Image = global::integritydl.Properties.Resources.sum;
            this.durationMenu.Name = "durationMenu";
            this.durationMenu.Size = new System.Drawing.Size(193, 26);
            this.durationMenu.Text = "Duration";
            // 
            // averageMenu
            // 
            this.averageMenu.Image = global::integritydl.Properties.Resources.cpustress;
            this.averageMenu.Name = "averageMenu";
            this.averageMenu.Size = new System.Drawing.Size(193, 26);
            this.averageMenu.Text = "Average";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(190, 6);
            // 
            // customMenu
            // 
            this.customMenu.Name = "customMenu";
            this.customMenu.Size = new System.Drawing.Size(193, 26);
            this.customMenu.Text = "Custom";
            // 
            // redMenu
            // 
            this.redMenu.Name = "redMenu";
            this.redMenu.Size = new System.Drawing.Size(193, 26);
            this.redMenu.Text = "Red";
            // 
            // greenMenu
            // 
            this.greenMenu.Name = "greenMenu";
            this.greenMenu.Size = new System.Drawing.Size(193, 26);
            this.greenMenu.Text = "Green";
            // 
            // blueMenu
            // 
            this.blueMenu.Name = "blueMenu";
            this.blueMenu.Size = new System.Drawing.Size(193, 26);
            this.blueMenu.Text = "Blue";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(190, 6);
            // 
            // refreshThemeMenu
            // 
            this.refreshThemeMenu.Image = global::integritydl.Properties.Resources.darklight;
            this.refreshThemeMenu.Name = "refreshThemeMenu";
            this.refreshThemeMenu.Size = new System.Drawing.Size(193, 26);
            this.refreshThemeMenu.Text = "Refresh Theme";
            this.refreshThemeMenu.Click += new System.EventHandler(this.refreshThemeMenu_Click);
            // 
            // filePropertiesMenu
            // 
            this.filePropertiesMenu.Image = global::integritydl.Properties.Resources.info;
            this.filePropertiesMenu.Name = "filePropertiesMenu";
            this.filePropertiesMenu.Size = new System.Drawing.Size(193, 26);
            this.filePropertiesMenu.Text = "File Properties";
            this.filePropertiesMenu.Click += new System.EventHandler(this.filePropertiesMenu_Click);
            // 
            // FormDownload
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(419, 388);
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.Controls.Add(this.chart1);
            this.Controls.Add(this.tbDirectLink);
            this.Controls.Add(this.lbRedirectTo);
            this.Controls.Add(this.tbURL);
            this.Controls.Add(this.lbURL);
            this.Controls.Add(this.tbFileName);
            this.Controls.Add(this.tbSize);
            this.Controls.Add(this.tbModified);
            this.Controls.Add(this.lbFileName);
            this.Controls.Add(this.lbModified);
            this.Controls.Add(this.lbSize);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "FormDownload";
            this.Text = "FormDownload";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormDownload_FormClosing);
            this.Load += new System.EventHandler(this.FormDownload_Load);
            this.Shown += new System.EventHandler(this.FormDownload_Shown);
            this.ClientSizeChanged += new System.EventHandler(this.FormDownload_ClientSizeChanged);
            this.LocationChanged += new System.EventHandler(this.FormDownload_LocationChanged);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
        private System.Windows.Forms.ToolStripStatusLabel tlbBottomInfo;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem startStopMenu;
        private System.Windows.Forms.ToolStripMenuItem copyInfoMenu;
        private System.Windows.Forms.ToolStripMenuItem exitMenu;
        private System.Windows.Forms.TextBox tbFileName;
        private System.Windows.Forms.TextBox tbSize;
        private System.Windows.Forms.TextBox tbModified;
        private System.Windows.Forms.Label lbFileName;
        private System.Windows.Forms.Label lbModified;
        private System.Windows.Forms.Label lbSize;
        private System.Windows.Forms.ToolStripMenuItem virusTotalMenu;
        private System.Windows.Forms.ToolStripMenuItem runMenu;
        private System.Windows.Forms.TextBox tbURL;
        private System.Windows.Forms.Label lbURL;
        private System.Windows.Forms.TextBox tbDirectLink;
        private System.Windows.Forms.Label lbRedirectTo;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        private System.Windows.Forms.ToolStripMenuItem copyHashMenu;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem startMenu;
        private System.Windows.Forms.ToolStripMenuItem stopMenu;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem customMenu;
        private System.Windows.Forms.ToolStripMenuItem redMenu;
        private System.Windows.Forms.ToolStripMenuItem greenMenu;
        private System.Windows.Forms.ToolStripMenuItem blueMenu;
        private System.Windows.Forms.ToolStripMenuItem durationMenu;
        private System.Windows.Forms.ToolStripMenuItem averageMenu;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem filePropertiesMenu;
        private System.Windows.Forms.ToolStripMenuItem refreshThemeMenu;
    }
}
