/*
 * A borderless, topmost form that shows a loading image and a label, and paints a thin frame
 * around itself.
 */
namespace WinHeist.Forms
{
    using System.Windows.Forms;
    using System.Drawing;
    using WinHeist.Utils;

    public partial class ProgressForm : Form
    {
        public ProgressForm()
        {
            InitializeComponent();
        }

        private void ProgressForm_Paint(object sender, PaintEventArgs e)
        {
            // Draw a simple rectangle around the Form for paint event
            Rectangle area = this.ClientRectangle;
            Pen p = new Pen(Color.DarkSlateGray, 2.0f);
            // Inset keeps the 2-pixel pen inside the client rectangle, so all four edges show.
            p.Alignment = System.Drawing.Drawing2D.PenAlignment.Inset;
            e.Graphics.DrawRectangle(p, area);
            p.Dispose();
        }
    }
}
