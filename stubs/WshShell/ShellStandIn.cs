// Stand-in for the Windows shell object (WScript.Shell), which Linux doesn't have.
// Interaction.CreateObject("WScript.Shell") finds it by its ProgId. Its shortcuts are plain
// text files holding what was set on them, not the .lnk format.
using System.IO;
using System.Runtime.InteropServices;

namespace IWshRuntimeLibrary
{
	[ProgId("WScript.Shell")]
	public class ShellStandIn : WshShell
	{
		public object CreateShortcut(string PathLink)
		{
			return new ShortcutStandIn(PathLink);
		}
	}

	public class ShortcutStandIn : IWshShortcut
	{
		public ShortcutStandIn(string fullName)
		{
			FullName = fullName;
		}

		public string FullName { get; }

		public string Arguments { get; set; }

		public string Description { get; set; }

		public string TargetPath { get; set; }

		public int WindowStyle { get; set; }

		public string WorkingDirectory { get; set; }

		public void Save()
		{
			File.WriteAllLines(FullName, new[] {
				"TargetPath=" + TargetPath,
				"Arguments=" + Arguments,
				"WorkingDirectory=" + WorkingDirectory,
				"Description=" + Description,
				"WindowStyle=" + WindowStyle
			});
		}
	}
}
