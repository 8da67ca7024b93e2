using System;

namespace FENVITEC.ExternalDB.DLIS.Reader
{
    /// <summary>
    /// Reference to a single attribute of a named object.
    /// </summary>
    [Serializable()]
    public struct ATTREF
    {
        public string Ident;
        public OBNAME OBName;
        public string AttLabel;
    }
    /// <summary>
    /// Contains a type of object and its name
    /// </summary>
    [Serializable()]
    public struct OBJREF
    {
        public string Ident;
        public OBNAME OBName;
    }
}
