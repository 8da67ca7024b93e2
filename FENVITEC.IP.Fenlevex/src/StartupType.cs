/*
 * Lists three startup modes: None, SafeMode and NormalMode.
 */
namespace FENVITEC.IP.Fenlevex {
    public enum StartupType {
        None,
        SafeMode,
        NormalMode
    }
}
