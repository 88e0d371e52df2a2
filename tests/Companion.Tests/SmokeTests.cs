using Dorvodor.Iqws;
using Xunit;

namespace Companion.Tests
{
    public class SmokeTests
    {
        [Fact]
        public void ShippedFlag()
        {
            Assert.True(DeviceStatus.IsShipped(1));
        }
    }
}
