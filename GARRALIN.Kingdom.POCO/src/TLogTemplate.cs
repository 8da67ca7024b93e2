/*
 * Holds a log template as a byte array together with a template type number, author ids and audit
 * fields.
 */
using System;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class TLogTemplate : KingdomPocoEntityBase, IKingdomPocoEntity
    {

        public int AuthoredNameId { get; set; }
        public int OwningAuthorId { get; set; }
        /// <summary>
        /// The class neither reads nor interprets these bytes; it only stores and returns them.
        /// </summary>
        public byte[] PackedData { get; set; }
        public int TemplateType { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        public Nullable<System.DateTime> LastModifyDate { get; set; }

    }
}
