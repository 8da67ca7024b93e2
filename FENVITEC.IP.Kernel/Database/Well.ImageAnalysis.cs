using System;
using System.Collections.Generic;
using System.Linq;
using FENVITEC.IP.API;
using FENVITEC.IP.Database;
using FENVITEC.IP.Database.Auditing;
using FENVITEC.IP.ImageAnalysis.Interfaces;
using FENVITEC.IP.Services.Interfaces.ImageAnalysis;

namespace FENVITEC.IP.Kernel.Database
{
    /// <summary>
    /// What a well keeps for other parts (its image-analysis pick sets and tools), its curves by
    /// number, irregular curve sets, and its audit trail.
    /// </summary>
    public partial class Well : IAuditable
    {
        private ImageAnalysisCollections imageAnalysis;

        /// <summary>
        /// The image-analysis collections of a loaded well, read through the registered pick set
        /// and image tool services the first time they are asked for.
        /// </summary>
        public T Get<T>()
        {
            if (typeof(T) != typeof(IImageAnalysisCollections) || !IsLoaded)
                return default(T);
            if (imageAnalysis == null)
                imageAnalysis = ImageAnalysisCollections.Load(this);
            return (T)(object)imageAnalysis;
        }

        /// <summary>Writes the pick sets and tools within the save, when they were read.</summary>
        private void SaveImageAnalysis(IDatabaseSession session)
        {
            if (imageAnalysis != null)
                imageAnalysis.Save(this, session);
        }

        public ICurve FindCurveByNumber(int curveNumber)
        {
            return curveSets.SelectMany(s => s.AllCurves).FirstOrDefault(c => c.ID == curveNumber);
        }

        public ICurveSet NewCurveSet(string shortName, bool irregular)
        {
            if (FindCurveSet(shortName) != null)
                throw new ArgumentException("The well already has a curve set " + shortName + ".", "shortName");
            var curveSet = CreateCurveSet(shortName);
            curveSet.Add(new Curve(curveSet, NextCurveId(), "DEPTH", new double[0]) { Units = units }, true);
            if (irregular)
                curveSet.ChangeDepthsToIrregular();
            curveSets.Add(curveSet);
            Publish<FENVITEC.IP.Events.CurveSetCreatedEvent, FENVITEC.IP.Events.CurveSetEventArgs>(new FENVITEC.IP.Events.CurveSetEventArgs(curveSet));
            return curveSet;
        }

        public void DeleteZoneSet(IZoneSet zoneSet)
        {
            zoneSets.Remove(zoneSet as WellZoneSet);
        }

        public IZoneSet FindZoneSet(string zoneSetName, ZoneSet zoneSetType)
        {
            return zoneSets.FirstOrDefault(z => z.ZoneSetType == zoneSetType && string.Equals(z.DisplayName, zoneSetName, StringComparison.OrdinalIgnoreCase));
        }

        public IAuditLogger AuditLogger
        {
            get { return database.Access == null ? null : database.Access.GetAuditLoggerForWell(DatabaseNumber); }
        }

        public string HistoryID
        {
            get { return Name; }
        }

        /// <summary>Logs the event in the well's audit log.</summary>
        public void SendEvent(FENVITEC.IP.API.AuditLogging.IAuditEventArgs args)
        {
            var logger = AuditLogger;
            if (logger != null)
                logger.LogEvent(this, args);
        }
    }

    /// <summary>A well's image-analysis pick sets (saved and temporary) and image tools.</summary>
    public class ImageAnalysisCollections : IImageAnalysisCollections
    {
        private ImageAnalysisCollections(IList<IImagePickSet> pickSets, IList<ITool> tools)
        {
            ImagePickSets = pickSets;
            TemporaryImagePickSets = new List<IImagePickSet>();
            ImageTools = tools;
        }

        public IList<IImagePickSet> ImagePickSets { get; private set; }

        public IList<IImagePickSet> TemporaryImagePickSets { get; private set; }

        public IList<ITool> ImageTools { get; private set; }

        /// <summary>The well's stored pick sets and tools; empty lists where no service is registered.</summary>
        internal static ImageAnalysisCollections Load(IWell well)
        {
            var services = FENVITEC.IP.Services.Services.Instance;
            var pickSetService = services.GetService<IImagePickSetService>();
            var toolService = services.GetService<IImageToolService>();
            return new ImageAnalysisCollections(
                pickSetService == null ? new List<IImagePickSet>() : pickSetService.LoadPickSets(well),
                toolService == null ? new List<ITool>() : toolService.LoadImageTools(well));
        }

        internal void Save(IWell well, IDatabaseSession session)
        {
            var services = FENVITEC.IP.Services.Services.Instance;
            var pickSetService = services.GetService<IImagePickSetService>();
            var toolService = services.GetService<IImageToolService>();
            string error = "";
            if (pickSetService != null && !pickSetService.SavePickSets(well, session, ref error))
                System.Diagnostics.Trace.TraceError(error);
            if (toolService != null)
                toolService.SaveImageTools(session, ImageTools);
        }
    }
}

namespace FENVITEC.IP.Kernel.Database
{
    public partial class Well : IWellAttributeAccessor, ILogAttributeAccessor
    {
        public IWellAttributeAccessor WellAttribute
        {
            get { return this; }
        }

        public ILogAttributeAccessor LogAttribute
        {
            get { return this; }
        }

        string IWellAttributeAccessor.this[string name]
        {
            get { return get_WellAttribute(name); }
            set { set_WellAttribute(name, value); }
        }

        string ILogAttributeAccessor.this[string name, int run]
        {
            get { return get_LogAttribute(name, run); }
            set { set_LogAttribute(name, run, value); }
        }
    }
}
