namespace integritydl
{
    /// <summary>
    /// The value is stored as an int in hashTypeEnumInt and in UrlStruct.hashType, so the order
    /// must stay.
    /// </summary>
    public enum HashTypeEnum
    {
        MD5,
        Sha1,
        Sha256,
        Sha384,
        Sha512
    }
}
