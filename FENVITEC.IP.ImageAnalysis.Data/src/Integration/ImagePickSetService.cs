/*
 * Creates image pick sets for a well and loads and saves them, mostly by delegating to
 * PickSetSerialization. Paths come from an IFilePath service that is either passed in or taken
 * from the service container. Loading works only for wells flagged InquestIn and runs inside a
 * database transaction on the well's database.
 */
using System;
using System.Collections.Generic;

using FENVITEC.IP.ImageAnalysis.Interfaces;
using FENVITEC.IP.API;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.Project;
using FENVITEC.IP.Database;
using FENVITEC.IP.ImageAnalysis.Data.DataTypes;
using FENVITEC.IP.Services.Interfaces.ImageAnalysis;

namespace FENVITEC.IP.ImageAnalysis.Data.Integration
{
    /// <summary>
    /// Image Pick Set service.
    /// </summary>
    public class ImagePickSetService : IImagePickSetService
    {
        /// <summary>
        /// Supplies the application base path for new pick sets and the database path for loading.
        /// </summary>
        IFilePath _filePathService;

        /// <summary>The service as the program's package makes it: with the program's folders.</summary>
        public ImagePickSetService()
            : this(FENVITEC.IP.Services.ServiceContainer.Instance.GetService<IFilePath>())
        {
        }

        public ImagePickSetService(IFilePath filePathService)
        {
            _filePathService = filePathService;
        }

        #region IImagePickSetService Members

        public IImagePickSet CreateImagePickSet(IWell well, string name)
        {
            string basePath = _filePathService.ResolveApplicationFilePath(string.Empty, true);

            return new ImagePickSet(well, name, basePath);
        }

        public System.Collections.Generic.IList<IImagePickSet> LoadPickSets(IWell well)
        {
            // Starts empty, so a well without the InquestIn flag, or a transaction that cannot
            // begin, returns this empty list.
            IList<IImagePickSet> picksets = new ImagePickSetList();

            if ((well.WellStatus & WellStatus.InquestIn) == WellStatus.InquestIn)
            {
                IProjectManager manager = ProjectManager.Instance;
                // Pick set files are named with the well's database prefix followed by "_IA_" and
                // use the ".dat" extension.
                string baseFileName = ((IDatabaseAccess)manager).GetWellRelatedFileNamePrefix(well.DatabaseNumber) + "_IA_";
                IDatabaseSession session = null;
                if (((IDatabaseAccess)manager).BeginTransaction(well.DatabaseNumber, out session))
                {
                    // A load failure is passed to a new TExceptionHandler instead of being thrown,
                    // so the caller receives whatever pick sets were added before it. The
                    // transaction is ended in finally either way.
                    try
                    {
                        PickSetSerialization.LoadPickSets(well, picksets, _filePathService.DatabasePath,
                            baseFileName, ".dat", session);
                    }
                    catch (Exception ex)
                    {
                        new FENVITEC.Utils.TExceptionHandler("Error loading Image Analysis data for well : " +
                            well.DatabaseNumber + " ;  ", ex);
                    }
                    finally
                    {
                        session.EndTransaction();
                    }
                }
            }

            return picksets;
        }

        public bool PickSetFilesExist(string databasePath, string baseFilename, string fileExtension)
        {
            return PickSetSerialization.PickSetFilesExist(databasePath, baseFilename, fileExtension);
        }

        public bool SavePickSets(IWell well, IDatabaseSession session, ref string error)
        {
            return PickSetSerialization.SavePickSets(well, session, ref error);
        }

        public void DeleteOldFiles(string databasePath, string baseFilename, string fileExtension)
        {
            PickSetSerialization.DeleteOldFiles(databasePath, baseFilename, fileExtension);
        }

        #endregion
    }
}
