using System;

namespace FENVITEC.IP.ImageAnalysis.Data.Statistics {
	/// <summary>
	/// Position in 3d space. The matrix class is a column matrix and points need to be
	/// represented as a single-width matrix.
	/// </summary>
	public class Point3 {

		//================================================
		// Public Members
		//================================================
		
		public float X, Y, Z, W = 1;

		//================================================
		// Constructors
		//================================================

		/// <summary>
		/// Default Constructor. All values are set to 0
		/// </summary>
		public Point3() {}

		/// <summary>
		/// Constructor. Set all point values.
		/// </summary>
		public Point3(float x, float y, float z, float w) {
			// W is set explicitly here. The default constructor leaves W at 1 and X, Y and Z at 0.
			X = x; Y = y; Z = z; W = w;
		}

		/// <summary>
		/// Copy Constructor
		/// </summary>
		public Point3(Point3 point) {
			X = point.X; Y = point.Y; Z = point.Z; W = point.W;
		}

		//================================================
		// Interface Methods
		//================================================
		/// <summary>
		/// Transforms this point by matrix
		/// </summary>
		public void Transform(Matrix matrix) {
			Matrix pointMatrix = matrix;
			float[] pt;
			// W is multiplied in as the fourth component, so a translation in the matrix moves the
			// point only when W is non-zero.
			pt = pointMatrix.VectorMultiply(new float[] { X, Y, Z, W });
			X = pt[0]; Y = pt[1]; Z = pt[2]; W = pt[3];
		}


		/// <summary>
		/// Get the point's magnitude
		/// </summary>
		/// <returns></returns>
		public double GetMagnitude() {
			// W is ignored, so only the x, y, z length is returned.
			return Math.Sqrt(X * X + Y * Y + Z * Z);
		}

		/// <summary>
		/// Adds two points together
		/// </summary>
		/// <param name="first"></param>
		/// <param name="second"></param>
		/// <returns></returns>
		public static Point3 operator +(Point3 first, Point3 second) {
			// The result's W stays at 1 whatever the W of either operand.
			Point3 result = new Point3();
			result.X = first.X + second.X;
			result.Y = first.Y + second.Y;
			result.Z = first.Z + second.Z;
			return result;
		}

		/// <summary>
		/// Generates a point from spherical coordinates given in radians
		/// </summary>
		/// <param name="azimuth"></param>
		/// <param name="inclination"></param>
		/// <returns></returns>
		public static Point3 FromSphericalCoordinates(double azimuth, double inclination, double radius) {
			Point3 result = new Point3();

			// Azimuth is measured from +Y toward +X, and inclination from +Z. For example, azimuth
			// 90°, inclination 90° and radius 1 give (1, 0, 0).
			result.X = (float)(radius * Math.Sin(inclination) * Math.Sin(azimuth));
			result.Y = (float)(radius * Math.Sin(inclination) * Math.Cos(azimuth));
			result.Z = (float)(radius * Math.Cos(inclination));
			return result;
		}

		/// <summary>
		/// Generates a point from spherical coordinates given in degrees
		/// </summary>
		/// <param name="azimuth"></param>
		/// <param name="inclination"></param>
		/// <returns></returns>
		public static Point3 FromSphericalCoordinatesDegrees(double azimuth, double inclination, double radius) {
			azimuth *= FENVITEC.IP.Kernel.Services.BasicGeometry.Constants.RADIANS_PER_DEGREE;
			inclination *= FENVITEC.IP.Kernel.Services.BasicGeometry.Constants.RADIANS_PER_DEGREE;

			return FromSphericalCoordinates(azimuth, inclination, radius);
		}

