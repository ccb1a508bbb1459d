/*
 * Draws a horizontal stacked bar chart onto the shared Graphics g. Each category is a row, and
 * each series' value in that row is laid end to end after the previous series, with PreStackarr
 * holding the running pixel offset per row. DrawGraph captures the axis factors, finds the longest
 * series and calls DrawGraph2 once per category, in an order set by the Y axis direction.
 * DrawGraph2 walks every series, converts the value to pixels (compressing scale breaks), lays out
 * a rectangle and draws it layer by layer for the 3D depth, then positions the value label and
 * balloon. GetVarWidth picks the bar thickness, and the pens and brushes rebuilt for each layer
 * are released in Dispose.
 */
#region Using

using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;

#endregion

namespace Hippo.charts
{
    /// <summary>
    /// Title : Stacked Bar Graph
    /// Descript : This class respawns the Stacked Bar type.
    /// </summary>
    /// 
    internal class StackedBarGraph : BaseGraph, ICoordinate
    {
        #region Private Properties variables

        /// <summary>
        /// Axis factors captured at the start of DrawGraph; DrawGraph2, GetVarWidth and TempFactor
        /// all read it, so they give meaningful results only after DrawGraph has run, and
        /// TempFactor returns null before that.
        /// </summary>
        AxisFactors tempFactor = null;
        /// <summary>
        /// Reset to zero before each DrawGraph2 call and passed in by value; DrawGraph2 increments
        /// its own parameter, which hides this field, so the field itself stays zero.
        /// </summary>
        private int seriesCount;
        #endregion

        #region ICoordinate Members

        public override CoordinateType GetCoordinateType()
        {
            return CoordinateType.Coordinate;
        }

        /// <summary>
        /// Horizontal because bars grow along the X direction from tempFactor.Zero, while
        /// categories are spaced vertically by XAxis.UnitPixel.
        /// </summary>
        public override CoordinativeDirection GetCoordinateDirection()
        {
            return CoordinativeDirection.Horizontal;
        }

        /// <summary>
        /// Only the call with ColumnIndex 0 draws, because that one call renders every series for
        /// every category; any other column index returns g untouched. SameColumnIndex is not read.
        /// </summary>
        public override Graphics DrawGraph(int ColumnIndex, int SameColumnIndex)
        {
            tempFactor = this._seriesList.AxisFactor;

            if (ColumnIndex != 0) return g;

            // Ends as the largest item count of any series, so every row that at least one series
            // fills is visited; e.g. series of 3 and 5 items give 5.
            int itemCount = 0;
            System.Collections.Generic.IEnumerator<Series> emun1 = this._seriesList.SeriesCollection.GetEnumerator();
            for (int i = 0; i < _seriesList.SeriesCollection.Count; i++)
            {
                if (emun1.MoveNext() == true)
                {
                    Series s = emun1.Current;
                    if (itemCount <= s.items.Count) itemCount = s.items.Count;
                }
            }
            // The Y axis direction sets the row order: Bottom draws category 0 first, Top draws
            // from the last category down to 0, and any other direction draws nothing.
            if (tempFactor.YAxis.Direction == AxisDirection.Bottom)
            {
                for (int count = 0; count < itemCount; count++)
                {
                    seriesCount = 0;
                    DrawGraph2(count, seriesCount);
                }
            }
            else if (tempFactor.YAxis.Direction == AxisDirection.Top)
            {
                for (int count = itemCount - 1; count >= 0; count--)
                {
                    seriesCount = 0;
                    DrawGraph2(count, seriesCount);
                }
            }
            return g;
        }

