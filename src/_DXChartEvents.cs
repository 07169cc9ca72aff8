using System.Runtime.InteropServices;

namespace XCHARTLib
{

    /// <summary>
    /// Handler types for the two chart events. ComVisible(false) keeps them out of COM exports.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DXChartEvents_ChartChangedEventHandler(int Min, int Max);

    [ComVisible(false)]
    public delegate void _DXChartEvents_CrossHairEventHandler(int Offset);
}
