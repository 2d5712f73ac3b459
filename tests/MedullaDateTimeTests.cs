/*
 * Checks GmtOffsetText: with flag 1, an offset of −330 minutes reads −05:30, and with flag 0 the
 * text is empty.
 */
using melveLia.MedullaClr;
using Xunit;

namespace ProdrenalinApplication.Tests
{
    public class MedullaDateTimeTests
    {
        [Fact]
        public void GmtOffsetTextShowsSignedHoursAndMinutesOnlyWhenFlagged()
        {
            // -330 minutes in ticks
            var d = new MedullaDateTime(0, 1, -330L * 600000000);
            Assert.Equal("-05:30", d.GmtOffsetText());
            Assert.Equal("", new MedullaDateTime(0, 0, 600000000).GmtOffsetText());
        }
    }
}
