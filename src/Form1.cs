/*
 * Shows a folder tree rooted at the logical drives and, when a folder is selected, lists its
 * subfolder and file names as text for the context menu to select, copy, cut or paste. The tree
 * fills lazily: every node's Tag holds a full path, Load reads one level under each drive, and
 * each expansion reads one more level under the children it reveals, so folders show an expand
 * marker before they are opened.
 */
namespace ExtractDirectoryFileName {
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;

    public class Form1 : Form {
        private Panel topPanel;

        private Panel buttomPanel;

        private Panel midPanel;

        private SplitContainer splitContainer1;

        private GroupBox groupBox1;

        private GroupBox groupBox2;

        private TreeView treeView1;

        private Label label1;

        private RichTextBox richTextBox1;

        private ToolStripMenuItem 全选ToolStripMenuItem;

        private ToolStripMenuItem 复制ToolStripMenuItem;

        private ToolStripMenuItem 剪切ToolStripMenuItem;

        private ToolStripMenuItem 粘贴ToolStripMenuItem;

        private Panel panel3;

        private LinkLabel linkLabel8;

        private Label label3;

        private LinkLabel linkLabel2;

        private LinkLabel linkLabel3;

        private ContextMenuStrip contextMenuStrip1;

        /// <summary>
        /// Owns the context menu strip, so Dispose releases it through this container.
        /// </summary>
        private IContainer components = null;

        public Form1() {
            this.InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e) {
            string[] drives;
            TreeNode treeNode;
            drives = Directory.GetLogicalDrives();
            for (int i = 0; i < drives.Length; i++) {
                treeNode = new TreeNode(drives[i]);
                treeNode.Tag = drives[i];
                this.treeView1.Nodes.Add(treeNode);
                // Drives named A:\ and B:\ get no children here, so they never show an expand
                // marker, though selecting them still lists their contents.
                if (drives[i] != "A:\\" && drives[i] != "B:\\") {
                    this.getSubNode(treeNode, true);
                }
            }
        }

        /// <summary>
        /// Reads one level of subfolders only when isEnd is true; the recursive call passes false,
        /// so it returns at once and each child is added empty. A folder whose listing throws is
        /// left with no child nodes.
        /// </summary>
        private void getSubNode(TreeNode PathName, bool isEnd) {
            TreeNode treeNode;
            DirectoryInfo[] subDirectories;
            DirectoryInfo info;
            if (!isEnd) {
                return;
            }
            subDirectories = null;
            // Each node's Tag holds its folder's full path, so the path names the folder whatever
            // the system's separator.
            info = new DirectoryInfo((string)PathName.Tag);
            try {
                subDirectories = info.GetDirectories();
            } catch (Exception) {
            }
            if (subDirectories == null) {
                return;
            }
            foreach (DirectoryInfo subDirectory in subDirectories) {
                treeNode = new TreeNode(subDirectory.Name);
                treeNode.Tag = subDirectory.FullName;
                PathName.Nodes.Add(treeNode);
                this.getSubNode(treeNode, false);
            }
        }

