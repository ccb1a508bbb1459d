/*
 * Draws one series as vertical columns in flat or layered 3D form. DrawGraph caches the axis
 * factors and counts the column-like series so their columns can share each category lane. For
 * every depth layer it converts each item's value to pixels, folding in scale breaks, then places
 * a rectangle, records corner points and draws it; balloons follow on the last layer. GetVarWidth
 * supplies each column's width and writes it back to the series. Pens and brushes are replaced per
 * item and kept in fields so Dispose can release the last ones.
 */
namespace Hippo.charts
{
    using System;
    using System.Collections;
    using System.Drawing;
    using System.Drawing.Drawing2D;

    internal sealed class ColumnGraph : BaseGraph, ICoordinate
    {
        /// <summary>
        /// Set at the start of each DrawGraph and read by GetVarWidth, so GetVarWidth depends on
        /// DrawGraph having assigned it first.
        /// </summary>
        private AxisFactors tempFactor;

        /// <summary>
        /// Coordinate type
        /// </summary>
        public override CoordinateType GetCoordinateType()
        {
            return CoordinateType.Coordinate;
        }

        /// <summary>
        /// Has coordinate direction.
        /// </summary>
        public override CoordinativeDirection GetCoordinateDirection()
        {
            return CoordinativeDirection.Vertical;
        }

