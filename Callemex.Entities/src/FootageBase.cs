/*
 * Plain property bag of ids and audit fields shared by footage records, whose subclasses set their
 * kind through FootageType.
 */
using System;
namespace Callemex.Entities
{
    public class FootageBase
    {
        public FootageBase()
        {
        }
        public int Id { get; set; }
        public int? WellLocationId { get; set; }
        public int BoreholeId { get; set; }
        public int WellId { get; set; }
        public DateTime? CreateDate { get; set; }
        public string CreateBy { get; set; }
        public DateTime? LastModifyDate { get; set; }
        public string LastModifyBy { get; set; }
        public int? CreateById { get; set; }
        public int? LastModifyById { get; set; }
        /// <summary>
        /// Internal setter, so only this assembly, such as a subclass constructor, sets the kind;
        /// it stays null otherwise.
        /// </summary>
        internal int? FootageType { get; set; }
    }
}
