/*
 * Exercises the flattened calls a native caller uses, where every object is a long handle and
 * every argument is passed by ref. Each test gets its own temporary folder, with a profile folder
 * from which the constructor makes the API. NewWell creates a file-based database there and keeps
 * its handle, so Reload can load wells from it and Dispose can close it before deleting the
 * folder. Tests build a well, often with a five-sample GR curve from NewCurve, change it through
 * the calls under test, and check the result. Most checks follow a save, close and reload, which
 * hands back a new well handle.
 */
using System;
using System.IO;
using Xunit;
using Flat = FENVITEC.IP.API.UI.LogPlot.Flattened;

// A native caller's session through the flattened calls, each object a handle: the API made with
// a working folder, a new file-based database, and a well of it.
public class FlattenedApiTests : IDisposable
{
    /// <summary>
    /// A unique name per test instance keeps runs apart; Dispose deletes the whole tree.
    /// </summary>
    private readonly string folder = Path.Combine(Path.GetTempPath(), "flat031-" + Guid.NewGuid().ToString("N"));
    private readonly string profile;
    /// <summary>
    /// Stays zero until NewWell opens a database, so Dispose closes a database only if one was
    /// opened.
    /// </summary>
    private long api;
    private long database;

    public FlattenedApiTests()
    {
        profile = Path.Combine(folder, "profile");
        Directory.CreateDirectory(profile);
        string path = profile;
        // Create2 takes the profile folder, which the first test expects back as the application
        // profile path.
        api = Flat.FenleVexAPI.FenleVexAPI_Create2(ref path);
    }

    public void Dispose()
    {
        if (database != 0)
        {
            bool prompt = false;
            // With prompt false the database closes without asking, and it is closed before the
            // folder holding its files is deleted.
            Flat.IDatabase.IDatabase_Close(ref database, ref prompt);
        }
        // The recursive delete removes the profile and the database files.
        Directory.Delete(folder, true);
    }

    /// <summary>
    /// Builds an assembly-qualified type name from the interface's full name and asks the API for
    /// that service; an unknown name gives 0, as the first test checks.
    /// </summary>
    private long Service(string interfaceName)
    {
        string name = interfaceName + ", FENVITEC.IP.API";
        return Flat.FenleVexAPI.FenleVexAPI_GetService2(ref api, ref name);
    }

    private long NewWell()
    {
        // The database file goes under folder/db: the connection creates it, the factory wraps it,
        // and Connect1 must succeed before a well is added.
        long connections = Service("FENVITEC.IP.API.IDatabaseConnectionFactory");
        string path = Path.Combine(folder, "db");
        long connection = Flat.IDatabaseConnectionFactory.IDatabaseConnectionFactory_CreateFileBasedDatabaseConnection(ref connections, ref path);
        string error = null;
        // The call fills error, which becomes the assert message.
        Assert.True(Flat.IDatabaseConnection.IDatabaseConnection_CreateDatabase(ref connection, ref error), error);
        long databases = Service("FENVITEC.IP.API.IDatabaseFactory");
        // Kept in the field for Reload and Dispose; a second NewWell in one test would overwrite
        // it, so each test calls NewWell at most once.
        database = Flat.IDatabaseFactory.IDatabaseFactory_CreateDatabase2(ref databases, ref connection);
        Assert.True(Flat.IDatabase.IDatabase_Connect1(ref database));
        string name = "W-1";
        return Flat.IDatabase.IDatabase_NewWell1(ref database, ref name);
    }

    /// <summary>A curve set MAIN from 1000 to 1002 every 0.5, with a curve GR of 10 times the sample number.</summary>
    private long NewCurve(long well)
    {
        // A set from 1000 to 1002 every 0.5 has five samples, at 1000, 1000.5, 1001, 1001.5 and
        // 1002, which the loop fills with 0, 10, 20, 30 and 40.
        string set = "MAIN", name = "GR";
        double top = 1000, bottom = 1002;
        float spacing = 0.5f;
        long curveSet = Flat.IWell.IWell_NewCurveSet3(ref well, ref set, ref top, ref bottom, ref spacing);
        long curve = Flat.ICurveSet.ICurveSet_NewCurve1(ref curveSet, ref name);
        for (int i = 0; i < 5; i++)
        {
            double value = 10 * i;
            Flat.ICurve.ICurve_SetValue1(ref curve, ref value, ref i);
        }
        return curve;
    }

