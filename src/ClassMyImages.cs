using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace windowinvert
{
    /// <summary>
    /// The small images that the program draws itself: the grid's cells, menu marks and
    /// recoloured icons.
    /// </summary>
    internal static class ClassMyImages
    {
        /// <summary>
        /// Every image here is 16x16. Each shape is inset from the edges so it does not touch the
        /// menu or cell border.
        /// </summary>
        const int size = 16;

        public static Bitmap getCircle(Color color)
        {
            Bitmap bitmap = new Bitmap(size, size);
            using (Graphics graphics = Graphics.FromImage(bitmap))
            using (Brush brush = new SolidBrush(color))
            {
                graphics.SmoothingMode = SmoothingMode.AntiAlias;
                // The circle is 12 pixels wide (16 - 4), starting at 2, which leaves a 2-pixel
                // margin all round.
                graphics.FillEllipse(brush, 2, 2, size - 4, size - 4);
            }
            return bitmap;
        }

        public static Bitmap getCheckbox(Color color, bool check)
        {
            Bitmap bitmap = new Bitmap(size, size);
            using (Graphics graphics = Graphics.FromImage(bitmap))
            using (Pen pen = new Pen(color, 1))
            {
                // A pen outline covers its far edge too. With x = 1 and width 13 the box spans
                // pixels 1 to 14, leaving one clear pixel on each side.
                graphics.DrawRectangle(pen, 1, 1, size - 3, size - 3);
                if (check)
                {
                    using (Pen checkPen = new Pen(color, 2))
                    {
                        graphics.DrawLines(checkPen, new Point[] { new Point(4, 8), new Point(7, 11), new Point(12, 4) });
                    }
                }
            }
            return bitmap;
        }

        public static Bitmap getFullSquare(Color color)
        {
            Bitmap bitmap = new Bitmap(size, size);
            using (Graphics graphics = Graphics.FromImage(bitmap))
            using (Brush brush = new SolidBrush(color))
            {
                // A fill covers exactly its size: 14x14 from 1, so pixels 1 to 14, with one
                // transparent pixel on each side.
                graphics.FillRectangle(brush, 1, 1, size - 2, size - 2);
            }
            return bitmap;
        }

        public static Bitmap getCross(Color color)
        {
            Bitmap bitmap = new Bitmap(size, size);
            using (Graphics graphics = Graphics.FromImage(bitmap))
            using (Pen pen = new Pen(color, 2))
            {
                graphics.SmoothingMode = SmoothingMode.AntiAlias;
                // The two diagonals run from (3,3) to (12,12) and from (3,12) to (12,3).
                graphics.DrawLine(pen, 3, 3, size - 4, size - 4);
                graphics.DrawLine(pen, 3, size - 4, size - 4, 3);
            }
            return bitmap;
        }

        /// <summary>
        /// Returns a copy in which every pixel that is not fully transparent has the given
        /// colour, its alpha kept.
        /// </summary>
        public static Bitmap ChangeToColor(Bitmap image, Color color)
        {
            // The work is done on a copy, so the image passed in keeps its colours.
            Bitmap bitmap = new Bitmap(image);
            for (int y = 0; y < bitmap.Height; y++)
            {
                for (int x = 0; x < bitmap.Width; x++)
                {
                    Color pixel = bitmap.GetPixel(x, y);
                    if (pixel.A != 0)
                    {
                        // Alpha comes from the source pixel, so anti-aliased edges stay soft. A
                        // half-transparent edge pixel stays half-transparent in the new colour.
                        bitmap.SetPixel(x, y, Color.FromArgb(pixel.A, color));
                    }
                }
            }
            return bitmap;
        }

        /// <summary>
        /// A background for a menu item that marks it: a bar in the colour at its left edge.
        /// </summary>
        public static Image menuBackImage(ToolStripItem item, Color color)
        {
            // Bitmap throws on a zero width or height, which an item that has not been laid out
            // yet can report, so 1 is the minimum.
            Bitmap bitmap = new Bitmap(Math.Max(1, item.Width), Math.Max(1, item.Height));
            using (Graphics graphics = Graphics.FromImage(bitmap))
            using (Brush brush = new SolidBrush(color))
            {
                // Only a 4-pixel bar at the left is painted. The rest stays transparent, so the
                // item's normal look shows through.
                graphics.FillRectangle(brush, 0, 0, 4, bitmap.Height);
            }
            return bitmap;
        }
    }
}
