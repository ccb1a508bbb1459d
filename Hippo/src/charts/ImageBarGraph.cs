/*
 * Draws one series as vertical bars, with each bar an image file stretched over its rectangle,
 * plus optional 3D depth and balloons. DrawGraph first counts the series that share a category
 * slot. Then, for every pass and item, it picks colors, gets the bar width from GetVarWidth,
 * converts the Y value to pixels (remapped across scale-break ranges when they are on), places the
 * rectangle and draws the image. Both methods read tempFactor, which DrawGraph sets from the
 * series list before anything else, so GetVarWidth only works during a draw. Pens and brushes are
 * replaced for each item, and Dispose releases the last set.
 */
using System;
using System.Collections;
using System.Drawing;

namespace Hippo.charts
{
    internal class ImageBarGraph:BaseGraph,ICoordinate
    {
        /// <summary>
        /// Axis scaling and origin, taken from the series list at the start of each DrawGraph. It
        /// is null until the first draw, so TempFactor and GetVarWidth depend on a draw having
        /// begun.
        /// </summary>
        private AxisFactors tempFactor;

        #region BaseGraph 方法

        /// <summary>
        /// To get the type of Coordinate
        /// </summary>
        /// <returns></returns>
        public override CoordinateType GetCoordinateType()
        {
            return CoordinateType.Coordinate;
        }

        /// <summary>
        /// To get the coordinative direction,Which is Vertical if X is datetime or string,and Horizontal if Y is
        /// </summary>
        /// <returns></returns>
        public override CoordinativeDirection GetCoordinateDirection()
        {
            return CoordinativeDirection.Vertical;
        }

