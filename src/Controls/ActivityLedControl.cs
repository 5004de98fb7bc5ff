
/*
 * Spin control that shows 0 as "Off" and moves 1 straight to 5.
 */
namespace FenviVan.Controls
{
    class ActivityLedControl : NumericUpDownSel
    {

        protected override void UpdateEditText()
        {
            if (Value == 0) Text = "Off";
            if (Value == 1) {
                Value = 5;
                Text = "5";
                return;
            }
            // Any other value below 5, such as 3, falls back to 0 and shows Off.
            if(Value < 5) {
                Value = 0;
                Text = "Off";
                return;
            }
            base.UpdateEditText();
        }
    }
}
