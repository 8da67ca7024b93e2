/*
 * Adapts a bed pick, stored as an image-analysis BedBase item, to the field model's bed type.
 * Depth, boundaries, colours and transparency are not cached: each access reads them again from
 * the item reached through the DbPickSpec. Boundary picks are found by looking up their Guid in
 * the owning DbPickSet.
 */
using System;

namespace FENVITEC.IP.DBFieldModel.Picks
{
  internal class DbPickBedType : FieldModel.Picks.PickBedTypeBase
  {
    private bool _topEventsAdded = false;
    private bool _botEventsAdded = false;
	
		public DbPickBedType(int fieldID, FieldModel.Picks.IPickSpec spec)
			: base(fieldID, spec)
		{
		}

		public override double Depth
		{
			get 
			{
        return DbPickHelper.GetNominalDepth(this);
			}
		}

		private FieldModel.Picks.PickBase GetTopBoundary(FieldModel.Model.IPickSetModel pickSet)
		{
			var topBoundary = ((ImageAnalysis.Data.DataTypes.BedBase)((DbPickSpec)PickSpec).IpPick).TopBoundary;

			// An empty Guid means no top boundary is set, so null is returned without searching
			// the pick set.
			if (topBoundary == Guid.Empty)
				return null;
			return ((DbPickSet)pickSet).FindPick(topBoundary);
		}

    private FieldModel.Picks.PickBase GetBottomBoundary(FieldModel.Model.IPickSetModel pickSet)
		{

      var bottomBoundary = ((ImageAnalysis.Data.DataTypes.BedBase)((DbPickSpec)PickSpec).IpPick).BottomBoundary;

			// Same rule as the top boundary: an empty Guid returns null with no lookup.
			if (bottomBoundary == Guid.Empty)
				return null;
      return ((DbPickSet)pickSet).FindPick(bottomBoundary);
		}

		public override FieldModel.Model.IPickModel TopBoundary
		{
			get { return GetTopBoundary(PickSet); }
		}

		public override FieldModel.Model.IPickModel BottomBoundary
		{
			get { return GetBottomBoundary(PickSet); }
		}

		public override int FillColor
		{
			get
			{
				return ((DbPickSpec)PickSpec).IpPick.ItemStyle.FillColor.ToArgb();
			}
		}

		public override int EdgeColor
		{
			get
			{
        return ((DbPickSpec)PickSpec).IpPick.ItemStyle.PenColor.ToArgb();
			}
		}

		public override float Transparency
		{
			get
			{
        byte alpha = ((DbPickSpec)PickSpec).IpPick.ItemStyle.FillTransparency;
				// Inverts the stored byte on a 0 to 1 scale: alpha 255 gives 0.0, alpha 0 gives
				// 1.0, and alpha 51 gives 0.8.
				return 1.0f - (alpha / 255f);
			}
		}

    public override bool IsRemoved()
    {
      // The pick counts as removed once its item ID is no longer a key in the pick set's
      // DataTypes.
      return !((DbPickSet)PickSet).IpPickSet.DataTypes.ContainsKey(((DbPickSpec)PickSpec).IpPick.ID);
    }

    public override void UnsubscribeFromEvents()
    {
      // The spec holds its own subscriptions, so it is detached as well, after the base class.
      base.UnsubscribeFromEvents();
      ((DbPickSpec)PickSpec).UnsubscribeFromEvents();
    }
  }
}
