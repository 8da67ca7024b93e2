/*
 * Ties one attribute to a geobody, with an optional type and sample rate. The geobody is given
 * both by GeobodyId and by the Geobody reference, which are set separately.
 */
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{  
    public class GeobodyAttribute : KingdomPocoEntityBase, IKingdomPocoEntity
    {
         public GeobodyAttribute()
        {
        }

        public int GeobodyId { get; set; }        

        public int AttributeId { get; set; }

        public System.Nullable<int> Type { get; set; }

        public System.Nullable<double> SampleRate { get; set; }

        public virtual POCO.Geobody Geobody { get; set; }

    }
}
