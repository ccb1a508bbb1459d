using System.Drawing;
using Hippo;
using Xunit;

namespace Tests
{
    public class EngineTests
    {
        [Fact]
        public void PieDrawsItsSlices()
        {
            SeriesList list = new HippoEngine().GetSeriesList(new string[] { "a", "b", "c" }, new string[] { "10", "20", "30" });
            list.ChartType = ChartType.Pie;
            ElvoLio chart = new ElvoLio(400, 300);
            chart.DrawChart(list);
            Assert.True(chart.IsComplete, chart.ErrorMessage);
            UnAxisFactors factor = list.SeriesCollection[0].UnAxisFactor;
            Assert.Equal(60, factor.Angles[0], 3);
            Assert.Equal(50, factor.Percentages[2], 3);
            chart.ChartImage.Save("/tmp/pie.png");
        }
    }
}
