using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace OPCAutomation
{
	/// <summary>Represents the method that will handle the OPCGroups GlobalDataChange event of an OPCServer object.</summary>
	/// <param name="TransactionID">Transaction identifier.</param>
	/// <param name="GroupHandle">Client group identifier. Zero indicates "refresh"</param>
	/// <param name="NumItems">The number of items being returned.</param>
	/// <param name="ClientHandles">The client identifier for each item returned.</param>
	/// <param name="ItemValues">The value for each item returned.</param>
	/// <param name="Qualities">The quality for each item returned.</param>
	/// <param name="TimeStamps">The timestamp for each item returned.</param>
	[ComVisible(false)]
	public delegate void DIOPCGroupsEvent_GlobalDataChangeEventHandler([In] int TransactionID, [In] int GroupHandle, [In] int NumItems, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] ref Array ClientHandles, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_VARIANT)] ref Array ItemValues, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] ref Array Qualities, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_DATE)] ref Array TimeStamps);
}
