namespace FENVITEC.IP.API
{
    public partial interface ICurve
    {
        /// <summary>The number of columns of the array curve at a sample: XArraySize[depthIndex, yIndex].</summary>
        IArraySize XArraySize { get; }
    }

    /// <summary>The number of columns an array curve holds in row yIndex (from 1) at sample depthIndex; 0 outside its rows.</summary>
    public interface IArraySize
    {
        int this[int depthIndex, int yIndex] { get; }
    }

    /// <summary>Makes the curves that modules write their results to.</summary>
    public interface ICurveFactory
    {
        /// <summary>
        /// A new curve of the well in the curve set of that number, or in the well's working
        /// curve set for -1; curveNumber comes back as the new curve's number. The curve holds
        /// xDimension values in yDimension rows at each depth, of curveDataType.
        /// </summary>
        ICurve CreateCurve(IWell well, int curveSetNumber, ref int curveNumber, string name, int xDimension, int yDimension, bool isPackedArray, CurveDataType curveDataType, DataType dataType);
    }
}

namespace FENVITEC.IP.API
{
    public static class DiscriminatorSetExtensions
    {
        /// <summary>Adds a copy of the condition to the set.</summary>
        public static IDiscriminator Add(this IDiscriminatorSet set, IDiscriminator discriminator)
        {
            return set.Add(discriminator.CurveName, discriminator.Minimum, discriminator.Maximum);
        }
    }
}
