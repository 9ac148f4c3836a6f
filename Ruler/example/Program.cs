using System;
using System.Drawing;
using System.Windows.Forms;
using Ruler;

namespace RulerExample
{
    /// <summary>
    /// Puts the Ruler library's controls on one form: drag them, resize them from their edges
    /// and corner dots, and hold Shift to drag along one axis.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Form form = new Form();
            form.Text = "Ruler controls";
            form.ClientSize = new Size(800, 600);
            form.BackColor = Color.White;

            RulerControl horizRuler = new RulerControl();
            horizRuler.RulerType = RulerType.Horizontal;
            horizRuler.Height = 35;
            horizRuler.Width = 400;
            horizRuler.Location = new Point(20, 20);

            RulerControl vertRuler = new RulerControl();
            vertRuler.RulerType = RulerType.Vertical;
            vertRuler.Width = 35;
            vertRuler.Height = 400;
            vertRuler.Location = new Point(20, 80);

            RectArea rectArea = new RectArea();
            rectArea.Location = new Point(120, 100);

            SizeControl sizeControl = new SizeControl();
            sizeControl.Bounds = new Rectangle(420, 200, 200, 150);

            form.Controls.Add(horizRuler);
            form.Controls.Add(vertRuler);
            form.Controls.Add(rectArea);
            form.Controls.Add(sizeControl);

            Application.Run(form);
        }
    }
}
