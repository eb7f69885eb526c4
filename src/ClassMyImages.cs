using System.Drawing;
using System.Windows.Forms;

namespace integritydl
{
    public static class ClassMyImages
    {
        /// <summary>
        /// A copy of the image with every pixel in the colour, its alpha kept.
        /// </summary>
        public static Bitmap ChangeToColor(Bitmap b, Color c)
        {
            // The new bitmap is 32 bits per pixel with alpha, so the source's transparency can be
            // carried over.
            Bitmap bitmap = new Bitmap(b.Width, b.Height);
            for (int x = 0; x < b.Width; x++)
            {
                for (int y = 0; y < b.Height; y++)
                {
                    // FromArgb(alpha, c) keeps only the RGB of c, so c's own alpha is ignored. A
                    // half-transparent source pixel (A = 128) stays half-transparent in the new
                    // colour.
                    bitmap.SetPixel(x, y, Color.FromArgb(b.GetPixel(x, y).A, c));
                }
            }
            return bitmap;
        }

        /// <summary>
        /// A 16×16 transparent image with two diagonals 2 px wide, from (3,3) to (12,12). The
        /// caller owns the bitmap and must dispose it.
        /// </summary>
        public static Bitmap getCross(Color c)
        {
            Bitmap bitmap = new Bitmap(16, 16);
            using (Graphics g = Graphics.FromImage(bitmap))
            using (Pen pen = new Pen(c, 2))
            {
                g.DrawLine(pen, 3, 3, 12, 12);
                g.DrawLine(pen, 12, 3, 3, 12);
            }
            return bitmap;
        }

        public static Bitmap getCircle(Color c)
        {
            Bitmap bitmap = new Bitmap(16, 16);
            using (Graphics g = Graphics.FromImage(bitmap))
            using (SolidBrush brush = new SolidBrush(c))
            {
                // A 12 px circle at offset 2 leaves a 2 px transparent margin on each side (2 + 12
                // + 2 = 16).
                g.FillEllipse(brush, 2, 2, 12, 12);
            }
            return bitmap;
        }

        /// <summary>
        /// A background of the item's size in the colour, see-through so the text stays readable.
        /// </summary>
        public static Image menuBackImage(ToolStripMenuItem item, Color c)
        {
            // The item must have a positive width and height, or the Bitmap constructor throws.
            Bitmap bitmap = new Bitmap(item.Width, item.Height);
            using (Graphics g = Graphics.FromImage(bitmap))
            using (SolidBrush brush = new SolidBrush(Color.FromArgb(96, c)))
            {
                g.FillRectangle(brush, 0, 0, item.Width, item.Height);
            }
            return bitmap;
        }
    }
}
