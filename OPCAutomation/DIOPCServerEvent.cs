/*
 * Declares the dispatch-only COM event interface through which a server reports shutdown, passing
 * its reason as a BSTR.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace OPCAutomation
{
	/// <summary>This Interface is the event interface of the Custom OPCServer object.</summary>
	[ComImport, Guid("28E68F93-8D75-11D1-8DC3-3C302A000000"), TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface DIOPCServerEvent
	{
		/// <summary>
		/// PreserveSig keeps the signature as written, so a failing HRESULT is not turned into an
		/// exception.
		/// </summary>
		[DispId(1), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void ServerShutDown([In, MarshalAs(UnmanagedType.BStr)] string Reason);
	}
}
