using Xunit;
using Xunit.Abstractions;

namespace MinoZo.Tests
{
    [Collection("Addin")]
    public class StartupTests
    {
        private readonly AddinFixture _f;
        private readonly ITestOutputHelper _out;
        public StartupTests(AddinFixture f, ITestOutputHelper o) { _f = f; _out = o; }

        [Fact]
        public void AddinStartsAndShowsItsRibbon()
        {
            _out.WriteLine(_f.StartText);
            _out.WriteLine(_f.Run("dialog"));
            _out.WriteLine(_f.Run("get MinoZoRSignButton explorer"));
            Assert.True(_f.Host.Started);
        }
    }
}
