namespace Callemex.Configuration
{
	/// <summary>
	/// The keys of a .set file that SetFileReader reads; its callers add the ones they read.
	/// </summary>
	internal enum SetFileKey
	{
	}
}
