using System.IO;
using NSDawnOfWar2Mod;
using Xunit;

namespace MapPacker.Tests
{
    public class DawnOfWar2ModTests
    {
        private static DawnOfWar2Mod Load(params string[] lines)
        {
            string file = Path.GetTempFileName();
            File.WriteAllLines(file, lines);
            try { return new DawnOfWar2Mod(file); }
            finally { File.Delete(file); }
        }

        [Fact]
        public void ReadsTheFieldsOfAModuleFile()
        {
            DawnOfWar2Mod mod = Load("[global]", "Name = My Mod", "ModFolder = MyMod", "ModVersion = 1.2",
                "Description = short", "GameVersion = 2.6", "Author = someone");

            Assert.Equal("My Mod", mod.GetName());
            Assert.Equal("MyMod", mod.GetFolder());
            Assert.Equal("1.2", mod.GetVersion());
            Assert.Equal("short", mod.GetDescription());
            Assert.Equal("2.6", mod.GetGameVersion());
            Assert.Equal("someone", mod.GetAuthor());
        }

        [Fact]
        public void ReadsKeysInAnyLetterCase()
        {
            DawnOfWar2Mod mod = Load("NAME = loud", "modfolder = quiet");

            Assert.Equal("loud", mod.GetName());
            Assert.Equal("quiet", mod.GetFolder());
        }

        [Fact]
        public void ReadsTheArchiveLinesInOrder()
        {
            DawnOfWar2Mod mod = Load("archive.01 = MyMod\\archives\\data.sga", "Name = x", "Archive.02 = MyMod\\archives\\attrib.sga");

            Assert.Equal("MyMod\\archives\\data.sga", mod.GetArchive(0));
            Assert.Equal("MyMod\\archives\\attrib.sga", mod.GetArchive(1));
            Assert.Equal("empty", mod.GetArchive(2));
        }

        [Fact]
        public void ReadsNeedsDevOnlyWhenTrue()
        {
            Assert.True(Load("needs_dev = true").GetNeedsDev());
            Assert.False(Load("needs_dev = false").GetNeedsDev());
        }
    }
}
