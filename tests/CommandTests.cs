/*
 * Checks that a self-registering command component raises its Command event only for its own CmdID
 * when the static Execute is called, and that the handler can read that id back from the event's
 * settings as the ID value.
 */
using System;
using melveLia.MedullaClr;
using Xunit;

namespace ProdrenalinApplication.Tests
{
    public class CommandTests
    {
        [Fact]
        public void ExecuteReachesTheHandlersRegisteredUnderTheCommandId()
        {
            Guid cmdID = Guid.NewGuid();
            using (var command = new MedullaCommandComponentClr { CmdID = cmdID, AutoRegister = true })
            {
                Guid seen = Guid.Empty;
                command.Command += (sender, e) =>
                {
                    using (var settings = new ValueSetObject(e.CmdSettings))
                        seen = settings.GetGuid(Medulla.ValueKey_ID);
                };
                command.BeginInit();
                command.EndInit();

                // An id that nothing is registered under must leave seen empty, so the handler has
                // not run.
                MedullaCommandComponentClr.Execute(Guid.NewGuid());
                Assert.Equal(Guid.Empty, seen);

                MedullaCommandComponentClr.Execute(cmdID);
                Assert.Equal(cmdID, seen);
            }
        }
    }
}
