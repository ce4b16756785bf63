/*
 * Declares the dual COM interface of a server-side OPC group. The runtime forwards each member to
 * the COM object, so no managed logic runs. Reads and writes name items by a SAFEARRAY of VT_I4
 * server handles plus a separate NumItems count. The asynchronous calls take a caller
 * TransactionID and hand back an int CancelID that AsyncCancel accepts.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace OPCAutomation
{
	/// <summary>A server-side group object that aggregates OPC data.</summary>
	[ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("28E68F96-8D75-11D1-8DC3-3C302A000000"), DefaultMember("OPCItems")]
	public interface IOPCGroup
	{
		/// <summary>The active state of the group. An active group raises data change for its changing items.</summary>
		[DispId(1610743812)]
		bool IsActive
		{
			// The getter and setter share DispId 1610743812; under IDispatch they are told apart
			// by property-get versus property-put.
			[DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			// [param: In] marshals the new value one way only, into the COM object.
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1610743812)]
			[param: In]
			set;
		}
		
		/// <summary>Whether the group's data changes are raised as events to the client.</summary>
		[DispId(1610743814)]
		bool IsSubscribed
		{
			[DispId(1610743814), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1610743814)]
			[param: In]
			set;
		}
		
		/// <summary>The fastest rate, in milliseconds, at which data changes are sent to the client.</summary>
		[DispId(1610743825)]
		int UpdateRate
		{
			// Nothing checks the value on the managed side, so zero or negative rates go to the
			// server unchanged.
			[DispId(1610743825), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1610743825)]
			[param: In]
			set;
		}
		
		/// <summary>A collection of OPCItem objects. This is the default property of the OPCGroup object.</summary>
		[DispId(0)]
		OPCItems OPCItems
		{
			// DispId 0 matches DefaultMember("OPCItems"), so a late-bound call on the group that
			// names no member lands here.
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
		}
		
		/// <summary>
		/// Source is a short, so an OPCDataSource value such as OPCCache (1) needs an explicit
		/// cast. Qualities and TimeStamps are optional out VARIANTs.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1610743828)]
		void SyncRead([In] short Source, [In] int NumItems, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] ref Array ServerHandles, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_VARIANT)] out Array Values, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] out Array Errors, [Optional, MarshalAs(UnmanagedType.Struct)] out object Qualities, [Optional, MarshalAs(UnmanagedType.Struct)] out object TimeStamps);
		
		/// <summary>
		/// Unlike SyncRead, Values goes in by ref as a SAFEARRAY of VARIANT, and only Errors comes
		/// back.
		/// </summary>
		[DispId(1610743829), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void SyncWrite([In] int NumItems, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] ref Array ServerHandles, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_VARIANT)] ref Array Values, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] out Array Errors);
		
		/// <summary>
		/// No values come back from this call; it returns only Errors and an out CancelID.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1610743830)]
		void AsyncRead([In] int NumItems, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] ref Array ServerHandles, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] out Array Errors, [In] int TransactionID, out int CancelID);
		
		[DispId(1610743831), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void AsyncWrite([In] int NumItems, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] ref Array ServerHandles, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_VARIANT)] ref Array Values, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] out Array Errors, [In] int TransactionID, out int CancelID);
		
		/// <summary>
		/// Takes no handles, only Source (with the same short cast as SyncRead), a TransactionID
		/// and an out CancelID.
		/// </summary>
		[DispId(1610743832), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void AsyncRefresh([In] short Source, [In] int TransactionID, out int CancelID);
		
		/// <summary>
		/// Accepts the int CancelID that AsyncRead, AsyncWrite and AsyncRefresh return through
		/// their out parameter.
		/// </summary>
		[DispId(1610743833), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void AsyncCancel([In] int CancelID);
	}
}