        /// <summary>
        /// draw image bar
        /// </summary>
        /// <param name="ColumnIndex"></param>
        /// <param name="SameColumnIndex"></param>
        /// <returns></returns>
        public override Graphics DrawGraph(int ColumnIndex,int SameColumnIndex)
        {
            tempFactor = _seriesList.AxisFactor;

            int i = 0;
            float ShadowStep = 0;
            float newx = 0;
            float newy = 0;
            // Holds one rectangle per item, filled in item order at index i; the balloon pass
            // reads them back in the same order.
            RectangleF[] barPoints = new RectangleF[tempseries.items.Count];
            int totalWidthCals  = 0;
            float validWidth = 0;

            // Counts the series whose chart type is Circular, Column, Cone or ImageBar, since
            // these sit side by side in one category slot. The count divides the slot width and
            // centres the group. Example: two such series give each bar half the width a single
            // one would get.
            IEnumerator serseslist = _seriesList.SeriesCollection.GetEnumerator();
            for(int j=0;j<_seriesList.SeriesCollection.Count;j++)
            {
                if(serseslist.MoveNext())
                {
                    Series tmpSeries = (Series)serseslist.Current;
                    if(tmpSeries.ChartType == ChartType.Circular || tmpSeries.ChartType ==ChartType.Column || tmpSeries.ChartType == ChartType.Cone || tmpSeries.ChartType == ChartType.ImageBar)
                    {
                        totalWidthCals++;
                    }
                }
            }

            i=0;

            // In 3D the bar is drawn once per pixel of depth, each pass shifted by k, so the
            // stacked copies form the side; in 2D there is a single pass.
            if(_seriesList.IsShow3D)
            {
                ShadowStep = tempFactor.ThreeDstepDepth;

            }
            else 
            {
                ShadowStep=1;

            }
        
            // A fractional depth gives its rounded-up count of passes. Balloons below are drawn
            // only when k equals ShadowStep - 1, which holds for a whole-number depth.
            for(int k=0;k<ShadowStep-0;k++)
            {
                 i=0;

                IEnumerator ie = tempseries.items.GetEnumerator();
                
                for(int j=0;j<tempseries.items.Count;j++)
                {
                    if(ie.MoveNext())
                    {

                        SeriesItem item = (SeriesItem)ie.Current;

                        // An item without its own color uses the series color; otherwise the
                        // item's color is used for this bar.
                        if(item.ItemColor == System.Drawing.Color.Empty)
                        {
                            //Single color
                            Colors   = new GraphColor(tempseries.SeriesColor,tempseries.Transparency,ColumnIndex);
                        }
                        else
                        {
                            //Multi color
                            Colors   = new GraphColor(item.ItemColor,tempseries.Transparency,ColumnIndex);
                        }

                        // Only an unset label color is filled in, with the outline color, and it
                        // stays on the item after the draw.
                        if(item.Label.ForeColor == System.Drawing.Color.Empty)
                        {
                            item.Label.ForeColor     = Colors.GraphColorItems.OutLineColor;
                        }



                        validWidth = GetVarWidth(totalWidthCals,item);

                        item.Column.Width = validWidth;

                        // Releases the previous item's pens and brushes before new ones are made;
                        // the last set lives until Dispose.
                        ChartUtility.Release(tempOutLinePen, tempShadowPen, tempSol, tempShadowSol);
                        tempOutLinePen           = new Pen(Colors.GraphColorItems.OutLineColor);
                        tempShadowPen            = new Pen(Colors.GraphColorItems.ShadowColor);
                        tempShadowPen.DashCap    = tempseries.Line.DashCap;
                        tempShadowPen.DashStyle  = tempseries.Line.DashStyle;
                        tempShadowPen.EndCap     = tempseries.Line.EndCap;
                        tempShadowPen.StartCap   = tempseries.Line.StartCap;

                        tempSol                  = new SolidBrush(Colors.GraphColorItems.MainColor);
                        tempShadowSol            = new SolidBrush(Colors.GraphColorItems.ShadowColor);

                        string sVal;
                        float val,stepval;
                        int scalebreakSameLabel;
                        float PreRange;
                        sVal = ChartUtility.CheckDataValidation(item.YValue.ToString());
                        // Height in pixels is the value times pixels per axis interval, signed by
                        // FlagDirectionTop. Example: YValue 30, UnitPixel 40 and Interval 10 give
                        // 120 before the sign.
                        val = tempFactor.FlagDirectionTop*(float.Parse(sVal)*(float)(tempFactor.YAxis.UnitPixel/tempFactor.YAxis.Interval));
                        // With scale breaks, the value is moved onto the compressed axis range by
                        // range, and the last range it falls in or lies above sets val. Example
                        // with ranges 0–100 and 500–600: value 550 gives 450 after the first range
                        // (0+550−100), then 400 in the second (stepval 0+500−100), so 400 is used.
                        if(_seriesList.AxisFactor.IsScaleBreak)
                        {
                            stepval = 0;
                            scalebreakSameLabel = 0;
                            PreRange = 0;
                            foreach(AxisScaleRange axr in _seriesList.AxisFactor.YAxis.AxisScaleRanges)
                            {
                                if(scalebreakSameLabel == 0)
                                {
                                    stepval+=axr.RangeStart;
                                    PreRange= axr.RangeEnd;
                                }
                                else
                                {
                                    stepval+=axr.RangeStart - PreRange;
                                    PreRange= axr.RangeEnd;
                                }
                                if(item.YValue>=axr.RangeStart && item.YValue<=axr.RangeEnd)
                                {		
                                    sVal = ChartUtility.CheckDataValidation(stepval.ToString());
                                    val = tempFactor.FlagDirectionTop*(float.Parse(sVal)*(float)(tempFactor.YAxis.UnitPixel/tempFactor.YAxis.Interval));
                                }
                                else if(item.YValue>axr.RangeEnd)
                                {
                                    sVal = ChartUtility.CheckDataValidation(Convert.ToString(stepval + item.YValue - axr.RangeEnd));
                                    val = tempFactor.FlagDirectionTop*(float.Parse(sVal)*(float)(tempFactor.YAxis.UnitPixel/tempFactor.YAxis.Interval));
                                }

                                scalebreakSameLabel ++;
                            }

                        }

                        // RectangleF needs a positive height, so the size uses the absolute value
                        // while val keeps its sign for placing the bar.
                        int ns =1;
                        if(val < 0)
                        {
                            ns =-1;
                        }

                        SizeF barSize = new SizeF(validWidth,(val*ns));

                
                        RectangleF theRect= new RectangleF();
                        if(_seriesList.IsShow3D)
                        {
                            
                            // In 3D, x is the centre of slot i, minus the pass offset k, minus
                            // half the bar width. It is then shifted by the depth once per step of
                            // ColumnIndex minus the series count, so each series sits at its own
                            // depth.
                            newx = tempFactor.Zero.X + (tempFactor.XAxis.UnitPixel * i + tempFactor.XAxis.UnitPixel/2) * tempFactor.FlagDirectionRight - k - validWidth/2 - (ColumnIndex-_seriesList.SeriesCollection.Count)*ShadowStep;
                            if(val < 0)
                            {
                                // A negative bar hangs from the zero line, while a positive one
                                // has its top val pixels above it; both move down by k and the
                                // series offset.
                                newy = tempFactor.Zero.Y + k + (ColumnIndex-_seriesList.SeriesCollection.Count)*ShadowStep;
                            }
                            else
                            {
                                newy = tempFactor.Zero.Y - val + k + (ColumnIndex-_seriesList.SeriesCollection.Count)*ShadowStep;
                            }

                            theRect = new RectangleF(new PointF(newx,newy),barSize);
                        }
                        else
                        {
                            // In 2D, x is the centre of slot i, moved back by half the whole
                            // group's width and forward by one bar width per SameColumnIndex.
                            // Example: UnitPixel 60, two series and width 18 put index 0 at 12 px
                            // past the slot start and index 1 at 30, so the pair spans 12 to 48
                            // around the centre at 30.
                            newx = tempFactor.XMinus.X + (tempFactor.XAxis.UnitPixel*i + tempFactor.XAxis.UnitPixel/2) * tempFactor.FlagDirectionRight - validWidth * totalWidthCals /2 + SameColumnIndex*validWidth;
                             
                            if(val < 0)
                            {
                                newy = tempFactor.Zero.Y;
                            }
                            else
                            {
                                newy = tempFactor.Zero.Y - (val - k);
                            }

                            theRect = new RectangleF(new PointF(newx,newy),barSize);

                        }

                        // For a bottom X axis, positive values keep the rectangle's top-left and
                        // negative ones use newy - val, which lies below it since val is negative.
                        // A top X axis swaps the two, and any other direction leaves FigurePoint
                        // as it was.
                        if(tempFactor.XAxis.Direction == AxisDirection.Bottom)
                        {
                            if(item.YValue<0)
                            {
                                item.FigurePoint = new PointF(newx,newy - val);
                            }
                            else
                            {
                                item.FigurePoint = new PointF(newx,newy);
                            }

                        }
                        else if(tempFactor.XAxis.Direction == AxisDirection.Top)
                        {
                            if(item.YValue<0)
                            {
                                item.FigurePoint = new PointF(newx,newy);
                            }
                            else
                            {
                                item.FigurePoint = new PointF(newx,newy - val);
                            }
                        }

                        barPoints.SetValue(theRect,i);

                        // With no image set, a fixed default path is written back to the item, so
                        // later draws use it too.
                        if(string.IsNullOrEmpty(item.Column.ImagesBarPath))
                        {
                            item.Column.ImagesBarPath = "C:\\Program Files\\ElvoLio\\image\\imagecbart.png";
                        }

                        // The image is loaded from file for every item on every pass and disposed
                        // right after; the rectangle's coordinates are truncated to whole pixels.
                        Image im = new Bitmap(item.Column.ImagesBarPath);
                        Rectangle rect = new Rectangle((int)barPoints[i].X,(int)barPoints[i].Y,(int)barPoints[i].Width,(int)barPoints[i].Height);
					
                        // Bicubic interpolation smooths the image as it is stretched to the bar's
                        // size.
                        g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;

                        g.DrawImage(im,rect);

                        im.Dispose();

                        i = i + 1;
                    }
                }

                // Balloons are drawn once, after the last pass, so they lie over the bars; X is
                // the bar's centre.
                if(k == ShadowStep-1)
                {
                    IEnumerator itemValue = tempseries.items.GetEnumerator();
                    for(int j=0;j<tempseries.items.Count;j++)
                    {
                        if(itemValue.MoveNext())
                        {
                            SeriesItem item = (SeriesItem)itemValue.Current;
                            if(item.Balloon!=null)
                            {
                                item.Balloon.X = barPoints[j].Left+barPoints[j].Width/2;
                                // Y goes on the bar's outer end: the top for positive values on a
                                // bottom axis, the bottom for positive values on a top axis, and
                                // the reverse for negatives. Any other direction uses the top.
                                if(item.YValue>=0 && tempFactor.XAxis.Direction == AxisDirection.Bottom)
                                {
                                    item.Balloon.Y= barPoints[j].Top;
                                }
                                else if(item.YValue>=0 && tempFactor.XAxis.Direction == AxisDirection.Top)
                                {
                                    item.Balloon.Y= barPoints[j].Bottom;
                                }
                                else if(item.YValue<0 && tempFactor.XAxis.Direction == AxisDirection.Bottom)
                                {
                                    item.Balloon.Y= barPoints[j].Bottom;
                                }
                                else if(item.YValue<0 && tempFactor.XAxis.Direction == AxisDirection.Top)
                                {
                                    item.Balloon.Y= barPoints[j].Top;
                                }
                                else
                                {
                                    item.Balloon.Y= barPoints[j].Top;
                                }


                                BalloonDrawer dr = new BalloonDrawer(item.Balloon);
                                // The drawer returns the Graphics to keep drawing on, and it
                                // replaces g.
                                g = dr.DrawBalloon(g);

                            }
                        }
                    }			
                }	
            }

            return g;
        }

