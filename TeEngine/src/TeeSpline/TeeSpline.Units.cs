/*
 * Builds and evaluates a planar cubic B-spline from points added one at a time. Points live in
 * 1-based arrays that grow in steps of five, and changing a point, a knuckle flag or the
 * interpolation switch marks the spline as unbuilt. Rebuild expands the points into a vertex list
 * in which knuckle points appear three times. When interpolation is on, it also solves a
 * tridiagonal system so the curve passes through the points, and then it adds a mirrored phantom
 * vertex at each end. Value rebuilds on demand and blends four neighbouring vertices with cubic
 * B-spline weights, while the remaining members forward class and lifetime queries to
 * TObjectHelper.
 */
using Borland.Delphi;
using System;
using System.Runtime.InteropServices;

namespace TeeSpline
{
    [TUnitName("TeeSpline")]
    public sealed partial class TBSpline : IDisposable
    {
        /// <summary>
        /// Square system that exists only during an interpolated Rebuild; rows and columns
        /// 1..FNoVertices are used, and it is set back to null before Rebuild returns.
        /// </summary>
        internal double[][] Matrix;
        internal int FNoPoints;
        internal int FCapacity;
        /// <summary>
        /// User points at indices 1..FNoPoints; index 0 is never written, so the array is sized
        /// FCapacity + 1.
        /// </summary>
        internal TVertex[] FPointList;
        /// <summary>
        /// Control vertices at 1..FNoVertices, plus phantom end vertices at 0 and FNoVertices + 1;
        /// null while the spline is unbuilt.
        /// </summary>
        internal TVertex[] FVertexList;
        /// <summary>
        /// Knuckle flags parallel to FPointList, using the same 1-based indices.
        /// </summary>
        internal bool[] FKnuckleList;
        /// <summary>
        /// True when FVertexList and FNoVertices match the current points; every setter that
        /// changes the curve clears it.
        /// </summary>
        internal bool FBuild;
        internal int FNoVertices;
        internal bool FInterpolated;
        internal int FFragments;

        protected internal bool Disposed_;

        public TBSpline()
        {
            // Clear supplies the starting state: no points, not interpolated, 100 fragments.
            Clear();
        }

        public void Dispose()
        {
            // The guard makes a second Dispose do nothing.
            if (!Disposed_)
            {
                Clear();
                Disposed_ = true;
            }
        }

        internal void ClearVertexList()
        {
            FVertexList = null;
        }

        public void AddPoint(double X, double Y)
        {
            // When the list is full it grows by five slots, so the sixth point raises the capacity
            // from 5 to 10.
            if( FNoPoints == FCapacity )
                SetCapacity(FCapacity + 5);
            // Increments first because points start at index 1.
            ++FNoPoints;
            FPointList[FNoPoints].X = X;
            FPointList[FNoPoints].Y = Y;
            // Marking the spline unbuilt drops the vertex list, so the next Value or
            // NumberOfVertices call rebuilds it.
            Build = false;
        }

        public void Clear()
        {
            // Reading NumberOfVertices rebuilds first if the spline is unbuilt, so this check can
            // run a Rebuild over the old points before they are discarded.
            if( NumberOfVertices > 0 )
                ClearVertexList();
            FNoPoints = 0;
            FNoVertices = 0;
            Build = false;
            // With a zero capacity SetCapacity only resets FCapacity; the arrays keep their length
            // until AddPoint next finds the list full and resizes them.
            SetCapacity(0);
            FInterpolated = false;
            FFragments = 100;
        }

        [System.ComponentModel.Browsable(false)]
        public int Count 
        {
            get { return FNoPoints; }
        }

        internal void FSetBuild(bool Val)
        {
            // Setting false discards the vertices and their count; setting true only raises the
            // flag and builds nothing.
            if( !Val )
            {
                if( FBuild )
                    ClearVertexList();
                FNoVertices = 0;
            }
            FBuild = Val;
        }

        internal void SetCapacity(int NewCapacity)
        {
            if( NewCapacity != FCapacity )
            {
                if( NewCapacity > 0 )
                {
                    int i, I;

                    // One extra slot because index 0 is unused.
                    Array.Resize(ref FPointList, NewCapacity + 1);
                    Array.Resize(ref FKnuckleList, NewCapacity + 1);
                    // Flags from the old capacity + 1 up to the new one are reset to false, so
                    // arrays that kept their length after SetCapacity(0) carry no old knuckle
                    // flags into new points.
                    if( NewCapacity > 0 )
                        for( I = FCapacity + 1, i = NewCapacity; I <= i; I++ )
                            FKnuckleList[I] = false;
                }
                FCapacity = NewCapacity;
            }
        }

        internal void FSetInterpolated([In] bool Value)
        {
            if( Value != FInterpolated )
            {
                FInterpolated = Value;
                // Interpolation changes the control vertices, so the next read must rebuild.
                Build = false;
            }
        }

