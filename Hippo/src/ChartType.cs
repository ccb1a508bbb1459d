/*
 * Enumerates the chart kinds, numbered 0 through 21. The stacked variants take 16 to 20, and None
 * is the last value, 21.
 */
namespace Hippo
{
    public enum ChartType
    {
        Line = 0,
        Spline = 1,
        Column = 2,
        ImageBar = 3,
        Pie = 4,
        Bar = 5,
        Gantt = 6,
        Circular = 7,
        Cone = 8,
        Radar = 9,
        Kagi = 10,
        Pylamid = 11, 
        Scatter = 12,
        Doughnut = 13,
        SurfaceChart = 14,
        Gauge = 15,
        StackedColumn = 16,
        StackedCircular = 17,
        StackedLine = 18,
        StackedSpline = 19,
        StackedBar = 20,
        None = 21
    }
}
