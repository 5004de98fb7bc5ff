/*
 * Numeric selector that displays "n/a" in place of a zero value, and the normal number otherwise.
 */
namespace FenviVan
{
    public class AlarmControl : NumericUpDownSel
    {
        protected override void UpdateEditText()
        {
            if (this.Value == 0)
            {
                this.Text = "n/a";
            }
            else
            {
                base.UpdateEditText();
            }
        }
    }
}
