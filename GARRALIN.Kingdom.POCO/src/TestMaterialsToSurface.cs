/*
 * Records one material reaching surface during a formation test: amount and its unit, material
 * type, time, depths, load format and dates. It hangs off a TestFormation through TestFormationId
 * and the TestFormation navigation property, the child side of
 * TestFormation.TestMaterialsToSurfaces.
 */
using System;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class TestMaterialsToSurface : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public TestMaterialsToSurface()
        {

        }
    
        public Nullable<int> LoadFormat { get; set; }
        public Nullable<double> StartDepth { get; set; }
        public Nullable<double> EndDepth { get; set; }
        public int TestFormationId { get; set; }
        public Nullable<double> MaterialsToSurfaceAmount { get; set; }
        public string MaterialsToSurfaceAmountUnit { get; set; }
        public string MaterialsToSurfaceType { get; set; }
        public Nullable<double> MaterialsToSurfaceTime { get; set; }
        public Nullable<System.DateTime> StartDate { get; set; }
        public Nullable<System.DateTime> EndDate { get; set; }
        /// <summary>
        /// Unlike its sibling records this class has no Comment property, only Summary.
        /// </summary>
        public string Summary { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        public Nullable<System.DateTime> LastModifyDate { get; set; }

        public virtual TestFormation TestFormation { get; set; }
    }
}
