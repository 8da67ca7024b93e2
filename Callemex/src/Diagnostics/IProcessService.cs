namespace Callemex.Diagnostics
{
	/// <summary>
	/// Starts, ends and brings to the front the processes of the machine.
	/// </summary>
	public interface IProcessService
	{
		int Start(string path, string arguments);

		int StartMinimized(string path, string arguments);

		int Start(string path);

		void Kill(int processId);

		int CurrentProcessId { get; }

		bool BringProcessToFront(int processId);

		int Launch(string path);
	}
}
