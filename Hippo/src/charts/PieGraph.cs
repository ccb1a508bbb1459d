/*
 * Draws one series as a pie onto the inherited Graphics g, as a chart with no pair of axes and no
 * axis direction. DrawGraph reads the series' UnAxisFactors (slice angles, percentages, figures,
 * names and the inner rectangle) and walks the slices, accumulating each start angle and filling
 * each slice with colours derived from its item. In 3D mode it repeats the walk over Pie3DDepth
 * stacked layers. GetDynamicRectangle, through SetRecommendSize, sizes and centres the pie inside
 * the inner rectangle. DrawStringFigures then labels each slice, either inside it or, via
 * DrawTextOuter, beside the chart with a leader line. Pens and brushes live in inherited fields
 * that are replaced per slice and freed in Dispose.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Hippo;
using System.Drawing.Imaging;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Hippo.charts
{
    /// <summary>
    /// PieGraph Summary : 
    /// 파이 차트 출력을 담당하는 클래스입니다. 
    /// 파이 차트는 UnCoordinateChart로 분류되며
    /// BaseGraph와 IUnCoordinate를 상속으로 구현합니다. 
    /// </summary>
    /// 
    internal sealed class PieGraph : BaseGraph, IUnCoordinate
    {
        /// <summary>
        /// Factors of the series being drawn. DrawGraph sets this at its start, and the helper
        /// methods and the TempFactor property read it afterwards.
        /// </summary>
        UnAxisFactors tempFactor;
        /// <summary>
        /// Pie ellipse size before margins, recomputed by SetRecommendSize on every
        /// GetDynamicRectangle call.
        /// </summary>
        float RecommendedWidth;
        float RecommendedHeight;
        /// <summary>
        /// Inset taken from the series list in DrawGraph. The pie rectangle's corner moves in by
        /// this value and its size shrinks by twice it, so the centre does not move.
        /// </summary>
        float Margins = 0;

        #region 축 속성 구현
        /// <summary>
        /// A pie has no pair of axes, so it reports UnCoordinate here and None as its coordinate
        /// direction.
        /// </summary>
        public override CoordinateType GetCoordinateType()
        {
            return CoordinateType.UnCoordinate;
        }

        public override CoordinativeDirection GetCoordinateDirection()
        {
            return CoordinativeDirection.None;
        }
        #endregion

        /// <summary>
        /// Draws every slice of tempseries onto g and returns g. Slice i starts where slices 0 to
        /// i-1 end and sweeps Angles[i] degrees; for angles 90, 180 and 90 the start angles are 0,
        /// 90 and 270. With IsShow3D the slices are drawn once per depth layer, bottom layer first,
        /// so the top face painted last covers the layers beneath it.
        /// </summary>
        public override Graphics DrawGraph(int ColumnIndex, int SameColumnIndex)
        {
            tempFactor = tempseries.UnAxisFactor;
            Margins = _seriesList.Margin;
            // items is indexed with the same i as Angles, so the series needs at least as many
            // items as there are angles.
            int i, sumPieSlices = tempFactor.Angles.Count;
            float thisSlice = 0;
            RectangleF RoundRectangle = new RectangleF();
            // Copy of the angles in enumeration order; it supplies each slice's sweep to
            // DrawStringFigures.
            float[] curAngle = new float[tempFactor.Angles.Count];
            IEnumerator<float> curItem = tempFactor.Angles.GetEnumerator();
            for (int tempIndex = 0; tempIndex < tempFactor.Angles.Count; tempIndex++)
            {
                if (curItem.MoveNext())
                {
                    float value = curItem.Current;
                    curAngle.SetValue(value, tempIndex);
                }
            }

            if (_seriesList.IsShow3D)
            {
                // Example with Pie3DDepth 10: layer 0 sits 5 below the centred position and layer
                // 9 sits 4 above it, each layer one unit higher than the last, which builds the
                // side wall. A depth of zero or less draws nothing in this branch.
                for (int d = 0; d < tempFactor.Pie3DDepth; d++)
                {
                    // The start angle restarts at zero for each layer, so every layer repeats the
                    // same slice layout.
                    thisSlice = 0;
                    for (i = 0; i < sumPieSlices; i++)
                    {
                        // GraphColor derives this slice's main, shadow and outline colours from
                        // the item colour, the series transparency and the slice index.
                        Colors = new GraphColor(tempseries.items[i].ItemColor, tempseries.Transparency, i);
                        Color figtxtForeColor = tempseries.items[i].Label.ForeColor;
                        // A label colour left as Color.Empty falls back to the slice's outline
                        // colour.
                        if (figtxtForeColor == Color.Empty)
                            figtxtForeColor = Colors.GraphColorItems.OutLineColor;
                        // The previous slice's pens and brushes are handed to ChartUtility.Release
                        // before new ones are built from this slice's colours. The last set stays
                        // in the fields until Dispose.
                        ChartUtility.Release(tempOutLinePen, tempShadowPen, tempPen, tempSol, tempShadowSol);
                        tempOutLinePen = new Pen(Colors.GraphColorItems.OutLineColor);
                        tempShadowPen = new Pen(Colors.GraphColorItems.ShadowColor);
                        tempPen = new Pen(Colors.GraphColorItems.MainColor);
                        tempSol = new SolidBrush(Colors.GraphColorItems.MainColor);
                        tempShadowSol = new SolidBrush(Colors.GraphColorItems.ShadowColor);

                        // Any exception while drawing this slice on this layer is caught and
                        // ignored, so the remaining slices and layers still draw.
                        try
                        {
                            if (i != 0)
                                thisSlice += (float)tempFactor.Angles[i - 1];

                            RoundRectangle = GetDynamicRectangle(tempFactor.InnerRectangles, d);


                            // Only the first and last layers get outlines and fills. Layer 0 is
                            // filled with the shadow brush as the underside, and the last layer
                            // with the main brush plus its label. Middle layers are only outlined
                            // with the shadow pen, stacking into the side. With Pie3DDepth 1 the
                            // single layer takes the layer-0 path, so only the shadow fill is
                            // drawn, with no main fill and no label.
                            if ((d == tempFactor.Pie3DDepth - 1) || d == 0)
                            {
                                g.DrawPie(tempOutLinePen, RoundRectangle, thisSlice, (float)tempFactor.Angles[i]);
                                if (d == 0)
                                    g.FillPie(tempShadowSol, RoundRectangle.X, RoundRectangle.Y, RoundRectangle.Width, RoundRectangle.Height
                                        , thisSlice, (float)tempFactor.Angles[i]);//도넛형 뒷그림자 그리기
                                else
                                {
                                    g.FillPie(tempSol, RoundRectangle.X, RoundRectangle.Y, RoundRectangle.Width, RoundRectangle.Height
                                        , thisSlice, (float)tempFactor.Angles[i]);                             
                                    if (tempseries.items[i].IsShowFigureText)
                                        g = DrawStringFigures(RoundRectangle,
                                             thisSlice,
                                             curAngle[i], i, g, _seriesList.IsShow3D, figtxtForeColor, Colors.GraphColorItems.ShadowColor);
                                }
                            }
                            else
                                g.DrawPie(tempShadowPen, RoundRectangle, thisSlice, (float)tempFactor.Angles[i]);

                        }
                        catch { }
                    }
                }
            }
            else
            {
                // Flat pie: one pass over the slices at depth 0, using the square rectangle from
                // GetDynamicRectangle so the pie is round.
                for (i = 0; i < sumPieSlices; i++)
                {
                    Colors = new GraphColor(tempseries.items[i].ItemColor, tempseries.Transparency, i);
                    Color figtxtForeColor = tempseries.items[i].Label.ForeColor;
                    if (figtxtForeColor == Color.Empty)
                        figtxtForeColor = Colors.GraphColorItems.OutLineColor;
                    // Only the outline pen and the two brushes are replaced here; the flat path
                    // does not use the shadow pen or the main pen.
                    ChartUtility.Release(tempOutLinePen, tempSol, tempShadowSol);
                    tempOutLinePen = new Pen(Colors.GraphColorItems.OutLineColor);
                    tempSol = new SolidBrush(Colors.GraphColorItems.MainColor);
                    tempShadowSol = new SolidBrush(Colors.GraphColorItems.ShadowColor);
                    if (i != 0)
                        thisSlice += (float)tempFactor.Angles[i - 1];
                    RoundRectangle = GetDynamicRectangle(tempFactor.InnerRectangles, 0);

                    try
                    {
                        // TwoDemention fills first and outlines after, so the whole border stays
                        // visible. Other pie types outline first, and the fill then paints over
                        // part of that border.
                        if (tempFactor.PieTypes == PieType.TwoDemention)
                        {
                            g.FillPie(tempSol, RoundRectangle.X, RoundRectangle.Y, RoundRectangle.Width, RoundRectangle.Height
                                , thisSlice, (float)tempFactor.Angles[i]);
                            g.DrawPie(tempOutLinePen
                            , RoundRectangle, thisSlice, (float)tempFactor.Angles[i]);
                        }
                        else
                        {
                            g.DrawPie(tempOutLinePen
                            , RoundRectangle, thisSlice, (float)tempFactor.Angles[i]);
                            g.FillPie(tempSol, RoundRectangle.X, RoundRectangle.Y, RoundRectangle.Width, RoundRectangle.Height
                            , thisSlice, (float)tempFactor.Angles[i]);
                        }
                    }
                    catch { }

                    // The label is drawn straight after its own slice, before the next slice is
                    // filled, and outside the try block.
                    if (tempseries.items[i].IsShowFigureText)
                        g = DrawStringFigures(RoundRectangle,
                             thisSlice,
                             curAngle[i], i, g, _seriesList.IsShow3D, figtxtForeColor, Colors.GraphColorItems.ShadowColor);
                }
            }

            return g;
        }

        //도넛 출력크기 조절 리턴 위치
        private RectangleF GetDynamicRectangle(RectangleF InnerRectangle, int depth)
        {

            // Recomputes the recommended size on every call, so the pie follows the current
            // InnerRectangles.
            SetRecommendSize(InnerRectangle);

            RectangleF RoundRectangle;
            if (_seriesList.IsShow3D)
            {
                // 3D: an ellipse of RecommendedWidth by RecommendedHeight centred in the inner
                // rectangle. Adding Margins to the corner while subtracting twice Margins from the
                // size keeps the centre fixed, and each higher depth moves the ellipse up by one.
                RoundRectangle = new RectangleF(
                    InnerRectangle.Left + InnerRectangle.Width / 2 - RecommendedWidth / 2 + Margins
                   , InnerRectangle.Top + InnerRectangle.Height / 2 - RecommendedHeight / 2 + tempFactor.Pie3DDepth / 2 - depth + Margins
                   , RecommendedWidth - (Margins * 2)
                   , RecommendedHeight - (Margins * 2)
                   );

                // Negative inflation trims a fifth from every side, leaving 60% of each dimension
                // about the same centre; for example, 300 by 180 becomes 180 by 108.
                RoundRectangle.Inflate(RoundRectangle.Width / 5 * -1, RoundRectangle.Height / 5 * -1);
            }
            else
            {
                // Flat: both sides use RecommendedHeight, giving a square and therefore a circular
                // pie centred in the inner rectangle. depth plays no part here.
                RoundRectangle = new RectangleF(
                    InnerRectangle.Left + InnerRectangle.Width / 2 - RecommendedHeight / 2 + Margins
                         , InnerRectangle.Top + InnerRectangle.Height / 2 - RecommendedHeight / 2 + Margins
                         , RecommendedHeight - (Margins * 2)
                         , RecommendedHeight - (Margins * 2)
                         );
            }
            return RoundRectangle;
        }

        /// <summary>
        /// Sizes a 5:3 ellipse from the shorter side of the inner rectangle, then subtracts
        /// Figures.PieForTextArea, called P here, from both dimensions as room for labels. A 400 by
        /// 300 rectangle gives width 500 - P and height 300 - P, so the width can exceed the
        /// rectangle until the 3D inflation trims it. A 300 by 400 rectangle gives 300 - P by 180 -
        /// P.
        /// </summary>
        public void SetRecommendSize(RectangleF InnerRectangle)
        {

            if (InnerRectangle.Width >= InnerRectangle.Height)
            {
                RecommendedWidth = InnerRectangle.Height * 5 / 3 - Figures.PieForTextArea;
                RecommendedHeight = InnerRectangle.Height - Figures.PieForTextArea;
            }
            else if (InnerRectangle.Height > InnerRectangle.Width)
            {
                RecommendedWidth = InnerRectangle.Width - Figures.PieForTextArea;
                RecommendedHeight = InnerRectangle.Width * 3 / 5 - Figures.PieForTextArea;

            }
        }

        /// <summary>
        /// Writes one slice's label and returns the same Graphics it was given. The anchor lies on
        /// the slice's middle angle, and TextLocation decides whether the text goes inside the
        /// slice or outside through DrawTextOuter.
        /// </summary>
        private Graphics DrawStringFigures(RectangleF graArea, float AngleSum, float Angle, int itemIndex,
            Graphics ChartGraphic, bool isUse3D, Color forecolor, Color linecolor)
        {
            float X = 0;
            float Y = 0;
            float curAngle = 0;
            float Seed = 0;
            PointF OldPoint = new PointF(graArea.Left + graArea.Width / 2, graArea.Top + graArea.Height / 2);
            PointF CurCoodi = new PointF(0, 0);

            Seed = Angle;//seed는 종자돈 즉 개개의 컬럼 각도값을 의미하는 것이다.
            // Middle angle of the slice: a slice starting at 90 with a 60-degree sweep is labelled
            // at 120.
            curAngle = curAngle + AngleSum + Seed / 2;
            double rW = (double)graArea.Width;
            double rH = (double)graArea.Height;

            // Polar radius of the ellipse inscribed in graArea at curAngle, W·H / (2·sqrt(W²·sin²
            // + H²·cos²)). For a 200 by 100 area it gives 100 at 0 degrees and 50 at 90.
            double curLength = rW * rH / Math.Sqrt((Math.Pow(rW, 2) * Math.Pow(Math.Sin(curAngle / 180 * Math.PI), 2) + Math.Pow(rH, 2) * Math.Pow(Math.Cos(curAngle / 180 * Math.PI), 2)) * 4);
            // Point where the middle angle meets the ellipse edge. Adding the sine to Y matches
            // the clockwise, y-down angles that DrawPie uses.
            CurCoodi = new PointF((float)(OldPoint.X + curLength * Math.Cos((curAngle / 180 * Math.PI))), (float)(OldPoint.Y + curLength * Math.Sin((curAngle / 180 * Math.PI))));

            // Inner text anchor: halfway between the centre and the edge point, moved 5 up and 5
            // left, used as the string's top-left corner.
            X = (OldPoint.X + CurCoodi.X) / 2 - 5;
            Y = (OldPoint.Y + CurCoodi.Y) / 2 - 5;
            string ValueFormatString = string.Empty;
            // int.MinValue in Decimalpoint leaves the Number format string as returned; any other
            // value is appended to it as a precision.
            if (tempFactor.Decimalpoint == int.MinValue)
                ValueFormatString = ChartUtility.GetFigureFormatString(FigureFormat.Number);
            else
                ValueFormatString = ChartUtility.GetFigureFormatString(FigureFormat.Number) + tempFactor.Decimalpoint.ToString();

            string displayname = string.Empty;

            float curPercent = tempFactor.Percentages[itemIndex];
            // Each string is formatted with a CultureInfo rebuilt from the series list's culture
            // name. The percent text gets a '%' suffix and the angle text its own suffix.
            string strPercent = curPercent.ToString(ValueFormatString, new System.Globalization.CultureInfo(_seriesList.CultureInfo.Name)) + "%";

            string strItemName = tempFactor.ItemNames[itemIndex].ToString();

            float curValue = tempFactor.PieFigures[itemIndex];
            string strValue = curValue.ToString(ValueFormatString, new System.Globalization.CultureInfo(_seriesList.CultureInfo.Name));
            string strAngles = tempFactor.Angles[itemIndex].ToString(ValueFormatString, new System.Globalization.CultureInfo(_seriesList.CultureInfo.Name)) + "。";

            // Combined types put the second part in parentheses, so strValue 120 with strPercent
            // 25% gives 120(25%). Values not listed fall back to the percent text.
            switch (tempFactor.UnAxisDisplayItemType)
            {
                case UnAxisDisplayItemType.Percent:
                    displayname = strPercent;
                    break;
                case UnAxisDisplayItemType.Figure:
                    displayname = strValue;
                    break;
                case UnAxisDisplayItemType.Angle:
                    displayname = strAngles;
                    break;
                case UnAxisDisplayItemType.Name:
                    displayname = strItemName;
                    break;
                case UnAxisDisplayItemType.Figure_Percent:
                    displayname = String.Format("{0}({1})", strValue, strPercent);
                    break;
                case UnAxisDisplayItemType.Percent_Name:
                    displayname = String.Format("{0}({1})", strPercent, strItemName);
                    break;
                case UnAxisDisplayItemType.Figure_Name:
                    displayname = String.Format("{0}({1})", strValue, strItemName);
                    break;
                case UnAxisDisplayItemType.Angle_Name:
                    displayname = String.Format("{0}({1})", strAngles, strItemName);
                    break;
                default:
                    displayname = strPercent;
                    break;
            }

            //비율에 의한 분기점 :  이 값 이하는 바깥쪽 출력.
            if (this.tempFactor.TextLocation == UnAxisFigureTextLocation.Auto)
            {
                // Auto: a slice whose percentage is at or below PercentLineDisplayValue gets an
                // outside label with a leader line. Larger slices are labelled at the inner
                // anchor.
                if (tempFactor.Percentages[itemIndex] <= tempFactor.PercentLineDisplayValue)
                {
                    this.DrawTextOuter(ChartGraphic, displayname, itemIndex, CurCoodi, curAngle, forecolor, linecolor);
                }
                else
                {
                    using (SolidBrush sol = new SolidBrush(forecolor))
                    {
                        ChartGraphic.DrawString(displayname, tempseries.items[itemIndex].Label.Font, sol, X, Y);
                    }
                }
            }
            else if (this.tempFactor.TextLocation == UnAxisFigureTextLocation.Inner)
            {
                using (SolidBrush sol = new SolidBrush(forecolor))
                {
                    ChartGraphic.DrawString(displayname, tempseries.items[itemIndex].Label.Font, sol, X, Y);
                }
            }
            else if (this.tempFactor.TextLocation == UnAxisFigureTextLocation.Outer)
            {
                this.DrawTextOuter(ChartGraphic, displayname, itemIndex, CurCoodi, curAngle, forecolor, linecolor);
            }

            return ChartGraphic;
        }

        /// <summary>
        /// Draws a leader from the slice's edge point to the left or right edge of InnerRectangles,
        /// then writes the label flush against that edge, vertically centred on the leader.
        /// </summary>
        private void DrawTextOuter(Graphics ChartGraphic, string displayname, int itemIndex, PointF CurCoodi, float strAngle, Color foreColor, Color linecolor)
        {
            PointF CurCoodi2 = new PointF();
            PointF CurCoodi4 = new PointF();
            int interval = 5;
            int xDirection = 1;
            int yDirection = 1;
            float TotalFigureLen;
            float FigureHeight;
            float X;
            //adjusting location and direction

            SizeF sz = g.MeasureString(displayname, tempseries.items[itemIndex].Label.Font);
            TotalFigureLen = sz.Width;
            FigureHeight = g.MeasureString(displayname, tempseries.items[itemIndex].Label.Font).Height;
            X = 0;
            // GDI+ angles run clockwise with y pointing down. Angles from 90 up to 270 point into
            // the left half, so the label is pinned to the inner rectangle's left edge; every
            // other angle pins it to the right edge.
            if (strAngle >= 90 && strAngle < 270)
            {
                // The direction signs make the 5-unit tick from CurCoodi point back toward the pie
                // centre in each quadrant. For example, at 45 degrees the edge point lies lower
                // right, so both signs are -1.
                if (strAngle >= 90 && strAngle < 180)
                {
                    yDirection = -1;
                }
                // The leader ends at the end of the text nearest the pie, which is the left edge
                // plus the text width.
                CurCoodi4 = new PointF(tempFactor.InnerRectangles.Left + TotalFigureLen, CurCoodi.Y);
                X = tempFactor.InnerRectangles.Left;

            }
            else
            {
                if (strAngle >= 0 && strAngle < 90)
                {
                    xDirection = -1;
                    yDirection = -1;
                }
                else
                {
                    xDirection = -1;
                }
                // Mirror case on the right side: the leader ends where the right-aligned text
                // begins.
                CurCoodi4 = new PointF(tempFactor.InnerRectangles.Right - TotalFigureLen, CurCoodi.Y);
                X = tempFactor.InnerRectangles.Right - TotalFigureLen;

            }
            CurCoodi2 = new PointF(CurCoodi.X + interval * xDirection, CurCoodi.Y + interval * yDirection);
            
                // Two segments: the short tick at the edge point, then the horizontal run at that
                // point's height to the text.
                using (Pen linep = new Pen(linecolor))
                {
                    ChartGraphic.DrawLine(linep, CurCoodi2, CurCoodi);
                    ChartGraphic.DrawLine(linep, CurCoodi, CurCoodi4);
                }
                using (SolidBrush sol = new SolidBrush(foreColor))
                {
                    ChartGraphic.DrawString(displayname, tempseries.items[itemIndex].Label.Font, sol, X, CurCoodi4.Y - (FigureHeight / 2));
                }
        }

        /// <summary>
        /// Disposes the pen and brush fields left by the drawing loops; fields never assigned are
        /// null and skipped.
        /// </summary>
        public override void Dispose()
        {
            if (tempOutLinePen != null)
                tempOutLinePen.Dispose();

            if (tempShadowPen != null)
                tempShadowPen.Dispose();

            if (tempPen != null)
                tempPen.Dispose();

            if (tempSol != null)
                tempSol.Dispose();

            if (tempShadowSol != null)
                tempShadowSol.Dispose();
        }

        #region accessibilities
        /// <summary>
        /// Returns the factors DrawGraph last read from the series; before the first DrawGraph call
        /// it holds the field's default.
        /// </summary>
        public UnAxisFactors TempFactor
        {
            get { return tempFactor; }
        }
        #endregion
    }
}
