/*
 * Drives StartForm in this process against the temporary app root and configuration from
 * TempFolder. Showing a form runs its Load handler, and closing it runs its FormClosing handler.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PortableAppLauncher.Tests {

	public class StartFormTests : TempFolder {

		/// <summary>
		/// Copies this test assembly under a new name so the copy has version info. The return
		/// value is the name the list is expected to show: the file description followed by the
		/// file name in parentheses.
		/// </summary>
		string AddApp(string appRoot, string folder, string fileName) {
			Directory.CreateDirectory(Path.Combine(appRoot, folder));
			File.Copy(ExePath, Path.Combine(appRoot, folder, fileName));
			return "PortableAppLauncher (" + fileName + ")";
		}

		static string[] ListedNames(StartForm form) {
			// Sorted, because the order of files on disk is not fixed.
			return form.listView.Items.Cast<ListViewItem>().Select(item => item.Text).OrderBy(name => name).ToArray();
		}

		[Fact]
		public void ListsTheAppsAndKeepsThoseThatMatchTheFilter() {
			var appRoot = Program.ProgramConfiguration.AppRootPath;
			var one = AddApp(appRoot, "One", "one.exe");
			var two = AddApp(appRoot, "Two", "two.exe");

			using (var form = new StartForm()) {
				form.Show();
				Assert.Equal(new[] { one, two }, ListedNames(form));

				// Setting Text raises TextChanged. Matching ignores case, so "TWO.exe" still finds
				// two.exe.
				form.filterTextEdit.Text = "TWO.exe";

				Assert.Equal(new[] { two }, ListedNames(form));
				// Read from disk to prove that the filter was saved, not just applied.
				Assert.Equal("TWO.exe", SavedConfiguration().Filter);
			}
		}

		[Fact]
		public void ClosedWindowsBoundsComeBackUntilLayoutsAreReset() {
			Rectangle defaultBounds, moved = new Rectangle(30, 40, 500, 400);

			using (var form = new StartForm()) {
				form.Show();
				defaultBounds = form.Bounds;
				form.Bounds = moved;
				// Closing raises FormClosing, which writes the moved bounds to the layout file.
				form.Close();
			}
			using (var form = new StartForm()) {
				form.Show();
				Assert.Equal(moved, form.Bounds);
			}

			// Deletes the layout file, so the next form falls back to centering.
			Program.ResetFormLayouts();

			using (var form = new StartForm()) {
				form.Show();
				Assert.Equal(defaultBounds, form.Bounds);
			}
		}

		[Fact]
		public void ChosenAppRootGetsTheShortcutAndIsListed() {
			var other = Path.Combine(Root, "Other");
			var app = AddApp(other, "App", "app.exe");

			using (var form = new StartForm()) {
				form.Show();
				form.ChangeAppRootPath(other);

				Assert.Equal(other, SavedConfiguration().AppRootPath);
				Assert.True(File.Exists(Path.Combine(other, "Portable App Launcher.lnk")));
				// Only the new root's exe is listed: the apps of the old root are gone, and the
				// shortcut is not an exe.
				Assert.Equal(new[] { app }, ListedNames(form));
			}
		}
	}
}
