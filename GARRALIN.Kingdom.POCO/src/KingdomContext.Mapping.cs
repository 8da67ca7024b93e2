namespace GARRALIN.Kingdom.POCO
{
    using System.Data.Entity;
    using System.Data.SQLite;

    /// <summary>
    /// The relationships that the conventions cannot work out from the classes alone.
    /// </summary>
    internal partial class KingdomContext
    {
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // A rule feature has at most one setting of each kind; each setting row holds the
            // RuleFeatureId key, so the relationship is kept from the setting's side.
            modelBuilder.Entity<RuleFeature>().Ignore(f => f.RuleLineSetting);
            modelBuilder.Entity<RuleFeature>().Ignore(e => e.RulePatternSetting);
            modelBuilder.Entity<RuleFeature>().Ignore(e => e.RuleSymbolSetting);
            modelBuilder.Entity<RuleFeature>().Ignore(e => e.RuleTextSetting);

            // A well plan belongs to one borehole and shares its Id.
            modelBuilder.Entity<WellPlan>().HasRequired(p => p.Borehole).WithOptional(b => b.WellPlan);

            // SQLite has no varbinary: packed data is kept as a blob there.
            if (Database.Connection is SQLiteConnection)
            {
                modelBuilder.Entity<SurveyData2D>().Property(e => e.PackedData).HasColumnType("blob");
                modelBuilder.Entity<SurveyData3D>().Property(e => e.PackedData).HasColumnType("blob");
                modelBuilder.Entity<SurveyDetails2>().Property(e => e.PackedData).HasColumnType("blob");
                modelBuilder.Entity<Synthetic>().Property(e => e.PackedData).HasColumnType("blob");
                modelBuilder.Entity<TControlPointSet>().Property(e => e.PackedData).HasColumnType("blob");
            }
        }
    }
}
