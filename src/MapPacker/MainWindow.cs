/*
 * Locates the game folder next to the Steam install and lists every .module file below it. When
 * Create Archives is clicked, it reads the chosen module, writes two archive design files and two
 * batch scripts into Tools\bin, runs both scripts at once, waits for them to finish and deletes
 * the four generated files. The list shows bare file names, so the click handler searches dowdir
 * again to get the full path.
 */
using System;
using System.IO;
using System.Windows.Forms;
using NSStringExt;
using NSDawnOfWar2Mod;
using Microsoft.Win32;
using System.Diagnostics;

namespace MapPacker
{
    public partial class MainWindow : Form
    {
        private string[] maps;
        private string dowdir;
        private static string curdir = System.IO.Directory.GetCurrentDirectory();

        public MainWindow() // Legt was bei prog start gemacht werden soll
        {
            // Must come first: GetSteamExePath may show MSearchForSteam and GetMods fills
            // MModsBox, and both controls are created here.
            InitializeComponent();
            dowdir = GetSteamExePath();
            StringExt tmp = new StringExt(dowdir);

            // Drops the executable name, e.g. C:\S\Steam.exe becomes C:\S, the Steam folder, to
            // which the game's subpath is appended.
            dowdir = tmp.GetBeforeLast('\\');
            dowdir = dowdir + "\\steamapps\\common\\dawn of war 2";
            GetMods();
        }

        /// <summary>
        /// Uses the SteamExe value under the current user's Steam registry key. If the key or value
        /// is missing, the user must pick Steam.exe, and cancelling ends the whole process, so a
        /// caller always gets a path back.
        /// </summary>
        private string GetSteamExePath()
        {
            RegistryKey Steam_Reg_Key = Registry.CurrentUser.OpenSubKey(@"Software\Valve\Steam");
            object steamExeValue = Steam_Reg_Key == null ? null : Steam_Reg_Key.GetValue("SteamExe");
            string tmp = steamExeValue == null ? null : steamExeValue.ToString();

            if (tmp == null || Steam_Reg_Key == null)
            {
                MSearchForSteam.Title = "Select the Steam executable...";
                MSearchForSteam.Filter = "Steam.exe|Steam.exe";
                if (MSearchForSteam.ShowDialog() != DialogResult.OK)
                {
                    Environment.Exit(0);
                }

                tmp = MSearchForSteam.FileName;
            }
            // Lets the constructor's cut at the last backslash find the folder even when the value
            // uses forward slashes.
            tmp = tmp.Replace('/', '\\');
            
            return tmp;
        }

        /// <summary>
        /// Refills the list with the bare file name of each .module file anywhere below dowdir; the
        /// list box sorts them by name, not by search order.
        /// </summary>
        private void GetMods()
        {
            this.MModsBox.Items.Clear();
            string[] files = Directory.GetFiles(dowdir, "*.module", SearchOption.AllDirectories);
            foreach (string file in files)
            {
                StringExt tmp = new StringExt(file.Replace('/', '\\'));
                string name = tmp.GetAfterLast('\\');
                MModsBox.Items.Add(name);
            }
        }

