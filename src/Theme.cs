using System.Drawing;
using System.Windows.Forms;

namespace integritydl
{
    public static class Theme
    {
        public static void setFontSize(Control c)
        {
        }

        public static Font getFont(ToolStrip t)
        {
            return t.Font;
        }

        public static void setForm(Form f)
        {
        }

        public static void setMenuTheme(ToolStrip t)
        {
        }

        public static Color addGreyLevel(Color c, int level)
        {
            return c;
        }

        public static void setControl(Control c)
        {
        }
    }
}
