using System.Runtime.InteropServices;

namespace XCHARTLib
{
    /// <summary>
    /// .NET events of the outgoing interface _DXChartEvents. ComEventInterface names the provider
    /// that attaches handlers through the chart's connection point.
    /// </summary>
    [ComEventInterface(typeof(_DXChartEvents), typeof(_DXChartEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _DXChartEvents_Event
    {
        event _DXChartEvents_ChartChangedEventHandler ChartChanged;

        event _DXChartEvents_CrossHairEventHandler CrossHair;
    }
}