        private void MCreateArchiveButton_Click(object sender, EventArgs e)
        {
            if (MModsBox.SelectedIndex < 0)
            {
                MessageBox.Show("No mod selected!", "Error!");
            }
            else
            {
                // If several folders hold a module of the selected name, the first file the search
                // returns is the one packed.
                string modpath = Directory.GetFiles(dowdir, MModsBox.Items[MModsBox.SelectedIndex].ToString(), SearchOption.AllDirectories)[0];
                DawnOfWar2Mod currentMod = new DawnOfWar2Mod(modpath);

                string ModFolder = currentMod.GetFolder();
                string ModFile = currentMod.GetName();

                // Both values are pasted into batch command lines, so any character the platform
                // reports as invalid in a path stops the run here; a missing entry is null and
                // passes.
                if (!IsValidBatchValue(ModFolder) || !IsValidBatchValue(ModFile))
                {
                    MessageBox.Show("The .module file contains an invalid ModFolder or Name entry.", "Error!");
                    return;
                }

                // Doubles percent signs so cmd keeps them literal instead of expanding variables;
                // the XML design files below use the unescaped values.
                string BatModFolder = EscapeForBatch(ModFolder);
                string BatModFile = EscapeForBatch(ModFile);

                // For a name with one dot, units.lua matches and units.rbf does not; the attrib
                // design below selects the rbf extension instead.
                string all_but_rbf_regexp = @".+\.(?!rbf)";

                string Data_Design_File =
                    "<Archive Name=\"data\" DefaultCompression=\"Buffer\" DefaultRoot=\"" +
                    dowdir + "\\" + ModFolder + "\" ArchiveFile=\"archives\\data.sga\">\n" +
                    "<IncludeRule RegExp=\"" + all_but_rbf_regexp + "\" MinSize=\"-1\" MaxSize=\"-1\" />\n" + // Alle Dateien außer .rbf
                    "<CompressionRule RegExp=\"" + all_but_rbf_regexp + "\" MinSize=\"-1\" MaxSize=\"-1\" CompressionType=\"Stream\" />\n" +
                    "<TOC Name=\"Data\" Alias=\"DATA\" RelativeRoot=\"Data\\\" />\n" +
                    "<Directory Name=\"Data\" />\n" +
                    "</Archive>";

                File.WriteAllText(dowdir + @"\Tools\bin\pack_data.sga_design", Data_Design_File);

                // pushd to %~dp0 makes Tools\bin the current folder, so ..\..\<ModFolder> resolves
                // to dowdir\<ModFolder>, and the log, named from the mod's Name entry plus
                // _data.log, is written relative to Tools\bin.
                string Data_Bat_Content =
                    "@echo off" + "\n" +
                    "pushd \"%~dp0" + "\n" +
                    "Archive.exe -c -r \"..\\..\\" + BatModFolder + "\" -a \"" + dowdir +
                    "\\" + BatModFolder + @"\archives\data.sga"" -cf pack_data.sga_design -log """ +
                    BatModFile + "_data.log\" -q";

                File.WriteAllText(dowdir + @"\Tools\bin\pack_data.bat", Data_Bat_Content);

                string Attrib_Design_File =
                    "<Archive Name=\"attrib\" DefaultCompression=\"Buffer\" DefaultRoot=\"" +
                    dowdir + "\\" + ModFolder + "\" ArchiveFile=\"archives\\attrib.sga\">\n" +
                    "<IncludeRule Extensions=\"rbf\" MinSize=\"-1\" MaxSize=\"-1\" />\n" + // Nur rbf Dateien
                    "<CompressionRule Extensions=\"rbf\" MinSize=\"-1\" MaxSize=\"-1\" CompressionType=\"Stream\" />\n" +
                    "<TOC Name=\"Attrib\" Alias=\"ATTRIB\" RelativeRoot=\"Data\\\" />\n" +
                    "<Directory Name=\"Data\" />\n" +
                    "</Archive>";

                File.WriteAllText(dowdir + @"\Tools\bin\pack_attrib.sga_design", Attrib_Design_File);

                string Attrib_Bat_Content =
                    "@echo off" + "\n" +
                    "pushd \"%~dp0" + "\n" +
                    "Archive.exe -c -r \"..\\..\\" + BatModFolder + "\" -a \"" + dowdir +
                    "\\" + BatModFolder + @"\archives\attrib.sga"" -cf pack_attrib.sga_design -log """ +
                    BatModFile + "_attrib.log\" -q";

                File.WriteAllText(dowdir + @"\Tools\bin\pack_attrib.bat", Attrib_Bat_Content);

                // Start has already launched the data script before Arguments changes, so one
                // ProcessStartInfo serves both and the two scripts run at the same time.
                ProcessStartInfo ScriptInfo = new ProcessStartInfo("cmd.exe", "/c pack_data.bat");
                ScriptInfo.WorkingDirectory = dowdir + @"\Tools\bin";
                Process Script = Process.Start(ScriptInfo);
                ScriptInfo.Arguments = "/c pack_attrib.bat";
                Process Script2 = Process.Start(ScriptInfo);

                // The generated files may only be deleted after both scripts, which read them,
                // have exited.
                while (!Script.HasExited || !Script2.HasExited)
                { }

                File.Delete(dowdir + @"\Tools\bin\pack_data.sga_design");
                File.Delete(dowdir + @"\Tools\bin\pack_data.bat");
                File.Delete(dowdir + @"\Tools\bin\pack_attrib.sga_design");
                File.Delete(dowdir + @"\Tools\bin\pack_attrib.bat");

                MessageBox.Show("Archives successfully created! You can find the archive in your mod's folder." + 
                    " The log-file of the creation can be found in Tools\\Bin.", "Success!");
            }
        }

        private static bool IsValidBatchValue(string value)
        {
            return value == null || value.IndexOfAny(Path.GetInvalidPathChars()) < 0;
        }

        private static string EscapeForBatch(string value)
        {
            return value == null ? null : value.Replace("%", "%%");
        }

        /// <summary>
        /// Opens the Help form modally; the handler returns once it is closed.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            Help thishelps = new Help();
            thishelps.ShowDialog();
        }
    }
}