    /// <summary>Saves and closes the well, and loads it again from the database.</summary>
    private long Reload(long well)
    {
        bool ask = false;
        // The number is read while the well is still open. Passing 0 as the save number is
        // accepted here, while the well's own number plus one is refused, as
        // AWellIsNotSavedUnderAnotherNumber checks.
        int number = Flat.IWell.IWell_get_DatabaseNumber(ref well), own = 0;
        Assert.True(Flat.IWell.IWell_SaveDataToDB(ref well, ref ask, ref own));
        Assert.True(Flat.IWell.IWell_Close(ref well));
        // LoadWell returns a new handle; callers replace their well handle with it and fetch the
        // well's other objects again, such as its zone set manager.
        return Flat.IDatabase.IDatabase_LoadWell(ref database, ref number);
    }

    [Fact]
    public void TheApiMadeWithAWorkingFolderHandsOutItsServicesByName()
    {
        // The profile path given to Create2 comes back unchanged.
        long filePath = Service("FENVITEC.IP.API.Services.IFilePath");
        Assert.Equal(profile, Flat.IFilePath.IFilePath_get_ApplicationProfilePath(ref filePath));
        // An API made without a folder still hands out the plot factory, and an unknown service
        // name yields 0 rather than an exception.
        long other = Flat.FenleVexAPI.FenleVexAPI_Create1();
        string name = "FENVITEC.IP.API.UI.LogPlot.IPlotFactory, FENVITEC.IP.API";
        Assert.NotEqual(0, Flat.FenleVexAPI.FenleVexAPI_GetService2(ref other, ref name));
        name = "No.Such.Service, FENVITEC.IP.API";
        Assert.Equal(0, Flat.FenleVexAPI.FenleVexAPI_GetService2(ref other, ref name));
    }

    [Fact]
    public void WellAndLogAttributesAndTheHeaderAreSavedWithTheWell()
    {
        long well = NewWell();
        string field = "FIELD", north = "North", bht = "BHT", degrees = "85";
        int run = 2;
        double kellyBushing = 31.5;
        // FIELD is a well attribute; BHT is a log attribute kept per run, here run 2.
        Flat.IWell.IWell_set_WellAttribute(ref well, ref field, ref north);
        Flat.IWell.IWell_set_LogAttribute(ref well, ref bht, ref run, ref degrees);
        Flat.IWell.IWell_set_KellyBushingElevation(ref well, ref kellyBushing);

        well = Reload(well);
        Assert.Equal("North", Flat.IWell.IWell_get_WellAttribute(ref well, ref field));
        Assert.Equal("85", Flat.IWell.IWell_get_LogAttribute(ref well, ref bht, ref run));
        Assert.Equal(31.5, Flat.IWell.IWell_get_KellyBushingElevation(ref well));
        // After the reload, the iterator yields exactly one log attribute, BHT of run 2, and then
        // stops.
        long logAttributes = Flat.IWell.IWell_get_LogAttributeIterator(ref well);
        Assert.True(Flat.IWellLogAttributeIterator.IWellLogAttributeIterator_MoveNext(ref logAttributes));
        Assert.Equal("BHT", Flat.IWellLogAttributeIterator.IWellLogAttributeIterator_get_Name(ref logAttributes));
        Assert.Equal(2, Flat.IWellLogAttributeIterator.IWellLogAttributeIterator_get_RunNumber(ref logAttributes));
        Assert.False(Flat.IWellLogAttributeIterator.IWellLogAttributeIterator_MoveNext(ref logAttributes));
    }

