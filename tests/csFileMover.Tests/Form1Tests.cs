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
        readonly Form1 form = new Form1();
        readonly string temp = Path.Combine(Path.GetTempPath(), "csFileMover-" + Guid.NewGuid());

        public Form1Tests()
        {
            Directory.CreateDirectory(temp);
            form.Show();
        }

        public void Dispose()
        {
            form.Dispose();
            Directory.Delete(temp, true);
        }

        string Box(string name) => form.Controls[name].Text;

        /// <summary>
        /// Presses the button and accepts the modal dialog that it opens, after running
        /// whileOpen; returns whether a dialog was accepted.
        /// </summary>
        bool ClickAndAccept(string button, Action whileOpen = null)
        {
            var accepted = false;
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form);
                    if (dialog == null)
                        return;
                    timer.Stop();
                    whileOpen?.Invoke();
                    accepted = true;
                    ((Button)dialog.AcceptButton).PerformClick();
                };
                timer.Start();
                ((Button)form.Controls[button]).PerformClick();
            }
            return accepted;
        }

        List<string> ListedFiles() =>
            (List<string>)typeof(Form1).GetField("myFiles", BindingFlags.NonPublic | BindingFlags.Instance)
                                       .GetValue(form);

        string MakeFile(params string[] parts)
        {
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

        [Fact]
        public void Start_ShowsRegistryInstallLocationAndFoldersUnderHome()
        {
            var designer = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "Cabinet Solutions", "Designer");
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
            Assert.Equal(new[] { "MyCabs/b.ccb", "a.JOB" }, ListedFiles().OrderBy(f => f, StringComparer.Ordinal));

            BrowsePreviousLocation(Path.Combine(temp, "missing"));
            Assert.Empty(ListedFiles());
        }

        [Fact]
        public void BrowseDestination_PutsAcceptedFolderInItsBox()
        {
            form.Controls["CCBLoc"].Text = temp;
            Assert.True(ClickAndAccept("CCBLoc_Browse", () => form.Controls["CCBLoc"].Text = "changed"));
            Assert.Equal(temp, Box("CCBLoc"));
        }
    }
}
