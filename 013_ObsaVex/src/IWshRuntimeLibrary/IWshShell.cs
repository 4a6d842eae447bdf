/*
 * Declares the COM shell interface, identified by its interface GUID, for creating shortcut
 * objects from a link path.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IWshRuntimeLibrary
{
	[Guid("F935DC21-1CF0-11D0-ADB9-00C04FD58A0B")]
	[ComImport]
	[TypeIdentifier]
	public interface IWshShell
	{
		/// <summary>
		/// Dispatch ID 1002 identifies the call; the path goes in as a BSTR and the result comes
		/// back as an IDispatch object.
		/// </summary>
		[DispId(1002)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object CreateShortcut([MarshalAs(UnmanagedType.BStr), In] string PathLink);
	}
}
