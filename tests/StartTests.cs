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
        /// Load ends with the GPU check, whose message (the stand-in engine finds no GPU) is the sign
        /// that Load got there; the message is closed as soon as it shows.
        /// </summary>
        [Fact]
        public void MainWindowLoadRunsToItsEnd()
        {
            Exception thrown = null;
            ThreadExceptionEventHandler onThreadException = (sender, e) => thrown = e.Exception;
            bool messageShown = false;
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
                            messageShown = true;
                            message.Close();
                        }
                    };
                    closer.Start();
                    form.Show();
                    Application.DoEvents();
                }
            }
            finally
            {
                closer.Dispose();
                Application.ThreadException -= onThreadException;
            }
            Assert.Null(thrown);
            Assert.True(messageShown);
        }
    }
}
