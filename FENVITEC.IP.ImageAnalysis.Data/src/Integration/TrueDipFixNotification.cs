using System.Collections.Generic;
using System.Diagnostics;
using FENVITEC.IP.ImageAnalysis.Interfaces;
using FENVITEC.IP.Services.Interfaces.Internal;

namespace FENVITEC.IP.ImageAnalysis.Data.Integration
{
    /// <summary>
    /// Keeps the pick sets whose true dips were corrected as they were read, and tells of each in
    /// the program's trace.
    /// </summary>
    public class TrueDipFixNotification : ITrueDipFixNotification
    {
        private readonly List<IImagePickSet> pickSets = new List<IImagePickSet>();


        public void AddNotification(IImagePickSet pickSet)
        {
            if (pickSets.Contains(pickSet))
                return;
            pickSets.Add(pickSet);
            Trace.TraceInformation("The true dips of the image pick set {0} were corrected.", pickSet.Name);
        }
    }
}
