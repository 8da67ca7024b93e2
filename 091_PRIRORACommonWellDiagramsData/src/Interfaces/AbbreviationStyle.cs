namespace PRIRORA.Common.WellDiagrams.Data.Interfaces
{
	/// <summary>
	/// Chooses how labels are abbreviated. None leaves them unabbreviated.
	/// </summary>
	public enum AbbreviationStyle
	{
		None,
		Baker
	}
}
