namespace FENVITEC.IP.DBFieldModel.Interfaces
{
    /// <summary>
    /// Unit convertor for well diagram units to model units 
    /// </summary>
    public interface IWellDiagramUnitConvertor
    {
        /// <summary>
        /// Convert the well diagram unit to to the model units.Returns a double with the value.
        /// </summary>
        /// <param name="wellDiagramLength">Well diagram length</param>
        double LengthToModelUnits(double wellDiagramLength);
    }
}
