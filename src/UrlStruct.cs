namespace integritydl
{
    /// <summary>
    /// One link with what the probe and the download found. A null field means not known yet.
    /// </summary>
    public struct UrlStruct
    {
        public string fileUrl;
        public string referer;
        public string fileName;
        public string hashType;
        public string hashValue;
        public string fileDate;
        public string fileSize;
        public string contentType;
        public string redirectedFileUrl;
        public string status;
        public string userAgent;
        public string currentFilePath;
        public string bitmapBase64;
    }
}
