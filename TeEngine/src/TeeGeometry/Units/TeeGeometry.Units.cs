/*
 * Provides single-precision vector and matrix math on plain float arrays, plus a point-in-polygon
 * test. Vectors come in two sizes: the "Affine" variants read and write three components, while
 * the others read four (x, y, z, w) and expect inputs of at least that length. Matrices are 4×4
 * jagged arrays indexed [row][column] and are applied to row vectors (vector times matrix), so
 * CreateRotationMatrix output is laid out for VectorTransform and VectorAffineTransform. Most
 * functions return new arrays, but MatrixAdjoint and MatrixScale overwrite the matrix they are
 * given.
 */
namespace TeeGeometry.Units {
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using System;
    using System.Windows.Forms;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    public sealed class TeeGeometry {
        /// <summary>
        /// Unit axis vectors and the zero vector, each with three components, for use with the
        /// Affine functions.
        /// </summary>
        public static readonly float[] XVector = { 1.00000000E+0f, 0.00000000E+0f, 0.00000000E+0f };
        public static readonly float[] YVector = { 0.00000000E+0f, 1.00000000E+0f, 0.00000000E+0f };
        public static readonly float[] ZVector = { 0.00000000E+0f, 0.00000000E+0f, 1.00000000E+0f };
        public static readonly float[] NullVector = { 0.00000000E+0f, 0.00000000E+0f, 0.00000000E+0f };
        /// <summary>
        /// readonly fixes only the array references, not the elements, so passing these shared
        /// matrices to MatrixScale or MatrixAdjoint would change them for every user.
        /// </summary>
        public static readonly float[][] IdentityMatrix = { new float[] { 1.00000000E+0f, 0.00000000E+0f, 0.00000000E+0f, 0.00000000E+0f }, new float[] { 0.00000000E+0f, 1.00000000E+0f, 0.00000000E+0f, 0.00000000E+0f }, new float[] { 0.00000000E+0f, 0.00000000E+0f, 1.00000000E+0f, 0.00000000E+0f }, new float[] { 0.00000000E+0f, 0.00000000E+0f, 0.00000000E+0f, 1.00000000E+0f } };
        public static readonly float[][] EmptyMatrix = { new float[] { 0.00000000E+0f, 0.00000000E+0f, 0.00000000E+0f, 0.00000000E+0f }, new float[] { 0.00000000E+0f, 0.00000000E+0f, 0.00000000E+0f, 0.00000000E+0f }, new float[] { 0.00000000E+0f, 0.00000000E+0f, 0.00000000E+0f, 0.00000000E+0f }, new float[] { 0.00000000E+0f, 0.00000000E+0f, 0.00000000E+0f, 0.00000000E+0f } };
        public const double EPSILON = 1.00000000E-100;
        public const double EPSILON2 = 1.00000000E-50;
        /// <summary>
        /// Even-odd ray test: a horizontal ray runs right from (x, y), and each polygon edge it
        /// crosses flips c, so an odd number of crossings means inside. Trace for the square
        /// xp={0,2,2,0}, yp={0,0,2,2} and point (1,1): only the edge from vertex 1 to vertex 2
        /// crosses to the right (at x=2), so the result is true.
        /// </summary>
        public static bool PointInPolygon([In] float[] xp, [In] float[] yp, [In] float x, [In] float y) {
            bool c = false;
            int j;
            int k;
            int l;
            // When the coordinate arrays differ in length the loop is skipped and the result is
            // false; empty arrays also give false.
            if ((xp != null ? xp.Length : 0) - 1 == (yp != null ? yp.Length : 0) - 1) {
                // j starts at the last vertex, so the first edge checked is the closing edge back
                // to vertex 0.
                j = (xp != null ? xp.Length : 0) - 1;
                k = 0;
                l = (xp != null ? xp.Length : 0) - 1;
                for (int i = k; i <= l; i += 1) {
                    // The half-open range counts a vertex lying exactly on the ray once, not
                    // twice. It also skips horizontal edges and guarantees yp[j] != yp[i], so the
                    // division below never divides by zero.
                    if (yp[i] <= y && y < yp[j] || yp[j] <= y && y < yp[i]) {
                        // Computes where the edge crosses the line at height y; only crossings
                        // strictly to the right of x count.
                        if (x < (xp[j] - xp[i]) * (y - yp[i]) / (yp[j] - yp[i]) + xp[i]) {
                            c = !c;
                        }
                    }
                    j = i;
                }
            }
            return c;
        }
        public static float[] VectorAffineSubtract([In] float[] V1, [In] float[] V2) {
            float[] result = new float[3];
            result[0] = (float)(V1[0] - V2[0]);
            result[1] = (float)(V1[1] - V2[1]);
            result[2] = (float)(V1[2] - V2[2]);
            return result;
        }
        /// <summary>
        /// Mirrors V about the plane with normal N as V - 2(V·N)N, so N should be unit length.
        /// Example: V=(1,-1,0) and N=(0,1,0) give V·N=-1 and the result (1,1,0).
        /// </summary>
        public static float[] VectorReflect([In] float[] V, [In] float[] N) {
            float f1;
            float[] result = new float[3];
            f1 = VectorAffineDotProduct(V, N);
            result[0] = (float)(V[0] - 2d * f1 * N[0]);
            result[1] = (float)(V[1] - 2d * f1 * N[1]);
            result[2] = (float)(V[2] - 2d * f1 * N[2]);
            return result;
        }
        /// <summary>
        /// Uses all four components, so both inputs must have at least four elements.
        /// </summary>
        public static float[] VectorAdd([In] float[] V1, [In] float[] V2) {
            float[] result = new float[4];
            result[0] = (float)(V1[0] + V2[0]);
            result[1] = (float)(V1[1] + V2[1]);
            result[2] = (float)(V1[2] + V2[2]);
            result[3] = (float)(V1[3] + V2[3]);
            return result;
        }
        public static float[] VectorAffineAdd([In] float[] V1, [In] float[] V2) {
            float[] result = new float[3];
            result[0] = (float)(V1[0] + V2[0]);
            result[1] = (float)(V1[1] + V2[1]);
            result[2] = (float)(V1[2] + V2[2]);
            return result;
        }
        public static float[] VectorSubtract([In] float[] V1, [In] float[] V2) {
            float[] result = new float[4];
            result[0] = (float)(V1[0] - V2[0]);
            result[1] = (float)(V1[1] - V2[1]);
            result[2] = (float)(V1[2] - V2[2]);
            result[3] = (float)(V1[3] - V2[3]);
            return result;
        }
        /// <summary>
        /// Includes the w component, unlike VectorAffineDotProduct.
        /// </summary>
        public static float VectorDotProduct([In] float[] V1, [In] float[] V2) {
            float result = (float)(V1[0] * V2[0] + V1[1] * V2[1] + V1[2] * V2[2] + V1[3] * V2[3]);
            return result;
        }
        public static float VectorAffineDotProduct([In] float[] V1, [In] float[] V2) {
            float result = (float)(V1[0] * V2[0] + V1[1] * V2[1] + V1[2] * V2[2]);
            return result;
        }
        /// <summary>
        /// Right-handed cross product: XVector × YVector gives result[2] = 1·1 - 0·0 = 1, which is
        /// ZVector.
        /// </summary>
        public static float[] VectorCrossProduct([In] float[] V1, [In] float[] V2) {
            float[] result = new float[3];
            result[0] = (float)(V1[1] * V2[2] - V1[2] * V2[1]);
            result[1] = (float)(V1[2] * V2[0] - V1[0] * V2[2]);
            result[2] = (float)(V1[0] * V2[1] - V1[1] * V2[0]);
            return result;
        }
        /// <summary>
        /// Removes the part of V along N, leaving the component perpendicular to N; this holds only
        /// when N is unit length.
        /// </summary>
        public static float[] VectorPerpendicular([In] float[] V, [In] float[] N) {
            float f1;
            float[] result = new float[3];
            f1 = VectorAffineDotProduct(V, N);
            result[0] = (float)(V[0] - f1 * N[0]);
            result[1] = (float)(V[1] - f1 * N[1]);
            result[2] = (float)(V[2] - f1 * N[2]);
            return result;
        }
        /// <summary>
        /// Multiplies the row vector V by M, so result[c] = Σ V[r]·M[r][c]. With V[3]=1, row 3 of M
        /// adds a translation; with V[3]=0 it is ignored.
        /// </summary>
        public static float[] VectorTransform([In] float[] V, [In] float[][] M) {
            float[] result = new float[4];
            float[] vector_tmp = new float[4];
            vector_tmp[0] = (float)(V[0] * M[0][0] + V[1] * M[1][0] + V[2] * M[2][0] + V[3] * M[3][0]);
            vector_tmp[1] = (float)(V[0] * M[0][1] + V[1] * M[1][1] + V[2] * M[2][1] + V[3] * M[3][1]);
            vector_tmp[2] = (float)(V[0] * M[0][2] + V[1] * M[1][2] + V[2] * M[2][2] + V[3] * M[3][2]);
            vector_tmp[3] = (float)(V[0] * M[0][3] + V[1] * M[1][3] + V[2] * M[2][3] + V[3] * M[3][3]);
            Array.Copy(vector_tmp, result, 4);
            return result;
        }
        /// <summary>
        /// Uses only the upper-left 3×3 block, so any translation held in row 3 or column 3 has no
        /// effect.
        /// </summary>
        public static float[] VectorAffineTransform([In] float[] V, [In] float[][] M) {
            float[] result = new float[3];
            float[] vector_tmp = new float[3];
            vector_tmp[0] = (float)(V[0] * M[0][0] + V[1] * M[1][0] + V[2] * M[2][0]);
            vector_tmp[1] = (float)(V[0] * M[0][1] + V[1] * M[1][1] + V[2] * M[2][1]);
            vector_tmp[2] = (float)(V[0] * M[0][2] + V[1] * M[1][2] + V[2] * M[2][2]);
            Array.Copy(vector_tmp, result, 3);
            return result;
        }
        /// <summary>
        /// Determinant of the upper-left 3×3 block, expanded along the first row.
        /// </summary>
        public static float MatrixAffineDeterminant([In] float[][] M) {
            float result = (float)(M[0][0] * (M[1][1] * M[2][2] - M[2][1] * M[1][2]) - M[0][1] * (M[1][0] * M[2][2] - M[2][0] * M[1][2]) + M[0][2] * (M[1][0] * M[2][1] - M[2][0] * M[1][1]));
            return result;
        }
        /// <summary>
        /// Treats (a1,a2,a3), (b1,b2,b3) and (c1,c2,c3) as the three columns of a 3×3 matrix and
        /// expands along its first row. The callers below pass minors of a 4×4 matrix in this form.
        /// </summary>
        internal static float MatrixDetInternal(float a1, float a2, float a3, float b1, float b2, float b3, float c1, float c2, float c3) {
            float result = (float)(a1 * (b2 * c3 - b3 * c2) - b1 * (a2 * c3 - a3 * c2) + c1 * (a2 * b3 - a3 * b2));
            return result;
        }
        /// <summary>
        /// Replaces M with its adjugate. The cofactor of entry (r,c), carrying sign (-1)^(r+c), is
        /// written to [c][r], which transposes the cofactor matrix. All sixteen entries are read
        /// into locals first because the writes overwrite the values later cofactors still need.
        /// Scaling the result by 1/MatrixDeterminant of the original matrix gives its inverse when
        /// that determinant is nonzero.
        /// </summary>
        public static void MatrixAdjoint(ref float[][] M) {
            float a1 = M[0][0];
            float b1;
            float c1;
            float d1;
            float a2 = M[0][1];
            float b2;
            float c2;
            float d2;
            float a3 = M[0][2];
            float b3;
            float c3;
            float d3;
            float a4 = M[0][3];
            b1 = M[1][0];
            b2 = M[1][1];
            b3 = M[1][2];
            float b4 = M[1][3];
            c1 = M[2][0];
            c2 = M[2][1];
            c3 = M[2][2];
            float c4 = M[2][3];
            d1 = M[3][0];
            d2 = M[3][1];
            d3 = M[3][2];
            float d4 = M[3][3];
            M[0][0] = MatrixDetInternal(b2, c2, d2, b3, c3, d3, b4, c4, d4);
            M[1][0] = -MatrixDetInternal(b1, c1, d1, b3, c3, d3, b4, c4, d4);
            M[2][0] = MatrixDetInternal(b1, c1, d1, b2, c2, d2, b4, c4, d4);
            M[3][0] = -MatrixDetInternal(b1, c1, d1, b2, c2, d2, b3, c3, d3);
            M[0][1] = -MatrixDetInternal(a2, c2, d2, a3, c3, d3, a4, c4, d4);
            M[1][1] = MatrixDetInternal(a1, c1, d1, a3, c3, d3, a4, c4, d4);
            M[2][1] = -MatrixDetInternal(a1, c1, d1, a2, c2, d2, a4, c4, d4);
            M[3][1] = MatrixDetInternal(a1, c1, d1, a2, c2, d2, a3, c3, d3);
            M[0][2] = MatrixDetInternal(a2, b2, d2, a3, b3, d3, a4, b4, d4);
            M[1][2] = -MatrixDetInternal(a1, b1, d1, a3, b3, d3, a4, b4, d4);
            M[2][2] = MatrixDetInternal(a1, b1, d1, a2, b2, d2, a4, b4, d4);
            M[3][2] = -MatrixDetInternal(a1, b1, d1, a2, b2, d2, a3, b3, d3);
            M[0][3] = -MatrixDetInternal(a2, b2, c2, a3, b3, c3, a4, b4, c4);
            M[1][3] = MatrixDetInternal(a1, b1, c1, a3, b3, c3, a4, b4, c4);
            M[2][3] = -MatrixDetInternal(a1, b1, c1, a2, b2, c2, a4, b4, c4);
            M[3][3] = MatrixDetInternal(a1, b1, c1, a2, b2, c2, a3, b3, c3);
        }
        /// <summary>
        /// Laplace expansion along the first row, with alternating signs, using the same 3×3 minors
        /// that MatrixAdjoint writes.
        /// </summary>
        public static float MatrixDeterminant([In] float[][] M) {
            float result;
            float b1, c1, d1;
            float a1 = M[0][0];
            float a2 = M[0][1];
            float c2, d2;
            float a3 = M[0][2];
            float b3, c3, d3;
            float a4 = M[0][3];
            b1 = M[1][0];
            float b2 = M[1][1];
            b3 = M[1][2];
            float b4 = M[1][3];
            c1 = M[2][0];
            c2 = M[2][1];
            c3 = M[2][2];
            float c4 = M[2][3];
            d1 = M[3][0];
            d2 = M[3][1];
            d3 = M[3][2];
            float d4 = M[3][3];
            result = (float)(a1 * MatrixDetInternal(b2, c2, d2, b3, c3, d3, b4, c4, d4) - a2 * MatrixDetInternal(b1, c1, d1, b3, c3, d3, b4, c4, d4) + a3 * MatrixDetInternal(b1, c1, d1, b2, c2, d2, b4, c4, d4) - a4 * MatrixDetInternal(b1, c1, d1, b2, c2, d2, b3, c3, d3));
            return result;
        }
        /// <summary>
        /// Multiplies all sixteen entries in place.
        /// </summary>
        public static void MatrixScale(ref float[][] M, [In] float Factor) {
            for (int i1 = 0; i1 <= 3; i1 += 1) {
                for (int i2 = 0; i2 <= 3; i2 += 1) {
                    M[i1][i2] = (float)(M[i1][i2] * Factor);
                }
            }
        }
        /// <summary>
        /// Builds a rotation of Angle radians about Axis, which should be unit length. The diagonal
        /// term x² + (1-x²)c equals c + x²t. Example: Axis=ZVector with Angle=π/2 gives c=0 and
        /// s=1, so result[0][1]=1 and result[1][0]=-1, and VectorAffineTransform(XVector, result)
        /// gives (0,1,0), which is YVector.
        /// </summary>
        public static float[][] CreateRotationMatrix([In] float[] Axis, [In] float Angle) {
            float[][] result = { new float[4], new float[4], new float[4], new float[4] };
            double c = 0;
            double s = 0;
            double t;
            {
                // SinCos fills s and c through the ref parameters; both start at 0 only to satisfy
                // definite assignment.
                Borland.Vcl.Units.Math.SinCos(Angle, ref s, ref c);
            }
            // t is the (1 - cos) factor shared by the off-diagonal terms.
            t = 1 - c;
            result[0][0] = (float)(Axis[0] * Axis[0] + (1 - Axis[0] * Axis[0]) * c);
            result[0][1] = (float)(Axis[0] * Axis[1] * t + Axis[2] * s);
            result[0][2] = (float)(Axis[0] * Axis[2] * t - Axis[1] * s);
            result[0][3] = 0;
            result[1][0] = (float)(Axis[0] * Axis[1] * t - Axis[2] * s);
            result[1][1] = (float)(Axis[1] * Axis[1] + (1 - Axis[1] * Axis[1]) * c);
            result[1][2] = (float)(Axis[1] * Axis[2] * t + Axis[0] * s);
            result[1][3] = 0;
            result[2][0] = (float)(Axis[0] * Axis[2] * t + Axis[1] * s);
            result[2][1] = (float)(Axis[1] * Axis[2] * t - Axis[0] * s);
            result[2][2] = (float)(Axis[2] * Axis[2] + (1 - Axis[2] * Axis[2]) * c);
            result[2][3] = 0;
            result[3][0] = 0;
            result[3][1] = 0;
            result[3][2] = 0;
            result[3][3] = 1;
            return result;
        }
        /// <summary>
        /// Example: Start=2, Stop=6 and t=0.25 give 3. t is not clamped, so values outside 0..1
        /// extrapolate past the endpoints.
        /// </summary>
        internal static float Lerp(float Start, float Stop, float t) {
            float result = (float)(Start + (Stop - Start) * t);
            return result;
        }
        public static float[] VectorAffineLerp([In] float[] V1, [In] float[] V2, [In] float t) {
            float[] result = new float[3];
            result[0] = Lerp(V1[0], V2[0], t);
            result[1] = Lerp(V1[1], V2[1], t);
            result[2] = Lerp(V1[2], V2[2], t);
            return result;
        }
        public static float[] VectorLerp([In] float[] V1, [In] float[] V2, [In] float t) {
            float[] result = new float[4];
            result[0] = Lerp(V1[0], V2[0], t);
            result[1] = Lerp(V1[1], V2[1], t);
            result[2] = Lerp(V1[2], V2[2], t);
            result[3] = Lerp(V1[3], V2[3], t);
            return result;
        }
        /// <summary>
        /// Returns F1·V1 + F2·V2 per component; F1=F2=0.5 gives the midpoint.
        /// </summary>
        public static float[] VectorAffineCombine([In] float[] V1, [In] float[] V2, [In] float F1, [In] float F2) {
            float[] result = new float[3];
            result[0] = (float)(F1 * V1[0] + F2 * V2[0]);
            result[1] = (float)(F1 * V1[1] + F2 * V2[1]);
            result[2] = (float)(F1 * V1[2] + F2 * V2[2]);
            return result;
        }
        public static float[] VectorCombine([In] float[] V1, [In] float[] V2, [In] float F1, [In] float F2) {
            float[] result = new float[4];
            result[0] = (float)(F1 * V1[0] + F2 * V2[0]);
            result[1] = (float)(F1 * V1[1] + F2 * V2[1]);
            result[2] = (float)(F1 * V1[2] + F2 * V2[2]);
            result[3] = (float)(F1 * V1[3] + F2 * V2[3]);
            return result;
        }
    }
}