        internal void FSetFragments([In] int Value)
        {
            if( FFragments != Value )
            {
                FFragments = Value;
                // Values above 600 are clamped to 600; lower values, zero and negatives included,
                // are stored as given.
                if( FFragments > 600 )
                    FFragments = 600;
            }
        }

        internal TVertex FGetPoint(int Index)
        {
            TVertex result = FPointList[Index];
            return result;
        }

        internal void FSetPoint(int Index, [In] TVertex Value)
        {
            FPointList[Index] = Value;
            Build = false;
        }

        internal bool FGetKnuckle(int Index)
        {
            bool result;
            // The first and last points always read as non-knuckles, whatever is stored, so end
            // points are never tripled.
            if( Index == 1 || Index == FNoPoints )
                result = false;
            else
                result = FKnuckleList[Index];
            return result;
        }

        internal void FSetKnuckle(int Index, bool Value)
        {
            FKnuckleList[Index] = Value;
            Build = false;
        }

        public TVertex Value(double Parameter)
        {
            double AbsX;
            int FirstSpline;
            int I, I_;
            double WB;
            TVertex result = new TVertex();

            result.X = 0.0;
            result.Y = 0.0;
            if( FNoPoints >= 2 )
            {
                if( !FBuild )
                    Rebuild();
                // Maps Parameter 0..1 onto vertex positions 1..FNoVertices; with 5 vertices,
                // Parameter 0.5 gives x = 3.
                double x = (FNoVertices - 1) * Parameter + 1.0;
                // Starts one vertex before the one at or below x, so the loop covers four
                // vertices, FirstSpline..FirstSpline + 3; for x = 3 that is vertices 2 to 5.
                FirstSpline = (int)System.Math.Floor(x - 1.0);
                if( FirstSpline < 0 )
                    FirstSpline = 0;
                int last = FirstSpline + 3;
                if( FirstSpline > FNoVertices + 1 )
                    FirstSpline = FNoVertices + 1;
                for( I_ = FirstSpline, I = I_, last = last + 1; I < last; I = ++I_ )
                {
                    AbsX = System.Math.Abs(I - x);
                    // The cubic B-spline basis is zero at distance 2 or more, so those vertices
                    // add nothing.
                    if( AbsX < 2.0 )
                    {
                        // At Parameter 0, x = 1, so vertices 0, 1 and 2 get 1/6, 2/3 and 1/6, and
                        // vertex 3 is skipped; because phantom vertex 0 is 2·V1 − V2, the sum is
                        // exactly V1, which makes the curve start on the first vertex.
                        if( AbsX < 1.0 )
                            WB = 2 / 3.0 - AbsX * AbsX + 0.5 * AbsX * AbsX * AbsX;
                        else
                        {
                            AbsX = 2.0 - AbsX;
                            WB = AbsX * AbsX * AbsX / 6f;
                        }
                        result.X = result.X + FVertexList[I].X * WB;
                        result.Y = result.Y + FVertexList[I].Y * WB;
                    }
                    ;
                };
            };
            return result;
        }

        public void Rebuild()
        {
            int I, J, I_, II_, RI_, to2, to1, to0;
            TVertex V;
            // With fewer than two points no vertices are produced; only the built flag is set.
            if( FNoPoints > 1 )
            {
                ClearVertexList();
                FNoVertices = 0;
                // The first pass sizes the vertex list: a knuckle counts three times and any other
                // point once, so 4 points with a knuckle at point 2 give 6 vertices.
                to0 = FNoPoints;
                I_ = 1;
                I = I_;
                if( to0 >= I )
                {
                    to0++;
                    do
                    {
                        if( get_Knuckle(I) )
                            FNoVertices += 3;
                        else
                            ++FNoVertices;
                        ;
                        I++;
                    } while( I != to0 );
                }
                // Two extra slots hold the phantom vertices at 0 and FNoVertices + 1.
                FVertexList = new TVertex[FNoVertices + 2];
                J = 0;
                to1 = FNoPoints;
                I_ = 1;
                I = I_;
                if( to1 >= I )
                {
                    to1++;
                    do
                    {
                        V = FPointList[I];
                        // A knuckle is written three times in a row, at J+1 and J+2 and then again
                        // after the shift, which forces the curve through that point.
                        if( get_Knuckle(I) )
                        {
                            FVertexList[J + 1] = V;
                            FVertexList[J + 2] = V;
                            J += 2;
                        }
                        ;
                        FVertexList[J + 1] = FPointList[I];
                        ++J;
                        I++;
                    } while( I != to1 );
                }
                if( Interpolated )
                {
                    // Row 0 stays null and rows 1..FNoVertices are allocated; the zero fill covers
                    // columns 0..FNoVertices − 1 of each row.
                    Matrix = new double[FNoVertices + 1][];
                    to2 = FNoVertices;
                    I_ = 1;
                    I = I_;
                    if( to2 >= I )
                    {
                        to2++;
                        do
                        {
                            Matrix[I] = new double[FNoVertices + 1];
                            to0 = FNoVertices - 1;
                            II_ = 0;
                            RI_ = II_;
                            if( to0 >= RI_ )
                            {
                                to0++;
                                do
                                {
                                    Matrix[I][RI_] = 0.0;
                                    RI_++;
                                } while( RI_ != to0 );
                            }
                            ;
                            I++;
                        } while( I != to2 );
                    }
                    ;
                    // ToMatrix must fill the coefficients before FInterpolate solves in place and
                    // replaces FVertexList with the solution.
                    ToMatrix(this);
                    FInterpolate();
                    to1 = FNoVertices;
                    I_ = 1;
                    I = I_;
                    if( to1 >= I )
                    {
                        to1++;
                        do
                        {
                            Matrix[I] = null;
                            I++;
                        } while( I != to1 );
                    }
                    ;
                    Matrix = null;
                };
            };
            // FBuild is set before the phantom points because FPhantomPoints reads
            // NumberOfVertices, which would otherwise call Rebuild again.
            FBuild = true;
            FPhantomPoints();
        }

