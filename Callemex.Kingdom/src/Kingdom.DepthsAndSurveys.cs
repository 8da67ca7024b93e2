using System.Collections.Generic;
using Callemex.Collections;
using Callemex.Data;
using Callemex.Entities;
using Callemex.Entities.Data;
using Callemex.Entities.Files;
using Callemex.IO;
using Callemex.Segy;
using Callemex.Geometry;
using Callemex.ServiceModel.Clients;
using KingdomPOCO = GARRALIN.Kingdom.POCO;
using DevSurvey = Callemex.Entities.DeviationSurvey;
using System.Linq;
using Callemex.ServiceModel.Contracts.Service;
using Callemex.ServiceModel.Contracts.Data;
using System.IO;
using System.Xml.Serialization;
using System;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using Callemex.Data.Objects;

namespace Callemex;

/// <summary>
/// Provides access to the Kingdom project database. This is the root object for
/// interacting with the database.
/// </summary>
public partial class Kingdom : IKingdom, IDisposable, IKingdomInternal
{
    #region Methods ///////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Checks whether the borehole is a deviated borehole or not.
    /// </summary>
    /// <param name="id">The id of the borehole to check</param>
    /// <returns>true if the borehole is deviated, you can use MDToTVD to convert depth values between MD to TVD</returns>
    public bool IsDeviatedBorehole(int id)
    {
        // Only an active deviation set that has a survey attached is considered. No such set means
        // the borehole is treated as not deviated.
        var survey = Context.PocoContext.ActiveDeviationSet.AsNoTracking()
            .Where(a => a.BoreholeId == id && a.DeviationSurvey != null).Select(a => a.DeviationSurvey)
            .AsEnumerable().Select(b => b.GetOrCreateEntity<DevSurvey>()).FirstOrDefault();
        return IsDeviatedSurvey(survey);
    }

    private static bool IsDeviatedSurvey(DevSurvey survey)
    {
        if (survey is null)
        {
            return false;
        }

        var deviationBorehole = false;
        // A survey needs at least two points to count as deviated. It is deviated only if some
        // point's Location differs from the first one; a single point or all-identical locations
        // count as vertical.
        if (survey.SurveyPoints.Count >= 2)
        {
            var firstLocation = survey.SurveyPoints[0].Location;
            for (var i = 1; i < survey.SurveyPoints.Count; i++)
            {
                if (survey.SurveyPoints[i].Location != firstLocation)
                {
                    deviationBorehole = true;
                    break;
                }
            }
        }

        return deviationBorehole;
    }

    /// <summary>
    /// Computes cumulative production data for this borehole and returns a ProductionCumulativeTotal
    /// that replaces the calculated total of this borehole, or null if the borehole has no production history.
    /// </summary>
    /// <param name="boreholeId">The borehole ID for which to compute the production cumulative data for.</param>
    public ProductionCumulativeTotal ComputeProductionCumulative(int boreholeId)
    {
        var productionVolumeHistories = Get(new ProductionVolumeHistory(),
            a => a,
            a => a.BoreholeId == boreholeId && a.ActivityType.Equals(ProductionVolumeHistory.ActivityTypeProduction),
            false).ToList();

        // Boreholes with no production-activity records get null, not a zero total.
        if (!productionVolumeHistories.Any())
        {
            return null;
        }

        double oilCumulative = 0;
        double gasCumulative = 0;
        double waterCumulative = 0;
        var minDepth = double.MaxValue;
        var maxDepth = double.MinValue;
        var startDate = DateTime.MaxValue;
        var endDate = DateTime.MinValue;
        foreach (var c in productionVolumeHistories)
        {
            if (c.GasProductionVolume != null)
            {
                gasCumulative += c.GasProductionVolume.Value;
            }

            if (c.OilProductionVolume != null)
            {
                oilCumulative += c.OilProductionVolume.Value;
            }

            if (c.WaterProductionVolume != null)
            {
                waterCumulative += c.WaterProductionVolume.Value;
            }

            if (c.StartDepth != null)
            {
                minDepth = Math.Min(c.StartDepth.Value, minDepth);
            }

            if (c.EndDepth != null)
            {
                maxDepth = Math.Max(c.EndDepth.Value, maxDepth);
            }

            if (c.StartDate != null)
            {
                startDate = c.StartDate.Value < startDate
                    ? c.StartDate.Value
                    : startDate;
            }

            if (c.EndDate != null)
            {
                endDate = c.EndDate.Value > endDate
                    ? c.EndDate.Value
                    : endDate;
            }
        }

        var le = new ProductionCumulativeTotal();

        var productionCumulativeTotalFromDataBase =

            Get(le,
                p => new { p, p.ProductionCumulativeActivityType },
                p => p.BoreholeId == boreholeId,
                false).FirstOrDefault(x =>
                x.ProductionCumulativeActivityType != null &&
                x.ProductionCumulativeActivityType.Name.Equals("Calculated"));

        // An existing "Calculated" row is reused by Id, so the result updates that row instead of
        // adding a second one. Otherwise a new entity is created for insertion.
        var productionCumulativeTotal = productionCumulativeTotalFromDataBase != null
            ? GetProductionCumulativeTotalFromDatabaseEntity(productionCumulativeTotalFromDataBase.p)
            : new ProductionCumulativeTotal(CRUDOption.UpdateAndMarkAsChanged);

        // If no record has a date, these stay at DateTime.MaxValue and DateTime.MinValue; unlike
        // the depths, they are not mapped to null.
        productionCumulativeTotal.StartDate = startDate;
        productionCumulativeTotal.EndDate = endDate;
        // Sums are clamped at zero, so negative corrections can lower a total but never push it
        // below zero.
        productionCumulativeTotal.OilProductionCumulative = Math.Max(0, oilCumulative);
        productionCumulativeTotal.GasProductionCumulative = Math.Max(0, gasCumulative);
        productionCumulativeTotal.WaterProductionCumulative = Math.Max(0, waterCumulative);
        productionCumulativeTotal.StartDepth = GetStartDepth(minDepth);
        productionCumulativeTotal.EndDepth = GetEndDepth(maxDepth);
        return productionCumulativeTotal;
    }

