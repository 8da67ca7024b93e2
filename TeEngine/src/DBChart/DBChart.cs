/*
 * Defines the exception type for the DBChart unit and gives it class-level helpers. The static
 * members take a DBChartExceptionFactory as Self and hand it to ExceptionHelper, for building
 * exceptions, or to TObjectHelper, for class metadata and reflection queries. The instance members
 * pass this to TObjectHelper instead. The static constructor runs the initializer of
 * DBChart.Units.DBChart before any member of this class is used.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Delphi;

namespace DBChart
{
    /// <summary>
    /// Class DBChart.DBChartException
    /// </summary>
    [TUnitName("DBChart")]
    public partial class DBChartException : System.Exception
    {
        /// <summary>
        /// Args is a params array, so a call such as CreateFmt(f, "text") with no format values
        /// passes an empty array rather than null.
        /// </summary>
        [TMethod(4u)]
        public static System.Exception CreateFmt(DBChartExceptionFactory Self, [In] string Msg, [In] params object[] Args)
        {
            return ExceptionHelper.CreateFmt(Self, Msg, Args);
        }
        
        [TMethod(4u)]
        public static System.Exception CreateHelp(DBChartExceptionFactory Self, [In] string Msg, int AHelpContext)
        {
            return ExceptionHelper.CreateHelp(Self, Msg, AHelpContext);
        }
        
        /// <summary>
        /// Args here is not params, so callers must build the object array themselves before
        /// passing the help context.
        /// </summary>
        [TMethod(4u)]
        public static System.Exception CreateFmtHelp(DBChartExceptionFactory Self, [In] string Msg, [In] object[] Args, int AHelpContext)
        {
            return ExceptionHelper.CreateFmtHelp(Self, Msg, Args, AHelpContext);
        }
        
        [TMethod(4u)]
        public static System.Exception CreateRes(DBChartExceptionFactory Self, [In] string Msg)
        {
            return ExceptionHelper.CreateRes(Self, Msg);
        }
        
        [TMethod(4u)]
        public static System.Exception CreateResFmt(DBChartExceptionFactory Self, [In] string Msg, [In] params object[] Args)
        {
            return ExceptionHelper.CreateResFmt(Self, Msg, Args);
        }
        
        /// <summary>
        /// Free forwards to TObjectHelper with the instance itself, unlike the class-level queries
        /// below that receive the factory.
        /// </summary>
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
        /// These queries are static and take the factory as Self, so they can be answered without
        /// creating an exception object.
        /// </summary>
        [TMethod(4u)]
        public static string ClassName(DBChartExceptionFactory Self)
        {
            return TObjectHelper.ClassName(Self);
        }
        
        [TMethod(4u)]
        public static bool ClassNameIs(DBChartExceptionFactory Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }
        
        [TMethod(4u)]
        [return: TAliasType(typeof(ClassReference))]
        public static ClassReference ClassParent(DBChartExceptionFactory Self)
        {
            return TObjectHelper.ClassParent(Self);
        }
        
        [TMethod(4u)]
        public static System.Type ClassInfo(DBChartExceptionFactory Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }
        
        [TMethod(4u)]
        public static bool InheritsFrom(DBChartExceptionFactory Self, ClassReference AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }
        
        [TMethod(4u)]
        public static System.Reflection.MemberInfo MethodAddress(DBChartExceptionFactory Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }
        
        [TMethod(4u)]
        public static string MethodName(DBChartExceptionFactory Self, System.Reflection.MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }
        
        /// <summary>
        /// FieldAddress and Dispatch act on this instance, and Dispatch may replace the caller's
        /// Message through the ref parameter.
        /// </summary>
        public object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        static DBChartException()
        {
            // The runtime runs a class constructor at most once, so this call only ensures that
            // the DBChart unit is initialized first and has no effect on later uses.
            RuntimeHelpers.RunClassConstructor(typeof(DBChart.Units.DBChart).TypeHandle);
        }

        /// <summary>
        /// All three constructors chain to System.Exception, so Message and InnerException behave
        /// as on any .NET exception.
        /// </summary>
        public DBChartException()
            : base()
        {
        }

        public DBChartException(String message)
            : base(message)
        {
        }

        public DBChartException(String message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
