/*
 * Reads a .module text file line by line and keeps the values of known keys in private fields,
 * which the getters hand out, several with fallback text when a key was absent. A line counts when
 * it starts with one of the key prefixes, compared ignoring case under the current culture. Its
 * value is the text after the first '=' with everything up to and including its first space
 * removed. When a key appears twice, the later line wins, except for lines starting with archive.,
 * which each fill the next slot of archives in file order.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using NSStringExt;
using System.Globalization;

namespace NSDawnOfWar2Mod
{
    class DawnOfWar2Mod
    {
        private string name;
        private string description;
        private string version;
        private string folder;
        private string attrib_folder;
        private string data_folder;
        private string website;
        private string contact;
        private string author;
        private string image;
        private string ucsname;
        private string description_long;
        private string gameversion;
        private bool needs_dev;
        private string path;
        private string filename;
        /// <summary>
        /// Slots never filled by an archive line stay null.
        /// </summary>
        private string[] archives = new string[255]; // MAXIMUM 255 ARCHIVES!!

        public DawnOfWar2Mod(string path_to_modulefile)
        {
            LoadModuleFile(path_to_modulefile);
        }

        /// <summary>
        /// Sets path and filename before reading, then scans every line once; lines matching no
        /// prefix are ignored. Fields of keys the file lacks are not reset by this call.
        /// </summary>
        public void LoadModuleFile(string path_to_modulefile) // khan_mod.module
        {
            StreamReader sr = File.OpenText(path_to_modulefile);
            path = path_to_modulefile;
            StringExt tmp = new StringExt(path_to_modulefile);
            filename = tmp.GetAfterLast('\\');

            int tmp_arch_ctr = 0;

            while (!sr.EndOfStream)
            {
                string line = sr.ReadLine();

                // Tested before the named keys, so any line starting with archive. goes to the
                // next free slot whatever follows the prefix.
                if (line.StartsWith("archive.", true, CultureInfo.CurrentCulture))
                {
                    tmp.SetString(line);
                    // The two cuts strip the key and then the single space after '=': for Name =
                    // My Mod the first gives " My Mod" and the second "My Mod". If the value has
                    // no space, the second cut leaves it whole.
                    tmp.SetString(tmp.GetAfterFirst('='));
                    archives[tmp_arch_ctr] = tmp.GetAfterFirst(' ');
                    tmp_arch_ctr++;
                }
                else if (line.StartsWith("ModFolder = ", true, CultureInfo.CurrentCulture))
                {
                    tmp.SetString(line);
                    tmp.SetString(tmp.GetAfterFirst('='));
                    folder = tmp.GetAfterFirst(' ');
                }
                else if (line.StartsWith("ModVersion = ", true, CultureInfo.CurrentCulture))
                {
                    tmp.SetString(line);
                    tmp.SetString(tmp.GetAfterFirst('='));
                    version = tmp.GetAfterFirst(' ');
                }
                else if (line.StartsWith("Description = ", true, CultureInfo.CurrentCulture))
                {
                    tmp.SetString(line);
                    tmp.SetString(tmp.GetAfterFirst('='));
                    description = tmp.GetAfterFirst(' ');
                }
                else if (line.StartsWith("Name = ", true, CultureInfo.CurrentCulture))
                {
                    tmp.SetString(line);
                    tmp.SetString(tmp.GetAfterFirst('='));
                    name = tmp.GetAfterFirst(' ');
                }
                else if (line.StartsWith("needs_dev = ", true, CultureInfo.CurrentCulture))
                {
                    tmp.SetString(line);
                    tmp.SetString(tmp.GetAfterFirst('='));
                    // The flag is set only when the value contains true in any case, e.g.
                    // needs_dev = True sets it; any other value leaves the field as it was, false
                    // for a fresh object.
                    if (tmp.GetString().ToLower().Contains("true"))
                    {
                        needs_dev = Boolean.Parse(tmp.GetAfterFirst(' '));
                    }
                }
                else if (line.StartsWith("GameVersion = ", true, CultureInfo.CurrentCulture))
                {
                    tmp.SetString(line);
                    tmp.SetString(tmp.GetAfterFirst('='));
                    gameversion = tmp.GetAfterFirst(' ');
                }
                else if (line.StartsWith("Long_Description = ", true, CultureInfo.CurrentCulture))
                {
                    tmp.SetString(line);
                    tmp.SetString(tmp.GetAfterFirst('='));
                    description_long = tmp.GetAfterFirst(' ');
                }
                else if (line.StartsWith("UCSname = ", true, CultureInfo.CurrentCulture))
                {
                    tmp.SetString(line);
                    tmp.SetString(tmp.GetAfterFirst('='));
                    ucsname = tmp.GetAfterFirst(' ');
                }
                else if (line.StartsWith("Image = ", true, CultureInfo.CurrentCulture))
                {
                    tmp.SetString(line);
                    tmp.SetString(tmp.GetAfterFirst('='));
                    image = tmp.GetAfterFirst(' ');
                }
                else if (line.StartsWith("Website = ", true, CultureInfo.CurrentCulture))
                {
                    tmp.SetString(line);
                    tmp.SetString(tmp.GetAfterFirst('='));
                    website = tmp.GetAfterFirst(' ');
                }
                else if (line.StartsWith("Contact = ", true, CultureInfo.CurrentCulture))
                {
                    tmp.SetString(line);
                    tmp.SetString(tmp.GetAfterFirst('='));
                    contact = tmp.GetAfterFirst(' ');
                }
                else if (line.StartsWith("Author = ", true, CultureInfo.CurrentCulture))
                {
                    tmp.SetString(line);
                    tmp.SetString(tmp.GetAfterFirst('='));
                    author = tmp.GetAfterFirst(' ');
                }
            }

            sr.Close();
        }

        public string GetName() { return name; }
        public string GetDescription() { return description; }
        public string GetVersion() { return version; }
        public string GetFolder() { return folder; }
        /// <summary>
        /// Returns the placeholder "empty" for an unfilled slot; i must lie between 0 and 254.
        /// </summary>
        public string GetArchive(int i) { if (archives[i] == null) { return "empty"; } return archives[i]; }
        /// <summary>
        /// These getters substitute fixed text when the key was absent, while GetName, GetFolder,
        /// GetDescription and GetVersion return null instead, which the packer's validation lets
        /// through.
        /// </summary>
        public string GetWebsite() { if (website == null) { return "http://www.relicnews.com"; } return website; }
        public string GetContact() { if (contact == null) { return "No Contact information"; } return contact; }
        public string GetAuthor() { if (author == null) { return "No Author information"; } return author; }
        /// <summary>
        /// Both cases resolve against the process's current directory at call time, not the module
        /// file's folder, e.g. Image = pics\x.png gives &lt;current dir&gt;\pics\x.png.
        /// </summary>
        public string GetImagePath() { if (image == null) { return Directory.GetCurrentDirectory() + "\\" + "Mod Loader\\cml_default.png"; } return Directory.GetCurrentDirectory() + "\\" + image; }
        public string GetUCSName() { if (ucsname == null) { return "No UCS-file specified"; } return ucsname; }
        public string GetDescriptionLong() { if (description_long == null) { return "No additional description"; } return description_long; }
        public string GetGameVersion() { if (gameversion == null) { return "No gameversion specified"; } return gameversion; }
        public bool GetNeedsDev() { return needs_dev; }
        public string GetPath() { return path; }
        public string GetFileName() { return filename; }
        /// <summary>
        /// Returns the internal array itself, all 255 slots with nulls for unused ones, so changes
        /// the caller makes show up in this object.
        /// </summary>
        public string[] GetAllArchives() { return archives; }

    }
}