    [Fact]
    public void CurveValuesWrittenByIndexAndThroughAnIteratorReadBackAfterASave()
    {
        long well = NewWell();
        long curve = NewCurve(well);
        // The iterator walks the depths of the curve's own set, and Add returns a value handle
        // bound to GR at the iterator's current depth.
        long iterator = Flat.IWell.IWell_GetCurveDataIterator(ref well);
        long curveSet = Flat.ICurve.ICurve_get_CurveSet(ref curve);
        Flat.ICurveDataIterator.ICurveDataIterator_SetReferenceCurveSet2(ref iterator, ref curveSet);
        long value = Flat.ICurveDataIterator.ICurveDataIterator_Add(ref iterator, ref curve);
        double depth = 1001.5, newValue = 99;
        bool exact = true;
        // With exact true, the move must land on a sample: 1001.5 is the fourth, index 3, where
        // NewCurve put 30 and which is now overwritten with 99.
        Assert.True(Flat.ICurveDataIterator.ICurveDataIterator_MoveToDepth1(ref iterator, ref depth, ref exact));
        Flat.ICurveDataIteratorValue.ICurveDataIteratorValue_set_Value(ref value, ref newValue);

        well = Reload(well);
        string name = "GR";
        curve = Flat.IWell.IWell_FindCurve1(ref well, ref name);
        // setId is read through the set handle taken before the reload; the test relies on that ID
        // still selecting the set afterwards. Index 1 keeps 10, and index 3 now holds 99.
        int setId = Flat.ICurveSet.ICurveSet_get_ID(ref curveSet), second = 1, fourth = 3;
        Assert.Equal(10, Flat.ICurve.ICurve_Value(ref curve, ref second, ref setId));
        Assert.Equal(99, Flat.ICurve.ICurve_Value(ref curve, ref fourth, ref setId));
        // The set still ends at 1002 after the save.
        Assert.Equal(1002, Flat.ICurve.ICurve_get_BottomDepth(ref curve));
    }

    [Fact]
    public void ZonesAndTheirAttributesAreSavedWithTheWell()
    {
        long well = NewWell();
        long manager = Flat.IWell.IWell_get_ZoneSetManager(ref well);
        string setName = "Tops", attribute = "Facies", sand = "Sand", zoneName = "A";
        // The kind of zone set is passed as the int value of the API's ZoneSet.
        int depthZones = (int)FENVITEC.IP.API.ZoneSet.DepthZone;
        long zoneSet = Flat.IZoneSetManager.IZoneSetManager_CreateZoneSet1(ref manager, ref setName, ref depthZones);
        double top = 1000, bottom = 1001;
        long zone = Flat.IZoneSet.IZoneSet_AddZone1(ref zoneSet, ref top, ref bottom, ref zoneName);
        // The attribute is declared on the set and then given a value on zone A.
        Flat.IZoneSet.IZoneSet_AddAttribute1(ref zoneSet, ref attribute);
        Flat.IZone.IZone_set_Attribute(ref zone, ref attribute, ref sand);

        well = Reload(well);
        // The manager, set and zone are looked up again on the reloaded well; FindZoneSet2 takes
        // the same name and kind.
        manager = Flat.IWell.IWell_get_ZoneSetManager(ref well);
        zoneSet = Flat.IZoneSetManager.IZoneSetManager_FindZoneSet2(ref manager, ref setName, ref depthZones);
        zone = Flat.IZoneSet.IZoneSet_FindZone(ref zoneSet, ref zoneName);
        Assert.Equal("Sand", Flat.IZone.IZone_get_Attribute(ref zone, ref attribute));
        // The zone's bottom depth of 1001 survives the save along with its attribute.
        Assert.Equal(1001, Flat.IZone.IZone_get_BottomDepth(ref zone));
    }

