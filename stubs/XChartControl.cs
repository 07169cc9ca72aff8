// Stand-in for the XChart ActiveX control, and for the COM runtime's part in creating it and
// attaching its events. It draws nothing: it keeps what each call hands it, for a caller to read
// back, and calls its advised sinks when told to raise an event.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace XCHARTLib.Stubs
{
    /// <summary>
    /// Stand-in for the chart control: the _DXChart calls, and the connection point of _DXChartEvents.
    /// </summary>
    public sealed class XChartControl : _DXChart, IConnectionPointContainer, IConnectionPoint
    {
        private const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);

        private readonly Dictionary<short, int> m_Ymax = new Dictionary<short, int>();
        private readonly Dictionary<short, int> m_Ymin = new Dictionary<short, int>();
        private readonly Dictionary<short, int> m_BaseLine = new Dictionary<short, int>();
        private int m_NextCookie;

        /// <summary>The Data of the last Chart call.</summary>
        public object Data;

        /// <summary>The samples of the last ChartEx call on each channel.</summary>
        public readonly Dictionary<short, short[]> Channels = new Dictionary<short, short[]>();

        public short TextX, TextY, CrossHairX, CrossHairY;

        public bool EvenSpaced;

        public int Copies;

        /// <summary>The advised sinks by cookie.</summary>
        public readonly Dictionary<int, _DXChartEvents> Sinks = new Dictionary<int, _DXChartEvents>();

        /// <summary>
        /// What <c>new XChart()</c> gives where the control is registered: a runtime wrapper whose
        /// calls reach this control.
        /// </summary>
        public XChartClass CreateChart()
        {
            return (XChartClass)Marshal.GetTypedObjectForIUnknown(Marshal.GetIUnknownForObject(this), typeof(XChartClass));
        }

        /// <summary>
        /// The runtime's part for the chart's events: the provider that ComEventInterface names,
        /// with this control as its source.
        /// </summary>
        public _DXChartEvents_Event CreateEvents()
        {
            ComEventInterfaceAttribute attribute = (ComEventInterfaceAttribute)Attribute.GetCustomAttribute(typeof(_DXChartEvents_Event), typeof(ComEventInterfaceAttribute));
            return (_DXChartEvents_Event)Activator.CreateInstance(attribute.EventProvider, this);
        }

        public void Chart(object Data)
        {
            this.Data = Data;
        }

        /// <summary>
        /// Reads Total samples from the address of Buffer, as the control reads the array whose
        /// first element is passed.
        /// </summary>
        public unsafe void ChartEx(ref short Buffer, short Channel, short Total)
        {
            short[] samples = new short[Total];
            fixed (short* first = &Buffer)
            {
                Marshal.Copy((IntPtr)first, samples, 0, Total);
            }
            Channels[Channel] = samples;
        }

        public void CopyToClipboard()
        {
            Copies++;
        }

        public void SetTextPos(short X, short Y)
        {
            TextX = X;
            TextY = Y;
        }

        public int get_Ymax(short Idx)
        {
            return Get(m_Ymax, Idx);
        }

        public void set_Ymax(short Idx, int p1)
        {
            m_Ymax[Idx] = p1;
        }

        public int get_Ymin(short Idx)
        {
            return Get(m_Ymin, Idx);
        }

        public void set_Ymin(short Idx, int p1)
        {
            m_Ymin[Idx] = p1;
        }

        public int get_BaseLine(short Idx)
        {
            return Get(m_BaseLine, Idx);
        }

        public void set_BaseLine(short Idx, int p1)
        {
            m_BaseLine[Idx] = p1;
        }

        public void AuxCrossHair(short X, short Y)
        {
            CrossHairX = X;
            CrossHairY = Y;
        }

        public void EvenSpacing()
        {
            EvenSpaced = true;
        }

        /// <summary>What the control does when the user drags the view.</summary>
        public void RaiseChartChanged(int min, int max)
        {
            foreach (_DXChartEvents sink in new List<_DXChartEvents>(Sinks.Values))
            {
                sink.ChartChanged(min, max);
            }
        }

        /// <summary>What the control does when the user moves the cross hair.</summary>
        public void RaiseCrossHair(int offset)
        {
            foreach (_DXChartEvents sink in new List<_DXChartEvents>(Sinks.Values))
            {
                sink.CrossHair(offset);
            }
        }

        /// <summary>
        /// Hands out this control as a runtime wrapper, as COM does, since the provider releases
        /// the point with Marshal.ReleaseComObject.
        /// </summary>
        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            if (riid != typeof(_DXChartEvents).GUID)
            {
                throw new COMException("No such connection point.", CONNECT_E_NOCONNECTION);
            }
            ppCP = (IConnectionPoint)Marshal.GetTypedObjectForIUnknown(Marshal.GetIUnknownForObject(this), typeof(ConnectionPoint));
        }

        public void Advise(object pUnkSink, out int pdwCookie)
        {
            pdwCookie = ++m_NextCookie;
            Sinks.Add(pdwCookie, (_DXChartEvents)pUnkSink);
        }

        public void Unadvise(int dwCookie)
        {
            if (!Sinks.Remove(dwCookie))
            {
                throw new COMException("No such connection.", CONNECT_E_NOCONNECTION);
            }
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
        {
            throw new NotImplementedException();
        }

        public void GetConnectionInterface(out Guid pIID)
        {
            throw new NotImplementedException();
        }

        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC)
        {
            throw new NotImplementedException();
        }

        public void EnumConnections(out IEnumConnections ppEnum)
        {
            throw new NotImplementedException();
        }

        private static int Get(Dictionary<short, int> values, short Idx)
        {
            int value;
            return values.TryGetValue(Idx, out value) ? value : 0;
        }
    }

    /// <summary>The runtime wrapper type in which FindConnectionPoint hands out the control.</summary>
    [ComImport]
    [Guid("142DC388-E1BF-45F6-9B9B-9D0CAE1203A2")]
    internal class ConnectionPoint
    {
    }
}
