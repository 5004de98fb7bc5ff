/*
 * Binds a gas ComboBox to a concentration NumericUpDown. When the selected gas changes, the
 * numeric control gets that gas's range, step, decimals and default value, and it is disabled for
 * any gas other than H2S, CO, O2 and LEL. The constructor applies the current selection before it
 * subscribes to the combo's event. WidenControlLimits opens the range to 0–300 and unsubscribes,
 * so later gas changes leave the limits alone until ResetLimits runs and subscribes again.
 */
using System.Windows.Forms;

namespace FenviVan
{
    public class DalrerixGasOption
    {
        public ComboBox Gas { get; set; }
        public NumericUpDown Concentration { get; set; }
        public DalrerixGasOption(ComboBox gas, NumericUpDown conc)
        {
            Gas = gas;
            Concentration = conc;
            GasTypeUpdate();
            Gas.SelectedIndexChanged += GasTypeChanged;
        }

        public void GasTypeChanged(object sender, System.EventArgs e)
        {
            GasTypeUpdate();
        }

        public void WidenControlLimits()
        {
            Concentration.Minimum = 0M;
            Concentration.Maximum = 300M;
            Gas.SelectedIndexChanged -= GasTypeChanged;
        }

        public void ResetLimits()
        {
            // Limits are picked by the item's text. An item that matches none of the four leaves
            // the previous limits unchanged.
            if (Gas.SelectedItem.ToString() == "H2S")
            {
                Concentration.Minimum = 10M;
                Concentration.Maximum = 100M;
                Concentration.Increment = 1M;
                Concentration.DecimalPlaces = 1;
            }
            else if (Gas.SelectedItem.ToString() == "CO")
            {
                Concentration.Minimum = 10M;
                Concentration.Maximum = 300M;
                Concentration.Increment = 5M;
                Concentration.DecimalPlaces = 0;
            }
            else if (Gas.SelectedItem.ToString() == "O2")
            {
                Concentration.Minimum = 0M;
                Concentration.Maximum = 30M;
                Concentration.Increment = 0.5M;
                Concentration.DecimalPlaces = 1;
            }
            else if (Gas.SelectedItem.ToString() == "LEL")
            {
                Concentration.Minimum = 10M;
                Concentration.Maximum = 75M;
                Concentration.Increment = 5M;
                Concentration.DecimalPlaces = 0;
            }
            // Removing the handler before adding it keeps a single subscription, whether or not
            // WidenControlLimits removed it. Removing a handler that is not attached does nothing.
            Gas.SelectedIndexChanged -= GasTypeChanged;
            Gas.SelectedIndexChanged += GasTypeChanged;
        }

        public void GasTypeUpdate() 
        {
            if (Gas.SelectedItem == null)
                return;

            // The limits must be set before the value, because NumericUpDown rejects a Value
            // outside Minimum..Maximum. Each default below lies inside its range, e.g. CO 100
            // within 10–300 and O2 18 within 0–30.
            ResetLimits();

            if (Gas.SelectedItem.ToString() == "H2S")
            {
                Concentration.Value = 25M;
            }
            else if (Gas.SelectedItem.ToString() == "CO")
            {
                Concentration.Value = 100M;
            }
            else if (Gas.SelectedItem.ToString() == "O2")
            {
                Concentration.Value = 18M;
            }
            else if (Gas.SelectedItem.ToString() == "LEL")
            {
                Concentration.Value = 50M;
            }
            else
            {
                // Any other gas disables the input and leaves its value as it was.
                Concentration.Enabled = false;
                return;
            }
            Concentration.Enabled = true;
        }
    }
}
