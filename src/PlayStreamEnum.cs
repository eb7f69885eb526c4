namespace integritydl
{
    /// <summary>
    /// Each member picks its sound by its index in playStreamIntList.
    /// </summary>
    public enum PlayStreamEnum
    {
        NewUrl,
        BlockedDomain,
        DownloadOk,
        Others
    }
}
