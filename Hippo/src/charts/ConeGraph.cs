/*
 * Draws each item of one series as a cone. In 3D each cone is an elliptical base with a
 * gradient-filled triangle rising from it; in 2D it is a flat triangle filled according to the
 * series design type. DrawGraph first counts the series that share column slots so GetVarWidth can
 * size each cone. For every item it then builds colors, pens and brushes, scales YValue to a pixel
 * height through the axis factors, adjusts that height for scale breaks, draws the shape and
 * records the item's FigurePoint. A second pass reads the rectangles stored by the first pass to
 * place and draw each item's balloon.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Drawing.Drawing2D;
using ig = System.Collections.Generic;

namespace Hippo.charts
{
    /// <summary>
    /// Cone Graph Class
    /// </summary>
    internal sealed class ConeGraph : BaseGraph, ICoordinate
    {
        /// <summary>
        /// Axis geometry copied from the series list at the start of each DrawGraph; GetVarWidth
        /// and the TempFactor property both read it.
        /// </summary>
        private AxisFactors tempFactor;
        /// <summary>
        /// 2D gradient brush kept across items; each 2D item releases the previous one before it
        /// may build its own, and Dispose frees the last.
        /// </summary>
        private LinearGradientBrush grdi;

        public override CoordinateType GetCoordinateType()
        {
            return CoordinateType.Coordinate;
        }

        /// <summary>
        /// Values grow along the vertical axis, matching how the heights below are measured from
        /// Zero.Y.
        /// </summary>
        public override CoordinativeDirection GetCoordinateDirection()
        {
            return CoordinativeDirection.Vertical;
        }

        ///<summary>
        ///ColumnIndex : 컬럼의 개수
        ///SameColumnIndex: 컬럼의 인덱스
        ///</summary>
        public override System.Drawing.Graphics DrawGraph(int ColumnIndex, int SameColumnIndex)
        {

            // This must run before GetVarWidth, which reads the same field.
            tempFactor = this._seriesList.AxisFactor;

            // One rectangle per item, indexed by item position and read by the balloon pass; in 3D
            // it starts at the apex and has the base size, in 2D it is the cone's bounding box.
            RectangleF[] recs = new RectangleF[this.tempseries.items.Count];

            float ThreeDstepDepth = 0f; // 3D x축 단위
            // 1-based slot of the current item along the X axis; it advances once per drawn item.
            int count = 1;

            float x = 0f;
            float y = 0f;

            RectangleF shapedrec = new RectangleF();

            // Counts every series in the list whose type draws in a column slot, including the
            // current series when its type is one of them; the count splits the slot width and
            // centres the group in 2D.
            int same = 0;
            ig.IEnumerator<Series> it = this._seriesList.SeriesCollection.GetEnumerator();
            for (int l = 0; l < this._seriesList.SeriesCollection.Count; l++)
            {
                if (it.MoveNext())
                {
                    Series tempser = it.Current;
                    if (tempser.ChartType == ChartType.Circular ||
                        tempser.ChartType == ChartType.Column ||
                        tempser.ChartType == ChartType.Cone ||
                        tempser.ChartType == ChartType.ImageBar)
                    {
                        same++;
                    }
                }
            }
            // E.g. UnitPixel 100 and same 2, in 2D with no stacking, give 100*3/5/2 = 30 before
            // the width type adjusts it.
            float VarRecWidth = GetVarWidth(same); //막대 바 폭


            #region 3D 가 적용시
            if (_seriesList.IsShow3D)
            {
                // In 3D the step depth both offsets each series diagonally and sets the height of
                // the elliptical base.
                ThreeDstepDepth = tempFactor.ThreeDstepDepth;
            }
            else
            {
                ThreeDstepDepth = 1;
            }
            #endregion

            ig.IEnumerator<SeriesItem> it1 = tempseries.items.GetEnumerator();

            for (int i = 0; i < this.tempseries.items.Count; i++)
            {
                if (it1.MoveNext())
                {

                    SeriesItem item = it1.Current;

                    // The computed width is written back to each item's Column, so the item
                    // carries the width that was drawn.
                    item.Column.Width = VarRecWidth;

                    #region 색상
                    // An item color overrides the series color; in either case GraphColorItems
                    // then supplies the outline, shadow and main colors used below.
                    if (item.ItemColor == Color.Empty)
                    {
                        this.Colors = new GraphColor(this.tempseries.SeriesColor, this.tempseries.Transparency, ColumnIndex);
                    }
                    else
                    {
                        this.Colors = new GraphColor(item.ItemColor, this.tempseries.Transparency, ColumnIndex);
                    }
                    // A label with no color of its own takes the outline color.
                    if (item.Label.ForeColor == Color.Empty)
                    {
                        item.Label.ForeColor = this.Colors.GraphColorItems.OutLineColor;
                    }
                    // New pens and brushes are made per item, once the previous set is released;
                    // Dispose frees the last set.
                    ChartUtility.Release(tempOutLinePen, tempShadowPen, tempSol, tempShadowSol);
                    tempOutLinePen = new Pen(this.Colors.GraphColorItems.OutLineColor);
                    tempShadowPen = new Pen(this.Colors.GraphColorItems.ShadowColor);
                    // Only the shadow pen copies the series line's dash and cap settings; the
                    // outline pen keeps the Pen defaults.
                    tempShadowPen.DashCap = this.tempseries.Line.DashCap;
                    tempShadowPen.DashStyle = this.tempseries.Line.DashStyle;
                    tempShadowPen.EndCap = this.tempseries.Line.EndCap;
                    tempShadowPen.StartCap = this.tempseries.Line.StartCap;
                    tempSol = new SolidBrush(this.Colors.GraphColorItems.MainColor);
                    tempShadowSol = new SolidBrush(this.Colors.GraphColorItems.ShadowColor);
                    #endregion

                    // The value is passed through CheckDataValidation as text and parsed back;
                    // height is FlagDirectionTop * value * UnitPixel / Interval, e.g. value 50,
                    // UnitPixel 40, Interval 10 and flag 1 give 200 pixels.
                    string val = ChartUtility.CheckDataValidation(item.YValue.ToString());

                    //높이
                    float height = tempFactor.FlagDirectionTop *
                        (float.Parse(val) * (float)(tempFactor.YAxis.UnitPixel / tempFactor.YAxis.Interval));

                    #region 축 구간이 다를때
                    float val2;
                    int t;
                    float tmpEndPoint;
                    // With scale breaks, val2 collapses the gaps between ranges into an axis
                    // offset: for ranges 0–100 and 500–600 it is 0 after the first range and 0 +
                    // (500 - 100) = 400 after the second.
                    if ((_seriesList.AxisFactor.IsScaleBreak))
                    { //축이 구간이 있을때
                        val2 = 0.0f;
                        t = 0;
                        tmpEndPoint = 0.0f;
                        foreach (AxisScaleRange asr in _seriesList.AxisFactor.YAxis.AxisScaleRanges)
                        {
                            // The first range sets the start offset and remembers its end; later
                            // ranges add their start minus the previous range's end.
                            if (t == 0)
                            {
                                val2 = val2 + asr.RangeStart;
                                tmpEndPoint = asr.RangeEnd;
                            }
                            else
                            {
                                val2 = val2 + (asr.RangeStart - tmpEndPoint);
                                tmpEndPoint = asr.RangeEnd;
                            }


                            // Each range that contains the value, or that the value lies above,
                            // overwrites height, so the last such range decides; e.g. YValue 700
                            // against the 500–600 range gives 400 + 700 - 600 = 500.
                            if (item.YValue >= asr.RangeStart && item.YValue <= asr.RangeEnd)
                            {

                                val = ChartUtility.CheckDataValidation(val2.ToString());

                                height = tempFactor.FlagDirectionTop *
                                    (float.Parse(val) * (float)(tempFactor.YAxis.UnitPixel / tempFactor.YAxis.Interval));
                            }
                            else if (item.YValue > asr.RangeEnd)
                            {

                                val = ChartUtility.CheckDataValidation(Convert.ToString(val2 + item.YValue - asr.RangeEnd));
                                height = tempFactor.FlagDirectionTop *
                                    (float.Parse(val) * (float)(tempFactor.YAxis.UnitPixel / tempFactor.YAxis.Interval));
                            }


                            t++;
                        }

                    }
                    #endregion

                    //■이동
                    int flag = 1;
                    // flag keeps the drawn size positive, while height keeps its sign for
                    // placement.
                    if (height < 0)
                    { flag = -1; }

                    SizeF size = new SizeF(VarRecWidth, height * flag);

                    #region 3D 가 적용시
                    if (_seriesList.IsShow3D)
                    {
                        // x centres the cone in slot count, e.g. UnitPixel 40 and count 3 give
                        // 40*2 + 20 = 100 from Zero.X when FlagDirectionRight is 1, less half the
                        // width; with 3 series, depth 10 and ColumnIndex 0, x moves 20 right and y
                        // sits 30 above Zero.Y.
                        x = tempFactor.Zero.X + (tempFactor.XAxis.UnitPixel * (count - 1) + (tempFactor.XAxis.UnitPixel) / 2) * tempFactor.FlagDirectionRight
                            - size.Width / 2 - (ColumnIndex - _seriesList.SeriesCollection.Count + 1) * ThreeDstepDepth;
                        y = tempFactor.Zero.Y + ThreeDstepDepth * (ColumnIndex - _seriesList.SeriesCollection.Count);

                        // In 3D the figure point is the base's left edge at apex height, whatever
                        // the axis direction.
                        item.FigurePoint = new PointF(x, y - height);

                        // The base ellipse is as wide as the cone and as tall as one depth step.
                        shapedrec = new RectangleF(new PointF(x, y), new SizeF(size.Width, ThreeDstepDepth));
                        // A zero height draws neither the base outline nor the body.
                        if (height != 0)
                        {
                            g.DrawEllipse(tempOutLinePen, shapedrec);
                        }
                        // The triangle's base runs through the middle of the ellipse, nudged one
                        // pixel toward the apex, which sits height pixels above it, or below it
                        // for negative heights.
                        float ty = (shapedrec.Y + shapedrec.Height / 2) - flag;
                        PointF tp1 = new PointF(shapedrec.X, ty);
                        PointF tp2 = new PointF(shapedrec.X + shapedrec.Width, ty);
                        PointF tp3 = new PointF(shapedrec.X + shapedrec.Width / 2, ty - height);

                        recs.SetValue(new RectangleF(tp3, shapedrec.Size), count - 1);
                        // Each Blend factor is the share of the end color at its position, so both
                        // edges show the end color and the centre is an even mix with the start
                        // color.
                        float[] relativeIntensities = { 1.0f, .7f, 0.5f, .9f, 1.0f };
                        float[] relativePositions = { 0.0f, 0.3f, 0.5f, .7f, 1.0f };

                        Blend blend = new Blend();
                        blend.Factors = relativeIntensities;
                        blend.Positions = relativePositions;

                        // The default gradient runs from white to the main color across the cone;
                        // the Dark design replaces it with main to shadow color.
                        LinearGradientBrush grd = new LinearGradientBrush(new PointF(tp1.X, (tp1.Y + tp3.Y) / 2f), new PointF(tp1.X + shapedrec.Width, (tp1.Y + tp3.Y) / 2f), Color.White, tempSol.Color);
                        if (this.tempseries.Column.DesignType == AreaDesignType.Dark)
                        {
                            // The first brush is disposed before it is replaced, so the single
                            // Dispose after drawing frees the brush in use.
                            grd.Dispose();
                            grd = new LinearGradientBrush(new PointF(tp1.X, (tp1.Y + tp3.Y) / 2f), new PointF(tp1.X + shapedrec.Width, (tp1.Y + tp3.Y) / 2f), tempSol.Color, tempShadowSol.Color);
                        }
                        grd.Blend = blend;
                        if (height != 0)
                        {
                            g.FillEllipse(grd, shapedrec);
                            g.FillPolygon(grd, new PointF[] { tp1, tp2, tp3 });
                            g.DrawLine(tempOutLinePen, new PointF(tp1.X, tp1.Y), tp3);
                            g.DrawLine(tempOutLinePen, new PointF(tp2.X, tp2.Y), tp3);
                        }
                        grd.Dispose();
                    }
                    else
                    {

                        // x centres the group of same columns in the slot, then steps
                        // SameColumnIndex widths along it; e.g. UnitPixel 100, count 1, same 2,
                        // width 30 and SameColumnIndex 1 give XMinus.X + 50 - 30 + 30.
                        x = tempFactor.XMinus.X + (tempFactor.XAxis.UnitPixel * (count - 1) + (tempFactor.XAxis.UnitPixel) / 2) * tempFactor.FlagDirectionRight
                            - VarRecWidth * same / 2 + SameColumnIndex * VarRecWidth;

                        // Negative heights hang below the zero line, so their box starts at
                        // Zero.Y; positive boxes start height pixels above it.
                        if (height < 0)
                        {
                            y = tempFactor.Zero.Y;
                        }
                        else
                        {
                            y = tempFactor.Zero.Y - height;
                        }

                        shapedrec = new RectangleF(new PointF(x, y), size);

                        recs.SetValue(shapedrec, count - 1);

                        // The triangle's base lies on the zero line and its apex is height pixels
                        // above it, so negative values point downward.
                        PointF Tri1 = new PointF(x, tempFactor.Zero.Y), Tri2 = new PointF(x + shapedrec.Width, tempFactor.Zero.Y), Tri3 = new PointF(x + shapedrec.Width / 2, tempFactor.Zero.Y - height);

                        // A design type other than these four builds no brush and fills nothing,
                        // leaving only the outline drawn below.
                        ChartUtility.Release(grdi);
                        if (this.tempseries.Column.DesignType == AreaDesignType.Default)
                        {
                            // Default and Shadow fade from the main color to the same color at
                            // alpha 80.
                            grdi = new LinearGradientBrush(new PointF(shapedrec.Left, shapedrec.Top + shapedrec.Height / 2), new PointF(shapedrec.Left + shapedrec.Width, shapedrec.Top + shapedrec.Height / 2), tempSol.Color, Color.FromArgb(80, tempSol.Color));

                            g.FillPolygon(grdi, new PointF[] { Tri1, Tri2, Tri3 });
                        }
                        else if (this.tempseries.Column.DesignType == AreaDesignType.Gradation)
                        {
                            grdi = new LinearGradientBrush(new PointF(shapedrec.Left, shapedrec.Top + shapedrec.Height / 2), new PointF(shapedrec.Left + shapedrec.Width, shapedrec.Top + shapedrec.Height / 2), tempSol.Color, tempOutLinePen.Color);

                            g.FillPolygon(grdi, new PointF[] { Tri1, Tri2, Tri3 });
                        }
                        else if (this.tempseries.Column.DesignType == AreaDesignType.Dark)
                        {
                            grdi = new LinearGradientBrush(new PointF(shapedrec.Left, shapedrec.Top + shapedrec.Height / 2), new PointF(shapedrec.Left + shapedrec.Width, shapedrec.Top + shapedrec.Height / 2), tempSol.Color, tempShadowSol.Color);

                            g.FillPolygon(grdi, new PointF[] { Tri1, Tri2, Tri3 });
                        }
                        else if (this.tempseries.Column.DesignType == AreaDesignType.Shadow)
                        {
                            grdi = new LinearGradientBrush(new PointF(shapedrec.Left, shapedrec.Top + shapedrec.Height / 2), new PointF(shapedrec.Left + shapedrec.Width, shapedrec.Top + shapedrec.Height / 2), tempSol.Color, Color.FromArgb(80, tempSol.Color));

                            if (!_seriesList.IsShow3D)
                            {
                                // The shadow is a black copy of the triangle at alpha 50, offset 5
                                // pixels right and down, and is filled before the cone so the cone
                                // covers it.
                                PointF T1 = new PointF(Tri1.X + 5, Tri1.Y + 5), T2 = new PointF(Tri2.X + 5, Tri2.Y + 5), T3 = new PointF(Tri3.X + 5, Tri3.Y + 5);
                                using (SolidBrush shadowBrush = new SolidBrush(Color.FromArgb(50, Color.Black)))
                                {
                                    g.FillPolygon(shadowBrush, new PointF[] { T1, T2, T3 });
                                }
                            }
                            g.FillPolygon(grdi, new PointF[] { Tri1, Tri2, Tri3 });

                        }

                        // The outline is drawn for every 2D item, including zero heights, where
                        // the triangle collapses to a line.
                        g.DrawPolygon(tempOutLinePen, new PointF[] { Tri1, Tri2, Tri3 });

                        // With a bottom axis, a positive value marks the box top (x, y) and a
                        // negative one its bottom (x, y - height); a top axis swaps the two; any
                        // other direction leaves FigurePoint unchanged.
                        if (tempFactor.XAxis.Direction == AxisDirection.Bottom)
                        {
                            if (item.YValue < 0)
                            {
                                item.FigurePoint = new PointF(x, y - height);
                            }
                            else
                            {
                                item.FigurePoint = new PointF(x, y);
                            }
                        }
                        else if (tempFactor.XAxis.Direction == AxisDirection.Top)
                        {
                            if (item.YValue < 0)
                            {
                                item.FigurePoint = new PointF(x, y);
                            }
                            else
                            {
                                item.FigurePoint = new PointF(x, y - height);
                            }
                        }

                    }
                    #endregion

                    // count advances only for items the enumerator returned, which keeps recs in
                    // item order.
                    count++;

                }
            }

            // Runs after every shape is drawn, so balloons are painted over the cones.
            ig.IEnumerator<SeriesItem> it2 = tempseries.items.GetEnumerator();
            for (int i = 0; i < tempseries.items.Count; i++)
            {
                if (it2.MoveNext())
                {
                    SeriesItem items = it2.Current;

                    if (items.Balloon != null)
                    {
                        // In 2D the balloon is centred over the box; in 3D the rectangle already
                        // starts at the apex, so its Left is the cone's centre.
                        items.Balloon.X = ((recs[i].Left) + (!_seriesList.IsShow3D ? recs[i].Width / 2 : 0));
                        // Value sign and axis direction choose the rectangle's top or two pixels
                        // above its bottom, e.g. a positive value on a bottom axis uses Top and a
                        // negative one uses Bottom - 2; any other direction falls back to Top.
                        if (items.YValue >= 0 && tempFactor.XAxis.Direction == AxisDirection.Bottom)
                        {
                            items.Balloon.Y = recs[i].Top;
                        }
                        else if (items.YValue >= 0 && tempFactor.XAxis.Direction == AxisDirection.Top)
                        {
                            items.Balloon.Y = recs[i].Bottom - 2;
                        }
                        else if (items.YValue < 0 && tempFactor.XAxis.Direction == AxisDirection.Bottom)
                        {
                            items.Balloon.Y = recs[i].Bottom - 2;
                        }
                        else if (items.YValue < 0 && tempFactor.XAxis.Direction == AxisDirection.Top)
                        {
                            items.Balloon.Y = recs[i].Top;
                        }
                        else
                        {
                            items.Balloon.Y = recs[i].Top;
                        }

                        BalloonDrawer balendrawer = new BalloonDrawer(items.Balloon);
                        // The Graphics returned by the drawer replaces g for the following items
                        // and for the return value.
                        g = balendrawer.DrawBalloon(g);
                    }

                }
            }


            // Returns the inherited Graphics after both passes have drawn on it.
            return g;
        }

        /// <summary>
        /// Splits 3/5 of the slot width among valCount columns; 3D, Bar, Gantt and stacked charts
        /// treat the slot as holding a single column.
        /// </summary>
        private float GetVarWidth(int valCount)
        {
            float w = 0;
            float unit = tempFactor.XAxis.UnitPixel;
            int valC = valCount;

            if (_seriesList.IsShow3D || tempseries.ChartType == ChartType.Bar || tempseries.ChartType == ChartType.Gantt || _seriesList.StackType != StackType.None)
            {
                valC = 1;
            }


            // E.g. UnitPixel 50 and valCount 2 in 2D with no stacking give 50*3/5/2 = 15.
            w = unit * 3 / 5 / valC;

            // Default caps the width at Figures.ColumnValueRecWidth, Dynamic keeps the 3/5 share,
            // and Tight nearly fills the slot, e.g. 50/2 - 2 = 23, or 7/9 of the slot when the
            // chart is both 3D and stacked.
            if (this.tempseries.Column.WidthType == ColumnWidthType.Default)
            {
                if (w > Figures.ColumnValueRecWidth)
                    w = Figures.ColumnValueRecWidth;
            }
            else if (this.tempseries.Column.WidthType == ColumnWidthType.Dynamic)
            {
            }
            else if (this.tempseries.Column.WidthType == ColumnWidthType.Tight)
            {
                w = unit / valC - 2;

                if (_seriesList.IsShow3D && _seriesList.StackType != StackType.None)
                {
                    w = unit * 7 / 9 / valC;
                }
            }
            return w;
        }
        /// <summary>
        /// Each field is checked for null, because DrawGraph may never have run before disposal.
        /// </summary>
        public override void Dispose()
        {
            if (tempPen != null)
            {
                tempPen.Dispose();
            }
            if (tempOutLinePen != null)
            {
                tempOutLinePen.Dispose();
            }
            if (tempSol != null)
            {
                tempSol.Dispose();
            }
            if (tempShadowSol != null)
            {
                tempShadowSol.Dispose();
            }
            if (grdi != null)
            {
                grdi.Dispose();
            }
        }
        /// <summary>
        /// Exposes the axis factors from the latest DrawGraph; nothing in this class assigns the
        /// field before that call.
        /// </summary>
        public AxisFactors TempFactor
        {
            get { return tempFactor; }
        }
    }
}
