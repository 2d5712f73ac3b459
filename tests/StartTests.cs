using Xunit;

namespace ProdrenalinApplication.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowIsCreatedAndDisposed()
        {
            var form = new FormProdrenalin();
            Assert.NotEmpty(form.Controls);
            form.Dispose();
            Assert.True(form.IsDisposed);
        }
    }
}
