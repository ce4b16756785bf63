using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace OPCAutomation
{
	/// <summary>The collection of OPCItem objects of an OPCGroup.</summary>
	[ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("28E68F98-8D75-11D1-8DC3-3C302A000000")]
	public interface OPCItems
	{
		/// <summary>Creates OPCItem objects and adds them to the collection.</summary>
		/// <param name="NumItems">The number of items affected.</param>
		/// <param name="ItemIDs">The fully qualified identifiers of the items in the server.</param>
		/// <param name="ClientHandles">The client handles of the items, returned with their data.</param>
		/// <param name="ServerHandles">The server handles that the group's methods take for the items.</param>
		/// <param name="Errors">Result codes, one per item.</param>
		/// <param name="RequestedDataTypes">Optional data types requested for the items.</param>
		/// <param name="AccessPaths">Optional access paths of the items.</param>
		[DispId(1610743820), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void AddItems([In] int NumItems, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)] ref Array ItemIDs, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] ref Array ClientHandles, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] out Array ServerHandles, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] out Array Errors, [In, Optional, MarshalAs(UnmanagedType.Struct)] object RequestedDataTypes, [In, Optional, MarshalAs(UnmanagedType.Struct)] object AccessPaths);
	}
}
