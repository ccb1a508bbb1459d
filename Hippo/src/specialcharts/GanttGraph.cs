using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using Hippo;

namespace Hippo.specialcharts
{
    /// <summary>
    /// Draws a series as Gantt bars. Each item gets a horizontal bar in its own row along the X
    /// axis, running on the Y axis (drawn horizontally) from the item's start value to its end
    /// value. In 3D mode the same bars are drawn once per depth step, shifted one pixel per pass.
    /// The first and last passes are filled and outlined, the middle passes are only outlined, and
    /// the last pass also links the corners of the first and last bars. Balloons are drawn after
    /// the last pass. Pens and brushes live in inherited fields that are replaced for every item
    /// and released by Dispose.
    /// </summary>
    internal sealed class GanttGraph : BaseGraph,ICoordinate  
    {
        /// <summary>
        /// Set at the start of every DrawGraph call; TempFactor returns null before the first one.
        /// </summary>
        AxisFactors tempFactor;
        public override CoordinateType GetCoordinateType()
        {
            return CoordinateType.Coordinate;
        }
        public override CoordinativeDirection GetCoordinateDirection()
        {
            return CoordinativeDirection.Horizontal;
        }

        public override Graphics DrawGraph(int ColumnIndex, int SameColumnIndex)
        {
            tempFactor = _seriesList.AxisFactor;
            int i = 0;
            float stepDepth = 0;
            float rectX= 0;
            float rectY =0;
            // Bars are stored by row number i, which also picks the vertical position of each row.
            RectangleF[] rectangles = new RectangleF[tempseries.items.Count];
            // Passed to GetVarWidth as the divisor; at 1 it leaves the width undivided.
            int upCount = 1;
            float VarWidth = 0;
            i = 0;
            // The number of passes: ThreeDstepDepth in 3D, otherwise 1, so 2D draws a single pass.
            if (_seriesList.IsShow3D)
            {
                stepDepth = tempFactor.ThreeDstepDepth;
            }
            else
                stepDepth = 1;
            // Corner points for the first and last passes, indexed by row. They assume
            // XAxis.itemCount is at least the number of items, or SetValue throws.
            PointF[] fronts = new PointF[tempFactor.XAxis.itemCount];
            PointF[] buns = new PointF[tempFactor.XAxis.itemCount];
            PointF[] topUps = new PointF[tempFactor.XAxis.itemCount];
            PointF[] topbras = new PointF[tempFactor.XAxis.itemCount];
            PointF[] rights = new PointF[tempFactor.XAxis.itemCount];
            PointF[] rightbras = new PointF[tempFactor.XAxis.itemCount];
            PointF[] bottomups = new PointF[tempFactor.XAxis.itemCount];
            PointF[] bottombras = new PointF[tempFactor.XAxis.itemCount];
            PointF front = new PointF();
            PointF bun = new PointF();
            PointF topUp = new PointF();
            PointF topbra = new PointF();
            PointF right = new PointF();
            PointF rightbra = new PointF();
            PointF bottomup = new PointF();
            PointF bottombra = new PointF();
            // Pass 0 is drawn at offset (+stepDepth, −stepDepth), and each later pass moves one
            // pixel left and down, so the last pass lands at (+1, −1) and is painted on top. For
            // example, stepDepth 4 gives x offsets +4, +3, +2 and +1.
            for (int index = 0; index < stepDepth; index++)
            {
                i = 0;
                System.Collections.IEnumerator Myenumerator = tempseries.items.GetEnumerator();
                for(int itemIndex = 0; itemIndex < tempseries.items.Count; itemIndex++)
                {
                    if (Myenumerator.MoveNext())
                    {
                        SeriesItem item = (SeriesItem)Myenumerator.Current;
                        // The item's own color wins; an empty item color falls back to the series
                        // color.
                        if (item.ItemColor == Color.Empty)
                            Colors = new GraphColor(tempseries.SeriesColor, tempseries.Transparency, ColumnIndex);
                        else
                            Colors = new GraphColor(item.ItemColor, tempseries.Transparency, ColumnIndex);
                        // Writes the shadow color into the item's label, so it stays set for later
                        // draws and balloons.
                        if (item.Label.ForeColor == Color.Empty)
                        {
                            item.Label.ForeColor = Colors.GraphColorItems.ShadowColor;
                        }
                        // The computed bar thickness is also stored on the item.
                        VarWidth = GetVarWidth(upCount, item);
                        item.Column.Width = VarWidth;
                        // These pens and brushes are fields, replaced for every item and pass; the
                        // set before is released first and the last one by Dispose.
                        ChartUtility.Release(tempOutLinePen, tempShadowPen, tempSol, tempShadowSol);
                        tempOutLinePen = new Pen(Colors.GraphColorItems.OutLineColor);
                        tempShadowPen = new Pen(Colors.GraphColorItems.ShadowColor);
                        tempShadowPen.DashCap = tempseries.Line.DashCap;
                        tempShadowPen.DashStyle = tempseries.Line.DashStyle;
                        tempShadowPen.EndCap = tempseries.Line.EndCap;
                        tempShadowPen.StartCap = tempseries.Line.StartCap;
                        tempSol = new SolidBrush(Colors.GraphColorItems.MainColor);
                        tempShadowSol = new SolidBrush(Colors.GraphColorItems.ShadowColor);
                        // Values pass through a string check before float.Parse. Pixels per unit
                        // are UnitPixel / Interval: with UnitPixel 40 and Interval 10 that is 4,
                        // so a YValue of 25 becomes 100 pixels, signed by FlagDirectionRight.
                        string yValString = ChartUtility.CheckDataValidation(item.YValue.ToString());
                        string YstartValString = ChartUtility.CheckDataValidation(item.YStartValue.ToString());
                        float yVal = tempFactor.FlagDirectionRight * (float.Parse(yValString) * (float)(tempFactor.YAxis.UnitPixel / tempFactor.YAxis.Interval));
                        float Ystart = tempFactor.FlagDirectionRight * (float.Parse(YstartValString) * (float)(tempFactor.YAxis.UnitPixel / tempFactor.YAxis.Interval));
                        // On a DateTime axis both ends are recomputed as whole days after
                        // MinUnitDateTimeValue, since TimeSpan.Days drops the hours. For example,
                        // a start 3 days and an end 10 days after the minimum, at 4 pixels per
                        // day, give 12 and 40, a bar 28 pixels long.
                        if (_seriesList.AxisFactor.YAxis.DataType == AxisDataType.DateTime)
                        {
                            yValString = ChartUtility.CheckDateTimeDataValidation(item.YDateTimeValue.ToString());
                            YstartValString = ChartUtility.CheckDateTimeDataValidation(item.YStartDateTimeValue.ToString());
                            TimeSpan tEnd = DateTime.Parse(yValString) - tempFactor.YAxis.MinUnitDateTimeValue;
                            TimeSpan tStart = DateTime.Parse(YstartValString) - tempFactor.YAxis.MinUnitDateTimeValue;
                            yVal = tempFactor.FlagDirectionRight * (tEnd.Days * (float)(tempFactor.YAxis.UnitPixel / tempFactor.YAxis.Interval));
                            Ystart = tempFactor.FlagDirectionRight * (tStart.Days * (float)(tempFactor.YAxis.UnitPixel / tempFactor.YAxis.Interval));
                        }
                        // yStart is the absolute pixel position of the start; Ystart is only its
                        // offset from the origin. The two names differ only in case.
                        float yStart = tempFactor.Zero.X + Ystart;
                        SizeF size = new SizeF();
                        size = new SizeF(Math.Abs(yVal - Ystart), VarWidth);
                        RectangleF rectangle = new Rectangle();
                        if (_seriesList.IsShow3D)
                        {
                            // For a negative end the bar starts at Zero.X + yVal, the end point,
                            // so its width (the absolute difference) still extends toward the
                            // start.
                            if (yVal < 0)
                                rectX = yStart + (yVal - Ystart) - index + stepDepth;
                            else
                                rectX = yStart - index + stepDepth;
                            // Row i is centered at i·UnitPixel + UnitPixel/2 from XMinus.Y, and
                            // half the bar thickness is subtracted to center the bar. For example,
                            // UnitPixel 40, row 2 and thickness 24 give XMinus.Y − 100 − 12,
                            // before the per-pass shift.
                            rectY = tempFactor.XMinus.Y - (tempFactor.XAxis.UnitPixel * i + tempFactor.XAxis.UnitPixel / 2) * tempFactor.FlagDirectionTop + index - VarWidth / 2 - stepDepth;
                            rectangle = new RectangleF(new PointF(rectX, rectY), size);
                        }
                        else
                        {
                            if (yVal < 0)
                                rectX = yStart + (yVal - Ystart);
                            else
                                rectX = yStart;
                            rectY = tempFactor.XMinus.Y - (tempFactor.XAxis.UnitPixel * i + tempFactor.XAxis.UnitPixel / 2) * tempFactor.FlagDirectionTop - VarWidth / 2;
                            rectangle = new RectangleF(new PointF(rectX, rectY), size);
                        }
                        // When the X axis direction is Bottom, the point moves so that a label
                        // reading the day count plus the suffix ends at the bar's right edge. For
                        // example, a bar 120 wide with text 30 wide puts it at rectX + 90.
                        item.FigurePoint = new PointF(rectX, rectY);
                        if (this._seriesList.AxisFactor.XAxis.Direction == AxisDirection.Bottom)
                        {
                            TimeSpan t = item.YDateTimeValue - item.YStartDateTimeValue;
                            string s = t.Days + " " + this._seriesList.Gantt.Suffix;
                            float w = g.MeasureString(s, item.Label.Font).Width;
                            item.FigurePoint = new PointF(rectX + size.Width - w, rectY);
                        }
                        rectangles.SetValue(rectangle, i);
                        // Corners are recorded only for nonzero end values, and only on the first
                        // and last passes. With a single pass only the first branch runs.
                        if (yVal != 0)
                        {
                            if (index == 0)
                            {
                                front = new PointF(rectangle.X, rectangle.Y);
                                right = new PointF(rectangle.X + rectangle.Width, rectangle.Y);
                                rightbra = new PointF(rectangle.X + rectangle.Width, rectangle.Y + rectangle.Height);
                                bottomup = new PointF(rectangle.X, rectangle.Y + rectangle.Height);
                                fronts.SetValue(front, i);
                                rights.SetValue(right, i);
                                rightbras.SetValue(rightbra, i);
                                bottomups.SetValue(bottomup, i);
                            }
                            else if (index == stepDepth - 1)
                            {
                                bun = new PointF(rectangle.X, rectangle.Y);
                                topUp = new PointF(rectangle.X + rectangle.Width, rectangle.Y);
                                topbra = new PointF(rectangle.X + rectangle.Width, rectangle.Y + rectangle.Height);
                                bottombra = new PointF(rectangle.X, rectangle.Y + rectangle.Height);
                                buns.SetValue(bun, i);
                                topUps.SetValue(topUp, i);
                                topbras.SetValue(topbra, i);
                                bottombras.SetValue(bottombra, i);
                            }
                        }
                        // An empty image path means the bar is painted with fills. Otherwise the
                        // image file is loaded and drawn unscaled, clipped to the bar, on every
                        // pass.
                        if (string.IsNullOrEmpty(tempseries.Column.ImagesBarPath))
                        {
                            if (index == 0)
                            {
                                if (item.Column.DesignType == AreaDesignType.Default)
                                    g.FillRectangle(tempSol, rectangles[i]);
                                else if (item.Column.DesignType == AreaDesignType.Gradation)
                                {
                                    // A zero-width bar (start equal to end) makes the
                                    // LinearGradientBrush constructor throw. The catch leaves that
                                    // bar unfilled but still outlined.
                                    try
                                    {
                                        LinearGradientBrush newLGB = new LinearGradientBrush(rectangles[i], Colors.GraphColorItems.MainColor, Colors.GraphColorItems.ShadowColor, 90);
                                        g.FillRectangle(newLGB, rectangles[i]);
                                        newLGB.Dispose();
                                    }
                                    catch { }
                                }
                                else if (item.Column.DesignType == AreaDesignType.Dark)
                                    g.FillRectangle(tempShadowSol, rectangles[i]);
                                else if (item.Column.DesignType == AreaDesignType.Shadow)
                                {
                                    // The offset 90-alpha shadow appears only in 2D, where no
                                    // depth passes give the bar a raised look.
                                    if (!_seriesList.IsShow3D)
                                    {
                                        RectangleF shadowRec = new RectangleF(rectangles[i].X + 3, rectangles[i].Y + 3, rectangles[i].Width, rectangles[i].Height);
                                        SolidBrush shadowShadow = new SolidBrush(Color.FromArgb(90, Color.Black));
                                        try { g.FillRectangle(shadowShadow, shadowRec); }
                                        finally { if (shadowShadow != null) { shadowShadow.Dispose(); } }
                                    }
                                    g.FillRectangle(tempSol, rectangles[i]);
                                }
                                g.DrawRectangle(tempOutLinePen, rectangles[i].X, rectangles[i].Y, rectangles[i].Width, rectangles[i].Height);
                            }
                            else if (index == stepDepth - 1)
                            {
                                // On the last pass in 3D, lines join the first-pass and last-pass
                                // top-left, top-right and bottom-right corners to draw the depth
                                // edges. These lines are drawn before the final fill covers part
                                // of them.
                                if (_seriesList.IsShow3D)
                                {
                                    g.DrawLine(tempOutLinePen, fronts[i], buns[i]);
                                    g.DrawLine(tempOutLinePen, rights[i], topUps[i]);
                                    g.DrawLine(tempOutLinePen, rightbras[i], topbras[i]);
                                }
                                if (item.Column.DesignType == AreaDesignType.Default)
                                    g.FillRectangle(tempSol, rectangles[i]);
                                else if (item.Column.DesignType == AreaDesignType.Gradation)
                                {
                                    try
                                    {
                                        LinearGradientBrush newLGB = new LinearGradientBrush(rectangles[i], Colors.GraphColorItems.MainColor, Colors.GraphColorItems.ShadowColor, 90);
                                        g.FillRectangle(newLGB, rectangles[i]);
                                        newLGB.Dispose();
                                    }
                                    catch { }
                                }
                                else if (item.Column.DesignType == AreaDesignType.Dark)
                                    g.FillRectangle(tempShadowSol, rectangles[i]);
                                else if (item.Column.DesignType == AreaDesignType.Shadow)
                                {
                                    if (!_seriesList.IsShow3D)
                                    {
                                        RectangleF shadowRec = new RectangleF(rectangles[i].X + 3, rectangles[i].Y + 3, rectangles[i].Width, rectangles[i].Height);
                                        SolidBrush shadowShadow = new SolidBrush(Color.FromArgb(90, Color.Black));
                                        try { g.FillRectangle(shadowShadow, shadowRec); }
                                        finally { if (shadowShadow != null) { shadowShadow.Dispose(); } }
                                    }
                                    g.FillRectangle(tempSol, rectangles[i]);
                                }
                                g.DrawRectangle(tempOutLinePen, rectangles[i].X, rectangles[i].Y, rectangles[i].Width, rectangles[i].Height);
                            }
                            else
                            {
                                // Middle passes draw only an outline, using the pen that carries
                                // the series line's dash and cap styles.
                                g.DrawRectangle(tempShadowPen, rectangles[i].X, rectangles[i].Y, rectangles[i].Width, rectangles[i].Height);
                            }
                        }
                        else
                        {
                            Bitmap image = new Bitmap(tempseries.Column.ImagesBarPath);
                            // The bar bounds are truncated to integers for the image target.
                            Rectangle r = new Rectangle((int)rectangles[i].X,(int) rectangles[i].Y,(int) rectangles[i].Width,(int) rectangles[i].Height);
                            g.DrawImageUnscaledAndClipped(image, r);
                            image.Dispose();
                        }
                        i++;
                    }
                }
                // Balloons are drawn once, after the last pass, so they sit above every bar.
                if (index == stepDepth - 1)
                {
                    System.Collections.IEnumerator BallonEnumerator = tempseries.items.GetEnumerator();
                    for (int itemIndex = 0; itemIndex < tempseries.items.Count; itemIndex++)
                    {
                        if (BallonEnumerator.MoveNext())
                        {
                            SeriesItem item = (SeriesItem)BallonEnumerator.Current;
                            if (item.Balloon != null)
                            {
                                // The balloon is centered on the bar. It takes the top or bottom
                                // edge depending on the sign of YValue and the X axis direction,
                                // and any other direction falls back to the top edge.
                                item.Balloon.X = rectangles[itemIndex].Left + (rectangles[itemIndex].Width / 2);
                                if (item.YValue >= 0 && tempFactor.XAxis.Direction == AxisDirection.Bottom)
                                    item.Balloon.Y = rectangles[itemIndex].Top;
                                else if (item.YValue >= 0 && tempFactor.XAxis.Direction == AxisDirection.Top)
                                    item.Balloon.Y = rectangles[itemIndex].Bottom;
                                else if (item.YValue < 0 && tempFactor.XAxis.Direction == AxisDirection.Bottom)
                                    item.Balloon.Y = rectangles[itemIndex].Bottom;
                                else if (item.YValue < 0 && tempFactor.XAxis.Direction == AxisDirection.Top)
                                    item.Balloon.Y = rectangles[itemIndex].Top;
                                else
                                    item.Balloon.Y = rectangles[itemIndex].Top;

                                BalloonDrawer myBallon = new BalloonDrawer(item.Balloon);
                                // DrawBalloon returns the same Graphics, so g keeps pointing at
                                // the chart surface.
                                g = myBallon.DrawBalloon(g);
                            }
                        }
                    }
                }
            }
            return g;
        }
        /// <summary>
        /// Bar thickness starts at 3/5 of the row pitch divided by valCount. The divisor is forced
        /// to 1 in 3D, for Gantt charts or when stacking. With UnitPixel 40: Default gives 24,
        /// capped at Figures.ColumnValueRecWidth; Tight gives 38, or about 31.1 in stacked 3D;
        /// Dynamic keeps 24.
        /// </summary>
        private float GetVarWidth(int valCount, SeriesItem item)
        {
            float VarWidth = 0;
            float temp = tempFactor.XAxis.UnitPixel;
            int valC = valCount;
            if (_seriesList.IsShow3D || tempseries.ChartType == ChartType.Gantt || _seriesList.StackType != StackType.None)
            {
                valC = 1;
            }
            VarWidth = temp * 3 / 5 / valC;
            if (item.Column.WidthType == ColumnWidthType.Default)
            {
                if (VarWidth > Figures.ColumnValueRecWidth)
                {
                    VarWidth = Figures.ColumnValueRecWidth;
                }
            }
            else if (item.Column.WidthType == ColumnWidthType.Dynamic)
            {

            }
            else if (item.Column.WidthType == ColumnWidthType.Tight)
            {
                VarWidth = temp / valC - 2;
                if (_seriesList.IsShow3D && _seriesList.StackType != StackType.None)
                    VarWidth = temp * 7 / 9 / valC;
            }
            return VarWidth;
        }

        /// <summary>
        /// Releases the last set of pens and brushes created by DrawGraph; earlier sets were
        /// released as each item replaced them.
        /// </summary>
        public override void Dispose()
        {
            if (tempOutLinePen != null)
                tempOutLinePen.Dispose();
            if (tempShadowPen != null)
                tempShadowPen.Dispose();
            if (tempSol != null)
                tempSol.Dispose();
            if (tempShadowSol != null)
                tempShadowSol.Dispose();
        }


        /// <summary>
        /// Axis factors captured by the most recent DrawGraph call.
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
