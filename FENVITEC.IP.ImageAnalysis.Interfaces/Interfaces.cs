using System;
using System.Collections.Generic;

namespace FENVITEC.IP.ImageAnalysis.Interfaces
{
    /// <summary>A value of an image tool's definition, such as its diameter.</summary>
    public interface IToolValue { }

    /// <summary>A set of picks made on a well's images.</summary>
    public interface IImagePickSet
    {
        Guid ID { get; }

        string Name { get; }
    }

    /// <summary>A well's image-analysis data: its pick sets, saved and temporary, and its image tools.</summary>
    public interface IImageAnalysisCollections
    {
        IList<IImagePickSet> ImagePickSets { get; }

        IList<IImagePickSet> TemporaryImagePickSets { get; }

        IList<ITool> ImageTools { get; }
    }

    /// <summary>A curve that an image tool reads, by name.</summary>
    public interface IToolCurveDefinition
    {
        /// <summary>The well's curve that the definition found; null until it is found.</summary>
        FENVITEC.IP.API.ICurve Curve { get; }

        /// <summary>The name of the curve that the definition reads.</summary>
        string Name { get; }
    }

    /// <summary>Which pick data types a view shows.</summary>
    public interface IDataTypeFilter { }

    /// <summary>
    /// A mini plot of a well's images in a log-plot track: the image tool and pick set it draws,
    /// and a quick set-up of the well, tool, pick set and discriminators that redraws it.
    /// </summary>
    public interface IImageAnalysisMiniPlot : FENVITEC.IP.API.UI.LogPlot.IMiniPlot
    {
        ITool Tool { get; }

        IImagePickSet PickSet { get; }

        Guid PickSetID { get; }

        void QuickSetup(FENVITEC.IP.API.IWell well, ITool tool, IImagePickSet pickSet, List<FENVITEC.IP.API.IDiscriminatorSet> plotDiscriminators);
    }
}
