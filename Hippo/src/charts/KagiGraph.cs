/*
 * Draws one series as a stepped line on a vertical coordinate chart. Each item's Y value is scaled
 * to a pixel height through the axis factors, with scale-break gaps collapsed when breaks are on.
 * The item points are then expanded into a staircase in which each point is followed by a
 * horizontal step one unit wide. In 3D mode the staircase is redrawn once per depth step, each
 * layer one pixel further left and down, and the first and last layers are joined corner to
 * corner. After the last layer, item balloons are drawn at the item points. Pens and brushes are
 * created in DrawGraph and released by Dispose.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Hippo.charts
{
    /// <summary>
    /// 카기차트입니다.
    /// </summary>
    sealed class KagiGraph : BaseGraph, ICoordinate
    {
        /// <summary>
        /// Axis factors captured when drawing starts, the current layer's item points, and the
        /// staircase built from them.
        /// </summary>
        private AxisFactors tempFactor;
        private PointF[] points;
        private PointF[] TotalPoints;

        public override Hippo.CoordinateType GetCoordinateType()
        {
            return CoordinateType.Coordinate;
        }
        public override Hippo.CoordinativeDirection GetCoordinateDirection()
        {
            return CoordinativeDirection.Vertical;
        }


        /// <returns>최종 차트 Graphics</returns>
        public override Graphics DrawGraph(int ColumnIndex, int SameColumnIndex)
        {
            int i = 0;
            float ThreeDGraphCounts = 0;
            tempFactor = _seriesList.AxisFactor;
            Colors = new GraphColor(tempseries.SeriesColor, tempseries.Transparency, ColumnIndex);

            tempOutLinePen = new Pen(Colors.GraphColorItems.OutLineColor);

            tempPen = new Pen(Colors.GraphColorItems.MainColor);
            tempPen.DashCap = tempseries.Line.DashCap;
            tempPen.DashStyle = tempseries.Line.DashStyle;
            tempPen.EndCap = tempseries.Line.EndCap;
            tempPen.StartCap = tempseries.Line.StartCap;
            // In 2D the pen takes the series line width. In 3D it keeps the default one-pixel
            // width of a Pen created from a colour.
            if (!_seriesList.IsShow3D)
            {
                tempPen.Width = tempseries.Line.LineWidth;
            }

            tempShadowPen = new Pen(Colors.GraphColorItems.ShadowColor);
            tempShadowPen.DashCap = tempseries.Line.DashCap;
            tempShadowPen.DashStyle = tempseries.Line.DashStyle;
            tempShadowPen.EndCap = tempseries.Line.EndCap;
            tempShadowPen.StartCap = tempseries.Line.StartCap;

            tempSol = new SolidBrush(Colors.GraphColorItems.MainColor);
            tempShadowSol = new SolidBrush(Colors.GraphColorItems.ShadowColor);
            float pluspixel = 0;
            if (_seriesList.IsShow3D)
            {

                ThreeDGraphCounts = tempFactor.ThreeDstepDepth;
                // Each series is offset by (ColumnIndex minus the series count) times the depth.
                // For example, column 1 of 3 series with a depth of 10 gives -2 × 10, which moves
                // the whole series 20 pixels right and 20 pixels up.
                pluspixel = ColumnIndex - _seriesList.SeriesCollection.Count;
            }
            else
            {
                ThreeDGraphCounts = 1;
                pluspixel = 0;
            }

            // A series with no items has no line to draw.
            if (this.tempseries.items.Count == 0) return g;
            points = new PointF[this.tempseries.items.Count];
            // A staircase of n items has n item points plus n-1 step corners. For example, 3 items
            // give 5 points.
            TotalPoints = new PointF[2 * this.tempseries.items.Count - 1];

            PointF[] _3DP1Point = new PointF[2 * this.tempseries.items.Count - 1];
            PointF[] _3DP2Point = new PointF[2 * this.tempseries.items.Count - 1];

            for (int h = 0; h < ThreeDGraphCounts; h++)
            {

                i = 0;

                IEnumerator<SeriesItem> SimpleSerialEnum = tempseries.items.GetEnumerator();

                for (int s = 0; s < this.tempseries.items.Count; s++)
                {


                    if (SimpleSerialEnum.MoveNext())
                    {


                        SeriesItem SimpleItem = SimpleSerialEnum.Current;
                        // Labels with no colour set take the outline colour. This changes the item
                        // itself, so the colour is still set on later draws.
                        if (SimpleItem.Label.ForeColor == Color.Empty)
                        {
                            SimpleItem.Label.ForeColor = Colors.GraphColorItems.OutLineColor;
                        }


                        float first_y = 0;
                        // Each item is centred in its own unit. For example, with a unit of 40
                        // pixels, item 2 lies (80 + 20) = 100 pixels from zero in the direction
                        // given by FlagDirectionRight.
                        float firstPointX = tempFactor.Zero.X + (tempFactor.XAxis.UnitPixel * i + tempFactor.XAxis.UnitPixel / 2) * tempFactor.FlagDirectionRight - pluspixel * ThreeDGraphCounts;
                        string FirstTrueY = ChartUtility.CheckDataValidation(SimpleItem.YValue.ToString());
                        // The value is scaled by pixels per interval. For example, a unit of 30
                        // pixels, an interval of 10 and a value of 25 give 75 pixels from the zero
                        // line.
                        float FirstY = tempFactor.FlagDirectionTop * (float.Parse(FirstTrueY) * (float)(tempFactor.YAxis.UnitPixel / tempFactor.YAxis.Interval));

                        if (_seriesList.AxisFactor.IsScaleBreak)
                        {
                            float z = 0;
                            int j = 0;
                            float end = 0;
                            // The ranges are visited in order. z accumulates the first range's
                            // start plus the gap before each later range. A value inside a range
                            // is placed at z, and a value above a range is placed at z plus its
                            // excess over that range's end. A later range overwrites the result of
                            // an earlier one. For example, ranges 0–100 and 500–600 with the value
                            // 550 give 450 from the first range, then 400 from the second, and 400
                            // is used.
                            foreach (AxisScaleRange range in _seriesList.AxisFactor.YAxis.AxisScaleRanges)
                            {
                                if (j == 0)
                                {
                                    z += range.RangeStart;
                                    end = range.RangeEnd;
                                }
                                else
                                {
                                    z += range.RangeStart - end;
                                    end = range.RangeEnd;
                                }
                                if (SimpleItem.YValue >= range.RangeStart && SimpleItem.YValue <= range.RangeEnd)
                                {
                                    FirstTrueY = ChartUtility.CheckDataValidation(z.ToString());
                                    FirstY = tempFactor.FlagDirectionTop * (float.Parse(FirstTrueY) * (float)(tempFactor.YAxis.UnitPixel / tempFactor.YAxis.Interval));
                                }
                                else if (SimpleItem.YValue > range.RangeEnd)
                                {
                                    FirstTrueY = ChartUtility.CheckDataValidation(Convert.ToString(z + SimpleItem.YValue - range.RangeEnd));
                                    FirstY = tempFactor.FlagDirectionTop * (float.Parse(FirstTrueY) * (float)(tempFactor.YAxis.UnitPixel / tempFactor.YAxis.Interval));
                                }
                                j++;
                            }

                        }

                        // Each deeper layer moves one pixel down here and one pixel left in the
                        // point below. FigurePoint keeps the x value without that shift and is
                        // overwritten on every layer, so the last layer's value remains.
                        first_y = tempFactor.Zero.Y - (FirstY - h - pluspixel * ThreeDGraphCounts);


                        points.SetValue(new PointF(firstPointX - h, first_y), i);
                        SimpleItem.FigurePoint = new PointF(firstPointX, first_y);
                        i++;
                    }
                }

                // Because items are exactly one unit apart, each added corner sits directly above
                // or below the next item's point. The segments therefore alternate between
                // horizontal and vertical.
                for (int u = 0; u < this.tempseries.items.Count * 2 - 1; u++)
                {
                    int GetIndex = u / 2;

                    if (u % 2 == 0)
                    {
                        TotalPoints.SetValue(points[GetIndex], u);
                    }
                    else
                    {
                        TotalPoints.SetValue(new PointF(points[GetIndex].X + tempFactor.XAxis.UnitPixel * tempFactor.FlagDirectionRight, points[GetIndex].Y), u);
                    }


                }


                // Any exception raised while drawing a layer is swallowed, so that layer draws no
                // line but the loop and the balloons still run.
                try
                {
                    // The front and back layers use the outline pen, and the middle layers fill
                    // the 3D body with the main pen. In 2D there is a single layer, so h is 0 and
                    // the main pen at the series width is used.
                    if (h == 0 || h == ThreeDGraphCounts - 1)
                    {


                        if (h == 0)
                        {
                            for (int u = 0; u < TotalPoints.Length; u++)
                            {
                                _3DP1Point.SetValue(TotalPoints[u], u);
                            }
                        }

                        // Connector lines join each corner of the front layer to the same corner
                        // of the back layer.
                        if (h == ThreeDGraphCounts - 1 && _seriesList.IsShow3D)
                        {
                            for (int u = 0; u < TotalPoints.Length; u++)
                            {
                                _3DP2Point.SetValue(TotalPoints[u], u);
                            }
                            for (int u = 0; u < _3DP1Point.Length; u++)
                            {
                                g.DrawLine(tempOutLinePen, _3DP1Point[u], _3DP2Point[u]);
                            }
                        }
                        if (_seriesList.IsShow3D)
                        {
                            g.DrawLines(tempOutLinePen, TotalPoints);
                        }

                        else
                        {
                            g.DrawLines(tempPen, TotalPoints);
                        }
                    }
                    else
                    {
                        g.DrawLines(tempPen, TotalPoints);
                    }
                }
                catch
                {
                }


                // Balloons are drawn once, after the last layer, so they sit on top. points then
                // holds the last layer's positions, and each balloon is centred on its item's
                // point.
                if (h == ThreeDGraphCounts - 1)
                {

                    IEnumerator<SeriesItem> SimpleSerialEnum1 = tempseries.items.GetEnumerator();
                    for (int s = 0; s < this.tempseries.items.Count; s++)
                    {

                        if (SimpleSerialEnum1.MoveNext())
                        {
                            SeriesItem SimpleItem = SimpleSerialEnum1.Current;
                            RectangleF RealRec = new RectangleF(points[s].X - SimpleItem.Points.Width / 2, points[s].Y - SimpleItem.Points.Width / 2, SimpleItem.Points.Width, SimpleItem.Points.Width);

                            if (SimpleItem.Balloon != null)
                            {
                                SimpleItem.Balloon.X = RealRec.Left + RealRec.Width / 2;
                                SimpleItem.Balloon.Y = RealRec.Top + RealRec.Height / 2;
                                BalloonDrawer BalloonoGraph = new BalloonDrawer(SimpleItem.Balloon);
                                g = BalloonoGraph.DrawBalloon(g);
                            }
                        }
                    }
                }
            }
            return g;
        }
        /// <summary>
        /// Releases the pens and brushes created by the most recent DrawGraph call. Fields that
        /// were never created are skipped.
        /// </summary>
        public override void Dispose()
        {
            if (tempOutLinePen != null) tempOutLinePen.Dispose();
            if (tempPen != null) tempPen.Dispose();
            if (tempShadowPen != null) tempShadowPen.Dispose();
            if (tempSol != null) tempSol.Dispose();
            if (tempShadowSol != null) tempShadowSol.Dispose();
        }
        /// <summary>
        /// Exposes the axis factors captured by DrawGraph. The value is null until DrawGraph has
        /// run.
        /// </summary>
        public AxisFactors TempFactor
        {
            get
            {
                return tempFactor;
            }
        }
    }
}
