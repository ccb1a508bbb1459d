/*
 * Draws one series of a stacked chart as a smooth curve through points that sit on top of the
 * totals of earlier series, with a marker at each point and optional balloons. DrawGraph builds
 * pens and brushes once from the series colour. Then, for each depth layer, it computes every
 * item's point from PreStackarr plus the item's own pixel height, draws the curve and the markers.
 * On the last layer it adds this series' heights into PreStackarr so the next series starts from
 * them. Dispose releases the marker pen and brush left by the last item.
 */
namespace Hippo.charts
{
    using System;
    using System.Collections;
    using System.Drawing;
    using System.Drawing.Drawing2D;

    internal class StackedSplineGraph : BaseGraph, ICoordinate
    {
        /// <summary>
        /// Axis factors from the latest draw, exposed by TempFactor; null before the first
        /// DrawGraph.
        /// </summary>
        private AxisFactors tempFactor;
        /// <summary>
        /// Marker image loaded from the item's file path and disposed right after it is drawn.
        /// </summary>
        private Bitmap PointImage;
        /// <summary>
        /// Marker brush and pen for the current item, replaced for each item.
        /// </summary>
        private SolidBrush SolPoint;
        private Pen PenPoint;

        /// <summary>
        /// Get Coordinate type
        /// </summary>
        public override CoordinateType GetCoordinateType()
        {
            return CoordinateType.Coordinate;
        }

        /// <summary>
        /// Has coordinate direction
        /// </summary>
        public override CoordinativeDirection GetCoordinateDirection()
        {
            return CoordinativeDirection.Vertical;
        }