    private static ProductionCumulativeTotal GetProductionCumulativeTotalFromDatabaseEntity(
        ProductionCumulativeTotal productionCumulativeTotalFromDataBase)
    {
        // Only the Id is carried over from the stored row. Every other field is overwritten by the
        // caller, and UpdateWithoutChecks lets the update go ahead without comparing it to the
        // stored values.
        var productionCumulativeTotal =
            new ProductionCumulativeTotal(CRUDOption.UpdateWithoutChecks);
        productionCumulativeTotal.SetId(productionCumulativeTotalFromDataBase.Id);
        return productionCumulativeTotal;
    }

    private static double? GetEndDepth(double maxDepth)
    {
        // The sentinel check maps "no record had an EndDepth" to null instead of returning
        // double.MinValue.
        return Math.Abs(maxDepth - double.MinValue) < .001 ? null : maxDepth;
    }

    private static double? GetStartDepth(double minDepth)
    {
        // The sentinel check maps "no record had a StartDepth" to null instead of returning
        // double.MaxValue.
        return Math.Abs(minDepth - double.MaxValue) < .001 ? null : minDepth;
    }

    /// <summary>
    /// If welllog does not exist, create a new one
    /// </summary>
    /// <param name="name">The well log name to find or create.</param>
    /// <returns>The resulting SharedName entity.</returns>
    public SharedName FindOrCreateLogName(string name, string abbrev, string typeName)
    {
        var entity = Context.Context.FindOrCreateLogName(name, abbrev, typeName);
        // Saving before detaching gives a newly created name its database Id. Detaching means
        // later changes to the returned object are not tracked by the context.
        SaveChanges();
        Context.Detach(entity);

        return entity;
    }

    /// <summary>
    /// If raster welllog does not exist, create a new one
    /// </summary>
    /// <param name="name">The raster welllog name to find or create.</param>
    /// <returns>The resulting SharedName entity.</returns>
    public SharedName FindOrCreateRasterLogName(string name, string abbrev, string typeName)
    {
        var entity = Context.Context.FindOrCreateRasterLogName(name, abbrev, typeName);
        SaveChanges();
        Context.Detach(entity);

        return entity;
    }

