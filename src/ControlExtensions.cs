using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace FenviVan
{
    /// <summary>
    /// Searches through a control's children, grandchildren and so on.
    /// </summary>
    public static class ControlExtensions
    {
        /// <summary>
        /// Every control below this one, at any depth.
        /// </summary>
        public static IEnumerable<Control> GetAllControls(this Control control)
        {
            foreach (Control child in control.Controls)
            {
                yield return child;
                foreach (var grandChild in child.GetAllControls())
                {
                    yield return grandChild;
                }
            }
        }

        /// <summary>
        /// The controls below this one whose Tag is a non-empty string: the config key they carry.
        /// </summary>
        public static List<Control> GetAllTaggedControls(this Control control)
        {
            return control.GetAllControls().Where(c => !string.IsNullOrEmpty(c.Tag as string)).ToList();
        }

        /// <summary>
        /// The first control below this one with the given name, at any depth, or null.
        /// </summary>
        public static Control GetControlByName(this Control control, string name)
        {
            return control.Controls.Find(name, true).FirstOrDefault();
        }
    }
}
