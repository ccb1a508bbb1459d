/*
 * Draws the items of the series in tempseries as columns: cylinders with elliptical caps in 3D,
 * gradient-filled rectangles in 2D. Balloons are then placed over the drawn columns. DrawGraph
 * first captures the list's axis factors, which GetVarWidth also reads. It counts the column-like
 * series to size each column and converts each item value into a pixel height from the Y axis's
 * UnitPixel and Interval, compressing heights past any scale-break ranges. For each item it
 * records the drawn rectangle and writes the column width and figure point back onto the item; the
 * recorded rectangles later position the balloons.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using Hippo;

namespace Hippo.charts
{
	//圆形图、直方图、锥图、图像条型图
	internal sealed class CircularGraph : BaseGraph,ICoordinate
	{
		/// <summary>
		/// Axis factors of the series list, captured at the start of each DrawGraph call and read
		/// by GetVarWidth; null until the first call.
		/// </summary>
		private AxisFactors tempFactor;
		public override CoordinateType GetCoordinateType()
		{
			return CoordinateType.Coordinate;
		}

		public override CoordinativeDirection GetCoordinateDirection() 
		{
			return CoordinativeDirection.Vertical;
		}

		//绘制图像的函数
		public override Graphics DrawGraph(int ColumnIndex ,int SameColumnIndex)
		{
			tempFactor = _seriesList.AxisFactor;

			float _3DstepDepth = 0F;
			int _itemscount = 1;
			// One rectangle per item, indexed by item position. Filled while drawing and read
			// afterwards to place balloons.
			RectangleF[] _PreRenderingXY = new RectangleF[tempseries.items.Count];//条型高度保留

			float precisedX = 0F;
			float precisedY = 0F;
			float precisedY_TOP = 0F;
			RectangleF newRec1 = new RectangleF();
			RectangleF newRec2 = new RectangleF();
			int clusteredbar = 0;
			// Counts series of the four column-like types across the whole list. In 2D, that many
			// columns share each item slot side by side.
			foreach (Series bar in _seriesList.SeriesCollection)
			{
				if (bar.ChartType == ChartType.Circular || bar.ChartType == ChartType.Column || bar.ChartType == ChartType.Cone || bar.ChartType == ChartType.ImageBar)
				{
					clusteredbar++;
				}
			}
			float varWidth = GetVarWidth(clusteredbar);
			if(_seriesList.IsShow3D)
			{
				_3DstepDepth = tempFactor.ThreeDstepDepth;
			}
			else
			{
				_3DstepDepth = 1F;
			}
			
			for(int width = 0;width < clusteredbar;width ++)
			{
				foreach(SeriesItem sdexSub in tempseries.items)		
				{  
					// _itemscount counts from 1 and is never reset, so this check also stops each
					// later pass of the outer loop at its first item; every item is drawn in the
					// first pass only.
					if(_itemscount > tempseries.items.Count)
						break;
					// An item's own color takes precedence over the series color; Color.Empty
					// means the item has none.
					if(sdexSub.ItemColor == Color.Empty)
					{
						Colors = new GraphColor(tempseries.SeriesColor,tempseries.Transparency,ColumnIndex);
					}
					else
					{
						Colors = new GraphColor(sdexSub.ItemColor,tempseries.Transparency,ColumnIndex);
					}
					if(sdexSub.Label.ForeColor == Color.Empty)
					{
						sdexSub.Label.ForeColor = Colors.GraphColorItems.OutLineColor ;
					}
					// Pens and brushes are rebuilt for each item's colors, and the previous item's
					// objects go to ChartUtility.Release first.
					ChartUtility.Release(tempPen, tempOutLinePen, tempShadowPen, tempSol, tempShadowSol);
					tempPen = new Pen(Colors.GraphColorItems.MainColor);
					tempPen.DashCap = tempseries.Line.DashCap;
					tempPen.DashStyle = tempseries.Line.DashStyle;

					tempOutLinePen = new Pen(Colors.GraphColorItems.OutLineColor);
					tempShadowPen = new Pen(Colors.GraphColorItems.ShadowColor);
					tempShadowPen.Width = 1F;
					tempSol = new SolidBrush(Colors.GraphColorItems.MainColor);
					tempShadowSol = new SolidBrush(Colors.GraphColorItems.ShadowColor);

					String temp = sdexSub.YValue.ToString();
					temp = ChartUtility.CheckDataValidation(temp);
					// Pixel height = value × (UnitPixel / Interval), signed by FlagDirectionTop.
					// For example, 25 with UnitPixel 40 and Interval 10 gives 100 px.
					float drawValue = tempFactor.FlagDirectionTop * (float.Parse(temp)*(float)(tempFactor.YAxis.UnitPixel/tempFactor.YAxis.Interval));
					if(_seriesList.AxisFactor.IsScaleBreak)
					{
						float addNum = 0F;
						int i = 0;
						float lastEnd = 0F;
						// Ranges are cut out of the scale. addNum sums the visible span below each
						// range: the first start, then each gap since the previous end. A value
						// inside a range is drawn at that point, and a value above it has the cut
						// spans removed. With ranges 100–500 and 600–800, the value 900 maps to
						// 500 after the first range and to 200 + 100 = 300 after the second.
						// Values below the first range keep their unbroken height.
						foreach(AxisScaleRange range in _seriesList.AxisFactor.YAxis.AxisScaleRanges)
						{
							if(i==0)
							{
								addNum +=range.RangeStart;
								lastEnd = range.RangeEnd;
							}
							else
							{
								addNum +=range.RangeStart-lastEnd;
								lastEnd = range.RangeEnd;
							}
							if(sdexSub.YValue >= range.RangeStart && sdexSub.YValue <= range.RangeEnd)
							{	
								temp = ChartUtility.CheckDataValidation(addNum.ToString());
								drawValue = tempFactor.FlagDirectionTop * (float.Parse(temp)*(float)(tempFactor.YAxis.UnitPixel/tempFactor.YAxis.Interval));
							}
							else if(sdexSub.YValue > range.RangeEnd)
							{
								temp = ChartUtility.CheckDataValidation(Convert.ToString(addNum+sdexSub.YValue-range.RangeEnd));
								drawValue = tempFactor.FlagDirectionTop * (float.Parse(temp)*(float)(tempFactor.YAxis.UnitPixel/tempFactor.YAxis.Interval));
							}
							i ++;
						}
					}
					// The sign is kept apart so the column size stays positive; the sign then
					// decides which end of the column meets the zero line.
					int isBigOrSmallZero = 1;
					if(drawValue < 0)
						isBigOrSmallZero = -1;
					SizeF orignalSize = new SizeF(varWidth,drawValue*isBigOrSmallZero);
					sdexSub.Column.Width = varWidth;

					if(_seriesList.IsShow3D)
					{
						// Cap ellipse height is 3/5 of the column width, capped at the depth step;
						// a width of 20 gives 12, or the depth if that is smaller.
						float _3DstepWidth = orignalSize.Width * 3 / 5;
						if(_3DstepWidth > _3DstepDepth)
							_3DstepWidth = _3DstepDepth;
							
						float sameListOffsetLevelCorrect = 0F;
						// Each series is shifted back one depth step per position before the last
						// series. With the X axis at the bottom, the last series (ColumnIndex =
						// Count - 1) gets no X shift.
						if(tempFactor.XAxis.Direction == AxisDirection.Top)
						{
							sameListOffsetLevelCorrect = ColumnIndex - _seriesList.SeriesCollection.Count ;
						}
						else if(tempFactor.XAxis.Direction == AxisDirection.Bottom)
						{
							sameListOffsetLevelCorrect = ColumnIndex - _seriesList.SeriesCollection.Count + 1;
						}
						// Centre of the item's slot along X, minus half the column width, shifted
						// by the series' depth offset. Y moves by the same depth step per series.
						precisedX = tempFactor.Zero.X + (tempFactor.XAxis.UnitPixel*(_itemscount-1)+tempFactor.XAxis.UnitPixel/2F) * tempFactor.FlagDirectionRight - orignalSize.Width/2F - sameListOffsetLevelCorrect*_3DstepDepth;
						precisedY = tempFactor.Zero.Y + _3DstepDepth*(ColumnIndex -  _seriesList.SeriesCollection.Count);
						precisedY_TOP = tempFactor.Zero.Y - drawValue + _3DstepDepth*(ColumnIndex -  _seriesList.SeriesCollection.Count);
						sdexSub.FigurePoint  = new PointF(precisedX, precisedY_TOP);

						// newRec1 is the base ellipse at the zero line and newRec2 the end ellipse
						// at the value, nudged one pixel back toward the base.
						newRec1 = new RectangleF(new PointF(precisedX,precisedY),new SizeF(orignalSize.Width,_3DstepWidth));
						newRec2 = new RectangleF(new PointF(precisedX,precisedY_TOP+isBigOrSmallZero),new SizeF(orignalSize.Width,_3DstepWidth));
						
						// Left and right edge points at half the ellipse height at each end; the
						// edge lines and the gradient axis run between them.
						PointF oneLine = new PointF(newRec1.X, tempFactor.Zero.Y + _3DstepDepth*(ColumnIndex -  _seriesList.SeriesCollection.Count) + (newRec1.Height/2F) - isBigOrSmallZero);
						PointF oneBottomLinePoint = new PointF(newRec1.X, tempFactor.Zero.Y-drawValue+(newRec1.Height)+_3DstepDepth*(ColumnIndex -  _seriesList.SeriesCollection.Count)-(newRec1.Height/2F)+2*isBigOrSmallZero-isBigOrSmallZero);
										
						PointF finalLine = new PointF(newRec1.X+newRec2.Width, tempFactor.Zero.Y + _3DstepDepth*(ColumnIndex -  _seriesList.SeriesCollection.Count) + (newRec2.Height/2F) - isBigOrSmallZero);
						PointF finalLineB =  new PointF(newRec1.X+newRec2.Width, tempFactor.Zero.Y-drawValue+(newRec2.Height)+_3DstepDepth*(ColumnIndex -  _seriesList.SeriesCollection.Count)-(newRec2.Height/2F)+2*isBigOrSmallZero-isBigOrSmallZero);
						
						
						_PreRenderingXY.SetValue(newRec2,_itemscount-1);			//保留高度
						float[] grayScaleFactors = {0.8f, 0.4f, 0.7f, 0.8f, 0.9f, 1.0f};
						float[] grayScalePositions = {0.0f, 0.4f, 0.6f, 0.7f, 0.8f, 1.0f};
						Blend grayScaleBlend = new Blend();
						grayScaleBlend.Factors = grayScaleFactors;
						grayScaleBlend.Positions = grayScalePositions;
						// The gradient runs across the column from its left edge to its right. The
						// Dark design swaps white-to-main for main-to-shadow.
						LinearGradientBrush lgb = new LinearGradientBrush(new PointF(oneBottomLinePoint.X,(oneLine.Y+oneBottomLinePoint.Y)/2 ),new PointF(finalLineB.X,(finalLine.Y+finalLineB.Y)/2),Color.White,Colors.GraphColorItems.MainColor);//定义渐变画刷
						if(tempseries.Column.DesignType == AreaDesignType.Dark)
						{
							lgb.Dispose();
							lgb = new LinearGradientBrush(new PointF(oneBottomLinePoint.X,(oneLine.Y+oneBottomLinePoint.Y)/2 ),new PointF(finalLineB.X,(finalLine.Y+finalLineB.Y)/2),Colors.GraphColorItems.MainColor,Colors.GraphColorItems.ShadowColor);//定义渐变画刷
						}
						lgb.Blend = grayScaleBlend;

						#region new method
						
						RectangleF newRec = new RectangleF();
						RectangleF varRec2 = new RectangleF();
						// The far ellipse is drawn before the body and the near one after it, so
						// the near cap covers the body's end. Which ellipse is near depends on
						// whether the X axis is at the bottom or the top.
						if(tempFactor.XAxis.Direction == AxisDirection.Bottom)
						{
							varRec2 = newRec1;
							newRec = newRec2;
						}
							//先上后下
						else if(tempFactor.XAxis.Direction == AxisDirection.Top)
						{
							varRec2 = newRec2;
							newRec = newRec1;
						}
						if(drawValue!=0)
						{
							g.DrawEllipse(tempOutLinePen,varRec2);
							g.FillEllipse(lgb,varRec2);
							g.DrawLine(tempOutLinePen,oneLine,oneBottomLinePoint);
							g.DrawLine(tempOutLinePen,finalLine,finalLineB);
						}
						
						// A negative body starts at the base and extends down; a positive one
						// starts at the end cap.
						if(drawValue < 0)
						{
							g.FillRectangle(lgb,oneLine.X,oneLine.Y,newRec1.Width,drawValue*isBigOrSmallZero-1);
						}
						else
						{
							g.FillRectangle(lgb,oneBottomLinePoint.X,oneBottomLinePoint.Y,newRec1.Width,drawValue-1);
						}
						lgb.Dispose();
						
						if(drawValue!=0)
						{
							g.DrawEllipse(tempShadowPen,newRec);
							if(tempseries.Column.DesignType == AreaDesignType.Dark)
							{
								g.FillEllipse(tempShadowSol,newRec);
							}
							else
							{
								g.FillEllipse(tempSol,newRec);
							}
						}
						
						#endregion
					}
					else
					{
						PointF orignalPoint = tempFactor.XMinus;
						// The cluster is centred in the slot and this series takes position
						// SameColumnIndex. With UnitPixel 60, two series and width 18, index 0
						// spans 12–30 and index 1 spans 30–48 from the slot's start.
						precisedX = orignalPoint.X + (tempFactor.XAxis.UnitPixel*(_itemscount-1)+tempFactor.XAxis.UnitPixel/2F) * tempFactor.FlagDirectionRight - ((varWidth*clusteredbar)/2F) + SameColumnIndex * varWidth;	
						// Negative values hang below the zero line and positive ones rise above
						// it.
						if(drawValue < 0)
							precisedY = tempFactor.Zero.Y;
						else
							precisedY = tempFactor.Zero.Y - drawValue;

						newRec1 = new RectangleF(new PointF(precisedX,precisedY),orignalSize);
						_PreRenderingXY.SetValue(newRec1,_itemscount-1);			//保留高度
						
						float[] grayScaleFactors = {0.8f, 0.2f, 0.7f, 0.8f, 0.9f, 1.0f};
						float[] grayScalePositions = {0.0f, 0.2f, 0.4f, 0.6f, 0.8f, 1.0f};
						Blend grayScaleBlend = new Blend();
						grayScaleBlend.Factors = grayScaleFactors;
						grayScaleBlend.Positions = grayScalePositions;
						LinearGradientBrush lgb = new LinearGradientBrush(new PointF(newRec1.Left,newRec1.Top+newRec1.Height/2F),new PointF(newRec1.Left+newRec1.Width,newRec1.Top+newRec1.Height/2F),Color.White,tempSol.Color);//定义渐变画刷
						if(tempseries.Column.DesignType == AreaDesignType.Dark)
						{
							lgb.Dispose();
							lgb = new LinearGradientBrush(new PointF(newRec1.Left,newRec1.Top+newRec1.Height/2F),new PointF(newRec1.Left+newRec1.Width,newRec1.Top+newRec1.Height/2F),tempSol.Color,tempShadowSol.Color);//定义渐变画刷
						}
						lgb.Blend = grayScaleBlend;

						g.DrawRectangle(tempShadowPen,_PreRenderingXY[_itemscount-1].X,_PreRenderingXY[_itemscount-1].Y,_PreRenderingXY[_itemscount-1].Width,_PreRenderingXY[_itemscount-1].Height);
						g.FillRectangle(lgb,_PreRenderingXY[_itemscount-1]);
						lgb.Dispose();
						// FigurePoint marks one end of the bar, chosen by the value's sign and the
						// X axis direction.
						if(tempFactor.XAxis.Direction == AxisDirection.Bottom)
						{
							if(sdexSub.YValue < 0)
							{
								sdexSub.FigurePoint  = new PointF(precisedX, precisedY-drawValue);
							}
							else
							{
								sdexSub.FigurePoint  = new PointF(precisedX, precisedY);
							}
						}
						else if(tempFactor.XAxis.Direction == AxisDirection.Top)
						{
							if(sdexSub.YValue < 0)
							{
								sdexSub.FigurePoint  = new PointF(precisedX, precisedY);
							}
							else
							{
								sdexSub.FigurePoint  = new PointF(precisedX, precisedY-drawValue);
							}
						}
						
					}
					_itemscount++;
				}

				// Balloons are placed once, after the first pass, from the rectangles recorded for
				// each item.
				if(width == 0)
				{
					IEnumerator etr2 = tempseries.items.GetEnumerator();
					for(int i=0;i<tempseries.items.Count;i++)
					{
						if(etr2.MoveNext() == true)
						{
							SeriesItem value = (SeriesItem) etr2.Current;
							if(value.Balloon != null)
							{
								value.Balloon.X = _PreRenderingXY[i].Left + _PreRenderingXY[i].Width/2F;
								// Balloon Y goes to the rectangle's top for positive values with a
								// bottom X axis or negative values with a top X axis, and to its
								// bottom for the other two cases. Any other direction falls back
								// to the top.
								if(value.YValue >= 0 && tempFactor.XAxis.Direction == AxisDirection.Bottom)
								{
									value.Balloon.Y = _PreRenderingXY[i].Top;
								}
								else if(value.YValue >= 0 && tempFactor.XAxis.Direction == AxisDirection.Top)
								{
									value.Balloon.Y = _PreRenderingXY[i].Bottom;
								}
								else if(value.YValue < 0 && tempFactor.XAxis.Direction == AxisDirection.Bottom)
								{
									value.Balloon.Y = _PreRenderingXY[i].Bottom;
								}
								else if(value.YValue < 0 && tempFactor.XAxis.Direction == AxisDirection.Top)
								{
									value.Balloon.Y = _PreRenderingXY[i].Top;
								}
								else
								{
									value.Balloon.Y = _PreRenderingXY[i].Top;
								}
								BalloonDrawer ballondrawer = new BalloonDrawer(value.Balloon);
								g = ballondrawer.DrawBalloon(g);
							}
						}
					}
				}
			}
			return g;
		}

		/// <summary>
		/// Column width is derived from the X slot width: 3/5 of the slot, divided among
		/// side-by-side columns (one in 3D, where series stack in depth). Default caps it at
		/// Figures.ColumnValueRecWidth, Dynamic keeps it, and Tight uses the whole share less 2 px.
		/// For example, a slot of 60 with 3 columns gives 12, or 18 for Tight. Needs tempFactor set
		/// by DrawGraph.
		/// </summary>
		private float GetVarWidth(int valCount)
		{
			float varWidth = 0F;
			float tempWidth = this.tempFactor.XAxis.UnitPixel;

			int tempvalCount = valCount;
			if(this._seriesList.IsShow3D)
				tempvalCount = 1;

			varWidth = tempWidth * 3 / 5 / tempvalCount;
			//类似条形状，只有在显示类型的逻辑

			if(tempseries.Column.WidthType == ColumnWidthType.Default)			//宽度类型
			{						
				if(varWidth > Figures.ColumnValueRecWidth)
					varWidth = Figures.ColumnValueRecWidth;
			}
			else if(this.tempseries.Column.WidthType == ColumnWidthType.Dynamic)
			{
			}
			else if(this.tempseries.Column.WidthType == ColumnWidthType.Tight)
			{
				varWidth = tempWidth / tempvalCount - 2;
			}
			return varWidth;
		}
		/// <summary>
		/// Disposes the pens and brushes left from the last item drawn, skipping any that are null.
		/// </summary>
		public override void Dispose()
		{
			if (tempPen != null)
			{
				this.tempPen.Dispose();
			}
			if (tempOutLinePen!=null)
			{
				this.tempOutLinePen.Dispose();
			}
			if (tempShadowPen!=null)
			{
				this.tempShadowPen.Dispose();
			}
			if (tempSol!=null)
			{
				this.tempSol.Dispose();
			}
			if (tempShadowSol!=null)
			{
				this.tempShadowSol.Dispose();
			}
		}

		/// <summary>
		/// Axis factors captured by the last DrawGraph call; null before any call.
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
