using System;
using System.IO;
using System.Xml.Serialization;
using FENVITEC.IP.Kernel.Database;

namespace FENVITEC.IP.Project
{
    /// <summary>Named objects of the current user, kept as XML in the open project database.</summary>
    public interface ICurrentUserObjectIoXml
    {
        /// <summary>The object saved under name, or null when none is.</summary>
        T LoadUserNamedObjectFromDatabase<T>(string name) where T : class;

        void SaveUserNamedObjectToDatabase<T>(string name, T value) where T : class;
    }

    /// <summary>
    /// Keeps each object as name.xml in the database's UserObjects folder of the user.
    /// </summary>
    public class CurrentUserObjectIoXml : ICurrentUserObjectIoXml
    {
        private static string PathOf(string name)
        {
            var database = (FileBasedDatabaseAccess)ProjectManager.Instance.Database;
            return Path.Combine(database.DatabasePath, "UserObjects", Environment.UserName, name + ".xml");
        }

        public T LoadUserNamedObjectFromDatabase<T>(string name) where T : class
        {
            string path = PathOf(name);
            if (!File.Exists(path))
                return null;
            using (var stream = File.OpenRead(path))
                return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
        }

        public void SaveUserNamedObjectToDatabase<T>(string name, T value) where T : class
        {
            string path = PathOf(name);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (var stream = File.Create(path))
                new XmlSerializer(typeof(T)).Serialize(stream, value);
        }
    }
}
