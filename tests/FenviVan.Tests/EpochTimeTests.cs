using Xunit;

namespace FenviVan.Tests
{
    public class EpochTimeTests
    {
        [Fact]
        public void ResourcesLoad()
        {
            Assert.Equal("Done.", FenviVan.Properties.Resources.IrWorker_DoWork_Done_);
            Assert.NotNull(FenviVan.Properties.Resources.Dock);
            Assert.Equal("en-us", FenviVan.Properties.Settings.Default.Language);
        }
    }
}
