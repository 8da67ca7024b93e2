/*
 * Entity for one interval in a zone set, with top and bottom depths, their pick names, units, a
 * lock flag and the zone's parameters.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace FENVITEC.IP.Database.Entities.Model
{
    public class Zone
    {
        #region Public Entity Framework Properties
        /// <summary>
        /// The key is assigned by the application, not by the database.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public virtual int ZoneID { get; set; }

        public virtual ZoneSet ZoneSet { get; set; }

        /// <summary>
        /// By Entity Framework naming convention, this is the foreign key behind the ZoneSet
        /// navigation property.
        /// </summary>
        public virtual int ZoneSetID { get; set; }

        public virtual int ZoneIndex { get; set; }

        public virtual string ZoneName { get; set; }

        public virtual double TopDepth { get; set; }

        public virtual double BottomDepth { get; set; }

        public virtual string TopDepthPickName { get; set; }

        public virtual string BottomDepthPickName { get; set; }

        public virtual string Units { get; set; }

        /// <summary>
        /// ZoneParser sets this to ZoneIndex, so the two hold the same number.
        /// </summary>
        public virtual int Number { get; set; }

        public virtual bool Locked { get; set; }
                
        public virtual ICollection<Parameter> Parameters { get; set; }

        #endregion

        #region Constructors
        #endregion
    }
}
