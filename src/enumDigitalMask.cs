/*
 * Each named value is a single bit from 0 to 15, so values combine with bitwise OR. For example,
 * PlotBit0 | PlotBit3 gives 9, and Disabled (0) sets no bits.
 */
namespace XCHARTLib
{
    public enum enumDigitalMask
    {
        Disabled = 0,
        PlotBit0 = 1,
        PlotBit1 = 2,
        PlotBit2 = 4,
        PlotBit3 = 8,
        PlotBit4 = 16,
        PlotBit5 = 32,
        PlotBit6 = 64,
        PlotBit7 = 128,
        PlotBit8 = 256,
        PlotBit9 = 512,
        PlotBit10 = 1024,
        PlotBit11 = 2048,
        PlotBit12 = 4096,
        PlotBit13 = 8192,
        PlotBit14 = 16384,
        PlotBit15 = 32768
    }
}
