using System;

//This file houses common constants and enumerations
namespace FENVITEC.ExternalDB.DLIS.Reader
{

    #region FENVITEC enumerations
    /// <summary>
    /// Object identifier made of an origin number and an identifier string.
    /// </summary>
    [Serializable()]
    public struct TIDENT
    {
        public uint Origin;
        public string Ident;
    }

    #endregion
}
