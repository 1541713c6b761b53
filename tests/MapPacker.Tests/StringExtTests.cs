using NSStringExt;
using Xunit;

namespace MapPacker.Tests
{
    public class StringExtTests
    {
        [Fact]
        public void SplitsAtTheFirstAndTheLastOccurrence()
        {
            StringExt path = new StringExt(@"C:\Steam\steam.exe");

            Assert.Equal(@"C:\Steam", path.GetBeforeLast('\\'));
            Assert.Equal("steam.exe", path.GetAfterLast('\\'));
            Assert.Equal("C:", path.GetBeforeFirst('\\'));
            Assert.Equal(@"Steam\steam.exe", path.GetAfterFirst('\\'));
            Assert.Equal(2, path.GetPosFirst('\\'));
            Assert.Equal(8, path.GetPosLast('\\'));
        }

        [Fact]
        public void ACharacterThatIsNotInTheStringLeavesItWhole()
        {
            StringExt name = new StringExt("mod.module");

            Assert.Equal("mod.module", name.GetAfterLast('\\'));
            Assert.Equal("mod.module", name.GetAfterFirst('\\'));
            Assert.Equal("mod.module", name.GetBeforeLast('\\'));
            Assert.Equal("mod.module", name.GetBeforeFirst('\\'));
            Assert.Equal(10, name.GetPosFirst('\\'));
            Assert.Equal(10, name.GetPosLast('\\'));
        }
    }
}
