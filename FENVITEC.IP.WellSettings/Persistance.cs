using System;

namespace FENVITEC.IP.WellSettings.Persistance
{
    /// <summary>The name a well settings class is stored under in a well.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class PersistanceIdAttribute : Attribute
    {
        public PersistanceIdAttribute(string id)
        {
            Id = id;
        }

        public string Id { get; private set; }
    }

    /// <summary>Reads the named buffers that a settings object wrote.</summary>
    public interface IPersistableReader
    {
        /// <summary>The buffer stored under name; empty when none is.</summary>
        byte[] ReadBuffer(string name);
    }

    /// <summary>Stores named buffers of a settings object.</summary>
    public interface IPersistableWriter
    {
        void Write(string name, byte[] buffer);
    }
}
