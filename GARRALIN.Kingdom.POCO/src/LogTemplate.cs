/*
 * Entity for a named log template owned by an author. It holds a packed byte payload, an
 * authored-name id, an abbreviation and a template type, and has no navigation properties.
 */
using System;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class LogTemplate : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public LogTemplate()
        {
        }
    
        public string Name { get; set; }
        public int OwningAuthorId { get; set; }
        /// <summary>
        /// Opaque bytes; the class does not interpret them.
        /// </summary>
        public byte[] PackedData { get; set; }
        public int AuthoredNameId { get; set; }
        public string Abbreviation { get; set; }
        public int TemplateType { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        public Nullable<System.DateTime> LastModifyDate { get; set; }
    }
}
