/*
 * Text box that selects all its text when entered by keyboard, or on the first mouse click after
 * entry unless the user dragged a selection.
 */
using System.Windows.Forms;

namespace FenviVan
{
    public class TextBoxSel : TextBox
    {
        /// <summary>
        /// Set once select-all has been handled for the current focus, and cleared on leave.
        /// </summary>
        private bool _focused;
        protected override void OnEnter(System.EventArgs e)
        {
            base.OnEnter(e);
            if (Control.MouseButtons == MouseButtons.None)
            {
                this.SelectAll();
                this._focused = true;
            }
        }
 
        protected override void OnLeave(System.EventArgs e)
        {
            base.OnLeave(e);
            this._focused = false;
        }
 
        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            base.OnMouseUp(mevent);
            if (!this._focused)
            {
                if (this.SelectionLength == 0)
                {
                    this.SelectAll();
                }
                this._focused = true;
            }
        }
    }
}
