/*
 * Drives a shown Form1 through its controls, found by name: the folder tree, the text list and the
 * list's context menu. Each test gets a fresh form and its own temp folder, which Dispose deletes
 * with its contents. Walk expands the tree from the drive root down to that folder so the form
 * loads each level. The tests check that root nodes match the logical drives, that re-expanding
 * adds no duplicate children, that selecting a folder lists subfolders before files, and that an
 * unreadable folder opens a second window and clears the list.
 */
namespace ExtractDirectoryFileName.Tests {
    using System;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using Xunit;

    // Runs the real Form1, shown, as Program.Main does; needs a display (xvfb-run).
    public class Form1Tests : IDisposable {
        private readonly Form1 form = new Form1();

        /// <summary>
        /// The "N" format gives 32 hex digits with no hyphens, so repeated runs never share a
        /// folder. Only some tests create it, which is why Dispose checks that it exists.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "edfn-" + Guid.NewGuid().ToString("N"));

        public Form1Tests() {
            this.form.Show();
        }

        public void Dispose() {
            this.form.Dispose();
            if (Directory.Exists(this.dir)) {
                Directory.Delete(this.dir, true);
            }
        }

        private T Find<T>(string name) where T : Control {
            // Searches nested containers too, and Single throws unless exactly one control has the
            // name.
            return (T)this.form.Controls.Find(name, true).Single();
        }

        private void Click(string item) {
            this.Find<RichTextBox>("richTextBox1").ContextMenuStrip.Items[item].PerformClick();
        }

        // Reaches the test's folder from its root node, expanding each folder on the way.
        private TreeNode Walk() {
            TreeView tree = this.Find<TreeView>("treeView1");
            TreeNode node = tree.Nodes.Cast<TreeNode>().Single(n => n.Text == Path.GetPathRoot(this.dir));
            // For example, "/tmp/edfn-x" with root "/" splits into "tmp" and "edfn-x". Each node
            // is expanded before its children are searched.
            foreach (string part in this.dir.Substring(node.Text.Length).Split(Path.DirectorySeparatorChar)) {
                node.Expand();
                node = node.Nodes.Cast<TreeNode>().Single(n => n.Text == part);
            }
            return node;
        }

        [Fact]
        public void StartShowsTheLogicalDrivesAsRootNodes() {
            Assert.NotNull(this.form.Icon);
            Assert.Equal(Directory.GetLogicalDrives(), this.Find<TreeView>("treeView1").Nodes.Cast<TreeNode>().Select(n => n.Text));
        }

        [Fact]
        public void ContextMenuSelectsAllCopiesCutsAndPastes() {
            RichTextBox list = this.Find<RichTextBox>("richTextBox1");
            // Folder entries take the form name plus a backslash and a space, matching the lines
            // the form writes.
            list.Text = "one\\ \ntwo.txt\n";
            this.Click("全选ToolStripMenuItem");
            this.Click("复制ToolStripMenuItem");
            Assert.Equal(list.Text, Clipboard.GetText());

            // Selects the first three characters, "one", so cutting leaves the rest.
            list.Select(0, 3);
            this.Click("剪切ToolStripMenuItem");
            Assert.Equal("one", Clipboard.GetText());
            Assert.Equal("\\ \ntwo.txt\n", list.Text);

            // With the caret at the start, pasting restores the original text.
            list.Select(0, 0);
            this.Click("粘贴ToolStripMenuItem");
            Assert.Equal("one\\ \ntwo.txt\n", list.Text);
        }

        [Fact]
        public void ExpandingReadsTheNextLevelOnce() {
            Directory.CreateDirectory(Path.Combine(this.dir, "a", "a1"));
            Directory.CreateDirectory(Path.Combine(this.dir, "b"));
            TreeNode node = this.Walk();
            node.Expand();
            // If the second expansion re-read the folder, the duplicate "a" would make Single
            // throw.
            node.Collapse();
            node.Expand();
            TreeNode a = node.Nodes.Cast<TreeNode>().Single(n => n.Text == "a");
            Assert.Equal(new[] { "a1" }, a.Nodes.Cast<TreeNode>().Select(n => n.Text));
            // "b" has no subfolders, so it gets no children at all.
            Assert.Empty(node.Nodes.Cast<TreeNode>().Single(n => n.Text == "b").Nodes);
        }

        [Fact]
        public void SelectingAFolderListsItsFoldersThenItsFiles() {
            Directory.CreateDirectory(Path.Combine(this.dir, "a"));
            Directory.CreateDirectory(Path.Combine(this.dir, "b"));
            File.WriteAllText(Path.Combine(this.dir, "f1.txt"), "");
            File.WriteAllText(Path.Combine(this.dir, "f2.txt"), "");
            this.Find<TreeView>("treeView1").SelectedNode = this.Walk();
            string[] lines = this.Find<RichTextBox>("richTextBox1").Text.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal(4, lines.Length);
            // Order within each group isn't asserted, hence the sorting.
            Assert.Equal(new[] { "a\\ ", "b\\ " }, lines.Take(2).OrderBy(l => l));
            Assert.Equal(new[] { "f1.txt", "f2.txt" }, lines.Skip(2).OrderBy(l => l));
        }

        [Fact]
        public void SelectingAFolderThatCannotBeReadShowsTheError() {
            Directory.CreateDirectory(Path.Combine(this.dir, "gone"));
            TreeNode node = this.Walk();
            // The folder is deleted after Walk, so its node still exists but can't be read.
            Directory.Delete(Path.Combine(this.dir, "gone"));
            RichTextBox list = this.Find<RichTextBox>("richTextBox1");
            list.Text = "earlier";
            Form shown = null;
            // A Windows Forms timer ticks on the UI thread, so it can find and close the error
            // window while the selection below is still running.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) => {
                shown = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != this.form);
                if (shown != null) {
                    timer.Stop();
                    shown.Close();
                }
            };
            timer.Start();
            this.Find<TreeView>("treeView1").SelectedNode = node.Nodes.Cast<TreeNode>().Single(n => n.Text == "gone");
            // Stops the timer even when no window appeared, so it can't fire after the test.
            timer.Stop();
            Assert.NotNull(shown);
            // The old text is cleared rather than kept.
            Assert.Equal("", list.Text);
        }
    }
}
