/*
 * A TextWriter that appends whatever is written to it to a TextBox. Each write first trims the box
 * and then appends. When called from a thread other than the box's, both steps go through Invoke,
 * which blocks the writer until the UI thread has run them.
 */
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace FenviVan
{
    public class TextBoxStreamWriter : TextWriter
    {
        TextBox _output = null;

        private void TrimTextBoxContent()
        {
            // Once the text passes 30767 characters, the first 2000 are dropped, e.g. 30800
            // becomes 28800. The check runs before each append, so the box can exceed the limit by
            // up to one write's length.
            if (_output.InvokeRequired)
            {
                _output.Invoke(new MethodInvoker(delegate
                {
                    // Trim output to 30K chars

                    if (_output.Text.Length > 30767)
                    {
                        _output.Text = _output.Text.Substring(2000);
                    }
                }));
            }
            else
            {
                // Trim output to 30K chars
                if (_output.Text.Length > 30767)
                {
                    _output.Text = _output.Text.Substring(2000);
                }

            }
        }

        public TextBoxStreamWriter(TextBox output)
        {
            _output = output;
        }

        /// <summary>
        /// TextWriter overloads that are not overridden end up writing through here one character
        /// at a time, and each character runs its own trim check.
        /// </summary>
        public override void Write(char value)
        {
            TrimTextBoxContent();

            if (_output.InvokeRequired)
            {
                _output.Invoke(new MethodInvoker(delegate
                {
                    _output.AppendText(value.ToString());
                }));
            }
            else
                _output.AppendText(value.ToString());
        }

        /// <summary>
        /// Appends \r\n itself instead of the writer's NewLine setting.
        /// </summary>
        public override void WriteLine(string value)
        {
            TrimTextBoxContent();

            if (_output.InvokeRequired)
            {
                _output.Invoke(new MethodInvoker(delegate
                {
                    _output.AppendText(value + "\r\n");
                }));
            }
            else
                _output.AppendText(value + "\r\n");
        }

        public override void Write(string value)
        {
            TrimTextBoxContent();

            if (_output.InvokeRequired)
            {
                _output.Invoke(new MethodInvoker(delegate
                {
                    _output.AppendText(value);
                }));
            }
            else
                _output.AppendText(value);
        }

        /// <summary>
        /// Only reported to callers. Text reaches the box as strings, so this value does not change
        /// what is shown.
        /// </summary>
        public override Encoding Encoding
        {
            get { return System.Text.Encoding.ASCII; }
        }
    }
}
