/*
 * Draws one series of a radar chart onto the shared Graphics object g. DrawGraph sizes a square
 * plot area inside the series list's graph rectangle and places one spoke per item at equal angles
 * starting straight up. For the first column only, it calls DrawDefaultRadar to paint the
 * background grid, axis, ticks and scale labels. It then maps each item's Y value to a distance
 * from the center using the axis factor's unit pixels, interval and minimum, draws markers and
 * item names, and joins the points as an outline or a filled polygon. Pens and brushes are kept in
 * fields between calls and released in Dispose.
 */
namespace Hippo.charts
{
	using System;
	using System.Drawing;



	/// <summary>
	/// BaseGraph에서 상속받은 클래스로 레이더차트를 처리함
	/// </summary>
	internal sealed class RadarGraph : BaseGraph, IUnCoordinate
	{
		#region 레이더차트와 가장 많이 관계하고 있는 멈버 (Data Factor와 관련있는 멤버)

		UnAxisFactors tempFactor;

		#endregion
	
		/// <summary>
		/// Values are placed by angle and distance from a center point, not on an x/y grid.
		/// </summary>
		public override CoordinateType GetCoordinateType()
		{
			return CoordinateType.UnCoordinate;
		}

		public override CoordinativeDirection  GetCoordinateDirection()
		{
            
			return CoordinativeDirection.None;
		}

		#region Member

		float RecommendedWidth;
		float RecommendedHeight;

		Pen PenPoint;
		SolidBrush SolPoint;
		Bitmap PointImage;
		PointF Zero;
		PointF CenterTop;
		Pen PlacePen;
		SolidBrush TextSol;
		/// <summary>
		/// Sign of the alpha step in DrawDefaultRadar: +1 while sectors grow more opaque, -1 while
		/// they fade.
		/// </summary>
		int flag = 1;
		#endregion


