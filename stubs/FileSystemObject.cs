// Stand-in for Windows' Scripting.FileSystemObject, a COM object of Windows that this machine lacks.
// Under Mono, Interaction.CreateObject("Scripting.FileSystemObject") creates this class through its
// ProgId. It has only the members that the code calls: a path's drive, and the drive's readiness and
// serial number. The serial number is that of the file system holding the drive's path: its statvfs
// file system id, cut to 32 bits as a volume serial number is.
using System.IO;
using System.Runtime.InteropServices;
using Mono.Unix.Native;

namespace Scripting
{
	[ProgId("Scripting.FileSystemObject")]
	public class FileSystemObject
	{
		public string GetDriveName(string Path)
		{
			return System.IO.Path.GetPathRoot(Path);
		}

		public Drive GetDrive(string DriveSpec)
		{
			return new Drive(DriveSpec);
		}
	}

	public class Drive
	{
		private readonly string path;

		internal Drive(string path)
		{
			this.path = path;
		}

		public bool IsReady => Directory.Exists(path);

		public int SerialNumber
		{
			get
			{
				Statvfs fileSystem;
				if (Syscall.statvfs(path, out fileSystem) != 0)
				{
					throw new IOException(Stdlib.strerror(Stdlib.GetLastError()));
				}
				return unchecked((int)fileSystem.f_fsid);
			}
		}
	}
}
