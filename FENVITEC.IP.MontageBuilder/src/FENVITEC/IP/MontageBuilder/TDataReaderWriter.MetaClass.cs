using Borland.Delphi;

namespace FENVITEC.IP.MontageBuilder
{
	public partial class TDataReaderWriter
	{
		/// <summary>
		/// The class reference of TDataReaderWriter, which its class methods take as Self.
		/// </summary>
		public class MetaClass : __na21253d601aa31a4612b438b
		{
			public static readonly MetaClass Instance = new MetaClass();

			protected MetaClass() : base(typeof(TDataReaderWriter))
			{
			}
		}
	}
}