    [Fact]
    public void ALogPlotOfTheWellHoldsTheTrackAndCurveItIsGiven()
    {
        long well = NewWell();
        long curve = NewCurve(well);
        long plots = Service("FENVITEC.IP.API.UI.LogPlot.IPlotFactory");
        long plot = Flat.IPlotFactory.IPlotFactory_CreatePlot1(ref plots, ref well);
        // The track format carries the track's name, which ITrack_get_TrackTitle returns later.
        long format = Flat.TrackFormat.TrackFormat_Create();
        string title = "Gamma";
        Flat.TrackFormat.TrackFormat_set_TrackName(ref format, ref title);
        long track = Flat.IPlot.IPlot_AddBlankTrack2(ref plot, ref format);
        float left = 0, right = 40;
        int backup = 0;
        bool logarithmic = false, cumulative = false;
        // A scale from 0 to 40, neither logarithmic nor cumulative, with backup 0.
        long scale = Flat.CurveScale.CurveScale_Create2(ref left, ref right, ref backup, ref logarithmic, ref cumulative);
        long display = Flat.CurveDisplay.CurveDisplay_Create1();
        Assert.True(Flat.ITrack.ITrack_AddDataCurve1(ref track, ref curve, ref scale, ref display));
        // Adding the same curve to the track a second time is refused.
        Assert.False(Flat.ITrack.ITrack_AddDataCurve1(ref track, ref curve, ref scale, ref display));

        int first = 0, pixel = 72;
        // Index 0 gives the only track and, below, its only curve.
        long shown = Flat.IPlot.IPlot_get_Tracks1(ref plot, ref first);
        Assert.Equal("Gamma", Flat.ITrack.ITrack_get_TrackTitle(ref shown));
        long shownCurve = Flat.ITrack.ITrack_get_Curves1(ref shown, ref first);
        Assert.Equal("GR", Flat.ICurve.ICurve_get_FullName(ref shownCurve));
        // A 1.5 inch track is 144 pixels wide: its middle is the middle of the scale.
        Assert.Equal(20, Flat.ITrack.ITrack_PixelValueToScale(ref shown, ref pixel, ref curve), 6);
        // The new plot is the factory's active plot; the two are compared by unique ID rather than
        // by handle value.
        long active = Flat.IPlotFactory.IPlotFactory_get_ActivePlot(ref plots);
        Assert.Equal(Flat.IPlot.IPlot_get_UniqueID(ref plot), Flat.IPlot.IPlot_get_UniqueID(ref active));
    }

    [Fact]
    public void APlotFormatBringsBackItsTracksAndHidesThoseWhoseCurvesTheWellLacks()
    {
        long well = NewWell();
        long curve = NewCurve(well);
        long plots = Service("FENVITEC.IP.API.UI.LogPlot.IPlotFactory");
        long plot = Flat.IPlotFactory.IPlotFactory_CreatePlot1(ref plots, ref well);
        // AddBlankTrack1 takes no format, and AddDataCurve2 adds GR with cumulative off.
        long track = Flat.IPlot.IPlot_AddBlankTrack1(ref plot);
        bool cumulative = false;
        Assert.True(Flat.ITrack.ITrack_AddDataCurve2(ref track, ref curve, ref cumulative));
        string file = Path.Combine(folder, "gamma.xml");
        // The format file under the test folder records the track and its curve.
        Flat.IPlot.IPlot_SavePlotFormat(ref plot, ref file);

        Flat.IPlot.IPlot_DeleteAllTracks(ref plot);
        // With every track deleted, loading the format brings back one visible track showing GR.
        Flat.IPlot.IPlot_LoadPlotFormat1(ref plot, ref file);
        int first = 0;
        track = Flat.IPlot.IPlot_get_Tracks1(ref plot, ref first);
        Assert.True(Flat.ITrack.ITrack_get_IsVisible(ref track));
        long shownCurve = Flat.ITrack.ITrack_get_Curves1(ref track, ref first);
        Assert.Equal("GR", Flat.ICurve.ICurve_get_FullName(ref shownCurve));

        long curveSet = Flat.ICurve.ICurve_get_CurveSet(ref curve);
        // After GR is deleted, the saved format names a curve the well no longer has.
        Flat.ICurveSet.ICurveSet_DeleteCurve(ref curveSet, ref curve);
        long none = 0;
        bool hide = true;
        // With zero handles for the two middle arguments and hide true, the track whose curve is
        // missing comes back hidden.
        Flat.IPlot.IPlot_LoadPlotFormat3(ref plot, ref file, ref none, ref none, ref hide);
        track = Flat.IPlot.IPlot_get_Tracks1(ref plot, ref first);
        Assert.False(Flat.ITrack.ITrack_get_IsVisible(ref track));
    }