    /// <summary>
    /// For a given borehole, use this to convert measured depth to true vertical
    /// depth normal to the ellipsoid. You will need to convert to TVD subsea if
    /// the data you have is measured in TVD subsea datum.
    /// This is the default fudction that converts MDRT/KB to TVD normal to ellipsoid
    /// </summary>
    /// <param name="boreholeId">The borehole for which you'd like to convert trajectory.</param>
    /// <param name="depthMD">The measured depth values.</param>
    /// <returns>True vertical depths normal to ellipsoid.</returns>
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "timedepth")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "TVD")]
    public ReadOnlyCollection<float> MDToTVD(int boreholeId, ReadOnlyCollection<float> depthMD)
    {
        // Null or empty input, or a non-positive id, returns the same reference unchanged, null
        // included.
        if (depthMD is null || depthMD.Count == 0 || boreholeId <= 0)
        {
            return depthMD;
        }

        // Vertical boreholes get their input back unchanged, so MD is used as TVD with no
        // filtering or sorting.
        if (!IsDeviatedBorehole(boreholeId))
        {
            return depthMD;
        }

        var activeDeviation = Context.PocoContext.ActiveDeviationSet
            .Where(item => item.BoreholeId == boreholeId).FirstOrDefault();
        // IsDeviatedBorehole has just confirmed that an active set with a survey exists, so
        // activeDeviation is expected to be non-null here.
        var deviationsurvey = Context.PocoContext.DeviationSurveySet
            .Where(item => item.Id == activeDeviation.DeviationSurveyId).FirstOrDefault().GetOrCreateEntity<DevSurvey>();
        var tvdNormalToEllipsoide = GetMdToTvdForDeviatedBorehole(depthMD, deviationsurvey);
        return tvdNormalToEllipsoide;
    }

    private static ReadOnlyCollection<float> GetMdToTvdForDeviatedBorehole(ReadOnlyCollection<float> depthMD,
        Entities.DeviationSurvey deviationsurvey)
    {
        // Non-positive depths are kept as given and placed first in ascending order; only positive
        // inputs go through the survey, and only positive results are kept. The output can
        // therefore be shorter than the input and is not index-aligned with it.
        var md = depthMD.Where(x => x <= 0).OrderBy(x => x).ToCollection();
        // Results are sorted on their own, so a caller must not pair output values with input
        // values by position.
        md.AddRange(deviationsurvey.ToTvds(depthMD).Where(x => x > 0).OrderBy(x => x));
        var tvdNormalToEllipsoide = new ReadOnlyCollection<float>(md);
        return tvdNormalToEllipsoide;
    }

    /// <summary>
    /// For a given borehole, use this to convert measured depth to
    /// true vertical depth below datum.
    /// </summary>
    /// <param name="boreholeId">The borehole for which you'd like to convert trajectory.</param>
    /// <param name="depthMD">The measured depth values.</param>
    /// <returns>True vertical depths below datum.</returns>
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "timedepth")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "TVD")]
    public ReadOnlyCollection<float> MDToTVDSeismic(int boreholeId, ReadOnlyCollection<float> depthMD)
    {
        if (depthMD is null || depthMD.Count == 0 || boreholeId <= 0)
        {
            return depthMD;
        }

        // This runs before the TVD conversion so that an unknown borehole or a missing KB
        // elevation throws before any survey work is done.
        var kbElevation = GetValidWellWithKBElevation(boreholeId);

        var tvdNormalToEllipsoide = MDToTVD(boreholeId, depthMD);

        var newList = new List<float>();

        if (tvdNormalToEllipsoide.Count > 0)
        {
            // The offset is the seismic datum minus the KB elevation, added to every TVD. For
            // example, datum 0, KB 25 and TVD 1000 give 975.
            var subsea = (float)(ProjectInstance.SeismicDatum - kbElevation);
            foreach (var tvd in tvdNormalToEllipsoide)
            {
                // Null markers are skipped, so the output can be shorter than the input and is not
                // index-aligned with it.
                if (!tvd.IsCallemexNull())
                {
                    newList.Add(tvd + subsea);
                }
            }
        }

        var tvd2 = new ReadOnlyCollection<float>(newList);
        return tvd2;
    }

    /// <summary>
    /// For a given borehole, use this to convert measured depth to
    /// subsea depth below datum.
    /// </summary>
    /// <param name="boreholeId">The borehole for which you'd like to convert trajectory.</param>
    /// <param name="depthMD">The measured depth values.</param>
    /// <returns>subsea depths below datum.</returns>
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "timedepth")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "TVD")]
    public ReadOnlyCollection<float> MDToSubsea(int boreholeId, ReadOnlyCollection<float> depthMD)
    {
        if (depthMD is null || depthMD.Count == 0 || boreholeId <= 0)
        {
            return depthMD;
        }

        var kbElevation = GetValidWellWithKBElevation(boreholeId);
        var tvdNormalToEllipsoide = MDToTVD(boreholeId, depthMD);
        var newList = new List<float>();

        if (tvdNormalToEllipsoide.Count > 0)
        {
            var d = (float)kbElevation;
            foreach (var tvd in tvdNormalToEllipsoide)
            {
                // Null markers are dropped rather than passed on, so the result can be shorter
                // than the input. A TVD of 0 is kept on purpose, because with a negative KB
                // elevation the subsea value at TVD 0 is still meaningful.
                if (!tvd.IsCallemexNull()) //Also was checking for that tvd=0 but in cases where KBElevation
                                      //for the borehole is negative, tvd data can be 0 meters but the Subsea should still be -KBElevation
                {
                    // Subsea is KB elevation minus TVD. For example, KB 25 and TVD 1000 give -975.
                    newList.Add(d - tvd);
                }
            }
        }

        var subSeaTvd = new ReadOnlyCollection<float>(newList);
        return subSeaTvd;
    }

    /// <summary>
    /// Converts subsea to seismic datum
    /// </summary>
    /// <param name="subsea">The subsea depths.</param>
    /// <returns>The depths below seismic datum, or null if no subsea depths are given.</returns>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "TVD")]
    public ReadOnlyCollection<float> SubseaToTVDSeismic(ReadOnlyCollection<float> subsea)
    {
        // This returns null for empty input as well as null input, which differs from the MD
        // methods that return the input itself.
        if (subsea is null || subsea.Count == 0)
        {
            return null;
        }

        var newList = new List<float>();
        var d = (float)ProjectInstance.SeismicDatum;
        foreach (var tvd in subsea)
        {
            if (!tvd.IsCallemexNull())
            {
                newList.Add(d - tvd);
            }
        }

        var subSeaTvd = new ReadOnlyCollection<float>(newList);
        return subSeaTvd;
    }

    internal double GetValidWellWithKBElevation(int boreholeId)
    {
        try
        {
            var borehole = Context.PocoContext.BoreholeSet.Where(b => b.Id == boreholeId);
            var wellWithKBElevation = borehole.Select(b => new { KBElevation = b.Well.KBElevation })
                .FirstOrDefault();
            // A borehole whose well has no KB elevation is rejected, because every depth-datum
            // conversion depends on it.
            if (!wellWithKBElevation.KBElevation.HasValue)
            {
                throw new InvalidOperationException(Entities.Properties.Resources.InvalidValue);
            }

            return wellWithKBElevation.KBElevation.Value;
        }
        catch (NullReferenceException)
        {
            throw new InvalidOperationException(Entities.Properties.Resources.BoreholeIdIsInvalid);
        }
    }

    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "TVD")]
    public ReadOnlyCollection<float> SubseaToTVD(int boreholeId, ReadOnlyCollection<float> subsea)
    {
        // Unlike the MD conversions, empty input still goes on to look up the borehole, so an
        // invalid id throws even when there are no values.
        if (subsea is null)
        {
            return null;
        }

        var kbElevation = (float)GetValidWellWithKBElevation(boreholeId);

        var newList = new List<float>();
        foreach (var tmpFloat in subsea)
        {
            if (!tmpFloat.IsCallemexNull())
            {
                // TVD is KB elevation minus subsea depth, the inverse of MDToSubsea.
                newList.Add(kbElevation - tmpFloat);
            }
        }

        var result = new ReadOnlyCollection<float>(newList);
        return result;
    }

    /// <summary>
    /// Gets the list of visible surveys id from the VisibleDataOnPlot.xml file.
    /// Returns an empty list if the file isn't found.
    /// </summary>
    /// <returns>A list of survey IDs.</returns>
    [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
    public List<int> GetVisibleSurveyIds()
    {
        try
        {
            var surveyDataBin = new SurveyDataBin(ProjectInstance.AuthorDirectory);
            return surveyDataBin.GetVisibleSurveyIds(VisibilityTemplates.VisibleDataOnPlot);
        }
        catch (FileNotFoundException)
        {
            return new List<int>();
        }
    }

    /// <summary>
    /// Saves the VisibleDataOnPlot.xml file over the one in ProShare through tks.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
    public void TksSaveVisibleSurvey()
    {
        try
        {
            using var tks = new TksDataAccessBase(ProjectInstance.TksProcessId);
            tks.TksVisibleSurveySave();
        }
        catch
        {
            // do nothing
        }
    }

    /// <summary>
    /// Gets the names of the Survey Subsets.
    /// </summary>
    /// <returns>A list of subset names.</returns>
    public IEnumerable<string> SurveySubsetNames()
    {
        try
        {
            return new SurveySubsetManager(ProjectInstance.AuthorDirectory).GetSubsetsList().Select(x => x.Name);
        }
        catch (FileFormatException)
        {
            return new Collection<string>();
        }
    }

    /// <summary>
    /// Gets a list of survey subset queries.
    /// </summary>
    /// <returns>A list of SubsetQuery objects.</returns>
    public IEnumerable<SubsetQuery> SurveySubsets()
    {
        try
        {
            return new SurveySubsetManager(ProjectInstance.AuthorDirectory).GetSubsetsList();
        }
        catch (FileFormatException)
        {
            return new Collection<SubsetQuery>();
        }
    }

    /// <summary>
    /// Gets the data ids in a subset
    /// </summary>
    /// <param name="surveySubsetName">Name of the survey subset.</param>
    /// <returns>list of survey ids in the subset.</returns>
    public Collection<int> GetSurveyIdsBySubsetName(string surveySubsetName)
    {
        try
        {
            return new SurveySubsetManager(ProjectInstance.AuthorDirectory).GetSurveyIDsBySubsetName(surveySubsetName);
        }
        catch (InvalidOperationException)
        {
            return new Collection<int>();
        }
    }

    /// <summary>
    /// Gets a SEGY Reader.
    /// </summary>
    /// <param name="filepath">A path to the file.</param>
    /// <returns>A SEGY reader.</returns>
    internal static SegyFile GetSegyFile(string filepath)
    {
        return !File.Exists(filepath)
            ? throw new FileNotFoundException(Properties.Resources.FileNotFoundExceptionMessage)
            : new SegyFile(filepath);
    }

    /// <summary>
    /// Resets the aliases on raster well logs through TKS. This is used to prodce
    /// print quality images.
    /// </summary>
    public void TksReloadUseRasterLogAlias()
    {
        using var tks = new TksDataAccessBase(ProjectInstance.TksProcessId);
        tks.TksReloadRasterLogAlias();
    }

    /// <summary>
    /// Finds or creates a fault by name.
    /// </summary>
    /// <param name="faultName">Name of the fault.</param>
    /// <returns>A fault entity.</returns>
    public Fault FindOrCreateFault(string faultName)
    {
        // A newly created fault is only added here, not saved; it is persisted when the caller
        // saves changes.
        var f = Get<Fault>(f => f.Name == faultName, false).FirstOrDefault();
        if (f.IsNull())
        {
            f = new Fault();
            f.Name = faultName;

            AddObject(f);

            if (IncludeAuditWithQuery)
            {
                LoadAudit(f);
            }
        }

        return f;
    }

    /// <summary>
    /// Attempt to refresh Kingdom TKS. If no TKS is registered, nothing is refreshed.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
    public void RefreshTks()
    {
        try
        {
            using var tks = new TksDataAccessBase(ProjectInstance.TksProcessId);
            tks.Refresh();
        }
        catch
        {
            // If no TKS is registered, nothing is refreshed.
        }
    }

    /// <summary>
    /// Attempt to refresh Kingdom TKS for a specific application. If no TKS is registered, nothing is refreshed.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
    public void RefreshTksFrom(DataChangedNotification.Origin application)
    {
        try
        {
            using var tks = new TksDataAccessBase(ProjectInstance.TksProcessId);
            tks.RefreshFrom(application);
        }
        catch
        {
            // If no TKS is registered, nothing is refreshed.
        }
    }

    /// <summary>
    /// Gets a readonly collection of time depth pairs.
    /// </summary>
    /// <param name="timeDepthData">Time Depth Data</param>
    /// <param name="boreholeId">The id of the borehole.</param>
    /// <returns>A ReadOnlyCollection of TimeDepthPair.</returns>
    public ReadOnlyCollection<TimeDepthPair> GetProjectedTimeDepthPairs(TimeDepthData timeDepthData,
        int boreholeId)
    {
        if (timeDepthData is null)
        {
            throw new ArgumentNullException(Properties.Resources.TimeDepthData, Properties.Resources.TimeDepthDataDataIsNull);
        }

        // First throws if the borehole id does not exist. A null KB elevation is passed on as it
        // is.
        var kb = Context.BoreholeSet.Where(b => b.Id == boreholeId).Select(b => b.Well.KBElevation).First();
        var survey = Context.ActiveDeviationSet.Where(a => a.BoreholeId == boreholeId)
            .Select(b => b.DeviationSurvey).FirstOrDefault();
        return new ReadOnlyCollection<TimeDepthPair>(
            timeDepthData.GetProjectedTimeDepthArray(kb, survey));
    }
    #endregion

    private static string _assemblyVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
}
