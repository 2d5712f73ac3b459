/*
 * Shows the main window alongside a WinForms timer that closes every other visible form every 100
 * ms. It then reads the window's private GpuCheched flag by reflection and checks that no thread
 * exception was raised, that the flag is set, and that exactly one distinct message form appeared.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ProdrenalinApplication.Tests
{
    public class StartTests
    {
        /// <summary>
        /// Load ends with the GPU check, which marks the window as checked; its message (the
        /// stand-in engine finds no GPU) is closed as soon as it shows, and no other message shows.
        /// </summary>
        [Fact]
        public void MainWindowLoadRunsToItsEnd()
        {
            Exception thrown = null;
            // Exceptions the message loop routes to Application.ThreadException are stored here so
            // they can be asserted after the window is disposed.
            ThreadExceptionEventHandler onThreadException = (sender, e) => thrown = e.Exception;
            // A set, so a message seen on several ticks before it closes counts once.
            var messages = new System.Collections.Generic.HashSet<Form>();
            bool gpuChecked = false;
            var closer = new System.Windows.Forms.Timer { Interval = 100 };
            Application.ThreadException += onThreadException;
            try
            {
                using (var form = new FormProdrenalin())
                {
                    closer.Tick += (sender, e) =>
                    {
                        Form message = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form && f.Visible);
                        if (message != null)
                        {
                            messages.Add(message);
                            message.Close();
                        }
                    };
                    // Started before Show so its ticks can reach a message that appears while load
                    // is still running.
                    closer.Start();
                    form.Show();
                    Application.DoEvents();
                    gpuChecked = (bool)typeof(FormProdrenalin).GetField("GpuCheched", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form);
                }
            }
            finally
            {
                closer.Dispose();
                // The event is static, so the handler must come off or it would keep capturing
                // into this test's closure during later tests.
                Application.ThreadException -= onThreadException;
            }
            Assert.Null(thrown);
            Assert.True(gpuChecked);
            Assert.Single(messages);
        }
    }
}