        /// <summary>
        /// Draws each item of the series as a column, side by side with the other column series.
        /// </summary>
        /// <param name="ColumnIndex">index of the series</param>
        /// <param name="SameColumnIndex">index among the column series</param>
        public override Graphics DrawGraph(int ColumnIndex, int SameColumnIndex)
        {
            this.tempFactor = _seriesList.AxisFactor;
            int index = 0;
            float depth = 0f;
            float XFigure = 0f;
            float YFigure = 0f;

            RectangleF[] squares = new RectangleF[tempseries.items.Count];

            /// Should be multiple columnchart only
            int CountColumnChart = 0;
            float WidthTypeFigure = 0f;
            // Counts every circular, column, cone or image bar series in the whole collection, not
            // just those before this one. GetVarWidth divides the lane by this count in flat,
            // unstacked charts.
            IEnumerator ieSeries0 = _seriesList.SeriesCollection.GetEnumerator();
            for (int i = 0; i < _seriesList.SeriesCollection.Count; i++)
            {
                if (ieSeries0.MoveNext())
                {
                    Series ar = (Series)ieSeries0.Current;
                    if (ar.ChartType == ChartType.Circular || ar.ChartType == ChartType.Column || ar.ChartType == ChartType.Cone || ar.ChartType == ChartType.ImageBar)
                    {
                        CountColumnChart++;
                    }
                }
            }
            index = 0;
            // One pass in 2D. In 3D there are ThreeDstepDepth passes, each offset by one pixel,
            // which build up the column's depth.
            if (_seriesList.IsShow3D)
            {
                depth = tempFactor.ThreeDstepDepth;
            }
            else
            {
                depth = 1f;
            }

            // Back corners come from the first layer and top corners from the last. They are
            // indexed by item position, so a series must not have more items than XAxis.itemCount.
            PointF[] cPointBack1 = new PointF[tempFactor.XAxis.itemCount];
            PointF[] cPointBack2 = new PointF[tempFactor.XAxis.itemCount];
            PointF[] cPointBack3 = new PointF[tempFactor.XAxis.itemCount];
            PointF[] cPointBack4 = new PointF[tempFactor.XAxis.itemCount];

            PointF[] cPointTop1 = new PointF[tempFactor.XAxis.itemCount];
            PointF[] cPointTop2 = new PointF[tempFactor.XAxis.itemCount];
            PointF[] cPointTop3 = new PointF[tempFactor.XAxis.itemCount];
            PointF[] cPointTop4 = new PointF[tempFactor.XAxis.itemCount];

            PointF P1 = new PointF();
            PointF P2 = new PointF();
            PointF P3 = new PointF();
            PointF P4 = new PointF();

            PointF P5 = new PointF();
            PointF P6 = new PointF();
            PointF P7 = new PointF();
            PointF P8 = new PointF();

            // Each pass redraws every item one pixel further along. The first and last passes draw
            // filled faces; the passes between draw only shadow-coloured outlines, which form the
            // sides.
            for (int i = 0; i < depth; i++)
            {
                index = 0;
                IEnumerator ieSeries = tempseries.items.GetEnumerator();
                float VarWidth = 0f;
                for (int j = 0; j < tempseries.items.Count; j++)
                {
                    if (ieSeries.MoveNext())
                    {
                        SeriesItem item = (SeriesItem)ieSeries.Current;

                        /// Color for each item....if specified.
                        if (item.ItemColor == System.Drawing.Color.Empty)
                        {
                            this.Colors = new GraphColor(tempseries.SeriesColor, tempseries.Transparency, ColumnIndex);
                        }
                        else
                        {
                            this.Colors = new GraphColor(item.ItemColor, tempseries.Transparency, ColumnIndex);
                        }

                        // Writes the outline colour into the item's own label when its colour is
                        // unset, so the change persists after drawing.
                        if (item.Label.ForeColor == Color.Empty)
                        {
                            item.Label.ForeColor = Colors.GraphColorItems.OutLineColor;
                        }

                        // Width is recomputed per item and layer because it depends on the item's
                        // own width type, and it is stored back on the item's column settings.
                        VarWidth = GetVarWidth(CountColumnChart, item);
                        item.Column.Width = VarWidth;

                        // The pens and brushes are built from this item's colours, so they cannot
                        // be reused from the previous item.
                        ChartUtility.Release(tempOutLinePen, tempShadowPen, tempSol, tempShadowSol);
                        this.tempOutLinePen = new Pen(this.Colors.GraphColorItems.OutLineColor);
                        this.tempShadowPen = new Pen(this.Colors.GraphColorItems.ShadowColor);
                        this.tempShadowPen.DashCap = tempseries.Line.DashCap;
                        this.tempShadowPen.DashStyle = tempseries.Line.DashStyle;
                        this.tempShadowPen.EndCap = tempseries.Line.EndCap;
                        this.tempShadowPen.StartCap = tempseries.Line.StartCap;

                        this.tempSol = new SolidBrush(this.Colors.GraphColorItems.MainColor);
                        this.tempShadowSol = new SolidBrush(this.Colors.GraphColorItems.ShadowColor);

                        string strValidData = ChartUtility.CheckDataValidation(item.YValue.ToString());
                        // Pixel height is value × UnitPixel / Interval, signed by
                        // FlagDirectionTop. For example, 30 with UnitPixel 40 and Interval 10
                        // gives 120 pixels.
                        float ValueFigure = tempFactor.FlagDirectionTop * (float.Parse(strValidData) * (float)(tempFactor.YAxis.UnitPixel / tempFactor.YAxis.Interval));

                        // With scale breaks, the height is recomputed from a compressed position
                        // kept in rangeStart. Each range may overwrite ValueFigure, so the last
                        // range the value lies in or above decides. Example with ranges 0–100 and
                        // 500–600 and value 550: the first pass gives 0 + 550 − 100 = 450. The
                        // second moves rangeStart to 0 + (500 − 100) = 400, and since 550 lies
                        // inside that range, it uses 400.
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
                                    rangeStart = rangeStart + ((float)scaleRange.RangeStart - rangeEnd);
                                    rangeEnd = scaleRange.RangeEnd;
                                }

                                if (item.YValue >= scaleRange.RangeStart && item.YValue <= scaleRange.RangeEnd)
                                {

                                    strValidData = ChartUtility.CheckDataValidation(rangeStart.ToString());
                                    ValueFigure = tempFactor.FlagDirectionTop * (float.Parse(strValidData) * (float)(tempFactor.YAxis.UnitPixel / tempFactor.YAxis.Interval));

                                }
                                else if (item.YValue > scaleRange.RangeEnd)
                                {
                                    strValidData = ChartUtility.CheckDataValidation(System.Convert.ToString(rangeStart + (float)item.YValue - (float)scaleRange.RangeEnd));
                                    ValueFigure = tempFactor.FlagDirectionTop * (float.Parse(strValidData) * (float)(tempFactor.YAxis.UnitPixel / tempFactor.YAxis.Interval));
                                }
                                i2++;
                            }

                        }

                        // The height is made positive here; for a negative value the rectangle's
                        // position, set below, carries the downward direction instead.
                        int TempFactor = 1;
                        if (ValueFigure < 0)
                        {
                            TempFactor = -1;
                        }

                        SizeF objSize = new SizeF();
                        objSize = new SizeF(VarWidth, (ValueFigure) * TempFactor);

                        {
                            RectangleF square = new RectangleF();
                            if (this._seriesList.IsShow3D)
                            {

                                // 3D placement starts at the lane centre minus half the width,
                                // moving one pixel left and down per layer. ColumnIndex − series
                                // count is negative, so earlier series shift further right and up.
                                // For example, 3 series, ColumnIndex 0 and depth 10 shift by 30
                                // pixels each way.
                                XFigure = (this.tempFactor.Zero.X + (tempFactor.XAxis.UnitPixel * index + tempFactor.XAxis.UnitPixel / 2f) * tempFactor.FlagDirectionRight) - i - VarWidth / 2f - ((ColumnIndex - _seriesList.SeriesCollection.Count) * depth);
                                // Negative columns hang from the zero line; positive ones start
                                // ValueFigure above it.
                                if (ValueFigure < 0)
                                {
                                    YFigure = this.tempFactor.Zero.Y + (i) + ((ColumnIndex - _seriesList.SeriesCollection.Count) * depth);
                                }
                                else
                                {
                                    YFigure = (this.tempFactor.Zero.Y - ValueFigure) + (i) + ((ColumnIndex - _seriesList.SeriesCollection.Count) * depth);
                                }
                                square = new RectangleF(new PointF(XFigure, YFigure), objSize);
                            }
                            else
                            {
                                // In 2D, columns of all column-like series sit side by side,
                                // centred in the lane and ordered by SameColumnIndex. For example,
                                // with lane index 0 of 60 pixels and two series 18 wide each: 30 −
                                // 36 / 2 = 12, so series 0 starts at XMinus.X + 12 and series 1 at
                                // XMinus.X + 30.
                                XFigure = (tempFactor.XMinus.X + (tempFactor.XAxis.UnitPixel * index + tempFactor.XAxis.UnitPixel / 2f) * tempFactor.FlagDirectionRight) - ((VarWidth * CountColumnChart) / 2f) + (SameColumnIndex) * VarWidth;
                                if (ValueFigure < 0)
                                {
                                    YFigure = this.tempFactor.Zero.Y;
                                }
                                else
                                {
                                    // In 2D, i is always 0, so this is simply ValueFigure above
                                    // the zero line.
                                    YFigure = this.tempFactor.Zero.Y - (ValueFigure - i);
                                }
                                square = new RectangleF(new PointF(XFigure, YFigure), objSize);
                            }

                            // Stores a reference point on the item, chosen by axis direction and
                            // value sign. Subtracting ValueFigure moves it by the column's height,
                            // with ValueFigure's sign setting the direction. Axis directions other
                            // than Bottom and Top leave the previous point in place.
                            if (tempFactor.XAxis.Direction == AxisDirection.Bottom)
                            {
                                if (item.YValue < 0)
                                {
                                    item.FigurePoint = new PointF(XFigure, YFigure - ValueFigure);
                                }
                                else
                                {
                                    item.FigurePoint = new PointF(XFigure, YFigure);
                                }
                            }
                            else if (tempFactor.XAxis.Direction == AxisDirection.Top)
                            {
                                if (item.YValue < 0)
                                {
                                    item.FigurePoint = new PointF(XFigure, YFigure);
                                }
                                else
                                {
                                    item.FigurePoint = new PointF(XFigure, YFigure - ValueFigure);
                                }
                            }


                            // squares is indexed like the items, so the balloon pass can look up a
                            // column by item position.
                            squares.SetValue(square, index);
                            #region CalcSettingOfPoints(for line drawing)
                            {
                                // Zero-height columns record no corner points.
                                if (ValueFigure != 0)
                                {
                                    if (i == 0)
                                    {
                                        P1 = new PointF(square.X, square.Y);
                                        P2 = new PointF(square.X + square.Width, square.Y);
                                        P3 = new PointF(square.X + square.Width, square.Y + square.Height);
                                        P4 = new PointF(square.X, square.Y + square.Height);
                                        cPointBack1.SetValue(P1, index);
                                        cPointBack2.SetValue(P2, index);
                                        cPointBack3.SetValue(P3, index);
                                        cPointBack4.SetValue(P4, index);
                                    }
                                    else if (i == depth - 1)
                                    {
                                        P5 = new PointF(square.X, square.Y);
                                        P6 = new PointF(square.X + square.Width, square.Y);
                                        P7 = new PointF(square.X + square.Width, square.Y + square.Height);
                                        P8 = new PointF(square.X, square.Y + square.Height);
                                        cPointTop1.SetValue(P5, index);
                                        cPointTop2.SetValue(P6, index);
                                        cPointTop3.SetValue(P7, index);
                                        cPointTop4.SetValue(P8, index);
                                    }
                                }
                            }
                            #endregion
                            // When depth is 1, the single pass takes this first-layer branch, so
                            // 2D charts never draw the connecting edges below.
                            if (i == 0)
                            {
                                if (item.Column.DesignType == AreaDesignType.Default)
                                {
                                    g.FillRectangle(this.tempSol, squares[index]);
                                }
                                else if (item.Column.DesignType == AreaDesignType.Gradation)
                                {

                                    // LinearGradientBrush throws for a rectangle with zero width
                                    // or height, so a zero-value column is left unfilled and only
                                    // outlined. The 90-degree angle runs from the main colour at
                                    // the top to the shadow colour at the bottom.
                                    try
                                    {
                                        LinearGradientBrush g_lgb = new LinearGradientBrush(squares[index], Colors.GraphColorItems.MainColor, Colors.GraphColorItems.ShadowColor, 90);
                                        g.FillRectangle(g_lgb, squares[index]);
                                        g_lgb.Dispose();
                                    }
                                    catch
                                    {
                                        ;
                                    }
                                }
                                else if (item.Column.DesignType == AreaDesignType.Dark)
                                {
                                    g.FillRectangle(this.tempShadowSol, squares[index]);
                                }
                                else if (item.Column.DesignType == AreaDesignType.Shadow)
                                {
                                    // The offset shadow appears only in 2D: translucent black
                                    // (alpha 90), 3 pixels right and down, drawn before the column
                                    // so the column overlaps it.
                                    if (!_seriesList.IsShow3D)
                                    {
                                        RectangleF backSquare = new RectangleF((squares[index].X + 3f), (squares[index].Y + 3f), squares[index].Width, squares[index].Height);
                                        using (SolidBrush backSol = new SolidBrush(Color.FromArgb(90, Color.Black)))
                                        {
                                            g.FillRectangle(backSol, backSquare);
                                        }
                                    }
                                    g.FillRectangle(this.tempSol, squares[index]);

                                }

                                g.DrawRectangle(this.tempOutLinePen, squares[index].X, squares[index].Y, squares[index].Width, squares[index].Height);
                            }
                            else if (i == depth - 1)
                            {

                                // Joins three back corners to the matching top corners to draw the
                                // depth edges, before the front face is filled over them.
                                if (_seriesList.IsShow3D)
                                {
                                    g.DrawLine(tempOutLinePen, cPointBack1[index], cPointTop1[index]);
                                    g.DrawLine(tempOutLinePen, cPointBack2[index], cPointTop2[index]);
                                    g.DrawLine(tempOutLinePen, cPointBack3[index], cPointTop3[index]);
                                }

                                if (item.Column.DesignType == AreaDesignType.Default)
                                {
                                    g.FillRectangle(this.tempSol, squares[index]);
                                }
                                else if (item.Column.DesignType == AreaDesignType.Gradation)
                                {

                                    try
                                    {
                                        LinearGradientBrush g_lgb = new LinearGradientBrush(squares[index], Colors.GraphColorItems.MainColor, Colors.GraphColorItems.ShadowColor, 90);
                                        g.FillRectangle(g_lgb, squares[index]);
                                        g_lgb.Dispose();
                                    }
                                    catch
                                    {
                                        ;
                                    }
                                }
                                else if (item.Column.DesignType == AreaDesignType.Dark)
                                {
                                    g.FillRectangle(this.tempShadowSol, squares[index]);
                                }
                                else if (item.Column.DesignType == AreaDesignType.Shadow)
                                {
                                    if (!_seriesList.IsShow3D)
                                    {

                                        RectangleF backSquare = new RectangleF((squares[index].X + 3f), (squares[index].Y + 3f), squares[index].Width, squares[index].Height);
                                        using (SolidBrush backSol = new SolidBrush(Color.FromArgb(90, Color.Black)))
                                        {
                                            g.FillRectangle(backSol, backSquare);
                                        }
                                    }
                                    g.FillRectangle(this.tempSol, squares[index]);
                                }
                                g.DrawRectangle(this.tempOutLinePen, squares[index].X, squares[index].Y, squares[index].Width, squares[index].Height);
                            }
                            else
                            {
                                // Middle layers get only a shadow-coloured outline; stacked one
                                // pixel apart, these outlines form the column's sides.
                                g.DrawRectangle(this.tempShadowPen, squares[index].X, squares[index].Y, squares[index].Width, squares[index].Height);
                            }
                            index++;
                        }
                    }
                }

