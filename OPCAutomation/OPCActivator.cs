using System.Runtime.InteropServices;

namespace OPCAutomation
{
	/// <summary>The OPCActivator object, created as OPCActivatorClass.</summary>
	[ComImport, Guid("860A4800-46A4-478B-A776-7F3A019369E3"), CoClass(typeof(OPCActivatorClass))]
	public interface OPCActivator : IOPCActivator
	{
	}
}
