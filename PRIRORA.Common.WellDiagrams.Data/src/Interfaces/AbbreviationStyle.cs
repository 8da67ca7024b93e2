namespace PRIRORA.Common.WellDiagrams.Data.Interfaces
{
	/// <summary>
	/// Chooses how labels are abbreviated. None leaves them unabbreviated.
	/// </summary>
	public enum AbbreviationStyle
	{
		None,
		Baker,
		/// <summary>The names the charting part uses: full words, or the short forms of well files.</summary>
		Small = None,
		Files = Baker
	}
}