                //Draw Balloon
                {
                    // Balloons are placed once, after the last layer, using that layer's
                    // rectangles.
                    if (i == depth - 1)
                    {
                        IEnumerator ieSeries2 = tempseries.items.GetEnumerator();
                        for (int j2 = 0; j2 < tempseries.items.Count; j2++)
                        {
                            if (ieSeries2.MoveNext())
                            {
                                SeriesItem item = (SeriesItem)ieSeries2.Current;
                                if (item.Balloon != null)
                                {
                                    // Centred horizontally and set on the column's value end: the
                                    // top for non-negative values on a bottom axis and the bottom
                                    // on a top axis, the reverse for negative values, and the top
                                    // for any other axis direction.
                                    item.Balloon.X = squares[j2].Left + squares[j2].Width / 2f;
                                    if (item.YValue >= 0 && tempFactor.XAxis.Direction == AxisDirection.Bottom)
                                    {
                                        item.Balloon.Y = squares[j2].Top;
                                    }
                                    else if (item.YValue >= 0 && tempFactor.XAxis.Direction == AxisDirection.Top)
                                    {
                                        item.Balloon.Y = squares[j2].Bottom;
                                    }
                                    else if (item.YValue < 0 && tempFactor.XAxis.Direction == AxisDirection.Bottom)
                                    {
                                        item.Balloon.Y = squares[j2].Bottom;
                                    }
                                    else if (item.YValue < 0 && tempFactor.XAxis.Direction == AxisDirection.Top)
                                    {
                                        item.Balloon.Y = squares[j2].Top;
                                    }
                                    else
                                    {
                                        item.Balloon.Y = squares[j2].Top;
                                    }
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
        /// Calculate Width.
        /// If not specified.
        /// </summary>
        /// <param name="valCount"></param>
        /// <param name="item"></param>
        private float GetVarWidth(int valCount, SeriesItem item)
        {
            float VarWidth = 0f;
            // The base width is three fifths of the lane split among valCount columns. In 3D, for
            // Bar or Gantt series, or when stacked, the divisor is 1. For example, a 60-pixel lane
            // with 3 column series in a flat, unstacked chart gives 12.
            float laneWidth = tempFactor.XAxis.UnitPixel;
            int tmpValCount = valCount;
            if (_seriesList.IsShow3D || tempseries.ChartType == ChartType.Bar || tempseries.ChartType == ChartType.Gantt || _seriesList.StackType != StackType.None)
            {
                tmpValCount = 1;
            }
            VarWidth = (laneWidth * 3f / 5f / tmpValCount);

            if (item.Column.WidthType == ColumnWidthType.Default)//a fixed Width.
            {
                // Default caps the width at Figures.ColumnValueRecWidth; narrower lanes keep the
                // smaller base width.
                if (VarWidth > Figures.ColumnValueRecWidth)
                {
                    VarWidth = Figures.ColumnValueRecWidth;
                }
            }
            else if (item.Column.WidthType == ColumnWidthType.Dynamic)
            {
                ;
            }
            else if (item.Column.WidthType == ColumnWidthType.Tight)
            {
                // Tight fills the lane share less 2 pixels, for example 60 / 3 − 2 = 18. In
                // stacked 3D the divisor is 1 and seven ninths of the lane is used, about 46.7 for
                // a 60-pixel lane.
                VarWidth = laneWidth / tmpValCount - 2;
                if (_seriesList.IsShow3D && _seriesList.StackType != StackType.None)
                {
                    VarWidth = (laneWidth * 7f / 9f / tmpValCount);
                }
            }
            // The width is written to the series' column settings as well as returned, so the last
            // item drawn decides the series-level value.
            tempseries.Column.Width = VarWidth;
            return VarWidth;
        }


        /// <summary>
        /// Dispose!?
        /// </summary>
        public override void Dispose()
        {
            // Releases the outline and shadow pens and the brushes left in fields by the last
            // item; earlier ones were released by ChartUtility.Release during the draw.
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
        }
        /// <summary>
        /// Axis factors from the latest draw; null before DrawGraph has run.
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
