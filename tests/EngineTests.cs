/*
 * Draws charts end to end and checks the geometry, labels, pixels and error messages the engine
 * produces. Most tests go through Table, Sales and Draw. Table supplies rows a, b and c, Sales
 * turns them into a series list through HippoEngine and sets the chart type and bar image, and
 * Draw renders the list at 600×400, failing the test unless drawing completed. Other tests read
 * series from an XML file or an ODBC query instead. The last test checks that invalid lists are
 * reported rather than drawn.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using Hippo;
using Xunit;

namespace Tests
{
    public class EngineTests
    {
        /// <summary>
        /// Cells are stored as strings and the engine parses them. The values run 10, 30, 20, so
        /// value order differs from row order, and the tests use this to tell placement by value
        /// from placement by position.
        /// </summary>
        internal static DataTable Table()
        {
            DataTable table = new DataTable();
            table.Columns.Add("name");
            table.Columns.Add("sales");
            table.Columns.Add("cost");
            table.Rows.Add("a", "10", "5");
            table.Rows.Add("b", "30", "5");
            table.Rows.Add("c", "20", "5");
            return table;
        }

        internal static SeriesList Sales(ChartType type)
        {
            // The name column gives the categories, and sales and cost each become a series. The
            // tests rely on sales being at index 0 and cost at index 1.
            SeriesList list = new HippoEngine().GetSeriesList(Table(), "name", "sales", "cost");
            list.ChartType = type;
            // Every series gets an image file from the test output folder, so ImageBar charts have
            // a picture to draw.
            foreach (Series series in list.SeriesCollection)
                series.Column.ImagesBarPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "bar.png");
            return list;
        }

        static ElvoLio Draw(SeriesList list, bool keepImage = false)
        {
            ElvoLio chart = new ElvoLio(600, 400);
            // Callers pass keepImage when they read ChartImage pixels after drawing; otherwise the
            // chart is marked disposable.
            chart.IsDisposable = !keepImage;
            chart.DrawChart(list);
            // The engine's ErrorMessage becomes the assertion text, so a failed draw shows its
            // reason.
            Assert.True(chart.IsComplete, chart.ErrorMessage);
            return chart;
        }

        /// <summary>
        /// Bar and StackedBar are the horizontal types: their value axis runs along X, so the value
        /// position is read from FigurePoint.X instead of Y.
        /// </summary>
        [Theory]
        [InlineData(ChartType.Line, false)]
        [InlineData(ChartType.Spline, false)]
        [InlineData(ChartType.Column, false)]
        [InlineData(ChartType.ImageBar, false)]
        [InlineData(ChartType.Circular, false)]
        [InlineData(ChartType.Cone, false)]
        [InlineData(ChartType.Kagi, false)]
        [InlineData(ChartType.Scatter, false)]
        [InlineData(ChartType.StackedColumn, false)]
        [InlineData(ChartType.StackedCircular, false)]
        [InlineData(ChartType.StackedLine, false)]
        [InlineData(ChartType.StackedSpline, false)]
        [InlineData(ChartType.Bar, true)]
        [InlineData(ChartType.StackedBar, true)]
        public void AxisChartsPlaceItemsByValue(ChartType type, bool horizontal)
        {
            // Each type is drawn once flat and once in 3D.
            foreach (bool is3D in new bool[] { false, true })
            {
                SeriesList list = Sales(type);
                // Scatter stays 2D in both passes.
                list.IsShow3D = is3D && type != ChartType.Scatter;
                Draw(list);
                // A stacked bar's point is where its segment starts, so the second segment's shows
                // the first one's value.
                SeriesItemCollection items = list.SeriesCollection[type == ChartType.StackedBar ? 1 : 0].items;
                // Screen Y grows downward, so Y is negated and a larger value always yields a
                // larger result. For example, a at 10 must come before c at 20, and c before b at
                // 30.
                Func<int, float> at = i => horizontal ? items[i].FigurePoint.X : -items[i].FigurePoint.Y;
                // 10 < 20 < 30: the item of the larger value lies further along the value axis.
                Assert.True(at(0) < at(2) && at(2) < at(1), type + " " + at(0) + " " + at(1) + " " + at(2));
                // Category labels keep row order whatever the values are.
                Assert.Equal(new string[] { "a", "b", "c" }, list.AxisFactor.XAxis.LabelItems.ConvertAll(l => l.Text).ToArray());
            }
        }

        [Theory]
        [InlineData(ChartType.StackedColumn)]
        [InlineData(ChartType.StackedBar)]
        public void StackedSeriesDrawInTheirOwnColoursAndBalloons(ChartType type)
        {
            SeriesList list = Sales(type);
            Series second = list.SeriesCollection[1];
            // Without an image path, the second series is painted in its solid colour, which the
            // pixel check below can recognise.
            second.Column.ImagesBarPath = null;
            second.SeriesColor = System.Drawing.Color.Red;
            // Every item of the second series gets a Balloon, so the engine has to position one
            // per segment.
            foreach (SeriesItem item in second.items) item.Balloon = new Balloon();
            ElvoLio chart = Draw(list, true);
            // Each balloon sits on its own segment.
            Assert.Equal(3, second.items.ConvertAll(i => new System.Drawing.PointF(i.Balloon.X, i.Balloon.Y)).FindAll(p => p.X > 0 && p.Y > 0).Distinct().Count());
            // Samples a pixel a little below item b's balloon, with a smaller offset for
            // StackedBar than for StackedColumn, and expects it to land inside the red segment.
            System.Drawing.Color c = chart.ChartImage.GetPixel((int)second.items[1].Balloon.X, (int)second.items[1].Balloon.Y + (type == ChartType.StackedBar ? 5 : 20));
            // The loose bounds allow for antialiasing rather than requiring pure red.
            Assert.True(c.R > 200 && c.G < 80, c.ToString());
        }

        [Theory]
        [InlineData(ChartType.Line)]
        [InlineData(ChartType.Kagi)]
        public void EmptySeriesAndGradationAreasDraw(ChartType type)
        {
            // Slot 0 holds the pixel from the default fill and slot 1 the pixel from the gradation
            // fill.
            System.Drawing.Color[] pixel = new System.Drawing.Color[2];
            for (int i = 0; i < 2; i++)
            {
                SeriesList list = Sales(type);
                // LineArea fills the region under each line, so the sampled pixel lies in a filled
                // area.
                list.AreaType = AreaType.LineArea;
                // An extra Series with no items checks that an empty series does not stop the
                // drawing.
                list.SeriesCollection.Add(new Series());
                // In each pass every series shares one area design: Default in the first pass,
                // Gradation in the second.
                foreach (Series series in list.SeriesCollection) series.Line.AreaDesignType = i == 0 ? AreaDesignType.Default : AreaDesignType.Gradation;
                System.Drawing.Bitmap image = Draw(list, true).ChartImage;
                // Item b has the largest value, so the point 30 pixels below it lies inside the
                // filled area under the line.
                System.Drawing.PointF p = list.SeriesCollection[0].items[1].FigurePoint;
                pixel[i] = image.GetPixel((int)p.X, (int)p.Y + 30);
            }
            // The gradient is not painted over with the plain fill.
            if (type == ChartType.Line) Assert.NotEqual(pixel[0], pixel[1]);
        }

        [Fact]
        public void ShadowedConeIsDrawn()
        {
            SeriesList list = Sales(ChartType.Cone);
            // Only the first series gets the Shadow design.
            list.SeriesCollection[0].Column.DesignType = AreaDesignType.Shadow;
            // Item b gets a Column object of its own, so its style is set on the item as well as
            // on the series.
            list.SeriesCollection[0].items[1].Column = new Column();
            System.Drawing.Bitmap image = Draw(list, true).ChartImage;
            System.Drawing.PointF p = list.SeriesCollection[0].items[1].FigurePoint;
            // Two pixels above the zero line, near the base of the cone.
            int y = (int)list.AxisFactor.Zero.Y - 2;
            // Pixels three to the left and three to the right of item b's centre must differ, so
            // the shading paints the two sides differently.
            Assert.NotEqual(image.GetPixel((int)p.X - 3, y), image.GetPixel((int)p.X + 3, y));
        }

        [Fact]
        public void EveryDesignAndLegendPlacementDraws()
        {
            // The counter changes legend format and direction from one design and placement pair
            // to the next.
            int n = 0;
            foreach (ChartDesignType design in Enum.GetValues(typeof(ChartDesignType)))
            {
                foreach (LegendLocation location in Enum.GetValues(typeof(LegendLocation)))
                {
                    ElvoLio chart = new ElvoLio(600, 600);
                    chart.DesignType = design;
                    chart.LegendBox.Location = location;
                    // Cycles through the first four LegendFormat values.
                    chart.LegendBox.LegendFormat = (LegendFormat)(n % 4);
                    // Alternates between the first two direction values, then advances the counter
                    // for the next pair.
                    chart.Direction = (GraphAreaLocation)(n++ % 2);
                    chart.Titles.Label.Text = design.ToString();
                    SeriesListDictionary lists = new SeriesListDictionary();
                    // A column list and a pie list together make one layout hold both an axis
                    // chart and a chart without axes.
                    lists.Add(Sales(ChartType.Column));
                    lists.Add(Sales(ChartType.Pie));
                    // Figure text on one item also exercises value labels.
                    lists[0].SeriesCollection[0].items[0].IsShowFigureText = true;
                    chart.DrawChart(lists);
                    Assert.True(chart.IsComplete, design + " " + location + ": " + chart.ErrorMessage);
                    // Without auto setting the legend keeps the items it has.
                    int items = chart.LegendBox.LegendBoxItems.Count;
                    // The second draw reuses the same lists, so any change in the item count would
                    // come from the legend refilling itself.
                    chart.LegendBox.IsAutoSetting = false;
                    chart.DrawChart(lists);
                    Assert.Equal(items, chart.LegendBox.LegendBoxItems.Count);
                }
            }
        }

        [Theory]
        [InlineData(ChartType.Pie)]
        [InlineData(ChartType.Pylamid)]
        [InlineData(ChartType.Gauge)]
        [InlineData(ChartType.Radar)]
        public void UnAxisChartsShareItemsByValue(ChartType type)
        {
            SeriesList list = Sales(type);
            Draw(list);
            UnAxisFactors factor = list.SeriesCollection[0].UnAxisFactor;
            // The total is 60, so each angle is value / 60 × 360: 10 gives 60, 30 gives 180, 20
            // gives 120. Rounding to three places absorbs float error.
            Assert.Equal(new float[] { 60, 180, 120 }, factor.Angles.ConvertAll(a => (float)Math.Round(a, 3)).ToArray());
            // Item b's share is 30 / 60 = 50 percent.
            Assert.Equal(50, factor.Percentages[1], 3);
            // One value axis for the list: 0 to 40 by 10, with a label a tick.
            Assert.Equal(new string[] { "0", "10", "20", "30", "40" }, factor.Axis.LabelItems.ConvertAll(l => l.Text).ToArray());
        }

        [Fact]
        public void RadarMarksItemsAtTheirValue()
        {
            System.Drawing.Color[] pixel = new System.Drawing.Color[2];
            // The first pass draws no markers and the second draws filled squares 10 pixels wide,
            // so the two sampled pixels differ only by the marker.
            PointType[] types = new PointType[] { PointType.None, PointType.FillRectangle };
            SeriesList list = null;
            for (int i = 0; i < 2; i++)
            {
                list = Sales(ChartType.Radar);
                list.SeriesCollection[0].Points = new Points(types[i]);
                list.SeriesCollection[0].Points.Width = 10;
                // A large chart makes the radius far longer in pixels than the axis maximum (40).
                ElvoLio chart = new ElvoLio(1200, 900);
                chart.IsDisposable = false;
                chart.DrawChart(list);
                Assert.True(chart.IsComplete, chart.ErrorMessage);
                System.Drawing.PointF p = list.SeriesCollection[0].items[1].FigurePoint;
                // The offset of 5 pixels right and down stays within the 10-pixel marker around
                // item b's point.
                pixel[i] = chart.ChartImage.GetPixel((int)p.X + 5, (int)p.Y + 5);
            }
            // Item b (30) is three quarters of the way out, and its marker is drawn there.
            Assert.NotEqual(pixel[0], pixel[1]);
        }

        [Theory]
        [InlineData(StackType.None, AxisOrientation.BottomLeft)]
        [InlineData(StackType.FullStacked, AxisOrientation.BottomRight)]
        public void NumberXAxisLabelsItsTicks(StackType stack, AxisOrientation orientation)
        {
            DataTable table = new DataTable();
            table.Columns.Add("x");
            table.Columns.Add("y");
            // The x values are 1 and 7, which lie 6 units apart on a numeric axis.
            table.Rows.Add("1", "10");
            table.Rows.Add("7", "20");
            SeriesList list = new HippoEngine().GetSeriesList(table, AxisDataType.Number, "x", "y");
            list.ChartType = ChartType.Line;
            list.StackType = stack;
            list.AxisFactor.Orientation = orientation;
            Draw(list);
            // The axis is scaled automatically from 0 to 10 with a tick every 5.
            Assert.Equal(new string[] { "0", "5", "10" }, list.AxisFactor.XAxis.LabelItems.ConvertAll(l => l.Text).ToArray());
            SeriesItemCollection items = list.SeriesCollection[0].items;
            // UnitPixel is the width of one interval, and 10 units span two intervals. A gap of 6
            // units is therefore 6 / 10 × 2 × UnitPixel pixels. The absolute value covers
            // BottomRight, where X may run the other way.
            Assert.Equal(6f / 10 * list.AxisFactor.XAxis.UnitPixel * 2, Math.Abs(items[1].FigurePoint.X - items[0].FigurePoint.X), 0);
        }

        [Fact]
        public void XAxisStepsBelowOneInterval()
        {
            SeriesList list = Sales(ChartType.Column);
            list.AxisFactor.XAxis.DataType = AxisDataType.DateTime;
            // Uses an interval below one on a DateTime axis over plain category names.
            list.AxisFactor.XAxis.Interval = 0.5;
            // The test fails if drawing has not returned within 20 seconds.
            Assert.True(System.Threading.Tasks.Task.Run(() => Draw(list)).Wait(20000));
        }

        [Theory]
        [InlineData(ChartType.Column)]
        [InlineData(ChartType.StackedSpline)]
        public void ScaleBreakDrawsValuesAgainstTheirLabels(ChartType type)
        {
            // Two items, 90 and 900, far apart so that breaks in the scale are needed.
            SeriesList list = new HippoEngine().GetSeriesList(new string[] { "a", "b" }, new string[] { "90", "900" });
            list.ChartType = type;
            Axis y = list.AxisFactor.YAxis;
            // Auto setting is off, so the fixed range, interval and scale ranges below are used as
            // given.
            y.IsAutoSetting = false;
            y.MinUnitValue = 0;
            y.MaxUnitValue = 1000;
            y.Interval = 50;
            // Ranges that hold no tick at their ends: 180 + 200 + 150 are left out.
            y.AxisScaleRanges.Add(new AxisScaleRange(120, 300));
            y.AxisScaleRanges.Add(new AxisScaleRange(400, 600));
            y.AxisScaleRanges.Add(new AxisScaleRange(700, 850));
            Draw(list);
            // Ticks fall every 50 compressed units, and each cut takes one slot with an empty
            // label. Later labels add every width cut before them: slot 4 is 200 + 180 = 380, slot
            // 6 is 300 + 180 + 200 = 680, and slot 8 is 400 + 530 = 930. The comparison in the
            // next statement has a precision of 0 and so rounds to whole pixels.
            Assert.Equal(new string[] { "0", "50", "100", "", "380", "", "680", "", "930", "980" }, y.LabelItems.ConvertAll(l => l.Text).ToArray());
            // 900 is drawn at 900 - 530 = 370, between the break and the tick labelled 930; a
            // stacked spline's flat layer lies one pixel up.
            Assert.Equal(7.4f * y.UnitPixel + (type == ChartType.StackedSpline ? 1 : 0), list.AxisFactor.Zero.Y - list.SeriesCollection[0].items[1].FigurePoint.Y, 0);
        }

        [Fact]
        public void GanttDrawsDateRanges()
        {
            DataTable table = new DataTable();
            table.Columns.Add("task");
            table.Columns.Add("start");
            table.Columns.Add("end");
            table.Rows.Add("Design", "2007-03-01", "2007-03-10");
            table.Rows.Add("Build", "2007-03-08", "2007-03-29");
            // The task column gives the categories, and the start and end columns give each bar's
            // range.
            SeriesList list = new HippoEngine().GetSeriesListOfGantt(table, AxisDataType.DateTime, "task", "start", "end");
            list.ChartType = ChartType.Gantt;
            // The date values lie on the Y axis, with a tick every 7 days.
            list.AxisFactor.YAxis.DataType = AxisDataType.DateTime;
            list.AxisFactor.YAxis.Interval = 7;
            Draw(list);
            // The axis snaps to the earliest start and the latest end rather than padding the
            // range.
            Assert.Equal(new DateTime(2007, 3, 1), list.AxisFactor.YAxis.MinUnitDateTimeValue);
            Assert.Equal(new DateTime(2007, 3, 29), list.AxisFactor.YAxis.MaxUnitDateTimeValue);
            // The range spans 28 days, and at 7 days per interval that makes four intervals and
            // five labels.
            Assert.Equal(5, list.AxisFactor.YAxis.LabelItems.Count);
            SeriesItemCollection items = list.SeriesCollection[0].items;
            // The task that starts later is drawn further right.
            Assert.True(items[1].FigurePoint.X > items[0].FigurePoint.X);
        }

        [Fact]
        public void SeriesComeFromAnXmlFile()
        {
            DataSet set = new DataSet();
            set.Tables.Add(Table());
            string path = Path.GetTempFileName();
            // WriteXml stores the table's rows as XML in the temporary file that the engine reads
            // back.
            set.WriteXml(path);
            HippoEngine engine = new HippoEngine();
            // XmlPath must be set before GetSeriesList is called with DataSourceType.Xml.
            engine.XmlPath = path;
            SeriesList list = engine.GetSeriesList(DataSourceType.Xml, "name", "sales");
            // The string "30" from row b comes back as the float YValue.
            Assert.Equal(30f, list.SeriesCollection[0].items[1].YValue);
            Assert.Equal("b", list.SeriesCollection[0].items[1].Name);
        }

        /// <summary>
        /// The database that .ci/run sets up: MariaDB on 127.0.0.1 through its ODBC driver.
        /// </summary>
        [Fact]
        public void SeriesComeFromAMySqlQueryOverOdbc()
        {
            string connection = "Driver={MariaDB Unicode};Server=127.0.0.1;Port=3306;Database=hippo;User=hippo;Password=hippo;";
            using (System.Data.Odbc.OdbcConnection db = new System.Data.Odbc.OdbcConnection(connection))
            {
                db.Open();
                // Creates the table if needed and empties it, so repeated runs start from the same
                // three rows.
                new System.Data.Odbc.OdbcCommand("CREATE TABLE IF NOT EXISTS sales (name VARCHAR(20), amount INT)", db).ExecuteNonQuery();
                new System.Data.Odbc.OdbcCommand("DELETE FROM sales", db).ExecuteNonQuery();
                foreach (DataRow row in Table().Rows)
                {
                    // The ODBC provider binds `?` placeholders by position, so the parameters are
                    // added in column order.
                    System.Data.Odbc.OdbcCommand insert = new System.Data.Odbc.OdbcCommand("INSERT INTO sales (name, amount) VALUES (?, ?)", db);
                    insert.Parameters.AddWithValue("name", row["name"]);
                    // Table stores sales as strings, so they are parsed for the INT column.
                    insert.Parameters.AddWithValue("amount", int.Parse((string)row["sales"]));
                    insert.ExecuteNonQuery();
                }
            }
            HippoEngine engine = new HippoEngine(connection);
            // Ordering by name gives a, b, c, which yields values 10, 30, 20.
            engine.Query = "SELECT name, amount FROM sales ORDER BY name";
            SeriesList list = engine.GetSeriesList(DataSourceType.MySql, "name", "amount");
            Assert.Null(engine.ErrorMessage);
            Assert.Equal(new float[] { 10, 30, 20 }, list.SeriesCollection[0].items.ConvertAll(i => i.YValue).ToArray());

            // With a failing connection, GetSeriesList does not throw: it returns a series with no
            // items and sets ErrorMessage.
            engine = new HippoEngine(connection.Replace("Password=hippo", "Password=wrong"));
            engine.Query = "SELECT name, amount FROM sales";
            Assert.Empty(engine.GetSeriesList(DataSourceType.MySql, "name", "amount").SeriesCollection[0].items);
            Assert.NotNull(engine.ErrorMessage);
            // A later query that succeeds reports no error.
            engine.ConnectionString = connection;
            Assert.NotEmpty(engine.GetSeriesList(DataSourceType.MySql, "name", "amount").SeriesCollection[0].items);
            Assert.Null(engine.ErrorMessage);
        }

        [Fact]
        public void WorkflowIsLoggedToFileAndEventLog()
        {
            ElvoLio chart = new ElvoLio(600, 400);
            // A fresh ChartID gives this run its own log folder and file.
            chart.ChartID = "test" + Guid.NewGuid().ToString("N");
            chart.IsFileLog = true;
            chart.IsEventLog = true;
            chart.DrawChart(Sales(ChartType.Pie));
            Assert.True(chart.IsComplete, chart.ErrorMessage);
            // The log path is relative to the working directory: HippoLog, then the chart ID, then
            // a file named with the ID and the day in yyMMdd form.
            string log = Path.Combine("HippoLog", chart.ChartID, "Hippo_log_" + chart.ChartID + "_" + DateTime.Now.ToString("yyMMdd") + ".txt");
            Assert.Contains("ElvoLio WorkFlow Log", File.ReadAllText(log));
        }

        [Fact]
        public void InvalidListsAreReportedNotDrawn()
        {
            SeriesList list = Sales(ChartType.Column);
            // A scale range whose start lies above its end, which the engine reports under the
            // name RangeStart.
            list.AxisFactor.YAxis.AxisScaleRanges.Add(new AxisScaleRange(20, 10));
            list.AxisFactor.YAxis.IsAutoSetting = false;
            ElvoLio chart = new ElvoLio(600, 400);
            chart.DrawChart(list);
            Assert.False(chart.IsComplete);
            Assert.Contains("RangeStart", chart.ErrorMessage);

            list = Sales(ChartType.Pie);
            // A pie cannot show a negative value, so the list is rejected.
            list.SeriesCollection[0].items[0].YValue = -1;
            chart.DrawChart(list);
            Assert.False(chart.IsComplete);
            // Matches part of the engine's message text.
            Assert.Contains("0보다 작은", chart.ErrorMessage);

            // A 60×40 canvas leaves too little room for a column chart.
            chart = new ElvoLio(60, 40);
            chart.DrawChart(Sales(ChartType.Column));
            Assert.False(chart.IsComplete);
            Assert.Contains("공간이 부족", chart.ErrorMessage);

            chart = new ElvoLio(600, 400);
            // An empty dictionary is reported in WorkFlowMessage, not as a failed draw.
            chart.DrawChart(new SeriesListDictionary());
            Assert.Contains("데이터가 없습니다", chart.WorkFlowMessage);

            // What is not a number reads as zero.
            Assert.Equal("0", ChartUtility.CheckDataValidation("n/a"));
        }
    }
}
