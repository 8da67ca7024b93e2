namespace FENVITEC.IP.UserProgDotNetInterface
{
    using API;

    #region public interface IUserAppCurve

    ///<summary>
    ///	For values in arrays id and y are required.
    ///</summary>
    public interface IUserAppCurve
    {
        /// <summary>
        /// The curve id.
        /// </summary>
        int CurveId { get; }

        /// <summary>
        /// Gets the 'Name' metadata for the curve.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Gets the 'Units' metadata for the curve.
        /// </summary>
        string Units { get; }

        /// <summary>
        /// Gets the 'Comments' metadata for the curve.
        /// </summary>
        string Comments { get; }

        /// <summary>
        /// Gets the curve's 'SourceUnit'.  This will throw an exception if the curve doesn't have a unit, which is different
        /// then the Units property, which returns a string equal to an empty string, if the curve doesn't have a unit.
        /// </summary>
        /// <exception cref="InvalidUnitException">Thrown if the curve doesn't have a unit</exception>
        IUnit SourceUnit { get;}

        /// <summary>
        /// If the curve has an 'ExpectedUnit', this value will be returned.
        /// </summary>
        /// <exception cref="InvalidUnitException">Thrown when the curve doesn't have an expected unit</exception>
        IUnit ExpectedUnit { get; }

        /// <summary>
        /// Gets whether the user has selected this curve.
        /// </summary>
        bool IsSelected { get;}
        
        /// <summary>
        /// Gets the number of items in X that the array has.
        /// </summary>
        int Array_MaxX { get;}

        /// <summary>
        /// Gets the number of items in Y that the array has.
        /// </summary>
        int Array_MaxY { get;}

        /// <summary>
        /// Gets the value of the curve at the given depth index.
        /// </summary>
        float Value(int index);

        /// <summary>
        /// Gets the value in the curve at the given x/y coordinates at the given depth index.
        /// </summary>
        float Array(int index, int xVal, int yVal);

        /// <summary>
        /// Retrieves the X values for the entire array at a given row.
        /// </summary>
        /// <returns>An array of X values, otherwise null</returns>
        double[] Array_XValues(int index, int yVal);

        /// <summary>
        /// Text curve value at the given depth index.
        /// </summary>
        string Text(int index);

        /// <summary>
        /// Text curve value at the given x/y coordinates at the given depth index.
        /// </summary>
        string Array_Text(int index, int xVal, int yVal);

        /// <summary>
        /// Saves a new value for the 'Comments' metadata.
        /// </summary>
        void Save_Comments(string value);

        /// <summary>
        /// Reads a curve text attribute by name.
        /// </summary>
        string Get_Attribute(string attributeName);
        
        /// <summary>
        /// Writes a curve text attribute by name.
        /// </summary>
        void Set_Attribute(string attributeName, string value);
        
        /// <summary>
        /// Saves a new value at the index, for the curve.
        /// </summary>
        void Save(int index, float value);

        /// <summary>
        /// Saves a new value onto the curve at the given xVal/yVal coordinates at the specified depth index.
        /// </summary>
        void Save_Array(int index, int xVal, int yVal, float value);

        /// <summary>
        /// Saves a new text value at the index, for the curve.
        /// </summary>
        void Save_Text(int index, string value);

        /// <summary>
        /// Saves a new text value onto the curve at the xVal/yVal at the specified depth index.
        /// </summary>
        void Save_Array_Text(int index, int xVal, int yVal, string value);
    }

    #endregion
}
