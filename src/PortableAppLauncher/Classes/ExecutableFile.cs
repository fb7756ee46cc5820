/*
 * Holds a program's name, path and icon, and derives a fresh bitmap of the icon and a label such
 * as "Editor (edit.exe)".
 */
using System.Drawing;
using Alphaleonis.Win32.Filesystem;
using FileInfo = Alphaleonis.Win32.Filesystem.FileInfo;

namespace PortableAppLauncher.Classes {

	public class ExecutableFile {

		public string Name { get; set; }
	
		public string FileName { get; set; }
		
		public Icon Icon { get; set; }

		public Bitmap Bitmap {

			get { return Icon.ToBitmap(); } 
		}

		public string DisplayName {
			get { return this.Name + " (" + new FileInfo(this.FileName).Name + ")"; }
		}
	}
}
