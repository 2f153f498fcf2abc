using System.Linq;
using Xunit;

namespace BRITEREX.Bond.Tests
{
    public class SmokeTests
    {
        [Fact]
        public void BizControlAssemblyLoads()
        {
            var asm = typeof(BRITEREX.BizControl.Bond.EntrustSumMode).Assembly;
            Assert.Equal("BRITEREX.BizControl.Bond", asm.GetName().Name);
        }
    }
}
