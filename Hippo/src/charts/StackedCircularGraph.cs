/*
 * Draws one series as stacked columns: each item becomes a cylinder when 3D is on, or a
 * gradient-filled rectangle otherwise, and the items' balloons are placed afterwards. DrawGraph
 * first copies the axis factors into tempFactor, which GetVarWidth and every position calculation
 * then read. Each item's pixel height is drawn on top of the offset held in PreStackarr at the
 * item's index, and that offset grows by the drawn height, so a later segment at the same index
 * starts above it. The rectangles drawn are kept per slot in fStackarr, which the balloon pass
 * reads once all items are drawn.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Hippo.charts
{
	/// <summary>
	/// 원형 스택 차트의 Drawer 객체
	/// </summary>
	internal class StackedCircularGraph : BaseGraph, ICoordinate
	{
		/// <summary>
		/// Set at the start of DrawGraph and read by GetVarWidth and TempFactor.
		/// </summary>
		AxisFactors tempFactor;
		/// <summary>
		/// 좌표계 타입에 대한 속성
		/// </summary>
		/// <returns>직교좌표계</returns>
		public override CoordinateType  GetCoordinateType()
		{
			return CoordinateType.Coordinate;
		}
		/// <summary>
		/// X축의 방향에 대한 속성
		/// </summary>
		/// <returns>수직</returns>
		public override CoordinativeDirection GetCoordinateDirection()
		{
			return CoordinativeDirection.Vertical;
		}

		/// <summary>
		/// 원형 스택 차트를 그림
		/// </summary>
		/// <param name="ColumnIndex">첫번째 시리즈에 currentIndex</param>
		/// <param name="SameColumnIndex">두번째 시리즈 currentIndex</param>
		/// <returns>차트를 그린 Graphics Object</returns>
		public override Graphics DrawGraph(int ColumnIndex, int SameColumnIndex)
		{
			// Must come first: GetVarWidth and every position below read tempFactor.
			tempFactor = _seriesList.AxisFactor;
			float gap = 0;
			int xSlot = 1;

			// One rectangle per item slot. The 3D branch stores the top cap and the 2D branch
			// stores the column itself; the balloon pass reads them back by item index.
			RectangleF[] fStackarr = new RectangleF[tempseries.items.Count];

			float parXpos = 0;
			float parYpos = 0;
			float parYpos2 = 0;
			RectangleF valueRect = new RectangleF();
			RectangleF shadowRect = new RectangleF();

			System.Collections.IEnumerator enu = _seriesList.SeriesCollection.GetEnumerator();
			for (int i = 0; i < _seriesList.SeriesCollection.Count; i++)
			{
				if (enu.MoveNext())
				{
					object o = enu.Current;
				}
			}
			

			float varWidth = GetVarWidth();

			// In 3D, gap limits the cap depth and lifts every segment that many pixels off the
			// zero line. Without 3D it stays 1 and is not read again.
			if (_seriesList.IsShow3D)
				gap = tempFactor.ThreeDstepDepth;
			else
				gap = 1;
			// Runs once, with j = 0, so the balloon pass below always follows the drawing pass.
			for (int j = 0; j < 1; j++)
			{
				System.Collections.IEnumerator enumerator = tempseries.items.GetEnumerator();
				for (int k = 0; k < tempseries.items.Count; k++)
				{

					if (enumerator.MoveNext())
					{
						SeriesItem item = (SeriesItem)enumerator.Current;

						// xSlot starts at 1 and indexes fStackarr as xSlot - 1, so
						// stopping past Count keeps that index in range.
						if (xSlot > tempseries.items.Count) break;
						// An item without its own colour takes the series colour. An empty label
						// colour is written back onto the item, so it stays set for later draws.
						if (item.ItemColor == Color.Empty)
							Colors = new GraphColor(tempseries.SeriesColor, tempseries.Transparency, ColumnIndex);
						else
							Colors = new GraphColor(item.ItemColor, tempseries.Transparency, ColumnIndex);
						if (item.Label.ForeColor == Color.Empty)
						{
							item.Label.ForeColor = Colors.GraphColorItems.OutLineColor;
						}
						ChartUtility.Release(tempPen, tempOutLinePen, tempShadowPen, tempSol, tempShadowSol);
						tempPen = new Pen(Colors.GraphColorItems.MainColor);
						tempPen.DashCap = tempseries.Line.DashCap;
						tempPen.DashStyle = tempseries.Line.DashStyle;			
						tempOutLinePen = new Pen(Colors.GraphColorItems.OutLineColor);
						tempShadowPen = new Pen(Colors.GraphColorItems.ShadowColor);
						tempShadowPen.Width=1;
						tempSol = new SolidBrush(Colors.GraphColorItems.MainColor);
						tempShadowSol = new SolidBrush(Colors.GraphColorItems.ShadowColor);

						string YValStr = ChartUtility.CheckDataValidation(item.YValue.ToString());

						// Pixel height is the value times pixels per axis interval, signed by
						// FlagDirectionTop. For example, YValue 50, UnitPixel 40, Interval 10 and
						// FlagDirectionTop 1 give 200.
						float height = tempFactor.FlagDirectionTop * (float.Parse(YValStr) * (float)(tempFactor.YAxis.UnitPixel / tempFactor.YAxis.Interval));

						// With scale breaks, the value is remapped so the hidden gaps between
						// ranges add no height. ypos builds up the first range start plus each
						// later gap measured from the previous range's end.
						if (_seriesList.AxisFactor.IsScaleBreak)
						{
							float ypos = 0;
							int l = 0;
							float endpos = 0;
							foreach (AxisScaleRange range in _seriesList.AxisFactor.YAxis.AxisScaleRanges)
							{
								if (l == 0)
								{
									ypos = ypos + range.RangeStart;
									endpos = range.RangeEnd;
								}
								else
									ypos = ypos + (range.RangeStart - endpos);
								endpos = range.RangeEnd;

								// Every range is checked and the last write wins. With ranges
								// 0–100 and 500–600 and YValue 550, the first range sets height
								// from 0 + (550 − 100) = 450, then the second holds 550 and
								// rewrites it from ypos 400. A value below a range's start leaves
								// height unchanged.
								if (item.YValue >= range.RangeStart && item.YValue <= range.RangeEnd)
								{
									YValStr = ChartUtility.CheckDataValidation(ypos.ToString());
									height = tempFactor.FlagDirectionTop * (float.Parse(YValStr) * (float)(tempFactor.YAxis.UnitPixel / tempFactor.YAxis.Interval));
								}
								else if (item.YValue > range.RangeEnd)
								{
									YValStr = ChartUtility.CheckDataValidation(Convert.ToString(ypos + (item.YValue - range.RangeEnd)));
									height = tempFactor.FlagDirectionTop * (float.Parse(YValStr) * (float)(tempFactor.YAxis.UnitPixel / tempFactor.YAxis.Interval));
								}
								l++;
							}
						}
						// a is the sign of height and keeps sizes positive; for example, height
						// −120 gives a = −1 and a size height of 120.
						int a = 1;
						if (height < 0)
						{
							a = -1;
						}

						SizeF size = new SizeF(varWidth, height * a);

						item.Column.Width = varWidth;

						if (_seriesList.IsShow3D)
						{

							float depth = 0;
							// Cap depth is 3/5 of the column width but no more than gap. For
							// example, width 30 gives 18, cut to 10 when ThreeDstepDepth is 10.
							depth = size.Width * 3 / 5;
							if (depth > gap)
								depth = gap;
							

							// Centre of x slot (xSlot - 1), mirrored by FlagDirectionRight,
							// then moved left by half the bar width.
							parXpos = (tempFactor.XMinus.X + (tempFactor.XAxis.UnitPixel * (xSlot - 1) + tempFactor.XAxis.UnitPixel / 2f) * tempFactor.FlagDirectionRight) - varWidth / 2;
							// parYpos is this segment's base (the zero line minus what is already
							// stacked at k, minus gap), and parYpos2 is its top, height pixels
							// further.
							parYpos = tempFactor.Zero.Y - PreStackarr[0 + k] - (gap);
							parYpos2 = tempFactor.Zero.Y - height - PreStackarr[0 + k] - (gap);

							item.FigurePoint=new PointF(parXpos, parYpos2);
							

							valueRect = new RectangleF(new PointF(parXpos, parYpos), new SizeF(size.Width, depth));
							shadowRect = new RectangleF(new PointF(parXpos, parYpos2+a), new SizeF(size.Width, depth));

							// The four corners sit half the cap depth past the base and top lines,
							// at the ellipses' centres, so the side lines and body meet the caps
							// at their middles.
							PointF leftup = new PointF(valueRect.X, tempFactor.Zero.Y - PreStackarr[0 + k] + valueRect.Height/2 - (gap));
							PointF leftdown = new PointF(valueRect.X, tempFactor.Zero.Y - height - PreStackarr[0 + k] + valueRect.Height/2 - (gap));

							PointF rightup = new PointF(valueRect.X + shadowRect.Width, tempFactor.Zero.Y - PreStackarr[0 + k] + shadowRect.Height/2 - (gap));
							PointF rightdown = new PointF(valueRect.X + shadowRect.Width, tempFactor.Zero.Y - height - PreStackarr[0 + k] + shadowRect.Height/2 - (gap));
							

							// Stores the top cap; the balloon pass reads it for this item.
							fStackarr.SetValue(shadowRect, xSlot - 1);

							float[] relativeIntensities = {0.8F, 0.4F, 0.7F, 0.8F, 0.9F, 1.0F};
							float[] relativePositions = {	0.0F, 0.4F, 0.6F,
															0.7F, 0.8F, 1.0F};

							Blend myBlend = new Blend();
							myBlend.Factors = relativeIntensities;
							myBlend.Positions = relativePositions;
							// The gradient runs left to right across the body, from white to the
							// main colour, or from main to shadow colour for the Dark design.
							LinearGradientBrush bb = new LinearGradientBrush(new PointF(leftdown.X,(leftup.Y+leftdown.Y)/2),new PointF(rightdown.X,(rightup.Y+rightdown.Y)/2),Color.White,Colors.GraphColorItems.MainColor);
							if(tempseries.Column.DesignType== AreaDesignType.Dark)
							{
								bb.Dispose();
								bb = new LinearGradientBrush(new PointF(leftdown.X,(leftup.Y+leftdown.Y)/2),new PointF(rightdown.X,(rightup.Y+rightdown.Y)/2),Colors.GraphColorItems.MainColor,Colors.GraphColorItems.ShadowColor);
							}
							
							bb.Blend = myBlend;

							RectangleF ff=new RectangleF();
							RectangleF ff2=new RectangleF();

							// With a bottom axis, valueRect is the base ellipse drawn before the
							// body and shadowRect is the cap drawn after it; a top axis swaps
							// them. Any other direction leaves both empty.
							if(tempFactor.XAxis.Direction == AxisDirection.Bottom)
							{
								ff2 = valueRect;
								ff = shadowRect;
							}
							else if(tempFactor.XAxis.Direction == AxisDirection.Top)
							{
								ff2 = shadowRect;
								ff = valueRect;
							}

							// A zero height draws no ellipses and no side lines.
							if (height != 0)
							{
								g.DrawEllipse(tempOutLinePen,ff2);
								g.FillEllipse(bb,ff2);

								g.DrawLine(tempOutLinePen,leftup,leftdown);
								g.DrawLine(tempOutLinePen,rightup,rightdown);								
							}
							// The body starts at the upper of the two left edge points, and a
							// keeps its height positive.
							if (height >= 0)
								g.FillRectangle(bb,leftdown.X,leftdown.Y, valueRect.Width,height*a);
							else
								g.FillRectangle(bb,leftup.X,leftup.Y, valueRect.Width,height*a);
							bb.Dispose();

							// 3D segments stack with no extra spacing, unlike the 2D branch, which
							// adds one pixel.
							PreStackarr[0 + k] = PreStackarr[0 + k] + height;

							if (height != 0)
							{
								g.DrawEllipse(tempShadowPen,ff);
								if(tempseries.Column.DesignType== AreaDesignType.Dark)
									g.FillEllipse(tempShadowSol,ff);
								else
									g.FillEllipse(tempSol,ff);
							}
						}
						else
						{
							// Same x as the 3D branch. For example, XMinus.X 40, UnitPixel 50,
							// xSlot 2, FlagDirectionRight 1 and varWidth 30 give 40 + 75 − 15 =
							// 100.
							parXpos = (tempFactor.XMinus.X + (tempFactor.XAxis.UnitPixel * (xSlot - 1) + tempFactor.XAxis.UnitPixel / 2f) * tempFactor.FlagDirectionRight) - varWidth / 2;

							// A positive height puts the top height pixels past the stacked
							// offset; a negative one hangs from the current offset.
							if (height >= 0)
								parYpos = tempFactor.Zero.Y - (height + PreStackarr[0 + k]);
							else
								parYpos = tempFactor.Zero.Y - PreStackarr[0 + k];

							// Adds one pixel beyond the height, so the next 2D segment at k starts
							// one pixel further out.
							PreStackarr[0 + k] = PreStackarr[0 + k] + height + 1;


							valueRect = new RectangleF(new PointF(parXpos, parYpos), size);
							fStackarr.SetValue(valueRect, xSlot - 1);
							float[] relativeIntensities = {0.8F, 0.2F, 0.7F, 0.8F, 0.9F, 1.0F};
							float[] relativePositions = {	0.0F, 0.2F, 0.4F,
															0.6F, 0.8F, 1.0F};

							Blend myBlend = new Blend();
							myBlend.Factors = relativeIntensities;
							myBlend.Positions = relativePositions;
							LinearGradientBrush bb=new LinearGradientBrush(new PointF(valueRect.Left,valueRect.Top+valueRect.Height/2),new PointF(valueRect.Left+valueRect.Width,valueRect.Top+valueRect.Height/2),Color.White,tempSol.Color);
							if(tempseries.Column.DesignType== AreaDesignType.Dark)
							{
								bb.Dispose();
								bb=new LinearGradientBrush(new PointF(valueRect.Left,valueRect.Top+valueRect.Height/2),new PointF(valueRect.Left+valueRect.Width,valueRect.Top+valueRect.Height/2),tempSol.Color,tempShadowSol.Color);
							}
							bb.Blend = myBlend;
							
							// Outlines, then fills, the rectangle just stored for this slot.
							g.DrawRectangle(tempShadowPen,fStackarr[xSlot - 1].X,fStackarr[xSlot - 1].Y,fStackarr[xSlot - 1].Width,fStackarr[xSlot - 1].Height);
							g.FillRectangle(bb,fStackarr[xSlot - 1]);
							bb.Dispose();

							// A bottom axis keeps parYpos as the figure point and a top axis moves
							// it by height; other directions leave FigurePoint unchanged.
							if(tempFactor.XAxis.Direction == AxisDirection.Top)
								item.FigurePoint=new PointF(parXpos, parYpos - height);
							else if(tempFactor.XAxis.Direction == AxisDirection.Bottom)
								item.FigurePoint=new PointF(parXpos, parYpos);
						}

						xSlot = xSlot + 1;
					}
				}
				// Places balloons after all drawing. k matches the slot xSlot − 1 under which the
				// item's rectangle was stored.
				if (j == 0)
				{
					enumerator = tempseries.items.GetEnumerator();
					for (int k = 0; k < tempseries.items.Count; k++)
					{
						if (enumerator.MoveNext())
						{
							SeriesItem item = (SeriesItem)enumerator.Current;
							if (item.Balloon != null)
							{
								item.Balloon.X = (float)fStackarr[k].Left + fStackarr[k].Width / 2;
								// The balloon sits at the outer end of the column. That is the top
								// for non-negative values on a bottom axis or negative values on a
								// top axis, and the bottom for the other two cases; the last else
								// covers any other axis direction.
								if (item.YValue >= 0 && tempFactor.XAxis.Direction == AxisDirection.Bottom)
								{
									item.Balloon.Y = fStackarr[k].Top;
								}
								else if (item.YValue >= 0 && tempFactor.XAxis.Direction == AxisDirection.Top )
								{
									item.Balloon.Y = fStackarr[k].Bottom;
								}
								else if (item.YValue < 0 && tempFactor.XAxis.Direction == AxisDirection.Bottom)
								{
									item.Balloon.Y = fStackarr[k].Bottom;
								}
								else if (item.YValue < 0 && tempFactor.XAxis.Direction == AxisDirection.Top)
								{
									item.Balloon.Y = fStackarr[k].Top;
								}
								else
								{
									item.Balloon.Y = fStackarr[k].Top;
								}
								BalloonDrawer balDrawer = new BalloonDrawer(item.Balloon);
								// DrawBalloon returns the Graphics to keep drawing on, which
								// replaces g.
								g = balDrawer.DrawBalloon(g);

							}
						}
					}
				}
			}
			return g;
		}
		/// <summary>
		/// Column width comes from the x unit: 3/5 of it, capped at Figures.ColumnValueRecWidth for
		/// Default, left at 3/5 for Dynamic, and unit − 2 for Tight (8/9 of the unit in 3D). For
		/// example, unit 50 gives 30 for Default when under the cap, 48 for Tight and about 44.4
		/// for Tight in 3D. It reads tempFactor, so DrawGraph must have set it.
		/// </summary>
		private float GetVarWidth()
		{
			float varWidth = 0;
			float unit = tempFactor.XAxis.UnitPixel;

			varWidth = unit * 3 / 5;
			if (tempseries.Column.WidthType == ColumnWidthType.Default)
			{
				if (varWidth > Figures.ColumnValueRecWidth)
				{
					varWidth = Figures.ColumnValueRecWidth;
				}

			}
			else if (tempseries.Column.WidthType == ColumnWidthType.Dynamic)
			{

			}
			else if (tempseries.Column.WidthType == ColumnWidthType.Tight)
			{
				varWidth = unit - 2;
				if (_seriesList.IsShow3D)
				{
					varWidth = unit * 8 / 9;
				}
			}
			return varWidth;
		}
		/// <summary>
		/// Only the last set of pens and brushes is disposed here; the ones created for earlier
		/// items in DrawGraph are released as they are replaced.
		/// </summary>
		public override void Dispose()
		{
			if (tempPen != null)
			{
				tempPen.Dispose();
			}
			if (tempOutLinePen != null)
			{
				tempOutLinePen.Dispose();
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


		}
		/// <summary>
		/// Returns the axis factors captured by the latest DrawGraph call.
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
