using System.Drawing.Drawing2D;

namespace Velbenix.Drawing
{
    public static class RoundedRectangle
    {
        /// <summary>
        /// The outline of the rectangle x, y, width, height with each corner rounded by radius.
        /// </summary>
        public static GraphicsPath Create(int x, int y, int width, int height, int radius)
        {
            int d = radius * 2;
            GraphicsPath path = new GraphicsPath();
            if (d <= 0)
            {
                path.AddRectangle(new System.Drawing.Rectangle(x, y, width, height));
                return path;
            }
            path.AddArc(x, y, d, d, 180, 90);
            path.AddArc(x + width - d, y, d, d, 270, 90);
            path.AddArc(x + width - d, y + height - d, d, d, 0, 90);
            path.AddArc(x, y + height - d, d, d, 90, 90);
            path.CloseFigure();
            return path;
        }
    }
}
