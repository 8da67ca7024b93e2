using System.Collections.Generic;
using FENVITEC.IP.API;
using FENVITEC.IP.Database;
using FENVITEC.IP.ImageAnalysis.Interfaces;

namespace FENVITEC.IP.Services.Interfaces.ImageAnalysis
{
    /// <summary>
    /// Finds the curve that a tool definition names; acquisitionSource is set when the name
    /// asked for the curve as acquired (its ".H" or "*" suffix taken off).
    /// </summary>
    public delegate ICurve CurveFinderHelperFn(string curveName, bool acquisitionSource);

    /// <summary>Makes, reads and writes a well's image pick sets.</summary>
    public interface IImagePickSetService
    {
        IImagePickSet CreateImagePickSet(IWell well, string name);

        IList<IImagePickSet> LoadPickSets(IWell well);

        bool PickSetFilesExist(string databasePath, string baseFilename, string fileExtension);

        /// <summary>Writes the well's pick sets within the session; false, with the reason, when one fails.</summary>
        bool SavePickSets(IWell well, IDatabaseSession session, ref string error);

        void DeleteOldFiles(string databasePath, string baseFilename, string fileExtension);
    }

    /// <summary>Reads and writes a well's image tools.</summary>
    public interface IImageToolService
    {
        void SaveImageTools(IDatabaseSession session, IList<ITool> imageTools);

        IList<ITool> LoadImageTools(IWell well);
    }
}

namespace FENVITEC.IP.Services.Interfaces.Internal
{
    /// <summary>Tells the user which pick sets had their true dips corrected when they were read.</summary>
    public interface ITrueDipFixNotification
    {
        void AddNotification(IImagePickSet pickSet);
    }
}
