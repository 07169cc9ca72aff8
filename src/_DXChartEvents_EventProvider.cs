/*
 * Connects managed event handlers to the control's connection point. The first subscription looks
 * up the connection point for the _DXChartEvents interface. Each subscription then gets its own
 * sink helper, registered with Advise and kept in a list shared by both events. Removing a handler
 * unadvises its helper, and removing the last helper releases the connection point, so the next
 * subscription looks it up again. Every public entry point locks this instance, so subscriptions
 * and cleanup do not interleave.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices.ComTypes;

namespace XCHARTLib
{
    internal sealed partial class _DXChartEvents_EventProvider : _DXChartEvents_Event, IDisposable
    {
        private IConnectionPointContainer m_ConnectionPointContainer;

        /// <summary>
        /// Holds one helper per subscription, in subscription order. It is null before the first
        /// add and after the last remove.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;

        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Finds the connection point by the IID of _DXChartEvents and starts an empty helper list.
        /// </summary>
        private void Init()
        {
            IConnectionPoint result = null;
            Guid guid = typeof(_DXChartEvents).GUID;
            m_ConnectionPointContainer.FindConnectionPoint(ref guid, out result);
            m_ConnectionPoint = result;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Advise runs before the delegate is set. Any event arriving in between hits the helper's
        /// null check and is dropped. If Advise throws, the helper is never listed. Adding the same
        /// handler twice creates two helpers.
        /// </summary>
        public void add_ChartChanged(_DXChartEvents_ChartChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _DXChartEvents_SinkHelper sinkHelper = new _DXChartEvents_SinkHelper();
                m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
                sinkHelper.m_ChartChangedDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Only the first matching helper is removed. Because count is read before RemoveAt, count
        /// == 1 means the list is now empty, and only then is the connection released. A handler
        /// that was never added, or a call made before any add, changes nothing.
        /// </summary>
        public void remove_ChartChanged(_DXChartEvents_ChartChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _DXChartEvents_SinkHelper sinkHelper = (_DXChartEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (sinkHelper.m_ChartChangedDelegate != null && sinkHelper.m_ChartChangedDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (count == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        public void add_CrossHair(_DXChartEvents_CrossHairEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _DXChartEvents_SinkHelper sinkHelper = new _DXChartEvents_SinkHelper();
                m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
                sinkHelper.m_CrossHairDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// The list is shared by both events. With one ChartChanged and one CrossHair subscriber,
        /// removing CrossHair sees a count of 2, so the connection stays open for ChartChanged.
        /// </summary>
        public void remove_CrossHair(_DXChartEvents_CrossHairEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _DXChartEvents_SinkHelper sinkHelper = (_DXChartEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (sinkHelper.m_CrossHairDelegate != null && sinkHelper.m_CrossHairDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (count == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The cast queries the COM object for IConnectionPointContainer and throws
        /// InvalidCastException if the object lacks it. Nothing is advised until the first add.
        /// </summary>
        public _DXChartEvents_EventProvider(object pSourceAsObject)
        {
            m_ConnectionPointContainer = (IConnectionPointContainer)pSourceAsObject;
        }

        /// <summary>
        /// Subscriptions made through the interface reach the same locked methods as direct calls.
        /// </summary>
        event _DXChartEvents_ChartChangedEventHandler _DXChartEvents_Event.ChartChanged
        {
            add { add_ChartChanged(value); }
            remove { remove_ChartChanged(value); }
        }

        event _DXChartEvents_CrossHairEventHandler _DXChartEvents_Event.CrossHair
        {
            add { add_CrossHair(value); }
            remove { remove_CrossHair(value); }
        }

        /// <summary>
        /// Unadvises every sink still attached and releases the connection point, so that a second
        /// Dispose does nothing. Runs on the finalizer thread, so an exception from the control is
        /// dropped here.
        /// </summary>
        ~_DXChartEvents_EventProvider()
        {
            lock (this)
            {
                try
                {
                    // The connection point is null when nothing is subscribed or cleanup has
                    // already run, and in either case there is nothing to unadvise.
                    if (m_ConnectionPoint != null)
                    {
                        int count = m_aEventSinkHelpers.Count;
                        for (int i = 0; i < count; i++)
                        {
                            _DXChartEvents_SinkHelper sinkHelper = (_DXChartEvents_SinkHelper)m_aEventSinkHelpers[i];
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                        }
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        public void Dispose()
        {
            // Invoking Object.Finalize through reflection dispatches virtually to this class's
            // finalizer, so cleanup runs immediately. SuppressFinalize then stops the garbage
            // collector from running it a second time.
            typeof(object).GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
            GC.SuppressFinalize(this);
        }
    }
}
