/*
 * Tests Program's static helpers and a real launcher process. Each test uses a fresh temporary
 * folder from TempFolder. The helpers covered are creating the app root, saving the configuration,
 * and encrypted serialization. The last test starts the built executable under mono with HOME
 * pointed at that folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using PortableAppLauncher.Classes;
using Xunit;

namespace PortableAppLauncher.Tests {

	public class ProgramTests : TempFolder {

		[Fact]
		public void SetupAppRootPathCreatesTheFolderWithOneShortcutToTheExe() {
			var appRoot = Path.Combine(Root, "New");
			var shortcut = Path.Combine(appRoot, "Portable App Launcher.lnk");

			Program.SetupAppRootPath(appRoot);
			// Read between the two calls, so the later assertions show that the second call leaves
			// the file unchanged.
			var written = File.ReadAllText(shortcut);
			Program.SetupAppRootPath(appRoot);

			Assert.Contains("TargetPath=" + ExePath, written);
			Assert.Equal(new[] { shortcut }, Directory.GetFiles(appRoot));
			Assert.Equal(written, File.ReadAllText(shortcut));
		}

		[Fact]
		public void SavedConfigurationIsReadBack() {
			var saved = new ProgramConfiguration { AppRootPath = Root, Filter = "edit", ShowHelp = false };
			saved.Save();

			var read = SavedConfiguration();

			// Comparing tuples checks all five fields in one assertion and reports them together
			// on failure.
			Assert.Equal(
				(saved.FileVersion, saved.HomePage, saved.ShowHelp, saved.AppRootPath, saved.Filter),
				(read.FileVersion, read.HomePage, read.ShowHelp, read.AppRootPath, read.Filter));
		}

		[Fact]
		public void EncryptedFileIsReadOnlyWithEncryption() {
			var path = Path.Combine(Root, "secret.xml");

			Program.SerializeDataToFile(new ProgramConfiguration { Filter = "hidden" }, path, true);

			// A plain save would contain the root element's name when read as UTF-16, so its
			// absence shows that the bytes are encrypted.
			Assert.DoesNotContain("ProgramConfiguration", Encoding.Unicode.GetString(File.ReadAllBytes(path)));
			Assert.Equal("hidden", Program.DeserializeDataFromFile<ProgramConfiguration>(path, true).Filter);
			// Reading encrypted bytes as XML fails, and ThrowsAny also accepts exception types
			// derived from InvalidOperationException.
			Assert.ThrowsAny<InvalidOperationException>(() => Program.DeserializeDataFromFile<ProgramConfiguration>(path, false));
			Assert.ThrowsAny<CryptographicException>(() => Crypto.Decrypt(Crypto.Encrypt(new byte[40], "one"), "other"));
		}

		/// <summary>
		/// Runs the launcher as a user would, with its home in the temporary folder: the first start
		/// writes the configuration and the shortcut; a start that finds another build's
		/// configuration drops the layouts and writes the defaults again.
		/// </summary>
		[Fact]
		public void MainSetsUpFirstStartAndReplacesAnotherBuildsConfiguration() {
			// HOME is set to Root and XDG_DATA_HOME is removed, so the launcher's local data
			// folder resolves under Root/.local/share.
			var localAppData = Path.Combine(Root, ".local", "share", "Portable App Launcher");
			var config = Path.Combine(localAppData, "Program.config");
			// Created in advance, so its absence after the second start proves that the launcher
			// deleted it.
			var persistence = Directory.CreateDirectory(Path.Combine(localAppData, "Persistence")).FullName;
			var shortcut = Path.Combine(Root, "Applications", "Portable App Launcher.lnk");

			// Waits for the closing tag so that a configuration still being written is not taken
			// as finished.
			StartLauncherUntil(() => File.Exists(shortcut) && File.ReadAllText(config).EndsWith("</ProgramConfiguration>"));
			Assert.Contains("TargetPath=" + ExePath, File.ReadAllText(shortcut));

			var current = File.ReadAllText(config);
			// Only the version string is changed, in the same UTF-16 encoding, so the launcher
			// sees a configuration from another build.
			File.WriteAllText(config, current.Replace(new ProgramConfiguration().FileVersion, "0.0.0.1"), Encoding.Unicode);
			StartLauncherUntil(() => !Directory.Exists(persistence) && File.ReadAllText(config) == current);
		}

		void StartLauncherUntil(Func<bool> done) {
			// Environment variables can only be set when UseShellExecute is false. The path is
			// quoted in case it contains spaces.
			var start = new ProcessStartInfo("mono", "\"" + ExePath + "\"") { UseShellExecute = false };
			start.EnvironmentVariables["HOME"] = Root;
			start.EnvironmentVariables.Remove("XDG_DATA_HOME");

			using (var launcher = Process.Start(start)) {
				var waited = Stopwatch.StartNew();
				// Polls every 200 ms for up to 30 seconds.
				while (!Try(done) && waited.Elapsed < TimeSpan.FromSeconds(30))
					Thread.Sleep(200);
				// The launcher keeps its window open, so it is killed once the condition holds or
				// time runs out.
				launcher.Kill();
			}

			// Checked again after the kill so that a timeout fails the test.
			Assert.True(Try(done));
		}

		static bool Try(Func<bool> done) {
			try {
				return done();
			} catch (IOException) {
				return false;
			}
		}
	}
}
