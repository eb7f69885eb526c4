/*
 * Watches the clipboard, or a URL given on the command line, for text that looks like an http
 * link. When one arrives, it shows the form, fills a UrlStruct from the saved URL list or
 * favourites, and starts a background thread that waits for the server's response while a
 * one-second timer counts the wait on the status label. The saved mode decides how changes are
 * noticed: manual mode watches nothing, polling mode checks every 200 ms, and otherwise the window
 * joins the Win32 clipboard viewer chain and reacts in WndProc. Form1_Shown sets initOk last, and
 * clipboardCheck does nothing until then. Links that are skipped are stored in the saved skip list
 * instead of being opened.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Security.Policy;
using System.Threading;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using static integritydl.Common;
using static System.Net.Mime.MediaTypeNames;
using Application = System.Windows.Forms.Application;
using Control = System.Windows.Forms.Control;

namespace integritydl
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Win32 nCmdShow value that restores a minimized window when passed to ShowWindow.
        /// </summary>
        public const int SW_RESTORE = 9;
        [DllImport("User32.DLL")]
        public static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        /// <summary>
        /// Win32 message numbers (0x0308 and 0x030D) that a clipboard viewer receives when the
        /// clipboard content changes and when the viewer chain changes; WndProc handles both.
        /// </summary>
        private const int WM_DRAWCLIPBOARD = 776;
        private const int WM_CHANGECBCHAIN = 781;
        /// <summary>
        /// Handle of the next window in the clipboard viewer chain, as returned by
        /// SetClipboardViewer; it stays zero in manual and polling modes, where WndProc then
        /// forwards nothing.
        /// </summary>
        IntPtr nextClipboardViewer = IntPtr.Zero;

        public const string autostartText = "autostart";
        /// <summary>
        /// Command-line argument that makes the constructor clear the concurrent-instance text, so
        /// startup continues.
        /// </summary>
        public const string restartArg = "pp1966";

        /// <summary>
        /// clipboardCheck compares this with the form's handle to ignore text copied while this
        /// window is in front.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern IntPtr GetForegroundWindow();

        [DllImport("User32.dll")]
        private static extern bool GetLastInputInfo(ref LASTINPUTINFO plii);

        /// <summary>
        /// Seconds counted down in the title after an autostart: Form1_Shown shows 3, each
        /// one-second tick pre-decrements, so the title reads 2, then 1, and at 0 the timer stops
        /// and the window hides, about three seconds in all.
        /// </summary>
        int autostartHideCounter = 3;
        /// <summary>
        /// When true, Form1_Shown starts the hide countdown instead of showing the operating mode
        /// at once.
        /// </summary>
        bool autostarted = false;
        System.Windows.Forms.Timer autostartHideTimer = new System.Windows.Forms.Timer();

        /// <summary>
        /// Two digits each for year, month, day, hour, minute and second with no separators, giving
        /// 12 characters that sort in time order within one century.
        /// </summary>
        public const string dateTimeToFileNameString = "yyMMddHHmmss";

        bool form1FormClosing = false;

        /// <summary>
        /// Snapshots of the saved mode flags taken when the form is constructed; setOperatingMode,
        /// displayOperatingMode, WndProc and clipboardCheck read these fields, not savedSettings.
        /// </summary>
        bool currentPollingMode = savedSettings.pollingMode;
        bool currentManualMode = savedSettings.manualMode;
        System.Windows.Forms.Timer pollingTimer = new System.Windows.Forms.Timer();

        /// <summary>
        /// The request being handled: clipboardCheck replaces it for each new link,
        /// loadUrlStructFromSettings fills stored values, and startWaitForResponse sets the
        /// unescaped URL and the referer.
        /// </summary>
        UrlStruct urlStruct = new UrlStruct();

        /// <summary>
        /// Last clipboard text seen; in polling mode an unchanged clipboard matches it and is
        /// ignored on each 200 ms tick.
        /// </summary>
        string prevUrl = "Cica";

        /// <summary>
        /// startWaitForResponse creates a fresh timer per request; it counts seconds in elapsedTime
        /// while waitForResponse runs on noBlockedUiThread.
        /// </summary>
        System.Windows.Forms.Timer timerResponse = new System.Windows.Forms.Timer();
        Thread noBlockedUiThread;
        /// <summary>
        /// Set at the end of Form1_Shown; until then clipboardCheck returns at once, so clipboard
        /// events that arrive during setup are dropped.
        /// </summary>
        bool initOk = false;
        int elapsedTime = 0;

        const int fileNameLengthMinimum = 3;
        public const int maxMenuLength = 50;

        string responseHeadersText = "";

        Button btnCancel = new Button();

        int elapsedTimeShowRedirections = 0;
        string redirectionsText = "";
        System.Windows.Forms.Timer showRedirectionsTimer = new System.Windows.Forms.Timer();

        public const string space = " ";

        char[] urlEndTrim = new char[] { '/' };

        /// <summary>
        /// Gray with red, green and blue all 85 out of 255; grayIconLevel is a const, so it can be
        /// used here although it is declared below.
        /// </summary>
        Color grayIconColor = Color.FromArgb(grayIconLevel, grayIconLevel, grayIconLevel);

        const int grayIconLevel = 85;

        System.Windows.Forms.ToolStripControlHost toolStripControlHost;

        public const int graphMaxDatapoint = 41;
        System.Windows.Forms.DataVisualization.Charting.Chart chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
        /// <summary>
        /// Milliseconds since the last keyboard or mouse input. It returns 0 when GetLastInputInfo
        /// fails, which callers read as not idle. Both values are millisecond tick counts, and
        /// unsigned subtraction stays right across the 32-bit wrap: a tick of 5 minus a last input
        /// of 4294967290 gives 11.
        /// </summary>
        public static uint GetIdleTime()
        {
            LASTINPUTINFO lastInPut = new LASTINPUTINFO();
            // GetLastInputInfo requires cbSize to hold the structure size before the call.
            lastInPut.cbSize = (uint)Marshal.SizeOf(lastInPut);
            if (!GetLastInputInfo(ref lastInPut))
            {
                return 0;
            }
            return ((uint)Environment.TickCount - lastInPut.dwTime);
        }

        /// <summary>
        /// Puts the window at the head of the clipboard viewer chain and returns the viewer that
        /// was there before, which becomes this window's next viewer.
        /// </summary>
        [DllImport("User32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr SetClipboardViewer(IntPtr hWndNewViewer);

        [DllImport("User32.dll", CharSet = CharSet.Auto)]
        public static extern bool ChangeClipboardChain(IntPtr hWndRemove, IntPtr hWndNewNext);

        /// <summary>
        /// Used by WndProc to pass clipboard messages on to the next viewer.
        /// </summary>
        [DllImport("User32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        const int ctxMenuTimeout = 2000;

        Dictionary<string, System.Drawing.Image> virusTotalUrlCacheDict = new Dictionary<string, System.Drawing.Image>();
        Dictionary<string, System.Drawing.Image> virusTotalDomainCacheDict = new Dictionary<string, System.Drawing.Image>();

        Icon downloadedFileIcon;

        Size buttonSize = new Size(90, 28);

        Point defaultFormPosition = new Point(200, 100);
        Size defaultFormSize = new Size(800, 480);
        static string noActionText = " [---]";

        /// <summary>
        /// Runs font, theme and general setup in that order. If any of them throws, the error is
        /// shown and the process exits at once.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            try
            {
                fontSettings();
                setTheme();
                generalInit();
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
                // Clearing the tray icon before Environment.Exit removes it from the notification
                // area, since exiting skips the form's normal disposal.
                notifyIcon1.Icon = null;// blanking it
                Environment.Exit(0);
            }
        }

        ToolStripMenuItem showInfomenuItem = new ToolStripMenuItem();

        /// <summary>
        /// Runs once when the window first appears. It either starts the autostart countdown or
        /// shows the mode in the title, starts clipboard watching, and disables download. initOk is
        /// set last, so clipboardCheck ignores everything that arrives before setup is complete. A
        /// single http argument is then handled like a copied link.
        /// </summary>
        private void Form1_Shown(object sender, EventArgs e)
        {
            try
            {
                if (autostarted)
                {
                    this.Text = Application.ProductName + " [" + autostartHideCounter.ToString() + "]";
                    autostartHideTimer.Interval = 1000;
                    autostartHideTimer.Tick += AutostartHideTimer_Tick;
                    autostartHideTimer.Start();
                }
                else
                {
                    // Only on a normal start; an autostart leaves this and the title to the
                    // countdown path.
                    deletePreviousPollingURL();
                    displayOperatingMode();
                }
                // Called on both paths, so clipboard watching also begins while the autostart
                // window counts down.
                setOperatingMode();
                btnDownload.Enabled = false;
                btnScan.Visible = false;
                initOk = true;
                var args = Environment.GetCommandLineArgs();
                // Exactly two entries means the executable path plus one argument; the argument
                // bypasses the clipboard through clipboardCheck's parameter.
                if (args.Count() == 2 && args[1].StartsWith("http"))
                {
                    clipboardCheck(args[1]);
                }
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        /// <summary>
        /// Each second it shows one less in the title. At zero it stops the timer, writes the
        /// operating mode into the title and tray tooltip, and hides the window, leaving only the
        /// tray icon.
        /// </summary>
        private void AutostartHideTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // Pre-decrement, so the first tick shows 2 after Form1_Shown showed 3.
                this.Text = Application.ProductName + " [" + (--autostartHideCounter).ToString() + "]";
                if (autostartHideCounter <= 0)
                {
                    autostartHideTimer.Stop();
                    displayOperatingMode();
                    this.Hide();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Chooses how clipboard changes are noticed, with manual mode taking priority over
        /// polling. Manual hides the pause menu and watches nothing. Polling checks every 200 ms.
        /// Otherwise the window joins the viewer chain and receives WM_DRAWCLIPBOARD. Each call
        /// adds a Tick handler; Form1_Shown calls it once.
        /// </summary>
        private void setOperatingMode()
        {
            if (currentManualMode)
            {
                //manual
                pauseMenu.Visible = false;
            }
            else if (currentPollingMode)
            {
                // Five checks per second; each tick reads the clipboard, and prevUrl keeps repeats
                // from being handled again.
                pollingTimer.Interval = 200;
                pollingTimer.Tick += PollingTimer_Tick;
                pollingTimer.Start();
            }
            else
            {
                //event driven
                nextClipboardViewer = SetClipboardViewer(this.Handle);
            }
        }

        /// <summary>
        /// Shows the mode name in the title and tray tooltip, or the pause text when paused outside
        /// manual mode. Errors are ignored so a failed caption never stops startup or the
        /// countdown.
        /// </summary>
        private void displayOperatingMode()
        {
            try
            {
                string operatingCaption = "";
                if (currentManualMode)
                {
                    operatingCaption = LangClass.getTextFromDict("Manual");
                }
                else if (currentPollingMode)
                {
                    operatingCaption = LangClass.getTextFromDict("Polling");
                }
                else
                {
                    operatingCaption = LangClass.getTextFromDict("EventDriven");
                }
                // Pause replaces the mode name, but manual mode never shows it, since manual mode
                // has nothing to pause.
                if (!currentManualMode && savedSettings.paused)
                {
                    operatingCaption = LangClass.getTextFromDict("Pause");
                }
                this.Text = Application.ProductName + " [" + operatingCaption + "]";

                string notifyIconText = Application.ProductName + Environment.NewLine + "[" + operatingCaption + "]";
                // NotifyIcon.Text throws when given a long string, so the two-line text is
                // shortened to 55 characters first.
                notifyIcon1.Text = cutFileName(notifyIconText, 55);
            }
            catch
            {
            }

        }

        /// <summary>
        /// In optimized mode a tick is skipped once the user has been idle for more than one
        /// second, so the clipboard is only read while there is input. If the idle check throws,
        /// the tick falls through to a normal check.
        /// </summary>
        private void PollingTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                if (savedSettings.optimizedMode && GetIdleTime() > 1000)
                {
                    return;
                }
            }
            catch
            {
            }
            clipboardCheck();
        }

        /// <summary>
        /// Handles clipboard viewer messages only outside polling mode. base.WndProc runs for every
        /// message, including these two, so normal form handling still happens.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_DRAWCLIPBOARD && !currentPollingMode)
            {
                clipboardCheck();
                // The next viewer in the chain gets each clipboard change from this window.
                if (nextClipboardViewer != IntPtr.Zero)
                {
                    SendMessage(nextClipboardViewer, m.Msg, m.WParam, m.LParam);
                }
            }
            // A viewer leaving the chain: the next one is replaced if it is the one leaving,
            // else the notice is passed on.
            else if (m.Msg == WM_CHANGECBCHAIN)
            {
                if (m.WParam == nextClipboardViewer)
                {
                    nextClipboardViewer = m.LParam;
                }
                else if (nextClipboardViewer != IntPtr.Zero)
                {
                    SendMessage(nextClipboardViewer, m.Msg, m.WParam, m.LParam);
                }
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Decides whether clipboard text, or a URL from the command line, becomes a new request.
        /// The text is trimmed and must start with http, hold no newline and have at least 8
        /// characters; it is then unescaped. A link is skipped when a request is in progress, when
        /// paused, when the skip keys are held, or when its host contains a blocked entry. Any
        /// exception, such as text that is not a valid Uri, ends the check silently.
        /// </summary>
        public void clipboardCheck(string commandLineText = "")
        {
            try
            {
                if (!initOk)
                {
                    return;
                }
                if (disableClipboardCheck)
                {
                    return;
                }
                // A non-blank argument bypasses the clipboard read, the pause rule, the repeat
                // test and the foreground test below.
                bool fromCommandLine = !string.IsNullOrWhiteSpace(commandLineText);
                string clipboardText = "";
                if (fromCommandLine)
                {
                    clipboardText = commandLineText;
                }
                else
                {
                    // Returns when the clipboard holds no data, no text or only whitespace.
                    if (Clipboard.GetDataObject() == null || !Clipboard.ContainsText() || string.IsNullOrWhiteSpace(Clipboard.GetText()))
                    {
                        return;
                    }
                    clipboardText = Clipboard.GetText();
                }
                clipboardText = clipboardText.Trim();

                // OpenForms includes this form, so a count above 1 means another form is open; the
                // text is only remembered, so polling does not pick it up once that form closes.
                if (Application.OpenForms.Count > 1)
                {
                    prevUrl = clipboardText;
                    return;
                }
                if (!fromCommandLine && currentPollingMode)
                {
                    // Compares raw and unescaped forms with the URL box, so a link already loaded
                    // is ignored even when copied again with escapes, e.g. a%20b when the box
                    // shows a b.
                    if (prevUrl == clipboardText || tbURL.Text == clipboardText || tbURL.Text == Uri.UnescapeDataString(clipboardText))
                    {
                        return;
                    }
                }
                if (!fromCommandLine)
                {
                    // Stored before the foreground test, so text copied inside this window counts
                    // as seen and is not handled later when the window loses focus.
                    prevUrl = clipboardText;
                    if (GetForegroundWindow() == this.Handle)
                    {
                        return;
                    }
                }
                if (!clipboardText.StartsWith("http") || clipboardText.Contains(Environment.NewLine) || clipboardText.Length < 8)
                {
                    return;
                }
                // Unescaped once here, e.g. %20 becomes a space, before the Uri is built and the
                // text is stored.
                clipboardText = Uri.UnescapeDataString(clipboardText);

                // Skip reasons add up in order: inProgress(false), pause (clipboard text only),
                // the configured modifier keys, then blocked domains.
                bool skipUrl = inProgress(false);
                if (!fromCommandLine && savedSettings.paused)
                {
                    skipUrl = true;
                }
                // Index 0 means no skip key is set. Otherwise the held modifiers must equal the
                // configured combination exactly; extra keys held stop the match.
                if (savedSettings.skipButtonEnumInt != 0 && Control.ModifierKeys == Common.skipKeysArray[savedSettings.skipButtonEnumInt])
                {
                    skipUrl = true;
                }

                // The Uri constructor throws on text that is not an absolute URI, and the catch
                // below then drops the link.
                Uri uri = new Uri(clipboardText);
                if (!skipUrl && savedSettings.blockedDomainList.Count > 0)
                {
                    // The host is lowercased and tested with Contains, so an entry matches any
                    // host that holds it anywhere, not only the same domain; the first match ends
                    // the loop.
                    string host = uri.Host.ToLower();
                    foreach (string blockedDomain in savedSettings.blockedDomainList)
                    {
                        if (host.Contains(blockedDomain))
                        {
                            skipUrl = true;
                            break;
                        }
                    }
                }

                // Removing a repeat before adding moves it to the end, so each link appears once
                // with the latest last. keepsItemNumber is then given the 100 limit, the list is
                // saved, and the blocked sound plays.
                if (skipUrl)
                {
                    if (savedSettings.skippedUrlList.Contains(clipboardText))
                    {
                        savedSettings.skippedUrlList.Remove(clipboardText);
                    }
                    savedSettings.skippedUrlList.Add(clipboardText);
                    Common.keepsItemNumber(savedSettings.skippedUrlList, maxSavedListCount);
                    savedSettings.Save();
                    Common.playStreamByEnum(PlayStreamEnum.BlockedDomain);
                }
                else
                {
                    // Order matters: the struct is reset and stored values loaded before
                    // showUrlStruct fills the boxes, and startWaitForResponse then reads those
                    // boxes back.
                    Common.playStreamByEnum(PlayStreamEnum.NewUrl);
                    showForm();
                    urlStruct = new UrlStruct();
                    urlStruct.fileUrl = clipboardText;
                    loadUrlStructFromSettings();
                    showUrlStruct();
                    startWaitForResponse();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Copies referer, file name and hash type from the saved entry for the same URL, looking
        /// first in the URL list and then in favourites. It does nothing when the URL is blank,
        /// when any of the three is already set, or when neither list has the URL, so values
        /// already present are never overwritten.
        /// </summary>
        private void loadUrlStructFromSettings()
        {
            if (string.IsNullOrWhiteSpace(urlStruct.fileUrl) || urlStruct.referer != null || urlStruct.fileName != null || urlStruct.hashType != null)
            {
                return;
            }
            // -1 means not found; it stays -1 when the URL list matched, and the test below still
            // passes because urlStructIndex is then 0 or more.
            int favouritesIndex = -1;
            UrlStruct storedUrlStruct = new UrlStruct();
            int urlStructIndex = Common.getIndexByFileUrl(savedSettings.urlStructList, urlStruct.fileUrl);
            if (urlStructIndex >= 0)
            {
                storedUrlStruct = Common.getUrlStructFromString(savedSettings.urlStructList[urlStructIndex]);
            }
            else
            {
                favouritesIndex = Common.getIndexByFileUrl(savedSettings.favouritesList, urlStruct.fileUrl);
                if (favouritesIndex >= 0)
                {
                    storedUrlStruct = Common.getUrlStructFromString(savedSettings.favouritesList[favouritesIndex]);
                }
            }
            if (favouritesIndex < 0 && urlStructIndex < 0)
            {
                return;
            }
            urlStruct.referer = storedUrlStruct.referer;
            urlStruct.fileName = storedUrlStruct.fileName;
            urlStruct.hashType = storedUrlStruct.hashType;
        }

        /// <summary>
        /// Prepares a request from the text boxes and starts it off the UI thread. The boxes are
        /// trimmed and old results cleared; urlPreCheck can stop it there. When no referer came
        /// from settings, the box gets either the URL itself (forceUrl) or calcReferer's result.
        /// </summary>
        private void startWaitForResponse()
        {
            uniqueScannedWhitelistUrl = "";
            btnDownload.Enabled = false;
            tbURL.Text = tbURL.Text.Trim();
            tbFileName.Text = tbFileName.Text.Trim();
            tbReferrer.Text = tbReferrer.Text.Trim();
            emptyInfoLabelText();
            if (!urlPreCheck(tbURL.Text))
            {
                return;
            }
            // Unescaped again, since the box may hold text the user typed or edited after the
            // clipboard check.
            urlStruct.fileUrl = Uri.UnescapeDataString(tbURL.Text);
            if (urlStruct.referer == null)
            {
                if (savedSettings.forceUrl)
                {
                    tbReferrer.Text = urlStruct.fileUrl;
                }
                else
                {
                    tbReferrer.Text = calcReferer(urlStruct.fileUrl);
                }
            }
            // Read back from the box in every case, so a referer the user edited is the one used.
            urlStruct.referer = tbReferrer.Text;

            // Reset so the first tick shows 1 second.
            elapsedTime = 0;
            timerResponse = new System.Windows.Forms.Timer();
            timerResponse.Interval = 1000;
            timerResponse.Tick += timerResponse_Tick;
            timerResponse.Start();

            // waitForResponse runs on its own thread so the window keeps painting and the timer
            // keeps counting while the server answers.
            noBlockedUiThread = new Thread(waitForResponse);
            noBlockedUiThread.Start();
        }

        private void timerResponse_Tick(object sender, EventArgs e)
        {
            try
            {
                elapsedTime++;
                lbStatusInfo.Text = LangClass.getTextFromDict("WaitingResponse") + "   [" + elapsedTime.ToString() + "]";
            }
            catch
            {
            }
        }

        /// <summary>
        /// Clears everything shown for the previous response: labels, title, picture, scan and
        /// checksum buttons, the VirusTotal result and Common.siteSource, so nothing from the last
        /// URL stays beside the new one.
        /// </summary>
        private void emptyInfoLabelText()
        {
            lbFileSizeInfo.Text = "";
            lbLastModifiedInfo.Text = "";
            lbContentTypeInfo.Text = "";
            lbStatusInfo.Text = "";
            lbRedirectToInfo.Text = "";
            this.Text = Application.ProductName;
            lbInfo.Text = "";
            pictureBox1.BackgroundImage = null;
            btnScan.Visible = false;
            btnChecksumType.Visible = false;
            nullVirusTotalResponseStruct();
            Common.siteSource = "";
        }

        /// <summary>
        /// Drops the last VirusTotal result and redraws the toolbar icon in the form's foreground
        /// colour.
        /// </summary>
        private void nullVirusTotalResponseStruct()
        {
            virusTotalResponseStruct = new VirusTotalResponseStruct();
            toolStripVirustotal.Image = ClassMyImages.ChangeToColor((Bitmap)toolStripVirustotal.Image, this.ForeColor);
        }

        /// <summary>
        /// Download progress interval of 500 ms; timeSpanDownloadProgressChanged holds the same
        /// value as a TimeSpan.
        /// </summary>
        const int intervalDownloadProgressChanged = 500;

        DateTime downloadDateTime = DateTime.Now;
        WebClient webClient = new WebClient();
        TimeSpan timeSpanDownloadProgressChanged = new TimeSpan(0, 0, 0, 0, intervalDownloadProgressChanged);

        DownloadedFileSizeEnum downloadedFileSizeEnum = DownloadedFileSizeEnum.Unknown;
        TotalBytesToReceiveEnum totalBytesToReceiveEnum = TotalBytesToReceiveEnum.Unknown;
        string TotalBytesToReceiveText = "";

        long prevBytesReceived = 0;

        List<long> speedBufferList = new List<long>();

        System.Windows.Forms.Timer checksumCalculationTimer = new System.Windows.Forms.Timer();
        int elapsedTimeChecksumCalculation = 0;

        VirusTotalResponseStruct virusTotalResponseStruct;

        string lastReanalyzedFileHash = "";
        const int updateInfoSec = 30;
        DateTime lastUpdateInfoDateTime = DateTime.MinValue;
        /// <summary>
        /// Limit given to keepsItemNumber for the saved skip list in clipboardCheck.
        /// </summary>
        public const int maxSavedListCount = 100;

        public const string VirusTotalText = "VirusTotal";

        public const string virusTotalSearchUrl = "https://www.virustotal.com/gui/search/";
        public const string virusTotalFileUrl = "https://www.virustotal.com/gui/file/";

        Dictionary<string, string> allUrlFromSiteDict = new Dictionary<string, string>();
        const int maxMenuItemCount = 10;

        string uniqueScannedWhitelistUrl = "";

        const string exportFileExtension = "*.idl";
        string exportFileDescription = Application.ProductName;

        string productNameText = "";
        string trueText = "";

        const string settingsText = "settings";
        const string latestUrlListText = "latestUrlList";
        const string skippedUrlListText = "skippedUrlList";
        const string urlStructListText = "urlStructList";
        const string favouritesListText = "favouritesList";

        const string darkThemeText = "darkTheme";
        const string classicFontStyleText = "classicFontStyle";
        const string hideOnCloseText = "hideOnClose";
        const string pollingModeText = "pollingMode";
        const string progressBarText = "progressBar";
        const string addChecksumFileText = "addChecksumFile";
        const string checkFileSizeText = "checkFileSize";

        const string abbreviationMainInfoText = "abbreviationMainInfo";
        const string infoExtensionText = "infoExtension";

        const string forceUrlText = "forceUrl";
        const string reverseGraphText = "reverseGraph";
        const string manualModeText = "manualMode";
        const string smartScreenIntegrationText = "smartScreenIntegration";
        const string showInfoText = "showInfo";
        const string lowerCaseText = "lowerCase";
        const string abbreviationHeaderText = "abbreviationHeader";
        const string abbreviationBottomText = "abbreviationBottom";
        const string checksumButtonText = "checksumButton";
        const string infoFileNameText = "infoFileName";
        const string infoURLText = "infoURL";
        const string optimizedModeText = "optimizedMode";
        const string apiKeyURLText = "apiKeyURL";
        const string apiKeyDomainText = "apiKeyDomain";
        const string useVirusTotalCacheText = "useVirusTotalCache";

        const string colorProgressBarLightText = "colorProgressBarLight";
        const string colorProgressBarDarkText = "colorProgressBarDark";
        const string colorGraphLightText = "colorGraphLight";
        const string colorGraphDarkText = "colorGraphDark";

        const string userAgentListText = "userAgentList";
        const string playStreamIntListText = "playStreamIntList";
        const string extensionBlacklistText = "extensionBlacklist";
        const string extensionWhitelistText = "extensionWhitelist";
        const string blockedDomainListText = "blockedDomainList";
        const string userAgentEnumIntText = "userAgentEnumInt";
        const string timeoutEnumIntText = "timeoutEnumInt";
        const string hashTypeEnumIntText = "hashTypeEnumInt";
        const string maxFilesizeEnumIntText = "maxFilesizeEnumInt";
        const string abbreviationLevelEnumIntText = "abbreviationLevelEnumInt";
        const string skipButtonEnumIntText = "skipButtonEnumInt";
        const string downloadDirectoryText = "downloadDirectory";
        const string virusTotalApiKeyText = "virusTotalApiKey";
        const string virusTotalUrlText = "virusTotalUrl";

        private System.ComponentModel.IContainer components;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem themeIconMenu;
        public ToolStripMenuItem languagesMenu;
        private ToolStripMenuItem englishMenu;
        private ToolStripMenuItem hungarianMenu;
        private ToolStripMenuItem customMenu;
        private ToolStripSeparator toolStripSeparator1;
        public ToolStripMenuItem translateMenu;
        private StatusStrip statusStrip1;
        private ToolStripMenuItem aboutMenu;
        private ToolStripStatusLabel lbActivate;
        private ToolStripMenuItem viewMenu;
        private ToolStripMenuItem darkThemeMenu;
        private ToolStripMenuItem classicFontStyleMenu;
        private ToolStripMenuItem alwaysOnTopMenu;
        private ToolStripMenuItem hideMenu;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem settingsMenu;
        private NotifyIcon notifyIcon1;
        private ContextMenuStrip ctxMenuStripNotifyIcon;
        private ToolStripMenuItem exitCtxMenu;
        private TableLayoutPanel tableLayoutPanelFile;
        private Label lbURL;
        private Label lbFileName;
        private Label lbReferrer;
        private Label lbStatus;
        private Label lbFileSize;
        private Label lbLastModified;
        private Label lbContentType;
        private TextBox tbURL;
        private TextBox tbFileName;
        private TextBox tbReferrer;
        private Label lbRedirectTo;
        private Panel panelButton;
        private Button btnDelete;
        private Button btnRefresh;
        private Button btnDownload;
        private Label lbFileSizeInfo;
        private Label lbLastModifiedInfo;
        private Label lbContentTypeInfo;
        private Label lbStatusInfo;
        private Label lbRedirectToInfo;
        private ToolStripMenuItem othersMenu;
        private ToolStripMenuItem refererMenu;
        private ToolStripMenuItem filenameMenu;
        private ToolStripMenuItem timeoutMenu;
        private ToolStripMenuItem userAgentMenu;
        private ToolStripMenuItem responseHeadersMenu;
        private ContextMenuStrip ctxMenuStripEdit;
        private ToolStripMenuItem itemNameCtxMenu;
        private ToolStripMenuItem cutCtxMenu;
        private ToolStripMenuItem copyCtxMenu;
        private ToolStripMenuItem pasteCtxMenu;
        private ToolStripMenuItem selectAllCtxMenu;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem checksumMenu;
        private ToolStripMenuItem typeMenu;
        private ToolStripMenuItem md5Menu;
        private ToolStripMenuItem sha1Menu;
        private ToolStripMenuItem sha256Menu;
        private ToolStripMenuItem maxFileSizeMenu;
        private ToolStripMenuItem virusTotalMenu;
        private ToolStripMenuItem othersChecksumMenu;
        private ToolStripMenuItem copyChecksumMenu;
        private ToolStripMenuItem addChecksumFileMenu;
        private ToolStripMenuItem lowerCaseMenu;
        private ToolStripMenuItem upperCaseMenu;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem showDataMenu;
        private ToolStripMenuItem fileMenu;
        private ToolStripMenuItem changeFolderMenu;
        private ToolStripMenuItem openFolderMenu;
        private ToolStripMenuItem runCurrentFileMenu;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem redirectionsMenu;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem abbreviationMenu;
        private ToolStripStatusLabel lbInfo;
        private PictureBox pictureBox1;
        private Button btnScan;
        private ToolStripMenuItem urlMenu;
        private ToolStripMenuItem historyMenu;
        private ToolStripMenuItem scannedUrlMenu;
        private ToolStripMenuItem favouritesMenu;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripMenuItem addToFavouritesMenu;
        private ToolStripMenuItem latestMenu;
        private ToolStripMenuItem checksumButtonMenu;
        private Button btnChecksumType;
        private ToolStripMenuItem openSelectedUrlCtxMenu;
        private ToolStripMenuItem networkInfoMenu;
        private ToolStripMenuItem settingsIconMenu;
        private ToolStripMenuItem hideIconMenu;
        private ToolStripDropDownButton toolStripShowdata;
        private ToolStripDropDownButton toolStripRedirections;
        private ToolStripDropDownButton toolStripResponseHeaders;
        private ToolStripDropDownButton toolStripVirustotal;
        private ToolStripDropDownButton toolStripCopyChecksum;
        private ToolStripDropDownButton toolStripScanned;
        private ToolStripDropDownButton toolStripLatest;
        private ToolStripDropDownButton toolStripHistory;
        private ToolStripDropDownButton toolStripFavourites;
        private ToolStripDropDownButton toolStripOpenFolder;
        private ToolStripDropDownButton toolStripRun;
        private ToolStripMenuItem graphMenu;
        private ToolStripMenuItem pauseMenu;
        private ToolStripMenuItem skippedMenu;
        private ToolStripMenuItem reanalyzeFileMenu;
        private ToolStripMenuItem updateInfoMenu;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripMenuItem scanFromClipboardMenu;
        private ToolStripMenuItem scan2Menu;
        private ToolStripMenuItem exportImportMenu;
        private ToolStripMenuItem deleteListsMenu;
        private ToolStripMenuItem exportMenu;
        private ToolStripMenuItem importSettingsMenu;
        private ToolStripMenuItem importListsMenu;
        private ToolStripMenuItem importAllMenu;
        private ToolStripMenuItem appNameCtxMenu;
        private ToolStripMenuItem homeCtxMenu;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripSeparator exitSeparator;
        private ToolStripMenuItem exitMenu;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripMenuItem dictionaryMenu;
        private ToolStripMenuItem virusTotalDomainCtxMenu;
        private ToolStripMenuItem virusTotalUrlCtxMenu;
        private ToolStripMenuItem enableApiKeyCtxMenu;
        private ToolStripMenuItem domainCtxMenu;
        private ToolStripMenuItem urlCtxMenu;
        private ToolStripSeparator toolStripSeparator13;
        private ToolStripMenuItem useCacheCtxMenu;
        private ToolStripMenuItem clearCacheCtxMenu;
        private ToolStripMenuItem frenchMenu;
        private ToolStripMenuItem italianMenu;
        private ToolStripMenuItem koreanMenu;
        private ToolStripMenuItem slovakMenu;
        private ToolStripMenuItem russianMenu;
        private ToolStripMenuItem simplifiedChineseMenu;
        private ToolStripMenuItem fileUploadMenu;
        private ToolStripMenuItem bulgarianMenu;

        /// <summary>
        /// Runs before InitializeComponent. If ClassInstances.getConcurrentApps returns non-blank
        /// text, it is shown as an error and the process exits. A single restart or http argument
        /// clears that text first. Otherwise, when the saved settings show no acceptance,
        /// FormAccept is shown modally, and the process exits unless acceptance is then recorded.
        /// </summary>
        public Form1()
        {
            string cApps = ClassInstances.getConcurrentApps();
            var args = Environment.GetCommandLineArgs();

            if (args.Count() == 2 && args[1] == restartArg)
            {
                cApps = "";
            }
            else if (args.Count() == 2 && args[1].StartsWith("http"))
            {
                cApps = "";
            }

            if (string.IsNullOrWhiteSpace(cApps))
            {
                if (!savedSettings.accept)
                {
                    var fa = new FormAccept() { TopMost = true };
                    fa.ShowDialog();
                }

                // Checked again after the dialog: savedSettings.accept still false means the
                // dialog closed without acceptance, so the program ends before any control is
                // created.
                if (!savedSettings.accept)
                {
                    Environment.Exit(0);
                }
            }
            else
            {
                MessageBox.Show(cApps, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Environment.Exit(0);
            }


            // Creates the designer controls only after both checks pass, so an exiting process
            // never builds the form.
            InitializeComponent();
        }
    }
}
