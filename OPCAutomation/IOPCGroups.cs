using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace OPCAutomation
{
	/// <summary>Represents a collection of OPCGroup objects.</summary>
	[ComImport, DefaultMember("Item"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("28E68F95-8D75-11D1-8DC3-3C302A000000")]
	public interface IOPCGroups : IEnumerable
	{
		/// <summary>Returns an enumerator of the list of OPCGroup objects.</summary>
		[DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();
		
		/// <summary>Returns an OPCGroup object.</summary>
		/// <param name="ItemSpecifier">Server handle or name of the group. If a server handle is passed in, the handle must be passed by VT_I4 reference.</param>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0)]
		[return: MarshalAs(UnmanagedType.Interface)]
		OPCGroup Item([In, MarshalAs(UnmanagedType.Struct)] object ItemSpecifier);
		
		/// <summary>Creates an OPC group object and returns an interface pointer.</summary>
		/// <param name="Name">The name of the newly created group object.</param>
		[DispId(1610743822), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		OPCGroup Add([In, Optional, MarshalAs(UnmanagedType.Struct)] object Name);
		
		/// <summary>Returns an OPCGroup object.</summary>
		/// <param name="ItemSpecifier">Server handle or name of the group. If a server handle is passed in, the handle must be passed by VT_I4 reference.</param>
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(1610743823), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		OPCGroup GetOPCGroup([In, MarshalAs(UnmanagedType.Struct)] object ItemSpecifier);
		
		/// <summary>Removes all groups from the server, regardless of whether they are public or private.</summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1610743824)]
		void RemoveAll();
		
		/// <summary>Removes an OPCGroup object from the OPCGroups collection.</summary>
		/// <param name="ItemSpecifier">Server handle or name of the group. If a server handle is passed in, the handle must be passed by VT_I4 reference.</param>
		[DispId(1610743825), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void Remove([In, MarshalAs(UnmanagedType.Struct)] object ItemSpecifier);
		
		/// <summary>Connects to an existing public group and returns the OPCGroup interface pointer.</summary>
		/// <param name="Name">Name of the group to connect to.</param>
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(1610743826), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		OPCGroup ConnectPublicGroup([In, MarshalAs(UnmanagedType.BStr)] string Name);
		
		/// <summary>Disconnects from the public group and releases all references held for the public group.</summary>
		/// <param name="ItemSpecifier">Server handle or name of the group. If a server handle is passed in, the handle must be passed by VT_I4 reference.</param>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1610743827)]
		void RemovePublicGroup([In, MarshalAs(UnmanagedType.Struct)] object ItemSpecifier);
	}
}
