using System;
using System.IO;
using PortableAppLauncher.Classes;
using Xunit;

// The tests share Program's static paths, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PortableAppLauncher.Tests {

	/// <summary>
	/// Points the launcher's files at a new temporary folder for each test, never at the real home.
	/// </summary>
	public abstract class TempFolder : IDisposable {

		protected readonly string Root = Path.Combine(Path.GetTempPath(), "pal-tests-" + Guid.NewGuid().ToString("N"));

		protected static readonly string ExePath = typeof(Program).Assembly.Location;

		protected TempFolder() {
			Program.LocalAppDataPath = Path.Combine(Root, "AppData");
			Program.ProgramConfigurationFile = Path.Combine(Program.LocalAppDataPath, "Program.config");
			Program.PersistenceDirectoryPath = Path.Combine(Program.LocalAppDataPath, "Persistence");
			Program.ProgramConfiguration = new ProgramConfiguration { AppRootPath = Path.Combine(Root, "Applications") };
			Directory.CreateDirectory(Program.ProgramConfiguration.AppRootPath);
			Directory.CreateDirectory(Program.LocalAppDataPath);
		}

		protected static ProgramConfiguration SavedConfiguration() {
			return Program.DeserializeDataFromFile<ProgramConfiguration>(Program.ProgramConfigurationFile, false);
		}

		public void Dispose() {
			Directory.Delete(Root, true);
		}
	}
}
