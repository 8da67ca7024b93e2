namespace GARRALIN.Kingdom.WellQuery.Serialization
{
    /// <summary>
    /// An object told before and after it is written as XML.
    /// </summary>
    public interface IXmlSerializationCallback
    {
        void OnSerializing();

        void OnSerialized();
    }
}