		/// <summary>
		/// Generates a point from wellpath coordinates
		/// </summary>
		/// <param name="inc">Inclination in degrees</param>
		/// <param name="azi">Azimuth in degrees</param>
		/// <returns></returns>
		public static Point3 FromWellpathIncAzi(double inc, double azi) {
			azi *= FENVITEC.IP.Kernel.Services.BasicGeometry.Constants.RADIANS_PER_DEGREE;
			inc *= FENVITEC.IP.Kernel.Services.BasicGeometry.Constants.RADIANS_PER_DEGREE;

			Point3 point = new Point3();
			// Unlike FromSphericalCoordinates, cos(azi) goes to X, so azimuth is measured from +X
			// toward +Y. For example, inc 90 and azi 0 give (1, 0, 0). The result always has unit
			// length.
			point.X = (float)( Math.Sin(inc) * Math.Cos(azi) );
			point.Y = (float)( Math.Sin(inc) * Math.Sin(azi) );
			point.Z = (float)( Math.Cos(inc) );
			return point;
		}

		/// <summary>
		/// Converts the point into standard geological spherical coordinates with a radius
		/// of 1.
		/// </summary>
		/// <returns>azimuth, inclination</returns>
		public void ToSphericalGeologicalCoordinatesDegrees(out double azimuth, out double inclination, out double radius) {
			// Radius is always reported as 1, whatever the point's magnitude.
			radius = 1;

			// Derive inclination
			Double planeMagnitude = Math.Sqrt(X * X + Y * Y);
			if (Z == 0) {
				// A point with Z equal to 0 is horizontal. When Z is negative, Atan gives a
				// negative inclination, which is corrected at the end of this method.
				inclination = 90;
			} else {
				inclination = FENVITEC.IP.Kernel.Services.BasicGeometry.Constants.DEGREES_PER_RADIANS * Math.Atan(planeMagnitude / Z);
			}

			// Dervive azimuth
			if (Y == 0) {
				if (X == 0) {
					// A point on the Z axis has no defined azimuth, so 0 is reported.
					azimuth = 0;
				} else if (X >= 0) {
					azimuth = 90;
				} else {
					azimuth = 270;
				}
			} else if (X >= 0) {
				azimuth = Math.Atan(X / Y) * FENVITEC.IP.Kernel.Services.BasicGeometry.Constants.DEGREES_PER_RADIANS;
				if (Y < 0) {
					// Here X is at least 0 and Y is negative. For example, X=1 and Y=-1 give Atan
					// -45, which becomes 135.
					azimuth = 180 + azimuth;
				}
			} else {
				// X is negative. X=-1, Y=1 gives 360-45=315. X=-1, Y=-1 gives 360+45=405, which
				// the next step brings back to 225.
				azimuth = 360 + Math.Atan(X / Y) * FENVITEC.IP.Kernel.Services.BasicGeometry.Constants.DEGREES_PER_RADIANS;
				if (azimuth > 360) {
					azimuth = azimuth - 180;
				}
			}

			// Tweak
			if (inclination < 0) {
				// A point below the horizontal is turned to the opposite direction. The azimuth is
				// not wrapped afterwards, so 315 becomes 495.
				azimuth = azimuth + 180;
				inclination = -inclination;
			}
		}

		/// <summary>
		/// Converts the point into standard Wellpath coordinates with degrees.
		/// </summary>
		/// <returns>inc, azi</returns>
		public void ToWellpathCoordinatesDegrees(out double inclination, out double azimuth) {
			// Acos assumes unit length, and Z outside -1 to 1 gives NaN. Atan2 measures from +X
			// toward +Y, matching FromWellpathIncAzi, and gives -180 to 180.
			inclination = FENVITEC.IP.Kernel.Services.BasicGeometry.Constants.DEGREES_PER_RADIANS * (Math.Acos(Z));
			azimuth = FENVITEC.IP.Kernel.Services.BasicGeometry.Constants.DEGREES_PER_RADIANS * (Math.Atan2(Y, X));
		}

		/// <summary>
		/// Human-readable string representation of the scalar.
		/// </summary>
		/// <returns></returns>
		public override string ToString() {
			// W is not included in the text.
			return string.Format("{0}, {1}, {2}", X, Y, Z);
		}
	}
}
