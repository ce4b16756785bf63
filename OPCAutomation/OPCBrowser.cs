using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace OPCAutomation
{
	/// <summary>Represents the client side of the OPCBrowser interface.</summary>
	[ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("28E68F94-8D75-11D1-8DC3-3C302A000000")]
	public interface OPCBrowser : IEnumerable
	{
		/// <summary>Indicates whether the address space for a particular OPC server is flat or hierarchical.</summary>
		[DispId(1610743808)]
		int Organization { [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        
        /// <summary>Determines which tag names are displayed, if any, based on the FilterType property.</summary>
		[DispId(1610743809)]
		string Filter
        {
			// The value crosses COM as a BSTR. Changing the filter affects what the next
			// ShowBranches or ShowLeafs lists.
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(1610743809), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			// The getter and setter share one DispId because together they form one COM property.
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1610743809)]
			[param: In, MarshalAs(UnmanagedType.BStr)]
			set;
		}
        
        /// <summary>The native data type used to filter the server items when building a list of available server items.</summary>
		[DispId(1610743811)]
		short DataType
        {
			// Holds a VARIANT type code as a short, the same width as the DataTypes returned by
			// QueryAvailableProperties.
			[DispId(1610743811), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			// Takes effect when the list is next built by ShowBranches or ShowLeafs.
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1610743811)]
			[param: In]
			set;
		}
        
        /// <summary>The access rights filter to use  while building a list of available server items.</summary>
		[DispId(1610743813)]
		int AccessRights
        {
			// Uses OPCAccessRights flags: 1 for readable, 2 for writable, or 3 for both.
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1610743813)]
			get;
			// Takes effect when the list is next built.
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1610743813)]
			[param: In]
			set;
		}
        
        /// <summary>Gets the current branch in the list of available server items as a fully qualified branch name.</summary>
		[DispId(1610743815)]
		string CurrentPosition
        {
			// Read-only. It changes only through MoveUp, MoveDown, MoveTo and MoveToRoot.
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(1610743815), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
		}
        
        /// <summary>Returns the number of available server items in the current branch which meet the currently set browse filter criteria (AccessRights, Filter and DataType).</summary>
		[DispId(1610743816)]
		int Count { [DispId(1610743816), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        
        /// <summary>Returns an enumerator of the available server items.</summary>
		[TypeLibFunc(TypeLibFuncFlags.FRestricted), DispId(-4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();
        
		/// <summary>
		/// Returns one name from the list built most recently. ItemSpecifier is a VARIANT, so an
		/// index or a name can both be passed.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1610743818)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string Item([In, MarshalAs(UnmanagedType.Struct)] object ItemSpecifier);

        /// <summary>This method causes the OPCBrowser object to build a list of available server branches in the current position.</summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1610743819)]
		void ShowBranches();
        
        /// <summary>This method causes the OPCBrowser object to build a list of available server items in the current position.</summary>
		/// <remarks>If the Flat parameter is FALSE, leaf names returned from this function must be qualified with the information returned from a call to GetItemID, since leaves from different branches can have identical names.</remarks>
		/// <param name="Flat">Indicates whether or not only the leaves within and below the current position should be displayed. Values are: FALSE, meaning display only leaves in the current position or TRUE, meaning display leaves in the current branch and all sub-branches.</param>
		[DispId(1610743820), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void ShowLeafs([In, Optional, MarshalAs(UnmanagedType.Struct)] object Flat);
        
        /// <summary>This method causes the OPCBrowser object to move up one branch in the server's hierarchical address space.</summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1610743821)]
		void MoveUp();
        
        /// <summary>This method causes the OPCBrowser object to move to the root branch in the server's hierarchical address space.</summary>
		[DispId(1610743822), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void MoveToRoot();
        
        /// <summary>This method causes the OPCBrowser object to move down one branch in the server's hierarchical address space.</summary>
		[DispId(1610743823), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void MoveDown([In, MarshalAs(UnmanagedType.BStr)] string Branch);
        
        /// <summary>This method causes the OPCBrowser object to move to an arbitrary branch in the server's hierarchical address space.</summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1610743824)]
		void MoveTo([In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)] ref Array Branches);
        
        /// <summary>This method returns the fully qualified item ID (used in AddItem calls) for a leaf item known to have a particular local name. This method is only guaranteed to work for leaves immediately below the current browser position.</summary>
		[DispId(1610743825), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetItemID([In, MarshalAs(UnmanagedType.BStr)] string Leaf);
        
        /// <summary>Queries for the set of access paths available through the server for a specified item.</summary>
		/// <param name="ItemID">The item's ID.</param>
		[DispId(1610743826), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object GetAccessPaths([In, MarshalAs(UnmanagedType.BStr)] string ItemID);
	}
}
