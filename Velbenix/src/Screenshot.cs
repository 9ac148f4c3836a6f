using System.Drawing;
using System.Windows.Forms;

namespace Velbenix
{
    /// <summary>
    /// A frozen copy of the screen that the overlay covers: the screen containing (0,0), taken
    /// from its origin once, when the object is created.
    /// </summary>
    public class Screenshot
    {
        private Bitmap screenImage;

        public Screenshot()
        {
            Rectangle r = Screen.GetBounds(Point.Empty);
            screenImage = new Bitmap(r.Width, r.Height);
            Graphics g = Graphics.FromImage(screenImage);
            g.CopyFromScreen(0, 0, 0, 0, r.Size);
            g.Dispose();
        }

        /// <summary>
        /// The same image on every read; callers show, clone and dispose it.
        /// </summary>
        public Bitmap ScreenImage
        {
            get { return screenImage; }
        }
    }
}
