/*
 * Declares the COM types used to drive a numeric control from .NET. INumericControl lists its
 * commands with their dispatch ids. NumericControlClass is the creatable class, and the runtime
 * forwards its extern members to the COM object. _INumericControlEvents and its delegate describe
 * the ValueChanged callback, which carries a double. _typeUnits gives named integer codes.
 */
namespace NUMERICCONTROLLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using stdole;

    /// <summary>
    /// The dual flag lets callers use the vtable or IDispatch with the DispId values below. The
    /// Guid must match the interface the object exposes, or casting the object to this interface
    /// fails.
    /// </summary>
    [Guid("DB181505-A65C-11D2-9752-0060B0F8C976"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), ComImport]
    public interface INumericControl
    {
        /// <summary>
        /// DispId -512 is the standard stock Font property id. SpecialName marks this as a property
        /// accessor that takes an IFontDisp pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName, DispId(-512)]
        void let_Font([In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IFontDisp")] IFontDisp ppFont);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x16)]
        void ClearSequence();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x17)]
        void InsertIntoSequence(double x);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x18)]
        void Enable();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x19)]
        void Disable();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1a)]
        void SpoofValueChanged();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1b)]
        void GetValue(ref double Value);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1c)]
        void GetValueAsText([MarshalAs(UnmanagedType.BStr)] ref string Value);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1d)]
        void SpoofSpinUp();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1e)]
        void SpoofSpinDown();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1f)]
        void ShowControl();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x20)]
        void HideControl();
    }

    /// <summary>
    /// ClassInterfaceType.None exposes only the listed interfaces. ComSourceInterfaces names the
    /// outgoing event interface, and the double null ends that list. FLicensed marks creation as
    /// needing a license.
    /// </summary>
    [ComImport, Guid("DB181506-A65C-11D2-9752-0060B0F8C976"), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("NUMERICCONTROLLib._INumericControlEvents\0\0"), TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FLicensed)]
    public class NumericControlClass : INumericControl, NumericControl, _INumericControlEvents_Event
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName, DispId(-512)]
        public virtual extern void let_Font([In, MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IFontDisp")] IFontDisp ppFont);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x16)]
        public virtual extern void ClearSequence();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x17)]
        public virtual extern void InsertIntoSequence(double x);
        [DispId(0x18), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Enable();
        [DispId(0x19), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Disable();
        [DispId(0x1a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SpoofValueChanged();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1b)]
        public virtual extern void GetValue(ref double Value);
        [DispId(0x1c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetValueAsText([MarshalAs(UnmanagedType.BStr)] ref string Value);
        [DispId(0x1d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SpoofSpinUp();
        [DispId(0x1e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SpoofSpinDown();
        [DispId(0x1f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ShowControl();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x20)]
        public virtual extern void HideControl();
        public virtual extern event _INumericControlEvents_ValueChangedEventHandler ValueChanged;
    }

    [TypeLibType(TypeLibTypeFlags.FDispatchable), Guid("DB181507-A65C-11D2-9752-0060B0F8C976"), ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _INumericControlEvents
    {
        /// <summary>
        /// PreserveSig keeps the signature as written, with no HRESULT turned into an exception.
        /// Dispatch id 1 is the id the object fires.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        void ValueChanged([In] double x);
    }

    /// <summary>
    /// The delegate has the same double parameter as the event method, so a sink can pass the value
    /// straight through.
    /// </summary>
    [ComVisible(false)]
    public delegate void _INumericControlEvents_ValueChangedEventHandler([In] double x);

    /// <summary>
    /// Members are out of numeric order, so rely on the assigned numbers. For example, _NONE is 0
    /// though listed third.
    /// </summary>
    public enum _typeUnits
    {
        _FREQUENCY = 1,
        _LENGTH = 4,
        _NONE = 0,
        _POWER = 2,
        _SHORTTIME = 5,
        _TIME = 6,
        _VOLTAGE = 3
    }
}
