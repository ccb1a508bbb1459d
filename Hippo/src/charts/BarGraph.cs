/*
 * Draws one series as horizontal bars onto the shared Graphics object, optionally as a stack of
 * offset layers that give a 3D look. DrawGraph reads the axis scaling from the series list and
 * counts the bar series so they can share each category's band. It sizes each bar with
 * GetVarWidth, turns its Y value into a pixel length (remapped through scale-break ranges when the
 * axis has them), then fills, outlines and records corners layer by layer. Pens and brushes for
 * the current item live in fields, are replaced per item and are released by Dispose. After the
 * deepest layer, balloons are placed against each bar and drawn.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections;
using System.Windows.Forms;

namespace Hippo.charts
{
	/// <summary>
	/// Summary description for BarGraph.
	/// </summary>
	internal sealed class BarGraph : BaseGraph, ICoordinate
	{
		#region ICoordinate Members

		/// <summary>
		/// Bars are laid out on ordinary X/Y axes rather than a radial layout.
		/// </summary>
		public override CoordinateType GetCoordinateType()
		{
			return CoordinateType.Coordinate;
		}

		/// <summary>
		/// Bar length runs along X and categories are stacked along Y, unlike a vertical column
		/// chart.
		/// </summary>
		public override CoordinativeDirection GetCoordinateDirection()
		{
			return CoordinativeDirection.Horizontal;
		}

		#endregion

		#region HippoBarLibrary Members

		/// <summary>
		/// DrawGraph assigns this first, and GetVarWidth reads it, so GetVarWidth depends on
		/// DrawGraph having set it for the current draw.
		/// </summary>
		private AxisFactors tempFactor;
		/// <summary>
		/// Draw Gragh
		/// </summary>
		/// <param name="ColumnIndex">Column Count</param>
		/// <param name="SameColumnIndex">SameColumn Count</param>
		/// <returns></returns>
		public override Graphics DrawGraph(int ColumnIndex, int SameColumnIndex)
		{
			tempFactor = _seriesList.AxisFactor;
            
            int count=0;
            float stepDepth;
            float xPos;
            float yPos;
            float eWidth;
            
			

			// One rectangle per item, overwritten on every depth layer; after the loop it holds
			// the deepest layer's rectangles, which the balloon pass uses.
			RectangleF[] rect = new RectangleF[tempseries.items.Count];
			int BarCount = 0;

			// Counts every Bar series in the list, not just this one, so all bar series split each
			// category band between them.
			System.Collections.Generic.IEnumerator<Series> seriesEnumerator = _seriesList.SeriesCollection.GetEnumerator();
			for(int si = 0; si < _seriesList.SeriesCollection.Count; si++)
			{
				if(seriesEnumerator.MoveNext())
				{
					Series seriesItem = seriesEnumerator.Current;
                    if (seriesItem.ChartType == ChartType.Bar)
					{
						BarCount ++;
					}
				}
			}

			count = 0;


			// stepDepth is the number of layers drawn, each offset by one pixel; 2D draws a single
			// layer.
			if (_seriesList.IsShow3D)
			{
				stepDepth = tempFactor.ThreeDstepDepth;
			}
			else
			{
				stepDepth = 1;
			}

			// Per-item corner points of the front layer (Left0, Right0, Right1, Left2) and back
			// layer (Left1, Right2, Right3, Left3), joined later to draw the depth edges.
			PointF[] pLeft0 = new PointF[tempFactor.XAxis.itemCount];
			PointF[] pLeft1 = new PointF[tempFactor.XAxis.itemCount];
			PointF[] pLeft2 = new PointF[tempFactor.XAxis.itemCount];
			PointF[] pLeft3 = new PointF[tempFactor.XAxis.itemCount];
			PointF[] pRight0 = new PointF[tempFactor.XAxis.itemCount];
			PointF[] pRight1 = new PointF[tempFactor.XAxis.itemCount];
			PointF[] pRight2 = new PointF[tempFactor.XAxis.itemCount];
			PointF[] pRight3 = new PointF[tempFactor.XAxis.itemCount];
			PointF pl0 = new PointF();
			PointF pr0 = new PointF();
			PointF pl1 = new PointF();
			PointF pr1 = new PointF();
			PointF pl2 = new PointF();
			PointF pr2 = new PointF();
			PointF pl3 = new PointF();
			PointF pr3 = new PointF();
			
			// Each pass draws all items at one depth, front (timeStep 0) to back (stepDepth - 1).
			for (int timeStep = 0; timeStep < stepDepth; timeStep++)
			{
				count = 0;
				System.Collections.Generic.IEnumerator<SeriesItem> itemEnumerator = tempseries.items.GetEnumerator();
				for(int numItems = 0; numItems < tempseries.items.Count; numItems++)
				{
					if(itemEnumerator.MoveNext())
					{
						SeriesItem ValObject = itemEnumerator.Current;

						// An item's own color takes priority over the series color.
						if (ValObject.ItemColor == Color.Empty)
							Colors = new GraphColor(tempseries.SeriesColor, tempseries.Transparency, ColumnIndex);
						else
							Colors = new GraphColor(ValObject.ItemColor, tempseries.Transparency, ColumnIndex);

						// A label without a color takes the bar's outline color, and this is
						// written back onto the item.
						if (ValObject.Label.ForeColor == Color.Empty )
						{
							ValObject.Label.ForeColor = Colors.GraphColorItems.OutLineColor;
						}


						
						// Storing the width on the item lets later code see the size it was drawn
						// at.
						eWidth = GetVarWidth(BarCount, ValObject);
						ValObject.Column.Width = eWidth;

						// The previous item's pens and brushes are released before new ones
						// replace them, and Dispose frees the last set.
						ChartUtility.Release(tempOutLinePen, tempShadowPen, tempSol, tempShadowSol);
						tempOutLinePen = new Pen(Colors.GraphColorItems.OutLineColor);
						tempShadowPen = new Pen(Colors.GraphColorItems.ShadowColor);
						tempShadowPen.DashCap = tempseries.Line.DashCap;
						tempShadowPen.DashStyle =  tempseries.Line.DashStyle;
						tempShadowPen.EndCap = tempseries.Line.EndCap;
						tempShadowPen.StartCap = tempseries.Line.StartCap;
						tempSol = new SolidBrush(Colors.GraphColorItems.MainColor);
						tempShadowSol = new SolidBrush(Colors.GraphColorItems.ShadowColor);

						string val = ChartUtility.CheckDataValidation(ValObject.YValue.ToString()); //colums의 yvalue를 소스로 사용하는 용도로서 차이가 없음
						// Length is value times pixels per axis unit; for example value 50,
						// UnitPixel 40, Interval 10 gives 50 * 4 = 200 px, and a
						// FlagDirectionRight of -1 makes it -200.
						float fWidth1 = tempFactor.FlagDirectionRight * ( float.Parse(val) * (float)(tempFactor.YAxis.UnitPixel/tempFactor.YAxis.Interval) );

						// Axis가 Break타입인 경우의 fWidth1을 만드는 로직...
						if( _seriesList.AxisFactor.IsScaleBreak )
						{
							// temp carries the previous range's end so each later range adds only
							// the gap between ranges.
							float dblVaule = 0; int cnt = 0; float temp = 0;
							// On a broken axis the value is remapped before scaling: dblVaule
							// accumulates the first range's start, then for each later range its
							// start minus the previous range's end. Every range the value falls in or
							// lies above overwrites fWidth1, so the last matching range decides
							// the length.
							foreach( AxisScaleRange axisRange in _seriesList.AxisFactor.YAxis.AxisScaleRanges)
							{
								if( cnt == 0 )
								{
									dblVaule += axisRange.RangeStart;
									temp = axisRange.RangeEnd;
								}
								else
								{
									dblVaule += axisRange.RangeStart - temp;
									temp = axisRange.RangeEnd;
								}

								if(ValObject.YValue >= axisRange.RangeStart && ValObject.YValue <= axisRange.RangeEnd )
								{
									val = ChartUtility.CheckDataValidation( dblVaule.ToString());
									fWidth1 = tempFactor.FlagDirectionRight * ( float.Parse(val) * (float)(tempFactor.YAxis.UnitPixel/tempFactor.YAxis.Interval) );
								}
								else if(ValObject.YValue > axisRange.RangeEnd )
								{
									val = ChartUtility.CheckDataValidation( Convert.ToString(dblVaule + ValObject.YValue - axisRange.RangeEnd));
									fWidth1 = tempFactor.FlagDirectionRight * ( float.Parse(val) * (float)(tempFactor.YAxis.UnitPixel/tempFactor.YAxis.Interval) );
								}
								cnt ++;
							}
						}
						// Zero counts as positive, so a zero-length bar starts at the zero line.
						int sign = BoolToSign(fWidth1);
						
						// RectangleF needs a positive width, so the length is made absolute;
						// negative bars instead start at Zero.X + fWidth1 and reach back to zero.
						SizeF size = new SizeF(fWidth1 * sign, eWidth);
						if (_seriesList.IsShow3D)
						{
							if (fWidth1 < 0)
							{
								// Each layer moves one pixel left and down per timeStep, and each
								// series is moved by a whole depth according to ColumnIndex, so
								// series sit one behind another.
								xPos = tempFactor.Zero.X + fWidth1 - timeStep - (ColumnIndex-_seriesList.SeriesCollection.Count)*stepDepth;
							}
							else
							{
								xPos = tempFactor.Zero.X - timeStep - (ColumnIndex-_seriesList.SeriesCollection.Count)*stepDepth;								
							}
							yPos = tempFactor.XMinus.Y - (tempFactor.XAxis.UnitPixel * count + tempFactor.XAxis.UnitPixel / 2) * tempFactor.FlagDirectionTop + timeStep - (eWidth / 2) + (ColumnIndex - _seriesList.SeriesCollection.Count) * stepDepth; 
							rect[count] = new RectangleF(new PointF(xPos,yPos), size);
						}
						else
						{
							if(fWidth1 < 0)
								xPos = tempFactor.Zero.X + fWidth1;
							else
								xPos = tempFactor.Zero.X;
							// Centers the group of BarCount bars on the category and steps to this
							// series' slot; with UnitPixel 50, count 1, FlagDirectionTop 1, eWidth
							// 15, BarCount 2 and SameColumnIndex 1, yPos is XMinus.Y - 75 - 15 +
							// 15 = XMinus.Y - 75.
							yPos = tempFactor.XMinus.Y - (tempFactor.XAxis.UnitPixel * count + tempFactor.XAxis.UnitPixel / 2) * tempFactor.FlagDirectionTop - (eWidth * BarCount / 2) + SameColumnIndex * eWidth; 
							rect[count] = new RectangleF( new PointF(xPos,yPos), size);
						}

						// For positive values the figure point is the bar's far end, otherwise its
						// starting x.
						if (ValObject.YValue > 0)
						{
							ValObject.FigurePoint = new PointF( xPos + fWidth1, yPos);
						}
						else
						{
							ValObject.FigurePoint = new PointF(xPos, yPos);
						}

						#region Drawing Graph

						rect.SetValue(rect[count], count);
						
						// Corners are recorded only for bars with nonzero length.
						if(fWidth1!=0)
						{
							// In 2D, stepDepth is 1, so this branch handles the only layer and the
							// back-layer corners are never recorded.
							if (timeStep == 0)
							{
								pl0 = new PointF(rect[count].X,rect[count].Y);
								pr0 = new PointF(rect[count].X + rect[count].Width, rect[count].Y);
							
						
								pr1 = new PointF(rect[count].X + rect[count].Width, rect[count].Y + rect[count].Height);
								pl2 = new PointF(rect[count].X, rect[count].Y + rect[count].Height);
						
								pLeft0.SetValue(pl0, count);
								pRight0.SetValue(pr0, count);
						
								pRight1.SetValue(pr1, count);
								pLeft2.SetValue(pl2, count);
							}
							else if (timeStep == stepDepth-1)
							{
								pl1 = new PointF(rect[count].X,rect[count].Y);
								pr2 = new PointF(rect[count].X + rect[count].Width, rect[count].Y);
						
								pr3 = new PointF(rect[count].X + rect[count].Width, rect[count].Y + rect[count].Height);
								pl3 = new PointF(rect[count].X, rect[count].Y + rect[count].Height);
								
								pLeft1.SetValue(pl1, count);
								pRight2.SetValue(pr2, count);
						
								pRight3.SetValue(pr3, count);
								pLeft3.SetValue(pl3, count);
							}
						}

						#region Design Type
						
						// The front face is filled according to the item's design type and then
						// outlined.
						if (timeStep == 0)
						{
							if (ValObject.Column.DesignType == AreaDesignType.Default)
							{
								g.FillRectangle(tempSol, rect[count]);
							}
							else if (ValObject.Column.DesignType == AreaDesignType.Gradation)
							{
								try
								{
									// The gradient angle of 90 runs vertically from main color to
									// shadow color; if brush creation or filling throws, the fill
									// is skipped and only the outline is drawn.
									LinearGradientBrush tempLgrBrush = new LinearGradientBrush(rect[count], Colors.GraphColorItems.MainColor, Colors.GraphColorItems.ShadowColor, 90);
									g.FillRectangle(tempLgrBrush, rect[count]);
									tempLgrBrush.Dispose();
								}
								catch{;}
							}
							else if (ValObject.Column.DesignType == AreaDesignType.Dark)
							{
								
								g.FillRectangle(tempShadowSol, rect[count]);
							}
							else if (ValObject.Column.DesignType == AreaDesignType.Shadow)
							{
								if (!_seriesList.IsShow3D)
								{
									// In 2D, a translucent black copy offset 3 px down and right
									// is drawn first so the bar covers all but its edge.
									RectangleF _shadowRect3D = new RectangleF(rect[count].X +3,rect[count].Y+3 , rect[count].Width, rect[count].Height);
									using( SolidBrush shadowbru = new SolidBrush(Color.FromArgb(90,Color.Black)))
									{
										g.FillRectangle(shadowbru,_shadowRect3D);
									}
								}

								g.FillRectangle(tempSol, rect[count]);
							}

							g.DrawRectangle(tempOutLinePen, rect[count].X, rect[count].Y, rect[count].Width, rect[count].Height);

						}
						else if (timeStep == stepDepth-1)
						{
							// Joins front and back corners at top-left, top-right and bottom-right
							// to draw the visible depth edges.
							if (_seriesList.IsShow3D)
							{
								g.DrawLine(tempOutLinePen, pLeft0[count],pLeft1[count]);
								g.DrawLine(tempOutLinePen, pRight0[count],pRight2[count]);
								g.DrawLine(tempOutLinePen, pRight1[count],pRight3[count]);
							}
							

							if(ValObject.Column.DesignType == AreaDesignType.Default)
							{
								g.FillRectangle(tempSol, rect[count]);
							}
							else if (ValObject.Column.DesignType == AreaDesignType.Gradation)
							{
								try
								{
									LinearGradientBrush tempLgrBrush = new LinearGradientBrush(rect[count], Colors.GraphColorItems.MainColor, Colors.GraphColorItems.ShadowColor, 90);
									g.FillRectangle(tempLgrBrush, rect[count]);
									tempLgrBrush.Dispose();
								}
								catch{;}
							}
							else if (ValObject.Column.DesignType == AreaDesignType.Dark)
							{

								g.FillRectangle(tempShadowSol, rect[count]);
							}
							else if (ValObject.Column.DesignType == AreaDesignType.Shadow)
							{
								if (!_seriesList.IsShow3D)
								{
									RectangleF _shadowRect3D = new RectangleF(rect[count].X +3,rect[count].Y+3 , rect[count].Width, rect[count].Height);
									using( SolidBrush shadowbru = new SolidBrush(Color.FromArgb(90,Color.Black)))
									{
										g.FillRectangle(shadowbru,_shadowRect3D);
									}
								}

								g.FillRectangle(tempSol, rect[count]);
							}

							g.DrawRectangle(tempOutLinePen, rect[count].X, rect[count].Y, rect[count].Width, rect[count].Height);

						}
						else
						{
							// Middle layers get only a shadow-colored outline, which builds up the
							// bar's side faces.
							g.DrawRectangle(tempShadowPen, rect[count].X, rect[count].Y, rect[count].Width, rect[count].Height);
						}
						
						#endregion

						count ++;
						#endregion
					}
				}

				// Balloons are placed once, after the back layer, so rect holds the final
				// rectangles.
				if (timeStep == stepDepth - 1)
				{
					itemEnumerator = tempseries.items.GetEnumerator();
					for(int numItems = 0; numItems < tempseries.items.Count; numItems++)
					{
						if(itemEnumerator.MoveNext())
						{
							SeriesItem ViewObject = itemEnumerator.Current;
							if (ViewObject.Balloon != null)
							{
								// Balloon is centered horizontally on the bar.
								ViewObject.Balloon.X = rect[numItems].Left + rect[numItems].Width / 2;
								// The balloon goes on the bar's outer edge: top for positive
								// values on a bottom axis, bottom when the axis is on top, with
								// negative values reversed.
								if (ViewObject.YValue >= 0 && tempFactor.XAxis.Direction == AxisDirection.Bottom )
								{
									ViewObject.Balloon.Y = rect[numItems].Top ;
								}
								else if(ViewObject.YValue >= 0 && tempFactor.XAxis.Direction == AxisDirection.Top )
								{
									ViewObject.Balloon.Y = rect[numItems].Bottom ;
								}
								else if(ViewObject.YValue < 0 && tempFactor.XAxis.Direction == AxisDirection.Bottom )
								{
									ViewObject.Balloon.Y = rect[numItems].Bottom ;
								}
								else if(ViewObject.YValue < 0 && tempFactor.XAxis.Direction == AxisDirection.Top )
								{
									ViewObject.Balloon.Y = rect[numItems].Top ;
								}
								else 
								{
									ViewObject.Balloon.Y = rect[numItems].Top ;
								}
						
								BalloonDrawer bd = new BalloonDrawer(ViewObject.Balloon);
								// The Graphics returned by the balloon drawer replaces g for the
								// rest of the draw.
								g = bd.DrawBalloon(g);
							}
						}
					}
				}
			}
			return g;
		}


		#endregion
		#region helper

		/// <summary>
		/// Splits the category band among bars; for example UnitPixel 50 and two bar series give 50
		/// * 3 / 5 / 2 = 15 px, and 3D, Gantt or stacked charts use the whole band (valueCnt 1).
		/// </summary>
		private float GetVarWidth(int valCount, SeriesItem item)
		{
			float eWidth = 0;
			float stepWidth = tempFactor.XAxis.UnitPixel;

			int valueCnt = valCount;


			if (_seriesList.IsShow3D || tempseries.ChartType == ChartType.Gantt || _seriesList.StackType != StackType.None)
			{
				valueCnt = 1;
			} 
			eWidth = (stepWidth * 3 / 5 / valueCnt);

			if (item.Column.WidthType == ColumnWidthType.Default )
			{
				// Default width is capped at a fixed maximum, while Dynamic keeps the computed
				// value.
				if (eWidth > Figures.ColumnValueRecWidth)
					eWidth = Figures.ColumnValueRecWidth;
			}
			else if (item.Column.WidthType == ColumnWidthType.Dynamic)
			{

			}
			else if (item.Column.WidthType == ColumnWidthType.Tight )
			{
				// Tight bars nearly fill their share, leaving 2 px; with UnitPixel 50 and two
				// series that is 23 px, while stacked 3D uses 7/9 of the band, about 38.9 px.
				eWidth = (stepWidth / valueCnt) - 2;				
				if (_seriesList.IsShow3D && _seriesList.StackType != StackType.None)
					eWidth = (stepWidth * 7 / 9 / valueCnt);
			}
			return eWidth;
		}


		private int BoolToSign(float widthDirect)
		{
			
			return (widthDirect < 0 ? -1 : 1);
		}
		#endregion

		#region Dispose

		/// <summary>
		/// Releases the pens and brushes left from the last item drawn.
		/// </summary>
		public override void Dispose()
		{
			if( tempOutLinePen != null )
				tempOutLinePen.Dispose();
			if( tempShadowPen != null )
				tempShadowPen.Dispose();
			if( tempSol != null )
				tempSol.Dispose();
			if( tempShadowSol != null )
				tempShadowSol.Dispose();
		}
		#endregion

		#region Properties
		/// <summary>
		/// Exposes the axis factors captured by the most recent DrawGraph.
		/// </summary>
		public AxisFactors TempFactor{
			get{ return tempFactor; }
		}
		#endregion

	}
}
