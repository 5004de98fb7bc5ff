/*
 * Numeric up-down that selects all its text on focus, ignores the mouse wheel, blocks arrow
 * changes while read-only, and ignores out-of-range values assigned through its own Value
 * property.
 */
using System.Windows.Forms;
using System;

namespace FenviVan
{
    public class NumericUpDownSel : NumericUpDown
    {
        private bool _focused;
        /// <summary>
        /// Keyboard entry, with no mouse button down, selects all at once. Mouse entry is left to
        /// OnMouseUp, since the click would otherwise replace the selection. Controls[1] is cast to
        /// the inner text box.
        /// </summary>
        protected override void OnEnter(System.EventArgs e)
        {
            base.OnEnter(e);
            if (Control.MouseButtons == MouseButtons.None)
            {
                ((TextBox)this.Controls[1]).SelectAll();
                this._focused = true;
            }
        }
 
        protected override void OnLeave(System.EventArgs e)
        {
            base.OnLeave(e);
            this._focused = false;
        }

        public override void DownButton()
        {
            if (!(this.ReadOnly))
            {
                base.DownButton();
            }
        }

        public override void UpButton()
        {
            if (!(this.ReadOnly))
            {
                base.UpButton();
            }
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            base.OnMouseUp(mevent);
            // _focused limits select-all to the first mouse-up after entering, and a selection the
            // user dragged is kept.
            if (!this._focused)
            {
                TextBox tbox = (TextBox)this.Controls[1];
                
                if (tbox.SelectionLength == 0)
                {
                    tbox.SelectAll();
                }
                this._focused = true;
            }
        }

        /// <summary>
        /// This hides the base property rather than overriding it. Out-of-range values are dropped
        /// only when assigned through this type; through a NumericUpDown reference they still
        /// throw.
        /// </summary>
        public new decimal Value
        {
            get { return base.Value; }
            set {
                try
                {
                    base.Value = value;
                }
                catch (ArgumentOutOfRangeException)
                {
                    //do nothing
                }
            }
           
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            //do nothing
        }
    }
}
