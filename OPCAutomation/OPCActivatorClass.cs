/*
 * Exposes a creatable COM class whose Attach body is supplied by the runtime through COM interop.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace OPCAutomation
{
	/// <summary>
	/// ClassInterface None generates no class interface, so callers reach Attach through the
	/// implemented interfaces.
	/// </summary>
	[ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), Guid("860A4801-46A4-478B-A776-7F3A019369E3")]
	public class OPCActivatorClass : IOPCActivator, OPCActivator
	{
		/// <summary>
		/// Virtual extern: the body comes from the COM object, not managed code.
		/// </summary>
		[DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern OPCServer Attach([In, MarshalAs(UnmanagedType.IUnknown)] object Server, [In, MarshalAs(UnmanagedType.BStr)] string ProgID, [In, Optional, MarshalAs(UnmanagedType.Struct)] object NodeName);
	}
}
