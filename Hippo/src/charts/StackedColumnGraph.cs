/*
 * Draws a stacked column chart. At each item position along the X axis it stacks every series'
 * value on top of the previous ones, using the series list's axis factors. DrawGraph acts only for
 * column index 0: it finds the longest series and visits item positions forward or backward
 * depending on the Y axis direction, calling DrawGraph2 for each position. DrawGraph2 walks the
 * series in order, turns each value into a pixel height, places its rectangle on the running stack
 * height held in PreStackarr, fills and outlines it, and raises that stack once per item. In 3D
 * each rectangle is drawn over several offset passes, and its front and back corners are joined.
 * Pens and brushes are remade per item and freed in Dispose.
 */
#region Using directives

using System;
using System.Drawing;
using System.Drawing.Drawing2D;

using System.Collections;
using System.Collections.Generic;
#endregion

namespace Hippo.charts
{
    #region StackedBarGraph

    /// <summary>
    /// Hippo Bar Drawer
    /// </summary>
    internal class StackedColumnGraph : BaseGraph, ICoordinate
    {
        /// <summary>
        /// Taken from the series list's AxisFactor at the start of each DrawGraph call; DrawGraph2
        /// and GetVarWidth read it, so they have to run after that assignment.
        /// </summary>
        private AxisFactors tempFactor;
        /// <summary>
        /// DrawGraph resets this to 0 before each position and passes it in. Inside DrawGraph2 the
        /// parameter of the same name does the counting and is the colour index given to
        /// GraphColor, 0, 1, 2 and so on through the series.
        /// </summary>
        private int seriesCount;

        /// <summary>
        /// Coordinate 좌표계
        /// </summary>
        /// <returns></returns>
        public override CoordinateType GetCoordinateType()
        {
            return CoordinateType.Coordinate;
        }

        /// <summary>
        /// 좌표계의 방향
        /// </summary>
        /// <returns></returns>
        public override CoordinativeDirection GetCoordinateDirection()
        {
            return CoordinativeDirection.Vertical;
        }

        /// <summary>
        /// Only column index 0 draws, because that one call already draws every series at every
        /// position; any other index returns straight away.
        /// </summary>
        public override Graphics DrawGraph(int ColumnIndex, int SameColumnIndex)
        {
            tempFactor = _seriesList.AxisFactor;
            if (ColumnIndex != 0)
            {
                return g;
            }
             
            // itemCount ends as the largest items.Count over all series. For example, series of 5,
            // 3 and 7 items give 7, so every position any series reaches is visited.
            int itemCount = 0;
            IEnumerator<Series> sr = _seriesList.SeriesCollection.GetEnumerator();
            for (int i = 0; i < _seriesList.SeriesCollection.Count; i++)
            {
                if (sr.MoveNext())
                {
                    Series tempSeries = sr.Current;
                    if (itemCount <= tempSeries.items.Count)
                    {
                        itemCount = tempSeries.items.Count;
                    }
                }
            }

            // Left walks positions 0 to itemCount − 1, and Right walks them from the last back to
            // 0. Any other direction draws nothing.
            if (tempFactor.YAxis.Direction == AxisDirection.Left)
            {
                for (int i2 = 0; i2 < itemCount; i2++)
                {
                    seriesCount = 0;
                    DrawGraph2(i2,seriesCount);//Sum By Same Label 
                }
            }
            else if (tempFactor.YAxis.Direction == AxisDirection.Right)
            {
                //Draw From Last Position  
                for (int i2 = itemCount - 1; i2 >= 0; i2--)
                {
                    seriesCount = 0;
                    DrawGraph2(i2, seriesCount);//Sum By Same Label 
                }
            }
            return g;
        }

