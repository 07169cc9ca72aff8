/*
 * Creates a chart wrapper and an event source from one control and attaches a handler to each
 * event. It then makes every chart call: scales and samples for channels 0 and 1, one integer
 * series, and the position and command calls. It reads the values back from the control's fields
 * and raises both events twice, first with the handlers attached and again after removing them.
 */
using System;
using XCHARTLib;
using XCHARTLib.Stubs;

namespace Example
{
    /// <summary>
    /// Runs each call of the chart once against the stand-in control, raises both events, and
    /// prints what the control holds and what each handler received.
    /// </summary>
    internal static class Program
    {
        private static void Main()
        {
            XChartControl control = new XChartControl();
            XChart chart = control.CreateChart();
            _DXChartEvents_Event events = control.CreateEvents();

            _DXChartEvents_ChartChangedEventHandler onChartChanged = (min, max) => Console.WriteLine("ChartChanged handler: Min {0}, Max {1}", min, max);
            _DXChartEvents_CrossHairEventHandler onCrossHair = offset => Console.WriteLine("CrossHair handler: Offset {0}", offset);
            events.ChartChanged += onChartChanged;
            events.CrossHair += onCrossHair;

            for (short channel = 0; channel < 2; channel++)
            {
                // Channel 0 gets Ymax 1000, Ymin -1000 and BaseLine 0, while channel 1 gets 2000,
                // -2000 and 10.
                chart.set_Ymax(channel, 1000 * (channel + 1));
                chart.set_Ymin(channel, -1000 * (channel + 1));
                chart.set_BaseLine(channel, 10 * channel);
                short[] buffer = new short[8];
                for (int i = 0; i < buffer.Length; i++)
                {
                    // Samples grow as (channel + 1) * i * i, so channel 1 at i = 3 holds 18.
                    buffer[i] = (short)((channel + 1) * i * i);
                }
                // The control reads Total samples starting at the address of the first element, so
                // the count passed must not exceed the buffer length, here 8.
                chart.ChartEx(ref buffer[0], channel, (short)buffer.Length);
            }
            chart.Chart(new int[] { 3, 1, 4, 1, 5, 9, 2, 6 });
            chart.SetTextPos(12, 34);
            chart.AuxCrossHair(56, 78);
            chart.EvenSpacing();
            chart.CopyToClipboard();

            for (short channel = 0; channel < 2; channel++)
            {
                Console.WriteLine("Channel {0}: Ymax {1}, Ymin {2}, BaseLine {3}, samples {4}", channel, chart.get_Ymax(channel), chart.get_Ymin(channel), chart.get_BaseLine(channel), string.Join(" ", control.Channels[channel]));
            }
            Console.WriteLine("Chart data: {0}", string.Join(" ", (int[])control.Data));
            Console.WriteLine("Text at ({0}, {1}), aux cross hair at ({2}, {3}), even spacing {4}, copied {5} time(s)", control.TextX, control.TextY, control.CrossHairX, control.CrossHairY, control.EvenSpaced, control.Copies);

            Console.WriteLine("Raising ChartChanged(100, 200) and CrossHair(150) with handlers attached:");
            control.RaiseChartChanged(100, 200);
            control.RaiseCrossHair(150);
            events.ChartChanged -= onChartChanged;
            events.CrossHair -= onCrossHair;
            // The count shows how many sinks the provider still holds advised on the control after
            // both removes.
            Console.WriteLine("Raising again after the handlers were removed ({0} sink(s) left):", control.Sinks.Count);
            control.RaiseChartChanged(300, 400);
            control.RaiseCrossHair(350);
            Console.WriteLine("Done.");
        }
    }
}
