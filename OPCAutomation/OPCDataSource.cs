namespace OPCAutomation
{
	/// <summary>Defines whether to read data from the data source (device) or cache.</summary>
	public enum OPCDataSource
	{
		/// <summary>Read from OPC cache.</summary>
		OPCCache = 1,
		/// <summary>Read from device.</summary>
		OPCDevice
	}
}
