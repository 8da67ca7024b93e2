/*
 * Tags a class with one GUID string, stored as given and read back through ObjectGuid; subclasses
 * don't inherit it, and a class can carry it only once.
 */
using System;

namespace Callemex.Entities
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class ObjectGuidAttribute : Attribute
    {
        private string _objectGuid;

        public ObjectGuidAttribute(string objectGuid)
        {
            this._objectGuid = objectGuid;
        }

        public string ObjectGuid
        {
            get { return this._objectGuid; }
        }
    }
}