        [System.ComponentModel.Browsable(false)]
        public bool Build
        {
            get { return FBuild; }
            set { FSetBuild(value); }
        }

        [System.ComponentModel.Browsable(false)]
        public int Fragments
        {
            get { return FFragments; }
            set { FSetFragments(value); }
        }

        [System.ComponentModel.Browsable(false)]
        public bool Interpolated
        {
            get { return FInterpolated; }
            set { FSetInterpolated(value); }
        }

        [System.ComponentModel.Browsable(false)]
        public int NumberOfVertices
        {
            // Reading this rebuilds the spline first if it is unbuilt.
            get { return FGetNumberOfVertices(); }
        }

        internal int FGetNumberOfVertices()
        {
            if( !FBuild )
                Rebuild();
            int result = FNoVertices;
            return result;
        }

        [
        System.Runtime.CompilerServices.IndexerName("Point"),
        System.ComponentModel.Browsable(false)]
        public TVertex this[int Index]
        {
            // 1-based index into the stored points; setting a point marks the spline unbuilt.
            get { return FGetPoint(Index); }
            set { FSetPoint(Index, value); }
        }

        [System.Runtime.CompilerServices.SpecialName]
        public bool get_Knuckle(int Index)
        {
            return FGetKnuckle(Index);
        }

        [System.Runtime.CompilerServices.SpecialName]
        public void set_Knuckle(int Index, bool Value)
        {
            FSetKnuckle(Index, Value);
        }

        internal void FInterpolate()
        {
            int I, J, I_, II_, to1, to0;
            double Factor;
            TVertex[] NewVertexList = default(TVertex[]);
            // Solves Matrix · P = vertices for new control vertices P, so that the B-spline passes
            // through the current vertices; with two or fewer vertices the list is left unchanged.
            if( FNoVertices > 2 )
            {
                NewVertexList = new TVertex[FNoVertices + 2];
                to0 = FNoVertices;
                II_ = 1;
                I_ = II_;
                if( to0 >= I_ )
                {
                    to0++;
                    do
                    {
                        J = I_ + 1;
                        to1 = FNoVertices;
                        II_ = J;
                        I = II_;
                        if( to1 >= I )
                        {
                            to1++;
                            do
                            {
                                // Matrix is tridiagonal, so Factor is nonzero only for the row
                                // just below the pivot, I = I_ + 1, where row I − 1 is the pivot
                                // row; this is why the right-hand side subtracts vertex I − 1, and
                                // further rows get Factor 0.
                                Factor = Matrix[I][I_] / Matrix[I_][I_];
                                for( II_ = 1, J = FNoVertices; II_ <= J; II_++ )
                                    Matrix[I][II_] = Matrix[I][II_] - Factor * Matrix[I_][II_];
                                FVertexList[I].X = FVertexList[I].X - Factor * FVertexList[I - 1].X;
                                FVertexList[I].Y = FVertexList[I].Y - Factor * FVertexList[I - 1].Y;
                                I++;
                            } while( I != to1 );
                        }
                        ;
                        I_++;
                    } while( I_ != to0 );
                }
                ;
                // Back substitution on the now upper-bidiagonal system: the last unknown first,
                // then each row needs only its right-hand neighbour.
                NewVertexList[FNoVertices].X = FVertexList[FNoVertices].X / Matrix[FNoVertices][FNoVertices];
                NewVertexList[FNoVertices].Y = FVertexList[FNoVertices].Y / Matrix[FNoVertices][FNoVertices];
                I_ = FNoVertices - 1;
                if( I_ >= 1 )
                {
                    do
                    {
                        NewVertexList[I_].X = 1.0 / Matrix[I_][I_] * (FVertexList[I_].X - Matrix[I_][I_ + 1] * NewVertexList[I_ + 1].X);
                        NewVertexList[I_].Y = 1.0 / Matrix[I_][I_] * (FVertexList[I_].Y - Matrix[I_][I_ + 1] * NewVertexList[I_ + 1].Y);
                        I_--;
                    } while( I_ != 0 );
                }
                ;
                // Slots 0 and FNoVertices + 1 of the new list are left for FPhantomPoints to fill.
                ClearVertexList();
                FVertexList = NewVertexList;
            };
        }

