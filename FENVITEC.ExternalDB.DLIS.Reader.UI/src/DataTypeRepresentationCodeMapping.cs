using FENVITEC.IP.API;

namespace FENVITEC.ExternalDB.DLIS.Reader.UI
{
    /// <summary>The kind of curve values that a channel's DLIS representation code loads as.</summary>
    public static class DataTypeRepresentationCodeMapping
    {
        /// <summary>Text codes (ASCII, IDENT, UNITS) load as strings, numbers as floats; names, references and dates have no curve form.</summary>
        public static DataType GetDataType(RepresentationCode code)
        {
            switch (code)
            {
                case RepresentationCode.ASCII:
                case RepresentationCode.IDENT:
                case RepresentationCode.UNITS:
                    return DataType.String;
                case RepresentationCode.ORIGIN:
                case RepresentationCode.OBNAME:
                case RepresentationCode.OBJREF:
                case RepresentationCode.ATTREF:
                case RepresentationCode.DTIME:
                case RepresentationCode.NotSet:
                    return DataType.None;
                default:
                    return DataType.Float;
            }
        }
    }
}
