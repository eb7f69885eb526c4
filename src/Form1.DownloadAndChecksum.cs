/*
 * Runs the tail of a file download and the integrity checks that follow it, along with the menus
 * that act on the result. Progress events throttle and redraw the button, title, status text and
 * speed chart. The completion handler then takes these steps in order: check the size, mark the
 * zone, hash the file on a worker thread, look the hash up at VirusTotal, show the result and save
 * the entry to history. The form-level urlStruct, savedSettings, virusTotalResponseStruct and
 * checksumCalculationTimer are shared by all handlers. The completion handler fills in the hash
 * and VirusTotal state that the checksum and file menus later read to enable their items.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Net;
using System.Diagnostics;
using System.Net.Sockets;
using System.Security.Cryptography;
using Microsoft.VisualBasic;
using Microsoft.Win32;
using System.Web.Script.Serialization;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Net.Http;
using System.Linq;

namespace integritydl
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Throttled progress handler that updates the size label, percent button, window title and
        /// speed chart. Whether the total size is known is decided once, on the first event that
        /// runs while the state is still Indefinite, and that choice is kept for later events.
        /// </summary>
        private void WebClient_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            try
            {
                // Drops events that arrive sooner than timeSpanDownloadProgressChanged after the
                // last handled one, so the UI is redrawn at a bounded rate.
                if (DateTime.Now - downloadDateTime < timeSpanDownloadProgressChanged)
                    return;

                downloadDateTime = DateTime.Now;

                if (totalBytesToReceiveEnum == TotalBytesToReceiveEnum.Indefinite)
                {
                    // A negative TotalBytesToReceive means the server gave no length, so the " /
                    // total KB" suffix stays empty and no percent is shown.
                    if (e.TotalBytesToReceive < 0)
                    {
                        totalBytesToReceiveEnum = TotalBytesToReceiveEnum.Unknown;
                        TotalBytesToReceiveText = "";
                    }
                    else
                    {
                        totalBytesToReceiveEnum = TotalBytesToReceiveEnum.Known;
                        TotalBytesToReceiveText = " / " + (e.TotalBytesToReceive / 1024).ToString("N0") + " KB";
                    }
                }

                lbStatusInfo.Text = (e.BytesReceived / 1024).ToString("N0") + " KB" + TotalBytesToReceiveText;

                string text;
                if (totalBytesToReceiveEnum == TotalBytesToReceiveEnum.Known)
                {
                    text = e.ProgressPercentage.ToString() + " %";

                    // ProgressPercentage indexes the precomputed bitmap array directly, so that
                    // array needs an entry for every value from 0 to 100.
                    if (savedSettings.progressBar)
                        btnDownload.BackgroundImage = Common.percentBitmapArray[e.ProgressPercentage];

                    btnDownload.Text = text;

                    // Progress goes into the window title only while another window has focus, so
                    // it can be seen in the taskbar.
                    if (GetForegroundWindow() == this.Handle)
                        this.Text = Application.ProductName;
                    else
                        this.Text = "   [" + text + "]";
                }
                else
                {
                    if (GetForegroundWindow() == this.Handle)
                        this.Text = Application.ProductName;
                    else
                        this.Text = lbStatusInfo.Text;
                }

                // Bytes since the last handled event, divided by the interval in milliseconds (the
                // same value that Thread.Sleep takes below), gives bytes per millisecond, which is
                // roughly the thousands of bytes per second shown as KB/s. A negative delta is
                // clamped to 0.
                long speed = (e.BytesReceived - prevBytesReceived) / intervalDownloadProgressChanged;
                if (speed < 0)
                    speed = 0;

                speedBufferList.Add(speed);
                if (speedBufferList.Count > 4)
                    speedBufferList.RemoveAt(0);

                // Trimmed mean over the last four samples: [100, 300, 200, 900] loses 900 and 100
                // and averages to 250. While fewer than three samples exist, the trimmed list is
                // empty and Min or Average throws. The outer catch ends the tick, so the speed
                // label, chart and prevBytesReceived first change on the third handled event.
                List<long> res = new List<long>();
                res.AddRange(speedBufferList);
                res.Remove(res.Max());
                res.Remove(res.Min());

                long average = (long)res.Average();

                string bps = average.ToString("N0");

                prevBytesReceived = e.BytesReceived;
                lbStatusInfo.Text += "     [" + bps + " KB/s]";

                try
                {
                    if (graphMenu.Enabled)
                    {
                        // Adding one point and removing the first keeps the chart series at a
                        // fixed length, so the graph scrolls.
                        chart1.Series[0].Points.Add(new double[] { average });
                        chart1.Series[0].Points.RemoveAt(0);
                        chart1.ChartAreas[0].RecalculateAxesScale();
                    }
                }
                catch
                {
                    // Any chart failure turns the graph menu off, so later ticks skip the chart
                    // instead of failing each time.
                    graphMenu.Enabled = false;
                }

            }
            catch
            {
            }
        }

        /// <summary>
        /// Completion handler that drives the post-download pipeline on the UI thread. Hashing runs
        /// on the thread pool and is awaited, and the VirusTotal lookup is awaited after it. A
        /// failure at any step shows the exception message in the status label, and the history
        /// entry is then not saved.
        /// </summary>
        private async void WebClient_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            try
            {

                // While the form is closing, only a cancelled partial file is removed. No controls
                // are touched.
                if (form1FormClosing)
                {
                    if (e.Cancelled)
                        deleteDownloadedFileFragment();

                    return;
                }

                this.Text = Application.ProductName;
                btnDownload.Text = btnDownload.Tag.ToString();
                btnDownload.BackgroundImage = null;
                // The previous hash is cleared before anything else. A cancelled, oversized or
                // mismatched download therefore leaves no hash behind, and displayHash falls back
                // to the OK text.
                urlStruct.hashValue = null;

                if (e.Cancelled)
                {
                    deleteDownloadedFileFragment();
                    return;
                }

                FileInfo fi = new FileInfo(urlStruct.currentFilePath);
                downloadedFileSizeEnum = checkDownloadedFileSize(fi.Length);

                // NotEqual is the only size result that discards the file. Disabled, Missing and
                // OK all continue.
                if (downloadedFileSizeEnum == DownloadedFileSizeEnum.NotEqual)
                {
                    deleteDownloadedFileFragment();
                    lbStatusInfo.Text = LangClass.getTextFromDict("SizeNotCorrect");
                    return;
                }

                if (savedSettings.smartScreenIntegration)
                    addSmartScreenIntegration();

                // The size limit in the array is in megabytes. An entry of 100 allows files below
                // 104,857,600 bytes. Larger files skip both hashing and the VirusTotal lookup.
                if (fi.Length < Common.MaxFilesizeInt64Array[savedSettings.maxFilesizeEnumInt] * 1024 * 1024)
                {
                    startChecksumCalculationTimer();

                    // get hash type
                    HashTypeEnum hashType = (HashTypeEnum)savedSettings.hashTypeEnumInt;
                    // A hash type stored with the URL entry, as an int string written by
                    // calcChecksum, overrides the current default. A re-download is therefore
                    // hashed with the same algorithm as before.
                    if (!string.IsNullOrWhiteSpace(urlStruct.hashType))
                        hashType = (HashTypeEnum)Convert.ToInt32(urlStruct.hashType);

                    // Hashing runs off the UI thread so the timer's dot animation keeps ticking.
                    // calcChecksum writes urlStruct.hashValue, which the lookup on the next line
                    // needs.
                    await Task.Run(() => { calcChecksum(hashType); });

                    await getVirusTotalResponseStructByUrlStruct();
                }

                checksumCalculationTimer.Stop();

                if (!string.IsNullOrWhiteSpace(urlStruct.hashValue))
                    displayHash();
                else
                    lbStatusInfo.Text = LangClass.getTextFromDict("OK");

                try
                {
                    // An icon that cannot be extracted is not an error here. It only leaves the
                    // picture and the history icon empty.
                    downloadedFileIcon = System.Drawing.Icon.ExtractAssociatedIcon(urlStruct.currentFilePath);
                    if (downloadedFileIcon != null)
                        pictureBox1.BackgroundImage = Common.resizeQualityBitmap(downloadedFileIcon.ToBitmap(), 48, 48);
                }
                catch
                {
                    downloadedFileIcon = null;
                }

                // file icon as base64 string
                try
                {
                    if (downloadedFileIcon != null)
                    {
                        Bitmap bitmap = Common.resizeQualityBitmap(downloadedFileIcon.ToBitmap(), 16, 16);
                        urlStruct.bitmapBase64 = Common.BitmapToBase64String(bitmap, System.Drawing.Imaging.ImageFormat.Png);
                    }
                    else
                        urlStruct.bitmapBase64 = null;
                }
                catch
                {
                    urlStruct.bitmapBase64 = null;
                }

                // Any older history entry for the same URL is removed before the new one is
                // appended, so each URL appears once, with its latest hash and size. The list is
                // then capped at maxSavedListCount.
                int index = Common.getIndexByFileUrl(savedSettings.urlStructList, urlStruct.fileUrl);
                if (index >= 0)
                    savedSettings.urlStructList.RemoveAt(index);

                string textFromUrlStruct = Common.getStringFromUrlStruct(urlStruct);
                savedSettings.urlStructList.Add(textFromUrlStruct);
                Common.keepsItemNumber(savedSettings.urlStructList, maxSavedListCount);
                savedSettings.Save();

                Common.playStreamByEnum(PlayStreamEnum.DownloadOk);

            }
            catch (Exception ex)
            {
                if (form1FormClosing)
                    return;

                lbStatusInfo.Text = ex.Message;
            }
            finally
            {
                if (!form1FormClosing)
                    waitForResponseFinally();
            }
        }

        /// <summary>
        /// Looks up the current hash at the VirusTotal v3 files endpoint. Without a hash it does
        /// nothing. With throwOnFailure a failed lookup is passed on to the caller.
        /// </summary>
        private async Task getVirusTotalResponseStructByUrlStruct(bool throwOnFailure = false)
        {
            // Any failure, including a non-success status from EnsureSuccessStatusCode or a
            // timeout, resets virusTotalResponseStruct to an empty struct. The menus then treat
            // the file as having no VirusTotal result.
            try
            {
                if (string.IsNullOrWhiteSpace(urlStruct.hashValue))
                    return;

                var client = new HttpClient();
                // The timeout comes from Common.getTimeOutMsec and is placed in the milliseconds
                // argument of TimeSpan(days, hours, minutes, seconds, milliseconds).
                client.Timeout = new TimeSpan(0, 0, 0, 0, Common.getTimeOutMsec());

                var request = new HttpRequestMessage
                {
                    Method = HttpMethod.Get,
                    RequestUri = new Uri("https://www.virustotal.com/api/v3/files/" + urlStruct.hashValue),
                    Headers =
                {
                    { "accept", "application/json" },
                    { "x-apikey", savedSettings.virusTotalApiKey },
                },
                };
                using (client)
                using (var response = await client.SendAsync(request))
                {
                    response.EnsureSuccessStatusCode();
                    string result = await response.Content.ReadAsStringAsync();
                    virusTotalResponseStruct = Common.getVirusTotalResponseStructByApiResponse(result);
                }

                // The toolbar icon is recoloured only when the response produced a detection
                // count, using the colour parsed with it.
                if (!string.IsNullOrWhiteSpace(virusTotalResponseStruct.maliciousPerUndetected))
                    this.toolStripVirustotal.Image = ClassMyImages.ChangeToColor((Bitmap)this.toolStripVirustotal.Image, virusTotalResponseStruct.iconColor);
            }
            catch
            {
                virusTotalResponseStruct = new VirusTotalResponseStruct();
                if (throwOnFailure)
                    throw;
            }
        }

        /// <summary>
        /// Creates a COM object from a fixed CLSID, sets its zone to Internet through
        /// IZoneIdentifier and saves it onto the downloaded file through IPersistFile. If the
        /// object does not support both interfaces, a cast throws, and the completion handler shows
        /// the message instead of finishing.
        /// </summary>
        private void addSmartScreenIntegration()
        {
            object obj = Activator.CreateInstance(Type.GetTypeFromCLSID(Guid.Parse("0968e258-16c7-4dba-aa86-462dd61e31a3")));
            IZoneIdentifier zoneIdentifier = (IZoneIdentifier)obj;
            System.Runtime.InteropServices.ComTypes.IPersistFile file = (System.Runtime.InteropServices.ComTypes.IPersistFile)obj;
            zoneIdentifier.SetId(URLZONE.URLZONE_INTERNET);
            file.Save(urlStruct.currentFilePath, false);
        }

        /// <summary>
        /// Deletes the file at urlStruct.currentFilePath, with a single retry after a wait of one
        /// progress interval in milliseconds. An exception from the second attempt is not caught
        /// and reaches the caller.
        /// </summary>
        private void deleteDownloadedFileFragment()
        {
            try
            {
                File.Delete(urlStruct.currentFilePath);
            }
            catch
            {
                System.Threading.Thread.Sleep(intervalDownloadProgressChanged);
                File.Delete(urlStruct.currentFilePath);
            }
        }

        /// <summary>
        /// Compares the file length with the size stored for the URL. It returns Disabled when the
        /// setting is off. It returns Missing when the stored size is blank, not a number, or below
        /// 1 (for example "abc" or "0"). Otherwise it returns NotEqual or OK: an expected "1048576"
        /// against a 1,048,575-byte file gives NotEqual.
        /// </summary>
        private DownloadedFileSizeEnum checkDownloadedFileSize(long currentFileSize)
        {
            if (!savedSettings.checkFileSize)
                return DownloadedFileSizeEnum.Disabled;

            if (string.IsNullOrWhiteSpace(urlStruct.fileSize))
                return DownloadedFileSizeEnum.Missing;

            Int64 expectedFileSize = -1;

            // test expectedFileSize
            try
            {
                expectedFileSize = Convert.ToInt64(urlStruct.fileSize);
            }
            catch
            {
                return DownloadedFileSizeEnum.Missing;
            }

            if (expectedFileSize < 1)
                return DownloadedFileSizeEnum.Missing;

            if (currentFileSize != expectedFileSize)
                return DownloadedFileSizeEnum.NotEqual;

            return DownloadedFileSizeEnum.OK;
        }

        /// <summary>
        /// A new WinForms timer is created on each call and restarts the counter. Its Tick runs on
        /// the UI thread, so it can write to the status label directly.
        /// </summary>
        private void startChecksumCalculationTimer()
        {
            elapsedTimeChecksumCalculation = 0;

            checksumCalculationTimer = new Timer();
            checksumCalculationTimer.Interval = 200; // 0.2 Seconds
            checksumCalculationTimer.Tick += ChecksumCalculationTimer_Tick;
            checksumCalculationTimer.Start();
        }

        private void ChecksumCalculationTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                elapsedTimeChecksumCalculation++;
                // The dot count cycles through 0 to 6: tick 1 shows one dot, tick 6 shows six, and
                // tick 7 shows none.
                lbStatusInfo.Text = LangClass.getTextFromDict("ChecksumCalculation") + " " + new string('.', elapsedTimeChecksumCalculation % 7);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Called through Task.Run, so it runs off the UI thread and writes its result to
        /// urlStruct.hashValue and urlStruct.hashType.
        /// </summary>
        private void calcChecksum(HashTypeEnum hashType)
        {
            // Setting the last update time to MinValue makes the elapsed time in the checksum menu
            // very large, so "update info" is available at once for the new hash.
            lastUpdateInfoDateTime = DateTime.MinValue;

            FileStream fs = File.OpenRead(urlStruct.currentFilePath);

            switch (hashType)
            {
                case HashTypeEnum.MD5:
                    MD5 md5 = MD5CryptoServiceProvider.Create();
                    // BitConverter gives dash-separated hex pairs such as "AB-CD-..". Removing the
                    // dashes leaves plain hex, for example 64 characters for SHA-256.
                    urlStruct.hashValue = System.BitConverter.ToString(md5.ComputeHash(fs)).Replace("-", "");
                    break;
                case HashTypeEnum.Sha1:
                    SHA1 sha1 = SHA1Managed.Create();
                    urlStruct.hashValue = System.BitConverter.ToString(sha1.ComputeHash(fs)).Replace("-", "");
                    break;
                case HashTypeEnum.Sha256:
                    SHA256 sha256 = SHA256Managed.Create();
                    urlStruct.hashValue = System.BitConverter.ToString(sha256.ComputeHash(fs)).Replace("-", "");
                    break;
                case HashTypeEnum.Sha384:
                    SHA384 sha384 = SHA384Managed.Create();
                    urlStruct.hashValue = System.BitConverter.ToString(sha384.ComputeHash(fs)).Replace("-", "");
                    break;
                case HashTypeEnum.Sha512:
                    SHA512 sha512 = SHA512Managed.Create();
                    urlStruct.hashValue = System.BitConverter.ToString(sha512.ComputeHash(fs)).Replace("-", "");
                    break;
                default:
                    break;
            }
            fs.Close();

            if (savedSettings.lowerCase)
                urlStruct.hashValue = urlStruct.hashValue.ToLower();
            else
                urlStruct.hashValue = urlStruct.hashValue.ToUpper();

            // The type is stored as its enum int in string form. The completion handler, the
            // checksum menu and displayHash convert it back with Convert.ToInt32.
            urlStruct.hashType = ((int)hashType).ToString();

            if (savedSettings.addChecksumFile)
            {
                // https://help.ubuntu.com/community/HowToSHA256SUMS
                string line = urlStruct.hashValue.ToLower() + " *" + Path.GetFileName(urlStruct.currentFilePath) + Environment.NewLine;
                // The sidecar file takes the enum name in lower case as its extension, for example
                // "setup.exe.sha256". The hash line is always written in lower case, whatever the
                // case setting. UTF8Encoding(true) emits a byte order mark, and WriteAllText
                // replaces any existing sidecar.
                string extension = "." + hashType.ToString().ToLower();
                File.WriteAllText(urlStruct.currentFilePath + extension, line, new System.Text.UTF8Encoding(true));
            }

        }

        /// <summary>
        /// Rebuilds labels and enabled states each time the menu opens. The texts are reset first,
        /// so the bracketed suffixes added below never stack up across openings.
        /// </summary>
        private void checksumMenu_DropDownOpening(object sender, EventArgs e)
        {
            try
            {
                othersChecksumMenu.Text = LangClass.getTextFromDict("Others");

                updateInfoMenu.Text = LangClass.getTextFromDict("UpdateInfo");
                fileUploadMenu.Text = LangClass.getTextFromDict("FileUpload");


                copyChecksumMenu.Text = checksumMenu.Text + " - " + LangClass.getTextFromDict("Copy");
                virusTotalMenu.Text = VirusTotalText;

                // When checkInProgressMenuOpen returns true, the enable states below are left as
                // they were.
                if (checkInProgressMenuOpen(sender))
                    return;

                // get hash type
                HashTypeEnum hashType = HashTypeEnum.Sha512;
                if (!string.IsNullOrWhiteSpace(urlStruct.hashType))
                    hashType = (HashTypeEnum)Convert.ToInt32(urlStruct.hashType);

                virusTotalMenu.Text = VirusTotalText;
                virusTotalMenu.Image = null;

                // VirusTotal needs a hash whose type is ordered at or before Sha256 in
                // HashTypeEnum.
                virusTotalMenu.Enabled = !string.IsNullOrWhiteSpace(urlStruct.hashValue) && hashType <= HashTypeEnum.Sha256;
                if (virusTotalMenu.Enabled && !string.IsNullOrWhiteSpace(virusTotalResponseStruct.maliciousPerUndetected))
                {
                    virusTotalMenu.Text = virusTotalMenu.Text + " [" + virusTotalResponseStruct.maliciousPerUndetected + "]";
                    virusTotalMenu.Image = ClassMyImages.getCircle(virusTotalResponseStruct.iconColor);
                }

                // A lastUpdateInfoDateTime of MinValue yields a huge elapsed time, so the cooldown
                // check passes.
                ulong elapsedTime = (ulong)(DateTime.Now - lastUpdateInfoDateTime).TotalSeconds;

                // Reanalysis is offered once per hash. The click handler records the hash, which
                // disables the item until a different hash is present.
                reanalyzeFileMenu.Enabled = virusTotalMenu.Enabled && !string.IsNullOrWhiteSpace(virusTotalResponseStruct.maliciousPerUndetected) && lastReanalyzedFileHash != urlStruct.hashValue;

                updateInfoMenu.Enabled = virusTotalMenu.Enabled && !string.IsNullOrWhiteSpace(savedSettings.virusTotalApiKey) && elapsedTime > (ulong)updateInfoSec;
                // Shows the remaining cooldown. With updateInfoSec 60 and 15 seconds elapsed, the
                // item reads "... [45]". When elapsed equals updateInfoSec exactly, the item is
                // disabled and shows no countdown.
                if (!updateInfoMenu.Enabled && elapsedTime < (ulong)updateInfoSec)
                    updateInfoMenu.Text = updateInfoMenu.Text + " [" + ((ulong)updateInfoSec - elapsedTime).ToString() + "]";

                copyChecksumMenu.Enabled = !string.IsNullOrWhiteSpace(urlStruct.hashValue);

                fileUploadMenu.Enabled = false;
                // Upload is offered only for files that VirusTotal returned no detection count
                // for, and only when an API key exists and the file is still on disk.
                if (!string.IsNullOrWhiteSpace(savedSettings.virusTotalApiKey) && virusTotalMenu.Enabled &&
                    string.IsNullOrWhiteSpace(virusTotalResponseStruct.maliciousPerUndetected) && File.Exists(urlStruct.currentFilePath))
                {
                    FileInfo fi = new FileInfo(urlStruct.currentFilePath);
                    fileUploadMenu.Enabled = fi.Length < 32000000; // no free usage is allowed for files larger than 32 MB.
                    if (!fileUploadMenu.Enabled)
                        fileUploadMenu.Text = fileUploadMenu.Text + " [32 MB]";
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Dispatches checksum menu clicks. The finally block stops the checksum timer after every
        /// branch, including those that started it for their network call.
        /// </summary>
        private async void checksumMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                if (e.ClickedItem == virusTotalMenu)
                {
                    if (string.IsNullOrWhiteSpace(urlStruct.hashValue))
                        return;

                    // Path.Combine joins the configured base URL with the lower-case hash to form
                    // the report address that is opened.
                    Process.Start(Path.Combine(savedSettings.virusTotalUrl, urlStruct.hashValue.ToLower()));
                    return;
                }

                if (e.ClickedItem == copyChecksumMenu)
                {
                    if (string.IsNullOrWhiteSpace(urlStruct.hashValue))
                        return;

                    Clipboard.SetText(urlStruct.hashValue);
                    return;
                }

                if (e.ClickedItem == reanalyzeFileMenu)
                {
                    // The hash is recorded before the request. reanalyzeFile swallows its errors,
                    // so the item stays disabled for this hash even if the request fails, and the
                    // status still shows the menu text.
                    lastReanalyzedFileHash = urlStruct.hashValue;

                    startChecksumCalculationTimer();
                    await reanalyzeFile();
                    lbStatusInfo.Text = reanalyzeFileMenu.Text;

                    return;
                }

                if (e.ClickedItem == updateInfoMenu)
                {
                    // The cooldown starts before the request, so a failed update still waits
                    // updateInfoSec before it can be retried.
                    lastUpdateInfoDateTime = DateTime.Now;

                    nullVirusTotalResponseStruct();

                    startChecksumCalculationTimer();

                    // Passing true makes a failed lookup throw to the catch below.
                    // ExceptionTextOut then reports it, and the OK status is not shown.
                    await getVirusTotalResponseStructByUrlStruct(true);

                    lbStatusInfo.Text = LangClass.getTextFromDict("UpdateInfo") + " - " + LangClass.getTextFromDict("OK");
                    return;
                }

                if (e.ClickedItem == fileUploadMenu)
                {
                    FormUpload formUpload = new FormUpload(urlStruct);
                    formUpload.StartPosition = FormStartPosition.CenterParent;
                    formUpload.ShowDialog(this);


                    return;
                }

            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
            finally
            {
                checksumCalculationTimer.Stop();
            }
        }
        /// <summary>
        /// Sends a POST to the files/{hash}/analyse endpoint with the stored API key. It does
        /// nothing without a hash, and any failure is silently ignored.
        /// </summary>
        private async Task reanalyzeFile()
        {
            try
            {
                if (string.IsNullOrWhiteSpace(urlStruct.hashValue))
                    return;

                var client = new HttpClient();
                client.Timeout = new TimeSpan(0, 0, 0, 0, Common.getTimeOutMsec());

                var request = new HttpRequestMessage
                {
                    Method = HttpMethod.Post,
                    RequestUri = new Uri("https://www.virustotal.com/api/v3/files/" + urlStruct.hashValue + "/analyse"),
                    Headers =
                {
                    { "accept", "application/json" },
                    { "x-apikey", savedSettings.virusTotalApiKey },
                },
                };
                using (
                    var response = await client.SendAsync(request))
                {
                    response.EnsureSuccessStatusCode();
                    string result = await response.Content.ReadAsStringAsync();
                }
            }
            catch
            {
            }

        }


        /// <summary>
        /// Tags the three hash items with their enum values, then labels each with the upper-case
        /// enum name ("SHA256") and checks the one matching the saved default. Every drop-down item
        /// must be a ToolStripMenuItem with an enum tag; otherwise the cast throws and the rest of
        /// the loop is skipped.
        /// </summary>
        private void typeMenu_DropDownOpening(object sender, EventArgs e)
        {
            try
            {
                this.md5Menu.Tag = HashTypeEnum.MD5;
                this.sha1Menu.Tag = HashTypeEnum.Sha1;
                this.sha256Menu.Tag = HashTypeEnum.Sha256;

                foreach (ToolStripMenuItem item in typeMenu.DropDownItems)
                {
                    item.Text = item.Tag.ToString().ToUpper();
                    item.Checked = (int)item.Tag == savedSettings.hashTypeEnumInt;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Stores the chosen type as an int. It becomes the default for later downloads that have
        /// no type stored with their URL.
        /// </summary>
        private void typeMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                if (e.ClickedItem.Tag == null)
                    return;

                savedSettings.hashTypeEnumInt = (int)e.ClickedItem.Tag;
                savedSettings.Save();
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        private void maxFileSizeMenu_DropDownOpening(object sender, EventArgs e)
        {
            try
            {
                // Every item's Tag must unbox to int, or the loop stops at that item through the
                // swallowed exception.
                foreach (ToolStripMenuItem item in maxFileSizeMenu.DropDownItems)
                    item.Checked = (int)item.Tag == savedSettings.maxFilesizeEnumInt;
            }
            catch
            {
            }
        }

        private void maxFileSizeMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                if (e.ClickedItem.Tag == null)
                    return;

                // The stored int indexes Common.MaxFilesizeInt64Array in the completion handler,
                // so the tags must be valid indexes into that array.
                savedSettings.maxFilesizeEnumInt = (int)e.ClickedItem.Tag;
                savedSettings.Save();
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        private void othersChecksumMenu_DropDownOpening(object sender, EventArgs e)
        {
            try
            {
                addChecksumFileMenu.Checked = savedSettings.addChecksumFile;
                checksumButtonMenu.Checked = savedSettings.checksumButton;
                lowerCaseMenu.Checked = savedSettings.lowerCase;
                // Lower and upper case are shown as a mutually exclusive pair derived from the one
                // lowerCase flag.
                upperCaseMenu.Checked = !lowerCaseMenu.Checked;

                lowerCaseMenu.Text = LangClass.getTextFromDict("LowerCase");
                upperCaseMenu.Text = LangClass.getTextFromDict("UpperCase");
                addChecksumFileMenu.Text = LangClass.getTextFromDict("AddChecksumFile");
                checksumButtonMenu.Text = LangClass.getTextFromDict("ChecksumButton");
            }
            catch
            {
            }
        }

        private void othersChecksumMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                if (e.ClickedItem == addChecksumFileMenu)
                {
                    savedSettings.addChecksumFile = !savedSettings.addChecksumFile;
                    savedSettings.Save();
                }
                else if (e.ClickedItem == lowerCaseMenu)
                    changeLowerUpper(true);
                else if (e.ClickedItem == upperCaseMenu)
                    changeLowerUpper(false);
                else if (e.ClickedItem == checksumButtonMenu)
                {
                    // The button is hidden right away whichever way the setting flips.
                    btnChecksumType.Visible = false;
                    savedSettings.checksumButton = !savedSettings.checksumButton;
                    savedSettings.Save();
                }
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        /// <summary>
        /// Saves the case preference. The current hash is re-cased and shown in the status label
        /// only when it is longer than maxMenuItemCount. Hashes shorter than that keep their case
        /// until the next calculation.
        /// </summary>
        private void changeLowerUpper(bool lower)
        {
            savedSettings.lowerCase = lower;
            savedSettings.Save();

            if (!string.IsNullOrWhiteSpace(urlStruct.hashValue) && urlStruct.hashValue.Length > maxMenuItemCount)
            {
                if (savedSettings.lowerCase)
                    urlStruct.hashValue = urlStruct.hashValue.ToLower();
                else
                    urlStruct.hashValue = urlStruct.hashValue.ToUpper();

                lbStatusInfo.Text = urlStruct.hashValue;
            }
        }

        /// <summary>
        /// Shows the hash in up to three places (title, status, bottom label), each either
        /// abbreviated or in full according to its own setting. With no hash, all three are
        /// cleared.
        /// </summary>
        private void displayHash()
        {
            if (string.IsNullOrWhiteSpace(urlStruct.hashValue))
            {
                this.Text = Application.ProductName;
                lbStatusInfo.Text = "";
                lbInfo.Text = "";
                return;
            }

            if (savedSettings.abbreviationHeader)
                this.Text = shortHash(urlStruct.hashValue);
            else
                this.Text = Application.ProductName;


            if (savedSettings.abbreviationMainInfo)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("   [");
                sb.Append(urlStruct.hashValue.Length);
                sb.Append(" / ");
                // The suffix gives the length and algorithm: a SHA-256 hash at level 0 appears as
                // "abc...xyz   [64 / SHA256]".
                sb.Append(((HashTypeEnum)Convert.ToInt32(urlStruct.hashType)).ToString().ToUpper());
                sb.Append("]");
                lbStatusInfo.Text = shortHash(urlStruct.hashValue) + sb.ToString();
            }
            else
                lbStatusInfo.Text = urlStruct.hashValue;

            if (savedSettings.abbreviationBottom)
                lbInfo.Text = shortHash(urlStruct.hashValue);
            else
                lbInfo.Text = "";
        }

        /// <summary>
        /// Keeps abbreviationLevelEnumInt + 3 characters from each end. "0123456789abcdef" at level
        /// 0 becomes "012...def". The hash must be at least that long, or Substring throws.
        /// </summary>
        private string shortHash(string hashText)
        {
            int abbreviationLength = savedSettings.abbreviationLevelEnumInt + 3;
            string hashBegin = hashText.Substring(0, abbreviationLength);
            string hashEnd = hashText.Substring(hashText.Length - abbreviationLength);
            return hashBegin + "..." + hashEnd;
        }

        private void fileMenu_DropDownOpening(object sender, EventArgs e)
        {
            try
            {
                runCurrentFileMenu.Text = LangClass.getTextFromDict("RunCurrentFile");

                if (checkInProgressMenuOpen(sender))
                    return;

                openFolderMenu.Enabled = Directory.Exists(savedSettings.downloadDirectory);

                runCurrentFileMenu.Image = null;

                bool fileFound = !string.IsNullOrWhiteSpace(urlStruct.currentFilePath) && File.Exists(urlStruct.currentFilePath);

                bool fileExtensionFound = false;
                if (fileFound)
                {
                    string currentFileExtension = Path.GetExtension(urlStruct.currentFilePath);
                    // Files without an extension, or with the ".random" extension, are never
                    // offered for running.
                    fileExtensionFound = !string.IsNullOrWhiteSpace(currentFileExtension) && currentFileExtension != ".random";
                }

                // Running requires a size result of OK. That happens only when size checking is on
                // and an expected size was stored and matched, so with the check disabled, Run
                // stays off.
                runCurrentFileMenu.Enabled = fileFound && fileExtensionFound && downloadedFileSizeEnum == DownloadedFileSizeEnum.OK;

                if (downloadedFileIcon != null && runCurrentFileMenu.Enabled)
                    runCurrentFileMenu.Image = Common.resizeQualityBitmap(downloadedFileIcon.ToBitmap(), 16, 16);

            }
            catch
            {
            }
        }

        private void fileMenu_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                // Closes the menu first, so the dialogs and processes opened below do not appear
                // under an open drop-down.
                fileMenu.HideDropDown();

                if (e.ClickedItem == changeFolderMenu)
                {
                    changeFolder();
                }
                else if (e.ClickedItem == openFolderMenu)
                {
                    Process.Start(savedSettings.downloadDirectory);
                }
                else if (e.ClickedItem == runCurrentFileMenu)
                {
                    StringBuilder sb = new StringBuilder();
                    sb.Append(runCurrentFileMenu.Text);
                    sb.AppendLine(":");
                    sb.AppendLine(Path.GetFileName(urlStruct.currentFilePath));

                    // VirusTotal info
                    if (!string.IsNullOrWhiteSpace(virusTotalResponseStruct.maliciousPerUndetected))
                    {
                        sb.AppendLine();

                        sb.Append(VirusTotalText);
                        sb.AppendLine(":");

                        sb.Append(virusTotalResponseStruct.maliciousPerUndetected);
                        sb.Append(" - ");
                        sb.AppendLine(virusTotalResponseStruct.percent);

                        sb.Append(LangClass.getTextFromDict("LastAnalysis"));
                        sb.Append(": ");
                        sb.Append(virusTotalResponseStruct.lastAnalysisDate.ToShortDateString());
                        // A VirusTotal analysis older than 180 days is flagged with " !!!" in the
                        // confirmation text.
                        if (DateTime.Now - virusTotalResponseStruct.lastAnalysisDate > new TimeSpan(180, 0, 0, 0))
                            sb.Append(" !!!");
                        sb.AppendLine();

                        // Signature info
                        if (!string.IsNullOrWhiteSpace(virusTotalResponseStruct.issuedBy))
                        {
                            sb.AppendLine();

                            sb.Append(LangClass.getTextFromDict("SignatureInfo"));
                            sb.AppendLine(":");

                            sb.Append(LangClass.getTextFromDict("Signer"));
                            sb.Append(": ");
                            sb.AppendLine(virusTotalResponseStruct.signer);
                            if (virusTotalResponseStruct.signingDate < DateTime.Now)
                            {
                                sb.Append(LangClass.getTextFromDict("SigningDate"));
                                sb.Append(": ");
                                sb.AppendLine(virusTotalResponseStruct.signingDate.ToShortDateString());
                            }

                            sb.Append(LangClass.getTextFromDict("IssuedBy"));
                            sb.Append(": ");
                            sb.AppendLine(virusTotalResponseStruct.issuedBy);

                            sb.AppendLine();
                        }
                    }

                    if (savedSettings.smartScreenIntegration)
                    {
                        sb.AppendLine();
                        sb.Append("[");
                        sb.Append(LangClass.getTextFromDict("SmartScreenInt"));
                        sb.AppendLine("]");
                    }

                    // The file is started only after the user confirms the built summary.
                    if (Common.areYouSure(sb.ToString(), this, downloadedFileIcon))
                    {
                        if (savedSettings.smartScreenIntegration)
                        {
                            // With zone marking on, the file is opened through explorer.exe
                            // instead of being started directly through its shell association.
                            Process.Start("explorer.exe", urlStruct.currentFilePath);
                        }
                        else
                            Process.Start(urlStruct.currentFilePath);
                    }
                }
            }
            catch (Exception ex)
            {
                FormMessage.ExceptionTextOut(ex);
            }
        }

        /// <summary>
        /// Lets the user pick the download folder. The dialog starts at the saved folder if it
        /// exists, otherwise at the folder from the registry value below. The setting changes only
        /// when the dialog returns OK.
        /// </summary>
        private void changeFolder()
        {
            FolderBrowserDialog folderBrowserDialog1 = new FolderBrowserDialog();

            string expectedFolder = "";
            if (Directory.Exists(savedSettings.downloadDirectory))
            {
                expectedFolder = savedSettings.downloadDirectory;
            }
            else
            {
                // default - directory for saving downloaded files in Vista and above
                try
                {
                    // If the key is absent, GetValue returns null and ToString throws. The catch
                    // then leaves the start folder empty, and the dialog opens at its own default.
                    expectedFolder = Microsoft.Win32.Registry.GetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders", @"{374DE290-123F-4565-9164-39C4925E467B}", String.Empty).ToString();
                }
                catch
                {
                    expectedFolder = "";
                }
            }
            if (Directory.Exists(expectedFolder))
                folderBrowserDialog1.SelectedPath = expectedFolder;

            if (folderBrowserDialog1.ShowDialog(this) == DialogResult.OK)
            {
                savedSettings.downloadDirectory = folderBrowserDialog1.SelectedPath;
                savedSettings.Save();
            }

        }

        /// <summary>
        /// Labels level items as "Level N", where N is the tag plus 3, matching the character count
        /// shortHash keeps at each end. View items are labelled by their enum name and checked from
        /// their own settings flag.
        /// </summary>
        private void abbreviationMenu_DropDownOpening(object sender, EventArgs e)
        {
            try
            {
                foreach (ToolStripItem item in abbreviationMenu.DropDownItems)
                {
                    if (item is ToolStripMenuItem && item.Tag != null)
                    {
                        ToolStripMenuItem menuItem = (ToolStripMenuItem)item;

                        if (menuItem.Tag is Form1.AbbreviationLevelEnum)
                        {
                            menuItem.Text = LangClass.getTextFromDict("Level") + " " + ((int)menuItem.Tag + 3).ToString();
                            menuItem.Checked = (int)menuItem.Tag == savedSettings.abbreviationLevelEnumInt;
                        }
                        else if (menuItem.Tag is Form1.AbbreviationViewEnum)
                        {
                            menuItem.Text = LangClass.getTextFromDict(menuItem.Tag.ToString());
                            switch ((Form1.AbbreviationViewEnum)menuItem.Tag)
                            {
                                case Form1.AbbreviationViewEnum.Header:
                                    menuItem.Checked = savedSettings.abbreviationHeader;
                                    break;
                                case Form1.AbbreviationViewEnum.MainInfo:
                                    menuItem.Checked = savedSettings.abbreviationMainInfo;
                                    break;
                                case Form1.AbbreviationViewEnum.Bottom:
                                    menuItem.Checked = savedSettings.abbreviationBottom;
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }
    }
}