        internal void FPhantomPoints()
        {
            int FVertexList_ref;

            // Mirrors the second vertex through the first, and the second-last through the last;
            // with V1 = (0,0) and V2 = (1,2), V0 becomes (−1,−2).
            if( NumberOfVertices > 1 )
            {
                FVertexList_ref = 0;
                FVertexList[FVertexList_ref].X = 2.0 * FVertexList[FVertexList_ref + 1].X - FVertexList[FVertexList_ref + 2].X;
                FVertexList[FVertexList_ref].Y = 2.0 * FVertexList[FVertexList_ref + 1].Y - FVertexList[FVertexList_ref + 2].Y;
                FVertexList[NumberOfVertices + 1].X = 2.0 * FVertexList[NumberOfVertices].X - FVertexList[NumberOfVertices - 1].X;
                FVertexList[NumberOfVertices + 1].Y = 2.0 * FVertexList[NumberOfVertices].Y - FVertexList[NumberOfVertices - 1].Y;
            };
        }

        [return: Borland.Delphi.TAliasType(typeof(ClassReference))]
        public ClassReference ClassType()
        {
            // Forwards to TObjectHelper, as do the class-query methods below.
            return TObjectHelper.ClassType(this);
        }

        [TMethod(4u)]
        public static string ClassName(SplineFactory Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [TMethod(4u)]
        public static bool ClassNameIs(SplineFactory Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethod(4u)]
        [return: Borland.Delphi.TAliasType(typeof(ClassReference))]
        public static ClassReference ClassParent(SplineFactory Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethod(4u)]
        public static Type ClassInfo(SplineFactory Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethod(4u)]
        public static bool InheritsFrom(SplineFactory Self, ClassReference AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethod(4u)]
        public static System.Reflection.MemberInfo MethodAddress(SplineFactory Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethod(4u)]
        public static string MethodName(SplineFactory Self, System.Reflection.MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        public System.Object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref System.Object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        static TBSpline()
        {
            // Forces the static constructor of TeeSpline.Units.TeeSpline to run before this type
            // is used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeSpline.Units.TeeSpline).TypeHandle);
        }

        public void Free()
        {
            TObjectHelper.Free(this);
        }

        private static void ToMatrix([In] TBSpline Self)
        {
            int I, J;

            if( Self.FNoVertices > 2 )
            {
                // Interior rows get the weights 1/6, 2/3 and 1/6 that a vertex and its neighbours
                // have at its own parameter; the identity end rows keep both end vertices fixed.
                for( I = 2; I <= Self.FNoVertices - 1; I++ )
                {
                    Self.Matrix[I][I - 1] = 1 / 6.0;
                    Self.Matrix[I][I] = 2 / 3.0;
                    Self.Matrix[I][I + 1] = 1 / 6.0;
                }
                Self.Matrix[1][1] = 1.0;
                Self.Matrix[Self.FNoVertices][Self.FNoVertices] = 1.0;
                I = 3;
                // Three consecutive vertices that coincide within 1e-5 in X and Y, as a tripled
                // knuckle does, get identity rows so the solve keeps them in place; the scan then
                // advances by two.
                while( I < Self.FNoVertices - 1 )
                {
                    if( System.Math.Abs(Self.FVertexList[I].X - Self.FVertexList[I - 1].X) < 1e-5
                        && System.Math.Abs(Self.FVertexList[I + 1].X - Self.FVertexList[I].X) < 1e-5
                        && System.Math.Abs(Self.FVertexList[I].Y - Self.FVertexList[I - 1].Y) < 1e-5
                        && System.Math.Abs(Self.FVertexList[I + 1].Y - Self.FVertexList[I].Y) < 1e-5 )
                    {
                        for( J = I - 1; J <= I + 1; J++ )
                        {
                            Self.Matrix[J][J - 1] = 0.0;
                            Self.Matrix[J][J] = 1.0;
                            Self.Matrix[J][J + 1] = 0.0;
                        }
                        I += 2;
                    }
                    else
                        ++I;
                }
            }
        }
    }
}
