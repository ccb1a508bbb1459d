using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Hippo;
using Hippo.ChartControl;

namespace HippoExample
{
    /// <summary>
    /// Draws a chart of the given type from a small CSV file into a PNG, or shows it in a form with
    /// the hElvoLio control and a PropertyGrid.
    /// Usage: HippoExample TYPE data.csv out.png [3d] [legend=LOCATION|off] [design=TYPE] [form]
    /// The CSV's first column names the items, each further column is a series; for Gantt the
    /// columns after the first are start and end dates.
    /// </summary>
    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.Error.WriteLine("Usage: HippoExample TYPE data.csv out.png [3d] [legend=LOCATION|off] [design=TYPE] [form]");
                return 2;
            }
            ChartType type = (ChartType)Enum.Parse(typeof(ChartType), args[0], true);
            DataTable table = ReadCsv(args[1]);
            string[] values = new string[table.Columns.Count - 1];
            for (int i = 0; i < values.Length; i++) values[i] = table.Columns[i + 1].ColumnName;

            HippoEngine engine = new HippoEngine();
            SeriesList list;
            if (type == ChartType.Gantt)
            {
                list = engine.GetSeriesListOfGantt(table, AxisDataType.DateTime, table.Columns[0].ColumnName, values);
                list.AxisFactor.YAxis.DataType = AxisDataType.DateTime;
                list.AxisFactor.YAxis.Interval = 7;
            }
            else
            {
                list = engine.GetSeriesList(table, table.Columns[0].ColumnName, values);
            }
            list.ChartType = type;
            // Image bars are drawn with the caller's image.
            if (type == ChartType.ImageBar)
            {
                foreach (Series series in list.SeriesCollection)
                    series.Column.ImagesBarPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "bar.png");
            }

            ElvoLio chart = new ElvoLio(600, 400);
            bool form = false;
            for (int i = 3; i < args.Length; i++)
            {
                string[] option = args[i].Split('=');
                if (option[0] == "3d") list.IsShow3D = true;
                else if (option[0] == "form") form = true;
                else if (option[0] == "legend" && option[1] == "off") chart.LegendBox.Visible = false;
                else if (option[0] == "legend") chart.LegendBox.Location = (LegendLocation)Enum.Parse(typeof(LegendLocation), option[1], true);
                else if (option[0] == "design") chart.DesignType = (ChartDesignType)Enum.Parse(typeof(ChartDesignType), option[1], true);
            }

            if (form)
            {
                ShowForm(list, chart);
                return 0;
            }
            chart.DrawChart(list);
            if (!chart.IsComplete)
            {
                Console.Error.WriteLine(chart.ErrorMessage);
                return 1;
            }
            chart.ChartImage.Save(args[2], System.Drawing.Imaging.ImageFormat.Png);
            return 0;
        }

        /// <summary>
        /// The control with the same data and settings, and a PropertyGrid bound to it.
        /// </summary>
        static void ShowForm(SeriesList list, ElvoLio settings)
        {
            Form f = new Form();
            f.Text = "hElvoLio";
            f.ClientSize = new Size(900, 420);
            hElvoLio control = new hElvoLio();
            control.Bounds = new Rectangle(0, 0, 600, 420);
            control.LegendBox = settings.LegendBox;
            control.DesignType = settings.DesignType;
            PropertyGrid grid = new PropertyGrid();
            grid.Bounds = new Rectangle(600, 0, 300, 420);
            grid.SelectedObject = control;
            f.Controls.Add(control);
            f.Controls.Add(grid);
            f.Shown += delegate { control.DrawChart(list); };
            Application.Run(f);
        }

        static DataTable ReadCsv(string path)
        {
            DataTable table = new DataTable("hippo");
            string[] lines = File.ReadAllLines(path);
            foreach (string column in lines[0].Split(','))
                table.Columns.Add(column.Trim());
            for (int i = 1; i < lines.Length; i++)
            {
                if (lines[i].Trim().Length > 0) table.Rows.Add(lines[i].Split(','));
            }
            return table;
        }
    }
}
