/*
 * Stores and restores a user's image tool list as a single binary blob in the project database.
 * Saving writes each tool one after another into one stream and stores the bytes under one key, or
 * deletes that key when the list is empty. Loading opens its own transaction on the well's
 * database, reads the blob, falls back to an older key when the newer one is absent, and rebuilds
 * tools one by one until the factory signals the end of the stream.
 */
using System;
using System.Collections.Generic;
using System.IO;
using FENVITEC.IP.API;
using FENVITEC.IP.Project;
using FENVITEC.IP.ImageAnalysis.Data;
using FENVITEC.IP.Database;
using FENVITEC.IP.Services.Interfaces.ImageAnalysis;
using FENVITEC.IP.ImageAnalysis.Interfaces;

namespace FENVITEC.IP.ImageAnalysis.Tools
{
    /// <summary>
    /// Provides implementation for the <see cref="IImageToolService"/>
    /// Saving and loading
    /// </summary>
    public class ImageToolService :IImageToolService
    {
        #region IImageToolService Members

        /// <summary>
        /// Saves the image tools using the specified database session.
        /// </summary>
        /// <param name="session">The database session.</param>
        /// <param name="imageTools">The image tools.</param>
        public void SaveImageTools(IDatabaseSession session, IList<ITool> imageTools)
        {
            // An empty list removes the stored entry instead of writing zero bytes, so a later
            // load finds nothing under the newer key and falls through to the older one.
            if (imageTools.Count > 0)
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    // Each element is cast to Tool, so an ITool that is not a Tool throws
                    // InvalidCastException before anything is stored.
                    foreach (Tool tool in imageTools)
                    {
                        tool.Save(ms);
                    }
                    // The stream is rewound after the writes so that the whole buffer, starting
                    // with the first tool's bytes, is copied out.
                    ms.Position = 0;
                    byte[] bytes = new byte[ms.Length];
                    ms.Read(bytes, 0, (int)ms.Length);
                    ((IDatabaseAccess)ProjectManager.Instance).SetMiscObject(session, "v41UserImageTools", bytes.Length, bytes);
                }
            }
            else
            {
                ((IDatabaseAccess)ProjectManager.Instance).DeleteMiscObject(session, "v41UserImageTools");
            }
        }

        /// <summary>
        /// Loads the image tools for the specified <see cref="IWell" />.
        /// </summary>
        /// <param name="well">The well.</param>
        /// <returns></returns>
        public IList<ITool> LoadImageTools(IWell well)
        {
            IList<ITool> imageTools = new ImageToolList();
            // A well that is not flagged Loaded gets an empty list without the database being
            // touched.
            if ((well.WellStatus & WellStatus.Loaded) == WellStatus.Loaded)
            {
                IProjectManager pm = ProjectManager.Instance;
                string toolNameString = "v41UserImageTools";
                IDatabaseSession session;

                // If no transaction can be started, the method also returns the empty list.
                if (((IDatabaseAccess)ProjectManager.Instance).BeginTransaction(well.DatabaseNumber, out session))
                {
                    try
                    {
                        byte[] bytes = ((IDatabaseAccess)pm).GetMiscObject(session, toolNameString);
                        //Sanity check- try loading the v4 ones if nothing comes out of the v41 ones
                        if (bytes == null)
                        {
                            // Older databases keep the blob under this earlier key, and it is read
                            // by the same loop.
                            toolNameString = "UserImageTools";
                            bytes = ((IDatabaseAccess)pm).GetMiscObject(session, toolNameString);
                        }
                        if (bytes != null)
                        {
                            using (MemoryStream ms = new MemoryStream())
                            {
                                ms.Write(bytes, 0, bytes.Length);
                                ms.Position = 0;
                                bool completed = false;

                                // Reads tools until Load returns null. A load that throws is
                                // reported and the loop tries again from the current stream
                                // position, or stops if the stream did not advance.
                                while (!completed)
                                {
                                    // The position is saved before each attempt so that a failed
                                    // load can tell whether it consumed any bytes.
                                    long startPosition = ms.Position;
                                    try
                                    {
                                        Tool tool = ToolFactory.Instance.Load(ms);
                                        if (tool != null)
                                        {
                                            imageTools.Add(tool);
                                        }
                                        else
                                        {
                                            completed = true;
                                        }
                                    }
                                    catch ( Exception ex)
                                    {
                                        FormMessageUnit.Units.FormMessageUnit.DisplayErrorMessage(ex);
                                        if (ms.Position == startPosition)
                                        {
                                            completed = true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    finally
                    {
                        // This runs even when a read throws outside the loop, so the transaction
                        // begun above is always ended.
                        session.EndTransaction();
                    }
                }
            }
            return imageTools;
        }
        #endregion
    }
}
