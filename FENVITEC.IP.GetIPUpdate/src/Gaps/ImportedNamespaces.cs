// A namespace that IPUpdateCheck.cs imports and that gives it no type; no part holds it.
namespace FENVITEC.IP.API.Enums { }
