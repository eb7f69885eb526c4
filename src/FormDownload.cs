/*
 * Downloads one URL into the download folder under a temporary ".idl" name and draws the transfer
 * speed while it runs. When the download succeeds, the form renames the file to its final name,
 * hashes it and offers follow-up actions. Load takes Form1.global.us and the shared Form1
 * settings, makes the file name unique and fills the text boxes; Shown starts the WebClient
 * transfer. The progress handler records byte counts that timer1 turns into graph points every 200
 * ms, and the completion handler either deletes the partial file or finishes the file and records
 * it. The Start/Stop menu text doubles as state ("Stop" running, "Start" stopped, "OK" done),
 * exitMenu.Checked marks a pending close, and the status label carries the hash text that later
 * actions read back.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Media;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace integritydl
{
    public partial class FormDownload : Form
    {
        /// <summary>
        /// Menu texts used as state markers by comparison elsewhere, plus the selectable client
        /// heights.
        /// </summary>
        public static class global
        {
            public const string menuStartText = "Start";
            public const string menuStopText = "Stop";
            public const string menuOkText = "OK";
            public const string vtNotChecked = "Oops, I know nothing about this item";
            /// <summary>
            /// Client heights indexed by Form1.global.dlFormSize in Load and LocationChanged; an
            /// index outside 0..4 throws there.
            /// </summary>
            public static int[] formSize = new int[] { 30, 60, 160, 220, 330 };
        }

        /// <summary>
        /// graphQueue holds the 101 plotted points (x 0..100); bufferQueue holds the last 7 speed
        /// samples, whose mean becomes the next plotted point.
        /// </summary>
        private Queue<int> graphQueue = new Queue<int>();
        private Queue<int> bufferQueue = new Queue<int>();

        /// <summary>
        /// DateTime.MinValue means "not set"; the context menu treats a MinValue stopTime as an
        /// unfinished download.
        /// </summary>
        private DateTime startTime = DateTime.MinValue;
        private DateTime stopTime = DateTime.MinValue;

        /// <summary>
        /// lastDownloadData is written by the progress handler, prevDownloadData by the timer;
        /// their difference is the bytes received in one tick.
        /// </summary>
        private long prevDownloadData;
        private long lastDownloadData;

        /// <summary>
        /// Ticks per second at the 200 ms interval set in Load; the X-axis labels divide point
        /// distances by it to get seconds.
        /// </summary>
        private int dataPerSec = 5;
        /// <summary>
        /// Counts the first three ticks after a start, whose byte differences are discarded.
        /// </summary>
        private int startDelay;

        /// <summary>
        /// Never added to Controls; it is assigned as CancelButton in Load and its Click closes the
        /// form.
        /// </summary>
        Button btnCancel = new Button();
        Form1.urlStruct urlStruct;

        /// <summary>
        /// Theme currently applied to this form; it can differ from the saved setting, which is
        /// what shows the Refresh Theme entry.
        /// </summary>
        ThemeEnum actualTheme;

        /// <summary>
        /// Shell call used by ShowFileProperties to open the Explorer properties dialog.
        /// </summary>
        [DllImport("shell32.dll", CharSet = CharSet.Auto)]
        private static extern bool ShellExecuteEx(ref SHELLEXECUTEINFO lpExecInfo);

        /// <summary>
        /// Managed mirror of the Win32 SHELLEXECUTEINFO structure; field order and types must match
        /// the native layout because cbSize is taken from Marshal.SizeOf of this struct.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct SHELLEXECUTEINFO
        {
            public int cbSize;
            public uint fMask;
            public IntPtr hwnd;
            [MarshalAs(UnmanagedType.LPTStr)]
            public string lpVerb;
            [MarshalAs(UnmanagedType.LPTStr)]
            public string lpFile;
            [MarshalAs(UnmanagedType.LPTStr)]
            public string lpParameters;
            [MarshalAs(UnmanagedType.LPTStr)]
            public string lpDirectory;
            public int nShow;
            public IntPtr hInstApp;
            public IntPtr lpIDList;
            [MarshalAs(UnmanagedType.LPTStr)]
            public string lpClass;
            public IntPtr hkeyClass;
            public uint dwHotKey;
            public IntPtr hIcon;
            public IntPtr hProcess;
        }

        /// <summary>
        /// Win32 values: SW_SHOW shows the window, and SEE_MASK_INVOKEIDLIST lets the "properties"
        /// verb be resolved through the shell item.
        /// </summary>
        private const int SW_SHOW = 5;
        private const uint SEE_MASK_INVOKEIDLIST = 12;

        public FormDownload()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters: color tags are set before anything casts them, the theme is read before
        /// setTheme, and uniqueFileName runs before textOut so the boxes and title show the final
        /// name.
        /// </summary>
        private void FormDownload_Load(object sender, EventArgs e)
        {
            customMenu.Tag = graphColorEnum.Custom;
            redMenu.Tag = graphColorEnum.Red;
            greenMenu.Tag = graphColorEnum.Green;
            blueMenu.Tag = graphColorEnum.Blue;

            // NaN lets the Y axis scale itself; the two Format strings are not real numeric
            // formats but markers that chart1_FormatNumber recognizes and replaces with custom
            // labels.
            chart1.ChartAreas["ChartArea1"].AxisY.Maximum = Double.NaN;
            chart1.ChartAreas["ChartArea1"].AxisY.IsLabelAutoFit = false;
            chart1.ChartAreas["ChartArea1"].AxisX.LabelStyle.Format = "MyAxisX";
            chart1.ChartAreas["ChartArea1"].AxisY.LabelStyle.Format = "MyAxisY";
            chart1.ChartAreas["ChartArea1"].AxisX.Minimum = 0;
            chart1.Series["Download"].IsVisibleInLegend = false;
            chart1.Series["Download"].ChartType = SeriesChartType.Area;

            // Overrides the designer's 300 ms; the 200 divisor in timer1_Tick and dataPerSec = 5
            // both assume this interval.
            this.timer1.Interval = 200;

            // LocationChanged ignores moves while the label still reads "Bottom Info", so clearing
            // it here is what lets later moves be saved.
            this.tlbBottomInfo.Text = "";

            this.ClientSize = new Size(420, FormDownload.global.formSize[Form1.global.dlFormSize]);

            int posX = Form1.global.dlFormPosX;
            int posY = Form1.global.dlFormPosY;
            this.Icon = Properties.Resources.iconblue64;
            // -1/-1 is the "no saved position" marker, so Windows picks the location.
            if (posX == -1 && posY == -1)
            {
                this.StartPosition = FormStartPosition.WindowsDefaultLocation;
            }
            else
            {
                this.StartPosition = FormStartPosition.Manual;
                this.Location = new Point(posX, posY);
            }
            Form1.positionCorrection(this);
            fontSettings();
            try
            {
                // If reading the setting throws, actualTheme keeps its default value and setTheme
                // still runs with it.
                this.actualTheme = (ThemeEnum)Properties.Settings.Default.themeInt;
            }
            catch
            {
            }
            setTheme();
            setGraphColor();

            Form1.textboxPositions(this);

            // Actions that need a finished file stay hidden until the completion handler shows
            // them.
            runMenu.Visible = false;
            copyInfoMenu.Visible = false;
            virusTotalMenu.Visible = false;
            copyHashMenu.Visible = false;

            urlStruct = Form1.global.us;

            // "Stop" marks a running download for the progress handler and exitAndClose.
            startStopMenu.Text = FormDownload.global.menuStopText;

            uniqueFileName();
            textOut();
            ActiveControl = lbFileName;
            statusStrip1.BringToFront();
            CancelButton = btnCancel;
            btnCancel.Click += BtnCancel_Click;
        }

        /// <summary>
        /// Starting from Shown lets the window appear before the transfer begins; on a startup
        /// failure downloadFile disposes the form.
        /// </summary>
        private void FormDownload_Shown(object sender, EventArgs e)
        {
            downloadFile();
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void setTheme()
        {
            Form1.setTheme(this, actualTheme);
            Form1.setCtxMenuTheme(this.contextMenuStrip1, actualTheme);
            Form1.setMainMenuTheme(this.menuStrip1, actualTheme);
            
            chart1.BackColor = this.BackColor;
            chart1.ForeColor = this.ForeColor;

            this.chart1.ChartAreas["ChartArea1"].BackColor = this.BackColor;
            this.chart1.ChartAreas["ChartArea1"].AxisX.LabelStyle.ForeColor = this.ForeColor;
            this.chart1.ChartAreas["ChartArea1"].AxisY.LabelStyle.ForeColor = this.ForeColor;
            this.chart1.ChartAreas["ChartArea1"].AxisX.MajorGrid.LineColor = this.ForeColor;
            this.chart1.ChartAreas["ChartArea1"].AxisY.MajorGrid.LineColor = this.ForeColor;
            this.chart1.ChartAreas["ChartArea1"].AxisX.LineColor = this.ForeColor;
            this.chart1.ChartAreas["ChartArea1"].AxisY.LineColor = this.ForeColor;
        }

        private void fontSettings()
        {
            Form1.setFontSize(this);
            this.contextMenuStrip1.Font = Form1.getFont(this.contextMenuStrip1);
        }

        private void textOut()
        {
            this.tbFileName.Text = urlStruct.fileName;
            this.tbFileName.SelectionStart = 0;
            this.tbModified.Text = urlStruct.fileDate;
            this.tbModified.SelectionStart = 0;
            this.tbSize.Text = urlStruct.fileSize;
            this.tbSize.SelectionStart = 0;
            this.tbURL.Text = urlStruct.urlOrig;
            this.tbURL.SelectionStart = 0;
            this.tbDirectLink.Text = urlStruct.directLink;
            this.tbDirectLink.SelectionStart = 0;
        }

        /// <summary>
        /// Resets the counters and refills both queues with zeros, so the graph always spans 101
        /// points and the first averages ramp up from zero. lastDownloadData is not reset, but the
        /// three skipped ticks absorb the stale difference from an earlier run. The WebClient is
        /// only reachable through event senders, so stopping works through CancelAsync in the
        /// progress handler.
        /// </summary>
        private void downloadFile()
        {
            startDelay = 0;
            prevDownloadData = 0;
            graphQueue.Clear();
            for (int i = 0; i < 101; i++)
            {
                graphQueue.Enqueue(0);
            }
            bufferQueue.Clear();
            for (int i = 0; i < 7; i++)
            {
                bufferQueue.Enqueue(0);
            }
            startTime = DateTime.Now;
            timer1.Start();
            // Completion, success or failure arrives through wc_DownloadFileCompleted; a
            // synchronous exception such as an invalid URI lands in the catch below.
            using (System.Net.WebClient wc = new System.Net.WebClient())
            {
                try
                {
                    wc.Headers.Add("Referer", urlStruct.referer);
                    wc.DownloadProgressChanged += wc_DownloadProgressChanged;
                    wc.DownloadFileCompleted += wc_DownloadFileCompleted;
                    // Writes to "<name>.idl" first; the file only gets its final name after a
                    // successful completion.
                    wc.DownloadFileAsync(new Uri(urlStruct.url), fullFileName() + ".idl");
                }
                catch (Exception ex)
                {
                    Form1.global.usList.Remove(urlStruct);
                    MessageBox.Show(ex.Message, Application.ProductName + " - Error");
                    Dispose();
                }
            }
        }

        /// <summary>
        /// Appends "(1)", "(2)", ... before the extension until neither the final name nor its
        /// ".idl" temp exists. For "setup.exe" with both "setup.exe" and "setup(1).exe" present,
        /// the result is "setup(2).exe"; "README" becomes "README(1)". Any exception shows a
        /// message and closes the form.
        /// </summary>
        private void uniqueFileName()
        {
            try
            {
                Form1.urlStruct oldStruct = urlStruct;
                int index = 1;
                string fileName = Path.GetFileNameWithoutExtension(urlStruct.fileName);
                string fileExt = Path.GetExtension(urlStruct.fileName);
                string folder = Form1.global.dlFolder + @"\";
                while (File.Exists(folder + urlStruct.fileName) || File.Exists(folder + urlStruct.fileName + ".idl"))
                {
                    urlStruct.fileName = fileName + "(" + index++ + ")";
                    if (fileExt != "")
                    {
                        urlStruct.fileName += fileExt;
                    }
                }               
                this.Text = urlStruct.fileName;

                // After a rename, the matching entry in the shared usList (same original name and
                // still carrying it as fileName) is replaced by the renamed struct, so later
                // Remove calls look for the new value.
                if (urlStruct.fileName != oldStruct.fileName)
                {
                    int listCount = Form1.global.usList.Count;
                    for (int c = 0; c < listCount; ++c)
                    {
                        if (Form1.global.usList[c].fileNameOrig == urlStruct.fileNameOrig && Form1.global.usList[c].fileName == urlStruct.fileNameOrig)
                        {
                            Form1.global.usList[c] = urlStruct;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName + " - Error");
                Close();               
            }
        }

        /// <summary>
        /// The only place the transfer is cancelled: a "Start" text (user pressed Stop) or a
        /// pending exit makes the next progress event call CancelAsync.
        /// </summary>
        void wc_DownloadProgressChanged(object sender, System.Net.DownloadProgressChangedEventArgs e)
        {
            if ((startStopMenu.Text == FormDownload.global.menuStartText) || (exitMenu.Checked == true))
            {
                ((System.Net.WebClient)sender).CancelAsync();
                return;
            }
            lastDownloadData = e.BytesReceived;
            this.toolStripProgressBar1.Value = e.ProgressPercentage;
            this.tlbBottomInfo.Text = e.ProgressPercentage.ToString() + "%     ";
            // Totals above 1 MiB are shown in KiB, so 5,242,880 bytes reads "5,120 KiB"; smaller
            // files show plain bytes. N0 uses the current culture's group separator.
            if (e.TotalBytesToReceive > 1024 * 1024)
            {
                this.tlbBottomInfo.Text += (e.BytesReceived / 1024).ToString("N0") + " KiB / " + (e.TotalBytesToReceive / 1024).ToString("N0") + " KiB";
            }
            else
            {
                this.tlbBottomInfo.Text += e.BytesReceived.ToString("N0") + " byte / " + e.TotalBytesToReceive.ToString("N0") + " byte";
            }
        }

        /// <summary>
        /// Stops the graph first; then cancellation, error and success are handled in that order.
        /// </summary>
        void wc_DownloadFileCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            timer1.Stop();
            if (e.Cancelled == true)
            {
                // The partial ".idl" file is deleted on every cancel; without a pending exit the
                // form stays open so Start can restart the download.
                try
                {
                    System.IO.File.Delete(fullFileName() + ".idl");
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                if (exitMenu.Checked == false)
                {
                    tlbBottomInfo.Text = "The download has been cancelled";
                    return;
                }
                // On an exit, the entry leaves usList unless the text reads OK, and the form is
                // disposed.
                if (startStopMenu.Text != FormDownload.global.menuOkText)
                {
                    Form1.global.usList.Remove(urlStruct);
                }
                Dispose();
                return;
            }
            if (e.Error != null)
            {
                // A failed download is stopped: its partial file goes, Start can try again and
                // a close disposes at once.
                startStopMenu.Text = FormDownload.global.menuStartText;
                try
                {
                    System.IO.File.Delete(fullFileName() + ".idl");
                }
                catch
                {
                }
                // Leaves only the label in the status strip so the error message has room.
                removeProgressBar();
                tlbBottomInfo.Text = e.Error.Message;
                return;
            }
            // Success: the menu switches to post-download actions, and stopTime is set, which the
            // context menu uses to show the timing entries.
            startStopMenu.Text = FormDownload.global.menuOkText;
            startStopMenu.Visible = false;
            runMenu.Visible = true;
            copyInfoMenu.Visible = true;
            copyHashMenu.Visible = true;
            stopTime = DateTime.Now;

            try
            {
                string filename = fullFileName();
                // If the rename fails, the message is shown but processing goes on; hash then
                // fails to open the final name and puts that exception text in the status label.
                File.Move(filename + ".idl", filename);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName + " - Error");
            }
            
            // hash leaves "MD5: ..." / "SHA1: ..." / "SHA256: ..." in tlbBottomInfo, and every
            // following step reads the hash back from that text, so this order must stay.
            hash();
            string fileName = urlStruct.fileName;
            // The short tooltip keeps 20 characters of the name plus "...".
            if (fileName.Length > 20)
            {
                fileName = fileName.Substring(0, 20);
                fileName += @"...";
            }
            Form1.global.shortHashTooltip = fileName + "\n" + shortHash(removeHashType(tlbBottomInfo.Text));
            // The full tooltip text is built only when the tooltip mode is not the enum's default.
            if (Form1.global.hashTooltip != default(Form1.hashTooltipEnum))
            {
                hashTextTooltip();
            }
            try
            {
                // 576716800 bytes is 550 × 1,048,576, i.e. 550 MiB; VirusTotal is offered only for
                // files with a known size below that.
                if (urlStruct.fileSizeInt64 > 0 && urlStruct.fileSizeInt64 < 576716800)
                {
                    virusTotalMenu.Visible = true;
                }
            }
            catch
            {
            }
            if (Form1.global.playSound == true)
            {
                gong();
            }
            // The entry leaves usList before its hash and icon fields are set, and the completed
            // copy is then added to fileDataList.
            Form1.global.usList.Remove(urlStruct);
            urlStruct.hash = tlbBottomInfo.Text;
            try
            {
                Icon fileIcon = Icon.ExtractAssociatedIcon(fullFileName());
                this.Icon = fileIcon;
                urlStruct.icon = fileIcon;
            }
            catch
            {
            }           
            Form1.global.fileDataList.Add(urlStruct); 
            createChecksumFile();
            createOriginalDate();
        }

        /// <summary>
        /// Gives the file the server-reported date when the option is on. fileDate is parsed with
        /// the current culture, and any parse or file error leaves the timestamps unchanged.
        /// </summary>
        private void createOriginalDate()
        {
            if (Form1.global.useOriginalDate == false)
            {
                return;
            }
            try
            {
                string filename = fullFileName();
                DateTime oldDate = Convert.ToDateTime(urlStruct.fileDate);
                File.SetLastWriteTime(filename, oldDate);
                File.SetLastAccessTime(filename, oldDate);
                File.SetCreationTime(filename, oldDate);
            }
            catch
            {
            }
        }

        private void createChecksumFile()
        {
            if (Form1.global.addChecksumFile == false)
            {
                return;
            }

            string hash = removeHashType(tlbBottomInfo.Text);
            string oldFileName = urlStruct.fileName;
            string newText = hash + " *" + oldFileName + Environment.NewLine;
            string ext = "";

            switch (Form1.global.hashType)
            {
                case Form1.hashEnum.md5:
                    ext = ".md5";
                    break;
                case Form1.hashEnum.sha1:
                    ext = ".sha";
                    break;
                case Form1.hashEnum.sha256:
                    ext = ".sha256";
                    break;
            }

            try
            {
                File.WriteAllText(fullFileName() + ext, newText);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Keeps the first and last `cut` characters around "..."; with cut = 6 a 32-character MD5
        /// becomes 15 characters. The value must be between 0 and the hash length, or Substring
        /// throws.
        /// </summary>
        private string shortHash(string hashText)
        {
            int cut = Form1.global.shortTooltipChar;
            string start = hashText.Substring(0, cut);
            string end = hashText.Substring(hashText.Length - cut);
            hashText = start + "..." + end;
            return hashText;
        }

        /// <summary>
        /// Builds Form1.global.hashText as the name (cut to 33 characters plus "...") on the first
        /// line, followed by the hash text.
        /// </summary>
        private void hashTextTooltip()
        {
            string hashText = removeHashType(tlbBottomInfo.Text);
            // Cut mode shows the type prefix and the shortened hash.
            if (Form1.global.hashTooltip == Form1.hashTooltipEnum.cutted)
            {              
                hashText = shortHash(hashText);
                string hashPrefix = "";
                switch (Form1.global.hashType)
                {
                    case Form1.hashEnum.md5:
                        hashPrefix = "MD5: ";
                        break;
                    case Form1.hashEnum.sha1:
                        hashPrefix = "SHA1: ";
                        break;
                    case Form1.hashEnum.sha256:
                        hashPrefix = "SHA256: ";
                        break;
                }
                hashText = hashPrefix + hashText;
            }
            else if (Form1.global.hashType != Form1.hashEnum.md5)
            {
                int half = hashText.Length / 2;
                string first = hashText.Substring(0, half);
                string second = hashText.Substring(half);
                hashText = first + "\n" + second;
            }
            string fileName = urlStruct.fileName;
            if (fileName.Length > 33)
            {
                fileName = fileName.Substring(0, 33);
                fileName += @"...";
            }
            hashText = fileName + "\n" + hashText;
            Form1.global.hashText = hashText;
        }

        /// <summary>
        /// Start launches a fresh download with a new WebClient. Stop only changes the text; the
        /// actual cancel happens on the next progress event. The context menu is detached while
        /// stopped.
        /// </summary>
        private void startStopMenu_Click(object sender, EventArgs e)
        {
            if (startStopMenu.Text == FormDownload.global.menuStartText)
            {
                downloadFile();
                startStopMenu.Text = FormDownload.global.menuStopText;
                ContextMenuStrip = contextMenuStrip1;
            }
            else
            {
                startStopMenu.Text = FormDownload.global.menuStartText;
                ContextMenuStrip = null;
            }
        }

        /// <summary>
        /// Every close request is cancelled here; the form only ends through Dispose in
        /// exitAndClose or the completion handler.
        /// </summary>
        private void FormDownload_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = true;
            exitAndClose();
        }

        private void exitMenu_Click(object sender, EventArgs e)
        {
            exitAndClose();
        }

        /// <summary>
        /// When nothing is running ("Start" or "OK"), the entry is removed and the form disposed at
        /// once. While running, the exit is only flagged and the text switched to "Start", so the
        /// progress handler cancels and the cancelled completion disposes.
        /// </summary>
        private void exitAndClose()
        {
            if (startStopMenu.Text != FormDownload.global.menuStopText)
            {
                Form1.global.usList.Remove(urlStruct);
                Dispose();
            }
            else
            {
                exitMenu.Checked = true;
                startStopMenu.Text = FormDownload.global.menuStartText;
            }
        }

        /// <summary>
        /// Plays the embedded sound asynchronously through SoundPlayer.
        /// </summary>
        private void gong()
        {
            System.IO.Stream file = Properties.Resources.gong;
            SoundPlayer gongSound = new SoundPlayer();
            gongSound.Stream = file;
            gongSound.Play();
        }

        /// <summary>
        /// Hashes the final file on the UI thread. Refresh paints "Calculate..." before the
        /// blocking read, and BitConverter output such as "AB-CD" becomes "abcd". Any failure puts
        /// the exception message in the label instead of a hash.
        /// </summary>
        private void hash()
        {
            tlbBottomInfo.Text = "Calculate...";
            removeProgressBar();
            statusStrip1.Refresh();

            try
            {
                using (FileStream stream = File.OpenRead(fullFileName()))
                switch (Form1.global.hashType)
                {
                    case Form1.hashEnum.md5:
                        using (MD5 md5 = MD5.Create())
                            tlbBottomInfo.Text = "MD5: " + BitConverter.ToString(md5.ComputeHash(stream)).Replace("-", "").ToLower();
                        stream.Close();
                        break;
                    case Form1.hashEnum.sha1:
                        using (SHA1 sha1 = SHA1.Create())
                            tlbBottomInfo.Text = "SHA1: " + BitConverter.ToString(sha1.ComputeHash(stream)).Replace("-", "").ToLower();
                        stream.Close();
                        break;
                    case Form1.hashEnum.sha256:
                        using (SHA256 sha256 = SHA256.Create())
                            tlbBottomInfo.Text = "SHA256: " + BitConverter.ToString(sha256.ComputeHash(stream)).Replace("-", "").ToLower();
                        stream.Close();
                        break;
                }
            }
            catch (Exception exc)
            {
                tlbBottomInfo.Text = exc.Message;
            }
        }

        /// <summary>
        /// Removes both items and re-adds the label, so the label is left alone in the strip.
        /// </summary>
        private void removeProgressBar()
        {
            this.statusStrip1.Items.Remove(this.tlbBottomInfo);
            this.statusStrip1.Items.Remove(this.toolStripProgressBar1);
            this.statusStrip1.Items.Add(this.tlbBottomInfo);
        }

        /// <summary>
        /// Opens the VirusTotal file page for the hash in the default browser.
        /// </summary>
        private void virusTotalMenu_Click(object sender, EventArgs e)
        {
            string fileHash = removeHashType(tlbBottomInfo.Text);
            string URL = @"https://www.virustotal.com/#/file/" + fileHash + "/detection";
            try
            {
                Process.Start(URL);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName + " - Error");
            }
        }

        private void copyInfoMenu_Click(object sender, EventArgs e)
        {
            string theInfo = "File Name: " + urlStruct.fileName;
            theInfo += "\nLocal File Path: " + fullFileName();
            theInfo += "\nFile Size: " + urlStruct.fileSize;
            theInfo += "\nLast Modified: " + urlStruct.fileDate;
            theInfo += "\n";
            theInfo += "\nURL: " + urlStruct.urlOrig;
            // " ---" is the marker for "no direct link", so that line is left out.
            if (urlStruct.directLink != " ---")
            {
                theInfo += "\nDirect URL: " + urlStruct.directLink;
            }
            theInfo += "\n";
            theInfo += "\n" + tlbBottomInfo.Text;

            try
            {
                Clipboard.SetText(theInfo);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName + " - Error");
            }
        }

        /// <summary>
        /// Asks first; Process.Start with a file path opens it through its shell association.
        /// </summary>
        private void runMenu_Click(object sender, EventArgs e)
        {
            if (areYouSure("Start: " + urlStruct.fileName) == false) return;

            try
            {
                Process.Start(fullFileName());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName + " - Error");
            }
        }

        /// <summary>
        /// A temporary TopMost form owns the box so the question appears in front. Cancel is the
        /// default button, and only Yes returns true; No and Cancel return false.
        /// </summary>
        public static bool areYouSure(string question)
        {
            bool answer = false;
            Form top = new Form();
            top.TopMost = true;

            if (MessageBox.Show(top, question + Environment.NewLine + "Are you sure?", Application.ProductName,
                MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3) == DialogResult.Yes)
            {
                answer = true;
            }
            top.Dispose();
            return answer;
        }

        /// <summary>
        /// Depends on uniqueFileName having settled urlStruct.fileName.
        /// </summary>
        private string fullFileName()
        {
            return Form1.global.dlFolder + @"\" + urlStruct.fileName;
        }

        /// <summary>
        /// Saves the position only after Load has cleared the label and while the client area has
        /// one of the standard sizes: width 420 and the height from formSize at the chosen index.
        /// </summary>
        private void FormDownload_LocationChanged(object sender, EventArgs e)
        {
            if (tlbBottomInfo.Text == "Bottom Info")
            {
                return;
            }
            if (ClientSize.Width != 420)
            {
                return;
            }
            for (int i = 0; i < FormDownload.global.formSize.Count(); i++)
            {
                if (Form1.global.dlFormSize == i)
                {
                    if (ClientSize.Height != FormDownload.global.formSize[i])
                    {
                        return;
                    }
                }
            }           
            Form1.global.dlFormPosX = Location.X;
            Form1.global.dlFormPosY = Location.Y;
        }

        /// <summary>
        /// For the three known types, the prefix is stripped from tlbBottomInfo.Text itself, e.g.
        /// "SHA1: 0a1b" gives "0a1b"; the argument is returned only for other hash types.
        /// </summary>
        private string removeHashType(string hash)
        {
            switch (Form1.global.hashType)
            {
                case Form1.hashEnum.md5:
                    hash = tlbBottomInfo.Text.Replace("MD5: ", "");
                    break;
                case Form1.hashEnum.sha1:
                    hash = tlbBottomInfo.Text.Replace("SHA1: ", "");
                    break;
                case Form1.hashEnum.sha256:
                    hash = tlbBottomInfo.Text.Replace("SHA256: ", "");
                    break;
            }
            return hash;
        }

        /// <summary>
        /// Each tick computes the bytes received during the last 200 ms. Dividing by 200 gives
        /// bytes per millisecond, which equals KB/s: 400,000 bytes gives 2000, labelled "2 MB/s".
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            int receivedBytes = (int)(lastDownloadData - prevDownloadData);
            prevDownloadData = lastDownloadData;
            if (startDelay < 3)
            {
                startDelay++;
                return;
            }
            int speed = receivedBytes / 200;
            // A drop in the byte count, for example after a restarted download reports fewer
            // bytes, would give a negative speed, so it is clamped to 0.
            if (speed < 0)
            {
                speed = 0;
            }
            // Moving average over the last 7 samples feeds one new point while the oldest leaves,
            // keeping 101 points.
            bufferQueue.Enqueue(speed);
            bufferQueue.Dequeue();
            graphQueue.Enqueue((int)bufferQueue.Average());
            graphQueue.Dequeue();
            // The point list is rebuilt each tick with x 0..100, and the axis direction follows
            // the shared setting.
            chart1.ChartAreas["ChartArea1"].AxisX.IsReversed = Form1.global.isLeftToRight;
            chart1.Series["Download"].Points.Clear();
            int i = 0;
            foreach (int y in graphQueue)
            {
                chart1.Series["Download"].Points.AddXY(i++, y);
            }
        }
        
        /// <summary>
        /// Replaces labels for the marker formats set in Load.
        /// </summary>
        private void chart1_FormatNumber(object sender, FormatNumberEventArgs e)
        {
            if (e.Format == "MyAxisX")
            {
                if (e.ElementType == ChartElementType.AxisLabels)
                {
                    // X labels count seconds back from the newest point at 100: value 50 gives
                    // (101 − 50) / 5 = 10 in integer division, shown as "-10s"; value 0 gives
                    // "-20s".
                    if (e.Value == 100) e.LocalizedValue = "0";
                    else
                        e.LocalizedValue = "-" + ((int)(101 - e.Value) / dataPerSec) + "s";
                }
            }
            // Y values are KB/s: 750 shows "750 KB/s", 2500 shows "2.5 MB/s" (culture-dependent
            // decimal mark).
            if (e.Format == "MyAxisY")
            {
                if (e.ElementType == ChartElementType.AxisLabels)
                {
                    var d = e.Value;
                    if (e.Value == 0)
                    {
                        e.LocalizedValue = "0";
                        return;
                    }
                    if (d < 1000)
                    {
                        e.LocalizedValue = d + " KB/s";
                        return;
                    }
                    e.LocalizedValue = (d / 1000) + " MB/s";
                }
            }
        }     

        private void copyHashMenu_Click(object sender, EventArgs e)
        {
            string hash = removeHashType(tlbBottomInfo.Text);
            try
            {
                Clipboard.SetText(hash);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName + " - Error");
            }
        }

        /// <summary>
        /// Re-enables the Y grid and labels first so enlarging restores them. The chart is hidden
        /// below 40 px of height, the Y grid and labels go below 100 px, and below 260 px of width
        /// the X grid, X labels and Y labels are off.
        /// </summary>
        private void FormDownload_ClientSizeChanged(object sender, EventArgs e)
        {
            chart1.ChartAreas["ChartArea1"].AxisY.MajorGrid.Enabled = true;
            chart1.ChartAreas["ChartArea1"].AxisY.LabelStyle.Enabled = true;
            if (chart1.ClientSize.Height < 40)
            {
                chart1.Visible = false;
            }
            else
            {
                chart1.Visible = true;
            }
            if (chart1.ClientSize.Height < 100)
            {
                chart1.ChartAreas["ChartArea1"].AxisY.MajorGrid.Enabled = false;
                chart1.ChartAreas["ChartArea1"].AxisY.LabelStyle.Enabled = false;
            }
            if (chart1.ClientSize.Width < 260)
            {
                chart1.ChartAreas["ChartArea1"].AxisX.MajorGrid.Enabled = false;
                chart1.ChartAreas["ChartArea1"].AxisX.LabelStyle.Enabled = false;
                chart1.ChartAreas["ChartArea1"].AxisY.LabelStyle.Enabled = false;
            }
            else
            {
                chart1.ChartAreas["ChartArea1"].AxisX.MajorGrid.Enabled = true;
                chart1.ChartAreas["ChartArea1"].AxisX.LabelStyle.Enabled = true;
            }
        }
      
        /// <summary>
        /// The timing entries are refreshed on every opening; they appear only once stopTime has
        /// been set by a successful completion.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            addColorIcons();
            startMenu.Text = "Start: " + startTime.ToLongTimeString();
            stopMenu.Text = "Stop: " + stopTime.ToLongTimeString();
            const bool setVisible = true;
            bool isStopped = stopTime == DateTime.MinValue ? !setVisible : setVisible;
            stopMenu.Visible = isStopped;
            durationMenu.Visible = isStopped;
            averageMenu.Visible = isStopped;
            filePropertiesMenu.Enabled = isStopped;
            // Refresh Theme appears only after completion and when the applied theme differs from
            // the saved one.
            refreshThemeMenu.Visible = ((actualTheme != (ThemeEnum)Properties.Settings.Default.themeInt) && isStopped) ? setVisible : !setVisible;
            if (isStopped == false) return;

            TimeSpan timeSpan = stopTime - startTime;

            try
            {
                durationMenu.Text = "Duration: ";
                if (timeSpan.TotalSeconds < 1)
                    durationMenu.Text += "<1 sec";
                else
                    durationMenu.Text += timeSpan.ToString(@"hh\:mm\:ss");
            }
            catch
            {
                durationMenu.Visible = false;
            }
            
            if (timeSpan.TotalSeconds < 1)
            {
                averageMenu.Visible = false;
                return;
            }
            // Average uses the reported file size over the wall time: 50,000,000 bytes in 20 s is
            // 2500 KB/s, shown as "2.5 MB/s". It is hidden for durations under one second or on
            // any error.
            try
            {
                averageMenu.Text = "Average: ";
                double bytePerSec = urlStruct.fileSizeInt64 / timeSpan.TotalSeconds;
                bytePerSec = bytePerSec / 1000; //convert to kb/s

                if (bytePerSec < 1000)
                {
                    averageMenu.Text += doubleToFormat(bytePerSec) + " KB/s";
                }
                else
                {
                    averageMenu.Text += doubleToFormat(bytePerSec / 1000) + " MB/s";
                }
            }
            catch
            {
                averageMenu.Visible = false;
            }
        }

        /// <summary>
        /// Fewer decimals as the number grows: 0.456 gives "0.46", 2.5 gives "2.5", 123.4 gives
        /// "123".
        /// </summary>
        private string doubleToFormat(double number)
        {
            string result = "";
            if (number < 1)
            {
                result = number.ToString("n2");
            }
            else if (number < 10)
            {
                result = number.ToString("n1");
            }
            else
            {
                result = number.ToString("n0");
            }
            return result;
        }

        /// <summary>
        /// Runs for every context item; items other than the four colors keep the stored value,
        /// then the graph color is reapplied.
        /// </summary>
        private void contextMenuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            int chosenTag = Properties.Settings.Default.grahColorInt;
            if (e.ClickedItem.Name == customMenu.Name) chosenTag = (int)customMenu.Tag;
            else if (e.ClickedItem.Name == redMenu.Name) chosenTag = (int)redMenu.Tag;
            else if (e.ClickedItem.Name == greenMenu.Name) chosenTag = (int)greenMenu.Tag;
            else if (e.ClickedItem.Name == blueMenu.Name) chosenTag = (int)blueMenu.Tag;
            Properties.Settings.Default.grahColorInt = chosenTag;
            setGraphColor();
        }              
        
        /// <summary>
        /// Maps the stored setting to a series color: Custom uses the shared color, and the presets
        /// use colorNumber in one channel.
        /// </summary>
        private void setGraphColor()
        {
            graphColorEnum gce = (graphColorEnum)Properties.Settings.Default.grahColorInt;
            Color color = Form1.global.graphColor;

            switch (gce)
            {
                case graphColorEnum.Custom:
                    color = Form1.global.graphColor;
                    break;
                case graphColorEnum.Red:
                    color = Color.FromArgb(colorNumber, 0, 0);
                    break;
                case graphColorEnum.Green:
                    color = Color.FromArgb(0, colorNumber, 0);
                    break;
                case graphColorEnum.Blue:
                    color = Color.FromArgb(0, 0, colorNumber);
                    break;
            }

            chart1.Series["Download"].Color = color;
        }

        /// <summary>
        /// Channel strength for the preset red, green and blue, shared by the graph and the menu
        /// swatches.
        /// </summary>
        int colorNumber = 180;

        #region png colors

        /// <summary>
        /// A 16×16 bitmap filled with one color, used as a menu swatch.
        /// </summary>
        private Image getColorImage(Color color)
        {
            Bitmap colorIcon = new Bitmap(16, 16);
            using (Graphics newGraphics = Graphics.FromImage(colorIcon))
            {
                newGraphics.Clear(color);
            }
            return colorIcon;
        }

        /// <summary>
        /// Redraws the swatches on each opening and checks the item whose list position equals the
        /// stored setting; a value outside 0..3 throws, which the catch swallows, leaving nothing
        /// checked.
        /// </summary>
        private void addColorIcons()
        {
            try
            {
                customMenu.Image = getColorImage(Form1.global.graphColor);
                redMenu.Image = getColorImage(Color.FromArgb(colorNumber, 0, 0));
                greenMenu.Image = getColorImage(Color.FromArgb(0, colorNumber, 0));
                blueMenu.Image = getColorImage(Color.FromArgb(0, 0, colorNumber));
                List<ToolStripMenuItem> tsmiList = new List<ToolStripMenuItem>();
                tsmiList.Add(customMenu);
                tsmiList.Add(redMenu);
                tsmiList.Add(greenMenu);
                tsmiList.Add(blueMenu);
                foreach (var item in tsmiList)
                {
                    item.Checked = false;
                }
                tsmiList[Properties.Settings.Default.grahColorInt].Checked = true;
            }
            catch
            {
            }

        }
        #endregion

        /// <summary>
        /// Drops TopMost before the shell dialog opens so it is not kept behind this form.
        /// </summary>
        private void filePropertiesMenu_Click(object sender, EventArgs e)
        {
            try
            {
                this.TopMost = false;
                ShowFileProperties(fullFileName());
            }
            catch
            {
            }
        }

        /// <summary>
        /// Opens the Explorer properties dialog for the file via the "properties" verb and returns
        /// ShellExecuteEx's success flag.
        /// </summary>
        public static bool ShowFileProperties(string Filename)
        {
            SHELLEXECUTEINFO info = new SHELLEXECUTEINFO();
            info.cbSize = Marshal.SizeOf(info);
            info.lpVerb = "properties";
            info.lpFile = Filename;
            info.nShow = SW_SHOW;
            info.fMask = SEE_MASK_INVOKEIDLIST;
            return ShellExecuteEx(ref info);
        }

        /// <summary>
        /// Switches to Dark when Light is applied and to Light otherwise, then reapplies fonts,
        /// colors and text box positions.
        /// </summary>
        private void refreshThemeMenu_Click(object sender, EventArgs e)
        {
            if (actualTheme == ThemeEnum.Light) actualTheme = ThemeEnum.Dark;
            else actualTheme = ThemeEnum.Light;
            fontSettings();
            setTheme();
            Form1.textboxPositions(this);
        }

        /// <summary>
        /// Double-clicking the graph toggles the theme the same way, even when the menu entry is
        /// hidden.
        /// </summary>
        private void chart1_DoubleClick(object sender, EventArgs e)
        {
            refreshThemeMenu_Click(null, null);
        }
    }
}