    [Fact]
    public void EachHandleOfAWalkIsFreedAndFreeingTheCollectionEndsTheWalk()
    {
        long well = NewWell();
        // Freeing the well's handle does not remove the well: the database still lists it below.
        Flat.Utilities.IpApi_Free(ref well);
        long wells = Flat.IDatabase.IDatabase_get_Wells(ref database);
        // Only the collection's handle is passed here; MoveNext, Current and later calls take
        // none, so they act on the walk set up here.
        Flat.Utilities.IEnumerator_Initialize(ref wells);
        Assert.True(Flat.Utilities.IEnumerator_MoveNext());
        long current = Flat.Utilities.IEnumerator_get_Current();
        Assert.Equal("W-1", Flat.IWell.IWell_get_Name(ref current));
        // Each handle obtained from Current is freed on its own, apart from the walk.
        Flat.Utilities.IpApi_Free(ref current);
        // W-1 is the only well.
        Assert.False(Flat.Utilities.IEnumerator_MoveNext());
        Flat.Utilities.IEnumerator_Free(ref wells);
        // Once the collection is freed, MoveNext has no walk to advance and throws
        // NullReferenceException.
        Assert.Throws<NullReferenceException>(() => Flat.Utilities.IEnumerator_MoveNext());
    }

    [Fact]
    public void AWellIsNotSavedUnderAnotherNumber()
    {
        long well = NewWell();
        bool ask = false;
        // The well's own number plus one is refused, and SaveDataToDB returns false.
        int other = Flat.IWell.IWell_get_DatabaseNumber(ref well) + 1;
        Assert.False(Flat.IWell.IWell_SaveDataToDB(ref well, ref ask, ref other));
    }

    [Fact]
    public void OnlyAnIrregularSetTakesNewDepthsAndADepthNearOneItHoldsAddsNone()
    {
        long well = NewWell();
        long curve = NewCurve(well);
        long regular = Flat.ICurve.ICurve_get_CurveSet(ref curve);
        double depth = 1000.2, tolerance = 0.01;
        string error = null;
        // A regular set such as MAIN refuses added depths and names the reason in error.
        Assert.False(Flat.ICurveSet.ICurveSet_AddIrregularDepth(ref regular, ref depth, ref tolerance, ref error));
        Assert.Contains("regular", error);

        string name = "PICKS";
        bool irregular = true;
        long picks = Flat.IWell.IWell_NewCurveSet2(ref well, ref name, ref irregular);
        Assert.True(Flat.ICurveSet.ICurveSet_AddIrregularDepth(ref picks, ref depth, ref tolerance, ref error));
        double near = 1000.205;
        // 1000.205 is 0.005 from 1000.2, inside the 0.01 tolerance: the call still succeeds but
        // adds no sample, so the set holds one.
        Assert.True(Flat.ICurveSet.ICurveSet_AddIrregularDepth(ref picks, ref near, ref tolerance, ref error));
        Assert.Equal(1, Flat.ICurveSet.ICurveSet_get_NumberOfDepthSamples(ref picks));
    }

    [Fact]
    public void ADepthOffTheSamplesHasNoIndexWhenTheToleranceAlwaysHolds()
    {
        long well = NewWell();
        long curve = NewCurve(well);
        double depth = 1000.2;
        int always = (int)FENVITEC.IP.API.IndexToleranceOptions.Always, none = (int)FENVITEC.IP.API.IndexToleranceOptions.None;
        float tolerance = 0.1f;
        // 1000.2 lies 0.2 above the sample at 1000 and 0.3 below 1000.5, so with Always and a 0.1
        // tolerance neither sample matches and the result is -1. With None, index 0, the sample at
        // 1000, comes back.
        Assert.Equal(-1, Flat.ICurve.ICurve_GetIndex5(ref curve, ref depth, ref always, ref tolerance));
        Assert.Equal(0, Flat.ICurve.ICurve_GetIndex5(ref curve, ref depth, ref none, ref tolerance));
    }

    [Fact]
    public void ChangingTheWellsUnitsConvertsItsDepths()
    {
        long well = NewWell();
        long curve = NewCurve(well);
        string feet = "ft", litres = "l";
        // Litres are refused as a depth unit. Feet converts the metre depths, so the top of 1000 m
        // becomes about 3280.839895 ft and the well's index units read Feet.
        Assert.False(Flat.IWell.IWell_ChangeUnits(ref well, ref litres));
        Assert.True(Flat.IWell.IWell_ChangeUnits(ref well, ref feet));
        Assert.Equal(1000 / 0.3048, Flat.ICurve.ICurve_get_TopDepth(ref curve), 6);
        Assert.Equal((int)FENVITEC.IP.API.WellIndexUnits.Feet, Flat.IWell.IWell_get_IndexUnits(ref well));
    }
}
