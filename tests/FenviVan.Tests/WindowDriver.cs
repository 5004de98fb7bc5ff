using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace FenviVan.Tests
{
    /// <summary>
    /// Opens the main window on the calling thread and drives it there. As that thread's context
    /// it holds what the workers post (progress, completion) until WaitFor runs it on the thread.
    /// Disposing closes the window.
    /// </summary>
    public sealed class WindowDriver : SynchronizationContext, IDisposable
    {
        public readonly FenviVanForm Form;
        private readonly ConcurrentQueue<Action> posted = new ConcurrentQueue<Action>();

        public WindowDriver()
        {
            // Mono's own context would send every window's worker events to the thread of the
            // first window the process made.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            SetSynchronizationContext(this);
            Form = new FenviVanForm("FenviVan test");
            Form.Show();
            Application.DoEvents();
        }

        public override void Post(SendOrPostCallback d, object state)
        {
            posted.Enqueue(() => d(state));
        }

        public T Find<T>(string name) where T : Control
        {
            return (T)Form.Controls.Find(name, true).Single();
        }

        public void Click(string name)
        {
            Find<Button>(name).PerformClick();
        }

        /// <summary>
        /// Runs the window's events and what the workers posted until the condition holds, at
        /// most the given seconds.
        /// </summary>
        public void WaitFor(Func<bool> condition, int seconds = 60)
        {
            var until = DateTime.Now.AddSeconds(seconds);
            Action work;
            while (!condition() && DateTime.Now < until)
            {
                while (posted.TryDequeue(out work))
                    work();
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(condition(), "timed out; bar: " + Find<Control>("resultBar").Text);
        }

        public void Dispose()
        {
            Form.Close();
            Form.Dispose();
        }
    }
}
