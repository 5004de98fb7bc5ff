/*
 * Checks a round trip of device settings between form controls and a config file. ConfigGuiToFile
 * writes a list of tagged controls, paired by index with their enable boxes. ConfigFileToGui reads
 * that file into a fresh set of controls and uses a snapshot of defaults for keys the file lacks.
 * The test runs under a culture that writes decimals with a comma. Whatever the outcome, it
 * restores the thread's culture and deletes the temporary file.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace FenviVan.Tests
{
    /// <summary>
    /// Device config files: the GUI written to a file and read back into other controls.
    /// </summary>
    public class ConfigTests
    {
        /// <summary>
        /// Builds four controls whose Tag is the key used in the file, one of each control kind;
        /// the order must match the enable-box lists passed beside them, index by index.
        /// </summary>
        static List<Control> Controls(string text, decimal number, bool check, string item)
        {
            var combo = new ComboBox { Tag = "inlet.gas.0.name" };
            combo.Items.AddRange(new object[] { "H2S", "CO", "O2" });
            combo.SelectedItem = item;
            return new List<Control>
            {
                new TextBox { Tag = "Location", Text = text },
                new NumericUpDown { Tag = "Bump Time", DecimalPlaces = 1, Maximum = 100, Value = number },
                new CheckBox { Tag = "Allow Cal", Checked = check },
                combo,
            };
        }

        [Fact]
        public void GuiToFileAndBackGivesTheValuesAndAnAbsentKeyTakesItsDefault()
        {
            string file = Path.GetTempFileName();
            var culture = Thread.CurrentThread.CurrentCulture;
            try
            {
                // a machine whose culture writes decimals with a comma
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                // The spaces around the location are part of the value: the read-back below
                // expects them unchanged.
                var written = Controls(" Site A ", 12.5m, true, "CO");
                // An enable box that is present and unchecked keeps its control out of the file,
                // as the next assertion checks; null entries leave their controls written.
                var enables = new List<CheckBox> { null, new CheckBox { Checked = false }, null, null };
                Config.Config.ConfigGuiToFile(written, enables, file);
                Assert.DoesNotContain("Bump Time", File.ReadAllText(file));

                var read = Controls("", 3.5m, false, "H2S");
                // Defaults are taken while Bump Time is 3.5; after it is set to 50 below, the read
                // still expects 3.5, because the file holds no Bump Time key.
                var defaults = read.ConvertAll(c => new Config.ConfigElements(c));
                ((NumericUpDown)read[1]).Value = 50m;
                var readEnables = new List<CheckBox> { new CheckBox(), new CheckBox { Checked = true }, new CheckBox(), new CheckBox() };
                Config.Config.ConfigFileToGui(file, read, readEnables, defaults);

                Assert.Equal(" Site A ", read[0].Text);
                Assert.Equal(3.5m, ((NumericUpDown)read[1]).Value);
                Assert.True(((CheckBox)read[2]).Checked);
                Assert.Equal("CO", ((ComboBox)read[3]).SelectedItem);
                // A key found in the file checks its enable box and the absent key clears it, so
                // the box that started checked ends unchecked.
                Assert.Equal(new[] { true, false, true, true }, readEnables.ConvertAll(c => c.Checked).ToArray());

                // a device file keeps a checkbox as 1 or 0
                File.WriteAllText(file, "Allow Cal=0\r\n");
                Config.Config.ConfigFileToGui(file, read, readEnables, defaults);
                Assert.False(((CheckBox)read[2]).Checked);
                File.WriteAllText(file, "Allow Cal=1\r\n");
                Config.Config.ConfigFileToGui(file, read, readEnables, defaults);
                Assert.True(((CheckBox)read[2]).Checked);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
                File.Delete(file);
            }
        }
    }
}
