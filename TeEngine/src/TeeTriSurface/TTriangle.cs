/*
 * Holds one triangle of a tri-surface: three points, an index, a color and a Z value. Next and
 * Prev link triangles into a doubly linked list. The remaining members forward object services to
 * TObjectHelper. The static ones receive a TriangleClass and cast it to ClassReference so the
 * helper can work on the type rather than on an instance.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Delphi.Classes;
using Borland.Vcl;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using TeCanvas;
using TeEngine;
using TeeExtruded;

namespace TeeTriSurface
{
    [TUnitNameAttribute("TeeTriSurface")]
    public partial class TTriangle
    {
        /// <summary>
        /// Each instance gets its own three-element point array; the points themselves are left at
        /// their defaults here.
        /// </summary>
        public TPoint[] P = new TPoint[3];
        public int Index;
        public TColor Color;
        /// <summary>
        /// Next and Prev link neighbouring triangles in both directions.
        /// </summary>
        public TTriangle Next;
        public TTriangle Prev;
        public double Z;
        
        public void Free()
        {
            TObjectHelper.Free(this);
        }
        
        [return: TAliasType(typeof(ClassReference))]
        public ClassReference ClassType()
        {
            return TObjectHelper.ClassType(this);
        }
        
        /// <summary>
        /// Class-level members take the class reference as Self instead of an instance.
        /// </summary>
        [TMethod(4u)]
        public static string ClassName(TriangleClass Self)
        {
            return TObjectHelper.ClassName((ClassReference)Self);
        }
        
        [TMethod(4u)]
        public static bool ClassNameIs(TriangleClass Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs((ClassReference)Self, Name);
        }
        
        [TMethod(4u)]
        [return: TAliasType(typeof(ClassReference))]
        public static ClassReference ClassParent(TriangleClass Self)
        {
            return TObjectHelper.ClassParent((ClassReference)Self);
        }
        
        [TMethod(4u)]
        public static System.Type ClassInfo(TriangleClass Self)
        {
            return TObjectHelper.ClassInfo((ClassReference)Self);
        }
        
        [TMethod(4u)]
        public static bool InheritsFrom(TriangleClass Self, ClassReference AClass)
        {
            return TObjectHelper.InheritsFrom((ClassReference)Self, AClass);
        }
        
        [TMethod(4u)]
        public static System.Reflection.MemberInfo MethodAddress(TriangleClass Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress((ClassReference)Self, AName);
        }
        
        [TMethod(4u)]
        public static string MethodName(TriangleClass Self, System.Reflection.MemberInfo ACode)
        {
            return TObjectHelper.MethodName((ClassReference)Self, ACode);
        }
        
        /// <summary>
        /// Looks up a field of this instance by name through the helper.
        /// </summary>
        public object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }
        
        /// <summary>
        /// The message is passed by reference, so the helper can replace the caller's object.
        /// </summary>
        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }
    }
}
