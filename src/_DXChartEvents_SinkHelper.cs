/*
 * Receives the control's event calls for a single subscription and forwards them to whichever
 * delegate the provider set. The cookie records the Advise registration, so the provider can
 * Unadvise it later.
 */
using System.Runtime.InteropServices;

namespace XCHARTLib
{
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _DXChartEvents_SinkHelper : _DXChartEvents
    {
        public _DXChartEvents_ChartChangedEventHandler m_ChartChangedDelegate;

        public _DXChartEvents_CrossHairEventHandler m_CrossHairDelegate;

        public int m_dwCookie;

        /// <summary>
        /// A helper has only one delegate set, so calls for the other event pass through these null
        /// checks and are ignored.
        /// </summary>
        public void ChartChanged(int Min, int Max)
        {
            if (m_ChartChangedDelegate != null)
            {
                m_ChartChangedDelegate(Min, Max);
            }
        }

        public void CrossHair(int Offset)
        {
            if (m_CrossHairDelegate != null)
            {
                m_CrossHairDelegate(Offset);
            }
        }

        internal _DXChartEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_ChartChangedDelegate = null;
            m_CrossHairDelegate = null;
        }
    }
}
