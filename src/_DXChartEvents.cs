/*
 * Defines the outgoing dispatch interface the control calls to report events. It also defines
 * delegate types with the same parameter lists, so managed handlers receive the same arguments.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace XCHARTLib
{
    [ComImport]
    [Guid("5F38B0F8-31A1-4BC6-9C2B-756F2EF46083")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DXChartEvents
    {
        /// <summary>
        /// The control picks which event to fire by these DispIds, 1 and 2, not by method name.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ChartChanged(int Min, int Max);
        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void CrossHair(int Offset);
    }

    [ComVisible(false)]
    public delegate void _DXChartEvents_ChartChangedEventHandler(int Min, int Max);

    [ComVisible(false)]
    public delegate void _DXChartEvents_CrossHairEventHandler(int Offset);
}
