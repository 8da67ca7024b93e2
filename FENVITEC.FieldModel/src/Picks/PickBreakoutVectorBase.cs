namespace FENVITEC.FieldModel.Picks
{
	public abstract class PickBreakoutVectorBase : PickBase
	{
        /// <summary>
        /// The base is called without a spec; the field ID is set afterwards, which moves the node
        /// into that field's graph.
        /// </summary>
        public PickBreakoutVectorBase(int fieldID)
        {
            FieldID = fieldID;
        }
    }
}
