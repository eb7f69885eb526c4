namespace integritydl
{
    /// <summary>
    /// The value indexes Common.UserAgentArray and userAgentList, so the order must stay.
    /// </summary>
    public enum UserAgentEnum
    {
        None,
        Chrome,
        Firefox,
        Edge,
        Safari,
        Opera,
        Custom
    }
}
