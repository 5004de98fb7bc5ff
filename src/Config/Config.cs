/*
 * Moves settings between WinForms controls and an INI file without sections, using each control's
 * Tag as the key. ConfigFileToGui fills the controls from the file and falls back to
 * ConfigElements defaults for missing keys. ConfigGuiToFile builds a new file from the controls
 * and saves it. An optional list of enable check boxes is matched to the controls by index: on
 * load a box is ticked when its key came from the file, and on save an unticked box drops that
 * key.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

namespace FenviVan.Config
{
    public class Config
    {
        /// <summary>
        /// Dates are written in this format only when they are later than the current time; earlier
        /// dates are stored as an empty string.
        /// </summary>
        internal const string DT_FORMAT = "yyyy MMMM dd";

        public string Value { get; set; }

        //Converts the provided file data to GUI status
        public static void ConfigFileToGui(string fileName, List<Control> controls, List<CheckBox> enableCheckBoxes, List<ConfigElements> defaults)
        {
            // These INI settings are static, so they are set before each load and save: keys have
            // no sections, and //, ; and # start comments.
            IniFiles.IniFileSettings.SectionsDisabled = true;
            IniFiles.IniFileSettings.CommentChars = new[] { "//", ";", "#" };
            var iniFile = IniFiles.IniFile.FromFile(fileName);

            for (int i = 0; i < controls.Count; i++)
            {
                var ctrl = controls[i];
                bool enableCheckBoxFlag = false;

                // The en-US number format keeps '.' as the decimal point, matching what
                // ConfigGuiToFile writes, whatever the machine's locale.
                var ci = new System.Globalization.CultureInfo("en-US");
                NumberFormatInfo ni = ci.NumberFormat;

                //Get the value
                var key = ctrl.Tag.ToString();
                // TextBox values are read untrimmed so leading and trailing spaces survive. The
                // check compares the exact type name, so a subclass of TextBox uses the trimmed
                // indexer. A missing key gives null.
                var v = ctrl.GetType().Name == "TextBox" ? iniFile[""].GetUntrimmedValue(key) : iniFile[""][key];
                if(v == null)
                {
                    enableCheckBoxFlag = false;
                    // Defaults are matched by control reference. With no matching entry, v stays
                    // null and the control keeps its current value.
                    var d = defaults.Find(el => el.Ctrl == ctrl);
                    if (d != null) v = d.Value;
                }
                else
                {
                    enableCheckBoxFlag = true;
                }

                if (v != null)
                {
                    //Set control based on type
                    if (ctrl is TextBox) ((TextBox)ctrl).Text = v;
                    else if (ctrl is NumericUpDown)
                    {
                        var c = ((NumericUpDown)ctrl);
                        var keyval = Convert.ToDecimal(v, ni);
                        // Out-of-range numbers are clamped instead of rejected; for example, "250"
                        // with Maximum 100 sets 100.
                        if (keyval > c.Maximum) c.Value = c.Maximum;
                        else if (keyval < c.Minimum) c.Value = c.Minimum;
                        else c.Value = keyval;
                    }
                    else if (ctrl is CheckBox) ((CheckBox)ctrl).Checked = ConfigStringToBool(v);

                    else if (ctrl is ComboBox)
                    {
                        // The enable box stays ticked only if the key was in the file and its text
                        // matched an item, ignoring case. A default value alone never ticks it.
                        enableCheckBoxFlag = ConfigStringToComboBox((ComboBox)ctrl, v) & enableCheckBoxFlag;
                    }
                    else if (ctrl is DateTimePicker)
                    {
                        try
                        {
                            // An empty date leaves the picker unchanged. An unparsable date is
                            // written to the console and also leaves it unchanged.
                            if (v != "") ((DateTimePicker)ctrl).Value = Convert.ToDateTime(v);
                        }
                        catch (Exception e)
                        {
                            Console.WriteLine("Config.cs exception:" + e.Message);
                            
                        }
                    }
                    else enableCheckBoxFlag = false;
                }

                //Set the enable checkbox
                if (enableCheckBoxes != null && enableCheckBoxes.Count > i && enableCheckBoxes[i] != null)
                    enableCheckBoxes[i].Checked = enableCheckBoxFlag;
            }
        }

        //Converts the current GUI staus to the config file
        public static void ConfigGuiToFile(List<Control> controls, List<CheckBox> enableCheckBoxes, string fileName)
        {
            IniFiles.IniFileSettings.SectionsDisabled = true;
            IniFiles.IniFileSettings.CommentChars = new[] { "//", ";", "#" };
            // Starts from a new, empty IniFile rather than the existing file, so only the keys set
            // below are in it.
            var iniFile = new IniFiles.IniFile();

            var ci = new System.Globalization.CultureInfo("en-US");
            NumberFormatInfo ni = ci.NumberFormat;

            for (int i = 0; i < controls.Count; i++)
            {
                var ctrl = controls[i];
                string v = null;

                //Set control value to string
                if (ctrl is TextBox) v = ((TextBox)ctrl).Text;
                else if (ctrl is NumericUpDown)
                {
                    var c = ((NumericUpDown)ctrl).Value;
                    // Numbers are written in en-US with the control's DecimalPlaces; for example,
                    // 3.5 with two places becomes "3.50".
                    v = c.ToString("F" + ((NumericUpDown)ctrl).DecimalPlaces.ToString(), ni);
                }
                else if (ctrl is CheckBox) v = ((CheckBox)ctrl).Checked.ToString();
                else if (ctrl is ComboBox) v = ((ComboBox)ctrl).SelectedItem.ToString();
                else if (ctrl is DateTimePicker)
                    v = ((DateTimePicker)ctrl).Value.CompareTo(DateTime.Now) > 0 ?
                        ((DateTimePicker)ctrl).Value.ToString(DT_FORMAT) : "";

                //Set the value or remove it from the config file
                if (enableCheckBoxes == null || enableCheckBoxes.Count <= i || enableCheckBoxes[i] == null || enableCheckBoxes[i].Checked)
                {
                    // The value is stored when there is no enable box at this index or the box is
                    // ticked. An unticked box removes the key instead. A null v, from an unhandled
                    // control type, writes nothing.
                    if (v != null) iniFile[""][ctrl.Tag.ToString()] = v;
                }
                else iniFile[""].DeleteKey(ctrl.Tag.ToString());
            }
            iniFile.Save(fileName);
        }

        public static bool ConfigStringToBool(string keyval)
        {
            bool retval = false;
            // Matching ignores case, so "Yes" or "1" give true. Any other text, including "no",
            // gives false.
            var s = keyval.ToLower();
            if (s.Equals("true") || s.Equals("t") || s.Equals("enabled") || s.Equals("e")
                || s.Equals("yes") || s.Equals("y") || s.Equals("1")) retval = true;
            return retval;
        }

        //Selects the item matching the provided value. Returns true if one was found, otherwise false.
        public static bool ConfigStringToComboBox(ComboBox ctrl, string keyVal)
        {
            // Selects the first item whose text matches. With no match, the current selection is
            // left as it is.
            for (var i = 0; i < ctrl.Items.Count; i++)
            {
                if (String.Equals(ctrl.Items[i].ToString(), keyVal, StringComparison.InvariantCultureIgnoreCase))
                {
                    ctrl.SelectedIndex = i;
                    return true;
                }
            }
            return false;
        }
    }

    //Set of controls and its default value

    public class ConfigElements
    {
        public Control Ctrl { get; set; }
        public string Key { get; set; }
        public string Value { get; set; }

        /// <summary>
        /// Tag must be a string or null, because the cast throws otherwise. The control's value at
        /// construction becomes the default.
        /// </summary>
        public ConfigElements(Control ctrl)
        {
            Ctrl = ctrl;
            Key = (string)Ctrl.Tag;
            SaveCtrlValue();
        }

        //Recods the contril's value
        public void SaveCtrlValue()
        {
            //Set control value to string
            if (Ctrl is TextBox) Value = ((TextBox)Ctrl).Text;
            else if (Ctrl is NumericUpDown)
            {
                // Written in en-US, as in the file, so ConfigFileToGui and RestoreCtrlValue read it
                // the same way.
                Value = ((NumericUpDown)Ctrl).Value.ToString(new CultureInfo("en-US"));
            }
            else if (Ctrl is CheckBox)
            {
                Value = ((CheckBox)Ctrl).Checked.ToString();
            }
            else if (Ctrl is ComboBox)
            {
                var cb = Ctrl as ComboBox;
                // With nothing selected, the first item is selected on the control itself before
                // its text is recorded.
                if(cb.SelectedIndex < 0) cb.SelectedIndex = 0;
                Value = ((ComboBox)Ctrl).SelectedItem.ToString();
            }
            else if (Ctrl is DateTimePicker)
                Value = ((DateTimePicker)Ctrl).Value.CompareTo(DateTime.Now) > 0 ?
                   ((DateTimePicker)Ctrl).Value.ToString(Config.DT_FORMAT) : "";
        }

        //Restores the controll's value
        public void RestoreCtrlValue()
        {
            if (Ctrl is TextBox) ((TextBox)Ctrl).Text = Value;
            else if (Ctrl is NumericUpDown)
            {
                var c = ((NumericUpDown)Ctrl);
                // Parsed in en-US to match SaveCtrlValue and the file.
                var keyval = Convert.ToDecimal(Value, new CultureInfo("en-US"));
                if (keyval > c.Maximum) c.Value = c.Maximum;
                else if (keyval < c.Minimum) c.Value = c.Minimum;
                else c.Value = keyval;
            }
            else if (Ctrl is CheckBox) ((CheckBox)Ctrl).Checked = Config.ConfigStringToBool(Value);
            else if (Ctrl is ComboBox)
            {
                ((ComboBox)Ctrl).SelectedItem = Value;
            }
            else if (Ctrl is DateTimePicker)
            {
                // An empty or unparsable date throws, and the exception is swallowed, so the
                // picker stays unchanged.
                try
                {
                    ((DateTimePicker)Ctrl).Value = Convert.ToDateTime(Value);
                }
                catch (Exception)
                {


                }
            }
        }

        //Returns tru if the provided control is valid
        public static bool ControlTypeIsValid(Control ctrl)
        {
            // Accepts the same five control types that the load, save and restore code handles.
            if (ctrl is TextBox || ctrl is NumericUpDown || ctrl is CheckBox
                || ctrl is ComboBox || ctrl is DateTimePicker) return true;
            else return false;
        }
    }

}