		/// <summary>
		/// Graphics 객체를 리턴하며 ColumnIndex에 따라 그래프의 Series의 Column을 결정한다.
		/// </summary>
		/// <param name="ColumnIndex">Column의 Index</param>
		/// <returns>레이더 차트의 Graphics 객체</returns>
		public override Graphics DrawGraph(int ColumnIndex, int SameColumnIndex)
		{
			// Cached in a field so DrawDefaultRadar and the TempFactor property see the same axis
			// settings as this call.
			tempFactor = tempseries.UnAxisFactor;

            // Space trimmed from the square's side and split evenly around it.
            int _BackValueVeritcalInterval = Figures.StarChartEmpty;
            PlacePen = new Pen(Color.FromArgb(50, Color.Gray), 1);
            TextSol = new SolidBrush(tempseries.Label.ForeColor);

			//GraphColor를 만듦 (ColumnIndex에 따른 Series Column의 색 및 Interval에 대응하는 음영0)
			Colors = new GraphColor(tempseries.SeriesColor, tempseries.Transparency, ColumnIndex);


			//차트의 색이 가지는 각각의 상황을 펜,브러시 형태로 만든다.
			tempPen = new Pen(Colors.GraphColorItems.MainColor);
            tempOutLinePen = new Pen(Colors.GraphColorItems.OutLineColor);
			tempSol = new SolidBrush(Colors.GraphColorItems.MainColor);
            tempShadowSol = new SolidBrush(Colors.GraphColorItems.ShadowColor);
            WhiteSol = new SolidBrush(Color.White);



			// The two branches cover every case: when the rectangle is at least as wide as it is
			// tall, the base is the full height; otherwise it is 3/5 of the width. Only
			// RecommendedHeight feeds graphArea below.
			if (_seriesList.GraphArea.GraphRectangle.Width >= _seriesList.GraphArea.GraphRectangle.Height)
			{
				RecommendedWidth = (_seriesList.GraphArea.GraphRectangle.Height) * 5 / 3;
				RecommendedHeight = (_seriesList.GraphArea.GraphRectangle.Height);
			}
			else if (_seriesList.GraphArea.GraphRectangle.Height > _seriesList.GraphArea.GraphRectangle.Width)
			{
				RecommendedWidth = (_seriesList.GraphArea.GraphRectangle.Width) ;
				RecommendedHeight = (_seriesList.GraphArea.GraphRectangle.Width) * 3 / 5 ;
			
			}
			// graphArea is a square of side RecommendedHeight - 2*Margin - E, where E is
			// StarChartEmpty. Example: a 400 x 300 rectangle with Margin 10 gives
			// RecommendedHeight 300, a side of 280 - E, and Left = rect.Left + 200 - 150 + 10 +
			// E/2, which centers it. E/2 is integer division.
			graphArea = new RectangleF(
				_seriesList.GraphArea.GraphRectangle.Left + _seriesList.GraphArea.GraphRectangle.Width  / 2 - RecommendedHeight/2+_seriesList.Margin+_BackValueVeritcalInterval/2,
				_seriesList.GraphArea.GraphRectangle.Top + _seriesList.GraphArea.GraphRectangle.Height / 2 - RecommendedHeight/2+_seriesList.Margin+_BackValueVeritcalInterval/2,
                RecommendedHeight - (_seriesList.Margin * 2) - _BackValueVeritcalInterval,
                RecommendedHeight - (_seriesList.Margin * 2) - _BackValueVeritcalInterval);

			
			Zero=new PointF(graphArea.Left+graphArea.Width/2,graphArea.Top+graphArea.Height/2);
			// Integer division, so the angles do not always close the circle: 7 items give 360/7 =
			// 51 degrees. An empty item list throws DivideByZeroException here.
			OneItemAngle=360/tempseries.items.Count;
			CenterTop = new PointF(Zero.X, Zero.Y - graphArea.Height / 2);
            // Pixels per scale ring: a 280-pixel-high area with itemCount 5 gives 140 / 5 = 28.
            tempFactor.Axis.UnitPixel = (graphArea.Height / 2) / (tempFactor.Axis.itemCount);
			// Grid, axis and scale labels are painted once, under the first series, so later
			// series draw over them.
			if(ColumnIndex==0)
			{
                DrawDefaultRadar();
			}
            
            #region

            xcount = 0;
            PointF[] p = new PointF[tempseries.items.Count];
            PointF[] pp = new PointF[tempseries.items.Count];

			// Angles run clockwise from -90, which is straight up because screen y grows downward.
			// With 7 items at 51 degrees they are -90, -39, 12, 63, 114, 165 and 216; the next,
			// 267, is still below 270, so the xcount check stops that extra pass.
			for(int i = -90; i < 270; i += OneItemAngle)
			{
				if(xcount == tempseries.items.Count)
				{
					break;
				}
				SeriesItem item = tempseries.items[xcount];
				double a = graphArea.Width;
				double b = graphArea.Height;

				// Ellipse radius at angle i. Because graphArea is square, a equals b and this
				// reduces to a / 2 whatever i is, for example 140 for a 280-pixel side, so l is
				// the spoke length.
				double l = (a * b / Math.Sqrt((Math.Pow(a,2) * Math.Pow( Math.Sin( i ), 2 ) + Math.Pow(b,2) *  Math.Pow( Math.Cos( i ), 2 )) * 4));
                string YValue = ChartUtility.CheckDataValidation(item.YValue.ToString());
                
                // With the next line this gives c = (Y - MinUnitValue) * UnitPixel / Interval.
                // Example: Y 35, Min 0, Interval 10 and UnitPixel 28 give 98 pixels from the
                // center. float.Parse throws on text it cannot read.
                float	c = float.Parse(YValue) * (float)(tempFactor.Axis.UnitPixel / tempFactor.Axis.Interval);
                c -= (float)(tempFactor.Axis.UnitPixel * (tempFactor.Axis.MinUnitValue / tempFactor.Axis.Interval));
				PointF b1 = new PointF(
					(float)(l * Math.Cos( i * Math.PI / 180)),
					(float)(l * Math.Sin( i * Math.PI / 180)));

				// p keeps the outer spoke tips, used for the outer outline; pp keeps the value
				// points.
				p.SetValue(new PointF(Zero.X+b1.X,Zero.Y+b1.Y),xcount);
				// Scales the spoke direction by c / l to reach the value, then shifts back by half
				// the marker width so the marker square is centered on it.
				PointF pt = new PointF(
					Zero.X + (float)(b1.X * c / l) - item.Points.Width / 2,
						Zero.Y + (float)(b1.Y * c / l) - item.Points.Width / 2);
						
				RectangleF pointarea=new RectangleF(pt ,new SizeF(item.Points.Width,item.Points.Width));
				item.FigurePoint=pt;
				pp.SetValue(new PointF(pointarea.X + pointarea.Width / 2,pointarea.Y + pointarea.Height / 2),xcount);
                // Values above the scale maximum still count in the polygon but get no marker.
                if (float.Parse(YValue) <= tempFactor.Axis.MaxUnitValue)
                {
                    // Frees the previous item's pen and brush before new ones replace them; the
                    // last pair stays in the fields until Dispose.
                    ChartUtility.Release(PenPoint, SolPoint);
                    // Color.Empty means no marker color was set, so the series outline and main
                    // colors are used instead.
                    if (item.Points.Color == Color.Empty)
                    {
                        PenPoint = new Pen(tempOutLinePen.Color);
                        SolPoint = new SolidBrush(tempSol.Color);
                    }
                    else
                    {
                        PenPoint = new Pen(item.Points.Color);
                        SolPoint = new SolidBrush(item.Points.Color);
                    }
                    PenPoint.Width = tempOutLinePen.Width;
                    switch (item.Points.PointType)
                    {
                        case PointType.None:
                            break;

                        case PointType.Circle:
                            g.DrawEllipse(PenPoint, pointarea);
                            g.FillEllipse(WhiteSol, pointarea);
                            break;

                        case PointType.FillCircle:
                            g.DrawEllipse(PenPoint, pointarea);
                            g.FillEllipse(SolPoint, pointarea);
                            break;

                        case PointType.Rectangle:
                            g.DrawRectangle(PenPoint, pointarea.X, pointarea.Y, pointarea.Width, pointarea.Height);
                            g.FillRectangle(WhiteSol, pointarea);
                            break;

                        case PointType.FillRectangle:
                            g.DrawRectangle(PenPoint, pointarea.X, pointarea.Y, pointarea.Width, pointarea.Height);
                            g.FillRectangle(SolPoint, pointarea);
                            break;

                        case PointType.Triangle:
                            PointF[] Triangle1 = new PointF[3];
                            Triangle1[0] = new PointF(pointarea.X + pointarea.Width / 2, pointarea.Y);
                            Triangle1[1] = new PointF(pointarea.X, pointarea.Y + pointarea.Height);
                            Triangle1[2] = new PointF(pointarea.X + pointarea.Width, pointarea.Y + pointarea.Height);

                            g.DrawPolygon(PenPoint, Triangle1);
                            g.FillPolygon(WhiteSol, Triangle1);
                            break;

                        case PointType.FillTriangle:
                            PointF[] Triangle2 = new PointF[3];
                            Triangle2[0] = new PointF(pointarea.X + pointarea.Width / 2, pointarea.Y);
                            Triangle2[1] = new PointF(pointarea.X, pointarea.Y + pointarea.Height);
                            Triangle2[2] = new PointF(pointarea.X + pointarea.Width, pointarea.Y + pointarea.Height);

                            g.DrawPolygon(PenPoint, Triangle2);
                            g.FillPolygon(SolPoint, Triangle2);
                            break;

                        case PointType.Image:
                            // The image is loaded from its path for each item, centered on the
                            // point at its own size, and released right after drawing.
                            if (item.Points.PointImage != null && item.Points.PointImage.Trim().Length > 0)
                            {
                                PointImage = new Bitmap(item.Points.PointImage);
                                g.DrawImage(PointImage, new PointF(pointarea.X + pointarea.Width / 2 - PointImage.Width / 2, pointarea.Y + pointarea.Height / 2 - PointImage.Height / 2));
                                PointImage.Dispose();
                            }
                            break;

                    }
                }

                SizeF TextSize = g.MeasureString(tempseries.items[xcount].Name, tempseries.items[xcount].Label.Font);
                float TextlineWidth = TextSize.Width;
                float TextlineHeight = g.MeasureString(tempseries.items[xcount].Name, tempseries.items[xcount].Label.Font).Height;
                // The name is centered horizontally on the spoke tip. Adding height * sin lifts it
                // fully above the tip at the top (sin -1) and pushes it below at the bottom (sin
                // 1), with no shift at the sides.
                PointF Desc = new PointF((float)(Zero.X + l * Math.Cos(i * Math.PI / 180) - TextlineWidth / 2),
                    (float)(Zero.Y + l * Math.Sin(i * Math.PI / 180) + TextlineHeight * Math.Sin(i * Math.PI / 180)));

                string temp = tempseries.items[xcount].Name;
                if (_seriesList.Radar.IsShowItemNames)
                {
                    g.DrawString(GetGoodLengthText(temp), tempseries.Label.Font, TextSol, Desc);
                }

				xcount++;				
			}
            // Both polygon shapes get the outer outline through the spoke tips here, once; the
            // rings in DrawDefaultRadar stop one step inside it.
            if (_seriesList.Radar.ShapeType == RadarShapeType.Polygon2)
            {
                if (ColumnIndex == 0)
                {
                    g.DrawPolygon(PlacePen, p);
                }
            }
			else if(_seriesList.Radar.ShapeType == RadarShapeType.Polygon1)
			{
                if (ColumnIndex == 0)
                {
                    g.DrawPolygon(PlacePen, p);
                }
			}
            #endregion

			// Any other RadarType draws no connecting shape, leaving only the markers.
			switch (tempseries.RadarType)
			{
				case RadarPointType.Line:
					g.DrawPolygon(tempPen, pp);
					break;

				case RadarPointType.Area:
                    // Outline in the outline color first, then the fill in the main color over it.
                    g.DrawPolygon(tempOutLinePen, pp);
					g.FillPolygon(tempSol, pp);
					break;
			}

			return g;
		}
        /// <summary>
        /// Paints the background for the chosen ShapeType, then the vertical axis line, tick marks
        /// and scale labels shared by every shape. It reads graphArea, Zero, OneItemAngle and
        /// tempFactor, so DrawGraph must set them before calling it.
        /// </summary>
        private void DrawDefaultRadar()
        {
            flag = -1;
            PointF[] pp = new PointF[tempseries.items.Count];
		
            if (_seriesList.Radar.ShapeType == RadarShapeType.Circle)
            {
                // Four gray ellipses offset 3 to 6 pixels, with alpha falling 100, 50, 30, 25,
                // form a soft shadow before the white face covers the center.
                RectangleF graphAreaShadow1 = new RectangleF(graphArea.X+3, graphArea.Y+3, graphArea.Width, graphArea.Height);
                RectangleF graphAreaShadow2 = new RectangleF(graphArea.X+4, graphArea.Y+4, graphArea.Width, graphArea.Height);
                RectangleF graphAreaShadow3 = new RectangleF(graphArea.X+5, graphArea.Y+5, graphArea.Width, graphArea.Height);
                RectangleF graphAreaShadow4 = new RectangleF(graphArea.X+6, graphArea.Y+6, graphArea.Width, graphArea.Height);

                
                g.FillEllipse(new SolidBrush(Color.FromArgb(100, Color.Gray)), graphAreaShadow1);
                g.FillEllipse(new SolidBrush(Color.FromArgb(50, Color.Gray)), graphAreaShadow2);
                g.FillEllipse(new SolidBrush(Color.FromArgb(30, Color.Gray)), graphAreaShadow3);
                g.FillEllipse(new SolidBrush(Color.FromArgb(25, Color.Gray)), graphAreaShadow4);
                g.FillEllipse(new SolidBrush(Color.White), graphArea);
                g.DrawEllipse(PlacePen, graphArea);

                if (_seriesList.Radar.FillBackground)
                {
                    xcount = 0;
                    for (int j = -90; j < 270; j += OneItemAngle)
                    {
                        // Stops at the item count when 360 does not divide evenly.
                        if (xcount == tempseries.items.Count)
                        {
                            break;
                        }
                        // Alpha rises by StarChartInnerCircleAlpha / item count per sector while
                        // the start angle is at most 90, falls afterward, and is clamped to 0
                        // through StarChartInnerCircleAlpha. tranAngle is a field, so it starts
                        // from whatever the previous sector or call left.
                        if (j > 90)
                        {
                            flag = -1;
                        }
                        else
                        {
                            flag = 1;
                        }
                        tranAngle += flag * Figures.StarChartInnerCircleAlpha / tempseries.items.Count;
                        if (tranAngle < 0)
                        {
                            tranAngle = 0;
                            flag = 1;
                        }
                        if (tranAngle >= Figures.StarChartInnerCircleAlpha)
                        {
                            tranAngle = Figures.StarChartInnerCircleAlpha;
                            flag = -1;
                        }
                        SolidBrush backgroundbrush = new SolidBrush(Color.FromArgb(tranAngle, _seriesList.Radar.BackColor));
                        g.FillPie(backgroundbrush, this.graphArea.X, this.graphArea.Y, this.graphArea.Width, this.graphArea.Height,
                            j, OneItemAngle);
                        g.DrawPie(PlacePen, this.graphArea, j, OneItemAngle);
                        xcount++;
                    }
                }
            }
            else if (_seriesList.Radar.ShapeType == RadarShapeType.Polygon1)
            {
                // Rings j = 0 to itemCount - 1 sit at radius l * j / itemCount, and ring 0
                // collapses to the center point. The outermost ring is drawn by DrawGraph.
                for (int j = 0; j < tempFactor.Axis.itemCount; j++)
                {
                    xcount = 0;

                    PointF[] p = new PointF[tempseries.items.Count];

                    for (int i = -90; i < 270; i += OneItemAngle)
                    {
                        if (xcount == tempseries.items.Count)
                        {
                            break;
                        }
                        double a = graphArea.Width;
                        double b = graphArea.Height;

                        double l = (a * b / Math.Sqrt((Math.Pow(a, 2) * Math.Pow(Math.Sin(i), 2) +
                            Math.Pow(b, 2) * Math.Pow(Math.Cos(i), 2)) * 4));

                        double c = l / tempFactor.Axis.itemCount * j;

                        PointF b1 = new PointF(
                            (float)(c * Math.Cos(i * Math.PI / 180)),
                            (float)(c * Math.Sin(i * Math.PI / 180)));

                        p.SetValue(new PointF(Zero.X + b1.X, Zero.Y + b1.Y), xcount);

                                    // On the first ring only, the full-length spoke tips are
                                    // collected in pp for the wedges below.
                                    if (j == 0)
                                    {
                                        PointF b11 = new PointF(
                                                (float)(l * Math.Cos(i * Math.PI / 180)),
                                                (float)(l * Math.Sin(i * Math.PI / 180)));
                                        pp.SetValue(new PointF(Zero.X + b11.X, Zero.Y + b11.Y), xcount);
                                    }

                        xcount++;

                    }
                   
                    // Draws a wedge from the center between each pair of adjacent spoke tips,
                    // shaded with the same rising and falling alpha as the circle sectors; the
                    // wedge outlines are drawn even when FillBackground is off.
                    if (j == 0)
                    {
                        int CC = 0;
                       
                        for (int i = -90; i < 270; i += OneItemAngle)
                        {
                            if (CC == tempseries.items.Count)
                            {
                                break;
                            }
                            if (CC > 0)
                            {
                                PointF z = Zero;
                                PointF l = pp[CC - 1];
                                PointF m = pp[CC];

                                g.DrawPolygon(PlacePen, new PointF[] { z, l, m });
                                if (i > 90)
                                {
                                    flag = -1;
                                }
                                else
                                {
                                    flag = 1;
                                }
                                tranAngle += flag * Figures.StarChartInnerCircleAlpha / tempseries.items.Count;
                                if (tranAngle < 0)
                                {
                                    tranAngle = 0;
                                    flag = 1;
                                }
                                if (tranAngle >= Figures.StarChartInnerCircleAlpha)
                                {
                                    tranAngle = Figures.StarChartInnerCircleAlpha;
                                    flag = -1;
                                }
                                using (SolidBrush backgroundbrush = new SolidBrush(Color.FromArgb(tranAngle, _seriesList.Radar.BackColor)))
                                {
                                    if (_seriesList.Radar.FillBackground)
                                    {
                                        g.FillPolygon(backgroundbrush, new PointF[] { z, l, m });
                                    }
                                }
                                
                            }
                            CC++;
                            
                        }
                    }
                    g.DrawPolygon(PlacePen, p);
                }
            }
            else if (_seriesList.Radar.ShapeType == RadarShapeType.Polygon2)
            {
                for (int j = 0; j < tempFactor.Axis.itemCount; j++)
                {
                    xcount = 0;

                    PointF[] p = new PointF[tempseries.items.Count];

                    for (int i = -90; i < 270; i += OneItemAngle)
                    {
                        if (xcount == tempseries.items.Count)
                        {
                            break;
                        }
                        double a = graphArea.Width;
                        double b = graphArea.Height;

                        double l = (a * b / Math.Sqrt((Math.Pow(a, 2) * Math.Pow(Math.Sin(i), 2) +
                            Math.Pow(b, 2) * Math.Pow(Math.Cos(i), 2)) * 4));

                        double c = l / tempFactor.Axis.itemCount * j;

                        PointF b1 = new PointF(
                        (float)(c * Math.Cos(i * Math.PI / 180)),
                        (float)(c * Math.Sin(i * Math.PI / 180)));
                        p.SetValue(new PointF(Zero.X + b1.X, Zero.Y + b1.Y), xcount);
                        
                        xcount++;
                        
                    }
                    if (_seriesList.Radar.FillBackground)
                    {
                        // Alpha falls ring by ring: itemCount 5 gives 255 / 5 = 51, so rings 0 to
                        // 4 get 255, 204, 153, 102 and 51. Each larger ring is filled after, and
                        // on top of, the smaller ones.
                        int c = 255 - (255 / tempFactor.Axis.itemCount * j);
                        using (SolidBrush backgroundbrush = new SolidBrush(Color.FromArgb(c, _seriesList.Radar.BackColor)))
                        {
                            g.FillPolygon(backgroundbrush, p);
                        }
                    }
                    g.DrawPolygon(PlacePen, p);
                }

            }
            // The pen copies color, dash style, caps and width from the axis line settings.
            Pen LinePen = new Pen(tempFactor.Axis.Line.LineColor);

            LinePen.DashCap = this.tempFactor.Axis.Line.DashCap;
            LinePen.DashStyle = this.tempFactor.Axis.Line.DashStyle;
            LinePen.EndCap = this.tempFactor.Axis.Line.EndCap;
            LinePen.StartCap = this.tempFactor.Axis.Line.StartCap;
            LinePen.Width = this.tempFactor.Axis.Line.LineWidth;
            if (tempFactor.Axis.Visible)
            {
                // The axis runs from the top of the area down to the center, along the upward
                // spoke.
                g.DrawLine(LinePen, new PointF(graphArea.Left+graphArea.Width/2, graphArea.Top), new PointF(graphArea.Left + graphArea.Width / 2, graphArea.Top + graphArea.Height / 2));
            }

			// i runs from 0 to itemCount inclusive, so Axis.LabelItems must hold itemCount + 1
			// entries.
			for (int i = 0; i < tempFactor.Axis.itemCount+1; i++)
			{
				if(i>0)
				{
					// Inset by UnitPixel * i on every side, so each circle ring is one unit
					// further in.
					RectangleF rec = new RectangleF(graphArea.X + tempFactor.Axis.UnitPixel * i ,
						graphArea.Y + tempFactor.Axis.UnitPixel * i,
						graphArea.Width - (tempFactor.Axis.UnitPixel * 2) * i,
                        graphArea.Height - (tempFactor.Axis.UnitPixel * 2) * i);
                    if (_seriesList.Radar.ShapeType == RadarShapeType.Circle)
                    {
                        g.DrawEllipse(PlacePen, rec);
                    }

                    if (tempFactor.Axis.Visible)
                    {
                        // A 5-pixel tick left of the axis at y = Top + UnitPixel * (i - 1),
                        // counted down from the top.
                        g.DrawLine(LinePen,
                            new PointF(graphArea.Left + graphArea.Width / 2 - 5, graphArea.Y + tempFactor.Axis.UnitPixel * (i - 1)),
                            new PointF(graphArea.Left + graphArea.Width / 2, graphArea.Y + tempFactor.Axis.UnitPixel * (i - 1)));
                    }
                }

                if (tempFactor.Axis.IsVisibleFigures)
                {
                    using (SolidBrush Textsol3 = new SolidBrush(tempFactor.Axis.ForeColor))
                    {
                        // Label i sits 3 pixels right of center and UnitPixel * i above it, so
                        // label 0 marks the center and the last label marks the outer edge.
                        g.DrawString(tempFactor.Axis.LabelItems[i].Text, tempFactor.Axis.LabelItems[i].Font, Textsol3,
                            new PointF(Zero.X + 3, Zero.Y - tempFactor.Axis.UnitPixel * i));
                    }
                }
			} 
            LinePen.Dispose();
		}

        /// <summary>
        /// Returns the name unchanged.
        /// </summary>
        private string GetGoodLengthText(string text)
        {
            return text;
        }
        #region IDisposable 멤버

        /// <summary>
        /// Each field is null-checked, so this can run even if DrawGraph never did.
        /// </summary>
        public override void Dispose()
        {
            if (tempOutLinePen != null)
                tempOutLinePen.Dispose();

            if (tempPen != null)
                tempPen.Dispose();

            if (tempSol != null)
                tempSol.Dispose();

            if (SolPoint != null)
                SolPoint.Dispose();

            if (PenPoint != null)
                PenPoint.Dispose();

            if (WhiteSol != null)
                WhiteSol.Dispose();

            if (PlacePen != null)
                PlacePen.Dispose();
        }

        #endregion

        #region Property
        int xcount;
        /// <summary>
        /// Current background alpha, carried from sector to sector and from call to call.
        /// </summary>
        int tranAngle;
        int OneItemAngle;

        /// <summary>
        /// The axis factor from the most recent DrawGraph call; null before the first one.
        /// </summary>
        public UnAxisFactors TempFactor
        {
            get
            {
                return tempFactor;
            }
        }
 
        RectangleF graphArea;

        #endregion
    }
}
