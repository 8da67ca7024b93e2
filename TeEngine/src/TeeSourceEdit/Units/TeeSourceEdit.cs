/*
 * Holds an empty source-editor initialization method that does nothing when called.
 */
using Borland.Vcl;

namespace TeeSourceEdit.Units
{
	public sealed class TeeSourceEdit
	{
		public static void InitializeSourceEditor()
		{
		}
	}
}
