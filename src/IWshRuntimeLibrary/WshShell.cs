using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IWshRuntimeLibrary
{
	/// <summary>
	/// COM interop declaration for the shell object, with the one member the launcher calls. It
	/// is dispatched by DispId, so the members left out don't shift CreateShortcut.
	/// </summary>
	[Guid("41904400-BE18-11D3-A28B-00104BD35090")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[ComImport]
	[TypeIdentifier]
	public interface WshShell
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1002)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object CreateShortcut([In] [MarshalAs(UnmanagedType.BStr)] string PathLink);
	}
}
