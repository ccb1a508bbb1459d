/*
 * Draws each item of the current series as a point marker at its value position, with no
 * connecting line. The position comes from the series list's AxisFactors: a value times UnitPixel
 * / Interval gives its pixel distance from Zero, and FlagDirectionTop and FlagDirectionRight give
 * that distance its sign. Each call stores the marker centre in the item's FigurePoint and places
 * any balloon there. The pens and brushes for the series are made at the start of DrawGraph and
 * released by Dispose. The per-item pen and brush are released as soon as each marker is drawn.
 */
using System;
using System.Drawing;
using System.Collections.Generic;

namespace Hippo.charts
{
    /// <summary>
    /// ScatterGraphクラスは各項目をその値の位置にポイントだけで描く。（折れ線は描かない）
    /// 位置の計算はLineGraphと同じである。
    /// </summary>
    internal sealed class ScatterGraph : BaseGraph, ICoordinate
    {
        /// <summary>
        /// Set from the series list at the start of each DrawGraph call, so it stays null until the
        /// first draw.
        /// </summary>
        private AxisFactors tempFactor;

        /// <summary>
        /// ポイント線用のペン
        /// </summary>
        private System.Drawing.Pen PenPoint;

        /// <summary>
        /// ポイント線用のブラシ
        /// </summary>
        private System.Drawing.SolidBrush SolPoint;

        /// <summary>
        /// Returns null until DrawGraph has run at least once.
        /// </summary>
        public AxisFactors TempFactor
        {
            get { return tempFactor; }
        }

        public override CoordinateType GetCoordinateType()
        {
            return CoordinateType.Coordinate;
        }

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
            // Counts the items actually drawn; only the string X axis uses it, to place each item
            // in its own unit slot.
            int j = 0;
            this.tempFactor = this._seriesList.AxisFactor;
            //collectionからColor値を受ける
            this.Colors = new GraphColor(tempseries.SeriesColor, tempseries.Transparency, ColumnIndex);
            // The marker outline is LineWidth minus LineWidth / 2, roughly half the series line
            // width.
            this.tempOutLinePen = new Pen(Colors.GraphColorItems.OutLineColor);
            this.tempOutLinePen.Width = tempseries.Line.LineWidth - (tempseries.Line.LineWidth / 2);
            this.tempSol = new SolidBrush(Colors.GraphColorItems.MainColor);
            WhiteSol = new SolidBrush(Color.White);

