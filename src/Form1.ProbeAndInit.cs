/*
 * Probes a download URL and sets up the main window's menus, status bar and graph. waitForResponse
 * opens the URL on a background thread and reads Last-Modified, Content-Length, Content-Type and
 * the final address into urlStruct. It touches controls only through Invoke or BeginInvoke, so
 * showUrlStruct paints the fields and waitForResponseFinally restores the buttons on the form's
 * thread. generalInit runs the init methods in a fixed order, seeding missing saved lists with
 * defaults and saving them at once. The top and bottom icon strips turn hovers into status-bar
 * text and clicks into the matching menu command.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace integritydl
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Runs off the form's thread. Each header value that is missing or fails its check becomes
        /// "---", which showUrlStruct and the convert helpers then display. The response stream is
        /// opened only to get the headers; no body bytes are read from it here.
        /// </summary>
        void waitForResponse()
        {
            try
            {
                Invoke((MethodInvoker)delegate
                {
                    btnRefresh.Enabled = false;
                    btnDelete.Text = LangClass.getTextFromDict("Cancel");
                });
                // Cleared before the request so that a failed probe leaves no header text from an
                // earlier URL.
                responseHeadersText = "";
                using (MyWebClient webClient = new MyWebClient())
                {
                    // The user agent is looked up by its saved index in userAgentList, which
                    // initUserAgent rebuilds whenever its count differs from
                    // Common.UserAgentArray.
                    urlStruct.userAgent = savedSettings.userAgentList[savedSettings.userAgentEnumInt];
                    Common.configWebClient(webClient, urlStruct);
                    // The timeout is applied before OpenRead, which is the call that sends the
                    // request and waits for the response.
                    webClient.TimeOut = Common.getTimeOutMsec();
                    using (Stream stream = webClient.OpenRead(urlStruct.fileUrl))
                    {
                        try
                        {
                            // The date text is stored as received. DateTime.Parse below only
                            // validates it, and a value it cannot parse throws into the catch,
                            // which stores "---".
                            urlStruct.fileDate = webClient.ResponseHeaders["Last-Modified"];
                            if (urlStruct.fileDate == null)
                            {
                                urlStruct.fileDate = "---";
                            }
                            else
                            {
                                DateTime.Parse(urlStruct.fileDate);
                            }
                        }
                        catch
                        {
                            urlStruct.fileDate = "---";
                        }

                        try
                        {
                            // Content-Length must be a plain positive integer. After trimming, the
                            // value is parsed and printed back, and any mismatch is rejected:
                            // "0100" parses to 100 and prints "100", and "+5" prints "5", so both
                            // become "---". Zero, negatives and values beyond Int64
                            // (OverflowException) also end as "---".
                            urlStruct.fileSize = webClient.ResponseHeaders["Content-Length"];
                            if (urlStruct.fileSize == null)
                            {
                                urlStruct.fileSize = "---";
                            }
                            else
                            {
                                urlStruct.fileSize = urlStruct.fileSize.Trim();
                                long size = Convert.ToInt64(urlStruct.fileSize);
                                if (size <= 0 || size.ToString() != urlStruct.fileSize)
                                {
                                    urlStruct.fileSize = "---";
                                }
                            }
                        }
                        catch
                        {
                            urlStruct.fileSize = "---";
                        }

                        try
                        {
                            // An empty or whitespace-only Content-Type is normalised to "---" as
                            // well.
                            urlStruct.contentType = webClient.ResponseHeaders["Content-Type"];
                            if (string.IsNullOrWhiteSpace(urlStruct.contentType))
                            {
                                urlStruct.contentType = "---";
                            }
                        }
                        catch
                        {
                            urlStruct.contentType = "---";
                        }

                        // Both addresses are unescaped before comparing, so a final address that
                        // differs only in percent-encoding, such as "%20" against a space, counts
                        // as unchanged. A differing final address is stored in its unescaped form.
                        if (Uri.UnescapeDataString(urlStruct.fileUrl) == Uri.UnescapeDataString(webClient.ResponseUri.AbsoluteUri))
                        {
                            urlStruct.redirectedFileUrl = "---";
                        }
                        else
                        {
                            urlStruct.redirectedFileUrl = Uri.UnescapeDataString(webClient.ResponseUri.AbsoluteUri);
                        }

                        // The name is chosen and checked inside Invoke because both steps read and
                        // write tbFileName. The local flag carries the result back out of the
                        // delegate.
                        bool fileNameOk = false;
                        Invoke((MethodInvoker)delegate
                        {
                            getFileNameFromUrl(webClient);
                            fileNameOk = checkFileName(tbFileName.Text);
                        });
                        // A rejected name stops here with checkFileName's message in the status
                        // bar. The URL is not shown, not added to the recent lists, and
                        // btnDownload stays as it was, yet the finally block still restores the
                        // buttons.
                        if (!fileNameOk)
                        {
                            return;
                        }

                        //ResponseHeaders
                        try
                        {
                            // Iterating the header collection yields header names, and each name
                            // is looked up again for its value, giving one "Name: value" line per
                            // header. A header that throws is skipped on its own, and if nothing
                            // was appended responseHeadersText stays empty.
                            StringBuilder sb = new StringBuilder();
                            foreach (string str in webClient.ResponseHeaders)
                            {
                                try
                                {
                                    sb.Append(str);
                                    sb.Append(": ");
                                    sb.Append(webClient.ResponseHeaders[str]);
                                    sb.Append(Environment.NewLine);
                                }
                                catch { }
                            }
                            if (sb.Length > 0)
                            {
                                responseHeadersText = sb.ToString();
                            }
                        }
                        catch { }
                    }
                }
                // Runs after the stream and client are disposed.
                Invoke((MethodInvoker)showUrlStruct);

                //recentlyaddedModLast visszateves
                if (savedSettings.skippedUrlList.Contains(urlStruct.fileUrl))
                {
                    // A probed URL is taken off the skipped list.
                    savedSettings.skippedUrlList.Remove(urlStruct.fileUrl);
                }
                // Removing the URL and then adding it again moves it to the end of latestUrlList,
                // so it appears there only once. keepsItemNumber then bounds the list by
                // maxSavedListCount before the settings are saved.
                if (savedSettings.latestUrlList.Contains(urlStruct.fileUrl))
                {
                    savedSettings.latestUrlList.Remove(urlStruct.fileUrl);
                }
                savedSettings.latestUrlList.Add(urlStruct.fileUrl);
                Common.keepsItemNumber(savedSettings.latestUrlList, maxSavedListCount);
                savedSettings.Save();

                Invoke((MethodInvoker)delegate
                {
                    btnDownload.Enabled = true;
                    // The scan button is shown only for a Content-Type that starts with
                    // "text/html", so "text/html; charset=utf-8" qualifies.
                    btnScan.Visible = !string.IsNullOrWhiteSpace(urlStruct.contentType) && urlStruct.contentType.StartsWith("text/html");
                    showBtnChecksumType();
                    lbStatusInfo.Text = "";
                });
            }
            catch (Exception ex)
            {
                // Any failure, including a timeout or a failed OpenRead, appears only as the
                // exception message in the status bar. The catch and finally post their updates
                // without waiting, because Delete aborts this thread from the form's thread; a form
                // closed during the probe takes none.
                if (!IsDisposed)
                    BeginInvoke((MethodInvoker)delegate { lbStatusInfo.Text = ex.Message; });
            }
            finally
            {
                if (!IsDisposed)
                    BeginInvoke((MethodInvoker)waitForResponseFinally);
            }
        }

        /// <summary>
        /// Posted from waitForResponse's finally block, so it runs after success, after a rejected
        /// file name and after a failure. It stops timerResponse and checksumCalculationTimer and
        /// gives focus to the refresh button. An error raised here goes to the status bar.
        /// </summary>
        void waitForResponseFinally()
        {
            try
            {
                btnDelete.Enabled = true;
                btnDelete.Text = LangClass.getTextFromDict("Delete");
                btnRefresh.Enabled = true;
                ActiveControl = btnRefresh;
                timerResponse.Stop();
                checksumCalculationTimer.Stop();
            }
            catch (Exception ex)
            {
                lbStatusInfo.Text = ex.Message;
            }
        }

        /// <summary>
        /// Copies urlStruct into the text boxes and labels and must run on the form's thread. Size
        /// and date pass through Common.convFileSize and Common.convDate, which receive "---" when
        /// the header was missing or rejected.
        /// </summary>
        void showUrlStruct()
        {
            tbURL.Text = urlStruct.fileUrl;
            tbFileName.Text = urlStruct.fileName;
            tbReferrer.Text = urlStruct.referer;
            lbFileSizeInfo.Text = Common.convFileSize(urlStruct.fileSize);
            lbLastModifiedInfo.Text = Common.convDate(urlStruct.fileDate);
            lbContentTypeInfo.Text = urlStruct.contentType;
            lbRedirectToInfo.Text = urlStruct.redirectedFileUrl;
            lbStatusInfo.Text = urlStruct.status;

        }

        /// <summary>
        /// Returns false, with a reason in the status bar, for names that are empty, whitespace
        /// only, shorter than fileNameLengthMinimum, or that Common.checkInvalidFileNameChars
        /// flags. Unlike addStringToList it does not trim, so surrounding spaces count toward the
        /// length.
        /// </summary>
        bool checkFileName(string fileName)
        {
            if (string.IsNullOrWhiteSpace(fileName) || (fileName.Length < fileNameLengthMinimum))
            {
                lbStatusInfo.Text = "Filename too short";
                return false;
            }
            if (Common.checkInvalidFileNameChars(fileName))
            {
                lbStatusInfo.Text = "Invalid characters in filename";
                return false;
            }
            return true;
        }

        /// <summary>
        /// Builds the candidate names kept for filenameMenu and fills tbFileName when it is empty.
        /// Candidates are gathered from the weakest source to the strongest, each in its own try so
        /// that one failure drops only that source, and addStringToList filters them all.
        /// </summary>
        void getFileNameFromUrl(WebClient webClient)
        {
            List<string> list = new List<string>();

            try
            {
                // The random name is added first so that it ends up last after the reverse.
                string rndFileName = Common.getRandomFileName();
                addStringToList(list, rndFileName);
            }
            catch { }

            try
            {
                // A name from an earlier probe, or one the user typed, stays a candidate.
                addStringToList(list, urlStruct.fileName);
            }
            catch { }

            try
            {
                string name = Common.getUrlFileName(tbURL.Text);
                addStringToList(list, name);
            }
            catch { }

            try
            {
                string[] arr = tbURL.Text.Split('/');
                if (arr.Count() > 3)
                {
                    addStringToList(list, Uri.UnescapeDataString(arr.Last()));
                }
            }
            catch { }

            try
            {
                // A redirected address adds a candidate only when its last segment has an
                // extension.
                if (urlStruct.redirectedFileUrl != "---")
                {
                    string lastElement = Common.getUrlFileName(urlStruct.redirectedFileUrl);
                    if (!string.IsNullOrWhiteSpace(Path.GetExtension(lastElement)))
                    {
                        addStringToList(list, lastElement);
                    }
                }
            }
            catch { }

            try
            {
                // The Content-Disposition file name is added last, so after the reverse it becomes
                // the first choice.
                string contDispHeader = webClient.ResponseHeaders["Content-Disposition"];
                if (!string.IsNullOrWhiteSpace(contDispHeader))
                {
                    System.Net.Mime.ContentDisposition contDisp = new System.Net.Mime.ContentDisposition(contDispHeader);
                    string name = contDisp.FileName;
                    addStringToList(list, name);
                }
            }
            catch { }


            // Reversing puts the strongest source first: Content-Disposition, then the redirect
            // name, the URL's last segment, Common.getUrlFileName of the URL, the previous name,
            // and the random name last. The text box is filled only when it is empty, so a name
            // the user typed is kept, and the full list goes to filenameMenu.Tag.
            list.Reverse();
            if (string.IsNullOrWhiteSpace(tbFileName.Text))
            {
                tbFileName.Text = list.First();
            }
            urlStruct.fileName = tbFileName.Text;
            filenameMenu.Tag = list;
        }

        /// <summary>
        /// Accepts a candidate only if it is not blank, has no invalid characters, is at least
        /// fileNameLengthMinimum long after trimming, and is not already present. Invalid
        /// characters are checked before the trim. The duplicate test compares trimmed text
        /// case-sensitively, so "a.zip" and "A.zip" both stay.
        /// </summary>
        void addStringToList(List<string> list, string text)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                return;
            }
            if (Common.checkInvalidFileNameChars(text))
            {
                return;
            }
            text = text.Trim();
            if (text.Length < fileNameLengthMinimum)
            {
                return;
            }
            if (list.Contains(text))
            {
                return;
            }
            list.Add(text);
        }

        /// <summary>
        /// Shows the form if it is hidden, minimizes it, then restores it through the native
        /// ShowWindow call with SW_RESTORE, so it ends in the restored state whatever state it was
        /// in, and repaints it.
        /// </summary>
        void showForm()
        {
            if (!Visible)
            {
                Show();// ha nem rejtettuk el a formot es elso indításkor fut le ez akkor visible mar true. 
            }
            WindowState = FormWindowState.Minimized;
            ShowWindow(Handle, SW_RESTORE);
            Refresh();
        }

        /// <summary>
        /// Sets up the form once: window properties, the tray icon, menus, the graph and saved
        /// defaults, in this order. initUserAgent builds localized menu texts, so it has to run
        /// after langInit.
        /// </summary>
        void generalInit()
        {
            Text = Application.ProductName;
            Icon = Properties.Resources.iconmulti;
            MaximizeBox = false;
            CancelButton = btnCancel;
            btnCancel.Click += BtnCancel_Click;
            showNotifyIcon();
            notifyIcon1.Text = Application.ProductName;
            // Each of these drop-down menus starts with one item. urlMenusShowItems treats a menu
            // with fewer than two items as having nothing to run.
            filenameMenu.DropDownItems.Add("Cica");
            refererMenu.DropDownItems.Add("Cica");
            scannedUrlMenu.DropDownItems.Add("Cica");
            historyMenu.DropDownItems.Add("Cica");
            favouritesMenu.DropDownItems.Add("Cica");
            latestMenu.DropDownItems.Add("Cica");
            skippedMenu.DropDownItems.Add("Cica");
            lbInfo.Margin = new Padding(20, 3, 0, 3);
            checkAutostarted();
            setFormAppearance();
            setControllersAppearance();
            initBtnChecksumType();
            langInit();
            initUserAgent();
            initTimeout();
            initMaxFilesizeMenu();
            initAbbreviationMenu();
            initIconTopMenu();
            initIconBottomMenu();
            initGraph();
            initExtensionsForScanning();
            initPlayStreamIntList();
            initBlockedDomain();
            initMenuMixed();
            tableLayoutPanelFileLabelSize();
            // A failure while setting up the network info menu is swallowed so that the rest of
            // generalInit still runs.
            try
            {
                ClassNetworkInfo.initNetworkInfoMenu(networkInfoMenu);
            }
            catch { }

            lbActivate.ImageAlign = ContentAlignment.MiddleLeft;
            lbActivate.TextImageRelation = TextImageRelation.ImageBeforeText;
            lbActivate.Margin = new Padding(5, 3, 0, 3);
            lbActivate.IsLink = true;
            lbActivate.LinkBehavior = LinkBehavior.HoverUnderline;
            ClassKey.checkActivated();
            showActivateInfo();
            // The product name with its spaces removed, so "My App" becomes "MyApp".
            productNameText = Application.ProductName.Replace(" ", "");
            trueText = true.ToString();
            // A missing VirusTotal address is filled in with virusTotalSearchUrl once and saved, so
            // later starts keep the stored value.
            if (string.IsNullOrWhiteSpace(savedSettings.virusTotalUrl))
            {
                savedSettings.virusTotalUrl = virusTotalSearchUrl;
                savedSettings.Save();
            }
        }

        void initMenuMixed()
        {
            appNameCtxMenu.Text = Application.ProductName;
            appNameCtxMenu.Image = Properties.Resources.version;
            homeCtxMenu.Text = Application.CompanyName;
            homeCtxMenu.Image = Properties.Resources.home;
            exitMenu.Image = ClassMyImages.getCross(Color.Red);
            exitCtxMenu.Image = ClassMyImages.getCross(Color.Red);
        }

        /// <summary>
        /// Defaults are seeded only when the saved collection is null. An empty saved collection
        /// stays empty, and the values are stored as strings in the order shown.
        /// </summary>
        void initPlayStreamIntList()
        {
            if (savedSettings.playStreamIntList == null)
            {
                savedSettings.playStreamIntList = new StringCollection();
                savedSettings.playStreamIntList.Add("1");
                savedSettings.playStreamIntList.Add("2");
                savedSettings.playStreamIntList.Add("6");
                savedSettings.playStreamIntList.Add("3");
                savedSettings.Save();
            }
        }

        /// <summary>
        /// Seeds defaults only when the saved list is null, so a list the user emptied stays empty.
        /// The seeded list is saved at once.
        /// </summary>
        void initBlockedDomain()
        {
            if (savedSettings.blockedDomainList == null)
            {
                savedSettings.blockedDomainList = new StringCollection();
                savedSettings.blockedDomainList.Add("google.com");
                savedSettings.blockedDomainList.Add("facebook.com");
                savedSettings.blockedDomainList.Add("youtube.com");
                savedSettings.blockedDomainList.Add("stackoverflow.com");
                savedSettings.Save();
            }
        }

        /// <summary>
        /// Each list is seeded and saved independently, and only when it is null, so one existing
        /// list does not stop the other from being created.
        /// </summary>
        void initExtensionsForScanning()
        {
            if (savedSettings.extensionBlacklist == null)
            {
                savedSettings.extensionBlacklist = new StringCollection();
                savedSettings.extensionBlacklist.Add("js");
                savedSettings.extensionBlacklist.Add("json");
                savedSettings.extensionBlacklist.Add("cgi");
                savedSettings.extensionBlacklist.Add("ico");
                savedSettings.extensionBlacklist.Add("png");
                savedSettings.extensionBlacklist.Add("jpg");
                savedSettings.extensionBlacklist.Add("svg");
                savedSettings.extensionBlacklist.Add("gif");
                savedSettings.Save();
            }
            if (savedSettings.extensionWhitelist == null)
            {
                savedSettings.extensionWhitelist = new StringCollection();
                savedSettings.extensionWhitelist.Add("exe");
                savedSettings.extensionWhitelist.Add("zip");
                savedSettings.extensionWhitelist.Add("msi");
                savedSettings.extensionWhitelist.Add("7z");
                savedSettings.extensionWhitelist.Add("dmg");
                savedSettings.extensionWhitelist.Add("iso");
                savedSettings.extensionWhitelist.Add("gz");
                savedSettings.extensionWhitelist.Add("torrent");
                savedSettings.extensionWhitelist.Add("rar");
                savedSettings.extensionWhitelist.Add("bz2");
                savedSettings.extensionWhitelist.Add("txt");
                savedSettings.extensionWhitelist.Add("pdf");
                savedSettings.extensionWhitelist.Add("deb");
                savedSettings.Save();
            }
        }

        /// <summary>
        /// Builds the chart shown in graphMenu's drop-down. The series is filled with
        /// graphMaxDatapoint random points from 600 to 1233, because Random.Next excludes its upper
        /// bound.
        /// </summary>
        void initGraph()
        {
            toolStripControlHost = new ToolStripControlHost(chart1);
            chart1.Size = new Size(360, 240);
            chart1.Series.Add(new Series());
            chart1.ChartAreas.Add(new ChartArea());
            chart1.FormatNumber += Chart1_FormatNumber;
            chart1.Series[0].IsVisibleInLegend = false;
            chart1.Series[0].ChartType = SeriesChartType.SplineArea;
            // The series colour follows the saved dark-theme flag.
            chart1.Series[0].Color = savedSettings.darkTheme ? savedSettings.colorGraphDark : savedSettings.colorGraphLight;
            chart1.ChartAreas[0].AxisX.MajorGrid.LineColor = Color.Gray;
            chart1.ChartAreas[0].AxisY.MajorGrid.LineColor = Color.Gray;
            chart1.ChartAreas[0].AxisX.LineColor = Color.Gray;
            chart1.ChartAreas[0].AxisY.LineColor = Color.Gray;
            chart1.ChartAreas[0].AxisY.Minimum = 0;
            chart1.ChartAreas[0].AxisX.Minimum = 1;
            // "MyAxisY" and "MyAxisX" are not .NET format strings. Chart1_FormatNumber recognises
            // them and writes the label text.
            chart1.ChartAreas[0].AxisY.LabelStyle.Format = "MyAxisY";
            chart1.ChartAreas[0].AxisX.LabelStyle.Format = "MyAxisX";
            // When reverseGraph is set, the X axis runs backwards, so the "Now" point appears on
            // the left.
            chart1.ChartAreas[0].AxisX.IsReversed = savedSettings.reverseGraph;
            Random random = new Random();
            for (int i = 0; i < graphMaxDatapoint; i++)
            {
                chart1.Series[0].Points.Add(random.Next(600, 1234));
            }
            toolStripControlHost = new ToolStripControlHost(chart1);
            // Under Mono the first host has already centred the chart in its empty bounds.
            toolStripControlHost.ControlAlign = ContentAlignment.TopLeft;
            toolStripControlHost.Padding = Padding.Empty;
            toolStripControlHost.Margin = Padding.Empty;
            toolStripControlHost.AutoSize = false;
            toolStripControlHost.Size = chart1.Size;
            // The chart sits in its own drop-down with no padding or margin, sized to the chart,
            // and graphMenu opens it.
            ToolStripDropDown dropDown = new ToolStripDropDown();
            dropDown.Padding = Padding.Empty;
            dropDown.Margin = Padding.Empty;
            dropDown.Items.Add(toolStripControlHost);
            graphMenu.DropDown = dropDown;
            setThemeToolStripControlHost();
        }

        /// <summary>
        /// Writes axis labels for the two custom formats and leaves other formats untouched. On X,
        /// the point equal to graphMaxDatapoint reads "Now" and earlier points count back in half
        /// seconds: with 120 points, point 100 gives (120 - 100) / 2.0 = 10, shown as "-10s", and
        /// point 99 gives 10.5 in the current culture's format. On Y, zero shows as "0" and other
        /// values go through Common.downUpFormat.
        /// </summary>
        private void Chart1_FormatNumber(object sender, FormatNumberEventArgs e)
        {
            switch (e.Format)
            {
                case "MyAxisX":
                    if (e.Value == graphMaxDatapoint)
                    {
                        e.LocalizedValue = LangClass.getTextFromDict("Now");
                    }
                    else
                    {
                        e.LocalizedValue = "-" + ((graphMaxDatapoint - e.Value) / 2.0).ToString() + "s";
                    }
                    break;
                case "MyAxisY":
                    {
                        if (e.Value == 0)
                        {
                            e.LocalizedValue = "0";
                        }
                        else
                        {
                            e.LocalizedValue = Common.downUpFormat(e.Value);
                        }
                        break;
                    }
                default:
                    break;
            }
        }

        /// <summary>
        /// Fixes the status strip at 28 pixels high and lets lbInfo stretch to fill the rest. Only
        /// drop-down buttons get the arrow removed and the hover and click handlers.
        /// </summary>
        void initIconBottomMenu()
        {
            statusStrip1.MinimumSize = new Size(0, 28);
            statusStrip1.MaximumSize = new Size(0, 28);
            lbInfo.Spring = true;
            statusStrip1.SizingGrip = false;
            toolStripShowdata.Margin = new Padding(20, 2, 0, 0);
            foreach (ToolStripItem item in statusStrip1.Items)
            {
                if (item is ToolStripDropDownButton)
                {
                    ((ToolStripDropDownButton)item).ShowDropDownArrow = false;
                    item.Padding = new Padding(3, 0, 3, 0);
                    item.Click += IconBottomMenu_Click;
                    item.MouseLeave += IconBottomMenu_MouseLeave;
                    item.MouseEnter += IconBottomMenu_MouseEnter;
                }
            }
        }

        /// <summary>
        /// Writes the hovered icon's meaning to lbInfo, using the texts of the matching menu items.
        /// The VirusTotal icon shows the stored result and analysis date once a result exists, and
        /// the scanned icon adds the number of scanned URLs when there are any. While
        /// inProgress(false) holds, noActionText is appended.
        /// </summary>
        private void IconBottomMenu_MouseEnter(object sender, EventArgs e)
        {
            try
            {

                if (sender == toolStripShowdata)
                {
                    lbInfo.Text = showDataMenu.Text;
                }
                else if (sender == toolStripRedirections)
                {
                    lbInfo.Text = redirectionsMenu.Text;
                }
                else if (sender == toolStripResponseHeaders)
                {
                    lbInfo.Text = responseHeadersMenu.Text;
                }
                else if (sender == toolStripVirustotal)
                {
                    if (string.IsNullOrWhiteSpace(virusTotalResponseStruct.maliciousPerUndetected))
                    {
                        lbInfo.Text = VirusTotalText;
                    }
                    else
                    {
                        lbInfo.Text = virusTotalResponseStruct.maliciousPerUndetected + " - " + virusTotalResponseStruct.lastAnalysisDate.ToShortDateString();
                    }
                }
                else if (sender == toolStripCopyChecksum)
                {
                    lbInfo.Text = checksumMenu.Text + " - " + LangClass.getTextFromDict("Copy");
                }
                else if (sender == toolStripScanned)
                {
                    lbInfo.Text = urlMenu.Text + " - " + LangClass.getTextFromDict("Scanned");
                    if (allUrlFromSiteDict.Count > 0)
                    {
                        lbInfo.Text += " [" + allUrlFromSiteDict.Count.ToString() + "]";
                    }
                }
                else if (sender == toolStripLatest)
                {
                    lbInfo.Text = urlMenu.Text + " - " + latestMenu.Text;
                }
                else if (sender == toolStripHistory)
                {
                    lbInfo.Text = urlMenu.Text + " - " + historyMenu.Text;
                }
                else if (sender == toolStripFavourites)
                {
                    lbInfo.Text = urlMenu.Text + " - " + favouritesMenu.Text;
                }
                else if (sender == toolStripOpenFolder)
                {
                    lbInfo.Text = fileMenu.Text + " - " + openFolderMenu.Text;
                }
                else if (sender == toolStripRun)
                {
                    lbInfo.Text = LangClass.getTextFromDict("RunCurrentFile");
                }
                if (inProgress(false))
                {
                    lbInfo.Text += noActionText;
                }
            }
            catch { }
        }

        /// <summary>
        /// Clears the hover text. Errors are ignored.
        /// </summary>
        private void IconBottomMenu_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                lbInfo.Text = "";
            }
            catch { }
        }

        /// <summary>
        /// Runs the menu command behind a status-bar icon when that command is enabled; otherwise
        /// lbInfo gets noActionText. Nothing happens while checkInProgressClick reports work in
        /// progress.
        /// </summary>
        private void IconBottomMenu_Click(object sender, EventArgs e)
        {
            try
            {
                if (checkInProgressClick())
                {
                    return;
                }
                // A sound plays at the end only when the status shows nothing but the no-action
                // text.
                if (sender == toolStripShowdata)
                {
                    // The parent menu is opened and closed first so that its opening handler sets
                    // the Enabled state of the child item before it is checked.
                    viewMenu.ShowDropDown();
                    viewMenu.HideDropDown();
                    if (showDataMenu.Enabled)
                    {
                        showDataMenu.PerformClick();
                    }
                    else
                    {
                        lbInfo.Text = noActionText;
                    }
                }
                else if (sender == toolStripRedirections)
                {
                    othersMenu.ShowDropDown();
                    othersMenu.HideDropDown();
                    if (redirectionsMenu.Enabled)
                    {
                        redirectionsMenu.PerformClick();
                    }
                    else
                    {
                        lbInfo.Text = noActionText;
                    }
                }
                else if (sender == toolStripResponseHeaders)
                {
                    othersMenu.ShowDropDown();
                    othersMenu.HideDropDown();
                    if (responseHeadersMenu.Enabled)
                    {
                        responseHeadersMenu.PerformClick();
                    }
                    else
                    {
                        lbInfo.Text = noActionText;
                    }
                }
                else if (sender == toolStripVirustotal)
                {
                    checksumMenu.ShowDropDown();
                    checksumMenu.HideDropDown();
                    if (virusTotalMenu.Enabled)
                    {
                        virusTotalMenu.PerformClick();
                    }
                    else
                    {
                        lbInfo.Text = noActionText;
                    }
                }
                else if (sender == toolStripCopyChecksum)
                {
                    checksumMenu.ShowDropDown();
                    checksumMenu.HideDropDown();
                    if (copyChecksumMenu.Enabled)
                    {
                        copyChecksumMenu.PerformClick();
                        // Only the copy command confirms success in lbInfo.
                        lbInfo.Text = LangClass.getTextFromDict("OK");
                    }
                    else
                    {
                        lbInfo.Text = noActionText;
                    }
                }
                else if (sender == toolStripScanned || sender == toolStripLatest || sender == toolStripHistory || sender == toolStripFavourites)
                {
                    // The four URL-list icons share urlMenusShowItems, which reports whether an
                    // item was run.
                    if (!urlMenusShowItems(sender))
                    {
                        lbInfo.Text = noActionText;
                    }
                }
                else if (sender == toolStripOpenFolder)
                {
                    fileMenu.ShowDropDown();
                    fileMenu.HideDropDown();
                    if (openFolderMenu.Enabled)
                    {
                        openFolderMenu.PerformClick();
                    }
                    else
                    {
                        lbInfo.Text = noActionText;
                    }
                }
                else if (sender == toolStripRun)
                {
                    fileMenu.ShowDropDown();
                    fileMenu.HideDropDown();
                    if (runCurrentFileMenu.Enabled)
                    {
                        runCurrentFileMenu.PerformClick();
                    }
                    else
                    {
                        lbInfo.Text = noActionText;
                    }
                }
                if (lbInfo.Text == noActionText)
                {
                    Common.playStreamByEnum(PlayStreamEnum.Others);
                }
            }
            catch (Exception x)
            {
                // Errors from the menu commands are shown through FormMessage.ExceptionTextOut
                // rather than swallowed as in the hover handlers.
                FormMessage.ExceptionTextOut(x);
            }
        }

        /// <summary>
        /// Opens and closes urlMenu and then the chosen submenu, so that their opening handlers
        /// update Enabled and the items, then clicks the last item. Returns false when the submenu
        /// is disabled or has fewer than two items; with five items, the item at index 4 runs. A
        /// sender that is not one of the four icons falls back to scannedUrlMenu.
        /// </summary>
        bool urlMenusShowItems(object sender)
        {
            urlMenu.ShowDropDown();
            urlMenu.HideDropDown();
            ToolStripMenuItem tsmUrlMenu = scannedUrlMenu;
            if (sender == toolStripScanned)
            {
                tsmUrlMenu = scannedUrlMenu;
            }
            else if (sender == toolStripLatest)
            {
                tsmUrlMenu = latestMenu;
            }
            else if (sender == toolStripHistory)
            {
                tsmUrlMenu = historyMenu;
            }
            else if (sender == toolStripFavourites)
            {
                tsmUrlMenu = favouritesMenu;
            }
            if (!tsmUrlMenu.Enabled)
            {
                return false;
            }
            tsmUrlMenu.ShowDropDown();
            tsmUrlMenu.HideDropDown();
            if (tsmUrlMenu.DropDownItems.Count < 2)
            {
                return false;
            }
            int last = tsmUrlMenu.DropDownItems.Count - 1;
            tsmUrlMenu.DropDownItems[last].PerformClick();
            return true;
        }

        /// <summary>
        /// Only menu items on menuStrip1 get the hover handlers.
        /// </summary>
        void initIconTopMenu()
        {
            foreach (ToolStripItem item in menuStrip1.Items)
            {
                if (item is ToolStripMenuItem)
                {
                    item.MouseEnter += IconTopMenuItem_MouseEnter;
                    item.MouseLeave += IconTopMenuItem_MouseLeave;
                }
            }
        }

        /// <summary>
        /// Writes the hovered top icon's meaning to lbInfo, and the pause icon shows "Resume" or
        /// "Pause" from savedSettings.paused. While work is in progress, the theme, network info,
        /// hide and graph icons keep their plain text. Other icons that show both image and text
        /// switch to their own text, and noActionText is appended.
        /// </summary>
        private void IconTopMenuItem_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                ToolStripMenuItem item = sender as ToolStripMenuItem;
                string value = savedSettings.paused ? "Resume" : "Pause";
                if (item == aboutMenu)
                {
                    lbInfo.Text = LangClass.getTextFromDict("About");
                }
                else if (item == languagesMenu)
                {
                    lbInfo.Text = LangClass.getTextFromDict("Language");
                }
                else if (item == themeIconMenu)
                {
                    lbInfo.Text = darkThemeMenu.Text;
                }
                else if (item == networkInfoMenu)
                {
                    lbInfo.Text = LangClass.getTextFromDict("NetworkInfo");
                }
                else if (item == settingsIconMenu)
                {
                    lbInfo.Text = settingsMenu.Text;
                }
                else if (item == hideIconMenu)
                {
                    lbInfo.Text = hideMenu.Text;
                }
                else if (item == graphMenu)
                {
                    lbInfo.Text = LangClass.getTextFromDict("Graph");
                }
                else if (item == pauseMenu)
                {
                    lbInfo.Text = LangClass.getTextFromDict("ClipboardCheck") + " - " + LangClass.getTextFromDict(value);
                }
                if (inProgress(false))
                {
                    if (new ToolStripMenuItem[] { themeIconMenu, networkInfoMenu, hideIconMenu, graphMenu }.Contains(item))
                    {
                        return;
                    }
                    else
                    {
                        if (item.DisplayStyle == ToolStripItemDisplayStyle.ImageAndText)
                        {
                            lbInfo.Text = item.Text;
                        }
                    }
                    lbInfo.Text += noActionText;
                }
            }
            catch { }
        }

        private void IconTopMenuItem_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                lbInfo.Text = "";
            }
            catch { }
        }

        /// <summary>
        /// Lists every AbbreviationLevelEnum value, then a separator, then every
        /// AbbreviationViewEnum value. Each item is tagged with its enum value, so the two groups
        /// differ by Tag type, and the text is the raw enum name, not localized.
        /// </summary>
        void initAbbreviationMenu()
        {
            foreach (AbbreviationLevelEnum item in Enum.GetValues(typeof(AbbreviationLevelEnum)))
            {
                ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem();
                toolStripMenuItem.Text = item.ToString();
                toolStripMenuItem.Tag = item;
                abbreviationMenu.DropDownItems.Add(toolStripMenuItem);
            }
            abbreviationMenu.DropDownItems.Add(new ToolStripSeparator());
            foreach (AbbreviationViewEnum item in Enum.GetValues(typeof(AbbreviationViewEnum)))
            {
                ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem();
                toolStripMenuItem.Text = item.ToString();
                toolStripMenuItem.Tag = item;
                abbreviationMenu.DropDownItems.Add(toolStripMenuItem);
            }
        }

        /// <summary>
        /// Builds one item per MaxFilesizeEnum value, tagged with that value. NoLimit reads "---",
        /// and the rest show Common.MaxFilesizeInt64Array at the enum's integer index, so the array
        /// has to follow the enum's numbering. Values below Item100Mbyte are added but hidden.
        /// </summary>
        void initMaxFilesizeMenu()
        {
            maxFileSizeMenu.DropDownItems.Clear();
            foreach (MaxFilesizeEnum item in Enum.GetValues(typeof(MaxFilesizeEnum)))
            {
                ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem();
                toolStripMenuItem.Tag = item;
                if (item == MaxFilesizeEnum.NoLimit)
                {
                    toolStripMenuItem.Text = "---";
                }
                else
                {
                    toolStripMenuItem.Text = Common.MaxFilesizeInt64Array[(int)item].ToString();
                }
                if (item < MaxFilesizeEnum.Item100Mbyte)
                {
                    toolStripMenuItem.Visible = false;
                }
                maxFileSizeMenu.DropDownItems.Add(toolStripMenuItem);
            }
        }

        /// <summary>
        /// Offers timeout choices 1 through 8, each tagged with its int value.
        /// </summary>
        void initTimeout()
        {
            timeoutMenu.DropDownItems.Clear();
            for (int i = 1; i <= 8; i++)
            {
                ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem();
                toolStripMenuItem.Text = i.ToString();
                toolStripMenuItem.Tag = i;
                timeoutMenu.DropDownItems.Add(toolStripMenuItem);
            }
        }

        /// <summary>
        /// Rebuilds the saved user agent list from Common.UserAgentArray when the counts differ;
        /// with equal counts, the saved strings are kept whatever they contain. The menu gets one
        /// item per UserAgentEnum value, tagged with it and with None and Custom localized,
        /// followed by a separator and the ShowInfo item held in showInfomenuItem.
        /// </summary>
        void initUserAgent()
        {
            if (savedSettings.userAgentList.Count != Common.UserAgentArray.Count())
            {
                savedSettings.userAgentList.Clear();
                foreach (string item in Common.UserAgentArray)
                {
                    savedSettings.userAgentList.Add(item);
                }
                savedSettings.Save();
            }

            userAgentMenu.DropDownItems.Clear();
            foreach (UserAgentEnum item in Enum.GetValues(typeof(UserAgentEnum)))
            {
                ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem();
                if (item == UserAgentEnum.None)
                {
                    toolStripMenuItem.Text = LangClass.getTextFromDict("None");
                }
                else if (item == UserAgentEnum.Custom)
                {
                    toolStripMenuItem.Text = LangClass.getTextFromDict("Custom");
                }
                else
                {
                    toolStripMenuItem.Text = item.ToString();
                }
                toolStripMenuItem.Tag = item;
                userAgentMenu.DropDownItems.Add(toolStripMenuItem);
            }
            userAgentMenu.DropDownItems.Add(new ToolStripSeparator());
            showInfomenuItem = new ToolStripMenuItem();
            showInfomenuItem.Text = LangClass.getTextFromDict("ShowInfo");
            userAgentMenu.DropDownItems.Add(showInfomenuItem);


        }

    }
}