        /// <summary>
        /// Called Two Times if Child(Series.items(?)) has same sums...
        /// Once is normal bar and other is downed bar.
        /// </summary>
        /// <param name="count"></param>
        private void DrawGraph2(int count, int seriesCount)
        {
            // Draws position count for each series in turn. The Pair arrays keep the back corners
            // from the first pass and the front corners from the last pass, so the 3D edges can be
            // joined on the last pass.
            float Width = 0;
            float LoopCount = 0;
            float PositionX = 0, PositionY = 0;
            // In 3D each bar is drawn ThreeDstepDepth times, and each pass moves it one pixel left
            // and one pixel down. Pass 0 is therefore the back face and the last pass the front
            // face drawn over the rest. For example, with a depth of 5, pass 0 is offset 5 pixels
            // right and up and pass 4 is offset 1 pixel. In 2D there is a single pass, and a depth
            // of 0 draws nothing.
            if (this._seriesList.IsShow3D)
            {
                LoopCount = tempFactor.ThreeDstepDepth;
            }
            else
            {
                LoopCount = 1;
            }
            // These arrays are sized by the X axis item count and indexed by the position count.
            PointF[] PairTopT1 = new PointF[tempFactor.XAxis.itemCount];
            PointF[] PairTopT2 = new PointF[tempFactor.XAxis.itemCount];
            PointF[] PairTopB1 = new PointF[tempFactor.XAxis.itemCount];
            PointF[] PairTopB2 = new PointF[tempFactor.XAxis.itemCount];
            PointF[] PairLeftT1 = new PointF[tempFactor.XAxis.itemCount];
            PointF[] PairLeftT2 = new PointF[tempFactor.XAxis.itemCount];
            PointF[] PairLeftB1 = new PointF[tempFactor.XAxis.itemCount];
            PointF[] PairLeftB2 = new PointF[tempFactor.XAxis.itemCount];
            PointF pF1 = new PointF();//Point Of left top
            PointF pF2 = new PointF();
            PointF pF3 = new PointF();
            PointF pF4 = new PointF();
            PointF pF5 = new PointF();
            PointF pF6 = new PointF();
            PointF pF7 = new PointF();
            PointF pF8 = new PointF();
            RectangleF[] BarRects = null;//All Rectangles Position
            foreach (Series tempseries in _seriesList.SeriesCollection)
            {
                // Each series gets a fresh array sized by its own items.Count, written and read at
                // slot count.
                BarRects = new RectangleF[tempseries.items.Count];
                for (int i = 0; i < LoopCount; i++)
                {
                    // Everything in one pass sits inside this try. An exception anywhere in it is
                    // caught by the empty catch at its end, which ends that pass with whatever was
                    // already drawn, and the loop moves on to the next pass.
                    try
                    {
                        SeriesItem item = tempseries.items[count];
                        // An item's own colour takes priority; otherwise the series colour is
                        // used. Either way the series transparency and seriesCount are passed in
                        // as well.
                        if (item.ItemColor == Color.Empty) //Not Specific Color
                        {
                            Colors = new GraphColor(tempseries.SeriesColor, tempseries.Transparency, seriesCount);
                        }
                        else // Use Specific Color
                        {
                            Colors = new GraphColor(item.ItemColor, tempseries.Transparency, seriesCount);
                        }

                        // A label with no colour of its own takes the outline colour; this writes
                        // into the item, so later draws see that colour.
                        if (item.Label.ForeColor == Color.Empty)
                        {
                            item.Label.ForeColor = Colors.GraphColorItems.OutLineColor;
                        }

                        // The computed width is stored back on the item's Column, replacing any
                        // earlier value.
                        Width = GetVarWidth(item, tempseries);
                        item.Column.Width = Width;

                        // The previous item's pens and brushes are handed to ChartUtility.Release
                        // before new ones replace them; whatever is assigned last is disposed in
                        // Dispose.
                        ChartUtility.Release(tempOutLinePen, tempShadowPen, tempSol, tempShadowSol);
                        tempOutLinePen = new Pen(Colors.GraphColorItems.OutLineColor);
                        tempShadowPen = new Pen(Colors.GraphColorItems.ShadowColor);
                        // Only the shadow pen copies the series line's dash style and caps, and
                        // only the middle 3D passes draw with it.
                        tempShadowPen.DashCap = tempseries.Line.DashCap;
                        tempShadowPen.DashStyle = tempseries.Line.DashStyle;
                        tempShadowPen.EndCap = tempseries.Line.EndCap;
                        tempShadowPen.StartCap = tempseries.Line.StartCap;
                        
                        tempSol = new SolidBrush(Colors.GraphColorItems.MainColor);
                        tempShadowSol = new SolidBrush(Colors.GraphColorItems.ShadowColor);

                        // The value passes through CheckDataValidation as a string and is parsed
                        // back to a float. Height = FlagDirectionTop × value × UnitPixel /
                        // Interval; for example, value 30, UnitPixel 40, Interval 10 and flag 1
                        // give 120 pixels.
                        string CheckedYValue = ChartUtility.CheckDataValidation(item.YValue.ToString());
                        float YHeight = this.tempFactor.FlagDirectionTop * (float.Parse(CheckedYValue) * (float)(this.tempFactor.YAxis.UnitPixel / this.tempFactor.YAxis.Interval));

                        //Check YHegiht
                        if (this._seriesList.AxisFactor.IsScaleBreak)
                        {
                            // YValuePlus gathers the first range's start and then each gap between
                            // one range's end and the next range's start. The ranges are visited
                            // in order, and each match overwrites YHeight. For example, with
                            // ranges 0–100 and 200–300 and a value of 350, the first range gives 0
                            // + 350 − 100 = 250. The second adds the gap of 100 and gives 100 +
                            // 350 − 300 = 150, which is the height kept.
                            float YValuePlus = 0f;
                            Int32 Indexer = 0;
                            float rangeEnd = 0;
                            foreach (AxisScaleRange range in this._seriesList.AxisFactor.YAxis.AxisScaleRanges)
                            {
                                if (Indexer == 0)
                                {
                                    YValuePlus += range.RangeStart;
                                    rangeEnd = range.RangeEnd;
                                }
                                else
                                {
                                    YValuePlus += range.RangeStart - rangeEnd;
                                    rangeEnd = range.RangeEnd;
                                }

                                if (item.YValue >= range.RangeStart && item.YValue <= range.RangeEnd)
                                {
                                    CheckedYValue = ChartUtility.CheckDataValidation(YValuePlus.ToString());
                                    YHeight = this.tempFactor.FlagDirectionTop * (float.Parse(CheckedYValue) * (float)(this.tempFactor.YAxis.UnitPixel / this.tempFactor.YAxis.Interval));
                                }
                                else if (item.YValue > range.RangeEnd)
                                {
                                    CheckedYValue = ChartUtility.CheckDataValidation(Convert.ToString(YValuePlus + item.YValue - range.RangeEnd));
                                    YHeight = this.tempFactor.FlagDirectionTop * (float.Parse(CheckedYValue) * (float)(this.tempFactor.YAxis.UnitPixel / this.tempFactor.YAxis.Interval));
                                }
                                Indexer++;
                            }
                        }

                        // YP flips a negative height so the rectangle's size is always positive;
                        // the sign of YHeight still decides where the bar is placed.
                        int YP = 1;
                        if (YHeight < 0) { YP = -1; }

                        SizeF size = new SizeF();
                        size = new SizeF(Width, YHeight * YP);

                        RectangleF rf = new RectangleF();
                        if (this._seriesList.IsShow3D)
                        {
                            PointF tCoord = tempFactor.XMinus;
                            // The column centre is XMinus.X + (UnitPixel × count + UnitPixel / 2)
                            // × FlagDirectionRight, and half the width is subtracted from it. For
                            // example, XMinus.X 50, UnitPixel 40, count 2, flag 1 and width 24
                            // give 50 + 100 − 12 = 138. 3D then adds LoopCount − i.
                            PositionX = tCoord.X + ((tempFactor.XAxis.UnitPixel * count) + ((tempFactor.XAxis.UnitPixel) / 2)) * tempFactor.FlagDirectionRight - (Width / 2) + LoopCount - i;
                            if (YHeight >= 0)
                            {
                                 PointF tZero = tempFactor.Zero;
                                 // A positive bar's top is Zero.Y minus the stack height minus its
                                 // own height, so it sits on the stack. A negative bar's top is
                                 // the current stack top, and its size carries the bar downward
                                 // from there. In 3D both are shifted up by LoopCount − i.
                                 PositionY = tZero.Y - (PreStackarr[count] + YHeight - i + LoopCount);
                            }
                            else
                            {
                                PointF tZero = tempFactor.Zero;
                                PositionY = tZero.Y - (PreStackarr[count] - i + LoopCount);
                            }
                            // The stack is raised only on the last pass, so every pass of this bar
                            // shares the same base, and negative values lower the stack. Here the
                            // increment comes before rf is built and in 2D it comes after, but
                            // both use PositionY as already computed.
                            if (i == LoopCount - 1) PreStackarr[count] += YHeight;
                            rf = new RectangleF(new PointF(PositionX, PositionY), size);
                        }
                        else
                        {
                            PointF tCoord = tempFactor.XMinus;
                            PositionX = tCoord.X + ((tempFactor.XAxis.UnitPixel * count) + ((tempFactor.XAxis.UnitPixel) / 2)) * tempFactor.FlagDirectionRight - (Width / 2);
                            if (YHeight >= 0)
                            {
                                PointF tZero = tempFactor.Zero;
                                PositionY = tZero.Y - (PreStackarr[count] + YHeight);
                            }
                            else
                            {
                                PositionY = tempFactor.Zero.Y - PreStackarr[count];
                            }
                            rf = new RectangleF(new PointF(PositionX, PositionY), size);
                            if (i == LoopCount - 1) PreStackarr[count] += YHeight;
                        }
                        // With the X axis at the top, FigurePoint is shifted by the signed height.
                        // At the bottom it is the rectangle's top-left corner, and any other
                        // direction leaves it as it was.
                        if (tempFactor.XAxis.Direction == AxisDirection.Top)
                        {
                            item.FigurePoint = new PointF(PositionX, PositionY - YHeight);
                        }
                        else if (tempFactor.XAxis.Direction == AxisDirection.Bottom)
                        {
                            item.FigurePoint = new PointF(PositionX, PositionY);
                        }
                        // The drawing calls below read this series' rectangle back from slot
                        // count.
                        BarRects.SetValue(rf, count);

                        // Zero-height bars record no corners. The first pass stores the back
                        // corners in the PairTop arrays and the last pass stores the front corners
                        // in PairLeft, clockwise from the top-left in each case. In 2D only
                        // PairTop is filled.
                        if (YHeight != 0)
                        {
                            //Get 3D Iso View Resets
                            if (i == 0)
                            {
                                pF1 = new PointF(rf.X, rf.Y);
                                pF3 = new PointF(rf.X + rf.Width, rf.Y);
                                pF5 = new PointF(rf.X + rf.Width, rf.Y + rf.Height);
                                pF7 = new PointF(rf.X, rf.Y + rf.Height);

                                PairTopT1.SetValue(pF1, count);
                                PairTopT2.SetValue(pF3, count);
                                PairTopB1.SetValue(pF5, count);
                                PairTopB2.SetValue(pF7, count);
                            }
                            else if (i == LoopCount - 1)
                            {
                                pF2 = new PointF(rf.X, rf.Y);
                                pF4 = new PointF(rf.X + rf.Width, rf.Y);
                                pF6 = new PointF(rf.X + rf.Width, rf.Y + rf.Height);
                                pF8 = new PointF(rf.X, rf.Y + rf.Height);

                                PairLeftT1.SetValue(pF2, count);
                                PairLeftT2.SetValue(pF4, count);
                                PairLeftB1.SetValue(pF6, count);
                                PairLeftB2.SetValue(pF8, count);
                            }
                        }
                        // Without an image path, the bar is filled according to its design type
                        // and then outlined; with one, the image is drawn instead.
                        if (string.IsNullOrEmpty(tempseries.Column.ImagesBarPath))
                        {
                            // In 2D the single pass is also pass 0, so it takes this branch rather
                            // than the last-pass branch.
                            if (i == 0)
                            {
                                if (item.Column.DesignType == AreaDesignType.Default)
                                {
                                    this.g.FillRectangle(tempSol, BarRects[count]);
                                }
                                else if (item.Column.DesignType == AreaDesignType.Gradation)
                                {
                                    try
                                    {

                                        // The gradient runs from the main colour to the shadow
                                        // colour at 90 degrees. LinearGradientBrush throws for a
                                        // rectangle with zero width or height; the empty catch
                                        // then skips only the fill, and the outline is still
                                        // drawn.
                                        LinearGradientBrush _Brush = new LinearGradientBrush(BarRects[(count)], Colors.GraphColorItems.MainColor, Colors.GraphColorItems.ShadowColor, 90);
                                        this.g.FillRectangle(_Brush, BarRects[count]);
                                        _Brush.Dispose();
                                    }
                                    catch
                                    {
                                    }
                                }
                                else if (item.Column.DesignType == AreaDesignType.Dark)
                                {
                                    this.g.FillRectangle(tempShadowSol, BarRects[count]);
                                }
                                this.g.DrawRectangle(tempOutLinePen, BarRects[count].X, BarRects[count].Y, BarRects[count].Width, BarRects[count].Height);
                            }
                            //[+] Copation Rect =======================================
                            else if (i == LoopCount - 1)//Finally Painting
                            {
                                // On the front pass in 3D, three edges join back corners to front
                                // corners: top-left, top-right and bottom-right. After that the
                                // front face is filled and outlined over the passes drawn before
                                // it.
                                if (this._seriesList.IsShow3D)
                                {
                                    //[+] 3D Cu..speciality process
                                    this.g.DrawLine(tempOutLinePen, PairTopT1[count], PairLeftT1[count]);
                                    this.g.DrawLine(tempOutLinePen, PairTopT2[count], PairLeftT2[count]);
                                    this.g.DrawLine(tempOutLinePen, PairTopB1[count], PairLeftB1[count]);
                                }
                                if (item.Column.DesignType == AreaDesignType.Default)
                                {
                                    this.g.FillRectangle(tempSol, BarRects[count]);
                                }
                                else if (item.Column.DesignType == AreaDesignType.Gradation)
                                {
                                    try
                                    {
                                        LinearGradientBrush _Brush = new LinearGradientBrush(BarRects[(count)], Colors.GraphColorItems.MainColor, Colors.GraphColorItems.ShadowColor, 90);
                                        this.g.FillRectangle(_Brush, BarRects[count]);
                                        _Brush.Dispose();
                                    }
                                    catch
                                    {
                                    }
                                }
                                else if (item.Column.DesignType == AreaDesignType.Dark)
                                {
                                    this.g.FillRectangle(tempShadowSol, BarRects[count]);
                                }
                                this.g.DrawRectangle(tempOutLinePen, BarRects[count].X, BarRects[count].Y, BarRects[count].Width, BarRects[count].Height);
                            }
                            else
                            {
                                // The middle 3D passes draw only an outline in the shadow pen,
                                // which builds up the visible depth between the back and front
                                // faces.
                                this.g.DrawRectangle(tempShadowPen, BarRects[count].X, BarRects[count].Y, BarRects[count].Width, BarRects[count].Height);
                            }
                        }
                        else
                        {
                            // The image is loaded from the path on every pass and drawn unscaled,
                            // clipped to the bar's rectangle with its coordinates truncated to
                            // integers.
                            Bitmap b = new Bitmap(tempseries.Column.ImagesBarPath);
                            System.Drawing.Rectangle drawarea = new System.Drawing.Rectangle((int)BarRects[count].X, (int)BarRects[count].Y, (int)BarRects[count].Width, (int)BarRects[count].Height);
                            g.DrawImageUnscaledAndClipped(b, drawarea);
                            b.Dispose();
                        }
                    }
                    catch
                    {
                    }

                    // After the last pass, only the balloon of the item at position count is
                    // placed and drawn. The loop walks all of the items but acts only when jj
                    // equals count.
                    if (i == LoopCount - 1)
                    {
                        IEnumerator<SeriesItem> items = tempseries.items.GetEnumerator();
                        for (int jj = 0; jj < tempseries.items.Count; jj++)
                        {
                            if (items.MoveNext())
                            {
                                SeriesItem tItem = items.Current;
                                if (tItem.Balloon != null && jj == count)
                                {
                                    tItem.Balloon.X = BarRects[jj].Left + BarRects[jj].Width / 2;
                                    // The balloon goes on the bar's end away from zero: with the
                                    // axis at the bottom, positive values get the top and negative
                                    // values get the bottom, and an axis at the top swaps these.
                                    if (tItem.YValue >= 0 && tempFactor.XAxis.Direction == AxisDirection.Bottom) //Ballone Under position
                                    {
                                        tItem.Balloon.Y = BarRects[jj].Top;
                                    }
                                    else if (tItem.YValue >= 0 && tempFactor.XAxis.Direction == AxisDirection.Top) //Ballone Under position
                                    {
                                        tItem.Balloon.Y = BarRects[jj].Bottom;
                                    }
                                    else if (tItem.YValue < 0 && tempFactor.XAxis.Direction == AxisDirection.Bottom) //Ballone Under position
                                    {
                                        tItem.Balloon.Y = BarRects[jj].Bottom;
                                    }
                                    else if (tItem.YValue < 0 && tempFactor.XAxis.Direction == AxisDirection.Top) //Ballone Under position
                                    {
                                        tItem.Balloon.Y = BarRects[jj].Top;
                                    }
                                    else
                                    {
                                        tItem.Balloon.Y = BarRects[jj].Top;
                                    }
                                    BalloonDrawer _BDrawer = new BalloonDrawer(tItem.Balloon);
                                    g = _BDrawer.DrawBalloon(g);
                                }
                            }
                        }
                    }
                }
                // This increments the parameter, not the field, and gives the next series the next
                // colour index.
                seriesCount++;
            }
        }

