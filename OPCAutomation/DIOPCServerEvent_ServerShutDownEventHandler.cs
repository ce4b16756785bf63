using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace OPCAutomation
{
	/// <summary>Represents the method that will handle the ServerShutDown event of an OPCServer object.</summary>
	/// <param name="Reason">The reason for shutting down the OPC server.</param>
	[ComVisible(false)]
	public delegate void DIOPCServerEvent_ServerShutDownEventHandler([In, MarshalAs(UnmanagedType.BStr)] string Reason);
}
