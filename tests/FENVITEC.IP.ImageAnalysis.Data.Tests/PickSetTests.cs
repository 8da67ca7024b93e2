/*
 * Checks ImagePickSet behaviour on an ImageAnalysisWell fixture: a well holding one pick of each
 * of several kinds is saved and reopened, a temporary pick set is found by its name, a bed
 * hierarchy is built over container links that form a cycle, and the default data type list is
 * exercised. The Pick helper gives each pick its depth and stores it under its ID, which later
 * lookups by ID rely on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FENVITEC.IP.ImageAnalysis.Data.DataTypes;
using FENVITEC.IP.ImageAnalysis.Interfaces;
using FENVITEC.IP.Services;
using FENVITEC.IP.Services.Interfaces.ImageAnalysis;
using Xunit;
using DT = FENVITEC.IP.ImageAnalysis.Data.DataTypes.DataTypes;

namespace FENVITEC.IP.ImageAnalysis.Data.Tests
{
    /// <summary>
    /// Tests in the ImageAnalysisWell collection do not run in parallel with one another.
    /// </summary>
    [Collection("ImageAnalysisWell")]
    public class PickSetTests
    {
        /// <summary>
        /// The pick is returned as given so that callers can cast it to its kind.
        /// </summary>
        private static PickBase Pick(ImagePickSet pickSet, PickBase pick, double depth)
        {
            pick.NominalDepth.Value = depth;
            pickSet.DataTypes.Add(pick.ID, pick);
            return pick;
        }

        [Fact]
        public void PickSetOfEveryPickKindIsSavedWithTheWellAndReadBack()
        {
            using (var db = new ImageAnalysisWell())
            {
                var service = ServiceContainer.Instance.GetServiceThrowIfMissing<IImagePickSetService>();
                var pickSet = (ImagePickSet)service.CreateImagePickSet(db.Well, "Picks");
                Pick(pickSet, DataTypeFactory.CreateDataType(pickSet, DT.PlanarBedding), 1001);
                var fracture = (SurfaceType)Pick(pickSet, DataTypeFactory.CreateDataType(pickSet, DT.OpenFracture), 1002);
                fracture.Surface.PlanarOrientation.Angle.Value = 40;
                fracture.Surface.PlanarOrientation.Azimuth.Value = 120;
                Pick(pickSet, DataTypeFactory.CreateDataType(pickSet, DT.Bed), 1003);
                // Kinds not made through DataTypeFactory here are built with their own
                // constructors.
                Pick(pickSet, new BreakoutVector(DT.BreakoutVector, pickSet), 1004);
                Pick(pickSet, new KeySeatType(DT.KeySeat, pickSet), 1005);
                Pick(pickSet, new SurfaceTraceType(DT.TensileFeature, pickSet, false, true), 1006);
                Pick(pickSet, new AreaType(DT.Vug, pickSet), 1007);
                // Only sets added to the well's collection are expected to come back after the
                // reopen.
                db.Well.Get<IImageAnalysisCollections>().ImagePickSets.Add(pickSet);

                // SaveAndReopen returns the well as read back.
                var well = db.SaveAndReopen();

                var loaded = (ImagePickSet)well.Get<IImageAnalysisCollections>().ImagePickSets.Single();
                Assert.Equal(pickSet.ID, loaded.ID);
                Assert.Equal(new[] { 1001.0, 1002, 1003, 1004, 1005, 1006, 1007 }, loaded.DataTypes.Values.Select(p => p.NominalDepth.Value).OrderBy(d => d));
                // Each pick's class name and type are compared as sorted lists, so every kind must
                // come back as the same class and type whatever the order.
                Assert.Equal(pickSet.DataTypes.Values.Select(p => p.GetType().Name + p.Type).OrderBy(n => n),
                    loaded.DataTypes.Values.Select(p => p.GetType().Name + p.Type).OrderBy(n => n));
                var loadedFracture = (SurfaceType)loaded.DataTypes[fracture.ID];
                Assert.Equal(40, loadedFracture.Surface.PlanarOrientation.Angle.Value);
                Assert.Equal(120, loadedFracture.Surface.PlanarOrientation.Azimuth.Value);
                // The loaded pick points back to the loaded set, not to the set that was saved.
                Assert.Same(loaded, loadedFracture.PickSet);
            }
        }

        [Fact]
        public void APickSetIsNamedAsAskedAndFoundAmongTheWellsTemporaryPickSets()
        {
            using (var db = new ImageAnalysisWell())
            {
                var pickSet = ServiceContainer.Instance.GetServiceThrowIfMissing<IImagePickSetService>().CreateImagePickSet(db.Well, "Scratch");
                Assert.Equal("Scratch", pickSet.Name);
                db.Well.Get<IImageAnalysisCollections>().TemporaryImagePickSets.Add(pickSet);

                // A fresh Guid matches no set, so the set must be found by its name among the
                // temporary pick sets.
                Assert.Same(pickSet, new PickSetManager(db.Well).FindPickSet(Guid.NewGuid().ToString(), "Scratch"));
            }
        }

        [Fact]
        public void BedsContainingEachOtherInACycleEndTheBedHierarchy()
        {
            using (var db = new ImageAnalysisWell())
            {
                var pickSet = (ImagePickSet)ServiceContainer.Instance.GetServiceThrowIfMissing<IImagePickSetService>().CreateImagePickSet(db.Well, "Picks");
                var root = (BedBase)Pick(pickSet, DataTypeFactory.CreateDataType(pickSet, DT.Bed), 1001);
                var upper = (BedBase)Pick(pickSet, DataTypeFactory.CreateDataType(pickSet, DT.Bed), 1002);
                var lower = (BedBase)Pick(pickSet, DataTypeFactory.CreateDataType(pickSet, DT.Bed), 1003);
                root.ContainedItemIDs = new List<Guid> { upper.ID };
                upper.ContainerIDs = new List<Guid> { root.ID, lower.ID };
                // Upper contains lower, and lower lists upper both as its container and as a
                // contained item, which closes a cycle.
                upper.ContainedItemIDs = new List<Guid> { lower.ID };
                lower.ContainerIDs = new List<Guid> { upper.ID };
                lower.ContainedItemIDs = new List<Guid> { upper.ID };

                var levels = pickSet.GetBedHierarchy();

                // Each level holds one bed, root then upper then lower, and the cycle does not add
                // further levels.
                Assert.Equal(new[] { root, upper, lower }, levels.Select(level => level.Single()));
            }
        }

        [Fact]
        public void ANewDefaultNameForOneSubtypeOfASurfaceKeepsItForTheEntrysOtherSubtypes()
        {
            var defaults = new Utils.DefaultDataTypeList();
            defaults.Init();

            // The new name is set for the Point subtype of the Surface entry only.
            defaults.SetDefaultDataType(PickToolType.Surface, PickToolSubType.Point, DT.BedBoundary, "Boundary");

            // Reading the Simple subtype of the same entry returns the new name too.
            Assert.Equal("Boundary", defaults.DefaultTypeName(PickToolType.Surface, PickToolSubType.Simple));
        }
    }
}
