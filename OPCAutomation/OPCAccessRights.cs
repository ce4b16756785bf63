namespace OPCAutomation
{
	/// <summary>These constants define the access rights available for an item.</summary>
	public enum OPCAccessRights
	{
		/// <summary>Indicates that the item is readable.</summary>
		OPCReadable = 1,
		/// <summary>Indicates that the item is writable.</summary>
		OPCWritable = 2
	}
}
