/*
 * Colours and fonts for forms, controls and menus come from two settings that are read again on
 * each call, so a theme or font change shows only on what is themed after it. Forms and controls
 * get the back and fore colours directly. Tool strips get a MenuRenderer whose MenuColorTable
 * turns the back colour into hover and line shades with addGreyLevel, and their drop-downs are
 * walked recursively. Fonts keep the control's own style and only swap family and size.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace integritydl
{
    /// <summary>
    /// Light and dark colours from darkTheme, and the classic or the modern font from
    /// classicFontStyle.
    /// </summary>
    public static class Theme
    {
        /// <summary>
        /// Fixed palette: light grey 240 with black text, or dark grey 40 with white text.
        /// </summary>
        static Color lightBackColor = Color.FromArgb(240, 240, 240);
        static Color lightForeColor = Color.Black;
        static Color darkBackColor = Color.FromArgb(40, 40, 40);
        static Color darkForeColor = Color.White;

        /// <summary>
        /// Read at every use, so calls made after darkTheme changes pick up the other pair.
        /// </summary>
        static Color backColor { get { return Properties.Settings.Default.darkTheme ? darkBackColor : lightBackColor; } }
        static Color foreColor { get { return Properties.Settings.Default.darkTheme ? darkForeColor : lightForeColor; } }

        /// <summary>
        /// Builds a new Font on each call, with the given style and either the 8.25-point classic
        /// family or the 9-point modern one.
        /// </summary>
        static Font getFont(FontStyle style)
        {
            if (Properties.Settings.Default.classicFontStyle)
            {
                return new Font("Microsoft Sans Serif", 8.25F, style);
            }
            return new Font("Segoe UI", 9F, style);
        }

        /// <summary>
        /// Only family and size change; bold or italic on the control stays, since the style is
        /// taken from its current font.
        /// </summary>
        public static void setFontSize(Control c)
        {
            c.Font = getFont(c.Font.Style);
        }

        /// <summary>
        /// Gives the strip's font in the current family and size without assigning it, which is
        /// left to the caller.
        /// </summary>
        public static Font getFont(ToolStrip t)
        {
            return getFont(t.Font.Style);
        }

        public static void setForm(Form f)
        {
            f.BackColor = backColor;
            f.ForeColor = foreColor;
        }

        /// <summary>
        /// Drop-downs are themed too, so their items, also those added later, take the colours.
        /// </summary>
        public static void setMenuTheme(ToolStrip t)
        {
            // Each call gives the strip a new renderer, and so a new colour table built from the
            // current theme.
            t.Renderer = new MenuRenderer();
            t.BackColor = backColor;
            t.ForeColor = foreColor;
            foreach (ToolStripItem item in t.Items)
            {
                // Only drop-down items own nested strips; other items are skipped.
                if (item is ToolStripDropDownItem)
                {
                    setMenuTheme(((ToolStripDropDownItem)item).DropDown);
                }
            }
        }

        /// <summary>
        /// Adds level to each of R, G and B, kept within 0 to 255; a negative level darkens.
        /// </summary>
        public static Color addGreyLevel(Color c, int level)
        {
            // Example: the dark back (40,40,40) with level 40 gives (80,80,80), while 240 with
            // level 30 would give 270 and is clamped to 255. Alpha is kept as it is.
            return Color.FromArgb(c.A, Math.Max(0, Math.Min(255, c.R + level)), Math.Max(0, Math.Min(255, c.G + level)), Math.Max(0, Math.Min(255, c.B + level)));
        }

        public static void setControl(Control c)
        {
            c.BackColor = backColor;
            c.ForeColor = foreColor;
        }

        /// <summary>
        /// Paints item text and submenu arrows in the theme text colour, so they stay readable on
        /// the dark back.
        /// </summary>
        class MenuRenderer : ToolStripProfessionalRenderer
        {
            public MenuRenderer() : base(new MenuColorTable()) { }

            protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
            {
                // Disabled items keep the system grey so they still look disabled.
                e.TextColor = e.Item.Enabled ? foreColor : SystemColors.GrayText;
                base.OnRenderItemText(e);
            }

            protected override void OnRenderArrow(ToolStripArrowRenderEventArgs e)
            {
                e.ArrowColor = foreColor;
                base.OnRenderArrow(e);
            }
        }

        /// <summary>
        /// The menu background is the form's; hover and checked marks are a few grey levels
        /// towards the text colour.
        /// </summary>
        class MenuColorTable : ProfessionalColorTable
        {
            Color back = backColor;
            Color hover = addGreyLevel(backColor, Properties.Settings.Default.darkTheme ? 40 : -30);
            Color line = addGreyLevel(backColor, Properties.Settings.Default.darkTheme ? 60 : -60);

            public override Color MenuStripGradientBegin { get { return back; } }
            public override Color MenuStripGradientEnd { get { return back; } }
            public override Color StatusStripGradientBegin { get { return back; } }
            public override Color StatusStripGradientEnd { get { return back; } }
            public override Color ToolStripDropDownBackground { get { return back; } }
            public override Color ToolStripBorder { get { return back; } }
            public override Color ImageMarginGradientBegin { get { return back; } }
            public override Color ImageMarginGradientMiddle { get { return back; } }
            public override Color ImageMarginGradientEnd { get { return back; } }
            public override Color MenuBorder { get { return line; } }
            public override Color MenuItemBorder { get { return line; } }
            public override Color SeparatorDark { get { return line; } }
            public override Color SeparatorLight { get { return back; } }
            public override Color MenuItemSelected { get { return hover; } }
            public override Color MenuItemSelectedGradientBegin { get { return hover; } }
            public override Color MenuItemSelectedGradientEnd { get { return hover; } }
            public override Color MenuItemPressedGradientBegin { get { return hover; } }
            public override Color MenuItemPressedGradientMiddle { get { return hover; } }
            public override Color MenuItemPressedGradientEnd { get { return hover; } }
            public override Color ButtonSelectedGradientBegin { get { return hover; } }
            public override Color ButtonSelectedGradientMiddle { get { return hover; } }
            public override Color ButtonSelectedGradientEnd { get { return hover; } }
            public override Color ButtonPressedGradientBegin { get { return hover; } }
            public override Color ButtonPressedGradientMiddle { get { return hover; } }
            public override Color ButtonPressedGradientEnd { get { return hover; } }
            public override Color ButtonSelectedBorder { get { return line; } }
            public override Color CheckBackground { get { return hover; } }
            public override Color CheckSelectedBackground { get { return hover; } }
            public override Color CheckPressedBackground { get { return hover; } }
        }
    }
}
