using System.Runtime.InteropServices;

namespace OPCAutomation
{
	/// <summary>The OPCServer object: an OPC data source (server) seen through its IOPCAutoServer interface.</summary>
	[ComImport, Guid("28E68F92-8D75-11D1-8DC3-3C302A000000")]
	public interface OPCServer : IOPCAutoServer
	{
	}
}
