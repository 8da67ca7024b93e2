// Stand-in for the MATLAB Compiler Runtime's array types: the base array that the generated
// wrappers take and return, and the array that wraps a .NET object (made by reflection in 097).
namespace MathWorks.MATLAB.NET.Arrays
{
    /// <summary>A value handed to or returned from a compiled MATLAB function.</summary>
    public class MWArray
    {
    }

    /// <summary>A .NET object handed to a compiled MATLAB function.</summary>
    public class MWObjectArray : MWArray
    {
        public MWObjectArray(object data)
        {
            Object = data;
        }

        public object Object { get; }
    }
}
