using System;
using System.Drawing;

namespace integritydl
{
    /// <summary>
    /// What VirusTotal said of one file. A null maliciousPerUndetected means no verdict.
    /// </summary>
    public struct VirusTotalResponseStruct
    {
        public string maliciousPerUndetected;
        public string percent;
        public DateTime lastAnalysisDate;
        public string issuedBy;
        public string signer;
        public DateTime signingDate;
        public Color iconColor;
    }
}
