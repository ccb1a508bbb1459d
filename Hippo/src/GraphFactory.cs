/*
 * Turns a chart type into a graph object that draws it. GetGraphInstance switches on the type and
 * creates the matching graph class. Gantt and Gauge come from the specialcharts namespace and
 * every other case from charts. The result is returned as BaseGraph and is also kept in a field.
 * Each matched type gets a fresh instance on every call.
 */
using charts = Hippo.charts;
using special = Hippo.specialcharts;

namespace Hippo
{
    internal class GraphFactory
    {
        /// <summary>
        /// Holds the graph made by the latest call; each matched case overwrites it before it is
        /// returned.
        /// </summary>
        private BaseGraph graph;

        ///<summary>
        /// 넘어오는 차트타입에 따라...
        ///전략에 의거한 차트 구분...
        ///</summary>
        public BaseGraph GetGraphInstance(ChartType ctype)
        {
            // One case per supported chart type; a type with no case reaches the return without
            // assigning the field, so the field keeps whatever value it already held.
            switch (ctype)
            {
                case ChartType.Line:
                    this.graph = new charts.LineGraph();

                    break;
                case ChartType.Spline:
                    this.graph = new charts.SplineGraph();
                    break;
                case ChartType.Column:
                    this.graph = new charts.ColumnGraph();

                    break;
                case ChartType.ImageBar:
                    this.graph = new charts.ImageBarGraph();
                    break;
                case ChartType.Pie:
                    this.graph = new charts.PieGraph();
                    break;
                case ChartType.Pylamid:
                    this.graph = new charts.PylamidGraph();
                    break;
                case ChartType.Circular:
                    this.graph = new charts.CircularGraph();
                    break;
                case ChartType.Cone:
                    this.graph = new charts.ConeGraph();
                    break;
                case ChartType.Bar:
                    this.graph = new charts.BarGraph();
                    break;
                case ChartType.Radar:
                    this.graph = new charts.RadarGraph();
                    break;
                case ChartType.Kagi:
                    this.graph = new charts.KagiGraph();
                    break;
                case ChartType.Gantt:
                    // Gantt is built from the specialcharts alias rather than charts.
                    this.graph = new special.GanttGraph();
                    break;
                case ChartType.Scatter:
                    this.graph = new charts.ScatterGraph();
                    break;
                case ChartType.Gauge:
                    // Gauge is also built from the specialcharts alias.
                    this.graph = new special.GaugeGraph();
                    break;
                case ChartType.StackedColumn:
                    this.graph = new charts.StackedColumnGraph();
                    break;
                case ChartType.StackedBar:
                    this.graph = new charts.StackedBarGraph();
                    break;
                case ChartType.StackedCircular:
                    this.graph = new charts.StackedCircularGraph();
                    break;
                case ChartType.StackedLine:
                    this.graph = new charts.StackedLineGraph();
                    break;
                case ChartType.StackedSpline:
                    this.graph = new charts.StackedSplineGraph();
                    break;

            }

            // Returns the field, which holds the object just created whenever the type matched a
            // case.
            return this.graph;
        }
    }
}
