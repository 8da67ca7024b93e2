namespace FENVITEC.ExternalDB.DLIS.Reader.UI
{
	/// <summary>The rules on the names that the wizard gives the curves it loads.</summary>
	public static class CurveNaming
	{
		/// <summary>Index curves, which keep their names whatever prefix or suffix the user adds (upper case).</summary>
		public static readonly string[] InvariantCurveNames = { "DEPTH", "TIME", "DATETIME" };

		/// <summary>Characters that a curve name prefix or suffix may not hold: ':' parts a set from its curve, ';' parts names.</summary>
		public static readonly char[] CharactersNotAllowedForCurveNameExtensions = { ':', ';' };
	}
}
