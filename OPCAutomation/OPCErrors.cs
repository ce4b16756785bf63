namespace OPCAutomation
{
	/// <summary>These values are the error return codes on OPC interface functions and methods.</summary>
	public enum OPCErrors
	{
		/// <summary>
		/// Values with the high bit set are HRESULT failures, for example -1073479679 is
		/// 0xC0040001.
		/// </summary>
		OPCInvalidHandle = -1073479679,
		OPCBadType = -1073479676,
		OPCPublic = -1073479675,
		OPCBadRights = -1073479674,
		OPCUnknownItemID = -1073479673,
		OPCInvalidItemID = -1073479672,
		OPCInvalidFilter = -1073479671,
		OPCUnknownPath = -1073479670,
		OPCRange = -1073479669,
		OPCDuplicateName = -1073479668,
		/// <summary>
		/// The positive values are success codes with warnings: 262157 is 0x0004000D. The members
		/// after it take the next values, 262158 and 262159.
		/// </summary>
		OPCUnsupportedRate = 262157,
		OPCClamp,
		OPCInuse,
		OPCInvalidConfig = -1073479664,
		OPCNotFound = -1073479663,
		OPCInvalidPID = -1073479165
	}
}
