/*
 * Converts an IParameter into a Parameter entity. All four typed value fields are copied whatever
 * the type is, and the type enum is stored as text. ValueAsString is filled from the one field
 * that matches that type.
 */
using FENVITEC.IP.API;
using FENVITEC.IP.Database.Entities.Model;


namespace FENVITEC.IP.Database.Entities.Consumer.Parsers
{
    class ParameterParser : IParse<IParameter, Parameter>
    {
        public Parameter APIToEF(IParameter theAPIObject)
        {
            Parameter efParam = new Parameter();
            efParam.Name = theAPIObject.Name;
            // Enum ToString stores a named member by its name, so ParameterType.Numeric is saved
            // as "Numeric".
            efParam.ParameterType = theAPIObject.ParameterType.ToString();
            efParam.BoolValue = theAPIObject.BoolValue;
            efParam.CurveNameValue = theAPIObject.CurveNameValue;
            efParam.NumericValue = theAPIObject.NumericValue;
            efParam.TextValue = theAPIObject.TextValue;

            // A type outside these four cases leaves ValueAsString null; a true Bool value becomes
            // "True".
            switch(theAPIObject.ParameterType)
            {
                case ParameterType.Bool:
                    efParam.ValueAsString = theAPIObject.BoolValue.ToString();
                    break;

                case ParameterType.CurveName:
                    efParam.ValueAsString = theAPIObject.CurveNameValue;
                    break;

                case ParameterType.Numeric:
                    efParam.ValueAsString = theAPIObject.NumericValue.ToString();
                    break;

                case ParameterType.Text:
                    efParam.ValueAsString = theAPIObject.TextValue;
                    break;
            }

            return efParam;
        }
    }
}
