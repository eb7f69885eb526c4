/*
 * Lists graph color choices: Custom plus three preset colors.
 */
namespace integritydl
{
    public enum graphColorEnum
    {
        /// <summary>
        /// Custom is zero, hence the default.
        /// </summary>
        Custom,
        Red,
        Green,
        Blue
    }
}
