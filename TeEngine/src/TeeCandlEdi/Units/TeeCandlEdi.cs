/*
 * Registers the candle editor class from the static constructor, so it runs once, when the type is
 * first used.
 */
namespace TeeCandlEdi.Units
{
	public sealed class TeeCandlEdi
	{
		static TeeCandlEdi()
		{
			TeeCandlEdi.RegisterCandleEditor();
		}
		
		public static void RegisterCandleEditor()
		{
			Borland.Vcl.Units.Classes.RegisterClass(TCandleEditor.CandleEditorFactory.cvc);
		}
	}
}
