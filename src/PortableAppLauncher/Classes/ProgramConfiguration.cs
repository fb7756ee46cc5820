/*
 * Holds the launcher settings that Program writes to and reads from an XML file, plus helpers that
 * read version details from the running assembly. The constructor stamps FileVersion with the
 * current build's version, which Main compares after loading to decide whether to rebuild the
 * configuration.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using FileInfo = Alphaleonis.Win32.Filesystem.FileInfo;

namespace PortableAppLauncher.Classes {

	/// <summary>
	/// XmlSerializer runs the parameterless constructor first and then overwrites the properties
	/// found in the file, so the defaults remain only for elements missing from the file.
	/// </summary>
	[Serializable]
	public class ProgramConfiguration {

		public string FileVersion { get; set; }

		public string HomePage { get; set; }

		public bool ShowHelp { get; set; }

		public string AppRootPath { get; set; }

		public string Filter { get; set; }

		public ProgramConfiguration() {

			this.FileVersion = this.GetCurrentFileVersion();
			this.HomePage = "https://apps-home.example/page/Portable-App-Launcher";
			this.ShowHelp = true;
			this.Filter = "";
		}

		public void Save() {
			// Always plain XML at the fixed configuration path.
			Program.SerializeDataToFile(this, Program.ProgramConfigurationFile, false);
		}

		public string GetProgramName() {
			// The null-coalescing operator yields an empty string when the assembly has no product
			// name.
			return FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).ProductName ?? "";
		}

		public string GetCurrentFileVersion() {
			return FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileVersion;
		}

		public string GetProgramInfoString() {
			var info = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);

			return info.ProductName + " " + info.FileVersion + " " + info.LegalCopyright;
		}

		public FileInfo ExecutableFileInfo() {
			return new FileInfo(Assembly.GetExecutingAssembly().Location);
		}
	}
}
