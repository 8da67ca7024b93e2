/*
 * Models a tilted plane through a round hole and gives its height at x,y positions. The hole-based
 * constructor places three points on a circle of the hole's radius at depths below, at and above
 * the nominal depth. CalcNormalVector then turns them into cross-product coefficients i, j, k and
 * a plane constant, which GetZ uses. Once the list reached through Points holds more than three
 * points, GetZ instead fits z = i + j·x + k·y by least squares, caches it by point count and
 * overwrites the same i, j, k fields. CalcNormalVector must run again after the first three points
 * change, or GetZ's three-point branch keeps using the old values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FENVITEC.IP.ImageAnalysis.Data.DataTypes;
using DT = FENVITEC.IP.ImageAnalysis.Data.DataTypes;
using FENVITEC.ThirdParty.GeneralMatrix;
using FENVITEC.IP.Measurements;

namespace FENVITEC.IP.ImageAnalysis.Data.Utils
{
    /// <summary>
    /// A simple x,y,z point
    /// </summary>
    public class IntPoint3D
    {
        /// <summary>
        /// Coordinates are doubles with no rounding; in PlaneData, Z carries depth and is the value
        /// GetZ returns for an X,Y position.
        /// </summary>
        public Double X, Y, Z;
        
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="x">x coordinate</param>
        /// <param name="y">y coordinate</param>
        /// <param name="z">z coordinate</param>
        public IntPoint3D(Double x, Double y, Double z)
        {
            X = x; Y = y; Z = z;
        }
    }

    /// <summary>
    /// handles calculation of normal vector for a plane
    /// </summary>
    public class PlaneData
    {
        /// <summary>
        /// Points are kept in insertion order. The first three drive the cross product, and the
        /// count chooses which method GetZ uses.
        /// </summary>
        private List<IntPoint3D> points = new List<IntPoint3D>();
        private Double[] vectorAB = new Double[3];
        private Double[] vectorAC = new Double[3];
        /// <summary>
        /// After CalcNormalVector, i, j and k hold the cross product from calcIJK. Once GetZ has
        /// fitted more than three points, they hold the least-squares constant, x slope and y slope
        /// instead.
        /// </summary>
        private Double i;
        private Double j;
        private Double k;
        private Double amplitude;
        /// <summary>
        /// Plane constant: the dot product of (i, j, k) with the first point. It is 0 when fewer
        /// than three points are present.
        /// </summary>
        private Double normalVector;
        private Double azimuth;
        /// <summary>
        /// Point count at the last least-squares fit. GetZ refits only when the count differs, so
        /// editing a point's coordinates in place keeps the old coefficients.
        /// </summary>
        private int lastPointCount;
        /// <summary>
        /// Azimuth-dependent offset, set only when CalcNormalVector runs with exactly three points;
        /// otherwise it keeps its last value.
        /// </summary>
        private Double adjuster;

        /// <summary>
        /// Vector from point 1 to point 0. Point 1 is the shared base of both edge vectors, so at
        /// least three points must exist.
        /// </summary>
        private void calcVectorsAB()
        {
            vectorAB[0] = points[0].X - points[1].X;
            vectorAB[1] = points[0].Y - points[1].Y;
            vectorAB[2] = points[0].Z - points[1].Z;
        }

        private void calcVectorsAC()
        {
            vectorAC[0] = points[2].X - points[1].X;
            vectorAC[1] = points[2].Y - points[1].Y;
            vectorAC[2] = points[2].Z - points[1].Z;
        }

        private void calcIJK()
        {
            // i and k are components of the cross product AB × AC. j is the y component with its
            // sign reversed (AB.x·AC.z − AB.z·AC.x), which is why GetZ adds Y·j and GetVector
            // subtracts y·j.
            i = vectorAB[1] * vectorAC[2] - vectorAC[1] * vectorAB[2];
            j = vectorAC[2] * vectorAB[0] - vectorAB[2] * vectorAC[0];
            k = vectorAB[0] * vectorAC[1] - vectorAC[0] * vectorAB[1];
        }

        public PlaneData()
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="holeDiameter"></param>
        /// <param name="theAzimuth"></param>
        /// <param name="angle"></param>
        /// <param name="nominalDepth"></param>
        public PlaneData(Double holeDiameter, Double theAzimuth, Double angle, Double nominalDepth)
        {
            Double r = holeDiameter / 2;
            Double x, y, z;

            azimuth = theAzimuth;
            // The rise across the full diameter is diameter·tan(angle), and the outer points sit
            // half of it below and above nominal depth. Example: diameter 10 at 45° gives amp 10
            // and amplitude 5.
            Double amp = holeDiameter * Math.Tan(Angle.ConvertDegreesToRadians(angle));
            amplitude = amp / 2.0;

            // Shifts azimuth down a full turn when adding 180 would pass 360, so 270 becomes −90.
            // The sines and cosines below are periodic, so the points land in the same places.
            if ((azimuth + 180.0) > 360)
                azimuth -= 360.0;

            // Each point lies on a circle of radius r centred at (r, r), at x = r(1 − cos θ), y =
            // r(1 + sin θ). With diameter 10, azimuth 0 and amplitude 5, this gives (10, 5) at
            // depth −5, (5, 10) at nominal depth and (0, 5) at +5.
            x = r * (1 - Math.Cos(Angle.ConvertDegreesToRadians(azimuth + 180)));
            y = r * (1 + Math.Sin(Angle.ConvertDegreesToRadians(azimuth + 180)));
            z = nominalDepth- amplitude;
            points.Add(new IntPoint3D(x, y, z));

            x = r * (1 - Math.Cos(Angle.ConvertDegreesToRadians(azimuth + 90)));
            y = r * (1 + Math.Sin(Angle.ConvertDegreesToRadians(azimuth + 90)));
            z = nominalDepth;
            points.Add(new IntPoint3D(x, y, z));

            x = r * (1 - Math.Cos(Angle.ConvertDegreesToRadians(azimuth)));
            y = r * (1 + Math.Sin(Angle.ConvertDegreesToRadians(azimuth)));
            z = nominalDepth + amplitude;
            points.Add(new IntPoint3D(x, y, z));

            // Computing here means GetZ and NormalVector are ready right after construction.
            CalcNormalVector();
        }
        /// <summary>
        /// Calculates the normal vector for a given set of 3 points
        /// </summary>
        public Double CalcNormalVector()
        {
            Double norm = 0;

            // With two or fewer points nothing is computed and the plane constant stays 0, which
            // GetZ treats as having no plane.
            if (points.Count > 2)
            {
                calcVectorsAB();
                calcVectorsAC();
                calcIJK();

                norm = i * points[0].X + j * points[0].Y + k * points[0].Z;
            }
            normalVector = norm;

            if (points.Count == 3)
            {
                // adjuster = sin²(azimuth) − sin(azimuth), which is 0 at azimuth 0 or 90 and 2 at
                // −90 (a wrapped 270). GetZ multiplies it by twice the amplitude.
                adjuster = (Math.Sin(Angle.ConvertDegreesToRadians(azimuth)) * Math.Sin(Angle.ConvertDegreesToRadians(azimuth))) -
                           (Math.Sin(Angle.ConvertDegreesToRadians(azimuth)));
            }

            return norm;
        }

        /// <summary>
        /// Get the Z or amplitude given the position in x,y cordinates of the plane
        /// </summary>
        public Double GetZ(Double X, Double Y)
        {
            Double z = 0.0;

            if (points.Count == 3)
            {
                // A plane constant of exactly 0 returns 0 instead of evaluating the plane.
                // Otherwise z solves i·X − j·Y + k·z = normalVector, then adjuster·2·amplitude is
                // added; adjuster 2 with amplitude 5 adds 20.
                if (normalVector != 0)
                {
                    return (((normalVector) - (X * i)) + (Y * j)) / k + adjuster * amplitude * 2.0;

                }

                return (0.0);
            }
            else
                if (points.Count > 3)
                {
                    if (lastPointCount != points.Count)
                    {
                        // Builds the overdetermined system [1, x, y]·c = z, one row per point.
                        // Solving it with GeneralMatrix gives the plane z = c0 + c1·x + c2·y that
                        // best fits all the points.
                        Double[][] a = new Double[points.Count][];
                        Double[] b = new Double[points.Count];
                        for (int x = 0; x < points.Count; x++)
                        {
                            a[x] = new Double[3];
                            a[x][0] = 1.0;
                            a[x][1] = points[x].X;
                            a[x][2] = points[x].Y;
                            b[x] = points[x].Z;
                        }
                        GeneralMatrix aa = new GeneralMatrix(a);
                        // A single column of points.Count rows holding the Z values.
                        GeneralMatrix bb = new GeneralMatrix(b, points.Count);
                        GeneralMatrix cc = aa.Solve(bb);

                        // Coefficients are copied only when the solution has three rows; otherwise
                        // i, j and k keep their previous values, yet lastPointCount is still
                        // updated.
                        if (cc.RowDimension == 3)
                        {
                            i = cc.GetElement(0, 0);
                            j = cc.GetElement(1, 0);
                            k = cc.GetElement(2, 0);
                        }
                        lastPointCount = points.Count;
                    }
                    return (i + (j * X) + (k * Y));
                }

            // Fewer than three points gives 0.
            return (z);
        }

        /// <summary>
        /// get the distance from the z axis that passes through x,y,z
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="z"></param>
        /// <returns></returns>
        public Double GetVector(Double x, Double y, Double z)
        {
            // Dot product of (x, y, z) with (i, −j, k), using whichever coefficients i, j and k
            // currently hold.
            return ((x * i) - (y * j) + (z * k));
        }

        /// <summary>
        /// returns stored points
        /// </summary>
        public List<IntPoint3D> Points
        {
            // Returns the live list, so points added through it change which branch GetZ takes.
            get { return (points); }
        }

        /// <summary>
        /// returns stored amplitude
        /// </summary>
        public Double Amplitude
        {
            get { return (amplitude); }
        }

        /// <summary>
        /// returns normal vector for plane
        /// </summary>
        public Double NormalVector
        {
            get { return (normalVector); }
        }

        /// <summary>
        /// calculate the amplitude value for a plane
        /// </summary>
        /// <param name="holeDiameter"></param>
        /// <param name="theAzimuth"></param>
        /// <param name="angle"></param>
        /// <param name="nominalDepth"></param>
        /// <returns></returns>
        public static Double CalcAmplitude(Double holeDiameter, Double theAzimuth, Double angle, Double nominalDepth)
        {
            Double amplitude = 0;

            // Uses the same formula as the constructor: half of diameter·tan(angle), so diameter
            // 10 at 45° gives 5.
            Double amp = holeDiameter * Math.Tan(Angle.ConvertDegreesToRadians(angle));
            amplitude = amp / 2.0;

            return (amplitude);
        }
    }
}
