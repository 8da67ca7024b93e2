/*
 * Registers the bubble series editor factory with the class registry as soon as the type is
 * initialized.
 */
namespace TeeBubbleEdit.Units
{
	public sealed class TeeBubbleEdit
	{
		static TeeBubbleEdit()
		{
			RegisterBubbleEditor();
		}

		public static void RegisterBubbleEditor()
		{
			Borland.Vcl.Units.Classes.RegisterClass(TBubbleSeriesEditor.BubbleSeriesEditorFactory.Instance);
		}
	}
} // End of namespace TeeBubbleEdit.Units