        /// <summary>
        /// Draws row count for every series in collection order. Each series is drawn depth times,
        /// one layer per 3D step, from back (j = 0) to front (j = depth - 1). PreStackarr[count]
        /// holds the pixel length already stacked in this row and grows by the series' barValue on
        /// its front layer, so the next series starts where this one ends.
        /// </summary>
        private void DrawGraph2(int count, int seriesCount)
        {
            float depth = 0;
            float x = 0;
            float y = 0;
            float lheight = 0;
            float barValue = 0;

            // In 3D the bar is built from ThreeDstepDepth layers one pixel apart; in 2D there is a
            // single layer, so j is only ever 0.
            if (_seriesList.IsShow3D)
            {
                depth = tempFactor.ThreeDstepDepth;
            }
            else
            {
                depth = 1;
            }
            // Indexed by category number, but only slot count is written in this call. They keep
            // the back-face (j = 0) and front-face (last layer) corners so that the front layer
            // can join them with edge lines.
            PointF[] topLeft = new PointF[tempFactor.XAxis.itemCount];
            PointF[] bottomLeft = new PointF[tempFactor.XAxis.itemCount];

            PointF[] topRight = new PointF[tempFactor.XAxis.itemCount];
            PointF[] bottomRight = new PointF[tempFactor.XAxis.itemCount];

            PointF[] tTopLeft = new PointF[tempFactor.XAxis.itemCount];
            PointF[] tBottomLeft = new PointF[tempFactor.XAxis.itemCount];

            PointF[] tTopRight = new PointF[tempFactor.XAxis.itemCount];
            PointF[] tBottomRight = new PointF[tempFactor.XAxis.itemCount];

            PointF FBTopLeft = new PointF();
            PointF FBBottomLeft = new PointF();

            PointF FBTopRight = new PointF();
            PointF FBBottomRight = new PointF();

            PointF FTTopLeft = new PointF();
            PointF FTBottomLeft = new PointF();

            PointF FTTopRight = new PointF();
            PointF FTBottomRight = new PointF();

            // Reallocated below for each series with that series' item count; this row's rectangle
            // is stored at index count.
            RectangleF[] recs = new RectangleF[tempseries.items.Count];

            foreach (Series s in _seriesList.SeriesCollection)
            {
                recs = new RectangleF[s.items.Count];
                for (int j = 0; j < depth; j++)
                {
                    // Any exception in this block abandons only the current layer of the current
                    // series; the balloon step after it still runs.
                    try
                    {
                        SeriesItem item = s.items[count];
                        // A per-item color overrides the series color; seriesCount goes to
                        // GraphColor with either one.
                        if (item.ItemColor == Color.Empty)
                        {
                            Colors = new GraphColor(s.SeriesColor, s.Transparency, seriesCount);
                        }
                        else
                        {
                            Colors = new GraphColor(item.ItemColor, s.Transparency, seriesCount);
                        }
                        // A label without its own color takes the bar's outline color.
                        if (item.Label.ForeColor == Color.Empty)
                        {
                            item.Label.ForeColor = Colors.GraphColorItems.OutLineColor;
                        }
                        // Bar thickness across the row, also stored on the item's column settings.
                        lheight = GetVarWidth(item);
                        item.Column.Width = lheight;

                        // The pens and brushes are base-class fields rebuilt for every layer; the
                        // previous set is released first so only one set is held at a time, and
                        // Dispose releases the last one.
                        ChartUtility.Release(tempOutLinePen, tempShadowPen, tempSol, tempShadowSol);
                        tempOutLinePen = new Pen(Colors.GraphColorItems.OutLineColor);
                        tempShadowPen = new Pen(Colors.GraphColorItems.ShadowColor);

                        // Only the shadow pen takes the series line style; it outlines the middle
                        // layers of a 3D bar.
                        tempShadowPen.DashCap = s.Line.DashCap;
                        tempShadowPen.DashStyle = s.Line.DashStyle;
                        tempShadowPen.EndCap = s.Line.EndCap;
                        tempShadowPen.StartCap = s.Line.StartCap;

                        tempSol = new SolidBrush(Colors.GraphColorItems.MainColor);
                        tempShadowSol = new SolidBrush(Colors.GraphColorItems.ShadowColor);

                        String Values = ChartUtility.CheckDataValidation(item.YValue.ToString());
                        // Pixel length = value × UnitPixel / Interval, signed by
                        // FlagDirectionRight. E.g. value 50, UnitPixel 40, Interval 10 gives 200
                        // pixels, or -200 when FlagDirectionRight is -1.
                        barValue = tempFactor.FlagDirectionRight * (float.Parse(Values) * ((float)tempFactor.YAxis.UnitPixel / (float)tempFactor.YAxis.Interval));

                        #region ScaleBreak Value
                        // With scale breaks the value is first moved onto the compressed axis:
                        // each break range collapses to its start and everything above it shifts
                        // down by the range's length. Ranges are taken in order and each match
                        // overwrites barValue. E.g. break 100–400: value 450 gives 100 + 50 = 150,
                        // value 250 gives 100. Add break 500–700 and value 800: the second pass
                        // gives 100 + (500 − 400) = 200, then 200 + (800 − 700) = 300.
                        if (_seriesList.AxisFactor.IsScaleBreak)
                        {
                            float previewMaxY = 0;
                            int forCount = 0;
                            float previewRangeEnd = 0;

                            foreach (AxisScaleRange ranges in this._seriesList.AxisFactor.YAxis.AxisScaleRanges)
                            {
                                // Start
                                if (forCount == 0)
                                {
                                    previewMaxY = previewMaxY + ranges.RangeStart;
                                    previewRangeEnd = ranges.RangeEnd;
                                }
                                else
                                {
                                    // Each later range adds only its distance from the previous
                                    // range's end.
                                    previewMaxY = previewMaxY + (ranges.RangeStart - previewRangeEnd);
                                    previewRangeEnd = ranges.RangeEnd;
                                }
                                // Over values are the scalebreakRange
                                if (item.YValue >= ranges.RangeStart && item.YValue <= ranges.RangeEnd)
                                {
                                    Values = ChartUtility.CheckDataValidation(previewMaxY.ToString());
                                    barValue = tempFactor.FlagDirectionRight * (float.Parse(Values) * ((float)tempFactor.YAxis.UnitPixel / (float)tempFactor.YAxis.Interval));
                                }
                                else if (item.YValue > ranges.RangeEnd)
                                {
                                    Values = ChartUtility.CheckDataValidation(Convert.ToString((previewMaxY + (item.YValue - ranges.RangeEnd))));
                                    barValue = tempFactor.FlagDirectionRight * (float.Parse(Values) * ((float)tempFactor.YAxis.UnitPixel / (float)tempFactor.YAxis.Interval));
                                }
                                forCount++;
                            }
                        }
                        #endregion

                        // Rectangle sizes need a positive width, so the size uses the absolute
                        // pixel length; the sign only moves x.
                        int revalue = 1;

                        if (barValue < 0)
                        {
                            revalue = -1;
                        }

                        SizeF size = new SizeF();
                        size = new SizeF(barValue * revalue, lheight);

                        RectangleF rec = new Rectangle();

                        // Layer j is shifted depth − j pixels right and up, so the back layer sits
                        // depth pixels off and the front layer one pixel off.
                        if (_seriesList.IsShow3D)
                        {
                            // For a leftward axis barValue is negative, so adding it puts x at the
                            // bar's left end and the rectangle reaches back to the previous stack
                            // end.
                            if (tempFactor.FlagDirectionRight == -1)
                            {
                                PointF point = tempFactor.Zero;
                                x = point.X + (this.PreStackarr[count] + barValue) - j + depth;
                            }
                            else
                            {
                                PointF point = tempFactor.Zero;
                                x = point.X + this.PreStackarr[count] - j + depth;
                            }

                            PointF rpoint = tempFactor.XMinus;
                            y = rpoint.Y - ((float)tempFactor.XAxis.UnitPixel * count + ((float)tempFactor.XAxis.UnitPixel / 2f)) * tempFactor.FlagDirectionTop + j - (lheight / 2f) - depth;
                            // The stack offset grows only on the front layer, so all layers of one
                            // series start from the same offset.
                            if (j == (depth - 1))
                            {
                                this.PreStackarr[count] = this.PreStackarr[count] + barValue;
                            }
                            rec = new RectangleF(new PointF(x, y), size);
                        }
                        else
                        {
                            PointF rpoint = tempFactor.XMinus;
                            // Row centre is UnitPixel × count + UnitPixel / 2 from XMinus, in the
                            // direction of FlagDirectionTop; subtracting half the thickness
                            // centres the bar. E.g. UnitPixel 30, count 2, thickness 18,
                            // FlagDirectionTop 1: y = XMinus.Y − 75 − 9 = XMinus.Y − 84.
                            y = rpoint.Y - (float)(((float)tempFactor.XAxis.UnitPixel * count) + ((float)tempFactor.XAxis.UnitPixel / 2f)) * tempFactor.FlagDirectionTop - (lheight / 2f);

                            if (tempFactor.FlagDirectionRight == -1)
                            {
                                PointF point = tempFactor.Zero;
                                x = point.X + this.PreStackarr[count] + barValue;
                            }
                            else
                            {
                                x = tempFactor.Zero.X + this.PreStackarr[count];
                            }
                            rec = new RectangleF(new PointF(x, y), size);

                            if (j == (depth - 1))
                            {
                                this.PreStackarr[count] = this.PreStackarr[count] + barValue;
                            }
                        }

                        // The label anchor defaults to the rectangle's origin.
                        item.FigurePoint = new System.Drawing.PointF(x, y);

                        // With the X axis at the bottom the label is right-aligned to the bar's
                        // far end by shifting it left by the measured text width.
                        if (tempFactor.XAxis.Direction == AxisDirection.Bottom)
                        {
                            String ChangeFormat = string.Empty;
                            // int.MinValue means no decimal count is set, so only the string from
                            // GetFigureFormatString is used; otherwise the count is appended to
                            // that string as the precision.
                            if (_seriesList.AxisFactor.YAxis.Decimalpoint == int.MinValue)
                            {

                                ChangeFormat = ChartUtility.GetFigureFormatString(this._seriesList.AxisFactor.YAxis.FigureFormat);
                            }
                            else
                            {
                                ChangeFormat = ChartUtility.GetFigureFormatString(this._seriesList.AxisFactor.YAxis.FigureFormat) + this._seriesList.AxisFactor.YAxis.Decimalpoint.ToString();
                            }
                            String ValueText = item.YValue.ToString(ChangeFormat, new System.Globalization.CultureInfo(_seriesList.CultureInfo.Name));

                            float ValueWidth = g.MeasureString(ValueText, item.Label.Font).Width;
                            item.FigurePoint = new System.Drawing.PointF(x + size.Width - ValueWidth, y);

                        }

                        // The drawing code and the balloon step read this rectangle back from
                        // recs[count].
                        recs.SetValue(rec, count);

                        // A zero-length bar records no corners, so its 3D edge lines use whatever
                        // those slots already hold.
                        if (barValue != 0)
                        {
                            // Back layer: keep the back-face corners.
                            if (j == 0)
                            {
                                FBTopLeft = new PointF(rec.X, rec.Y);
                                FBTopRight = new PointF(rec.X + rec.Width, rec.Y);
                                FBBottomRight = new PointF(rec.X + rec.Width, rec.Y + rec.Height);
                                FBBottomLeft = new PointF(rec.X, rec.Y + rec.Height);


                                topLeft.SetValue(FBTopLeft, count);
                                topRight.SetValue(FBTopRight, count);
                                bottomRight.SetValue(FBBottomRight, count);
                                bottomLeft.SetValue(FBBottomLeft, count);
                            }
                            else if (j == (depth - 1))
                            {
                                // Front layer: keep the front-face corners for the edge lines
                                // drawn below.
                                FTTopLeft = new PointF(rec.X, rec.Y);
                                FTTopRight = new PointF(rec.X + rec.Width, rec.Y);
                                FTBottomRight = new PointF(rec.X + rec.Width, rec.Y + rec.Height);
                                FTBottomLeft = new PointF(rec.X, rec.Y + rec.Height);

                                tTopLeft.SetValue(FTTopLeft, count);
                                tTopRight.SetValue(FTTopRight, count);
                                tBottomRight.SetValue(FTBottomRight, count);
                                tBottomLeft.SetValue(FTBottomLeft, count);
                            }

                        }

                        // Without a bar image the bar is painted with shapes; with one, the image
                        // is drawn for every layer.
                        if (s.Column.ImagesBarPath == null || s.Column.ImagesBarPath == String.Empty)
                        {
                            #region Drawing

                            // Back layer, and the only layer in 2D: fill plus outline. Because j
                            // == 0 is tested first, a depth of 1 never reaches the front-layer
                            // branch.
                            if (j == 0)
                            {
                                if (item.Column.DesignType == AreaDesignType.Default)
                                {
                                    this.g.FillRectangle(tempSol, recs[count]);
                                }
                                else
                                {
                                    if (item.Column.DesignType == AreaDesignType.Gradation)
                                    {
                                        try
                                        {
                                            // Vertical gradient from main to shadow color. A
                                            // zero-size rectangle makes the LinearGradientBrush
                                            // constructor throw; the empty catch then leaves the
                                            // bar unfilled while its outline is still drawn.
                                            LinearGradientBrush br = new LinearGradientBrush(recs[count], Colors.GraphColorItems.MainColor, Colors.GraphColorItems.ShadowColor, 90);
                                            this.g.FillRectangle(br, recs[count]);
                                            br.Dispose();
                                        }
                                        catch { }
                                    }
                                    else if (item.Column.DesignType == AreaDesignType.Dark)
                                    {
                                        this.g.FillRectangle(tempShadowSol, recs[count]);
                                    }
                                }

                                this.g.DrawRectangle(tempOutLinePen, recs[count].X, recs[count].Y, recs[count].Width, recs[count].Height);
                            }

                            else if (j == (depth - 1))
                            {
                                if (_seriesList.IsShow3D)
                                {
                                    // Joins back-face and front-face corners along three edges to
                                    // give the extruded look.
                                    this.g.DrawLine(tempOutLinePen, topLeft[count], tTopLeft[count]);
                                    this.g.DrawLine(tempOutLinePen, topRight[count], tTopRight[count]);
                                    this.g.DrawLine(tempOutLinePen, bottomRight[count], tBottomRight[count]);
                                }
                                if (item.Column.DesignType == AreaDesignType.Default)
                                {
                                    this.g.FillRectangle(tempSol, recs[count]);
                                }
                                else
                                {
                                    if (item.Column.DesignType == AreaDesignType.Gradation)
                                    {
                                        try
                                        {
                                            LinearGradientBrush br = new LinearGradientBrush(recs[count], Colors.GraphColorItems.MainColor, Colors.GraphColorItems.ShadowColor, 90);
                                            this.g.FillRectangle(br, recs[count]);
                                            br.Dispose();
                                        }
                                        catch { }
                                    }
                                    else if (item.Column.DesignType == AreaDesignType.Dark)
                                    {
                                        this.g.FillRectangle(tempShadowSol, recs[count]);
                                    }
                                }

                                this.g.DrawRectangle(tempOutLinePen, recs[count].X, recs[count].Y, recs[count].Width, recs[count].Height);

                            }
                            else
                            {
                                // Middle layers get only a shadow-colored outline; stacked one
                                // pixel apart they form the bar's sides.
                                this.g.DrawRectangle(tempShadowPen, recs[count].X, recs[count].Y, recs[count].Width, recs[count].Height);
                            }

                            #endregion
                        }
                        else
                        {
                            // The image is loaded for each layer, drawn unscaled and clipped to
                            // the bar's rectangle truncated to integers, then released.
                            Bitmap bitmap = new Bitmap(s.Column.ImagesBarPath);
                            Rectangle recPainting = new Rectangle((int)recs[count].X, (int)recs[count].Y, (int)recs[count].Width, (int)recs[count].Height);
                            this.g.DrawImageUnscaledAndClipped(bitmap, recPainting);
                            bitmap.Dispose();
                        }
                    }
                    catch { }

                    // The balloon of this category's item is placed after its front layer. It sits
                    // at the bar's horizontal centre and at the top or bottom edge, depending on
                    // the sign of the value and the X axis direction.
                    if (j == depth - 1)
                    {
                        #region Ballon Drawing
                        // Walks the series only to find the item at index count; the balloonIndex
                        // == count test makes recs[balloonIndex] the rectangle just stored.
                        System.Collections.Generic.IEnumerator<SeriesItem> iEnum3 = s.items.GetEnumerator();
                        for (int balloonIndex = 0; balloonIndex < s.items.Count; balloonIndex++)
                        {
                            if (iEnum3.MoveNext() == true)
                            {
                                SeriesItem item3 = iEnum3.Current;
                                if (item3.Balloon != null && balloonIndex == count)
                                {
                                    item3.Balloon.X = recs[balloonIndex].Left + (recs[balloonIndex].Width / 2);
                                    // The balloon goes on the edge at the bar's outer side for the
                                    // value's sign and X axis direction; the final else covers
                                    // directions other than Bottom and Top.
                                    if (item3.YValue >= 0 && this.tempFactor.XAxis.Direction == AxisDirection.Bottom)
                                    {
                                        item3.Balloon.Y = recs[balloonIndex].Top;
                                    }
                                    else if (item3.YValue >= 0 && this.tempFactor.XAxis.Direction == AxisDirection.Top)
                                    {
                                        item3.Balloon.Y = recs[balloonIndex].Bottom;
                                    }
                                    else if (item3.YValue < 0 && this.tempFactor.XAxis.Direction == AxisDirection.Bottom)
                                    {
                                        item3.Balloon.Y = recs[balloonIndex].Bottom;
                                    }
                                    else if (item3.YValue < 0 && this.tempFactor.XAxis.Direction == AxisDirection.Top)
                                    {
                                        item3.Balloon.Y = recs[balloonIndex].Top;
                                    }
                                    else
                                    {
                                        item3.Balloon.Y = recs[balloonIndex].Top;
                                    }

                                    BalloonDrawer ballonDrawer = new BalloonDrawer(item3.Balloon);
                                    // DrawBalloon returns the Graphics used for all further
                                    // drawing.
                                    this.g = ballonDrawer.DrawBalloon(this.g);
                                }
                            }
                        }
                        #endregion
                    }
                }
                // The next series gets the next color index.
                seriesCount++;

            }

        }

