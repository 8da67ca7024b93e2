/*
 * Holds only an empty initialization hook that performs no work.
 */
namespace TeeDraw3D
{
	namespace Units
	{
		public sealed class TeeDraw3D
		{
			public static void InitializeDraw3D()
			{
			}
		}
	}
}
