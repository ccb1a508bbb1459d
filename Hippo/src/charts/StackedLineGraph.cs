/*
 * Draws one series of a stacked line chart, optionally as a filled area and optionally with a 3D
 * depth band, onto the Graphics g it inherits from BaseGraph. DrawGraph turns each item's Y value
 * into a pixel height and lifts it by the running totals in PreStackarr, so each series sits on
 * those drawn before it. It then draws the area, the line, the markers and the balloons.
 * PreStackarr, PreStackarr2 and PreStackarr3 carry state from one call to the next, so the results
 * depend on series being drawn in ascending ColumnIndex order starting at 0. Dispose releases pens
 * and brushes left by the last call.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using Hippo;

namespace Hippo.charts
{
    internal class StackedLineGraph : BaseGraph,ICoordinate
    {
        /// <summary>
        /// Axis scaling taken from the series list at the start of DrawGraph; it stays unset until
        /// DrawGraph has run.
        /// </summary>
        private AxisFactors tempFactor;
        #region 함수
        /// <summary>
        /// PenPoint and SolPoint are fields so that the pair made for the last marker drawn can
        /// still be released in Dispose.
        /// </summary>
        private Bitmap PointImage ;
        private SolidBrush SolPoint ;
        private Pen PenPoint ;
        public AxisFactors TempFactor
        {
            get
            {
                return tempFactor;
            }
        }
        /// <summary>
        /// Fixed answers that mark this graph as coordinate-based with a vertical direction.
        /// </summary>
        public override CoordinateType GetCoordinateType()
        {
            return CoordinateType.Coordinate;
        }
        public override CoordinativeDirection GetCoordinateDirection()
        {

            return CoordinativeDirection.Vertical;
        }
        /// <summary>
        /// Returns the same Graphics it was given unless a balloon drawer hands back another one,
        /// in which case that one is returned.
        /// </summary>
        public override Graphics DrawGraph(int ColumnIndex, int SameColumnIndex)
        {
            int j=0;
            float z=0;
            float x=0;
            float y=0;
            
            
            // One pixel position per item for the current depth layer; it is refilled on every
            // pass of the layer loop.
            PointF[] Point = new PointF[tempseries.items.Count];
            // Corners of the left (First) and right (Last) end faces of the 3D area band, in this
            // order: back line point, back baseline, front baseline, front line point.
            PointF[] Last = new PointF[4];
            PointF[] First = new PointF[4];

            this.tempFactor = _seriesList.AxisFactor;
            Colors = new GraphColor(tempseries.SeriesColor, tempseries.Transparency, ColumnIndex);
            tempOutLinePen = new Pen(Colors.GraphColorItems.OutLineColor); 
            // The outline is half as wide as the series line, for example 2 for a LineWidth of 4.
            tempOutLinePen.Width = tempseries.Line.LineWidth-tempseries.Line.LineWidth/2;
            tempPen = new Pen(Colors.GraphColorItems.MainColor);

            // An area chart ignores the series' dash and cap settings and always uses a 2-pixel
            // line.
            if( this._seriesList.AreaType!=AreaType.LineArea )
            {
                tempPen.DashCap =this.tempseries.Line.DashCap;
                tempPen.DashStyle = this.tempseries.Line.DashStyle;
                tempPen.EndCap = this.tempseries.Line.EndCap;
                tempPen.StartCap = this.tempseries.Line.StartCap;
                tempPen.Width=this.tempseries.Line.LineWidth;
            }else
            {
                tempPen.Width=2;
            }
            
            
            
            
            tempShadowPen = new Pen(Colors.GraphColorItems.ShadowColor);
            if( this._seriesList.AreaType!=AreaType.LineArea )
            {
                tempShadowPen.DashCap = this.tempseries.Line.DashCap;
                tempShadowPen.DashStyle = this.tempseries.Line.DashStyle;
                tempShadowPen.EndCap = this.tempseries.Line.EndCap;
                tempShadowPen.StartCap = this.tempseries.Line.StartCap;
            }

            tempSol = new SolidBrush(Colors.GraphColorItems.MainColor);
            tempShadowSol = new SolidBrush(Colors.GraphColorItems.ShadowColor); 
            WhiteSol = new SolidBrush(Color.White);

            float n=0;
            // In 3D, z is the number of one-pixel depth layers. n is 0 for the last series and
            // more negative for earlier ones; with 3 series, ColumnIndex 0 gives n = 0 + 1 - 3 =
            // -2. In 2D a single layer is drawn.
            if (_seriesList.IsShow3D)
            {
                z=tempFactor.ThreeDstepDepth;
                n = ColumnIndex + 1 - _seriesList.SeriesCollection.Count;
            }
            else
            {
                z=1;
                n = 0;
            }

            // Each pass draws a copy of the series shifted by one more pixel left and one more
            // pixel down. The first pass (z1 = 0) is the back of the band and the last pass (z1 =
            // z - 1) is the front.
            for (int z1=0;z1<z;z1++)
            {
                j=0;

                IEnumerator ie = tempseries.items.GetEnumerator();

                for (int count = 0; count < tempseries.items.Count; count++)
                {
                    if (ie.MoveNext())
                    {
                        SeriesItem ser = (SeriesItem)ie.Current;

                        if(ser.Label.ForeColor == Color.Empty)
                        {
                            ser.Label.ForeColor = Colors.GraphColorItems.OutLineColor;
                        }
                        String str = ChartUtility.CheckDataValidation(ser.YValue.ToString());

                        // Pixel height of the value, for example 20 with UnitPixel 40 and Interval
                        // 20 gives 20 * 40 / 20 = 40, with its sign set by FlagDirectionTop.
                        float gh = tempFactor.FlagDirectionTop * (float.Parse(str) * (float)(tempFactor.YAxis.UnitPixel / tempFactor.YAxis.Interval));


                        // With scale breaks, Divider adds the first range's start and then each
                        // gap between a range's start and the previous range's end. A value inside
                        // a range is placed at the running Divider. A value above a range is
                        // placed at Divider plus its excess over that range's end. Later ranges
                        // overwrite the results of earlier ones.
                        if(_seriesList.AxisFactor.IsScaleBreak)
                        {
                            float Divider = 0;
                            int DividerIndex = 0;
                            float GreatDividerIndex = 0;

                            foreach(AxisScaleRange AxisScaleRangeItem in _seriesList.AxisFactor.YAxis.AxisScaleRanges)
                            {
                                if(DividerIndex == 0)
                                {
                                    Divider += AxisScaleRangeItem.RangeStart;
                                    GreatDividerIndex = AxisScaleRangeItem.RangeEnd;
                                }
                                else
                                    Divider += AxisScaleRangeItem.RangeStart - GreatDividerIndex;
                                GreatDividerIndex = AxisScaleRangeItem.RangeEnd;

                                if(ser.YValue >= AxisScaleRangeItem.RangeStart && ser.YValue <= AxisScaleRangeItem.RangeEnd)
                                {
                                    str = ChartUtility.CheckDataValidation(Divider.ToString());
                                    gh = tempFactor.FlagDirectionTop * (float.Parse(str) * (float)(tempFactor.YAxis.UnitPixel / tempFactor.YAxis.Interval));
                                }
                                else if(ser.YValue > AxisScaleRangeItem.RangeEnd)
                                {
                                    str = ChartUtility.CheckDataValidation(Convert.ToString(Divider + ser.YValue - AxisScaleRangeItem.RangeEnd));
                                    gh = tempFactor.FlagDirectionTop * (float.Parse(str) * (float)(tempFactor.YAxis.UnitPixel / tempFactor.YAxis.Interval));
                                }

                                DividerIndex++;
                            }
                        }

                        // Items sit in the middle of their category slot. For example, Zero.X 50,
                        // UnitPixel 40, j 2 and z 1 give 50 + (80 + 20) * 1 + 1 = 151.
                        x = this.tempFactor.Zero.X + (this.tempFactor.XAxis.UnitPixel*j + this.tempFactor.XAxis.UnitPixel/2) * tempFactor.FlagDirectionRight+z;
                        // The point is lifted by the stack below it. For example, Zero.Y 300,
                        // PreStackarr 60, gh 40, z1 0 and z 1 give 300 - (60 + 40 + 1) = 199.
                        y = this.tempFactor.Zero.Y - (this.PreStackarr[count] + gh-z1+z);
                        Point.SetValue(new PointF(x-z1, y), count);

                        // The running total grows only on the last layer, so every layer of this
                        // series uses the same base.
                        if(z1==z-1)
                            PreStackarr[count] += gh;

                        // The last layer to write this is the front one, so FigurePoint ends at
                        // the front position without the x - z1 shift.
                        ser.FigurePoint = new PointF(x,y);

                        j++;
                    }
                }
                if(_seriesList.AreaType==AreaType.LineArea)
                {
                    // Holds the baseline points first, then the line points in reverse order. With
                    // three items it holds t0, t1, t2, P2, P1, P0, which traces a closed outline.
                    PointF[] AreaPoint = new PointF[Point.Length * 2];
                    PointF[] side = new PointF[4];
                    // Only the back and front layers build and fill the area; the inner layers add
                    // only lines and markers.
                    if(z1 == 0 || z1 == z - 1)
                    {
                        for (int i = 0; i < Point.Length; i++)
                        {
                            PointF t = new PointF();

                            float FirstY =this.tempFactor.Zero.Y - z, 
                                PreY =this.tempFactor.Zero.Y - z;

                            // The arrays are read before this series overwrites them, so a later
                            // series uses the previous series' front and back tops as its
                            // baseline. The first series uses the axis line lifted by z instead.
                            if (ColumnIndex != 0)
                            {
                                FirstY = PreStackarr2[i];
                                PreY = PreStackarr3[i];
                            }
								
                            if(z1==z-1)
                                PreStackarr2[i]=Point[i].Y;

                            if(z1 == 0)
                                PreStackarr3[i] = Point[i].Y;

                            if (!_seriesList.IsShow3D)
                                t = new PointF(Point[i].X, FirstY);
                            else
                            {
                                float z3 = n;
                                int u=1;
                                // In a stacked 3D chart the layer offset z3 is dropped, and every
                                // series after the first also drops the extra depth step u.
                                if(_seriesList.StackType != StackType.None)
                                {
                                    z3=0;
                                    if( ColumnIndex>0)
                                    {
                                        u=0;
                                    }
                                }
                                // On the back layer the baseline point is offset by z3 * z. For
                                // example, n -2 and z 5 raise it by 10 pixels when the chart is
                                // not stacked. The back corners of both end faces are recorded
                                // here.
                                if(z1 == 0)
                                {
                                    t = new PointF(Point[i].X,PreY+ z3*z);
                                    if(i==0)
                                    {
                                        First.SetValue(Point[0], 0);
                                        First.SetValue(t, 1);
                                    }
                                    if(i==Point.Length-1)
                                    {
                                        Last.SetValue(Point[Point.Length - 1], 0);
                                        Last.SetValue(t, 1);
                                    }
                                }	
                                if(z1==z-1)
                                {
                                    t = new PointF(Point[i].X, FirstY + (z3+u)*z);
                                    if(i==0)
                                    {
                                        First.SetValue(t, 2);
                                        First.SetValue(Point[0], 3);
                                        // The left end face is filled only when the Y axis
                                        // direction is Right, and the right end face only when it
                                        // is Left. In the other case just the face's front edge is
                                        // drawn.
                                        if(tempFactor.YAxis.Direction ==AxisDirection.Right)
                                        {
                                            g.FillPolygon(tempShadowSol, First, FillMode.Winding);
                                            g.DrawPolygon(tempOutLinePen, First);
                                        }
                                        else
                                            g.DrawLine(tempOutLinePen,First[2],First[3]);
                                        side.SetValue(First[1], 0);
                                        side.SetValue(First[2], 1);									
                                    } 
                                    if(i==Point.Length-1)
                                    {
                                        Last.SetValue(t, 2);
                                        Last.SetValue(Point[Point.Length - 1], 3);
                                        if(tempFactor.YAxis.Direction ==AxisDirection.Left)
                                        {
                                            g.FillPolygon(tempShadowSol, Last, FillMode.Winding);
                                            g.DrawPolygon(tempOutLinePen, Last);
                                        }
                                        else
                                            g.DrawLine(tempOutLinePen,Last[2],Last[3]);

                                        side.SetValue(Last[2], 2);
                                        side.SetValue(Last[1], 3);

                                        // The bottom face, built from the back and front
                                        // baselines, is filled when the X axis is on top or the Y
                                        // range goes below zero. In a stacked chart only the first
                                        // series fills it.
                                        if(tempFactor.XAxis.Direction ==AxisDirection.Top 
                                            ||tempFactor.YAxis.MinUnitValue<0 ||tempFactor.YAxis.MaxUnitValue<0) 
                                        {
                                            if(_seriesList.StackType == StackType.None)
                                            {	
                                                g.FillPolygon(tempShadowSol, side, FillMode.Winding);
                                            }
                                            else if(ColumnIndex ==0)
                                            {
                                                g.FillPolygon(tempShadowSol, side, FillMode.Winding);} 
                                        }
                                    } 
                                } 
                            }
                            AreaPoint.SetValue(t, i);
                        }
                        // Appends the line points from last to first so that the polygon runs back
                        // along the top edge.
                        int m=Point.Length;
                        for (int p = Point.Length; p > 0; p--) 
                        {
                            AreaPoint.SetValue(Point[p-1], m);
                            m++;
                        }
                        // A gradient fill runs from the first point to the last, from the main
                        // colour to the shadow colour, and is painted on both the back and front
                        // layers. A solid fill is painted only on the front layer.
                        if(this.tempseries.Line.AreaDesignType == AreaDesignType.Gradation)
                        {							
                            LinearGradientBrush second = new LinearGradientBrush(Point[0], Point[Point.Length - 1], 
                                Colors.GraphColorItems.MainColor,Colors.GraphColorItems.ShadowColor);
                            g.FillPolygon(second, AreaPoint,FillMode.Alternate);
                            second.Dispose();
                        }	
                        else if(z1==z-1)
                        {
                            
                            g.FillPolygon(tempSol, AreaPoint,FillMode.Alternate);
                        }
                    }
                }
                // DrawLines needs at least two points, so a series with fewer items throws here.
                // The empty catch lets drawing go on with the markers.
                try
                {
                    if(this._seriesList.IsShow3D)
                    {
                        // The back and front layers use the shadow pen, which outlines the depth
                        // band; the inner layers fill it in with the main colour.
                        if(z1 == 0 || z1 == z - 1)
                            g.DrawLines(tempShadowPen, Point);
                        else
                            g.DrawLines(tempPen, Point);
                    }	
                    else
                        g.DrawLines(tempPen, Point);
                }
                catch
                {
                }
				
                j=0;
                IEnumerator ien = tempseries.items.GetEnumerator();
                for(int count = 0; count < tempseries.items.Count; count++)
                {
                    if(ien.MoveNext())
                    {
                        SeriesItem ser = (SeriesItem)ien.Current;
                        // The marker box is centred on the point. For example, a width of 8 puts
                        // its corner 4 pixels left of and 4 pixels above the point.
                        RectangleF r = new RectangleF(Point[j].X -  ser.Points.Width/2, Point[j].Y - ser.Points.Width/2, ser.Points.Width, ser.Points.Width);
                        
                        // A marker without its own colour takes the series outline and fill
                        // colours. A new pen and brush are made for every item, once the item
                        // before has released its pair.
                        ChartUtility.Release(PenPoint, SolPoint);
                        if(ser.Points.Color == Color.Empty) 
                        {
                            PenPoint = new Pen(tempOutLinePen.Color);
                            SolPoint = new SolidBrush(tempSol.Color);
                        }    
                        else
                        {
                            PenPoint = new Pen(ser.Points.Color);
                            SolPoint = new SolidBrush(ser.Points.Color);
                        }

                        // The plain shapes use the series outline with a white fill. The Fill
                        // variants use the marker pair chosen above.
                        switch(ser.Points.PointType)
                        {
                            case PointType.Circle :
                                g.DrawEllipse(tempOutLinePen, r);
                                g.FillEllipse(WhiteSol, r);
                                break;
							
                            case PointType.FillCircle :
                                g.DrawEllipse(PenPoint, r);
                                g.FillEllipse(SolPoint, r);
                                break;
							
                            case PointType.Rectangle :
                                g.DrawRectangle(tempOutLinePen, r.X, r.Y, r.Width, r.Height);
                                g.FillRectangle(WhiteSol, r);
                                break;
								
                            case PointType.FillRectangle :
                                g.DrawRectangle(PenPoint, r.X, r.Y, r.Width, r.Height);
                                g.FillRectangle(SolPoint, r);
                                break;
								
                            case PointType.Triangle :	
                                PointF[] tri = {new PointF(r.X + r.Width/2, r.Y), 
                                                   new PointF(r.X, r.Y + r.Height), 
                                                   new PointF(r.X+r.Width, r.Y + r.Height)};
                                g.DrawPolygon(tempOutLinePen, tri);
                                g.FillPolygon(WhiteSol, tri);
                                break;
								
                            case PointType.FillTriangle :
                                PointF[] tri1 = {new PointF(r.X + r.Width/2, r.Y), 
                                                   new PointF(r.X, r.Y + r.Height), 
                                                   new PointF(r.X+r.Width, r.Y + r.Height)};
                                g.DrawPolygon(PenPoint, tri1);
                                g.FillPolygon(SolPoint, tri1);
                                break;	
								
                            case PointType.Image :
                                // The image is loaded from the given path for every marker on
                                // every layer, centred on the point by its pixel size, and
                                // released straight away.
                                if(ser.Points.PointImage != null && ser.Points.PointImage.Trim().Length > 0 )
                                {						
                                    PointImage = new Bitmap(ser.Points.PointImage);
                                    g.DrawImage(PointImage, new PointF(r.X + r.Width/2 - PointImage.Width/2, r.Y + r.Height/2 - PointImage.Height/2));
                                    PointImage.Dispose();
                                }
                                break;
							
                            case PointType.None :
                                break;
                        }

                        j++;
                    }
                }
                // Balloons are placed only once, at the centres of the front layer's markers.
                if(z1==z-1)
                {
                    IEnumerator ienu = tempseries.items.GetEnumerator();
                    for(int count = 0; count < tempseries.items.Count; count++)
                    {
                        if(ienu.MoveNext())
                        {
                            SeriesItem ser = (SeriesItem)ienu.Current;
                            RectangleF r = new RectangleF(Point[count].X -  ser.Points.Width/2, Point[count].Y - ser.Points.Width/2, ser.Points.Width, ser.Points.Width);
                            if(ser.Balloon != null)
                            {
                                ser.Balloon.X = r.Left + r.Width/2;
                                ser.Balloon.Y = r.Top + r.Height/2;

                                BalloonDrawer balloonDrawer = new BalloonDrawer(ser.Balloon);
                                // The drawer's returned Graphics replaces g, and later drawing and
                                // the method's result use it.
                                g = balloonDrawer.DrawBalloon(g);
                            }
                        }
                    }
                }
            }
            return g;
        }
        /// <summary>
        /// Releases the outline and shadow pens, the last marker pen and brush, and the main and
        /// shadow brushes. Each is checked for null because DrawGraph may never have run.
        /// </summary>
        public override void Dispose()
        {
            if(tempOutLinePen!=null)
                tempOutLinePen.Dispose();
            if(tempShadowPen!=null)
                tempShadowPen.Dispose();
            if(SolPoint!=null)
                SolPoint.Dispose();
            if(PenPoint!=null)
                PenPoint.Dispose();
            if (tempSol!=null)
                tempSol.Dispose();
            if(tempShadowSol!=null)
                tempShadowSol.Dispose();

        }
        #endregion
    }
}
