/*
 * Draws one series as a pyramid cut into stacked bands, with the first percentage at the bottom.
 * DrawGraph(int, int) reads the graphics, series list and series that the base DrawGraph(Graphics,
 * SeriesList, Series) overload stores, so that overload must run first. Percentages become
 * cumulative offsets along the base, HelpFunctions turns each offset into corner points on the
 * sloped sides (two per band in 2D, four in 3D), and the drawing loop fills polygons from
 * consecutive point groups before labeling them through DarwTextInner, DarwTextOuter or DrawText.
 * GetDynamicRectangle rebuilds the square figure area from the factor's InnerRectangles on each
 * call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Hippo.charts
{
    /// <summary>
    /// Definition:Pylanid graphic
    /// </summary>
    sealed class PylamidGraph : BaseGraph, IUnCoordinate
    {
        #region Variable Declaration

        /// <summary>
        /// Stores the reference of the pyramid factor, initialize it before using
        /// </summary>
        private UnAxisFactors tempFactor;

        /// <summary>
        /// The recommended width
        /// </summary>
        private float RecommendedWidth;


        /// <summary>
        /// The recommended height
        /// </summary>
        private float RecommendedHeight;

        /// <summary>
        /// 包括 text Height Width
        /// Including text height and width
        /// </summary>
        private float Margins;

        #endregion

        #region PrivatePropertyInterface
        /// <summary>
        /// A pyramid has no axes, so it reports the un-coordinated type here and no direction
        /// below.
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

        #region Figure Drawing

        public override Graphics DrawGraph(int ColumnIndex, int SameColumnIndex)
        {
            // The factor and margin are cached in fields before GetDynamicRectangle runs, because
            // that method and the slope helpers read them.
            tempFactor = tempseries.UnAxisFactor;
            Margins = _seriesList.Margin;

            RectangleF FigureTempRec = GetDynamicRectangle(0, 0F);

            // The middle-up point of the inner rectangle area rectangle
            PointF midTopPoint;

            // The left-down point of the inner rectangle area rectangle
            PointF leftBottomPoint;

            // The right-down point of the inner rectangle area rectangle
            PointF rightBottomPoint;


            // The apex is the center of the square's top edge; it is appended later as the closing
            // point of the top band.
            midTopPoint = new PointF(FigureTempRec.Left + FigureTempRec.Width / 2, FigureTempRec.Top);
            leftBottomPoint = new PointF(FigureTempRec.Left, FigureTempRec.Bottom);
            rightBottomPoint = new PointF(FigureTempRec.Right, FigureTempRec.Bottom);

            float[] CurrentCenter;
            float[] CurrentHeight;
            float SumPercent = 0;

            SortedList<int, PointF> TheShapPoint;
            CurrentCenter = new float[tempFactor.Percentages.Count];
            CurrentHeight = new float[tempFactor.Percentages.Count];


            IEnumerator percentageEnumerator = tempFactor.Percentages.GetEnumerator();
            int i;
            for (i = 0; i < tempFactor.Percentages.Count; i++)
            {
                if (percentageEnumerator.MoveNext())
                {
                    // Current percentage
                    float CurPercentage = (float)percentageEnumerator.Current;
                    // A percentage becomes a width along half the base, so percentages that sum to
                    // 100 reach the apex exactly; on a 200-pixel square, 25 gives 25.
                    float CurShow = FigureTempRec.Width / 2 * CurPercentage / 100;
                    CurrentHeight.SetValue(CurShow, i);
                }
            }

            int curindex;
            for (curindex = 0; curindex < CurrentHeight.Length; curindex++)
            {
                // Each entry is the sum of all earlier widths, which is where that band starts on
                // the left slope. Example: widths 25, 50, 25 give starts 0, 25, 75; on a square
                // the slope rises two pixels per unit, so band bottoms sit 0, 50 and 150 pixels up
                // and the bands are 50, 100 and 50 pixels tall.
                if (curindex == 0)
                    CurrentCenter.SetValue(0, curindex);
                else
                {
                    SumPercent += CurrentHeight[curindex - 1];
                    CurrentCenter.SetValue(SumPercent, curindex);
                }
            }


            TheShapPoint = HelpFunctions(CurrentCenter);

            int colorItemIndex = 0;
            // The apex is added twice so the top band still finds keys after its own points: the
            // 2D branch reads two keys ahead and the 3D fallback reads four ahead.
            TheShapPoint.Add(TheShapPoint.Count, midTopPoint);
            TheShapPoint.Add(TheShapPoint.Count, midTopPoint);
            foreach (KeyValuePair<int, PointF> kvp in TheShapPoint)
            {

                int CurIdx = kvp.Key;

                // Draw the 3D pylanid
                if (_seriesList.IsShow3D)
                {
                    // In 3D each band owns four keys (left, middle, right, shadow), so only keys
                    // divisible by four are handled, each as band CurIdx/4, and keys whose band
                    // has no matching item are skipped.
                    if (CurIdx % 4 == 0 && CurIdx / 4 < tempseries.items.Count)
                    {
                        colorItemIndex = CurIdx / 4;


                        Colors = new GraphColor(tempseries.items[colorItemIndex].ItemColor, tempseries.Transparency, colorItemIndex);

                        Color textForeColor;
                        textForeColor = tempseries.items[colorItemIndex].Label.ForeColor;
                        // An empty label color falls back to the band's outline color.
                        if (textForeColor == Color.Empty)
                        {
                            textForeColor = Colors.GraphColorItems.OutLineColor;
                        }

                        // The previous band's pens and brushes go to ChartUtility.Release before
                        // these shared fields are reassigned; the last set is left for Dispose.
                        ChartUtility.Release(tempOutLinePen, tempShadowPen, tempSol, tempShadowSol);
                        tempOutLinePen = new Pen(Colors.GraphColorItems.OutLineColor);
                        tempShadowPen = new Pen(Colors.GraphColorItems.ShadowColor);

                        tempSol = new SolidBrush(Colors.GraphColorItems.MainColor);
                        tempShadowSol = new SolidBrush(Colors.GraphColorItems.ShadowColor);
                        string DisplayName = GetDisplayName(colorItemIndex);
                        try
                        {
                            // Keys CurIdx to CurIdx+3 are this band's left, middle, right and
                            // shadow points, and CurIdx+4 to +6 are the next band's left, middle
                            // and right. For the top band key CurIdx+6 does not exist, so the
                            // lookup throws before anything is drawn and the catch draws the band
                            // as a tip instead.
                            PointF currentPoint0 = TheShapPoint[CurIdx];
                            PointF currentPoint = TheShapPoint[CurIdx + 1];
                            PointF currentPoint2 = TheShapPoint[CurIdx + 2];
                            PointF currentPoint3 = TheShapPoint[CurIdx + 3];
                            PointF currentPoint4 = TheShapPoint[CurIdx + 4];
                            PointF currentPoint5 = TheShapPoint[CurIdx + 5];
                            PointF currentPoint6 = TheShapPoint[CurIdx + 6];

                            // Rec3 is the band's cross-section through its own four points; Rec1
                            // joins left and middle to the next band's middle and left as the
                            // front-left face, and Rec2 joins middle and right to the next band's
                            // right and middle as the face filled with the shadow brush.
                            PointF[] WhatDraw1 = new PointF[4];
                            WhatDraw1[0] = currentPoint0;
                            WhatDraw1[1] = currentPoint;
                            WhatDraw1[2] = currentPoint5;
                            WhatDraw1[3] = currentPoint4;
                            PointF[] Rec1 = WhatDraw1;

                            PointF[] WhatDraw2 = new PointF[4];
                            WhatDraw2[0] = currentPoint;
                            WhatDraw2[1] = currentPoint2;
                            WhatDraw2[2] = currentPoint6;
                            WhatDraw2[3] = currentPoint5;
                            PointF[] Rec2 = WhatDraw2;

                            PointF[] WhatDraw3 = new PointF[4];
                            WhatDraw3[0] = currentPoint0;
                            WhatDraw3[1] = currentPoint;
                            WhatDraw3[2] = currentPoint2;
                            WhatDraw3[3] = currentPoint3;
                            PointF[] Rec3 = WhatDraw3;

                            // Draw the Main part 
                            g.DrawPolygon(tempOutLinePen, Rec3);
                            g.FillPolygon(tempSol, Rec3);


                            // Draw the first part
                            g.DrawPolygon(tempOutLinePen, Rec1);
                            g.FillPolygon(tempSol, Rec1);

                            // Draw the second part (the shadow) which need different color
                            g.DrawPolygon(tempOutLinePen, Rec2);
                            g.FillPolygon(tempShadowSol, Rec2);


                            // The label is placed from the band's left, right and shadow points.
                            DrawText(DisplayName, currentPoint0, currentPoint2, currentPoint3, tempseries.items[colorItemIndex].IsShowFigureText, tempseries.items[colorItemIndex].Label.Font, textForeColor, colorItemIndex);
                        }
                        catch
                        {
                            // Tip drawing: the apex at CurIdx+4 closes two triangles with the
                            // left-middle and middle-right pairs, and the cross-section is drawn
                            // only when this is not the last percentage.
                            try
                            {
                                PointF TempPoint0 = TheShapPoint[CurIdx];
                                PointF TempPoint = TheShapPoint[CurIdx + 1];
                                PointF TempPoint2 = TheShapPoint[CurIdx + 2];
                                PointF TempPoint3 = TheShapPoint[CurIdx + 3];
                                PointF TempPoint4 = TheShapPoint[CurIdx + 4];

                                PointF[] WhatDraw11 = new PointF[4];
                                WhatDraw11[0] = TempPoint0;
                                WhatDraw11[1] = TempPoint;
                                WhatDraw11[2] = TempPoint2;
                                WhatDraw11[3] = TempPoint3;
                                PointF[] Rec11 = WhatDraw11;

                                PointF[] WhatDraw22 = new PointF[3];
                                WhatDraw22[0] = TempPoint0;
                                WhatDraw22[1] = TempPoint;
                                WhatDraw22[2] = TempPoint4;
                                PointF[] Rec22 = WhatDraw22;

                                PointF[] WhatDraw33 = new PointF[3];
                                WhatDraw33[0] = TempPoint;
                                WhatDraw33[1] = TempPoint2;
                                WhatDraw33[2] = TempPoint4;

                                PointF[] Rec33 = WhatDraw33;

                                if (colorItemIndex < tempseries.UnAxisFactor.Percentages.Count - 1)
                                {
                                    g.DrawPolygon(tempOutLinePen, Rec11);
                                    g.FillPolygon(tempSol, Rec11);
                                }


                                g.DrawPolygon(tempOutLinePen, Rec22);
                                g.FillPolygon(tempSol, Rec22);

                                g.DrawPolygon(tempOutLinePen, Rec33);
                                g.FillPolygon(tempShadowSol, Rec33);

                                DrawText(DisplayName, TempPoint0, TempPoint2, TempPoint3, tempseries.items[colorItemIndex].IsShowFigureText, tempseries.items[colorItemIndex].Label.Font, textForeColor, colorItemIndex);
                            }
                            catch
                            {
                            }
                        }
                        colorItemIndex++;
                    }
                }
                else // Draw the 2D pylamid
                {

                    try
                    {

                        // In 2D each band owns two keys (left, right), so only even keys start a
                        // band. Odd keys fall through, and the first apex key 2n has no key 2n+2,
                        // so its lookup throws and the catch swallows it.
                        if ((CurIdx) % 2 == 0)
                        {
                            PointF a0 = TheShapPoint[CurIdx];
                            PointF a = TheShapPoint[CurIdx + 1];
                            PointF a2 = TheShapPoint[CurIdx + 2];
                            PointF a3 = TheShapPoint[CurIdx + 3];

                            PointF[] newpoint;
                            // The quad runs left, right, next right, next left so its edges do not
                            // cross; for the top band both next points are the apex, giving a
                            // triangle.
                            PointF[] draw = new PointF[4];
                            draw[0] = a0;
                            draw[1] = a;
                            draw[2] = a3;
                            draw[3] = a2;
                            newpoint = draw;

                            // Halving the key gives the band's item index, e.g. key 4 is the third
                            // band.
                            colorItemIndex = CurIdx / 2;
                            Colors = new GraphColor(tempseries.items[colorItemIndex].ItemColor, tempseries.Transparency, colorItemIndex);
                            ChartUtility.Release(tempOutLinePen, tempSol);
                            tempOutLinePen = new Pen(Colors.GraphColorItems.OutLineColor);
                            tempSol = new SolidBrush(Colors.GraphColorItems.MainColor);



                            // Draw the white boundary.
                            using (Pen whitePen = new Pen(Color.White, 4f)) g.DrawPolygon(whitePen, newpoint);

                            //---------奇偶情况不同
                            // ----------Situations will amend with the odid and the eve
                            g.DrawPolygon(tempOutLinePen, newpoint);
                            g.FillPolygon(tempSol, newpoint);

                            // The percentage is turned into text and, when it shows a dot, rounded
                            // to two places through ChartUtility.GetRound before being parsed back
                            // for the checks below.
                            string Thepercent = tempFactor.Percentages[colorItemIndex].ToString();

                            if (Thepercent.IndexOf('.') > -1)
                            {
                                double Percen = ChartUtility.GetRound(float.Parse(Thepercent), 2);
                                Thepercent = Percen.ToString();
                            }

                            // Don't show the figure with a value of zero.
                            if (tempseries.items[colorItemIndex].IsShowFigureText && float.Parse(Thepercent) > 0)
                            {
                                // The text box starts at the next band's left corner and spans the
                                // top edge's width and the band's height; for the top band the
                                // width is zero because both upper corners are the apex.
                                RectangleF TextRec = new RectangleF(newpoint[3], new SizeF(newpoint[2].X - newpoint[3].X, newpoint[0].Y - newpoint[3].Y));

                                Color textForeColor;
                                textForeColor = tempseries.items[colorItemIndex].Label.ForeColor;
                                if (textForeColor == Color.Empty)
                                {
                                    textForeColor = Colors.GraphColorItems.OutLineColor;
                                }


                                string DisplayName = GetDisplayName(colorItemIndex);
                                SizeF DisplaySize = g.MeasureString(DisplayName, tempseries.items[colorItemIndex].Label.Font);
                                float textwidth = DisplaySize.Width;
                                float textheight = g.MeasureString(DisplayName, tempseries.items[colorItemIndex].Label.Font).Height;

                                // A band counts as too small for inner text only when its
                                // percentage is under PylamidMinPercent and either its height or
                                // its top width is under the matching minimum.
                                bool IsTooSmall = TextRec.Height < Figures.PylamidMinTextHeight && float.Parse(Thepercent) < Figures.PylamidMinPercent
                                    || TextRec.Width < Figures.PylamidMinTextwidth && float.Parse(Thepercent) < Figures.PylamidMinPercent;

                                // Auto chooses outer text for small bands and centered inner text
                                // otherwise; other TextLocation values draw no label.
                                if (tempFactor.TextLocation == UnAxisFigureTextLocation.Auto)
                                {
                                    if (IsTooSmall)
                                    {
                                        DarwTextOuter(DisplayName, textForeColor, TextRec, colorItemIndex, textwidth, textheight, a0, a, a2, a3);
                                    }
                                    else
                                    {
                                        DarwTextInner(DisplayName, textForeColor, TextRec, colorItemIndex, textwidth, textheight);
                                    }
                                }
                                else if (tempFactor.TextLocation == UnAxisFigureTextLocation.Inner)
                                {
                                    DarwTextInner(DisplayName, textForeColor, TextRec, colorItemIndex, textwidth, textheight);
                                }
                                else if (tempFactor.TextLocation == UnAxisFigureTextLocation.Outer)
                                {
                                    DarwTextOuter(DisplayName, textForeColor, TextRec, colorItemIndex, textwidth, textheight, a0, a, a2, a3);
                                }
                            }


                        }
                    }
                    catch
                    {

                    }


                }

            }

            return g;
        }

        /// <summary>
        /// Centers the text in TextRec by taking half the measured text size off the box center.
        /// </summary>
        private void DarwTextInner(string displayname, Color Forecolor, RectangleF TextRec, int CurColorIdx, float width, float height)
        {
            using (SolidBrush sb = new SolidBrush(Forecolor))
            {
                g.DrawString(displayname, tempseries.items[CurColorIdx].Label.Font, sb, new PointF(TextRec.Left + TextRec.Width / 2 - width / 2, TextRec.Top + TextRec.Height / 2 - height / 2));
            }

        }

        /// <summary>
        /// Places a label at an edge of InnerRectangles with leader lines: even items go left and
        /// odd items go right, so neighboring bands alternate sides.
        /// </summary>
        private void DarwTextOuter(string displayname, Color Forecolor, RectangleF TextRec, int CurColorIdx, float width, float height, PointF po1, PointF po2, PointF po3, PointF po4)
        {
            PointF destionationPoint;
            PointF sourcePoint;
            PointF startPoint;
            RectangleF strRect;

            StringFormat drawFormat = new StringFormat();
            drawFormat.Alignment = StringAlignment.Center;
            drawFormat.Trimming = StringTrimming.EllipsisCharacter;
            drawFormat.LineAlignment = StringAlignment.Far;
            drawFormat.FormatFlags = StringFormatFlags.DisplayFormatControl;

            

            // po3 and po4 are the band's upper-left and upper-right corners; adding half of
            // TextRec's height moves the anchor down to the band's middle, and the destination
            // lies 3 pixels down and outward from it.
            if (CurColorIdx % 2 == 0)
            {

                destionationPoint = new PointF(po3.X + 3, po3.Y + TextRec.Height / 2 + 3);
                sourcePoint = new PointF(po3.X, po3.Y + TextRec.Height / 2);

                RectangleF rectOuter = tempFactor.InnerRectangles;
                // The 20-pixel box starts 10 pixels above the anchor, so the bottom-aligned text
                // sits at about that height.
                strRect = new RectangleF(rectOuter.Left, sourcePoint.Y - 10, width, 20);

                //small
                startPoint = new PointF(strRect.Right, TextRec.Top + TextRec.Height / 2);

            }
            else
            {
                destionationPoint = new PointF(po4.X - 3, po4.Y + TextRec.Height / 2 + 3);
                sourcePoint = new PointF(po4.X, po4.Y + TextRec.Height / 2);

                // On the right the box ends at the right edge of InnerRectangles, since the text
                // width is subtracted from it.
                strRect = new RectangleF(tempFactor.InnerRectangles.Right - width, sourcePoint.Y - 10, width, 20);

                startPoint = new PointF(strRect.Left, TextRec.Top + TextRec.Height / 2);

            }

            using (SolidBrush sb = new SolidBrush(Forecolor))
            {
                g.DrawString(displayname, tempseries.items[CurColorIdx].Label.Font, sb, strRect, drawFormat);
            }

            // One short line ticks off the slope and a second runs level from the anchor to the
            // near side of the text box.
            g.DrawLine(new Pen(Forecolor, 0.2f), sourcePoint, destionationPoint);
            g.DrawLine(new Pen(Forecolor, 0.2f), sourcePoint, startPoint);

        }


        /// <summary>
        /// We need to resetting the value to fit the screen.
        /// </summary>
        /// <param name="Values"></param>
        /// <returns></returns>
        SortedList<int, PointF> HelpFunctions(float[] Values)
        {
            RectangleF FigureTempRec = GetDynamicRectangle(0, 0F);

            PointF midTopPoint;
            PointF leftBottomPoint;
            PointF rightBottomPoint;

            midTopPoint = new PointF(FigureTempRec.Width / 2, FigureTempRec.Top);
            leftBottomPoint = new PointF(FigureTempRec.Left, FigureTempRec.Bottom);
            rightBottomPoint = new PointF(FigureTempRec.Right, FigureTempRec.Bottom);

            // Keys count up from 0 in insertion order, so per offset the 2D list holds left then
            // right and the 3D list left, middle, right, shadow; DrawGraph depends on these
            // strides of two and four.
            SortedList<int, PointF> templist = new SortedList<int, PointF>();

            PointF preYValue;
            preYValue = new PointF(0, 0);
            PointF curYValue;
            curYValue = new PointF(0, 0);
            PointF Middle;
            Middle = new PointF(0, 0);

            int i_Count = Values.Length;
            int j = 0;
            for (int i = 0; i < i_Count; i++)
            {
                // Left and right points share a height: GetFunctionValM(Width - v) simplifies to
                // 2*Height*v/Width, which equals GetFunctionValP(v), so each pair mirrors across
                // the center. Example on a 200-pixel square: v = 25 gives Left+25 and Right-25,
                // both 50 pixels above the bottom.
                preYValue = new PointF(FigureTempRec.Left + Values[i], FigureTempRec.Bottom - (float)GetFunctionValP(Values[i]));
                curYValue = new PointF(FigureTempRec.Right - Values[i], FigureTempRec.Bottom - (float)GetFunctionValM(FigureTempRec.Width - Values[i]));
                templist.Add(j, preYValue);
                j++;

                //Middle value
                if (_seriesList.IsShow3D)
                {
                    double width = FigureTempRec.Width;
                    double height = FigureTempRec.Height;
                    double RealX = Values[i];
                    double RealY = GetFunctionValP(Values[i]);
                    // P 1 and  function value positive
                    double p1 = 4.0 * (double)height / (double)width;
                    double p2 = -1.0 * (double)width;

                    // P 2 and function value negative
                    double n1 = -1.0 * (double)width / (2.0 * (double)height);
                    double n2 = (double)width * RealX / (2.0 * (double)height) + (double)RealY;

                    double RealValueofTheX = (n2 - p2) / (p1 - n1);
                    double Ymiddle = GetFunctionVal3DMiddle(RealValueofTheX);

                    // But need to multiply with a bigger number and plus with left side.
                    // Our final destination is we want it looks like 3D.
                    Middle = new PointF(FigureTempRec.Left + (float)RealValueofTheX, FigureTempRec.Bottom - (float)Ymiddle);
                    templist.Add(j, Middle);
                    j++;
                }



                // The negative value.
                templist.Add(j, curYValue);
                j++;

                if (_seriesList.IsShow3D)
                {
                    // Increase on point because of the shadow.
                    PointF Shadow = new PointF(
                        curYValue.X - (Middle.X - preYValue.X),
                        curYValue.Y - (Middle.Y - preYValue.Y)
                        );

                    templist.Add(j, Shadow);
                    j++;
                }
            }

            return templist;
        }

        /// <summary>
        /// Calculate the positive value
        /// </summary>
        /// <param name="xVal"></param>
        /// <returns></returns>
        private double GetFunctionValP(double xVal)
        {
            // The left slope in y-up figure units: it rises from 0 at the left edge by
            // 2*Height/Width per unit, reaching the full height at half the width, the apex.
            RectangleF FigureTempRec = GetDynamicRectangle(0, 0F);

            // Long triangle left size
            return xVal * 2 * FigureTempRec.Height / FigureTempRec.Width;
        }

        /// <summary>
        /// Calculate the negative value
        /// </summary>
        /// <param name="xVal"></param>
        /// <returns></returns>
        private double GetFunctionValM(double xVal)
        {
            // The right slope: it falls from twice the height at x = 0 to 0 at x = Width, so it
            // gives the full height at the center and 0 at the right edge.
            RectangleF FigureTempRec = GetDynamicRectangle(0, 0F);

            // Long triangle left size
            return -1 * xVal * 2 * FigureTempRec.Height / FigureTempRec.Width + 2 * FigureTempRec.Height;
        }

        /// <summary>
        /// Odd value function is we get through  multiplying the RealYop with 1.
        /// Even value function is we get through multiplying RealY with -1
        /// </summary>
        /// <param name="xVal"></param>
        /// <returns></returns>
        private double GetFunctionVal3DMiddle(double xVal)
        {
            // A steeper line, 4*Height/Width times x minus the height, which HelpFunctions
            // evaluates to place the 3D middle points.
            RectangleF FigureTempRec = GetDynamicRectangle(0, 0F);

            // Long triangle left size
            double p1 = 4.0 * (double)FigureTempRec.Height / (double)FigureTempRec.Width;
            double p2 = -1.0 * (double)FigureTempRec.Height;
            return xVal * p1 + p2;
        }



        /// <summary>
        /// Get the display text
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        private string GetDisplayName(int index)
        {
            // All four strings are built before the switch, so ItemNames, PieFigures and Angles,
            // not only Percentages, must hold an entry at index or the list indexer throws
            // ArgumentOutOfRangeException.
            String retStr = string.Empty;


            // According to the digits we want
            String formatStr = string.Empty;
            // An unset digit count (int.MinValue) uses the base number format; otherwise the count
            // is appended to that format string.
            if (tempFactor.Decimalpoint == int.MinValue)
            {
                formatStr = ChartUtility.GetFigureFormatString(FigureFormat.Number);
            }
            else
            {
                formatStr = ChartUtility.GetFigureFormatString(FigureFormat.Number) + tempFactor.Decimalpoint;
            }


            // Each number is formatted with a culture rebuilt from the series list's culture name,
            // so its separators follow that culture.
            String percentStr = tempFactor.Percentages[index].ToString(formatStr, new System.Globalization.CultureInfo(_seriesList.CultureInfo.Name)) + "%";
            String nameStr = tempFactor.ItemNames[index].ToString();
            String figureStr = tempFactor.PieFigures[index].ToString(formatStr, new System.Globalization.CultureInfo(_seriesList.CultureInfo.Name));
            String angleStr = tempFactor.Angles[index].ToString(formatStr, new System.Globalization.CultureInfo(_seriesList.CultureInfo.Name)) + "。";

            switch (tempFactor.UnAxisDisplayItemType)
            {
                case UnAxisDisplayItemType.Percent:
                    retStr = percentStr;
                    break;
                case UnAxisDisplayItemType.Figure:
                    retStr = figureStr;
                    break;
                case UnAxisDisplayItemType.Angle:
                    retStr = angleStr;
                    break;
                case UnAxisDisplayItemType.Name:
                    retStr = nameStr;
                    break;
                case UnAxisDisplayItemType.Figure_Percent:
                    // Paired modes give the first part followed by the second in parentheses.
                    retStr = String.Format("{0}({1})", figureStr, percentStr);
                    break;
                case UnAxisDisplayItemType.Percent_Name:
                    retStr = String.Format("{0}({1})", percentStr, nameStr);
                    break;
                case UnAxisDisplayItemType.Figure_Name:
                    retStr = String.Format("{0}({1})", figureStr, nameStr);
                    break;
                case UnAxisDisplayItemType.Angle_Name:
                    retStr = String.Format("{0}({1})", angleStr, nameStr);
                    break;
                default:
                    retStr = percentStr;
                    break;
            }

            return retStr;
        }


        /// <summary>
        /// Draw the text on the pic. 
        /// </summary>
        /// <param name="Figurestr">The display text</param>
        /// <param name="strPosition">B position</param>
        /// <param name="strPosition2">A position</param>
        /// <param name="IsDisplayFigures"></param>
        /// <param name="font">The text text</param>
        /// <param name="forecolor">Forecolor</param>
        /// <param name="index">The index of text</param>
        private void DrawText(String Figurestr, PointF strPosition0, PointF strPosition, PointF strPosition2, Boolean IsDisplayFigures, Font font, Color forecolor, Int32 index)
        {
            // Only the 3D branch calls this, passing the band's left, right and shadow points.
            // Labels alternate by index: even items start 5 pixels right of the right point, odd
            // items one text width left of the left point, at the height halfway between the right
            // and shadow points.
            if (IsDisplayFigures)
            {
                PointF startpoint;
                PointF destionationPoint;
                PointF starttwo;
                PointF endtwo;

                //mid point for A and B
                float width = g.MeasureString(Figurestr, font).Width;

                if (index % 2 == 0)
                {
                    startpoint = new PointF(strPosition.X + 5, (strPosition.Y + strPosition2.Y) / 2);
                }
                else
                {
                    startpoint = new PointF(strPosition0.X - width, (strPosition.Y + strPosition2.Y) / 2);
                }

                //Draw the display name.
                if (tempFactor.TextLocation == UnAxisFigureTextLocation.Auto)
                {
                    // Auto and Inner both draw at that side point, while Outer ignores it and
                    // draws at an edge of InnerRectangles.
                    g.DrawString(Figurestr, font, new SolidBrush(forecolor), startpoint);
                }
                else if (tempFactor.TextLocation == UnAxisFigureTextLocation.Inner)
                {
                    g.DrawString(Figurestr, font, new SolidBrush(forecolor), startpoint);
                    return;
                }
                else if (tempFactor.TextLocation == UnAxisFigureTextLocation.Outer)
                {
                    // Outer labels sit 5 pixels above the corner's height at the left or right
                    // edge of InnerRectangles, and a line runs from beside the text back to the
                    // band's left or right corner.
                    if (index % 2 == 0)
                    {
                        RectangleF rect00 = tempseries.UnAxisFactor.InnerRectangles;
                        destionationPoint = new PointF(rect00.Left, strPosition0.Y - 5);

                        RectangleF rect01 = tempseries.UnAxisFactor.InnerRectangles;
                        starttwo = new PointF(rect01.Left + width, strPosition0.Y);
                        endtwo = strPosition0;
                    }
                    else
                    {
                        RectangleF rect10 = tempseries.UnAxisFactor.InnerRectangles;
                        destionationPoint = new PointF(rect10.Right - width, strPosition.Y - 5);

                        starttwo = new PointF(tempseries.UnAxisFactor.InnerRectangles.Right - width - 2, strPosition.Y);
                        endtwo = strPosition;
                    }

                    using (System.Drawing.SolidBrush sb = new System.Drawing.SolidBrush(forecolor))
                    {
                        g.DrawString(Figurestr, font, sb, destionationPoint);
                    }

                    using (Pen pe = new Pen(forecolor) )
                    {
                        g.DrawLine(pe, starttwo, endtwo);
                    }
                }
            }
        }

        #endregion

        #region Calculate the base rectangle
        /// <summary>
        /// The size is according to InnerRectangles 
        /// </summary>
        /// <returns></returns>
        private RectangleF GetDynamicRectangle(Int32 depth, Single SumAngle)
        {
            // The recommended size is recomputed on every call, so the result follows the current
            // InnerRectangles; tempFactor must already be set.
            SetRecommendSize(tempFactor.InnerRectangles);

            RectangleF FigureRec;
            // Both sides use RecommendedHeight, so the figure is a square centered on
            // InnerRectangles and inset by Margins on every side. Example: a recommended height of
            // 240 with a margin of 10 gives a 220-pixel square whose left edge is 110 pixels left
            // of the center.
            FigureRec = new RectangleF(
                     (tempFactor.InnerRectangles.Left + tempFactor.InnerRectangles.Width / 2 - RecommendedHeight / 2) + Margins,
                     (tempFactor.InnerRectangles.Top + tempFactor.InnerRectangles.Height / 2 - RecommendedHeight / 2) + Margins,
                     RecommendedHeight - Margins * 2,
                     RecommendedHeight - Margins * 2
            );

            // To make it looks larger, we should let the bigger one equal to actual percentage minus 15.
            if (_seriesList.IsShow3D)
            {
                // In 3D the square loses 30 pixels per side and moves 15 to the right, so it stays
                // centered horizontally; its top stays put, leaving 30 pixels below the base where
                // the 3D middle points fall.
                FigureRec = new RectangleF(
                    (tempFactor.InnerRectangles.Left + tempFactor.InnerRectangles.Width / 2 - RecommendedHeight / 2) + Margins + 15f,
                    (tempFactor.InnerRectangles.Top + tempFactor.InnerRectangles.Height / 2 - RecommendedHeight / 2) + Margins,
                    RecommendedHeight - Margins * 2 - 30f,
                    RecommendedHeight - Margins * 2 - 30f
                );

            }

            return FigureRec;
        }

        /// <summary>
        /// Adjust the recommend height and width
        /// </summary>
        /// <param name="InnerRectangle"></param>
        public void SetRecommendSize(RectangleF InnerRectangle)
        {
            // Fits a 5:3 box inside InnerRectangles, minus Figures.PieForTextArea: a wide area
            // takes its height, with a width of five thirds of it, and a tall area takes its
            // width, with a height of three fifths of it. Example: a 300-wide, 500-tall area gives
            // a recommended height of 180 minus PieForTextArea.
            if (InnerRectangle.Width >= InnerRectangle.Height)
            {
                RecommendedWidth = (InnerRectangle.Height * 5 / 3) - Figures.PieForTextArea;
                RecommendedHeight = InnerRectangle.Height - Figures.PieForTextArea;
            }
            else if (InnerRectangle.Height > InnerRectangle.Width)
            {
                RecommendedWidth = InnerRectangle.Width - Figures.PieForTextArea;
                RecommendedHeight = (InnerRectangle.Width * 3 / 5) - Figures.PieForTextArea;
            }
        }
        #endregion


        /// <summary>
        /// Disposes whichever of the shared pens and brushes were created; the fields keep their
        /// references afterwards.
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

        #region Properties
        /// <summary>
        /// Exposes the factor captured by the last DrawGraph(int, int) call; it is null before the
        /// first one.
        /// </summary>
        public UnAxisFactors TempFactor
        {
            get
            {
                return tempFactor;
            }
        }

        #endregion

    }
}
