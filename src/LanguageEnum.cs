namespace integritydl
{
    /// <summary>
    /// The value is stored in currentLanguage, so the order must stay.
    /// </summary>
    public enum LanguageEnum
    {
        English,
        Hungarian,
        French,
        Italian,
        Korean,
        Russian,
        Slovak,
        SimplifiedChinese,
        Bulgarian,
        Custom
    }
}
