namespace integritydl
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Builds every menu and control, with layout suspended until all are set up.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.aboutMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.languagesMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.englishMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.frenchMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.hungarianMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.italianMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.koreanMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.russianMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.slovakMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.simplifiedChineseMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.customMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.translateMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.dictionaryMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.bulgarianMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.themeIconMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.viewMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.darkThemeMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.classicFontStyleMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.alwaysOnTopMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.hideMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.showDataMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.exportImportMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteListsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.exportMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.importSettingsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.importListsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.importAllMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.exitSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.exitMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.othersMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.refererMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.filenameMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.userAgentMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.timeoutMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.redirectionsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.responseHeadersMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.checksumMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.typeMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.md5Menu = new System.Windows.Forms.ToolStripMenuItem();
            this.sha1Menu = new System.Windows.Forms.ToolStripMenuItem();
            this.sha256Menu = new System.Windows.Forms.ToolStripMenuItem();
            this.maxFileSizeMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.abbreviationMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.othersChecksumMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.lowerCaseMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.upperCaseMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.addChecksumFileMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.checksumButtonMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.virusTotalMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.fileUploadMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.reanalyzeFileMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.updateInfoMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.copyChecksumMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.urlMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.latestMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.skippedMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.historyMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.scannedUrlMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.scanFromClipboardMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.scan2Menu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.favouritesMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.addToFavouritesMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.fileMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.openFolderMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.changeFolderMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.runCurrentFileMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.networkInfoMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.graphMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsIconMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.hideIconMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.pauseMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.lbActivate = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripShowdata = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripRedirections = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripResponseHeaders = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripVirustotal = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripCopyChecksum = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripScanned = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripLatest = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripHistory = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripFavourites = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripOpenFolder = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripRun = new System.Windows.Forms.ToolStripDropDownButton();
            this.lbInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.ctxMenuStripNotifyIcon = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.appNameCtxMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.homeCtxMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.exitCtxMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanelFile = new System.Windows.Forms.TableLayoutPanel();
            this.lbFileSizeInfo = new System.Windows.Forms.Label();
            this.lbLastModifiedInfo = new System.Windows.Forms.Label();
            this.lbContentTypeInfo = new System.Windows.Forms.Label();
            this.lbStatusInfo = new System.Windows.Forms.Label();
            this.lbURL = new System.Windows.Forms.Label();
            this.lbFileName = new System.Windows.Forms.Label();
            this.lbReferrer = new System.Windows.Forms.Label();
            this.lbFileSize = new System.Windows.Forms.Label();
            this.lbLastModified = new System.Windows.Forms.Label();
            this.lbContentType = new System.Windows.Forms.Label();
            this.tbURL = new System.Windows.Forms.TextBox();
            this.tbFileName = new System.Windows.Forms.TextBox();
            this.tbReferrer = new System.Windows.Forms.TextBox();
            this.panelButton = new System.Windows.Forms.Panel();
            this.btnChecksumType = new System.Windows.Forms.Button();
            this.btnScan = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.btnDownload = new System.Windows.Forms.Button();
            this.lbStatus = new System.Windows.Forms.Label();
            this.lbRedirectTo = new System.Windows.Forms.Label();
            this.lbRedirectToInfo = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.ctxMenuStripEdit = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.itemNameCtxMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.openSelectedUrlCtxMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.virusTotalDomainCtxMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.virusTotalUrlCtxMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.enableApiKeyCtxMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.domainCtxMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.urlCtxMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.useCacheCtxMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.clearCacheCtxMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.cutCtxMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.copyCtxMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteCtxMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.selectAllCtxMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.ctxMenuStripNotifyIcon.SuspendLayout();
            this.tableLayoutPanelFile.SuspendLayout();
            this.panelButton.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.ctxMenuStripEdit.SuspendLayout();
            this.SuspendLayout();
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutMenu,
            this.languagesMenu,
            this.themeIconMenu,
            this.viewMenu,
            this.othersMenu,
            this.checksumMenu,
            this.urlMenu,
            this.fileMenu,
            this.networkInfoMenu,
            this.graphMenu,
            this.settingsIconMenu,
            this.hideIconMenu,
            this.pauseMenu});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(692, 29);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            this.aboutMenu.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.aboutMenu.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.aboutMenu.Image = ((System.Drawing.Image)(integritydl.Properties.Resources.about));
            this.aboutMenu.Name = "aboutMenu";
            this.aboutMenu.Size = new System.Drawing.Size(28, 25);
            this.aboutMenu.Text = "About";
            this.aboutMenu.Click += new System.EventHandler(this.aboutMenu_Click);
            this.languagesMenu.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.languagesMenu.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.languagesMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bulgarianMenu,
            this.englishMenu,
            this.frenchMenu,
            this.hungarianMenu,
            this.italianMenu,
            this.koreanMenu,
            this.russianMenu,
            this.slovakMenu,
            this.simplifiedChineseMenu,
            this.customMenu,
            this.toolStripSeparator1,
            this.translateMenu,
            this.dictionaryMenu});
            this.languagesMenu.Image = ((System.Drawing.Image)(integritydl.Properties.Resources.en));
            this.languagesMenu.Name = "languagesMenu";
            this.languagesMenu.Size = new System.Drawing.Size(28, 25);
            this.languagesMenu.Text = "Languages";
            this.languagesMenu.DropDownOpening += new System.EventHandler(this.languagesMenu_DropDownOpening);
            this.languagesMenu.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.languagesMenu_DropDownItemClicked);
            this.englishMenu.Image = ((System.Drawing.Image)(integritydl.Properties.Resources.en));
            this.englishMenu.Name = "englishMenu";
            this.englishMenu.Size = new System.Drawing.Size(223, 26);
            this.englishMenu.Text = "English";
            this.frenchMenu.Image = ((System.Drawing.Image)(integritydl.Properties.Resources.fr));
            this.frenchMenu.Name = "frenchMenu";
            this.frenchMenu.Size = new System.Drawing.Size(223, 26);
            this.frenchMenu.Text = "French";
            this.hungarianMenu.Image = ((System.Drawing.Image)(integritydl.Properties.Resources.hu));
            this.hungarianMenu.Name = "hungarianMenu";
            this.hungarianMenu.Size = new System.Drawing.Size(223, 26);
            this.hungarianMenu.Text = "Hungarian";
            this.italianMenu.Image = ((System.Drawing.Image)(integritydl.Properties.Resources.it));
            this.italianMenu.Name = "italianMenu";
            this.italianMenu.Size = new System.Drawing.Size(223, 26);
            this.italianMenu.Text = "Italian";
            this.koreanMenu.Image = ((System.Drawing.Image)(integritydl.Properties.Resources.kr));
            this.koreanMenu.Name = "koreanMenu";
            this.koreanMenu.Size = new System.Drawing.Size(223, 26);
            this.koreanMenu.Text = "Korean";
            this.russianMenu.Image = ((System.Drawing.Image)(integritydl.Properties.Resources.ru));
            this.russianMenu.Name = "russianMenu";
            this.russianMenu.Size = new System.Drawing.Size(223, 26);
            this.russianMenu.Text = "Russian";
            this.slovakMenu.Image = ((System.Drawing.Image)(integritydl.Properties.Resources.sk));
            this.slovakMenu.Name = "slovakMenu";
            this.slovakMenu.Size = new System.Drawing.Size(223, 26);
            this.slovakMenu.Text = "Slovak";
            this.simplifiedChineseMenu.Image = ((System.Drawing.Image)(integritydl.Properties.Resources.zhcn));
            this.simplifiedChineseMenu.Name = "simplifiedChineseMenu";
            this.simplifiedChineseMenu.Size = new System.Drawing.Size(223, 26);
            this.simplifiedChineseMenu.Text = "Simplified Chinese";
            this.customMenu.Image = ((System.Drawing.Image)(integritydl.Properties.Resources.custom));
            this.customMenu.Name = "customMenu";
            this.customMenu.Size = new System.Drawing.Size(223, 26);
            this.customMenu.Text = "Custom";
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(220, 6);
            this.translateMenu.Image = ((System.Drawing.Image)(integritydl.Properties.Resources.rightarrow));
            this.translateMenu.Name = "translateMenu";
            this.translateMenu.Size = new System.Drawing.Size(223, 26);
            this.translateMenu.Text = "Translate";
            this.dictionaryMenu.Image = ((System.Drawing.Image)(integritydl.Properties.Resources.dictionary));
            this.dictionaryMenu.Name = "dictionaryMenu";
            this.dictionaryMenu.Size = new System.Drawing.Size(223, 26);
            this.dictionaryMenu.Text = "Dictionary";
            this.bulgarianMenu.Image = ((System.Drawing.Image)(integritydl.Properties.Resources.bg));
            this.bulgarianMenu.Name = "bulgarianMenu";
            this.bulgarianMenu.Size = new System.Drawing.Size(223, 26);
            this.bulgarianMenu.Text = "Bulgarian";
            this.themeIconMenu.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.themeIconMenu.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.themeIconMenu.Image = ((System.Drawing.Image)(integritydl.Properties.Resources.darklight));
            this.themeIconMenu.Name = "themeIconMenu";
            this.themeIconMenu.Size = new System.Drawing.Size(28, 25);
            this.themeIconMenu.Text = "Theme";
            this.themeIconMenu.Click += new System.EventHandler(this.themeMenu_Click);
            this.viewMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.darkThemeMenu,
            this.classicFontStyleMenu,
            this.alwaysOnTopMenu,
            this.hideMenu,
            this.showDataMenu,
            this.toolStripSeparator2,
            this.exportImportMenu,
            this.settingsMenu,
            this.exitSeparator,
            this.exitMenu});
            this.viewMenu.Name = "viewMenu";
            this.viewMenu.Size = new System.Drawing.Size(60, 25);
            this.viewMenu.Text = "View";
            this.viewMenu.DropDownOpening += new System.EventHandler(this.viewMenu_DropDownOpening);
            this.viewMenu.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.viewMenu_DropDownItemClicked);
            this.darkThemeMenu.Name = "darkThemeMenu";
            this.darkThemeMenu.Size = new System.Drawing.Size(211, 26);
            this.darkThemeMenu.Text = "Dark Theme";
            this.classicFontStyleMenu.Name = "classicFontStyleMenu";
            this.classicFontStyleMenu.Size = new System.Drawing.Size(211, 26);
            this.classicFontStyleMenu.Text = "Classic Font Style";
            this.alwaysOnTopMenu.Name = "alwaysOnTopMenu";
            this.alwaysOnTopMenu.Size = new System.Drawing.Size(211, 26);
            this.alwaysOnTopMenu.Text = "Always on Top";
            this.hideMenu.Name = "hideMenu";
            this.hideMenu.Size = new System.Drawing.Size(211, 26);
            this.hideMenu.Text = "Hide";
            this.showDataMenu.Name = "showDataMenu";
            this.showDataMenu.Size = new System.Drawing.Size(211, 26);
            this.showDataMenu.Text = "Show Data";
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(208, 6);
            this.exportImportMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteListsMenu,
            this.exportMenu,
            this.toolStripSeparator12,
            this.importSettingsMenu,
            this.importListsMenu,
            this.importAllMenu});
            this.exportImportMenu.Name = "exportImportMenu";
            this.exportImportMenu.Size = new System.Drawing.Size(211, 26);
            this.exportImportMenu.Text = "Export/Import";
            this.exportImportMenu.DropDownOpening += new System.EventHandler(this.exportImportMenu_DropDownOpening);
            this.exportImportMenu.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.exportImportMenu_DropDownItemClicked);
            this.deleteListsMenu.Name = "deleteListsMenu";
            this.deleteListsMenu.Size = new System.Drawing.Size(198, 26);
            this.deleteListsMenu.Text = "Delete Lists";
            this.exportMenu.Name = "exportMenu";
            this.exportMenu.Size = new System.Drawing.Size(198, 26);
            this.exportMenu.Text = "Export";
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(195, 6);
            this.importSettingsMenu.Name = "importSettingsMenu";
            this.importSettingsMenu.Size = new System.Drawing.Size(198, 26);
            this.importSettingsMenu.Text = "Import Settings";
            this.importListsMenu.Name = "importListsMenu";
            this.importListsMenu.Size = new System.Drawing.Size(198, 26);
            this.importListsMenu.Text = "Import Lists";
            this.importAllMenu.Name = "importAllMenu";
            this.importAllMenu.Size = new System.Drawing.Size(198, 26);
            this.importAllMenu.Text = "Import All";
            this.settingsMenu.Name = "settingsMenu";
            this.settingsMenu.Size = new System.Drawing.Size(211, 26);
            this.settingsMenu.Text = "Settings";
            this.exitSeparator.Name = "exitSeparator";
            this.exitSeparator.Size = new System.Drawing.Size(208, 6);
            this.exitMenu.Name = "exitMenu";
            this.exitMenu.Size = new System.Drawing.Size(211, 26);
            this.exitMenu.Text = "Exit";
            this.othersMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.refererMenu,
            this.filenameMenu,
            this.userAgentMenu,
            this.timeoutMenu,
            this.toolStripSeparator7,
            this.redirectionsMenu,
            this.responseHeadersMenu});
            this.othersMenu.Name = "othersMenu";
            this.othersMenu.Size = new System.Drawing.Size(72, 25);
            this.othersMenu.Text = "Others";
            this.othersMenu.DropDownOpening += new System.EventHandler(this.othersMenu_DropDownOpening);
            this.othersMenu.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.othersMenu_DropDownItemClicked);
            this.refererMenu.Name = "refererMenu";
            this.refererMenu.Size = new System.Drawing.Size(218, 26);
            this.refererMenu.Text = "Referer";
            this.refererMenu.DropDownOpening += new System.EventHandler(this.refererMenu_DropDownOpening);
            this.refererMenu.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.refererMenu_DropDownItemClicked);
            this.filenameMenu.Name = "filenameMenu";
            this.filenameMenu.Size = new System.Drawing.Size(218, 26);
            this.filenameMenu.Text = "Filename";
            this.filenameMenu.DropDownOpening += new System.EventHandler(this.filenameMenu_DropDownOpening);
            this.filenameMenu.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.filenameMenu_DropDownItemClicked);
            this.userAgentMenu.Name = "userAgentMenu";
            this.userAgentMenu.Size = new System.Drawing.Size(218, 26);
            this.userAgentMenu.Text = "User Agent";
            this.userAgentMenu.DropDownOpening += new System.EventHandler(this.userAgentMenu_DropDownOpening);
            this.userAgentMenu.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.userAgentMenu_DropDownItemClicked);
            this.timeoutMenu.Name = "timeoutMenu";
            this.timeoutMenu.Size = new System.Drawing.Size(218, 26);
            this.timeoutMenu.Text = "Timeout [sec]";
            this.timeoutMenu.DropDownOpening += new System.EventHandler(this.timeoutMenu_DropDownOpening);
            this.timeoutMenu.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.timeoutMenu_DropDownItemClicked);
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(215, 6);
            this.redirectionsMenu.Name = "redirectionsMenu";
            this.redirectionsMenu.Size = new System.Drawing.Size(218, 26);
            this.redirectionsMenu.Text = "Redirections";
            this.responseHeadersMenu.Name = "responseHeadersMenu";
            this.responseHeadersMenu.Size = new System.Drawing.Size(218, 26);
            this.responseHeadersMenu.Text = "Response Headers";
            this.checksumMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.typeMenu,
            this.maxFileSizeMenu,
            this.abbreviationMenu,
            this.othersChecksumMenu,
            this.toolStripSeparator5,
            this.virusTotalMenu,
            this.fileUploadMenu,
            this.reanalyzeFileMenu,
            this.updateInfoMenu,
            this.toolStripSeparator9,
            this.copyChecksumMenu});
            this.checksumMenu.Name = "checksumMenu";
            this.checksumMenu.Size = new System.Drawing.Size(100, 25);
            this.checksumMenu.Text = "Checksum";
            this.checksumMenu.DropDownOpening += new System.EventHandler(this.checksumMenu_DropDownOpening);
            this.checksumMenu.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.checksumMenu_DropDownItemClicked);
            this.typeMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.md5Menu,
            this.sha1Menu,
            this.sha256Menu});
            this.typeMenu.Name = "typeMenu";
            this.typeMenu.Size = new System.Drawing.Size(222, 26);
            this.typeMenu.Text = "Default Type";
            this.typeMenu.DropDownOpening += new System.EventHandler(this.typeMenu_DropDownOpening);
            this.typeMenu.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.typeMenu_DropDownItemClicked);
            this.md5Menu.Name = "md5Menu";
            this.md5Menu.Size = new System.Drawing.Size(139, 26);
            this.md5Menu.Text = "MD5";
            this.sha1Menu.Name = "sha1Menu";
            this.sha1Menu.Size = new System.Drawing.Size(139, 26);
            this.sha1Menu.Text = "SHA1";
            this.sha256Menu.Name = "sha256Menu";
            this.sha256Menu.Size = new System.Drawing.Size(139, 26);
            this.sha256Menu.Text = "SHA256";
            this.maxFileSizeMenu.Name = "maxFileSizeMenu";
            this.maxFileSizeMenu.Size = new System.Drawing.Size(222, 26);
            this.maxFileSizeMenu.Text = "Max. File size [MB]";
            this.maxFileSizeMenu.DropDownOpening += new System.EventHandler(this.maxFileSizeMenu_DropDownOpening);
            this.maxFileSizeMenu.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.maxFileSizeMenu_DropDownItemClicked);
            this.abbreviationMenu.Name = "abbreviationMenu";
            this.abbreviationMenu.Size = new System.Drawing.Size(222, 26);
            this.abbreviationMenu.Text = "Abbreviation";
            this.abbreviationMenu.DropDownOpening += new System.EventHandler(this.abbreviationMenu_DropDownOpening);
            this.abbreviationMenu.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.abbreviationMenu_DropDownItemClicked);
            this.othersChecksumMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lowerCaseMenu,
            this.upperCaseMenu,
            this.toolStripSeparator4,
            this.addChecksumFileMenu,
            this.checksumButtonMenu});
            this.othersChecksumMenu.Name = "othersChecksumMenu";
            this.othersChecksumMenu.Size = new System.Drawing.Size(222, 26);
            this.othersChecksumMenu.Text = "Others";
            this.othersChecksumMenu.DropDownOpening += new System.EventHandler(this.othersChecksumMenu_DropDownOpening);
            this.othersChecksumMenu.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.othersChecksumMenu_DropDownItemClicked);
            this.lowerCaseMenu.Name = "lowerCaseMenu";
            this.lowerCaseMenu.Size = new System.Drawing.Size(224, 26);
            this.lowerCaseMenu.Text = "Lower Case";
            this.upperCaseMenu.Name = "upperCaseMenu";
            this.upperCaseMenu.Size = new System.Drawing.Size(224, 26);
            this.upperCaseMenu.Text = "Upper Case";
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(221, 6);
            this.addChecksumFileMenu.Name = "addChecksumFileMenu";
            this.addChecksumFileMenu.Size = new System.Drawing.Size(224, 26);
            this.addChecksumFileMenu.Text = "Add Checksum File";
            this.checksumButtonMenu.Name = "checksumButtonMenu";
            this.checksumButtonMenu.Size = new System.Drawing.Size(224, 26);
            this.checksumButtonMenu.Text = "Checksum Button";
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(219, 6);
            this.virusTotalMenu.Name = "virusTotalMenu";
            this.virusTotalMenu.Size = new System.Drawing.Size(222, 26);
            this.virusTotalMenu.Text = VirusTotalText;
            this.fileUploadMenu.Name = "fileUploadMenu";
            this.fileUploadMenu.Size = new System.Drawing.Size(222, 26);
            this.fileUploadMenu.Text = "File Upload";
            this.reanalyzeFileMenu.Name = "reanalyzeFileMenu";
            this.reanalyzeFileMenu.Size = new System.Drawing.Size(222, 26);
            this.reanalyzeFileMenu.Text = "Reanalyze File";
            this.updateInfoMenu.Name = "updateInfoMenu";
            this.updateInfoMenu.Size = new System.Drawing.Size(222, 26);
            this.updateInfoMenu.Text = "Update Info";
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(219, 6);
            this.copyChecksumMenu.Name = "copyChecksumMenu";
            this.copyChecksumMenu.Size = new System.Drawing.Size(222, 26);
            this.copyChecksumMenu.Text = "Copy";
            this.urlMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.latestMenu,
            this.skippedMenu,
            this.historyMenu,
            this.toolStripSeparator10,
            this.scannedUrlMenu,
            this.scanFromClipboardMenu,
            this.scan2Menu,
            this.toolStripSeparator8,
            this.favouritesMenu,
            this.addToFavouritesMenu});
            this.urlMenu.Name = "urlMenu";
            this.urlMenu.Size = new System.Drawing.Size(52, 25);
            this.urlMenu.Text = "URL";
            this.urlMenu.DropDownOpening += new System.EventHandler(this.urlMenu_DropDownOpening);
            this.urlMenu.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.urlMenu_DropDownItemClicked);
            this.latestMenu.Name = "latestMenu";
            this.latestMenu.Size = new System.Drawing.Size(236, 26);
            this.latestMenu.Text = "Latest";
            this.latestMenu.DropDownOpening += new System.EventHandler(this.latestMenu_DropDownOpening);
            this.latestMenu.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.latestMenu_DropDownItemClicked);
            this.skippedMenu.Name = "skippedMenu";
            this.skippedMenu.Size = new System.Drawing.Size(236, 26);
            this.skippedMenu.Text = "Skipped";
            this.skippedMenu.DropDownOpening += new System.EventHandler(this.skippedMenu_DropDownOpening);
            this.skippedMenu.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.skippedMenu_DropDownItemClicked);
            this.historyMenu.Name = "historyMenu";
            this.historyMenu.Size = new System.Drawing.Size(236, 26);
            this.historyMenu.Text = "History";
            this.historyMenu.DropDownOpening += new System.EventHandler(this.historyMenu_DropDownOpening);
            this.historyMenu.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.historyMenu_DropDownItemClicked);
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(233, 6);
            this.scannedUrlMenu.Name = "scannedUrlMenu";
            this.scannedUrlMenu.Size = new System.Drawing.Size(236, 26);
            this.scannedUrlMenu.Text = "Scanned";
            this.scannedUrlMenu.DropDownOpening += new System.EventHandler(this.scannedUrlMenu_DropDownOpening);
            this.scannedUrlMenu.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.scannedUrlMenu_DropDownItemClicked);
            this.scanFromClipboardMenu.Name = "scanFromClipboardMenu";
            this.scanFromClipboardMenu.Size = new System.Drawing.Size(236, 26);
            this.scanFromClipboardMenu.Text = "Scan from Clipboard";
            this.scan2Menu.Name = "scan2Menu";
            this.scan2Menu.Size = new System.Drawing.Size(236, 26);
            this.scan2Menu.Text = "Scan2";
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(233, 6);
            this.favouritesMenu.Name = "favouritesMenu";
            this.favouritesMenu.Size = new System.Drawing.Size(236, 26);
            this.favouritesMenu.Text = "Favourites";
            this.favouritesMenu.DropDownOpening += new System.EventHandler(this.favouritesMenu_DropDownOpening);
            this.favouritesMenu.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.favouritesMenu_DropDownItemClicked);
            this.addToFavouritesMenu.Name = "addToFavouritesMenu";
            this.addToFavouritesMenu.Size = new System.Drawing.Size(236, 26);
            this.addToFavouritesMenu.Text = "Add";
            this.fileMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openFolderMenu,
            this.changeFolderMenu,
            this.toolStripSeparator6,
            this.runCurrentFileMenu});
            this.fileMenu.Name = "fileMenu";
            this.fileMenu.Size = new System.Drawing.Size(49, 25);
            this.fileMenu.Text = "File";
            this.fileMenu.DropDownOpening += new System.EventHandler(this.fileMenu_DropDownOpening);
            this.fileMenu.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.fileMenu_DropDownItemClicked);
            this.openFolderMenu.Name = "openFolderMenu";
            this.openFolderMenu.Size = new System.Drawing.Size(202, 26);
            this.openFolderMenu.Text = "Open Folder";
            this.changeFolderMenu.Name = "changeFolderMenu";
            this.changeFolderMenu.Size = new System.Drawing.Size(202, 26);
            this.changeFolderMenu.Text = "Change Folder";
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(199, 6);
            this.runCurrentFileMenu.Name = "runCurrentFileMenu";
            this.runCurrentFileMenu.Size = new System.Drawing.Size(202, 26);
            this.runCurrentFileMenu.Text = "Run Current File";
            this.networkInfoMenu.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.networkInfoMenu.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.networkInfoMenu.Image = ((System.Drawing.Image)(integritydl.Properties.Resources.network));
            this.networkInfoMenu.Name = "networkInfoMenu";
            this.networkInfoMenu.Size = new System.Drawing.Size(28, 25);
            this.networkInfoMenu.Text = "Network Info";
            this.networkInfoMenu.DropDownOpening += new System.EventHandler(this.networkInfoMenu_DropDownOpening);
            this.graphMenu.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.graphMenu.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.graphMenu.Image = ((System.Drawing.Image)(integritydl.Properties.Resources.graph));
            this.graphMenu.Name = "graphMenu";
            this.graphMenu.Size = new System.Drawing.Size(28, 25);
            this.graphMenu.Text = "Graph";
            this.settingsIconMenu.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.settingsIconMenu.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.settingsIconMenu.Image = ((System.Drawing.Image)(integritydl.Properties.Resources.settings));
            this.settingsIconMenu.Name = "settingsIconMenu";
            this.settingsIconMenu.Size = new System.Drawing.Size(28, 25);
            this.settingsIconMenu.Text = "Settings";
            this.settingsIconMenu.Click += new System.EventHandler(this.settingsIconMenu_Click);
            this.hideIconMenu.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.hideIconMenu.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.hideIconMenu.Image = ((System.Drawing.Image)(integritydl.Properties.Resources.hide));
            this.hideIconMenu.Name = "hideIconMenu";
            this.hideIconMenu.Size = new System.Drawing.Size(28, 25);
            this.hideIconMenu.Text = "Hide";
            this.hideIconMenu.Click += new System.EventHandler(this.hideIconMenu_Click);
            this.pauseMenu.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.pauseMenu.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.pauseMenu.Image = ((System.Drawing.Image)(integritydl.Properties.Resources.pause));
            this.pauseMenu.Name = "pauseMenu";
            this.pauseMenu.Size = new System.Drawing.Size(28, 25);
            this.pauseMenu.Text = "Pause";
            this.pauseMenu.Click += new System.EventHandler(this.pauseMenu_Click);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lbActivate,
            this.toolStripShowdata,
            this.toolStripRedirections,
            this.toolStripResponseHeaders,
            this.toolStripVirustotal,
            this.toolStripCopyChecksum,
            this.toolStripScanned,
            this.toolStripLatest,
            this.toolStripHistory,
            this.toolStripFavourites,
            this.toolStripOpenFolder,
            this.toolStripRun,
            this.lbInfo});
            this.statusStrip1.Location = new System.Drawing.Point(0, 382);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(692, 26);
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            this.lbActivate.Name = "lbActivate";
            this.lbActivate.Size = new System.Drawing.Size(73, 21);
            this.lbActivate.Text = "Activate";
            this.lbActivate.Click += new System.EventHandler(this.lbActivate_Click);
            this.toolStripShowdata.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripShowdata.Image = ((System.Drawing.Image)(integritydl.Properties.Resources.showdata));
            this.toolStripShowdata.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripShowdata.Name = "toolStripShowdata";
            this.toolStripShowdata.Size = new System.Drawing.Size(29, 24);
            this.toolStripShowdata.Text = "Show Data";
            this.toolStripRedirections.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripRedirections.Image = ((System.Drawing.Image)(integritydl.Properties.Resources.redirections));
            this.toolStripRedirections.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripRedirections.Name = "toolStripRedirections";
            this.toolStripRedirections.Size = new System.Drawing.Size(29, 24);
            this.toolStripRedirections.Text = "Redirections";
            this.toolStripResponseHeaders.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripResponseHeaders.Image = ((System.Drawing.Image)(integritydl.Properties.Resources.responseheaders));
            this.toolStripResponseHeaders.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripResponseHeaders.Name = "toolStripResponseHeaders";
            this.toolStripResponseHeaders.Size = new System.Drawing.Size(29, 24);
            this.toolStripResponseHeaders.Text = "Response Headers";
            this.toolStripVirustotal.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripVirustotal.Image = ((System.Drawing.Image)(integritydl.Properties.Resources.virustotal));
            this.toolStripVirustotal.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripVirustotal.Name = "toolStripVirustotal";
            this.toolStripVirustotal.Size = new System.Drawing.Size(29, 24);
            this.toolStripVirustotal.Text = "Virustotal";
            this.toolStripCopyChecksum.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripCopyChecksum.Image = ((System.Drawing.Image)(integritydl.Properties.Resources.copychecksum));
            this.toolStripCopyChecksum.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripCopyChecksum.Name = "toolStripCopyChecksum";
            this.toolStripCopyChecksum.Size = new System.Drawing.Size(29, 24);
            this.toolStripCopyChecksum.Text = "Copy Checksum";
            this.toolStripScanned.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripScanned.Image = ((System.Drawing.Image)(integritydl.Properties.Resources.scanned));
            this.toolStripScanned.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripScanned.Name = "toolStripScanned";
            this.toolStripScanned.Size = new System.Drawing.Size(29, 24);
            this.toolStripScanned.Text = "Scanned";
            this.toolStripLatest.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripLatest.Image = ((System.Drawing.Image)(integritydl.Properties.Resources.latest));
            this.toolStripLatest.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripLatest.Name = "toolStripLatest";
            this.toolStripLatest.Size = new System.Drawing.Size(29, 24);
            this.toolStripLatest.Text = "Latest";
            this.toolStripHistory.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripHistory.Image = ((System.Drawing.Image)(integritydl.Properties.Resources.history));
            this.toolStripHistory.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripHistory.Name = "toolStripHistory";
            this.toolStripHistory.Size = new System.Drawing.Size(29, 24);
            this.toolStripHistory.Text = "History";
            this.toolStripFavourites.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripFavourites.Image = ((System.Drawing.Image)(integritydl.Properties.Resources.favourites));
            this.toolStripFavourites.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripFavourites.Name = "toolStripFavourites";
            this.toolStripFavourites.Size = new System.Drawing.Size(29, 24);
            this.toolStripFavourites.Text = "Favourites";
            this.toolStripOpenFolder.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripOpenFolder.Image = ((System.Drawing.Image)(integritydl.Properties.Resources.folder));
            this.toolStripOpenFolder.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripOpenFolder.Name = "toolStripOpenFolder";
            this.toolStripOpenFolder.Size = new System.Drawing.Size(29, 24);
            this.toolStripOpenFolder.Text = "Open Folder";
            this.toolStripRun.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripRun.Image = ((System.Drawing.Image)(integritydl.Properties.Resources.run));
            this.toolStripRun.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripRun.Name = "toolStripRun";
            this.toolStripRun.Size = new System.Drawing.Size(29, 24);
            this.toolStripRun.Text = "Run";
            this.lbInfo.Name = "lbInfo";
            this.lbInfo.Size = new System.Drawing.Size(56, 21);
            this.lbInfo.Text = "lbInfo";
            this.notifyIcon1.ContextMenuStrip = this.ctxMenuStripNotifyIcon;
            this.notifyIcon1.Text = "notifyIcon1";
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseClick);
            this.ctxMenuStripNotifyIcon.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.appNameCtxMenu,
            this.homeCtxMenu,
            this.toolStripSeparator11,
            this.exitCtxMenu});
            this.ctxMenuStripNotifyIcon.Name = "ctxMenuStripNotifyIcon";
            this.ctxMenuStripNotifyIcon.Size = new System.Drawing.Size(158, 88);
            this.ctxMenuStripNotifyIcon.Opening += new System.ComponentModel.CancelEventHandler(this.ctxMenuStripNotifyIcon_Opening);
            this.ctxMenuStripNotifyIcon.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.ctxMenuStripNotifyIcon_ItemClicked);
            this.appNameCtxMenu.Name = "appNameCtxMenu";
            this.appNameCtxMenu.Size = new System.Drawing.Size(157, 26);
            this.appNameCtxMenu.Text = "AppName";
            this.homeCtxMenu.Name = "homeCtxMenu";
            this.homeCtxMenu.Size = new System.Drawing.Size(157, 26);
            this.homeCtxMenu.Text = "Home";
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(154, 6);
            this.exitCtxMenu.Name = "exitCtxMenu";
            this.exitCtxMenu.Size = new System.Drawing.Size(157, 26);
            this.exitCtxMenu.Text = "Exit";
            this.tableLayoutPanelFile.ColumnCount = 2;
            this.tableLayoutPanelFile.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelFile.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelFile.Controls.Add(this.lbFileSizeInfo, 1, 3);
            this.tableLayoutPanelFile.Controls.Add(this.lbLastModifiedInfo, 1, 4);
            this.tableLayoutPanelFile.Controls.Add(this.lbContentTypeInfo, 1, 5);
            this.tableLayoutPanelFile.Controls.Add(this.lbStatusInfo, 1, 7);
            this.tableLayoutPanelFile.Controls.Add(this.lbURL, 0, 0);
            this.tableLayoutPanelFile.Controls.Add(this.lbFileName, 0, 1);
            this.tableLayoutPanelFile.Controls.Add(this.lbReferrer, 0, 2);
            this.tableLayoutPanelFile.Controls.Add(this.lbFileSize, 0, 3);
            this.tableLayoutPanelFile.Controls.Add(this.lbLastModified, 0, 4);
            this.tableLayoutPanelFile.Controls.Add(this.lbContentType, 0, 5);
            this.tableLayoutPanelFile.Controls.Add(this.tbURL, 1, 0);
            this.tableLayoutPanelFile.Controls.Add(this.tbFileName, 1, 1);
            this.tableLayoutPanelFile.Controls.Add(this.tbReferrer, 1, 2);
            this.tableLayoutPanelFile.Controls.Add(this.panelButton, 1, 8);
            this.tableLayoutPanelFile.Controls.Add(this.lbStatus, 0, 7);
            this.tableLayoutPanelFile.Controls.Add(this.lbRedirectTo, 0, 6);
            this.tableLayoutPanelFile.Controls.Add(this.lbRedirectToInfo, 1, 6);
            this.tableLayoutPanelFile.Controls.Add(this.pictureBox1, 0, 8);
            this.tableLayoutPanelFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelFile.Location = new System.Drawing.Point(0, 29);
            this.tableLayoutPanelFile.Name = "tableLayoutPanelFile";
            this.tableLayoutPanelFile.RowCount = 9;
            this.tableLayoutPanelFile.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanelFile.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanelFile.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanelFile.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanelFile.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanelFile.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanelFile.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanelFile.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanelFile.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanelFile.Size = new System.Drawing.Size(692, 353);
            this.tableLayoutPanelFile.TabIndex = 2;
            this.lbFileSizeInfo.AutoSize = true;
            this.lbFileSizeInfo.Location = new System.Drawing.Point(80, 105);
            this.lbFileSizeInfo.Name = "lbFileSizeInfo";
            this.lbFileSizeInfo.Size = new System.Drawing.Size(67, 13);
            this.lbFileSizeInfo.TabIndex = 3;
            this.lbFileSizeInfo.Text = "File Size Info";
            this.lbLastModifiedInfo.AutoSize = true;
            this.lbLastModifiedInfo.Location = new System.Drawing.Point(80, 140);
            this.lbLastModifiedInfo.Name = "lbLastModifiedInfo";
            this.lbLastModifiedInfo.Size = new System.Drawing.Size(91, 13);
            this.lbLastModifiedInfo.TabIndex = 4;
            this.lbLastModifiedInfo.Text = "Last Modified Info";
            this.lbContentTypeInfo.AutoSize = true;
            this.lbContentTypeInfo.Location = new System.Drawing.Point(80, 175);
            this.lbContentTypeInfo.Name = "lbContentTypeInfo";
            this.lbContentTypeInfo.Size = new System.Drawing.Size(92, 13);
            this.lbContentTypeInfo.TabIndex = 5;
            this.lbContentTypeInfo.Text = "Content Type Info";
            this.lbStatusInfo.AutoSize = true;
            this.lbStatusInfo.Location = new System.Drawing.Point(80, 245);
            this.lbStatusInfo.Name = "lbStatusInfo";
            this.lbStatusInfo.Size = new System.Drawing.Size(58, 13);
            this.lbStatusInfo.TabIndex = 7;
            this.lbStatusInfo.Text = "Status Info";
            this.lbURL.AutoSize = true;
            this.lbURL.Location = new System.Drawing.Point(3, 0);
            this.lbURL.Name = "lbURL";
            this.lbURL.Size = new System.Drawing.Size(29, 13);
            this.lbURL.TabIndex = 0;
            this.lbURL.Text = "URL";
            this.lbFileName.AutoSize = true;
            this.lbFileName.Location = new System.Drawing.Point(3, 35);
            this.lbFileName.Name = "lbFileName";
            this.lbFileName.Size = new System.Drawing.Size(54, 13);
            this.lbFileName.TabIndex = 1;
            this.lbFileName.Text = "File Name";
            this.lbReferrer.AutoSize = true;
            this.lbReferrer.Location = new System.Drawing.Point(3, 70);
            this.lbReferrer.Name = "lbReferrer";
            this.lbReferrer.Size = new System.Drawing.Size(45, 13);
            this.lbReferrer.TabIndex = 2;
            this.lbReferrer.Text = "Referrer";
            this.lbFileSize.AutoSize = true;
            this.lbFileSize.Location = new System.Drawing.Point(3, 105);
            this.lbFileSize.Name = "lbFileSize";
            this.lbFileSize.Size = new System.Drawing.Size(46, 13);
            this.lbFileSize.TabIndex = 3;
            this.lbFileSize.Text = "File Size";
            this.lbLastModified.AutoSize = true;
            this.lbLastModified.Location = new System.Drawing.Point(3, 140);
            this.lbLastModified.Name = "lbLastModified";
            this.lbLastModified.Size = new System.Drawing.Size(70, 13);
            this.lbLastModified.TabIndex = 4;
            this.lbLastModified.Text = "Last Modified";
            this.lbContentType.AutoSize = true;
            this.lbContentType.Location = new System.Drawing.Point(3, 175);
            this.lbContentType.Name = "lbContentType";
            this.lbContentType.Size = new System.Drawing.Size(71, 13);
            this.lbContentType.TabIndex = 5;
            this.lbContentType.Text = "Content Type";
            this.tbURL.Location = new System.Drawing.Point(80, 3);
            this.tbURL.Name = "tbURL";
            this.tbURL.Size = new System.Drawing.Size(100, 20);
            this.tbURL.TabIndex = 7;
            this.tbFileName.Location = new System.Drawing.Point(80, 38);
            this.tbFileName.Name = "tbFileName";
            this.tbFileName.Size = new System.Drawing.Size(100, 20);
            this.tbFileName.TabIndex = 8;
            this.tbReferrer.Location = new System.Drawing.Point(80, 73);
            this.tbReferrer.Name = "tbReferrer";
            this.tbReferrer.Size = new System.Drawing.Size(100, 20);
            this.tbReferrer.TabIndex = 9;
            this.panelButton.Controls.Add(this.btnChecksumType);
            this.panelButton.Controls.Add(this.btnScan);
            this.panelButton.Controls.Add(this.btnDelete);
            this.panelButton.Controls.Add(this.btnRefresh);
            this.panelButton.Controls.Add(this.btnDownload);
            this.panelButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelButton.Location = new System.Drawing.Point(80, 283);
            this.panelButton.Name = "panelButton";
            this.panelButton.Size = new System.Drawing.Size(609, 67);
            this.panelButton.TabIndex = 11;
            this.btnChecksumType.Location = new System.Drawing.Point(99, 26);
            this.btnChecksumType.Name = "btnChecksumType";
            this.btnChecksumType.Size = new System.Drawing.Size(75, 23);
            this.btnChecksumType.TabIndex = 3;
            this.btnChecksumType.Text = "Checksum";
            this.btnChecksumType.UseVisualStyleBackColor = true;
            this.btnScan.Location = new System.Drawing.Point(196, 26);
            this.btnScan.Name = "btnScan";
            this.btnScan.Size = new System.Drawing.Size(75, 23);
            this.btnScan.TabIndex = 3;
            this.btnScan.Text = "Scan";
            this.btnScan.UseVisualStyleBackColor = true;
            this.btnScan.Click += new System.EventHandler(this.btnScan_Click);
            this.btnDelete.Location = new System.Drawing.Point(487, 26);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            this.btnRefresh.Location = new System.Drawing.Point(390, 26);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(75, 23);
            this.btnRefresh.TabIndex = 1;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            this.btnDownload.Location = new System.Drawing.Point(293, 26);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Size = new System.Drawing.Size(75, 23);
            this.btnDownload.TabIndex = 0;
            this.btnDownload.Text = "Download";
            this.btnDownload.UseVisualStyleBackColor = true;
            this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
            this.lbStatus.AutoSize = true;
            this.lbStatus.Location = new System.Drawing.Point(3, 245);
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.Size = new System.Drawing.Size(37, 13);
            this.lbStatus.TabIndex = 6;
            this.lbStatus.Text = "Status";
            this.lbRedirectTo.AutoSize = true;
            this.lbRedirectTo.Location = new System.Drawing.Point(3, 210);
            this.lbRedirectTo.Name = "lbRedirectTo";
            this.lbRedirectTo.Size = new System.Drawing.Size(59, 13);
            this.lbRedirectTo.TabIndex = 10;
            this.lbRedirectTo.Text = "Redirect to";
            this.lbRedirectToInfo.AutoSize = true;
            this.lbRedirectToInfo.Location = new System.Drawing.Point(80, 210);
            this.lbRedirectToInfo.Name = "lbRedirectToInfo";
            this.lbRedirectToInfo.Size = new System.Drawing.Size(80, 13);
            this.lbRedirectToInfo.TabIndex = 6;
            this.lbRedirectToInfo.Text = "Redirect to Info";
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Location = new System.Drawing.Point(3, 283);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(71, 67);
            this.pictureBox1.TabIndex = 12;
            this.pictureBox1.TabStop = false;
            this.ctxMenuStripEdit.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itemNameCtxMenu,
            this.openSelectedUrlCtxMenu,
            this.virusTotalDomainCtxMenu,
            this.virusTotalUrlCtxMenu,
            this.enableApiKeyCtxMenu,
            this.toolStripSeparator3,
            this.cutCtxMenu,
            this.copyCtxMenu,
            this.pasteCtxMenu,
            this.selectAllCtxMenu});
            this.ctxMenuStripEdit.Name = "ctxMenuStripEdit";
            this.ctxMenuStripEdit.Size = new System.Drawing.Size(225, 244);
            this.ctxMenuStripEdit.Opening += new System.ComponentModel.CancelEventHandler(this.ctxMenuStripEdit_Opening);
            this.ctxMenuStripEdit.Opened += new System.EventHandler(this.ctxMenuStripEdit_Opened);
            this.ctxMenuStripEdit.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.ctxMenuStripEdit_ItemClicked);
            this.itemNameCtxMenu.Image = ((System.Drawing.Image)(integritydl.Properties.Resources.rightarrow));
            this.itemNameCtxMenu.Name = "itemNameCtxMenu";
            this.itemNameCtxMenu.Size = new System.Drawing.Size(224, 26);
            this.itemNameCtxMenu.Text = "Item Name";
            this.openSelectedUrlCtxMenu.Name = "openSelectedUrlCtxMenu";
            this.openSelectedUrlCtxMenu.Size = new System.Drawing.Size(224, 26);
            this.openSelectedUrlCtxMenu.Text = "Open Selected URL";
            this.virusTotalDomainCtxMenu.Name = "virusTotalDomainCtxMenu";
            this.virusTotalDomainCtxMenu.Size = new System.Drawing.Size(224, 26);
            this.virusTotalDomainCtxMenu.Text = "VirusTotal Domain";
            this.virusTotalUrlCtxMenu.Name = "virusTotalUrlCtxMenu";
            this.virusTotalUrlCtxMenu.Size = new System.Drawing.Size(224, 26);
            this.virusTotalUrlCtxMenu.Text = "VirusTotal URL";
            this.enableApiKeyCtxMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.domainCtxMenu,
            this.urlCtxMenu,
            this.toolStripSeparator13,
            this.useCacheCtxMenu,
            this.clearCacheCtxMenu});
            this.enableApiKeyCtxMenu.Name = "enableApiKeyCtxMenu";
            this.enableApiKeyCtxMenu.Size = new System.Drawing.Size(224, 26);
            this.enableApiKeyCtxMenu.Text = "Enable API Key";
            this.enableApiKeyCtxMenu.DropDownOpening += new System.EventHandler(this.enableApiKeyCtxMenu_DropDownOpening);
            this.enableApiKeyCtxMenu.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.enableApiKeyCtxMenu_DropDownItemClicked);
            this.domainCtxMenu.Name = "domainCtxMenu";
            this.domainCtxMenu.Size = new System.Drawing.Size(169, 26);
            this.domainCtxMenu.Text = "Domain";
            this.urlCtxMenu.Name = "urlCtxMenu";
            this.urlCtxMenu.Size = new System.Drawing.Size(169, 26);
            this.urlCtxMenu.Text = "URL";
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(166, 6);
            this.useCacheCtxMenu.Name = "useCacheCtxMenu";
            this.useCacheCtxMenu.Size = new System.Drawing.Size(169, 26);
            this.useCacheCtxMenu.Text = "Use Cache";
            this.clearCacheCtxMenu.Name = "clearCacheCtxMenu";
            this.clearCacheCtxMenu.Size = new System.Drawing.Size(169, 26);
            this.clearCacheCtxMenu.Text = "Clear Cache";
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(221, 6);
            this.cutCtxMenu.Name = "cutCtxMenu";
            this.cutCtxMenu.Size = new System.Drawing.Size(224, 26);
            this.cutCtxMenu.Text = "Cut";
            this.copyCtxMenu.Name = "copyCtxMenu";
            this.copyCtxMenu.Size = new System.Drawing.Size(224, 26);
            this.copyCtxMenu.Text = "Copy";
            this.pasteCtxMenu.Name = "pasteCtxMenu";
            this.pasteCtxMenu.Size = new System.Drawing.Size(224, 26);
            this.pasteCtxMenu.Text = "Paste";
            this.selectAllCtxMenu.Name = "selectAllCtxMenu";
            this.selectAllCtxMenu.Size = new System.Drawing.Size(224, 26);
            this.selectAllCtxMenu.Text = "Select All";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(692, 408);
            this.Controls.Add(this.tableLayoutPanelFile);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.Text = "Form1";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Shown += new System.EventHandler(this.Form1_Shown);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ctxMenuStripNotifyIcon.ResumeLayout(false);
            this.tableLayoutPanelFile.ResumeLayout(false);
            this.tableLayoutPanelFile.PerformLayout();
            this.panelButton.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ctxMenuStripEdit.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
