/*
 * AxisException is an exception type whose members forward to ExceptionHelper and TObjectHelper
 * from the Borland libraries, which gives it the class-reference API (CreateFmt, ClassName,
 * InheritsFrom, Free, Dispatch) that those libraries use for their objects. Static members take
 * the object as an explicit Self argument and cast it to ClassReference before delegating, while
 * instance members pass this. The static constructor makes the TeEngine unit's class constructor
 * run first. Three ordinary constructors pass straight through to System.Exception.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using System.Runtime.InteropServices;

namespace TeEngine {
    [TUnitNameAttribute("TeEngine")]
    public sealed partial class AxisException : Exception {
        [TMethodAttribute(4U)]
        public static Exception CreateFmt(ExceptionInstance Self, [In] string Msg, [In] params object[] Args) {
            // Self is cast to ClassReference, so the class that builds the exception comes from
            // Self; Msg is used as a format string filled from Args.
            return ExceptionHelper.CreateFmt((ClassReference) (Self), Msg, Args);
        }
        [TMethodAttribute(4U)]
        public static Exception CreateHelp(ExceptionInstance Self, [In] string Msg, int AHelpContext) {
            // AHelpContext is passed to the helper unchanged, next to the unformatted message.
            return ExceptionHelper.CreateHelp((ClassReference) (Self), Msg, AHelpContext);
        }
        [TMethodAttribute(4U)]
        public static Exception CreateFmtHelp(ExceptionInstance Self, [In] string Msg, [In] object[] Args, int AHelpContext) {
            return ExceptionHelper.CreateFmtHelp((ClassReference) (Self), Msg, Args, AHelpContext);
        }
        [TMethodAttribute(4U)]
        public static Exception CreateRes(ExceptionInstance Self, [In] string Msg) {
            // The helper receives Msg exactly as given.
            return ExceptionHelper.CreateRes((ClassReference) (Self), Msg);
        }
        [TMethodAttribute(4U)]
        public static Exception CreateResFmt(ExceptionInstance Self, [In] string Msg, [In] params object[] Args) {
            return ExceptionHelper.CreateResFmt((ClassReference) (Self), Msg, Args);
        }
        public void Free() {
            // Release is handled by TObjectHelper.Free and not by any disposal code in this class.
            TObjectHelper.Free(this);
        }
        [return: TAliasTypeAttribute(typeof(ClassReference))]
        public ClassReference ClassType() {
            return TObjectHelper.ClassType(this);
        }
        [TMethodAttribute(4U)]
        public static string ClassName(ExceptionInstance Self) {
            // This query and the ones after it work on the class reference cast from Self, not on
            // this.
            return TObjectHelper.ClassName((ClassReference) (Self));
        }
        [TMethodAttribute(4U)]
        public static bool ClassNameIs(ExceptionInstance Self, [In] string Name) {
            return TObjectHelper.ClassNameIs((ClassReference) (Self), Name);
        }
        [TMethodAttribute(4U)]
        [return: TAliasTypeAttribute(typeof(ClassReference))]
        public static ClassReference ClassParent(ExceptionInstance Self) {
            return TObjectHelper.ClassParent((ClassReference) (Self));
        }
        [TMethodAttribute(4U)]
        public static Type ClassInfo(ExceptionInstance Self) {
            return TObjectHelper.ClassInfo((ClassReference) (Self));
        }
        [TMethodAttribute(4U)]
        public static bool InheritsFrom(ExceptionInstance Self, ClassReference AClass) {
            return TObjectHelper.InheritsFrom((ClassReference) (Self), AClass);
        }
        [TMethodAttribute(4U)]
        public static System.Reflection.MemberInfo MethodAddress(ExceptionInstance Self, [In] string AName) {
            // The AName lookup is done by TObjectHelper.MethodAddress, and its MemberInfo result
            // is returned unchanged.
            return TObjectHelper.MethodAddress((ClassReference) (Self), AName);
        }
        [TMethodAttribute(4U)]
        public static string MethodName(ExceptionInstance Self, System.Reflection.MemberInfo ACode) {
            return TObjectHelper.MethodName((ClassReference) (Self), ACode);
        }
        public Object FieldAddress([In] string AName) {
            return TObjectHelper.FieldAddress(this, AName);
        }
        public void Dispatch(ref Object Message) {
            TObjectHelper.Dispatch(this, ref Message);
        }
        static AxisException() {
            // The unit's static setup therefore runs before this type is first used, whichever
            // member is touched first.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::TeEngine.Units.TeEngine).TypeHandle);
        }
        public AxisException() : base() {
        }
        public AxisException(string message) : base(message) {
        }
        public AxisException(string message, Exception innerException) : base(message, innerException) {
        }
    }
}
