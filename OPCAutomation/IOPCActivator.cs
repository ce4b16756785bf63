/*
 * Declares a dual COM interface whose one method takes an existing server object as IUnknown, a
 * ProgID and an optional node name, and returns an OPCServer interface.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace OPCAutomation
{
	/// <summary>Activates an OPCServer object.</summary>
	[ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("860A4800-46A4-478B-A776-7F3A019369E3")]
	public interface IOPCActivator
	{
		/// <summary>
		/// NodeName is an optional VARIANT, so callers may leave it out.
		/// </summary>
		[DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		OPCServer Attach([In, MarshalAs(UnmanagedType.IUnknown)] object Server, [In, MarshalAs(UnmanagedType.BStr)] string ProgID, [In, Optional, MarshalAs(UnmanagedType.Struct)] object NodeName);
	}
}
