// Stand-in for AlphaFS's FileInfo, whose package calls Windows' kernel32 and fails on Linux.
// It hands on to System.IO.FileInfo.
namespace Alphaleonis.Win32.Filesystem {

	public class FileInfo {

		private readonly System.IO.FileInfo fileInfo;

		public FileInfo(string fileName) {
			fileInfo = new System.IO.FileInfo(fileName);
		}

		public string Name {
			get { return fileInfo.Name; }
		}

		public string FullName {
			get { return fileInfo.FullName; }
		}

		public string DirectoryName {
			get { return fileInfo.DirectoryName; }
		}
	}
}
