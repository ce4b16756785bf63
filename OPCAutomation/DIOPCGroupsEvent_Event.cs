using System.Runtime.InteropServices;

namespace OPCAutomation
{
	/// <summary>Events of the OPCGroups collection.</summary>
	[ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface DIOPCGroupsEvent_Event
	{
		/// <summary>Raised when any active item of any subscribed group in the collection changes value or quality.</summary>
		event DIOPCGroupsEvent_GlobalDataChangeEventHandler GlobalDataChange;
	}
}
