/*
 * An immutable point of three single-precision coordinates; X, Y and Z are set once by the
 * constructor and cannot change afterwards.
 */
namespace FENVITEC.FieldModel.Picks
{
	public class Point3f
	{
        public Point3f(float x, float y, float z)
        {
            this.X = x;
            this.Y = y;
            this.Z = z;
        }

		public float X
		{
            get;
            private set;
		}
		public float Y
		{
            get;
            private set;
		}
		public float Z
		{
			get;
			private set;
		}
	}
}
