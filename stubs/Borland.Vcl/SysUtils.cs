// Stand-in for the VCL.NET runtime (unit SysUtils): the routines the parts call.
namespace Borland.Vcl.Units
{
    public static class SysUtils
    {
        public static string IntToStr(int value)
        {
            return value.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>Frees the object (disposes it when it is disposable) and leaves the variable nil.</summary>
        public static void FreeAndNil(ref object Obj)
        {
            object instance = Obj;
            Obj = null;
            if (instance != null)
                Borland.Delphi.TObjectHelper.Free(instance);
        }
    }
}
