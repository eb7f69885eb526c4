namespace integritydl
{
    /// <summary>
    /// The value indexes Common.MaxFilesizeInt64Array, so the order must stay.
    /// </summary>
    public enum MaxFilesizeEnum
    {
        Item10Mbyte,
        Item50Mbyte,
        Item100Mbyte,
        Item200Mbyte,
        Item500Mbyte,
        Item1000Mbyte,
        Item2000Mbyte,
        Item5000Mbyte,
        NoLimit
    }
}
