/*
 * Copies a previous install's user files into new per-type folders. The constructor fills the four
 * combo boxes: the old location comes from a registry lookup and the targets go under Documents.
 * It then calls LoadListOfFiles, which fills myFiles with paths relative to the old location.
 * Browsing for the old location reloads that list, while the other Browse buttons only change
 * their text. Start Copy sends each file to a folder chosen by its extension and copies it through
 * CopyFileIfNewer, then lists any failures in a message box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace csFileMover
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Destination for files whose extension has no case in StartCopy_Click, which here means
        /// .csd and .nam.
        /// </summary>
        string     Catchall        = Path.Combine(Environment.GetFolderPath
                                                  (Environment.SpecialFolder.Personal), 
                                                  "Cabinet Solutions", "Designer");
        /// <summary>
        /// Checked against lowercased extensions, so ".JOB" also qualifies.
        /// </summary>
        string[]   goodExtensionList = new [] { ".job", ".stn", ".ccb", ".csd", ".nam"};
        /// <summary>
        /// Holds paths relative to OldCS_loc.Text, such as "MyJobs\a.job". It is rebuilt by
        /// LoadListOfFiles and read by StartCopy_Click.
        /// </summary>
        List<string> myFiles = new List<string>();

        public Form1()
        {
            InitializeComponent();
            OldCS_loc.Text = CabinetSolutionsInstallDir;
            JobLoc.Text    = Path.Combine(Environment.GetFolderPath(
                                          Environment.SpecialFolder.Personal), "Cabinet Solutions", "Designer", "Jobs");
            StanLoc.Text   = Path.Combine(Environment.GetFolderPath(
                                          Environment.SpecialFolder.Personal), "Cabinet Solutions", "Designer", "Standards");
            CCBLoc.Text    = Path.Combine(Environment.GetFolderPath(
                                          Environment.SpecialFolder.Personal), "Cabinet Solutions", "Designer", "Custom Cabinets");
            // Must come after OldCS_loc.Text is set, since the list is read from that folder.
            LoadListOfFiles();
        }
        public static bool Is64BitProcess => (IntPtr.Size == 8);

        private string CabinetSolutionsInstallDir
        {
            get
            {
                // A 64-bit process reads the Wow6432Node view, where 32-bit programs keep their
                // uninstall entries.
                var root = Is64BitProcess
                    ? @"SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion\Uninstall"
                    : @"Software\Microsoft\Windows\CurrentVersion\Uninstall";
                using (var hkLm = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(root))
                {
                    // The first subkey whose DisplayName contains the product text wins, and its
                    // InstallLocation is returned as is.
                    foreach (var subkeyName in hkLm.GetSubKeyNames())
                    {
                        using (var key = hkLm.OpenSubKey(subkeyName))
                        {
                            var displayName = (string)key.GetValue("DisplayName");
                            if (displayName != null && displayName.Contains("Cabinet Solutions 6.8"))
                                return (string)key.GetValue("InstallLocation");
                        }
                    }
                }
                // default
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86), "Cabinet Solutions");
            }

        }

        private void LoadListOfFiles()
        {
            myFiles.Clear();
            // With no such folder myFiles stays empty, so Start Copy copies nothing and shows the
            // all-copied message.
            if (!System.IO.Directory.Exists(OldCS_loc.Text))
                return;
            // Enumeration is not recursive; only the top level and the three named subfolders are
            // read.
            List<String> lstFiles = Directory.EnumerateFiles(OldCS_loc.Text).ToList();
            if (System.IO.Directory.Exists(System.IO.Path.Combine(OldCS_loc.Text,"MyCabs")))
            {
                lstFiles.AddRange(Directory.EnumerateFiles(Path.Combine(OldCS_loc.Text, "MyCabs")));
            }

            if (System.IO.Directory.Exists(System.IO.Path.Combine(OldCS_loc.Text, "MyJobs")))
            {
                lstFiles.AddRange(Directory.EnumerateFiles(Path.Combine(OldCS_loc.Text, "MyJobs")));
            }

            if (System.IO.Directory.Exists(System.IO.Path.Combine(OldCS_loc.Text, "MyStandards")))
            {
                lstFiles.AddRange(Directory.EnumerateFiles(Path.Combine(OldCS_loc.Text, "MyStandards")));
            }

            foreach (string s in lstFiles)
            {
                // The prefix is normalised to end in exactly one separator, so "C:\CS" and
                // "C:\CS\" both turn "C:\CS\MyJobs\a.job" into "MyJobs\a.job".
                if (goodExtensionList.Contains(Path.GetExtension(s).ToLower()))
                    myFiles.Add(s.Replace(OldCS_loc.Text.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar.ToString(), ""));
            }

        }

        private void OldCS_Loc_Browse_Click(object sender, EventArgs e)
        {
            var fbd = new FolderBrowserDialog
            {
                SelectedPath = OldCS_loc.Text,
                Description = "Select the Cabinet Solutions Folder"
            };
            if (fbd.ShowDialog() == DialogResult.OK)
            {
                OldCS_loc.Text = fbd.SelectedPath;
                // The file list depends on the old location, so it must be rebuilt whenever that
                // changes.
                LoadListOfFiles();
            }
        }

        private void JobLoc_Browse_Click(object sender, EventArgs e)
        {
            var fbd = new FolderBrowserDialog
            {
                SelectedPath = JobLoc.Text,
                Description = "Select where Jobs will be stored"
            };
            if (fbd.ShowDialog() == DialogResult.OK)
            {
                // Target folders are only read when the copy runs, so nothing else needs updating
                // here.
                JobLoc.Text = fbd.SelectedPath;
            }
        }

        private void StanLoc_Browse_Click(object sender, EventArgs e)
        {
            var fbd = new FolderBrowserDialog
            {
                SelectedPath = StanLoc.Text,
                Description = "Select where Standards will be stored"
            };
            if (fbd.ShowDialog() == DialogResult.OK)
            {
                StanLoc.Text = fbd.SelectedPath;
            }
        }

        private void CCBLoc_Browse_Click(object sender, EventArgs e)
        {
            var fbd = new FolderBrowserDialog
            {
                SelectedPath = CCBLoc.Text,
                Description = "Select where Custom Cabinets will be stored"
            };
            if (fbd.ShowDialog() == DialogResult.OK)
            {
                CCBLoc.Text = fbd.SelectedPath;
            }
        }

        private void StartCopy_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            var failed = new List<string>();

            foreach (String filename in myFiles)
            {
                var extn = Path.GetExtension(filename).ToLower();
                // Starts at Catchall so extensions without a case below still get a target.
                var dirname = Catchall;
                switch (extn)
                {
                    case ".job":
                        dirname = JobLoc.Text;
                        break;
                    case ".stn":
                        // The whole relative path is compared, so only these two files lying
                        // directly in the old folder are skipped; a copy under "MyStandards" still
                        // goes to StanLoc.
                        if (filename.ToLower() == "ff_fac.stn" || filename.ToLower() == "euro_fac.stn")
                            continue;
                        dirname = StanLoc.Text;
                        break;
                    case ".ccb":
                        dirname = CCBLoc.Text;
                        break;
                    default:
                        break;
                }

                // The relative name is joined back onto the current old location to find the
                // source.
                if (!CopyFileIfNewer(filename, OldCS_loc.Text, dirname))
                    failed.Add(filename);
            }

            Cursor = Cursors.Default;
            // Every file that returned false is listed, one per line.
            MessageBox.Show(failed.Count == 0 ? "All files have been copied"
                : "These files could not be copied:" + Environment.NewLine + string.Join(Environment.NewLine, failed));
        }

        /// <summary>
        /// Returns false when the file could not be copied; a newer target kept counts as done.
        /// </summary>
        private bool CopyFileIfNewer(string filename, string oldPath, string targetPath)
        {
            // The target folder is created only when needed. A failure there marks just this file
            // as failed, and the loop goes on with the next one.
            if (!Directory.Exists(targetPath))
            {
                try
                {
                    Directory.CreateDirectory(targetPath);
                }
                catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException
                                           || ex is ArgumentException || ex is NotSupportedException)
                {
                    return false;
                }
            }

            var sourceFileName = Path.Combine(oldPath, filename);
            // The subfolder part is dropped, so "MyCabs\x.ccb" lands as targetPath\x.ccb. Two
            // sources with the same name meet in one target, and the later one replaces the
            // earlier unless it is older.
            var targetFileName = Path.Combine(targetPath, Path.GetFileName(filename));

            if (File.Exists(targetFileName))
            {
                try
                {
                    var sourceTime =  File.GetLastWriteTime(sourceFileName);
                    var targetTime =  File.GetLastWriteTime(targetFileName);
                    // Only a strictly older source is skipped; equal timestamps fall through and
                    // overwrite the target.
                    if (sourceTime < targetTime)
                        return true;
                }
                catch (UnauthorizedAccessException)
                {
                    return false;
                }

                try
                {
                    // Overwrite is needed because the target is known to exist.
                    File.Copy(sourceFileName, targetFileName, true);
                    return true;
                }
                catch (FileNotFoundException)
                {
                    return false;
                }
                catch (UnauthorizedAccessException)
                {
                    return false;
                }
                catch (IOException)
                {
                    return false;
                }
            }

            try
            {
                // No overwrite flag is passed, since the target did not exist when checked; if it
                // appears in between, the IOException path reports failure.
                File.Copy(sourceFileName, targetFileName);
            }
            catch (FileNotFoundException)
            {
                return false;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
            catch (IOException)
            {
                return false;
            }
            return true;
        }
    }
}
