/*
 * Extends the two-dimensional point with a Z value, where NaN means no height. Equals delegates to
 * CompareTo, so two points are equal exactly when the base comparison ties and both Z values match
 * or are both NaN.
 */
using System;
using System.Text;
namespace IxteVio.Carto
{
	public class Point3d : Point2d
	{
        private double m_z;

        private const int MODULO_PRIME = 29;
        private const int BINARY_SHIFT = 32;

        public double Z {
		get { return m_z; }
            set { m_z = value; }
        }

        /// <summary>
	/// Constructs a new null point.
	/// </summary>
        public Point3d () : base()
		{
            // A NaN Z is what CompareTo, GetHashCode and ToString treat as a missing height.
            m_z = Double.NaN;
	}
	
	/// <summary>
	/// Constructs a new point with the given coordinates.
	/// </summary>
	/// <param name="xCoord">x-coordinate</param>
	/// <param name="yCoord">y-coordinate</param>
	/// <param name="zCoord">z-coordinate</param>
        public Point3d (double xCoord, double yCoord, double zCoord) : base(xCoord, yCoord)
		{
            m_z = zCoord;
        }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        /// <param name="p">the data to copy</param>
        public Point3d( Point3d p) : base(p)
		{
            m_z = p.Z;
        }

        /// <summary>
        /// Declared with new rather than override, so a call through a Point2d reference runs the
        /// base comparison and ignores Z. Once the base parts tie, an argument that is not a
        /// Point3d ranks below this point.
        /// </summary>
        public new int CompareTo( Point2d p)
		{
			int lCompare = base.CompareTo( p);
			if (lCompare != 0)
            {return lCompare;}
            
            if (!(p is Point3d))
            {return 1;} 
            
            Point3d ptr = (Point3d)p;
            if (Double.IsNaN(Z) && Double.IsNaN(ptr.Z))
            {return 0;}
            // NaN heights sort after every number: NaN against a Z of 4 returns 1.
            if (Double.IsNaN(Z))
            {return 1;}
            if (Double.IsNaN(ptr.Z))
            {return -1;}
            
            double diff = Z - ptr.Z;
            if (diff != 0)
            {
                if (diff > 0)
				{return 1;}
				return -1;
            }
            return 0;
        }

        public override bool Equals( Object obj)
		{
            if (obj is Point3d) {
                Point3d p = (Point3d)obj;
                return (CompareTo( p) == 0);
            }
            return false;
        }

        public override int GetHashCode()
		{
            int result = base.GetHashCode();
            if (IsNull) {return result;}
			
            // For example, a Z of 61.2 becomes 61, which adds 61 % 29 = 3 to 32 times the base
            // hash; a negative Z adds a negative remainder.
            result *= BINARY_SHIFT;
            if (!Double.IsNaN(Z))
            {result += (int)(System.Convert.ToInt64(Z) % MODULO_PRIME);}
            
            return result;
        }

        public override string ToString()
		{
            if (IsNull) {return "[null]";}
			
            StringBuilder buf = new StringBuilder( "[");
            buf.Append( X).Append( ", ").Append( Y).Append( ", ");
            if (Double.IsNaN(Z))
            {buf.Append("NaN");}
            else
            {buf.Append(Z);}
            buf.Append( "]");
            return buf.ToString();
        }
    }
}
