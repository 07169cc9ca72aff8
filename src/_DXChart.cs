/*
 * Declares the control's methods as a dispatch interface, so each call is resolved at run time by
 * DispId and never by vtable slot. It matches XChartClass member for member. Each get/set pair
 * shares one DispId and acts as one indexed property.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace XCHARTLib
{
    /// <summary>
    /// Dispatch-only interface. Calls go through IDispatch by DispId, so each DispId must match
    /// the control's.
    /// </summary>
    [ComImport]
    [Guid("E38D8605-9ABC-42DD-B196-BE3D0F570287")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]

    public interface _DXChart
    {
        /// <summary>
        /// The declaration order does not matter here. DispIds run out of sequence (33–35 come
        /// before 30 and 31) and no member uses 32, but this is harmless because lookup never
        /// depends on a member's position.
        /// </summary>
        [DispId(26)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Chart([MarshalAs(UnmanagedType.Struct)] object Data);
        /// <summary>
        /// Buffer is passed by reference, so the control gets a by-reference short and any value it
        /// writes back reaches the caller's variable.
        /// </summary>
        [DispId(27)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ChartEx(ref short Buffer, short Channel, short Total);
        [DispId(28)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void CopyToClipboard();
        [DispId(29)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetTextPos(short X, short Y);
        /// <summary>
        /// p1 in the matching setter is the value stored for the same Idx.
        /// </summary>
        [DispId(33)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int get_Ymax(short Idx);
        [DispId(33)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void set_Ymax(short Idx, int p1);
        [DispId(34)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int get_Ymin(short Idx);
        [DispId(34)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void set_Ymin(short Idx, int p1);
        [DispId(35)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int get_BaseLine(short Idx);
        [DispId(35)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void set_BaseLine(short Idx, int p1);
        [DispId(30)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void AuxCrossHair(short X, short Y);
        [DispId(31)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void EvenSpacing();
    }
}