        /// <summary>
        /// Vertical Graph.
        /// 3D switch
        /// </summary>
        /// <param name="ColumnIndex">index of the series</param>
        /// <param name="SameColumnIndex">index among series of the same kind</param>
        public override Graphics DrawGraph(int ColumnIndex, int SameColumnIndex)
        {
            this.tempFactor = _seriesList.AxisFactor;
            int index = 0;
            float depth = 0f;
            PointF[] pPoints = new PointF[tempseries.items.Count];
            float FigureX = 0f;
            float FigureY = 0f;

            // −1 for an X axis at the top. The scale-break branch below uses FlagDirectionTop
            // instead.
            float FlagDirection = 1.0f;
            if (tempFactor.XAxis.Direction == AxisDirection.Top)
            {
                FlagDirection = -1.0f;
            }

            this.Colors = new GraphColor(tempseries.SeriesColor, tempseries.Transparency, ColumnIndex);
            this.tempOutLinePen = new Pen(Colors.GraphColorItems.OutLineColor);
            // The marker outline is half the line width; for example, 4 gives 4 − 2 = 2.
            this.tempOutLinePen.Width = tempseries.Line.LineWidth - tempseries.Line.LineWidth / 2f;

            this.tempPen = new Pen(this.Colors.GraphColorItems.MainColor);
            this.tempPen.DashCap = tempseries.Line.DashCap;
            this.tempPen.DashStyle = tempseries.Line.DashStyle;
            this.tempPen.EndCap = tempseries.Line.EndCap;
            this.tempPen.StartCap = tempseries.Line.StartCap;
            this.tempPen.Width = tempseries.Line.LineWidth;

            this.tempShadowPen = new Pen(Colors.GraphColorItems.ShadowColor);
            this.tempShadowPen.DashCap = tempseries.Line.DashCap;
            this.tempShadowPen.DashStyle = tempseries.Line.DashStyle;
            this.tempShadowPen.EndCap = tempseries.Line.EndCap;
            this.tempShadowPen.StartCap = tempseries.Line.StartCap;

            this.tempSol = new SolidBrush(this.Colors.GraphColorItems.MainColor);
            this.tempShadowSol = new SolidBrush(this.Colors.GraphColorItems.ShadowColor);
            // White fill for the hollow marker types.
            this.WhiteSol = new SolidBrush(Color.White);

            if (_seriesList.IsShow3D)
            {
                depth = tempFactor.ThreeDstepDepth;
            }
            else
            {
                depth = 1f;
            }

            // One pass in 2D. In 3D there are ThreeDstepDepth passes, each shifting the curve one
            // pixel left and down.
            for (int i = 0; i < depth; i++)
            {
                index = 0;
                IEnumerator GetItem = tempseries.items.GetEnumerator();
                for (int j = 0; j < tempseries.items.Count; j++)
                {
                    if (GetItem.MoveNext())
                    {
                        SeriesItem item = (SeriesItem)GetItem.Current;
                        if (item.Label.ForeColor == Color.Empty)
                        {
                            item.Label.ForeColor = Colors.GraphColorItems.OutLineColor;
                        }
                        string strValidData = ChartUtility.CheckDataValidation(item.YValue.ToString());

                        // The item's own height in pixels, for example 30 × 40 / 10 = 120.
                        float YFigure = FlagDirection * (float.Parse(strValidData) * (float)(tempFactor.YAxis.UnitPixel / tempFactor.YAxis.Interval));
                        // Uses the same compressed-position walk as the column graph. Each range
                        // may overwrite YFigure, so the last range the value lies in or above
                        // decides.
                        if (this._seriesList.AxisFactor.IsScaleBreak)
                        {
                            float rangeStart = 0.0f;
                            int i2 = 0;
                            float rangeEnd = 0;


                            foreach (AxisScaleRange scaleRange in this._seriesList.AxisFactor.YAxis.AxisScaleRanges)
                            {
                                if (i2 == 0)
                                {
                                    rangeStart = rangeStart + scaleRange.RangeStart;
                                    rangeEnd = scaleRange.RangeEnd;
                                }
                                else
                                {
                                    rangeStart = rangeStart + (float)(scaleRange.RangeStart - rangeEnd);
                                    rangeEnd = scaleRange.RangeEnd;
                                }

                                if (item.YValue >= scaleRange.RangeStart && item.YValue <= scaleRange.RangeEnd)
                                {

                                    strValidData = ChartUtility.CheckDataValidation(rangeStart.ToString());
                                    YFigure = tempFactor.FlagDirectionTop * (float.Parse(strValidData) * (float)(tempFactor.YAxis.UnitPixel / tempFactor.YAxis.Interval));
                                }
                                else if (item.YValue > scaleRange.RangeEnd)
                                {

                                    strValidData = ChartUtility.CheckDataValidation(System.Convert.ToString(rangeStart + (float)item.YValue - (float)scaleRange.RangeEnd));
                                    YFigure = tempFactor.FlagDirectionTop * (float.Parse(strValidData) * (float)(tempFactor.YAxis.UnitPixel / tempFactor.YAxis.Interval));
                                }
                                i2 = i2 + 1;
                            }
                        }


                        {
                            // The +depth offset is added to X and subtracted from Y on every
                            // layer, so the whole 3D curve sits up and to the right of its 2D
                            // position.
                            FigureX = (this.tempFactor.Zero.X + (tempFactor.XAxis.UnitPixel * index + tempFactor.XAxis.UnitPixel / 2f) * tempFactor.FlagDirectionRight) + depth;
                            // Stacks on PreStackarr[j], the summed height of earlier series at
                            // this item, so it must hold an entry per item. For example, Zero.Y
                            // 300, earlier total 20, own height 30, depth 1, layer 0: 300 − (20 +
                            // 30 − 0 + 1) = 249.
                            FigureY = this.tempFactor.Zero.Y - ((this.PreStackarr[j] + YFigure - i + depth));
                            pPoints.SetValue(new PointF(FigureX - i, FigureY), j);
                            // The running total grows only on the last layer, so all layers of
                            // this series stack on the same base.
                            if (i == depth - 1)
                            {
                                PreStackarr[j] = (PreStackarr[j] + YFigure);
                            }

                            // Set on every layer, so it keeps the last layer's Y, but its X lacks
                            // the −i shift applied to pPoints.
                            item.FigurePoint = new PointF(FigureX, FigureY);
                            index++;
                        }
                    }
                }
                // Any exception from drawing the curve is swallowed, so the markers are still
                // drawn.
                try
                {
                    if (_seriesList.IsShow3D)
                    {
                        // In 3D, the first and last layers use the shadow colour and the layers
                        // between use the main colour.
                        if (i == 0 || i == depth - 1)
                        {
                            g.DrawCurve(this.tempShadowPen, pPoints, Figures.SplineChartDefaultTention);
                        }
                        else
                        {
                            g.DrawCurve(this.tempPen, pPoints, Figures.SplineChartDefaultTention);
                        }

                    }
                    else
                    {
                        g.DrawCurve(this.tempPen, pPoints, Figures.SplineChartDefaultTention);
                    }
                }
                catch
                {
                }
                // Markers are drawn on every layer, at that layer's shifted points.
                index = 0;
                IEnumerator ie = tempseries.items.GetEnumerator();
                for (int j = 0; j < tempseries.items.Count; j++)
                {
                    if (ie.MoveNext())
                    {
                        SeriesItem item = (SeriesItem)ie.Current;
                        // A square of side Points.Width centred on the point.
                        RectangleF rect = new RectangleF(pPoints[index].X - item.Points.Width / 2f, pPoints[index].Y - item.Points.Width / 2f, item.Points.Width, item.Points.Width);
                        ChartUtility.Release(PenPoint, SolPoint);
                        // An unset marker colour falls back to the outline pen's and main brush's
                        // colours.
                        if (item.Points.Color == Color.Empty)
                        {
                            PenPoint = new Pen(this.tempOutLinePen.Color);
                            SolPoint = new SolidBrush(tempSol.Color);
                        }
                        else
                        {
                            PenPoint = new Pen(item.Points.Color);
                            SolPoint = new SolidBrush(item.Points.Color);
                        }


                        PointType ptype = item.Points.PointType;
                        switch (ptype)
                        {
                            // Hollow types stroke with tempOutLinePen and then fill white, so the
                            // fill covers the inner half of the stroke.
                            case PointType.Circle:
                                g.DrawEllipse(tempOutLinePen, rect);
                                g.FillEllipse(WhiteSol, rect);
                                break;
                            case PointType.FillCircle:
                                g.DrawEllipse(PenPoint, rect);
                                g.FillEllipse(SolPoint, rect);
                                break;
                            case PointType.Rectangle:
                                g.DrawRectangle(tempOutLinePen, rect.X, rect.Y, rect.Width, rect.Height);
                                g.FillRectangle(WhiteSol, rect);
                                break;

                            case PointType.FillRectangle:
                                g.DrawRectangle(PenPoint, rect.X, rect.Y, rect.Width, rect.Height);
                                g.FillRectangle(SolPoint, rect);
                                break;
                            case PointType.Triangle:

                                // The apex is at the top centre and the base runs along the bottom
                                // of the square.
                                PointF[] point1 = new PointF[] {new PointF(rect.X + rect.Width / 2f, rect.Y), new PointF(rect.X,
                                rect.Y + rect.Height), new PointF(rect.X + rect.Width, rect.Y + rect.Height) };
                                g.DrawPolygon(tempOutLinePen, point1);
                                g.FillPolygon(WhiteSol, point1);
                                break;
                            case PointType.FillTriangle:

                                PointF[] point2 = new PointF[] {new PointF(rect.X + rect.Width / 2f, rect.Y), new PointF(rect.X,
                                rect.Y + rect.Height), new PointF(rect.X + rect.Width, rect.Y + rect.Height) };
                                g.DrawPolygon(PenPoint, point2);
                                g.FillPolygon(SolPoint, point2);
                                break;
                            case PointType.Image:
                                // Whitespace-only paths are skipped. The image is centred on the
                                // point, using its pixel size halved with integer division.
                                if (item.Points.PointImage != null && item.Points.PointImage.Trim().Length > 0)
                                {
                                    PointImage = new Bitmap(item.Points.PointImage);
                                    g.DrawImage(PointImage, new PointF((rect.X + rect.Width / 2f) - PointImage.Width / 2, (rect.Y + rect.Height / 2f) - PointImage.Height / 2));
                                    PointImage.Dispose();
                                }
                                break;
                            default:
                                break;
                        }

                        index++;
                    }
                }
                //Draw Balloon
                {
                    // Balloons are placed once, after the last layer, centred on each final point.
                    if (i == depth - 1)
                    {
                        IEnumerator ie2 = tempseries.items.GetEnumerator();
                        for (int j = 0; j < tempseries.items.Count; j++)
                        {
                            if (ie2.MoveNext())
                            {
                                SeriesItem item = (SeriesItem)ie2.Current;
                                RectangleF recBalloon = new RectangleF(pPoints[j].X - item.Points.Width / 2f, pPoints[j].Y - item.Points.Width / 2f, item.Points.Width, item.Points.Width);
                                if (item.Balloon != null)
                                {
                                    item.Balloon.X = recBalloon.Left + recBalloon.Width / 2f;
                                    item.Balloon.Y = recBalloon.Top + recBalloon.Height / 2f;
                                    BalloonDrawer drawer = new BalloonDrawer(item.Balloon);
                                    // DrawBalloon returns the Graphics to keep drawing on, so g is
                                    // reassigned.
                                    g = drawer.DrawBalloon(g);
                                }
                            }
                        }
                    }
                }
            }
            return g;
        }

        /// <summary>
        /// Dispose!?
        /// </summary>
        public override void Dispose()
        {
            // Releases the pens and brushes held in these fields, including the last marker pen
            // and brush.
            if (tempOutLinePen != null)
            {
                tempOutLinePen.Dispose();
            }
            if (tempShadowPen != null)
            {
                tempShadowPen.Dispose();
            }
            if (tempSol != null)
            {
                tempSol.Dispose();
            }
            if (tempShadowSol != null)
            {
                tempShadowSol.Dispose();
            }
            if (SolPoint != null)
            {
                SolPoint.Dispose();
            }
            if (PenPoint != null)
            {
                PenPoint.Dispose();
            }
        }
        public AxisFactors TempFactor
        {
            get
            {
                return tempFactor;
            }
        }
    }
}