        /// <summary>
        /// The width starts at three fifths of the X unit. Default caps that at
        /// Figures.ColumnValueRecWidth, Tight uses the unit minus 2 pixels (or seven ninths of the
        /// unit in 3D), and any other width type keeps three fifths. For example, a 45-pixel unit
        /// gives 27 for Default before the cap, 43 for Tight and 35 for Tight in 3D.
        /// </summary>
        private float GetVarWidth(SeriesItem item, Series stSeries)
        {
            float returnWidth = 0f;
            float XUnitWidth = tempFactor.XAxis.UnitPixel;
            returnWidth = XUnitWidth * 3 / 5; //If has only TwinSeries has.
            if (item.Column.WidthType == ColumnWidthType.Default)//By Specified
            {
                if (returnWidth > Figures.ColumnValueRecWidth)
                {
                    returnWidth = Figures.ColumnValueRecWidth;
                }
            }
            else if (item.Column.WidthType == ColumnWidthType.Tight)
            {
                returnWidth = XUnitWidth - 2;
                if (this._seriesList.IsShow3D)
                {
                    returnWidth = XUnitWidth * 7 / 9;
                }
            }
            return returnWidth;
        }

        /// <summary>
        /// Frees the pens and brushes left over from the last item drawn; each may be null if
        /// nothing was drawn.
        /// </summary>
        public override void Dispose()
        {
            if (tempOutLinePen!= null) tempOutLinePen.Dispose();
            if (tempShadowPen!= null) tempShadowPen.Dispose();
            if (tempSol!= null) tempSol.Dispose();
            if (tempShadowSol!= null) tempShadowSol.Dispose();            
        }

        /// <summary>
        /// Returns the factors captured by the last DrawGraph call, or null before the first call.
        /// </summary>
        public AxisFactors TempFactor
        {
            get { return tempFactor; }
        }
    }
    #endregion
}
