namespace Callemex.IO.DeviationSurvey
{
	/// <summary>
	/// Defines file type constants for deviation survey data files.
	/// </summary>
	public static class Constants
	{
		/// <summary>
		/// The dev file extensions
		/// </summary>
		public static readonly string DevFileExtensions = ".dev";
	}
}