            // The loop runs Count times but draws only while the enumerator still yields an item.
            IEnumerator<SeriesItem> Sie = tempseries.items.GetEnumerator();
            for (int i = 0; i < tempseries.items.Count; i++)
            {
                if (Sie.MoveNext())
                {
                    SeriesItem s = Sie.Current;
                    // The fallback colour is written into the item's label, so it stays on the
                    // item after this draw.
                    if (s.Label.ForeColor == System.Drawing.Color.Empty)
                    {
                        s.Label.ForeColor = Colors.GraphColorItems.OutLineColor;
                    }

                    // LineGraphと同じく、値 × UnitPixel / Interval がゼロからのピクセル
                    string d = ChartUtility.CheckDataValidation(s.YValue.ToString());
                    string k = ChartUtility.CheckDataValidation(s.XValue.ToString());
                    // Example: YValue 50, UnitPixel 40, Interval 10 gives 50 × 40 / 10 = 200 px; a
                    // FlagDirectionTop of -1 turns it into -200.
                    float r = tempFactor.FlagDirectionTop * ((float.Parse(d) * (float)(tempFactor.YAxis.UnitPixel / tempFactor.YAxis.Interval)));
                    float l = tempFactor.FlagDirectionRight * ((float.Parse(k) * (float)(tempFactor.XAxis.UnitPixel / tempFactor.XAxis.Interval)));

                    float DrawX;
                    // 文字列のX軸では項目の順番で単位の中央に置く
                    if (tempFactor.XAxis.DataType == AxisDataType.String)
                    {
                        // Example: UnitPixel 40, j = 2 gives Zero.X + (80 + 20) = Zero.X + 100.
                        // The item's XValue is not used on this path.
                        DrawX = tempFactor.Zero.X + ((tempFactor.XAxis.UnitPixel * j) + (tempFactor.XAxis.UnitPixel / 2)) * tempFactor.FlagDirectionRight;
                    }
                    else
                    {
                        DrawX = tempFactor.Zero.X + l;
                    }
                    // Screen Y grows downward, so r is subtracted to make positive values rise
                    // above Zero.
                    float DrawY = tempFactor.Zero.Y - r;
                    // The marker centre is kept on the item, where code after this draw can find
                    // it.
                    s.FigurePoint = new PointF(DrawX, DrawY);

                    // A square of side Points.Width centred on the point. Example: width 8 at
                    // (100, 50) gives the rectangle (96, 46, 8, 8).
                    RectangleF PointArea = new RectangleF(DrawX - (s.Points.Width / 2), DrawY - (s.Points.Width / 2), s.Points.Width, s.Points.Width);
                    // An item colour of Empty falls back to the series colours, the outline colour
                    // for the pen and the main colour for the brush.
                    PenPoint = new Pen(s.Points.Color == System.Drawing.Color.Empty ? tempOutLinePen.Color : s.Points.Color);
                    PenPoint.Width = tempOutLinePen.Width;
                    SolPoint = new SolidBrush(s.Points.Color == System.Drawing.Color.Empty ? tempSol.Color : s.Points.Color);
                    // Fillで始まる種類は系列の色、それ以外は白で塗る
                    PointType type = s.Points.PointType;
                    SolidBrush fill = (type == PointType.FillCircle || type == PointType.FillRectangle || type == PointType.FillTriangle) ? SolPoint : WhiteSol;
                    // Circle and any unlisted type fall to the ellipse case. With None nothing is
                    // drawn, but FigurePoint and the balloon are still set.
                    switch (s.Points.PointType)
                    {
                        case PointType.Rectangle:
                        case PointType.FillRectangle:
                            g.FillRectangle(fill, PointArea);
                            g.DrawRectangle(PenPoint, PointArea.X, PointArea.Y, PointArea.Width, PointArea.Height);
                            break;
                        case PointType.Triangle:
                        case PointType.FillTriangle:
                            // The apex is at the top centre of PointArea and the base runs along
                            // its bottom edge.
                            PointF[] trianglePoints = new PointF[3];
                            trianglePoints[0] = new PointF(PointArea.X + PointArea.Width / 2, PointArea.Y);
                            trianglePoints[1] = new PointF(PointArea.X, PointArea.Y + PointArea.Height);
                            trianglePoints[2] = new PointF(PointArea.X + PointArea.Width, PointArea.Y + PointArea.Height);
                            g.FillPolygon(fill, trianglePoints);
                            g.DrawPolygon(PenPoint, trianglePoints);
                            break;
                        case PointType.None:
                            break;
                        default:
                            g.FillEllipse(fill, PointArea);
                            g.DrawEllipse(PenPoint, PointArea);
                            break;
                    }
                    // These are made anew for every item, so they are released here rather than in
                    // Dispose.
                    PenPoint.Dispose();
                    SolPoint.Dispose();

                    // The balloon is anchored at the marker centre, and the Graphics returned by
                    // DrawBalloon replaces g for the remaining items and for the caller.
                    if (s.Balloon != null)
                    {
                        s.Balloon.X = DrawX;
                        s.Balloon.Y = DrawY;
                        BalloonDrawer balDrawer = new BalloonDrawer(s.Balloon);
                        g = balDrawer.DrawBalloon(g);
                    }
                    j++;
                }
            }
            return g;
        }

        /// <summary>
        /// Releases the pens and brushes made by the last DrawGraph call.
        /// </summary>
        public override void Dispose()
        {
            // Each field is checked for null because Dispose may run before any DrawGraph call.
            if (tempOutLinePen != null)
            {
                tempOutLinePen.Dispose();
            }
            if (tempSol != null)
            {
                tempSol.Dispose();
            }
            if (WhiteSol != null)
            {
                WhiteSol.Dispose();
            }
        }
    }
}
