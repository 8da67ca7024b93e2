/*
 * Declares paired operations that turn a T into a string or file and read one back.
 */
namespace GARRALIN.Kingdom.WellQuery.Serialization
{
  public interface IXmlSerializer<T>
  {
    #region Methods

    T Deserialize(string serializedObj);

    T DeserializeFromFile(string filePath);

    string Serialize(T obj);

    void SerializeToFile(string filePath, T obj);

    #endregion
  }
}
