/*
 * Draws one series as a smoothed curve through its points, then a marker at each point and, after
 * the last pass, the item balloons. DrawGraph makes the series pens and brushes once. For each
 * pass it converts every item's X and Y to pixels, draws the curve, and then draws the markers
 * with a pen and brush made and released for each marker. Y is remapped across scale-break ranges
 * when they are on, and X is placed by category slot on a string axis or by value otherwise. In 3D
 * the passes repeat once per pixel of depth, each offset by k, to build a ribbon. tempFactor is
 * set from the series list at the start of each draw.
 */
using System;
using System.Collections;
using System.Drawing;

namespace Hippo.charts
{
    internal sealed class SplineGraph:BaseGraph,ICoordinate
    {
        /// <summary>
        /// Null until the first DrawGraph sets it from the series list.
        /// </summary>
        private AxisFactors tempFactor;
        /// <summary>
        /// Marker image, pen and brush, recreated for each marker that uses them; the fields hold
        /// the latest ones.
        /// </summary>
        private Bitmap PointImage;
        private Pen PenPoint;
        private SolidBrush SolPoint;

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
        /// Draw
        /// </summary>
        /// <param name="ColumnIndex"></param>
        /// <param name="SameColumnIndex"></param>
        /// <returns></returns>
        public override System.Drawing.Graphics DrawGraph(int ColumnIndex,int SameColumnIndex)
        {
            tempFactor = _seriesList.AxisFactor;
            int i = 0;
            float ShadowStep = 0;
            PointF[] Points = new PointF[tempseries.items.Count];
            float newx = 0;
            float newy = 0;
     
            // A value of -1 mirrors category slots when the Y axis is on the right; it is used
            // only for a string X axis.
            float horizontalSign = 1;
            float verticalSign = 1;

            if(tempFactor.YAxis.Direction == AxisDirection.Right)
            {
                horizontalSign = -1;
            }
            // A value of -1 flips Y values when the X axis is at the top; the scale-break path
            // below uses FlagDirectionTop instead.
            if(tempFactor.XAxis.Direction == AxisDirection.Top)
            {
                verticalSign = -1;
            }

            Colors   = new GraphColor(tempseries.SeriesColor,tempseries.Transparency,ColumnIndex);

            tempOutLinePen           = new Pen(Colors.GraphColorItems.OutLineColor);
            // The outline width, which is the line width less half of it, is also copied onto
            // every marker pen.
            tempOutLinePen.Width     = tempseries.Line.LineWidth - tempseries.Line.LineWidth/2;
            tempPen                  = new Pen(Colors.GraphColorItems.MainColor);
            tempPen.DashCap          = tempseries.Line.DashCap;
            tempPen.DashStyle        = tempseries.Line.DashStyle;
            tempPen.EndCap           = tempseries.Line.EndCap;
            tempPen.StartCap         = tempseries.Line.StartCap;
            tempPen.Width            = tempseries.Line.LineWidth;
            tempShadowPen            = new Pen(Colors.GraphColorItems.ShadowColor);
            tempShadowPen.DashCap    = tempseries.Line.DashCap;
            tempShadowPen.DashStyle  = tempseries.Line.DashStyle;
            tempShadowPen.EndCap     = tempseries.Line.EndCap;
            tempShadowPen.StartCap   = tempseries.Line.StartCap;

            tempSol                  = new SolidBrush(Colors.GraphColorItems.MainColor);
            tempShadowSol            = new SolidBrush(Colors.GraphColorItems.ShadowColor);

            // White fill for the markers drawn as outlines only.
            WhiteSol                 = new SolidBrush(Color.White);

        
            if(_seriesList.IsShow3D)
            {
                ShadowStep = tempFactor.ThreeDstepDepth;
                // The caller's SameColumnIndex is replaced: in 3D it becomes ColumnIndex minus the
                // series count, giving each series its own depth offset, and in 2D it is 0.
                SameColumnIndex = ColumnIndex-_seriesList.SeriesCollection.Count;
            }
            else 
            {
                ShadowStep=1;
                SameColumnIndex = 0;
            }
            
            // One pass in 2D; in 3D one pass per pixel of depth, rounded up for a fractional
            // depth.
            for(int k=0;k<ShadowStep;k++)
            {

                i=0;

                IEnumerator ie = tempseries.items.GetEnumerator();

                for(int j=0;j<tempseries.items.Count;j++)
                {
                    if(ie.MoveNext())
                    {
                        SeriesItem item = (SeriesItem)ie.Current;

                        // Only an unset label color is filled in, with the shadow color, and it
                        // stays on the item.
                        if(item.Label.ForeColor == System.Drawing.Color.Empty)
                        {
                            item.Label.ForeColor     = Colors.GraphColorItems.ShadowColor;
                        }

                        string sValueY,sValueX;
                        float valy,valx,stepvaly;
                        int scalebreakSameLabel;
                        float PreRange;

                   
                        sValueY  = ChartUtility.CheckDataValidation(item.YValue.ToString());
                        sValueX  = ChartUtility.CheckDataValidation(item.XValue.ToString());

                        // Pixel offsets are the value times pixels per axis interval, with Y
                        // signed by verticalSign and X by FlagDirectionRight. Example: XValue 5,
                        // UnitPixel 40 and Interval 10 give 20.
                        valy  = verticalSign*(float.Parse(sValueY)*(float)(tempFactor.YAxis.UnitPixel/tempFactor.YAxis.Interval));
                        valx = tempFactor.FlagDirectionRight*(float.Parse(sValueX)*(float)(tempFactor.XAxis.UnitPixel/tempFactor.XAxis.Interval));
                        
				        // With scale breaks, the last range the value falls in or lies above sets
				        // valy. Example with ranges 0–100 and 500–600, value 650: the first range
				        // gives 550 (0+650−100), and the second gives 450 (400+650−600), so 450 is
				        // used.
				        if(_seriesList.AxisFactor.IsScaleBreak)
				        {
					        stepvaly = 0;
					        scalebreakSameLabel = 0;
					        PreRange = 0;
					        foreach(AxisScaleRange axr in _seriesList.AxisFactor.YAxis.AxisScaleRanges)
					        {
						        if(scalebreakSameLabel == 0)
						        {
							        stepvaly+=axr.RangeStart;
							        PreRange= axr.RangeEnd;
						        }
						        else
						        {
							        // For every range after the first, only the gap to PreRange, the
							        // end of the range before, is added.
							        stepvaly+=axr.RangeStart - PreRange;
							        PreRange= axr.RangeEnd;
						        }

						        if(item.YValue>=axr.RangeStart && item.YValue<=axr.RangeEnd)
						        {		
							        sValueY = ChartUtility.CheckDataValidation(stepvaly.ToString());
                                    valy = tempFactor.FlagDirectionTop*(float.Parse(sValueY)*(float)(tempFactor.YAxis.UnitPixel/tempFactor.YAxis.Interval));
						        }
						        else if(item.YValue>axr.RangeEnd)
						        {
							        sValueY = ChartUtility.CheckDataValidation(Convert.ToString(stepvaly + item.YValue - axr.RangeEnd));
                                    valy = tempFactor.FlagDirectionTop*(float.Parse(sValueY)*(float)(tempFactor.YAxis.UnitPixel/tempFactor.YAxis.Interval));
						        }
						       
						        scalebreakSameLabel ++;
					        }
				        }

                        // Each pass and each series moves the point down by k plus the series
                        // offset times the depth.
                        newy = tempFactor.Zero.Y - (valy-k-SameColumnIndex*ShadowStep);

                        if(tempFactor.XAxis.DataType == AxisDataType.String)
                        {
                            // On a string axis, the point sits at the centre of category slot i,
                            // UnitPixel × (i + 0.5) from the origin. Example: UnitPixel 40 and i 2
                            // give 100. The series offset then moves it left.
                            newx = tempFactor.Zero.X + tempFactor.XAxis.UnitPixel * (i + 1) * horizontalSign - tempFactor.XAxis.UnitPixel / 2 * horizontalSign - SameColumnIndex*ShadowStep;
                        }
                        else
                        {
                            // Other axis types place X by value, moved left by k and the series
                            // offset.
                            newx =  tempFactor.Zero.X+(valx-k  - SameColumnIndex*ShadowStep);
                        }

                        // The curve point is shifted a further k left of FigurePoint, so in 3D the
                        // two differ by k.
                        Points.SetValue(new PointF(newx-k,newy),i);
                        item.FigurePoint    = new PointF(newx,newy);
		
			            i = i + 1;
                    }
                }
 
                // Any exception from DrawCurve is swallowed, so the markers and balloons are still
                // drawn.
                try
                {
                    if(_seriesList.IsShow3D)
                    {					
                        // In 3D the first and last passes use the shadow pen, outlining the
                        // ribbon's front and back, and the passes between use the main pen.
                        if(k == 0 || k == ShadowStep-1)
                        {							
                            g.DrawCurve(tempShadowPen,Points,Figures.SplineChartDefaultTention);					
                        }
                        else
                        {						
                            g.DrawCurve(tempPen,Points,Figures.SplineChartDefaultTention);					
                        }
						
                    }
                    else
                    {				
                        g.DrawCurve(tempPen,Points,Figures.SplineChartDefaultTention);
      
                    }
                }
                catch
                {
                }
                i=0;
                //Draw Points
                IEnumerator itemValue = tempseries.items.GetEnumerator();
                for(int j=0;j<tempseries.items.Count;j++)
                {
                    if(itemValue.MoveNext())
                    {
                        SeriesItem item = (SeriesItem)itemValue.Current;
                        // Marker square of side Points.Width, centred on this pass's curve point.
                        RectangleF rf =new RectangleF(Points[i].X-item.Points.Width/2,Points[i].Y-item.Points.Width/2,item.Points.Width,item.Points.Width);
                        // A marker without its own color uses the series outline color for its
                        // edge and the main color for its fill.
                        if(item.Points.Color == Color.Empty)
                        {
                            PenPoint = new Pen(tempOutLinePen.Color);
                            SolPoint = new SolidBrush(tempSol.Color);

				        }
				        else
				        {
                            PenPoint = new Pen(item.Points.Color);
                            SolPoint = new SolidBrush(item.Points.Color);
				        }

                        // Every marker's edge has the same width as the outline pen.
                        PenPoint.Width  = tempOutLinePen.Width;

                        // Circle, Rectangle and Triangle are outlined and then filled white, while
                        // their Fill variants use the marker brush. Because the fill is drawn
                        // after the outline, it covers the inner half of the stroke.
                        switch(item.Points.PointType)
                        {
                            case PointType.Circle:

                                g.DrawEllipse(PenPoint,rf);
                                g.FillEllipse(WhiteSol,rf);

                                break;

                            case PointType.FillCircle:

                                g.DrawEllipse(PenPoint,rf);
                                g.FillEllipse(SolPoint,rf);

                                break;

                            case PointType.Rectangle:

                                g.DrawRectangle(PenPoint,rf.X,rf.Y,rf.Width,rf.Height);
                                g.FillRectangle(WhiteSol,rf);

                                break;

                            case PointType.FillRectangle:

						        g.DrawRectangle(PenPoint,rf.X,rf.Y,rf.Width,rf.Height);
						        g.FillRectangle(SolPoint,rf);

                                break;

                            case PointType.Triangle:
                                
                                // The triangle's apex is at the top centre of the square and its
                                // base runs along the bottom edge.
                                PointF[] ps = new PointF[]{new PointF(rf.X+rf.Width/2,rf.Y),new PointF(rf.X,rf.Y+rf.Height),new PointF(rf.X+rf.Width,rf.Y+rf.Height)}; 
                            
						        g.DrawPolygon(PenPoint,ps);
						        g.FillPolygon(WhiteSol,ps);

                                break;

                            case PointType.FillTriangle:

                                PointF[] pss = new PointF[]{new PointF(rf.X+rf.Width/2,rf.Y),new PointF(rf.X,rf.Y+rf.Height),new PointF(rf.X+rf.Width,rf.Y+rf.Height)}; 
						        g.DrawPolygon(PenPoint,pss);
						        g.FillPolygon(SolPoint,pss);

                                break;

                            case PointType.Image:

                                // An image marker is loaded from the given path and drawn at its
                                // own size, centred on the point; an empty or blank path draws
                                // nothing.
                                if(item.Points.PointImage != null && item.Points.PointImage.Trim().Length > 0)
                                {
                                    PointImage = new Bitmap(item.Points.PointImage);
                                    g.DrawImage(PointImage,new PointF(rf.X+rf.Width/2 - PointImage.Width /2,rf.Y+rf.Height/2 - PointImage.Height /2));
                                    PointImage.Dispose();
						                                    
                                }

                                break;

                            case PointType.None:

                                break;

                        }

                        // Markers are drawn on every pass, and their pen and brush are released
                        // right away.
                        PenPoint.Dispose();
                        SolPoint.Dispose();

                        i = i + 1;
                    }
                }
 
			
                // Balloons are drawn once, after the last pass, at each marker's centre, which is
                // that pass's curve point.
                if(k == ShadowStep-1)
                {
                    IEnumerator ie2 = tempseries.items.GetEnumerator();
                    for(int j=0;j<tempseries.items.Count;j++)
                    {
                        if(ie2.MoveNext())
                        {
                            SeriesItem item = (SeriesItem)ie2.Current;
                            RectangleF rf =new RectangleF(Points[j].X-item.Points.Width/2,Points[j].Y-item.Points.Width/2,item.Points.Width,item.Points.Width);

                            if(item.Balloon!=null)
                            {
                                item.Balloon.X = rf.Left+rf.Width/2;
                                item.Balloon.Y= rf.Top+rf.Height/2;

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
        /// Dispose all temperary object,release memory back to OS
        /// </summary>
        public override void Dispose()
        {
            // The series' pens and brushes are made once a draw; each marker's pen and brush are
            // released as soon as the marker is drawn.
            if(tempOutLinePen != null)
            {
                tempOutLinePen.Dispose();
            }
            if(tempPen != null)
            {
                tempPen.Dispose();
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
            if(WhiteSol != null)
            {
                WhiteSol.Dispose();
            }

            if(SolPoint!=null)
            {
                SolPoint.Dispose();
            }

            if(PointImage != null)
            {
                PointImage.Dispose();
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
