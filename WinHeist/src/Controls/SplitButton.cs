using System;
using System.Drawing;
using System.Windows.Forms;

namespace WinHeist.Controls
{
    /// <summary>
    /// A button with a drop-down part on its right. A click on the button part raises
    /// OnSplitButtonClick; a click on the arrow part opens the ContextMenuStrip below the button.
    /// </summary>
    public class SplitButton : Button
    {
        #region Private Members

        /// <summary>
        /// Width of the arrow part at the right edge.
        /// </summary>
        private const int SplitWidth = 18;
        private bool _isArrowClick;

        #endregion Private Members

        #region Public Delegates

        public delegate void OnSplitButtonClickHandler(object sender, EventArgs e);

        #endregion Public Delegates

        #region Public Events

        public event OnSplitButtonClickHandler OnSplitButtonClick;

        #endregion Public Events

        #region Protected Methods

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            _isArrowClick = mevent.Button == MouseButtons.Left && mevent.X >= Width - SplitWidth;
            if (_isArrowClick && ContextMenuStrip != null)
            {
                // The button is not pressed, so no Click follows a press on the arrow.
                ContextMenuStrip.Show(this, new Point(0, Height));
                return;
            }
            base.OnMouseDown(mevent);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (!_isArrowClick && OnSplitButtonClick != null)
            {
                OnSplitButtonClick(this, e);
            }
            _isArrowClick = false;
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            int x = Width - SplitWidth;
            int y = Height / 2;
            using (Pen p = new Pen(Color.LightSlateGray))
            {
                pevent.Graphics.DrawLine(p, x, 5, x, Height - 6);
            }
            // A small triangle pointing down, centred in the arrow part.
            Point[] arrow = { new Point(x + 5, y - 2), new Point(x + 13, y - 2), new Point(x + 9, y + 2) };
            using (SolidBrush b = new SolidBrush(Enabled ? ForeColor : SystemColors.GrayText))
            {
                pevent.Graphics.FillPolygon(b, arrow);
            }
        }

        #endregion Protected Methods
    }
}
