using System.Runtime.InteropServices;

namespace XCHARTLib
{
    /// <summary>
    /// Coclass interface of the chart control. CoClass makes <c>new XChart()</c> create an
    /// XChartClass, and the Guid is that of the default interface _DXChart.
    /// </summary>
    [ComImport]
    [Guid("E38D8605-9ABC-42DD-B196-BE3D0F570287")]
    [CoClass(typeof(XChartClass))]
    public interface XChart : _DXChart, _DXChartEvents_Event
    {
    }
}
