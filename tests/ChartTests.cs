/*
 * Checks that calls made through the chart wrapper land in the control's fields. It also checks
 * that adding and removing handlers on the event provider advises and unadvises sinks, so raised
 * events reach only attached handlers. xUnit builds a new instance per test, so each test starts
 * with an empty control and its own provider. Handlers append text to a shared list, and the tests
 * assert its contents and order.
 */
using System;
using System.Collections.Generic;
using XCHARTLib.Stubs;
using Xunit;

namespace XCHARTLib.Tests
{
    public class ChartTests : IDisposable
    {
        /// <summary>
        /// Both the chart and the events are made from this one control, so what the chart sets and
        /// what the provider advises can be read back from its fields.
        /// </summary>
        private readonly XChartControl control = new XChartControl();
        private readonly XChart chart;
        private readonly _DXChartEvents_Event events;
        /// <summary>
        /// Each handler call appends one line here, and tests clear it between raises so they check
        /// only the latest calls.
        /// </summary>
        private readonly List<string> received = new List<string>();

        public ChartTests()
        {
            chart = control.CreateChart();
            events = control.CreateEvents();
        }

        /// <summary>
        /// Under Mono a provider whose sinks are still advised must not reach the finalizer thread:
        /// the runtime may finalize its connection point wrapper first.
        /// </summary>
        public void Dispose()
        {
            ((IDisposable)events).Dispose();
        }

        private void OnChartChanged(int min, int max)
        {
            received.Add("ChartChanged " + min + " " + max);
        }

        private void OnCrossHair(int offset)
        {
            received.Add("CrossHair " + offset);
        }

        /// <summary>
        /// Attached handlers record "ChartChanged 1 2" and then "CrossHair 3", in that order.
        /// </summary>
        private void RaiseBoth()
        {
            control.RaiseChartChanged(1, 2);
            control.RaiseCrossHair(3);
        }

        [Fact]
        public void ChartHandsTheArrayToTheControl()
        {
            chart.Chart(new int[] { 5, -3, 8 });

            Assert.Equal(new int[] { 5, -3, 8 }, control.Data);
        }

        [Fact]
        public void ChartExKeepsAllSamplesOfEachChannel()
        {
            short[] first = { 1, 2, 3, 4 };
            short[] second = { -7, 0, 7 };

            // Passing the first element by reference with the full array length lets the control
            // copy the whole array, while a smaller count would store fewer samples.
            chart.ChartEx(ref first[0], 0, (short)first.Length);
            chart.ChartEx(ref second[0], 1, (short)second.Length);

            Assert.Equal(first, control.Channels[0]);
            Assert.Equal(second, control.Channels[1]);
        }

        [Fact]
        public void ScalesAreKeptPerIndex()
        {
            chart.set_Ymax(0, 100);
            chart.set_Ymin(0, -100);
            chart.set_BaseLine(0, 5);
            chart.set_Ymax(1, 200);
            chart.set_Ymin(1, -200);
            chart.set_BaseLine(1, 6);

            // Setting index 1 after index 0 must leave index 0's values in place, which one
            // combined assert checks.
            Assert.Equal(new[] { 100, -100, 5, 200, -200, 6 }, new[] { chart.get_Ymax(0), chart.get_Ymin(0), chart.get_BaseLine(0), chart.get_Ymax(1), chart.get_Ymin(1), chart.get_BaseLine(1) });
        }

        [Fact]
        public void PositionAndCommandCallsReachTheControl()
        {
            chart.SetTextPos(12, 34);
            chart.AuxCrossHair(56, 78);
            chart.EvenSpacing();
            chart.CopyToClipboard();

            Assert.Equal(new short[] { 12, 34, 56, 78 }, new[] { control.TextX, control.TextY, control.CrossHairX, control.CrossHairY });
            Assert.True(control.EvenSpaced);
            Assert.Equal(1, control.Copies);
        }

        [Fact]
        public void EachEventReachesOnlyItsOwnHandler()
        {
            events.ChartChanged += OnChartChanged;
            events.CrossHair += OnCrossHair;

            control.RaiseChartChanged(10, 20);
            control.RaiseCrossHair(15);

            Assert.Equal(new[] { "ChartChanged 10 20", "CrossHair 15" }, received);
        }

        [Fact]
        public void RemovingHandlersDetachesTheirSinks()
        {
            events.ChartChanged += OnChartChanged;
            events.CrossHair += OnCrossHair;
            events.ChartChanged -= OnChartChanged;
            RaiseBoth();
            // Only the CrossHair handler is left, so raising both records just its line.
            Assert.Equal(new[] { "CrossHair 3" }, received);

            // Removing a handler that was never added changes nothing.
            events.ChartChanged -= OnChartChanged;
            received.Clear();
            RaiseBoth();
            Assert.Equal(new[] { "CrossHair 3" }, received);

            // A handler added twice needs two removes.
            events.CrossHair += OnCrossHair;
            events.CrossHair -= OnCrossHair;
            received.Clear();
            RaiseBoth();
            Assert.Equal(new[] { "CrossHair 3" }, received);
            // This second remove drops the last CrossHair handler, and the assertions below check
            // that no handler fires and no sink stays advised.
            events.CrossHair -= OnCrossHair;
            received.Clear();
            RaiseBoth();
            Assert.Empty(received);
            Assert.Empty(control.Sinks);
        }

        [Fact]
        public void AddAfterTheLastRemoveConnectsAgain()
        {
            events.CrossHair += OnCrossHair;
            events.CrossHair -= OnCrossHair;
            events.ChartChanged += OnChartChanged;

            // Removing the last CrossHair handler before adding ChartChanged must not stop the new
            // handler from being reached.
            RaiseBoth();

            Assert.Equal(new[] { "ChartChanged 1 2" }, received);
        }

        [Fact]
        public void DisposeDetachesEverySink()
        {
            events.ChartChanged += OnChartChanged;
            events.CrossHair += OnCrossHair;

            ((IDisposable)events).Dispose();
            RaiseBoth();

            // Disposing the provider must unadvise both sinks, leaving nothing to receive the
            // raised events.
            Assert.Empty(control.Sinks);
            Assert.Empty(received);
        }
    }
}
