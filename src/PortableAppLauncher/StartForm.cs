/*
 * Lists the executables under the configured app root and starts the one the user activates.
 * LoadExecutableFiles scans the disk into ExecutableFiles, and ShowExecutableFiles rebuilds the
 * list view from that list using the saved filter. Filter edits, the help toggle and a new app
 * root are each written straight back to Program.ProgramConfiguration. The window's bounds go to a
 * layout file when the form closes and are restored on the next Load.
 */
using PortableAppLauncher.Classes;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace PortableAppLauncher {
    public partial class StartForm : XtraForm {

        /// <summary>
        /// Holds the window's bounds. ResetFormLayouts deletes it with the rest of the folder.
        /// </summary>
        static string LayoutFile {
            get { return Program.PersistenceDirectoryPath + "\\StartForm.xml"; }
        }

        /// <summary>
        /// Filled only by LoadExecutableFiles, so typing in the filter refilters this list without
        /// rescanning the disk.
        /// </summary>
        readonly List<ExecutableFile> ExecutableFiles = new List<ExecutableFile>();

        public StartForm() {
            InitializeComponent();

            this.Text = Program.ProgramConfiguration.GetProgramInfoString();
            this.helpLabel.Visible = Program.ProgramConfiguration.ShowHelp;
            this.homePageLinkLabel.Text = Program.ProgramConfiguration.HomePage;

            // Subscribed after the saved filter is shown, so showing it doesn't save it again.
            this.filterTextEdit.Text = Program.ProgramConfiguration.Filter;
            this.filterTextEdit.TextChanged += new EventHandler(this.filterTextEdit_TextChanged);
        }

        /// <summary>
        /// Reads every exe under the app root, subfolders included. An exe whose file
        /// description is blank is named after its file.
        /// </summary>
        public void LoadExecutableFiles() {
            // Cleared first so that Refresh or a new app root replaces the list rather than adding
            // duplicates.
            ExecutableFiles.Clear();

            foreach (var fileName in Directory.GetFiles(Program.ProgramConfiguration.AppRootPath, "*.exe", SearchOption.AllDirectories)) {
                // FileDescription may be null or blank, for example for foo.exe with no version
                // resource, which is then listed as "foo".
                var description = FileVersionInfo.GetVersionInfo(fileName).FileDescription;

                ExecutableFiles.Add(new ExecutableFile {
                    FileName = fileName,
                    Name = string.IsNullOrWhiteSpace(description) ? Path.GetFileNameWithoutExtension(fileName) : description,
                    Icon = Icon.ExtractAssociatedIcon(fileName)
                });
            }

            // Applies the current filter to the freshly read files.
            ShowExecutableFiles();
        }

        /// <summary>
        /// Lists the apps whose DisplayName contains the filter, case ignored.
        /// </summary>
        void ShowExecutableFiles() {
            // Suspends repainting until EndUpdate so the list is not redrawn after each added
            // item.
            listView.BeginUpdate();
            listView.Items.Clear();
            // Cleared together with the items, so each item's image index is the position of its
            // image. For example, the third matching file is added as image 2, which is Count - 1.
            imageList.Images.Clear();

            foreach (var file in ExecutableFiles) {
                // An empty filter matches every file, because IndexOf returns 0 for an empty
                // string.
                if (file.DisplayName.IndexOf(Program.ProgramConfiguration.Filter, StringComparison.OrdinalIgnoreCase) < 0)
                    continue;

                imageList.Images.Add(file.Bitmap);
                // The file is kept in Tag so listView_ItemActivate can recover its path.
                listView.Items.Add(new ListViewItem(file.DisplayName, imageList.Images.Count - 1) { Tag = file });
            }

            listView.EndUpdate();
        }

        /// <summary>
        /// Makes the folder the app root, writes the launcher's shortcut there and lists its apps.
        /// </summary>
        public void ChangeAppRootPath(string appRootPath) {
            Program.ProgramConfiguration.AppRootPath = appRootPath;
            // Runs after the new path is set and before the scan, so the folder and the launcher's
            // shortcut exist when LoadExecutableFiles reads the folder.
            Program.SetupAppRootPath(appRootPath);
            Program.ProgramConfiguration.Save();
            LoadExecutableFiles();
        }

        private void StartForm_Load(object sender, EventArgs e) {
            if (File.Exists(LayoutFile)) {
                // Manual placement stops the designer's CenterScreen from overriding the restored
                // bounds. With no layout file, the window stays centered.
                this.StartPosition = FormStartPosition.Manual;
                // The false flag reads the file as plain, unencrypted XML, matching how
                // FormClosing writes it.
                this.Bounds = Program.DeserializeDataFromFile<Rectangle>(LayoutFile, false);
            }

            LoadExecutableFiles();
        }

        private void StartForm_FormClosing(object sender, FormClosingEventArgs e) {
            // The folder is created again because ResetFormLayouts may have deleted it. The call
            // does nothing if the folder already exists.
            Directory.CreateDirectory(Program.PersistenceDirectoryPath);
            Program.SerializeDataToFile(this.Bounds, LayoutFile, false);
        }

        private void listView_ItemActivate(object sender, EventArgs e) {
            // MultiSelect is off, so the activated app is the only selected item.
            var file = (ExecutableFile)listView.SelectedItems[0].Tag;

            // Starts the app in its own folder so that it finds files given relative to itself.
            Process.Start(new ProcessStartInfo(file.FileName) { WorkingDirectory = Path.GetDirectoryName(file.FileName) });
        }

        private void filterTextEdit_TextChanged(object sender, EventArgs e) {
            Program.ProgramConfiguration.Filter = filterTextEdit.Text;
            // Saved on every keystroke, so the filter survives even if the launcher is killed.
            Program.ProgramConfiguration.Save();
            ShowExecutableFiles();
        }

        private void refreshSimpleButton_Click(object sender, EventArgs e) {
            LoadExecutableFiles();
        }

        private void helpSimpleButton_Click(object sender, EventArgs e) {
            Program.ProgramConfiguration.ShowHelp = !Program.ProgramConfiguration.ShowHelp;
            this.helpLabel.Visible = Program.ProgramConfiguration.ShowHelp;
            Program.ProgramConfiguration.Save();
        }

        private void homePageLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            Process.Start(Program.ProgramConfiguration.HomePage);
        }

        private void appRootSimpleButton_Click(object sender, EventArgs e) {
            // The dialog opens at the current root. Cancelling it changes nothing.
            using (var dialog = new FolderBrowserDialog { SelectedPath = Program.ProgramConfiguration.AppRootPath }) {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    ChangeAppRootPath(dialog.SelectedPath);
            }
        }
    }
}
