/*
 * Lays out and finishes a chart that has no axes. DrawStartChart copies the series list's 3D flag,
 * chart type, graph rectangle, margin, back colour and description into fields. It then asks the
 * calculator for factors for each series in turn and gives that series an equal slice of the graph
 * rectangle. DrawEndChart draws the description text into a quarter-size box inside that
 * rectangle, so it has to run after DrawStartChart has set GraphZone and Descriptions. Dispose
 * frees the two brushes these steps create; the Graphics passed to the constructor is returned by
 * both methods but is not disposed here.
 */
#region

#region Using directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Resources;
using System.ComponentModel;

#endregion

#endregion

namespace Hippo
{
    /// <summary>
    /// BSC Drawer For "Hippo"
    /// </summary>
    /// <remarks>
    /// Drawing BSC
    /// </remarks>
    public class UnAxisDrawer : IDrawer, IDisposable
    {
        private string _DebugString;

        /// <summary>
        /// Drawing Graphics
        /// </summary>
        private Graphics chartgraphic;
        /// <summary>
        /// Set from the series list in DrawStartChart; MakeEmptys and DrawDescription both measure
        /// from it.
        /// </summary>
        private RectangleF GraphZone;

        private UnAxisCalculator calc;
        private UnAxisFactors factor;
        
        private Descriptions Descriptions;

        private ChartType cTYpe;
        private bool IsUse3D;
        private SolidBrush SolBrushgraphAreaBackColor;
        private SolidBrush SolDescriptionColor;
        private int margin;

        /// <summary>
        /// Keeps the caller's Graphics; both drawing methods return this same object.
        /// </summary>
        public UnAxisDrawer(Graphics graphic)
        {
            chartgraphic = graphic;
            calc = new UnAxisCalculator();
            factor = new UnAxisFactors();
        }

        /// <summary>
        /// Common Stacked Chart Drawing
        /// </summary>
        /// <param name="seriesList">Target List</param>
        /// <returns></returns>
        public Graphics DrawStartChart(SeriesList seriesList, LegendLocation legendLocation)
        {
            this.IsUse3D = seriesList.IsShow3D;
            this.cTYpe = seriesList.ChartType;
            this.GraphZone = seriesList.GraphArea.GraphRectangle;
            this.margin = seriesList.Margin;
            this.SolBrushgraphAreaBackColor = new SolidBrush(seriesList.GraphArea.BackColor);
            this.Descriptions = seriesList.Description;

            int j = 0;
            // j is the series index passed to the calculator and to MakeEmptys. It advances only
            // when the enumerator yields another series.
            IEnumerator<Series> sr = seriesList.SeriesCollection.GetEnumerator();
            for (int i = 0; i < seriesList.SeriesCollection.Count; i++)
            {
                if (sr.MoveNext())
                {
                    factor = calc.AnalysisDataSource(seriesList, j);
                    // Each series gets slot j out of Count equal slices. For example, with 3
                    // series in a 300-wide, 200-high zone the slices run along the width, and
                    // series 1 gets x = Left + 100, width 100 and the full height.
                    factor.InnerRectangles = MakeEmptys(seriesList.SeriesCollection.Count, j);
                    j++;
                }
            }
            return this.chartgraphic;
        }

        /// <summary>
        /// Chooses one of four quadrants of GraphZone from the X and Y directions and draws the
        /// label text there, trimmed with an ellipsis. The two Bottom cases also align the text to
        /// the bottom of their box. Any other pair of directions leaves xx and yy at 0, so the box
        /// then starts at the Graphics origin rather than inside GraphZone.
        /// </summary>
        private void DrawDescription()
        {
            // Kept in a field so that Dispose can free it.
            this.SolDescriptionColor = new SolidBrush(this.Descriptions.Label.ForeColor);
            RectangleF r = new RectangleF();
            StringFormat sf = new StringFormat();
            sf.Trimming = StringTrimming.EllipsisCharacter;
            sf.LineAlignment = StringAlignment.Near;
            sf.Alignment = StringAlignment.Near;
            float xx = 0;
            float yy = 0;
            if (AxisDirection.Left == this.Descriptions.XDirection && AxisDirection.Top == this.Descriptions.YDirection)
            {
                xx = this.GraphZone.Left;
                yy = this.GraphZone.Top;
            }
            else if (AxisDirection.Left == this.Descriptions.XDirection && AxisDirection.Bottom == this.Descriptions.YDirection)
            {
                xx = this.GraphZone.Left;
                // For Left and Bottom the box starts halfway down GraphZone, and Far line
                // alignment puts the text at the box's lower edge. For example, a zone with Top 50
                // and Height 200 gives a box from y 150 to y 250, with the text at its foot.
                yy = this.GraphZone.Top + this.GraphZone.Height / 2;
                sf.LineAlignment = StringAlignment.Far;
            }
            else if (AxisDirection.Right == this.Descriptions.XDirection && AxisDirection.Top == this.Descriptions.YDirection)
            {
                xx = this.GraphZone.Left + this.GraphZone.Width / 2;
                yy = this.GraphZone.Top;
            }
            else if (AxisDirection.Right == this.Descriptions.XDirection && AxisDirection.Bottom == this.Descriptions.YDirection)
            {
                xx = this.GraphZone.Left + this.GraphZone.Width / 2;
                yy = this.GraphZone.Top + this.GraphZone.Height / 2;
                sf.LineAlignment = StringAlignment.Far;
            }
            // Every placement uses a box half the zone's width and half its height.
            r = new RectangleF(new PointF(xx, yy), new SizeF(this.GraphZone.Width / 2, this.GraphZone.Height / 2));
            chartgraphic.DrawString(this.Descriptions.Label.Text, this.Descriptions.Label.Font, this.SolDescriptionColor, r, sf);
            sf.Dispose();
        }

        /// <summary>
        /// Splits GraphZone into ObjectCount equal slices along its longer side, with width winning
        /// a tie, and returns slice thisCount. For example, a 400-by-200 zone with 4 objects gives
        /// slice 2 at Left + 200, 100 wide and full height. It is only called from inside the
        /// per-series loop, where ObjectCount is at least 1.
        /// </summary>
        private RectangleF MakeEmptys(int ObjectCount, int thisCount)
        {
            if (GraphZone.Width >= GraphZone.Height)
            {
                return new RectangleF(GraphZone.Left + thisCount * (GraphZone.Width / ObjectCount), GraphZone.Top, GraphZone.Width / ObjectCount, GraphZone.Height);
            }
            else
            {
                return new RectangleF(GraphZone.Left, GraphZone.Top + thisCount * (GraphZone.Height / ObjectCount), GraphZone.Width, GraphZone.Height / ObjectCount);
            }
        }

        /// <summary>
        /// Finish Chart
        /// </summary>
        /// <param name="seriesList">Target List</param>
        /// <returns></returns>
        public Graphics DrawEndChart(SeriesList seriesList)
        {
            // Relies on GraphZone and Descriptions, which only DrawStartChart sets.
            DrawDescription();
            return this.chartgraphic;

        }

        /// <summary>
        /// Dispose .Net Default
        /// </summary>
        public void Dispose()
        {
            // Either brush may still be null if the step that creates it never ran, hence the
            // checks.
            if (this.SolBrushgraphAreaBackColor != null) this.SolBrushgraphAreaBackColor.Dispose();
            if (this.SolDescriptionColor != null) this.SolDescriptionColor.Dispose();
        }
        /// <summary>
        /// Debug text
        /// </summary>
        public string DebugString
        {
            get { return _DebugString; }
            set { _DebugString = value; }
        }
    }
}
