/*
 * Entity Framework entity for one curve set of a well: its names, curve count, irregular flag,
 * depth sampling and curves.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace FENVITEC.IP.Database.Entities.Model
{
    public class CurveSet
    {
        #region Public Entity Framework Properties
        /// <summary>
        /// The database does not generate this key, so each new row needs a unique CurveSetID
        /// assigned before saving.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public virtual int CurveSetID { get; set; }     

        public virtual Well Well { get; set; }

        public virtual int WellID { get; set; }

        public virtual string ShortName { get; set; }

        public virtual string LongName { get; set; }

        public virtual string LongDisplayName { get; set; }

        public virtual int CurveCount { get; set; }

        public virtual bool IsIrregular { get; set; }

        /// <summary>
        /// Stays 0 when CurveSetParser found no depth curve on the source.
        /// </summary>
        public virtual int NumberOfDepthSamples { get; set; }

        public virtual double Spacing { get; set; }

        public virtual ICollection<Curve> Curves { get; set; }

        #endregion

        #region Constructors
        #endregion
    }
}
