/*
 * Declares the chart exception type of the TeeTriSurface unit; its three constructors pass their
 * arguments unchanged to ChartException.
 */
using System;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Delphi.Classes;

namespace TeeTriSurface
{
    [TUnitNameAttribute("TeeTriSurface")]
    public class ETriSurfaceException : TeEngine.ChartException
    {
        static ETriSurfaceException()
        {
            // Forces the TeeTriSurface unit's static constructor to run before this type is first
            // used; the runtime runs a class constructor at most once.
            RuntimeHelpers.RunClassConstructor(typeof(TeeTriSurface.Units.TeeTriSurface).TypeHandle);
        }

        public ETriSurfaceException() : base()
        {
        }

        public ETriSurfaceException(System.String message) : base(message)
        {
        }

        public ETriSurfaceException(System.String message, System.Exception innerException) : base(message, innerException)
        {
        }
    }
}
