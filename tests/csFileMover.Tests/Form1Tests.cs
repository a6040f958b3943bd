/*
 * Tests that drive Form1 through its controls, each with a freshly shown form and a unique
 * temporary folder that is deleted afterwards. Buttons that open a modal dialog are pressed
 * through ClickAndAccept, whose timer finds and accepts the dialog so the blocking click can
 * return. Private state (the form's myFiles list and the message box text) is read by reflection.
 * Parallel runs are disabled because tests share Application.OpenForms and the Designer folder
 * under HOME.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace csFileMover.Tests
{
    /// <summary>
    /// Drives Form1 as Program.Main builds it. Needs a display, HOME pointing at a temporary
    /// folder and MONO_REGISTRY_PATH pointing at stubs/registry (see README.md).
    /// </summary>
    public class Form1Tests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new class instance per test, so each test gets its own form.
        /// </summary>
        readonly Form1 form = new Form1();
        /// <summary>
        /// The Guid keeps each test's folder apart from every other run.
        /// </summary>
        readonly string temp = Path.Combine(Path.GetTempPath(), "csFileMover-" + Guid.NewGuid());
        /// <summary>
        /// Files with extensions .nam and .csd are expected to land directly in this folder rather
        /// than under temp.
        /// </summary>
        readonly string designer = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "Cabinet Solutions", "Designer");

        public Form1Tests()
        {
            Directory.CreateDirectory(temp);
            // Showing the form puts it in Application.OpenForms, which ClickAndAccept relies on to
            // tell the dialog apart from it.
            form.Show();
        }

        public void Dispose()
        {
            form.Dispose();
            // Recursive delete removes every file and folder the test made under temp.
            Directory.Delete(temp, true);
        }

        string Box(string name) => form.Controls[name].Text;

        /// <summary>
        /// Presses the button and accepts the modal dialog that it opens, after running
        /// whileOpen on it; returns whether a dialog was accepted.
        /// </summary>
        bool ClickAndAccept(string button, Action<Form> whileOpen = null)
        {
            var accepted = false;
            using (var timer = new Timer { Interval = 100 })
            {
                // A Windows Forms timer ticks on the UI thread, so it still fires while the modal
                // dialog's message loop is running.
                timer.Tick += (s, e) =>
                {
                    // Any open form other than the main one is taken to be the dialog; with none
                    // yet, the tick returns and polling goes on every 100 ms.
                    var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form);
                    if (dialog == null)
                        return;
                    // Stopping before the accept keeps a later tick from handling the next dialog
                    // too.
                    timer.Stop();
                    whileOpen?.Invoke(dialog);
                    // Set before the click, because accepting closes the dialog and lets the outer
                    // PerformClick return.
                    accepted = true;
                    ((Button)dialog.AcceptButton).PerformClick();
                };
                // Started before the click, since PerformClick blocks until the modal dialog
                // closes.
                timer.Start();
                ((Button)form.Controls[button]).PerformClick();
            }
            // False when the button opened no dialog, so its click returned without any tick
            // finding one.
            return accepted;
        }

        List<string> ListedFiles() =>
            (List<string>)typeof(Form1).GetField("myFiles", BindingFlags.NonPublic | BindingFlags.Instance)
                                       .GetValue(form);

        string MakeFile(params string[] parts)
        {
            // Each file holds its own full path, so a copy shows which source it came from.
            var path = Path.Combine(temp, Path.Combine(parts));
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, path);
            return path;
        }

        void BrowsePreviousLocation(string folder)
        {
            form.Controls["OldCS_loc"].Text = folder;
            Assert.True(ClickAndAccept("OldCS_Loc_Browse"));
        }

        /// <summary>
        /// Points the three destination boxes into the temporary folder, reads the list from
        /// old there, runs beforeCopy and presses Start Copy; returns the message shown at the
        /// end (read from the field where Mono's message box keeps it).
        /// </summary>
        string CopyFrom(string old, Action beforeCopy = null)
        {
            // Destinations point into temp so copies do not reach the real folders under HOME.
            form.Controls["JobLoc"].Text  = Path.Combine(temp, "Jobs");
            form.Controls["StanLoc"].Text = Path.Combine(temp, "Standards");
            form.Controls["CCBLoc"].Text  = Path.Combine(temp, "Custom Cabinets");
            BrowsePreviousLocation(Path.Combine(temp, old));
            beforeCopy?.Invoke();
            string message = null;
            // msgbox_text is read while the message box is still open, before the accept closes
            // it.
            Assert.True(ClickAndAccept("StartCopy", dialog => message = (string)dialog.GetType()
                .GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)));
            return message;
        }

        /// <summary>
        /// Ordinal order puts capitals first, for example "Kitchen.JOB" (K is 75) before "top.job"
        /// (t is 116).
        /// </summary>
        static string[] FileNames(string folder) =>
            Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(f => f, StringComparer.Ordinal).ToArray();

        [Fact]
        public void Start_ShowsRegistryInstallLocationAndFoldersUnderHome()
        {
            // This value comes from the stub registry, not from the file system.
            Assert.Equal("stubs/previous-install", Box("OldCS_loc"));
            Assert.Equal(Path.Combine(designer, "Jobs"), Box("JobLoc"));
            Assert.Equal(Path.Combine(designer, "Standards"), Box("StanLoc"));
            Assert.Equal(Path.Combine(designer, "Custom Cabinets"), Box("CCBLoc"));
        }

        [Fact]
        public void BrowsePreviousLocation_ReadsListedFilesAgain_AndNoneFromMissingFolder()
        {
            var old = Path.Combine(temp, "old");
            MakeFile("old", "a.JOB");
            MakeFile("old", "notes.txt");
            MakeFile("old", "MyCabs", "b.ccb");
            MakeFile("old", "Other", "c.job");

            BrowsePreviousLocation(old);
            Assert.Equal(old, Box("OldCS_loc"));
            // notes.txt and Other/c.job are left out; ordinal order puts "MyCabs/b.ccb" before
            // "a.JOB" because M (77) sorts before a (97).
            Assert.Equal(new[] { "MyCabs/b.ccb", "a.JOB" }, ListedFiles().OrderBy(f => f, StringComparer.Ordinal));

            // A trailing separator must give the same relative names.
            BrowsePreviousLocation(old + Path.DirectorySeparatorChar);
            Assert.Equal(new[] { "MyCabs/b.ccb", "a.JOB" }, ListedFiles().OrderBy(f => f, StringComparer.Ordinal));

            // A missing folder empties the list instead of raising an error.
            BrowsePreviousLocation(Path.Combine(temp, "missing"));
            Assert.Empty(ListedFiles());
        }

        [Fact]
        public void BrowseDestination_PutsAcceptedFolderInItsBox()
        {
            form.Controls["CCBLoc"].Text = temp;
            // The box is changed while the dialog is open, so the assert proves that accepting
            // writes the dialog's folder over it.
            Assert.True(ClickAndAccept("CCBLoc_Browse", _ => form.Controls["CCBLoc"].Text = "changed"));
            Assert.Equal(temp, Box("CCBLoc"));
        }

        [Fact]
        public void StartCopy_SendsEachListedFileToTheFolderForItsExtension()
        {
            // txt files go nowhere, and ff_fac.stn stays out of Standards even though Shop.stn is
            // copied.
            foreach (var name in new[] { "top.job", "Shop.stn", "ff_fac.stn", "x.csd", "names.nam", "readme.txt" })
                MakeFile("old", name);
            var kitchen = MakeFile("old", "MyJobs", "Kitchen.JOB");
            MakeFile("old", "MyStandards", "Mine.stn");
            MakeFile("old", "MyCabs", "Corner.ccb");

            Assert.Equal("All files have been copied", CopyFrom("old"));

            var jobs = Path.Combine(temp, "Jobs");
            Assert.Equal(new[] { "Kitchen.JOB", "top.job" }, FileNames(jobs));
            // The content proves the file came from MyJobs, and the upper-case JOB extension still
            // routes it to Jobs.
            Assert.Equal(kitchen, File.ReadAllText(Path.Combine(jobs, "Kitchen.JOB")));
            Assert.Equal(new[] { "Mine.stn", "Shop.stn" }, FileNames(Path.Combine(temp, "Standards")));
            Assert.Equal(new[] { "Corner.ccb" }, FileNames(Path.Combine(temp, "Custom Cabinets")));
            Assert.Equal(new[] { "names.nam", "x.csd" }, FileNames(designer));
        }

        [Fact]
        public void StartCopy_KeepsNewerTarget_AndReplacesOlderOne()
        {
            var newerSource = MakeFile("old", "newer.job");
            var olderSource = MakeFile("old", "older.job");
            var newerTarget = MakeFile("Jobs", "newer.job");
            var olderTarget = MakeFile("Jobs", "older.job");
            File.WriteAllText(newerTarget, "kept");
            File.WriteAllText(olderTarget, "replaced");
            // Target times are set one hour either side of their sources.
            File.SetLastWriteTime(newerTarget, File.GetLastWriteTime(newerSource).AddHours(1));
            File.SetLastWriteTime(olderTarget, File.GetLastWriteTime(olderSource).AddHours(-1));

            Assert.Equal("All files have been copied", CopyFrom("old"));

            Assert.Equal("kept", File.ReadAllText(newerTarget));
            // The older target now holds its source's path, so it was overwritten.
            Assert.Equal(olderSource, File.ReadAllText(olderTarget));
        }

        [Fact]
        public void StartCopy_NamesTheFilesThatCouldNotBeCopied()
        {
            MakeFile("old", "copied.job");
            var gone = MakeFile("old", "MyJobs", "gone.job");

            // The file is deleted after the list is read but before copying, so only that copy
            // fails.
            var message = CopyFrom("old", () => File.Delete(gone));

            Assert.True(File.Exists(Path.Combine(temp, "Jobs", "copied.job")));
            Assert.NotEqual("All files have been copied", message);
            // The message names the failed file by its path relative to the previous install
            // folder.
            Assert.Contains(Path.Combine("MyJobs", "gone.job"), message);
        }
    }
}