        /// <summary>
        /// Lays out a top label, a middle split container holding the tree and the text box, and a
        /// bottom row of links. It also wires the tree events and the Load handler that fills the
        /// tree.
        /// </summary>
        private void InitializeComponent() {
            ComponentResourceManager manager;
            this.components = new Container();
            manager = new ComponentResourceManager(typeof(Form1));
            this.topPanel = new Panel();
            this.label1 = new Label();
            this.buttomPanel = new Panel();
            this.panel3 = new Panel();
            this.linkLabel2 = new LinkLabel();
            this.linkLabel3 = new LinkLabel();
            this.linkLabel8 = new LinkLabel();
            this.label3 = new Label();
            this.midPanel = new Panel();
            this.splitContainer1 = new SplitContainer();
            this.groupBox1 = new GroupBox();
            this.treeView1 = new TreeView();
            this.groupBox2 = new GroupBox();
            this.richTextBox1 = new RichTextBox();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.全选ToolStripMenuItem = new ToolStripMenuItem();
            this.复制ToolStripMenuItem = new ToolStripMenuItem();
            this.剪切ToolStripMenuItem = new ToolStripMenuItem();
            this.粘贴ToolStripMenuItem = new ToolStripMenuItem();
            this.topPanel.SuspendLayout();
            this.buttomPanel.SuspendLayout();
            this.panel3.SuspendLayout();
            this.midPanel.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            base.SuspendLayout();
            this.topPanel.Controls.Add(this.label1);
            this.topPanel.Dock = DockStyle.Top;
            this.topPanel.Location = new Point(0, 0);
            this.topPanel.Name = "topPanel";
            this.topPanel.Size = new Size(0x259, 0x1c);
            this.topPanel.TabIndex = 1;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(4, 8);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x1fd, 0xc);
            this.label1.TabIndex = 0;
            this.label1.Text = "目录及文件名提取器可以快速提取文件夹名称和文件夹内所有文件的文件名！支持复制，粘贴！";
            this.buttomPanel.Controls.Add(this.panel3);
            this.buttomPanel.Dock = DockStyle.Bottom;
            this.buttomPanel.Location = new Point(0, 0x162);
            this.buttomPanel.Name = "buttomPanel";
            this.buttomPanel.Size = new Size(0x259, 0x1c);
            this.buttomPanel.TabIndex = 4;
            this.panel3.Controls.Add(this.linkLabel2);
            this.panel3.Controls.Add(this.linkLabel3);
            this.panel3.Controls.Add(this.linkLabel8);
            this.panel3.Controls.Add(this.label3);
            this.panel3.Dock = DockStyle.Bottom;
            this.panel3.Location = new Point(0, 5);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(0x259, 0x17);
            this.panel3.TabIndex = 3;
            this.linkLabel2.AutoSize = true;
            this.linkLabel2.Location = new Point(0x1b5, 4);
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.Size = new Size(0x53, 0xc);
            this.linkLabel2.TabIndex = 9;
            this.linkLabel2.TabStop = true;
            this.linkLabel2.Text = "示例站官方微博";
            this.linkLabel2.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
            this.linkLabel3.AutoSize = true;
            this.linkLabel3.Location = new Point(0x20e, 4);
            this.linkLabel3.Name = "linkLabel3";
            this.linkLabel3.Size = new Size(0x35, 0xc);
            this.linkLabel3.TabIndex = 8;
            this.linkLabel3.TabStop = true;
            this.linkLabel3.Text = "更多工具";
            this.linkLabel3.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel3_LinkClicked);
            this.linkLabel8.AutoSize = true;
            this.linkLabel8.Location = new Point(0x17e, 4);
            this.linkLabel8.Name = "linkLabel8";
            this.linkLabel8.Size = new Size(0x1d, 0xc);
            this.linkLabel8.TabIndex = 7;
            this.linkLabel8.TabStop = true;
            this.linkLabel8.Text = "示例作者";
            this.linkLabel8.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel8_LinkClicked_1);
            this.label3.AutoSize = true;
            this.label3.Location = new Point(5, 4);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x173, 0xc);
            this.label3.TabIndex = 6;
            this.label3.Text = "版本号：v1.0130411 QQ：10000001  Email:author@mail.example 作者：";
            this.midPanel.Controls.Add(this.splitContainer1);
            this.midPanel.Dock = DockStyle.Fill;
            this.midPanel.Location = new Point(0, 0x1c);
            this.midPanel.Name = "midPanel";
            this.midPanel.Size = new Size(0x259, 0x146);
            this.midPanel.TabIndex = 5;
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Location = new Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.groupBox1);
            this.splitContainer1.Panel1.Padding = new Padding(3);
            this.splitContainer1.Panel2.Controls.Add(this.groupBox2);
            this.splitContainer1.Panel2.Padding = new Padding(3);
            this.splitContainer1.Size = new Size(0x259, 0x146);
            this.splitContainer1.SplitterDistance = 0x111;
            this.splitContainer1.TabIndex = 0;
            this.groupBox1.Controls.Add(this.treeView1);
            this.groupBox1.Dock = DockStyle.Fill;
            this.groupBox1.Location = new Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new Padding(8);
            this.groupBox1.Size = new Size(0x10b, 320);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "目录";
            this.treeView1.Dock = DockStyle.Fill;
            this.treeView1.Location = new Point(8, 0x16);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new Size(0xfb, 290);
            this.treeView1.TabIndex = 0;
            this.treeView1.AfterExpand += new TreeViewEventHandler(this.treeView_AfterExpand);
            this.treeView1.AfterSelect += new TreeViewEventHandler(this.treeView_AfterSelect);
            this.groupBox2.Controls.Add(this.richTextBox1);
            this.groupBox2.Dock = DockStyle.Fill;
            this.groupBox2.Location = new Point(3, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new Padding(8);
            this.groupBox2.Size = new Size(0x13a, 320);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "列表";
            this.richTextBox1.BorderStyle = BorderStyle.FixedSingle;
            this.richTextBox1.ContextMenuStrip = this.contextMenuStrip1;
            this.richTextBox1.Dock = DockStyle.Fill;
            this.richTextBox1.Location = new Point(8, 0x16);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new Size(0x12e, 290);
            this.richTextBox1.TabIndex = 0;
            this.richTextBox1.Text = "";
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] { this.全选ToolStripMenuItem, this.复制ToolStripMenuItem, this.剪切ToolStripMenuItem, this.粘贴ToolStripMenuItem });
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new Size(0x5f, 0x5c);
            this.全选ToolStripMenuItem.Name = "全选ToolStripMenuItem";
            this.全选ToolStripMenuItem.Size = new Size(0x5e, 0x16);
            this.全选ToolStripMenuItem.Text = "全选";
            this.全选ToolStripMenuItem.Click += new EventHandler(this.全选ToolStripMenuItem_Click);
            this.复制ToolStripMenuItem.Name = "复制ToolStripMenuItem";
            this.复制ToolStripMenuItem.Size = new Size(0x5e, 0x16);
            this.复制ToolStripMenuItem.Text = "复制";
            this.复制ToolStripMenuItem.Click += new EventHandler(this.复制ToolStripMenuItem_Click);
            this.剪切ToolStripMenuItem.Name = "剪切ToolStripMenuItem";
            this.剪切ToolStripMenuItem.Size = new Size(0x5e, 0x16);
            this.剪切ToolStripMenuItem.Text = "剪切";
            this.剪切ToolStripMenuItem.Click += new EventHandler(this.剪切ToolStripMenuItem_Click);
            this.粘贴ToolStripMenuItem.Name = "粘贴ToolStripMenuItem";
            this.粘贴ToolStripMenuItem.Size = new Size(0x5e, 0x16);
            this.粘贴ToolStripMenuItem.Text = "粘贴";
            this.粘贴ToolStripMenuItem.Click += new EventHandler(this.粘贴ToolStripMenuItem_Click);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x259, 0x17e);
            base.Controls.Add(this.midPanel);
            base.Controls.Add(this.buttomPanel);
            base.Controls.Add(this.topPanel);
            base.Icon = (Icon)manager.GetObject("$this.Icon");
            base.Name = "Form1";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "目录文件名提取工具v1.0130411";
            base.Load += new EventHandler(this.Form1_Load);
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            this.buttomPanel.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.midPanel.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Each link label hands a fixed web address to Process.Start, which opens it with the
        /// system's default handler.
        /// </summary>
        private void linkLabel8_LinkClicked_1(object sender, LinkLabelLinkClickedEventArgs e) {
            Process.Start("http://author.example/");
        }

        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            Process.Start("http://weibo.example/u/10000001");
        }

        private void linkLabel3_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            Process.Start("http://www.tools.example/");
        }

        private void treeView_AfterExpand(object sender, TreeViewEventArgs e) {
            try {
                foreach (TreeNode treeNode in e.Node.Nodes) {
                    // Only children with no loaded nodes are read. Expanding a drive whose folders
                    // were loaded at start reads each folder's own subfolders. A child with no
                    // subfolders stays at zero nodes and is read again on every expansion of its
                    // parent.
                    if (!treeNode.IsExpanded && treeNode.Nodes.Count == 0) {
                        this.getSubNode(treeNode, true);
                    }
                }
            } catch (Exception) {
            }
        }

        private void treeView_AfterSelect(object sender, TreeViewEventArgs e) {
            StringBuilder builder;
            DirectoryInfo info;
            DirectoryInfo[] subDirectories;
            FileInfo[] files;
            builder = new StringBuilder("");
            info = new DirectoryInfo((string)e.Node.Tag);
            subDirectories = new DirectoryInfo[0];
            files = new FileInfo[0];
            // If reading fails, the error is shown; subfolders read before GetFiles failed are
            // still listed.
            try {
                subDirectories = info.GetDirectories();
                files = info.GetFiles();
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
            foreach (DirectoryInfo subDirectory in subDirectories) {
                // Folders come first, each followed by a backslash and a space: a folder Docs and
                // a file a.txt give the lines "Docs\ " and "a.txt".
                builder.Append(subDirectory.Name + "\\ \n");
            }
            foreach (FileInfo file in files) {
                builder.Append(file.Name + "\n");
            }
            // Replaces the whole text, so edits made in the box are lost on the next selection.
            this.richTextBox1.Text = builder.ToString();
        }

        /// <summary>
        /// These menu items act on the text box's current selection and the clipboard.
        /// </summary>
        private void 全选ToolStripMenuItem_Click(object sender, EventArgs e) {
            this.richTextBox1.SelectAll();
        }

        private void 复制ToolStripMenuItem_Click(object sender, EventArgs e) {
            this.richTextBox1.Copy();
        }

        private void 剪切ToolStripMenuItem_Click(object sender, EventArgs e) {
            this.richTextBox1.Cut();
        }

        private void 粘贴ToolStripMenuItem_Click(object sender, EventArgs e) {
            this.richTextBox1.Paste();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
