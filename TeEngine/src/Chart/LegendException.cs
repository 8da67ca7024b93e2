/*
 * LegendException is the exception type of the Chart unit, and nearly every member hands its work
 * to Borland.Vcl.ExceptionHelper or Borland.Delphi.TObjectHelper. The static factory and
 * class-query methods take a SelfReference in place of an instance, while Free, ClassType,
 * FieldAddress and Dispatch pass this. The static constructor makes sure the Chart unit's class
 * constructor has run before this type is first used. The three ordinary constructors pass
 * straight through to System.Exception.
 */
using System;

namespace Chart
{
    [global::Borland.Delphi.TUnitName("Chart")]
    public partial class LegendException : Exception
    {
        /// <summary>
        /// The declared return type is System.Exception, so callers that need LegendException
        /// members must cast the result.
        /// </summary>
        [global::Borland.Delphi.TMethod(4u)]
        public static global::System.Exception CreateFmt(global::Chart.LegendException.SelfReference Self, [global::System.Runtime.InteropServices.In] string Msg, [global::System.Runtime.InteropServices.In] params object[] Args)
        {
            // Because Args is params, callers can list the format arguments inline, and the array
            // goes to the helper unchanged.
            return global::Borland.Vcl.ExceptionHelper.CreateFmt(Self, Msg, Args);
        }

        [global::Borland.Delphi.TMethod(4u)]
        public static global::System.Exception CreateHelp(global::Chart.LegendException.SelfReference Self, [global::System.Runtime.InteropServices.In] string Msg, int AHelpContext)
        {
            // The int help context is passed along with the message, and there are no format
            // arguments.
            return global::Borland.Vcl.ExceptionHelper.CreateHelp(Self, Msg, AHelpContext);
        }

        [global::Borland.Delphi.TMethod(4u)]
        public static global::System.Exception CreateFmtHelp(global::Chart.LegendException.SelfReference Self, [global::System.Runtime.InteropServices.In] string Msg, [global::System.Runtime.InteropServices.In] object[] Args, int AHelpContext)
        {
            // Unlike CreateFmt, Args here is not params, so callers must build the object array
            // themselves before calling.
            return global::Borland.Vcl.ExceptionHelper.CreateFmtHelp(Self, Msg, Args, AHelpContext);
        }

        [global::Borland.Delphi.TMethod(4u)]
        public static global::System.Exception CreateRes(global::Chart.LegendException.SelfReference Self, [global::System.Runtime.InteropServices.In] string Msg)
        {
            // Msg goes to the helper exactly as received.
            return global::Borland.Vcl.ExceptionHelper.CreateRes(Self, Msg);
        }

        [global::Borland.Delphi.TMethod(4u)]
        public static global::System.Exception CreateResFmt(global::Chart.LegendException.SelfReference Self, [global::System.Runtime.InteropServices.In] string Msg, [global::System.Runtime.InteropServices.In] params object[] Args)
        {
            return global::Borland.Vcl.ExceptionHelper.CreateResFmt(Self, Msg, Args);
        }

        public void Free()
        {
            // Free takes no SelfReference, because it works on this instance.
            global::Borland.Delphi.TObjectHelper.Free(this);
        }

        [return: global::Borland.Delphi.TAliasType(typeof(global::Borland.Delphi.ClassReference))]
        public global::Borland.Delphi.ClassReference ClassType()
        {
            // The instance form of the class query; the static queries below need a SelfReference
            // in its place.
            return global::Borland.Delphi.TObjectHelper.ClassType(this);
        }

        [global::Borland.Delphi.TMethod(4u)]
        public static string ClassName(global::Chart.LegendException.SelfReference Self)
        {
            return global::Borland.Delphi.TObjectHelper.ClassName(Self);
        }

        [global::Borland.Delphi.TMethod(4u)]
        public static bool ClassNameIs(global::Chart.LegendException.SelfReference Self, [global::System.Runtime.InteropServices.In] string Name)
        {
            return global::Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }

        [global::Borland.Delphi.TMethod(4u)]
        [return: global::Borland.Delphi.TAliasType(typeof(global::Borland.Delphi.ClassReference))]
        public static global::Borland.Delphi.ClassReference ClassParent(global::Chart.LegendException.SelfReference Self)
        {
            // The parent is returned as a ClassReference, the same type that InheritsFrom takes as
            // AClass.
            return global::Borland.Delphi.TObjectHelper.ClassParent(Self);
        }

        [global::Borland.Delphi.TMethod(4u)]
        public static global::System.Type ClassInfo(global::Chart.LegendException.SelfReference Self)
        {
            return global::Borland.Delphi.TObjectHelper.ClassInfo(Self);
        }

        [global::Borland.Delphi.TMethod(4u)]
        public static bool InheritsFrom(global::Chart.LegendException.SelfReference Self, global::Borland.Delphi.ClassReference AClass)
        {
            return global::Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }

        [global::Borland.Delphi.TMethod(4u)]
        public static global::System.Reflection.MemberInfo MethodAddress(global::Chart.LegendException.SelfReference Self, [global::System.Runtime.InteropServices.In] string AName)
        {
            // The name lookup yields a reflection MemberInfo, which MethodName takes back as ACode
            // to turn it into a name again.
            return global::Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }

        [global::Borland.Delphi.TMethod(4u)]
        public static string MethodName(global::Chart.LegendException.SelfReference Self, global::System.Reflection.MemberInfo ACode)
        {
            return global::Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
        }

        public object FieldAddress([global::System.Runtime.InteropServices.In] string AName)
        {
            // The result is typed as object, so callers must cast it to use the field.
            return global::Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            // Message is passed by ref, so any object the helper puts in its place is seen by the
            // caller.
            global::Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }

        static LegendException()
        {
            // RunClassConstructor runs the Chart unit's static constructor at most once, so any
            // unit setup it does comes before LegendException is used. Later calls have no effect.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Chart.Units.Chart).TypeHandle);
        }

        public LegendException() : base()
		{
		}

        public LegendException(string message) : base(message)
        {
        }

        /// <summary>
        /// The inner exception is handed to the base constructor, which keeps the original failure
        /// available on InnerException.
        /// </summary>
        public LegendException(string message, System.Exception innerException) : base(message, innerException)
        { 
        }
    }
}
