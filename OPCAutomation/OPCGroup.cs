using System.Runtime.InteropServices;

namespace OPCAutomation
{
	/// <summary>The OPCGroup object: a server-side group seen through its IOPCGroup interface.</summary>
	[ComImport, Guid("28E68F96-8D75-11D1-8DC3-3C302A000000")]
	public interface OPCGroup : IOPCGroup
	{
	}
}