        /// <summary>
        /// Returns one bar's width in pixels for the given count of series sharing a slot. The
        /// count is treated as 1 in 3D, for Bar or Gantt series and when stacking. The default is
        /// 3/5 of a slot divided by the count; Dynamic caps it at Figures.ColumnValueRecWidth, and
        /// Tight uses the whole share less 2 pixels, or 7/9 of the slot in stacked 3D. Example:
        /// UnitPixel 60 and count 3 give 12, or 18 when Tight. The result is also written to the
        /// series' column width.
        /// </summary>
        private float GetVarWidth(int valCount,SeriesItem item)
        {
            float validWidth = 0;
            float xu = tempFactor.XAxis.UnitPixel;
            int totalCalls = valCount;
           
            if(_seriesList.IsShow3D || tempseries.ChartType == ChartType.Bar || tempseries.ChartType == ChartType.Gantt || _seriesList.StackType != StackType.None )
            {
                totalCalls = 1;
            }

            validWidth = (xu *3/5 )/(totalCalls); 
            if(item.Column.WidthType == ColumnWidthType.Dynamic)
            {
                if(validWidth > Figures.ColumnValueRecWidth)
                {
                    validWidth = Figures.ColumnValueRecWidth;
                }
            }
            else if(item.Column.WidthType == ColumnWidthType.Tight)
            {
                validWidth = (xu)/(totalCalls) - 2;

                if(_seriesList.IsShow3D && _seriesList.StackType != StackType.None )
                {
                    validWidth = (xu*7/9)/(totalCalls); 
                }
            }


            tempseries.Column.Width = validWidth;

            return validWidth;
        }

        /// <summary>
        /// Dispose all temperary object,release memory back to OS
        /// </summary>
        public override void Dispose()
        {
            // Releases only the last pens and brushes made by DrawGraph; earlier ones were
            // released as each item replaced them.
            if(tempOutLinePen != null)
            {
                tempOutLinePen.Dispose();
            }
            if(tempShadowPen != null)
            {
                tempShadowPen.Dispose();
            }
            if(tempSol != null)
            {
                tempSol.Dispose();
            }
            if(tempShadowSol != null)
            {
                tempShadowSol.Dispose();
            }
        }


        #endregion

        #region Properties

        /// <summary>
        /// Get the Axis factors
        /// </summary>
        public AxisFactors TempFactor
        {
            get {return tempFactor;}
        }


        #endregion
    }

}
