using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace MapPacker.Tests
{
    // Runs MainWindow against a temporary copy of stubs/Steam that Steam's registry entry points at.
    public class MainWindowTests : IDisposable
    {
        private readonly string steam = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly string dowdir;
        private readonly List<Form> shown = new List<Form>();

        public MainWindowTests()
        {
            string stubs = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(stubs, "stubs"))) stubs = Path.GetDirectoryName(stubs);
            Directory.CreateDirectory(steam);
            Process.Start("cp", "-R \"" + Path.Combine(stubs, "stubs", "Steam") + "/.\" \"" + steam + "\"").WaitForExit();
            dowdir = Path.Combine(steam, "steamapps", "common", "dawn of war 2");
            Registry.CurrentUser.CreateSubKey(@"Software\Valve\Steam").SetValue("SteamExe", steam + "/Steam.exe");
        }

        public void Dispose()
        {
            Registry.CurrentUser.OpenSubKey(@"Software\Valve\Steam", true).DeleteValue("SteamExe");
            Directory.Delete(steam, true);
        }

        // Clicks the button and closes each dialog it opens, keeping them in shown.
        private void Click(MainWindow window, string button)
        {
            Timer closer = new Timer { Interval = 100 };
            closer.Tick += (sender, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => !(f is MainWindow)).ToList())
                {
                    shown.Add(form);
                    form.Close();
                }
            };
            closer.Start();
            try { ((Button)window.Controls[button]).PerformClick(); }
            finally { closer.Stop(); }
        }

        private MainWindow Select(string module)
        {
            MainWindow window = new MainWindow();
            window.Show();
            ListBox mods = (ListBox)window.Controls["MModsBox"];
            mods.SelectedItem = module;
            Assert.Equal(module, mods.SelectedItem);
            return window;
        }

        private static string[] Packed(string archive)
        {
            ProcessStartInfo tar = new ProcessStartInfo("tar", "-tf \"" + archive + "\"") { UseShellExecute = false, RedirectStandardOutput = true };
            return Process.Start(tar).StandardOutput.ReadToEnd().Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).OrderBy(p => p).ToArray();
        }

        [Fact]
        public void ListsTheModulesOfTheGameFolderByName()
        {
            using (MainWindow window = new MainWindow())
            {
                ListBox mods = (ListBox)window.Controls["MModsBox"];
                Assert.Equal(new[] { "sample_mod.module", "second_mod.module" }, mods.Items.Cast<string>());
            }
        }

        [Fact]
        public void HelpOpensTheHelpDialog()
        {
            using (MainWindow window = Select(null))
            {
                Click(window, "button1");
                Assert.IsType<Help>(Assert.Single(shown));
            }
        }

        [Fact]
        public void CreateArchivesPacksDataAndAttribFiles()
        {
            using (MainWindow window = Select("sample_mod.module"))
            {
                Click(window, "MCreateArchiveButton");
                Assert.Equal("Success!", Assert.Single(shown).Text);
            }
            string archives = Path.Combine(dowdir, "SampleMod", "archives");
            Assert.Equal(new[] { "Data/art/ui/icon.dds", "Data/readme.txt" }, Packed(Path.Combine(archives, "data.sga")));
            Assert.Equal(new[] { "Data/attrib/speed.rbf", "Data/attrib/units/marine.rbf" }, Packed(Path.Combine(archives, "attrib.sga")));
            Assert.Empty(Directory.GetFiles(Path.Combine(dowdir, "Tools", "bin"), "pack_*"));
        }

        [Fact]
        public void CreateArchivesFindsAModuleInASubfolder()
        {
            Directory.CreateDirectory(Path.Combine(dowdir, "mods"));
            File.Move(Path.Combine(dowdir, "second_mod.module"), Path.Combine(dowdir, "mods", "second_mod.module"));
            using (MainWindow window = Select("second_mod.module"))
            {
                Click(window, "MCreateArchiveButton");
                Assert.Equal("Success!", Assert.Single(shown).Text);
            }
            Assert.Equal(new[] { "Data/attrib/weapon.rbf" }, Packed(Path.Combine(dowdir, "SecondMod", "archives", "attrib.sga")));
        }

        [Fact]
        public void CreateArchivesWithNoModSelectedShowsAnError()
        {
            using (MainWindow window = Select(null))
            {
                Click(window, "MCreateArchiveButton");
                Assert.Equal("Error!", Assert.Single(shown).Text);
            }
        }

        [Fact]
        public void CreateArchivesRefusesAModFolderInvalidInPaths()
        {
            File.WriteAllText(Path.Combine(dowdir, "bad_mod.module"), "Name = bad\nModFolder = Bad\0Mod\n");
            using (MainWindow window = Select("bad_mod.module"))
            {
                Click(window, "MCreateArchiveButton");
                Assert.Equal("Error!", Assert.Single(shown).Text);
            }
            Assert.Equal(new[] { "Archive.exe" }, Directory.GetFiles(Path.Combine(dowdir, "Tools", "bin")).Select(Path.GetFileName));
        }
    }
}
