using System.Runtime.InteropServices;

namespace OPCAutomation
{
	/// <summary>The OPCGroups collection of an OPCServer, with its GlobalDataChange event.</summary>
	[ComImport, Guid("28E68F95-8D75-11D1-8DC3-3C302A000000")]
	public interface OPCGroups : IOPCGroups, DIOPCGroupsEvent_Event
	{
	}
}
