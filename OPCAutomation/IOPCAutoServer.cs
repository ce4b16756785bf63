using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace OPCAutomation
{
	/// <summary>Top-level interface of an OPC source. Represents the top of the containment hierarchy for all OPC objects, and represents the OPC source (server).</summary>
	[ComImport, DefaultMember("OPCGroups"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("28E68F92-8D75-11D1-8DC3-3C302A000000")]
	public interface IOPCAutoServer
	{
		/// <summary>A collection of OPCGroup objects. This is the default property of the OPCServer object.</summary>
		[DispId(0)]
		OPCGroups OPCGroups
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
		}
		
		/// <summary>Returns the IDs of OPC data source servers installed on the specified node (local computer by default).</summary>
		/// <param name="Node">The DCOM node name of the desired OPC Server host. If this parameter is not provided, the local host is assumed.</param>
		[DispId(1610743825), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object GetOPCServers([In, Optional, MarshalAs(UnmanagedType.Struct)] object Node);
		
		/// <summary>Connects to a specific OPC data source server. The server may be a local or remote server</summary>
		/// <param name="ProgID">The ProgID of the OPC data source server.</param>
		/// <param name="Node">The DCOM node name of the desired OPC Server host. If this parameter is not provided, the local host is assumed.</param>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1610743826)]
		void Connect([In, MarshalAs(UnmanagedType.BStr)] string ProgID, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Node);
		
		/// <summary>Disconnects from the OPC data source server.</summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1610743827)]
		void Disconnect();
		
		/// <summary>Creates an OPCBrowser object. OPC data source servers must support flat and/or hierarchical address spaces.</summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(1610743828), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		OPCBrowser CreateBrowser();
		
		/// <summary>Provides a description for the last error returned from an interface. The LCID used is the most recently set LCID.</summary>
		/// <param name="ErrorCode">Error code used to get description</param>
		[DispId(1610743829), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetErrorString([In] int ErrorCode);
		
		/// <summary>Retrieves a list of LocaleIDs supported by the OPC server</summary>
		[return: MarshalAs(UnmanagedType.Struct)]
		[DispId(1610743830), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		object QueryAvailableLocaleIDs();
		
		/// <summary>Queries for a list of properties available for a given item ID. For each available property, a property ID, property description and property data type is returned.</summary>
		/// <param name="ItemID">ID of the item whose properties are queried.</param>
		/// <param name="Count">Number of properties for the specified item.</param>
		/// <param name="PropertyIDs">The array of properties for the specified item.</param>
		/// <param name="Descriptions">The array of descriptions corresponding to the specified item's properties.</param>
		/// <param name="DataTypes">The array of data types corresponding to the specified item's properties.</param>
		[DispId(1610743831), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void QueryAvailableProperties([In, MarshalAs(UnmanagedType.BStr)] string ItemID, out int Count, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] out Array PropertyIDs, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)] out Array Descriptions, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I2)] out Array DataTypes);
		
		/// <summary>Returns the item properties for a particular item.</summary>
		/// <param name="ItemID">Item ID of the item whose properties are retrieved.</param>
		/// <param name="Count">Number of properties being retrieved.</param>
		/// <param name="PropertyIDs">IDs of the properties to be retrieved from the server.</param>
		/// <param name="PropertyValues">Values of the properties being retrieved.</param>
		/// <param name="Errors">Result codes corresponding to the retrieving of each specified item property.</param>
		[DispId(1610743832), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void GetItemProperties([In, MarshalAs(UnmanagedType.BStr)] string ItemID, [In] int Count, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] ref Array PropertyIDs, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_VARIANT)] out Array PropertyValues, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] out Array Errors);
		
		/// <summary>This function translates the requested item properties to item IDs that can be used while calling the OPCItems collection's AddItems method to create an OPCGroup. If the server does not support the VT_ITEM_ID property for property lookups, then the API will return E_NOTIMPL to the client.</summary>
		/// <param name="ItemID">ID of the item whose properties are being looked up.</param>
		/// <param name="Count">Number of item properties.</param>
		/// <param name="PropertyIDs">IDs of the properties to be looked up.</param>
		/// <param name="NewItemIDs">Returned item IDs.</param>
		/// <param name="Errors">Result codes identifying any errors corresponding to the specified item properties.</param>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1610743833)]
		void LookupItemIDs([In, MarshalAs(UnmanagedType.BStr)] string ItemID, [In] int Count, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] ref Array PropertyIDs, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)] out Array NewItemIDs, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] out Array Errors);
	}
}
