namespace integritydl
{
    /// <summary>
    /// The page FormAbout opens on.
    /// </summary>
    public enum AboutEnum
    {
        About,
        Activation
    }
}
