/*
 * Draws one series of a vertical line or area chart onto the shared Graphics object and returns
 * it. DrawGraph reads the axis factors from the series list and converts every item's values into
 * pixels relative to the origin. It then repeats the drawing for each 3D depth step, shifting
 * points a pixel per pass. Each pass may fill the area polygon and 3D caps, then draws the
 * polyline and the point markers; the last pass also places balloons. Pens and brushes are kept in
 * fields so Dispose can release them, and each computed point is written back into its
 * SeriesItem's FigurePoint.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Collections.Generic;
using Hippo.charts;

namespace Hippo.charts
{
    /// <summary>
    /// LineGraphクラスはＹ軸方向の折れ線グラフを描く基の役割を行う。
    /// LineGraphクラスは折れ線グラフとエリアグラフを描くことが出来る。
    /// （折れ線グラフというのは、実際にはポイント、折れ線と角を描く。　エリアグラフというのはポイントと折れ線を全部含む角を描く）
    /// 画面的ではエリアグラフの端が折れ線グラフの円になる
    /// LineGraphクラスではDrawGraphというメソッドが最も重要であり、Graphicsオブジェクトを返す。
    /// </summary>
    internal sealed class LineGraph : BaseGraph, ICoordinate
    {
        /// <summary>
        /// Axis factors of the series list, captured at the start of DrawGraph. Null until the
        /// first call.
        /// </summary>
        private AxisFactors tempFactor;

        /// <summary>
        /// ポイントイメージを入れる変数Image 
        /// </summary>
        private System.Drawing.Bitmap PointImage;

        /// <summary>
        /// ポイント線用のペン
        /// </summary>
        private System.Drawing.Pen PenPoint;

        /// <summary>
        /// ポイント線用のブラシ
        /// </summary>
        private System.Drawing.SolidBrush SolPoint;

        /// <summary>
        /// Read-only view of the factors used by the most recent DrawGraph call.
        /// </summary>
        public AxisFactors TempFactor
        {
            get { return tempFactor; }
        }

        public override CoordinateType GetCoordinateType()
        {
            return CoordinateType.Coordinate;
        }

        /// <summary>
        /// Vertical, because values grow along the Y axis away from Zero.Y while items advance
        /// along X.
        /// </summary>
        public override CoordinativeDirection GetCoordinateDirection()
        {
            return CoordinativeDirection.Vertical;
        }

        /// <summary>
        /// グラフを描くためのメソッド
        /// </summary>
        /// <returns>System.Drawing.Graphics.</returns>
        public override System.Drawing.Graphics DrawGraph(int ColumnIndex, int SameColumnIndex)
        {
            // j counts items actually delivered by the enumerator and indexes YPoints.
            // flgThreeDstepDepth becomes both the pass count and the per-series offset.
            int j = 0;
            float flgThreeDstepDepth = 0;

            float DrawX = 0f;
            float DrawY = 0f;
            float DrawZ = 0f;
            // YPoints is reused and overwritten by every pass. That is why corners needed from the
            // first pass are copied into FirstPoints and LastPoints before later passes replace
            // them.
            PointF[] YPoints = new PointF[(tempseries.items.Count)];
            PointF[] FirstPoints = new PointF[4];
            PointF[] LastPoints = new PointF[4];
            this.tempFactor = this._seriesList.AxisFactor;
            //collectionからColor値を受ける
            this.Colors = new GraphColor(tempseries.SeriesColor, tempseries.Transparency, ColumnIndex);
            this.tempOutLinePen = new Pen(Colors.GraphColorItems.OutLineColor);
            // The outline pen is half the configured line width, e.g. a width of 4 gives 2. It
            // draws outlines, cap edges and marker borders.
            this.tempOutLinePen.Width = tempseries.Line.LineWidth - (tempseries.Line.LineWidth / 2);
            this.tempPen = new Pen(Colors.GraphColorItems.MainColor);

            // Plain line charts take dashes, caps and width from the series line settings. Area
            // charts keep the main pen solid at a fixed width of 2.
            if (this._seriesList.AreaType != AreaType.LineArea)
            {
                this.tempPen.DashCap = tempseries.Line.DashCap;
                this.tempPen.DashStyle = tempseries.Line.DashStyle;
                this.tempPen.EndCap = tempseries.Line.EndCap;
                this.tempPen.StartCap = tempseries.Line.StartCap;
                this.tempPen.Width = tempseries.Line.LineWidth;
            }
            else
            {
                this.tempPen.Width = 2f;
            }

            this.tempShadowPen = new Pen(Colors.GraphColorItems.ShadowColor);
            if (this._seriesList.AreaType != AreaType.LineArea)
            {
                this.tempShadowPen.DashCap = tempseries.Line.DashCap;
                this.tempShadowPen.DashStyle = tempseries.Line.DashStyle;
                this.tempShadowPen.EndCap = tempseries.Line.EndCap;
                this.tempShadowPen.StartCap = tempseries.Line.StartCap;
            }
            // Main and shadow brushes fill the area and the 3D faces; the white brush fills hollow
            // markers.
            this.tempSol = new SolidBrush(Colors.GraphColorItems.MainColor);
            this.tempShadowSol = new SolidBrush(Colors.GraphColorItems.ShadowColor);
            WhiteSol = new SolidBrush(Color.White);
            // In 3D, sFlagDirectionRight is ColumnIndex + 1 minus the series count, so with 3
            // series it is -2, -1 and 0. The term (sFlagDirectionRight - 1) * depth then pushes
            // earlier series further right and up: with depth 5, by 15, 10 and 5 pixels. In 2D the
            // depth is 1 and the flag 0, giving a fixed 1-pixel shift and a single pass.
            float sFlagDirectionRight = 0;
            if (this._seriesList.IsShow3D)
            {
                flgThreeDstepDepth = tempFactor.ThreeDstepDepth;
                sFlagDirectionRight = ColumnIndex + 1 - this._seriesList.SeriesCollection.Count;
            }
            else
            {
                flgThreeDstepDepth = 1;
                sFlagDirectionRight = 0;
            }

            // One pass per depth step. With a fractional depth the loop runs until the counter
            // reaches it, e.g. depth 4.5 gives five passes. Each pass subtracts or adds
            // flg3dcount, moving the points left and down as the counter grows, so the copies
            // build up the 3D side.
            for (int flg3dcount = 0; flg3dcount < flgThreeDstepDepth; flg3dcount++)
            {
                j = 0;
                // The enumerator drives the items. i only bounds the loop, and j advances only
                // when MoveNext succeeds.
                IEnumerator<SeriesItem> Sie = tempseries.items.GetEnumerator();
                for (int i = 0; i < tempseries.items.Count; i++)
                {
                    if (Sie.MoveNext())
                    {
                        SeriesItem s = Sie.Current;
                        // An empty label colour is replaced by the series outline colour. This
                        // writes into the item itself, so the change persists after drawing.
                        if (s.Label.ForeColor == System.Drawing.Color.Empty)
                        {
                            s.Label.ForeColor = Colors.GraphColorItems.OutLineColor;
                        }

                        string d, k;
                        float r, l;
                        // Both values pass through CheckDataValidation as strings before
                        // float.Parse. r and l are pixel offsets: value times UnitPixel over
                        // Interval, times the direction flag. For example, YValue 50, UnitPixel 40
                        // and Interval 10 give r = 200.
                        float dblY = s.YValue;
                        d = ChartUtility.CheckDataValidation(dblY.ToString());
                        k = ChartUtility.CheckDataValidation(s.XValue.ToString());
                        r = tempFactor.FlagDirectionTop * ((float.Parse(d) * (float)(tempFactor.YAxis.UnitPixel / tempFactor.YAxis.Interval)));
                        l = tempFactor.FlagDirectionRight * ((float.Parse(k) * (float)(tempFactor.XAxis.UnitPixel/ tempFactor.XAxis.Interval)));

                        // With scale breaks the Y position is measured from the stacked ranges:
                        // MovingPosition adds the first RangeStart, then each gap between a range
                        // start and the previous range's end.
                        if (_seriesList.AxisFactor.IsScaleBreak)
                        {
                            float MovingPosition = 0;
                            int Order = 0;
                            float ScaleRangeEndValue = 0;

                            // Every range is visited, and a later match overwrites r. With ranges
                            // 0–100 and 500–600 and YValue 150, the first range gives 0 + 150 −
                            // 100 = 50 units. The second adds the 400-unit gap to MovingPosition
                            // but neither contains 150 nor lies below it, so r stays at 50 units.
                            // A value that falls in no range and lies below all of them keeps its
                            // plain mapping.
                            foreach (AxisScaleRange obj in _seriesList.AxisFactor.YAxis.AxisScaleRanges)
                            {
                                if (Order == 0)
                                {
                                    MovingPosition = MovingPosition + obj.RangeStart;
                                    ScaleRangeEndValue = obj.RangeEnd;
                                }
                                else
                                {
                                    MovingPosition = MovingPosition + (obj.RangeStart - ScaleRangeEndValue);
                                    ScaleRangeEndValue = obj.RangeEnd;
                                }

                                if (s.YValue >= obj.RangeStart && s.YValue <= obj.RangeEnd)
                                {
                                    d = ChartUtility.CheckDataValidation(MovingPosition.ToString());
                                    r = tempFactor.FlagDirectionTop * ((float.Parse(d) * (float)(tempFactor.YAxis.UnitPixel / tempFactor.YAxis.Interval)));
                                }
                                else if (s.YValue > obj.RangeEnd)
                                {
                                    d = ChartUtility.CheckDataValidation(Convert.ToString(MovingPosition + s.YValue - obj.RangeEnd));
                                    r = tempFactor.FlagDirectionTop * ((float.Parse(d) * (float)(tempFactor.YAxis.UnitPixel / tempFactor.YAxis.Interval)));

                                }

                                Order = Order + 1;
                            }
                        }

                        // String X axes ignore XValue and centre item j in its slot at UnitPixel
                        // times j plus half a slot; UnitPixel 40 and j = 2 give 100 pixels from
                        // Zero.X. Numeric X axes use the scaled offset l, which already carries
                        // FlagDirectionRight.
                        if (tempFactor.XAxis.DataType == AxisDataType.String)
                        {
                            DrawX = tempFactor.Zero.X + (((tempFactor.XAxis.UnitPixel * j) + (tempFactor.XAxis.UnitPixel / 2))) * tempFactor.FlagDirectionRight - ((sFlagDirectionRight - 1) * flgThreeDstepDepth);
                        }
                        else
                        {
                            DrawX = tempFactor.Zero.X + ((l) - flg3dcount - ((sFlagDirectionRight - 1) * flgThreeDstepDepth));
                        }

                        // Screen Y grows downward, so the value offset is subtracted from Zero.Y
                        // while the pass counter and the series depth term are added back.
                        DrawY = tempFactor.Zero.Y - ((r) - flg3dcount - ((sFlagDirectionRight - 1) * flgThreeDstepDepth));


                        // YPoints gets an extra shift of one pixel per pass to the left, while
                        // FigurePoint keeps DrawX. FigurePoint is overwritten on every pass, so
                        // after the loop it holds the last pass's position.
                        YPoints.SetValue(new PointF(DrawX - flg3dcount, DrawY), j);
                        s.FigurePoint = new PointF(DrawX, DrawY);
                        j++;
                    }//IEnumeratorNextの終わり
                }//iの終わり

                // CPoints closes the area by walking the baseline points left to right and then
                // the data points in reverse, giving 2n vertices for n items.
                if (this._seriesList.AreaType == AreaType.LineArea)
                {
                    PointF[] CPoints = new PointF[YPoints.Length * 2];
                    PointF[] SidePoints = new PointF[4];

                    // Only the first and last passes build the area, and only when there is at
                    // least one point. Middle passes draw just lines and markers.
                    if ((flg3dcount == 0 || flg3dcount == flgThreeDstepDepth - 1) && YPoints.Length > 0)
                    {
                        for (int i = 0; i < YPoints.Length; i++)
                        {
                            PointF tempPoint = new PointF();
                            // The baseline sits depth pixels above Zero.Y, which is one pixel in
                            // 2D.
                            float y = tempFactor.Zero.Y - flgThreeDstepDepth;
                            float y1 = tempFactor.Zero.Y - flgThreeDstepDepth;

                            if (!_seriesList.IsShow3D)
                            {

                                tempPoint = new PointF(YPoints[i].X, y);
                            }
                            else
                            {
                                // The first-pass baseline is offset by sFlagDirectionRight depths
                                // and the last-pass baseline by one depth more (flgStart = 1).
                                // With flag -2 and depth 5 they sit 10 and 5 pixels above the
                                // base. Stacked series drop the series offset, and after column 0
                                // flgStart is 0, so both baselines coincide.
                                float DrawDepthMovint;
                                int flgStart;
                                DrawDepthMovint = sFlagDirectionRight;
                                flgStart = 1;
                                if (_seriesList.StackType != StackType.None)
                                {
                                    DrawDepthMovint = 0;
                                    if (ColumnIndex > 0)
                                    {
                                        flgStart = 0;
                                    }
                                }

                                // The first pass records the front corners of both end caps: the
                                // first and last data points and their baseline points.
                                if (flg3dcount == 0)
                                {
                                    tempPoint = new PointF(YPoints[i].X, y1 + (DrawDepthMovint * flgThreeDstepDepth));
                                    if (i == 0)
                                    {
                                        FirstPoints.SetValue(YPoints[0], 0);
                                        FirstPoints.SetValue(tempPoint, 1);
                                    }
                                    if (i == YPoints.Length - 1)
                                    {
                                        LastPoints.SetValue(YPoints[YPoints.Length - 1], 0);
                                        LastPoints.SetValue(tempPoint, 1);
                                    }
                                }

                                // The last pass completes each cap with its back baseline and data
                                // point. This gives each quadrilateral the order front point,
                                // front base, back base, back point.
                                if (flg3dcount == flgThreeDstepDepth - 1)
                                {
                                    tempPoint = new PointF(YPoints[i].X, y + ((DrawDepthMovint + flgStart) * flgThreeDstepDepth));
                                    if (i == 0)
                                    {
                                        FirstPoints.SetValue(tempPoint, 2);
                                        FirstPoints.SetValue(YPoints[0], 3);

                                        // The first cap is filled only when the Y axis is on the
                                        // right, the last cap only when it is on the left.
                                        // Otherwise just the back edge from back base to back
                                        // point is drawn.
                                        if (tempFactor.YAxis.Direction == AxisDirection.Right)
                                        {
                                            g.FillPolygon(tempShadowSol, FirstPoints, FillMode.Winding);
                                            g.DrawPolygon(this.tempOutLinePen, FirstPoints);
                                        }
                                        else
                                        {
                                            g.DrawLine(tempOutLinePen, FirstPoints[2], FirstPoints[3]);
                                        }

                                        // SidePoints collects the floor strip between front and
                                        // back baselines: front base first, back base first, back
                                        // base last, front base last.
                                        SidePoints.SetValue(FirstPoints[1], 0);
                                        SidePoints.SetValue(FirstPoints[2], 1);
                                    }

                                    if (i == YPoints.Length - 1)
                                    {
                                        LastPoints.SetValue(tempPoint, 2);
                                        LastPoints.SetValue(YPoints[YPoints.Length - 1], 3);

                                        if (tempFactor.YAxis.Direction == AxisDirection.Left)
                                        {
                                            g.FillPolygon(this.tempShadowSol, LastPoints, FillMode.Winding);
                                            g.DrawPolygon(tempOutLinePen, LastPoints);
                                        }
                                        else
                                        {
                                            g.DrawLine(tempOutLinePen, LastPoints[2], LastPoints[3]);
                                        }


                                        SidePoints.SetValue(LastPoints[2], 2);
                                        SidePoints.SetValue(LastPoints[1], 3);

                                        
                                        //y軸の方向に従ってセルが描かれる
                                        if ((tempFactor.XAxis.Direction == AxisDirection.Top)
                                            || tempFactor.YAxis.MinUnitValue < 0
                                            || tempFactor.YAxis.MaxUnitValue < 0)
                                        {
                                            // The floor is filled only when the X axis is at the
                                            // top or the Y range reaches below zero. For stacked
                                            // series only column 0 fills it, so it is painted once
                                            // per stack.
                                            if (this._seriesList.StackType != StackType.None)
                                            {
                                                if (ColumnIndex == 0)
                                                {
                                                    g.FillPolygon(tempShadowSol, SidePoints, FillMode.Winding);
                                                }
                                            }
                                            else
                                            {
                                                g.FillPolygon(tempShadowSol, SidePoints, FillMode.Winding);
                                            }
                                        }
                                    }
                                }
                            }

                            CPoints.SetValue(tempPoint, i);
                        }

                        // The second half of CPoints holds the data points from last to first;
                        // with three points, indices 3, 4 and 5 hold YPoints[2], [1] and [0].
                        int CPointselPosition = YPoints.Length;
                        for (int i = YPoints.Length; i > 0; i--)
                        {
                            CPoints.SetValue(YPoints[i - 1], CPointselPosition);
                            CPointselPosition++;
                        }

                        // Gradation runs from white to the main colour and Dark from the main to
                        // the shadow colour, both along the line from the first to the last data
                        // point. Plain areas use the main brush. The fill is painted only on the
                        // last pass, over the caps drawn just before it, while that pass's line
                        // and markers are drawn afterwards on top.
                        if (tempseries.Line.AreaDesignType == AreaDesignType.Gradation)
                        {
                            LinearGradientBrush lgbrush = new LinearGradientBrush(YPoints[0], YPoints[YPoints.Length - 1], Color.White, Colors.GraphColorItems.MainColor);
                            if (flg3dcount == flgThreeDstepDepth - 1)
                            {
                                g.FillPolygon(lgbrush, CPoints, FillMode.Alternate);
                            }
                            lgbrush.Dispose();
                        }
                        else if (tempseries.Line.AreaDesignType == AreaDesignType.Dark)
                        {
                            LinearGradientBrush lgQbrush = new LinearGradientBrush(YPoints[0], YPoints[YPoints.Length - 1], Colors.GraphColorItems.MainColor, Colors.GraphColorItems.ShadowColor);
                            if (flg3dcount == flgThreeDstepDepth - 1)
                            {
                                g.FillPolygon(lgQbrush, CPoints, FillMode.Alternate);
                            }
                            lgQbrush.Dispose();
                        }
                        else
                        {
                            if (flg3dcount == flgThreeDstepDepth - 1)
                            {
                                g.FillPolygon(tempSol, CPoints, FillMode.Alternate);
                            }
                        }
                    }
                }//if lineareaなので折れ線グラフの場合は別の方法で線を描く

                // End passes in 3D, and every 2D area chart, trace the line with the outline pen;
                // other passes use the main pen. Any exception from drawing the line is swallowed,
                // and markers are still drawn.
                try
                {
                    if ((this._seriesList.IsShow3D && (flg3dcount == 0 || flg3dcount == flgThreeDstepDepth - 1))
                        || (!this._seriesList.IsShow3D && this._seriesList.AreaType == AreaType.LineArea))
                    {
                        tempShadowPen.DashCap = DashCap.Round;
                        g.DrawLines(tempOutLinePen, YPoints);

                    }
                    else
                    {
                        tempPen.DashCap = DashCap.Round;
                        g.DrawLines(tempPen, YPoints);

                    }
                }
                catch
                {
                }

                // Markers are redrawn on every pass at that pass's positions, with j again
                // counting enumerated items.
                j = 0;
                IEnumerator<SeriesItem> PointsEnumerator = tempseries.items.GetEnumerator();
                for (int i = 0; i < tempseries.items.Count; i++)
                {
                    if (PointsEnumerator.MoveNext())
                    {
                        SeriesItem s = PointsEnumerator.Current;
                        // The marker box is a square of side Points.Width centred on the point:
                        // point (100, 200) with width 8 gives (96, 196, 8, 8).
                        RectangleF PointArea = new RectangleF(YPoints[j].X - (s.Points.Width / 2), YPoints[j].Y - (s.Points.Width / 2), s.Points.Width, s.Points.Width);
                        // Without a marker colour, the outline pen colour and the main fill colour
                        // are used. The pen always takes the outline width.
                        if (s.Points.Color == System.Drawing.Color.Empty)
                        {
                            PenPoint = new Pen(tempOutLinePen.Color);
                            SolPoint = new SolidBrush(tempSol.Color);
                        }
                        else
                        {
                            PenPoint = new Pen(s.Points.Color);
                            SolPoint = new SolidBrush(s.Points.Color);

                        }

                        PenPoint.Width = tempOutLinePen.Width;
                        switch (s.Points.PointType)
                        {
                            // Hollow shapes draw the outline and then fill with white; the Fill
                            // variants use the marker brush instead.
                            case PointType.Circle:
                                g.DrawEllipse(PenPoint, PointArea);
                                g.FillEllipse(WhiteSol, PointArea);
                                break;
                            case PointType.FillCircle:
                                g.DrawEllipse(PenPoint, PointArea);
                                g.FillEllipse(SolPoint, PointArea);
                                break;
                            case PointType.Rectangle:
                                g.DrawRectangle(PenPoint, PointArea.X, PointArea.Y, PointArea.Width, PointArea.Height);
                                g.FillRectangle(WhiteSol, PointArea);
                                break;
                            case PointType.FillRectangle:
                                g.DrawRectangle(PenPoint, PointArea.X, PointArea.Y, PointArea.Width, PointArea.Height);
                                g.FillRectangle(SolPoint, PointArea);
                                break;
                            case PointType.Triangle:
                                // The triangle points up, with its apex at the top centre and its
                                // base along the bottom edge of the box.
                                PointF[] trianglePoints = new PointF[3];
                                trianglePoints[0] = new PointF(PointArea.X + PointArea.Width / 2, PointArea.Y);
                                trianglePoints[1] = new PointF(PointArea.X, PointArea.Y + PointArea.Height);
                                trianglePoints[2] = new PointF(PointArea.X + PointArea.Width, PointArea.Y + PointArea.Height);
                                g.DrawPolygon(PenPoint, trianglePoints);
                                g.FillPolygon(WhiteSol, trianglePoints);
                                break;
                            case PointType.FillTriangle:
                                PointF[] fillTrianglePoints = new PointF[3];
                                fillTrianglePoints[0] = new PointF(PointArea.X + PointArea.Width / 2, PointArea.Y);
                                fillTrianglePoints[1] = new PointF(PointArea.X, PointArea.Y + PointArea.Height);
                                fillTrianglePoints[2] = new PointF(PointArea.X + PointArea.Width, PointArea.Y + PointArea.Height);
                                g.DrawPolygon(PenPoint, fillTrianglePoints);
                                g.FillPolygon(SolPoint, fillTrianglePoints);
                                break;
                            case PointType.Image:
                                // PointImage is read as a file path. The bitmap is loaded for each
                                // item and pass, centred on the box and disposed at once. Empty or
                                // blank paths draw nothing.
                                if (s.Points.PointImage != null && s.Points.PointImage.Trim().Length > 0)
                                {
                                    PointImage = new Bitmap(s.Points.PointImage);
                                    g.DrawImage(PointImage, new PointF(PointArea.X + PointArea.Width / 2 - PointImage.Width / 2, PointArea.Y + PointArea.Height / 2 - PointImage.Height / 2));
                                    PointImage.Dispose();
                                }
                                break;
                            case PointType.None:
                                break;
                                //ポイントを描く終わり
                        }

                        // The per-item pen and brush are released here; the fields still hold the
                        // last ones for Dispose.
                        PenPoint.Dispose();
                        SolPoint.Dispose();
                        j++;
                    }
                }



                // Balloons are placed once, on the last pass, at the centre of each marker box,
                // which is that pass's data point. YPoints is indexed by i, which matches j as
                // long as the enumerator yields Count items. The Graphics returned by DrawBalloon
                // replaces g.
                if (flg3dcount == flgThreeDstepDepth - 1)
                {
                    //最後の座標の吹出項目を設定する部分
                    IEnumerator<SeriesItem> BalloonEnumerator = tempseries.items.GetEnumerator();
                    for (int i = 0; i < tempseries.items.Count; i++)
                    {
                        if (BalloonEnumerator.MoveNext())
                        {
                            SeriesItem s = BalloonEnumerator.Current;
                            RectangleF PointArea = new RectangleF(YPoints[i].X - (s.Points.Width / 2), YPoints[i].Y - (s.Points.Width / 2), s.Points.Width, s.Points.Width);
                            if (s.Balloon != null)
                            {
                                s.Balloon.X = PointArea.Left + PointArea.Width / 2;
                                s.Balloon.Y = PointArea.Top + PointArea.Height / 2;
                                BalloonDrawer balDrawer = new BalloonDrawer(s.Balloon);
                                g = balDrawer.DrawBalloon(g);

                            }
                        }
                    }
                }

            }//マルチアキスフィギャーの終わり
            // Returns the shared Graphics, possibly replaced during balloon drawing.
            return g;
        }

        /// <summary>
        /// Releases each pen, brush and bitmap field that is not null.
        /// </summary>
        public override void Dispose()
        {
            if (tempOutLinePen != null)
            {
                tempOutLinePen.Dispose();
            }
            if (tempPen != null)
            {
                tempPen.Dispose();
            }
            if (SolPoint != null)
            {
                SolPoint.Dispose();
            }
            if (PenPoint != null)
            {
                PenPoint.Dispose();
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
            if (WhiteSol != null)
            {
                WhiteSol.Dispose();
            }

            if (PointImage != null)
            {
                PointImage.Dispose();
            }
        }
    }
}
