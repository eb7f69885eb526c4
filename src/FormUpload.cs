/*
 * The upload dialog posts the file at urlStruct.currentFilePath to the VirusTotal v3 files
 * endpoint, authenticated by the saved API key, and writes the outcome to lbStatus. The button is
 * disabled while a request runs, and the form's labels and buttons are localized through
 * LangClass.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Windows.Forms;

namespace integritydl
{
    /// <summary>
    /// Uploads the downloaded file to VirusTotal with the API key and shows the outcome. Form1
    /// offers it only for a file below 32,000,000 bytes that the lookup found no verdict for.
    /// </summary>
    public partial class FormUpload : Form
    {
        private integritydl.Properties.Settings savedSettings = integritydl.Properties.Settings.Default;

        UrlStruct urlStruct;

        public FormUpload(UrlStruct urlStruct)
        {
            InitializeComponent();
            this.urlStruct = urlStruct;
            Text = LangClass.getTextFromDict("FileUpload");
            Icon = Properties.Resources.iconmulti;
            lbFileName.Text = Path.GetFileName(urlStruct.currentFilePath);
            btnUpload.Text = LangClass.getTextFromDict("FileUpload");
            btnOK.Text = LangClass.getTextFromDict("OK");
            Theme.setForm(this);
        }

        private async void btnUpload_Click(object sender, EventArgs e)
        {
            try
            {
                // Blocks a second upload while the first is in flight; only the failure path
                // enables it again, so after a success the button stays off.
                btnUpload.Enabled = false;
                lbStatus.Text = LangClass.getTextFromDict("WaitingResponse");

                var client = new HttpClient();

                var content = new MultipartFormDataContent();
                // The whole file is read into memory and sent as the multipart field "file" under
                // its own file name.
                content.Add(new ByteArrayContent(File.ReadAllBytes(urlStruct.currentFilePath)), "file", Path.GetFileName(urlStruct.currentFilePath));

                var request = new HttpRequestMessage
                {
                    Method = HttpMethod.Post,
                    RequestUri = new Uri("https://www.virustotal.com/api/v3/files"),
                    Headers =
                    {
                        { "accept", "application/json" },
                        { "x-apikey", savedSettings.virusTotalApiKey },
                    },
                    Content = content,
                };
                // The await resumes on the UI thread, so setting lbStatus afterwards is allowed.
                using (var response = await client.SendAsync(request))
                {
                    // A non-success status throws here, and the catch below shows its message in
                    // place of OK.
                    response.EnsureSuccessStatusCode();
                    lbStatus.Text = LangClass.getTextFromDict("OK");
                }
            }
            catch (Exception ex)
            {
                // A failed upload can be tried again.
                lbStatus.Text = ex.Message;
                btnUpload.Enabled = true;
            }
        }
    }
}
