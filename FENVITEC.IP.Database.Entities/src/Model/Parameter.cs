/*
 * Entity for one named parameter of a zone. It stores the type as text, a string form of the value
 * and every typed value field side by side.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace FENVITEC.IP.Database.Entities.Model
{
    public class Parameter
    {
        #region Public Entity Framework Properties
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public virtual int ParameterID { get; set; }     

        public virtual Zone Zone { get; set; }

        /// <summary>
        /// By Entity Framework naming convention, this is the foreign key behind the Zone
        /// navigation property.
        /// </summary>
        public virtual int ZoneID { get; set; }

        public virtual string Name { get; set; }

        public virtual string ParameterType { get; set; }

        /// <summary>
        /// ParameterParser fills this only from the field that matches ParameterType.
        /// </summary>
        public virtual string ValueAsString { get; set; }

        public virtual bool BoolValue { get; set; }

        public virtual string CurveNameValue { get; set; }

        public virtual double NumericValue { get; set; }

        public virtual string TextValue { get; set; }

        #endregion

        #region Constructors
        #endregion
    }
}
