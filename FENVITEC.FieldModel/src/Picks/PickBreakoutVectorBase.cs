namespace FENVITEC.FieldModel.Picks
{
	public abstract class PickBreakoutVectorBase : PickBase
	{
        /// <summary>
        /// The base is called without fieldID and without a spec.
        /// </summary>
        public PickBreakoutVectorBase(int fieldID)
        { }
    }
}
