using Xunit;

namespace DordaVik.Tests
{
    public class SmokeTests
    {
        [Fact]
        public void Init_signs_in_and_loads_the_centre_component()
        {
            var ret = His.Call(His.Insu.Init, His.Request("Z2"));
            Assert.Equal(0, (int)ret["errorCode"]);
        }
    }
}
