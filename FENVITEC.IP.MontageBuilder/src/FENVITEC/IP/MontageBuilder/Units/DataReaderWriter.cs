namespace FENVITEC.IP.MontageBuilder.Units
{
  /// <summary>
  /// The unit that TDataReaderWriter and TSerializationBinder are declared in; it declares no
  /// members.
  /// </summary>
  public sealed class DataReaderWriter
  {
  }
}
