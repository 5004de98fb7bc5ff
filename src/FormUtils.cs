using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace FenviVan
{
    /// <summary>
    /// Keeps a window's position, size and state in one settings string, "x,y,width,height,state".
    /// </summary>
    public static class FormUtils
    {
        /// <summary>
        /// The window's normal bounds (the bounds it returns to when maximized) and its state.
        /// </summary>
        public static string GeometryToString(Form form)
        {
            var bounds = form.WindowState == FormWindowState.Normal ? form.Bounds : form.RestoreBounds;
            return string.Join(",", bounds.X, bounds.Y, bounds.Width, bounds.Height, form.WindowState.ToString());
        }

        /// <summary>
        /// Applies a string of GeometryToString. An empty or broken string, or bounds that lie on no
        /// screen, leave the window where and as it is.
        /// </summary>
        public static void GeometryFromString(string geometry, Form form)
        {
            var parts = (geometry ?? string.Empty).Split(',');
            int x, y, width, height;
            FormWindowState state;
            if (parts.Length != 5
                || !int.TryParse(parts[0], NumberStyles.Integer, CultureInfo.InvariantCulture, out x)
                || !int.TryParse(parts[1], NumberStyles.Integer, CultureInfo.InvariantCulture, out y)
                || !int.TryParse(parts[2], NumberStyles.Integer, CultureInfo.InvariantCulture, out width)
                || !int.TryParse(parts[3], NumberStyles.Integer, CultureInfo.InvariantCulture, out height)
                || !Enum.TryParse(parts[4], out state))
            {
                return;
            }
            var bounds = new Rectangle(x, y, width, height);
            if (width <= 0 || height <= 0 || !Screen.AllScreens.Any(s => s.WorkingArea.IntersectsWith(bounds)))
            {
                return;
            }
            form.StartPosition = FormStartPosition.Manual;
            form.Bounds = bounds;
            // A minimized window opens as a normal one.
            form.WindowState = state == FormWindowState.Maximized ? FormWindowState.Maximized : FormWindowState.Normal;
        }
    }
}
