/*
 * Declares the Light and Dark theme choices.
 */
namespace integritydl
{
    public enum ThemeEnum
    {
        /// <summary>
        /// Light is first, so it is the zero default.
        /// </summary>
        Light,
        Dark
    }
}