        /// <summary>
        /// Thickness comes from the category spacing XAxis.UnitPixel: Default uses 3/5 of it capped
        /// at Figures.ColumnValueRecWidth, Tight uses UnitPixel − 2 or 7/9 of it in 3D, and any
        /// other width type keeps 3/5 uncapped. E.g. UnitPixel 45: Default 27 unless the cap is
        /// lower, Tight 43, Tight in 3D 35.
        /// </summary>
        private float GetVarWidth(SeriesItem item)
        {
            float WidthValue = 0;
            float unitpixel = tempFactor.XAxis.UnitPixel;
            // default
            WidthValue = unitpixel * 3 / 5f;
            if (item.Column.WidthType == ColumnWidthType.Default)
            {
                if (WidthValue > Figures.ColumnValueRecWidth)
                    WidthValue = Figures.ColumnValueRecWidth;
            }
            else if (item.Column.WidthType == ColumnWidthType.Tight)
            {
                WidthValue = unitpixel - 2;
                if (_seriesList.IsShow3D)
                {
                    WidthValue = unitpixel * 7 / 9f;
                }
            }

            return WidthValue;
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Releases the pens and brushes from the last drawn layer; the null checks cover a chart
        /// that never drew.
        /// </summary>
        public override void Dispose()
        {
            if (tempOutLinePen != null) tempOutLinePen.Dispose();
            if (tempShadowPen != null) tempShadowPen.Dispose();
            if (tempSol != null) tempSol.Dispose();
            if (tempShadowSol != null) tempShadowSol.Dispose();
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// The axis factors captured by the latest DrawGraph call.
        /// </summary>
        public AxisFactors TempFactor
        {
            get { return tempFactor; }
        }

        #endregion

    }
}
