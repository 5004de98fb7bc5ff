using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace FenviVan
{
    /// <summary>
    /// A progress bar that fills Value percent of its width with a gradient from BarBackColor to
    /// BarForeColor, and draws its Text (status lines) centred over the bar.
    /// </summary>
    public class MyProgBar : Control
    {
        private int _value;
        private Color _barBackColor = Color.Empty;
        private Color _barForeColor = Color.Empty;
        private LinearGradientMode _gradientStyle = LinearGradientMode.Horizontal;

        public MyProgBar()
        {
            // The fill width depends on the control's width, so ResizeRedraw repaints on every
            // resize. Double buffering keeps frequent Value changes from flickering.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        /// <summary>
        /// Percent of the bar filled.
        /// </summary>
        public int Value
        {
            get { return _value; }
            set
            {
                _value = value;
                Invalidate();
            }
        }

        public Color BarBackColor
        {
            get { return _barBackColor; }
            set
            {
                _barBackColor = value;
                Invalidate();
            }
        }

        public Color BarForeColor
        {
            get { return _barForeColor; }
            set
            {
                _barForeColor = value;
                Invalidate();
            }
        }

        public LinearGradientMode GradientStyle
        {
            get { return _gradientStyle; }
            set
            {
                _gradientStyle = value;
                Invalidate();
            }
        }

        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Integer percent of the width, rounded down: a 250-pixel control at Value 40 fills
            // 100 pixels. Value is not clamped, so zero or a negative value leaves no bar.
            var width = ClientRectangle.Width * _value / 100;
            // LinearGradientBrush throws on a rectangle with no width or height, so an empty bar
            // or a collapsed control skips the fill.
            if (width > 0 && ClientRectangle.Height > 0)
            {
                var bar = new Rectangle(0, 0, width, ClientRectangle.Height);
                using (var brush = new LinearGradientBrush(bar, _barBackColor, _barForeColor, _gradientStyle))
                {
                    e.Graphics.FillRectangle(brush, bar);
                }
            }
            // The text is drawn after the bar so it stays readable on top of the fill.
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
        }
    }
}
