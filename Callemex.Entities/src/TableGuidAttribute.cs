/*
 * Tags a class, once and without inheritance, with a table GUID string, kept exactly as passed and
 * exposed through TableGuid.
 */
using System;

namespace Callemex.Entities
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class TableGuidAttribute : Attribute
    {
        private string _tableGuid;

        public TableGuidAttribute(string tableGuid)
        {
            this._tableGuid = tableGuid;
        }

        public string TableGuid
        {
            get { return this._tableGuid; }
        }
    }
}
