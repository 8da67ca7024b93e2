namespace Callemex.Configuration
{
	/// <summary>
	/// The sections of a .set file that SetFileReader reads; its callers add the ones they read.
	/// </summary>
	internal enum SetFileSection
	{
	}
}
