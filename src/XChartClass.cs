/*
 * Wraps a COM control class: creating an instance activates the COM class whose GUID is given
 * here, and every extern member forwards its call to that object because none has a managed body.
 * It exposes the control's methods, several indexed values as get/set pairs, and two events raised
 * through the control's source interface.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace XCHARTLib
{
    /// <summary>
    /// The Guid is the class ID used to create the control. FCanCreate lets it be instantiated
    /// directly. The ComSourceInterfaces string names the event interface, with names separated and
    /// ended by null characters.
    /// </summary>
    [ComImport]
    [Guid("DE6ABC4D-9748-490F-A2A8-D779C25B8286")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("XCHARTLib._DXChartEvents\0\0")]
    public class XChartClass : _DXChart, XChart, _DXChartEvents_Event
    {
        /// <summary>
        /// Data is marshalled as a VARIANT, so the control receives whatever automation type the
        /// caller passes.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(26)]
        public virtual extern void Chart([MarshalAs(UnmanagedType.Struct)] object Data);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(27)]
        public virtual extern void ChartEx(ref short Buffer, short Channel, short Total);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(28)]
        public virtual extern void CopyToClipboard();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(29)]
        public virtual extern void SetTextPos(short X, short Y);
        /// <summary>
        /// The getter and setter share DispId 33 and are told apart by the invoke kind. SpecialName
        /// marks them as accessors of one property indexed by Idx.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(33)]
        public virtual extern int get_Ymax(short Idx);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(33)]
        public virtual extern void set_Ymax(short Idx, int p1);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(34)]
        public virtual extern int get_Ymin(short Idx);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(34)]
        public virtual extern void set_Ymin(short Idx, int p1);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(35)]
        public virtual extern int get_BaseLine(short Idx);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(35)]
        public virtual extern void set_BaseLine(short Idx, int p1);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(30)]
        public virtual extern void AuxCrossHair(short X, short Y);
        /// <summary>
        /// FHidden hides this member from object browsers.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(31)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void EvenSpacing();
        /// <summary>
        /// These events have no managed body. Subscribing goes through the runtime's COM event
        /// support for the source interface named on the class.
        /// </summary>
        public virtual extern event _DXChartEvents_ChartChangedEventHandler ChartChanged;
        public virtual extern event _DXChartEvents_CrossHairEventHandler CrossHair;
    }
}
