/*
 * Draws one gauge (a single meter bar with its own scale) for a series inside the chart's inner
 * area, laid out vertically or horizontally as a plain bar, a blended cylinder or a thermometer
 * with a bulb. DrawGraph measures the axis labels and caption, works out the background, bar and
 * label rectangles for the chosen orientation, and paints the caption, border and background. It
 * then calls DrawYAxis, which sets Axis.UnitPixel and may zero the shared ThermometerStratWidth
 * field; the value-to-pixel step afterwards reads both, so that call must come first. It ends by
 * drawing the value bar in the chosen shape and, optionally, its numeric text. RegressionGraph
 * holds nothing but an empty constructor.
 */
using System;
using System.Drawing;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Web;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;



namespace Hippo.specialcharts
{
	#region GaugeGraph
	/// <summary>
	/// GaugeGraph に関する概要の説明です。
	/// </summary>
	internal class GaugeGraph : BaseGraph, IUnCoordinate
	{
		/// <summary>
		/// Reset from the series' UnAxisFactor at the start of every DrawGraph call and exposed
		/// read-only through TempFactor.
		/// </summary>
		private UnAxisFactors tempFactor;
		/// <summary>
		/// Written by SetRecommendSize with the size of the rectangle passed to it.
		/// </summary>
		private float RecommendedWidth;
		private float RecommendedHeight;
		/// <summary>
		/// Copied from the series list on each draw; GetDynamicRectangle insets the inner rectangle
		/// by this amount on every side.
		/// </summary>
		private float Margins;

		/// <summary>
		/// The gauge lays out its own scale inside its own area, so it reports an uncoordinate type
		/// with no direction.
		/// </summary>
		public override CoordinateType GetCoordinateType()
		{
			return CoordinateType.UnCoordinate;
		}
		public override CoordinativeDirection GetCoordinateDirection()
		{
			return CoordinativeDirection.None;
		}
		public override System.Drawing.Graphics DrawGraph(int ColumnIndex, int SameColumnIndex)
		{
			// UnCoordinate
			tempFactor = tempseries.UnAxisFactor;
			// Margin
			Margins = _seriesList.Margin;
			// The outline, main and shadow colors of this object feed the pens and brushes created
			// for each gauge below.
			Colors = new GraphColor(tempseries.SeriesColor, tempseries.Transparency, ColumnIndex);
			// Gaugeパネル間は固定値 7 ピクセル
			int GAUGE_SPAN = 7;

			// 長軸ラベル最大幅をゲージラベル幅として取得
			float GaugeFigureWidth = 0;
			// The stored width already includes the span, so a later label replaces it only when
			// its padded width reaches that total: padded widths 35 then 40 give 42, because 42 <=
			// 40 is false; padded widths 35 then 45 give 52.
			foreach(Label l in tempFactor.Axis.LabelItems)
			{
				float FigureWidth = g.MeasureString(l.Text, l.Font).Width+5.0f;
				if(GaugeFigureWidth <= FigureWidth)
				{
					GaugeFigureWidth = FigureWidth + GAUGE_SPAN;
				}
			}

			// 短軸ラベル最大高をゲージラベル高さとして取得
			float GaugeFigureHeight = 0;
			// The same rule applies to heights: the result is a padded label height plus
			// GAUGE_SPAN, and it reserves the band under a horizontal bar for the scale labels.
			foreach(Label l in tempFactor.Axis.LabelItems)
			{
				float FigureHeight = g.MeasureString(l.Text, l.Font).Height+5.0f;
				if(GaugeFigureHeight <= FigureHeight)
				{
					GaugeFigureHeight = FigureHeight + GAUGE_SPAN;
				}
			}

			// 軸タイトルラベル高さ
			float Caption_height = g.MeasureString(tempseries.Name, tempseries.Label.Font).Height;

			// The orientation branch sets this format, and the value text uses it at the end.
			StringFormat s = new StringFormat();


			/***********************************/
			// 実際の描画処理
			// Gauge により座標は異なる　vertical or horizon
			RectangleF tempDrawingRectangle;

			//接線が弧を形成する部分の座標
			PointF ArcPoint;

			// バックグラウンド長方形領域
			float GaugeBackSize;
			RectangleF GaugeBackRectangle = new RectangleF();
			RectangleF DrawingRectangle = new RectangleF();
			RectangleF AxisDrawingRectangle = new RectangleF();
			RectangleF CaptionDrawingRectangle = new RectangleF();

			// インナーを元に座標系作成
			RectangleF InnerRectangle = GetDynamicRectangle( tempFactor.InnerRectangles, 0 );

			// 各アイテム描画
			foreach(SeriesItem tempItem in tempseries.items)
			{
				// もし、Gaugeが取得できれば、Gaugeを書く。
				if(tempseries.Gauge != null)
				{
					Color tempForeColor = tempItem.Label.ForeColor;
					// もし色を持っていなければ、自らの色で表示
					if(tempForeColor == Color.Empty)
					{
						// If the label has no color of its own, the value text falls back to the
						// series outline color.
						tempForeColor = Colors.GraphColorItems.OutLineColor;
					}

					// These pens and brushes are assigned to fields of the base class, and Dispose
					// releases them.
					tempOutLinePen = new Pen(Colors.GraphColorItems.OutLineColor);
					tempSol = new SolidBrush(Colors.GraphColorItems.MainColor);
					tempShadowSol = new SolidBrush(Colors.GraphColorItems.ShadowColor);

					if(tempseries.Gauge.GaugeType == GaugeType.Vertical)
					{
						// Vertical layout uses the full inner height minus the gauge margin at
						// both ends, and starts the width at half of that. Example: inner 300x120
						// with margin 10 gives height 280 and width 140; since 120 <= 140, the
						// width becomes 113 before the Figures limits clamp it.
						GaugeBackRectangle.Height = InnerRectangle.Height - tempseries.Gauge.Margin*2;
						// 長軸の取る長さとする固定値
						GaugeBackSize = GaugeBackRectangle.Height / 2;
						// ゲージが行ける最大の長さを補助的に計算し、長軸長さと比較
						if(InnerRectangle.Width <= GaugeBackSize)
						{
							GaugeBackSize = InnerRectangle.Width - GAUGE_SPAN;
						}
						// ゲージが最大とする長さを見る
						if(GaugeBackSize > Figures.GaugeMaxiumHeight)
						{
							GaugeBackSize = Figures.GaugeMaxiumHeight;
						}
						// ゲージが取る長さよりもより短くならないことを明記
						if(GaugeBackSize < Figures.GaugeMinimumHeight)
						{
							GaugeBackSize = Figures.GaugeMinimumHeight;
						}
						// ゲージのバックの左上の座標を確認
						ArcPoint = new PointF(InnerRectangle.Left+(InnerRectangle.Width/2-GaugeBackSize/2), InnerRectangle.Top+tempseries.Gauge.Margin);
						// The height is cut by the caption height plus 10 so the caption fits in
						// the band drawn just below the background.
						GaugeBackRectangle = new RectangleF(ArcPoint, new SizeF(GaugeBackSize, GaugeBackRectangle.Height-Caption_height-10.0f));

						// 実際に描かれる縦棒長方形領域を定義
						DrawingRectangle = new RectangleF(GaugeBackRectangle.Left+GaugeFigureWidth, GaugeBackRectangle.Top + GAUGE_SPAN, GaugeBackRectangle.Width - (GaugeFigureWidth+GAUGE_SPAN), GaugeBackRectangle.Height-2*GAUGE_SPAN);
						// 軸表示の領域
						AxisDrawingRectangle = new RectangleF(GaugeBackRectangle.Left+GAUGE_SPAN, GaugeBackRectangle.Top + GAUGE_SPAN, GaugeFigureWidth, DrawingRectangle.Height);
						// もし温度計型であれば軸描画領域を調整
						if(tempseries.Gauge.ShapeType == ShapeType.Thermometer)
						{
							// 最大にしても横幅の 1.3 倍とする
							float ThermometerWidth = GaugeBackRectangle.Width-(GaugeFigureWidth+2*GAUGE_SPAN)-5;
							// 実際に描かれる縦棒長方形領域を定義
							DrawingRectangle = new RectangleF(GaugeBackRectangle.Left + GaugeFigureWidth+5, GaugeBackRectangle.Top + GAUGE_SPAN, ThermometerWidth-5, GaugeBackRectangle.Height-2*GAUGE_SPAN-ThermometerWidth*1.3f);
							// 軸表示の領域
							AxisDrawingRectangle = new RectangleF(GaugeBackRectangle.Left+GAUGE_SPAN+5, GaugeBackRectangle.Top + GAUGE_SPAN, GaugeFigureWidth, DrawingRectangle.Height);
						}

						// 上下方向に描かれる棒グラフ
						s.FormatFlags = StringFormatFlags.DisplayFormatControl;

						// 数値ラベルは、中央による
						s.Alignment = StringAlignment.Center;
						// With point-based drawing, value text is centered on the given x and its
						// top starts at the given y.
						s.LineAlignment = StringAlignment.Near;
					}
					else
					{
						// Horizontal layout takes the full inner width minus the margins and
						// starts the height at half of that. Only the maximum is applied here, not
						// the minimum.
						GaugeBackRectangle.Width = InnerRectangle.Width - tempseries.Gauge.Margin*2;
						GaugeBackSize = GaugeBackRectangle.Width / 2;

						if(InnerRectangle.Height <= GaugeBackSize)
						{
							GaugeBackSize = InnerRectangle.Height - Caption_height - GAUGE_SPAN - 10.0f;
						}
						if(GaugeBackSize > Figures.GaugeMaxiumHeight)
						{
							GaugeBackSize = Figures.GaugeMaxiumHeight;
						}

						// The gauge is centered vertically in the inner area, shifted up by the
						// caption height and down by GAUGE_SPAN.
						ArcPoint = new PointF(InnerRectangle.Left+tempseries.Gauge.Margin, InnerRectangle.Top+InnerRectangle.Height/2-GaugeBackSize/2-Caption_height+GAUGE_SPAN);
						GaugeBackRectangle = new RectangleF(ArcPoint, new SizeF(GaugeBackRectangle.Width, GaugeBackSize));

						// The bar is inset by GAUGE_SPAN+10 on the left and right, and it leaves
						// GaugeFigureHeight at the bottom for the scale labels.
						DrawingRectangle = new RectangleF( GaugeBackRectangle.Left+GAUGE_SPAN+10.0f, GaugeBackRectangle.Top+GAUGE_SPAN, GaugeBackRectangle.Width-2*GAUGE_SPAN-20.0f, GaugeBackRectangle.Height-2*GAUGE_SPAN-GaugeFigureHeight );

						// Scale labels sit in a band directly under the bar, with the same
						// horizontal extent.
						AxisDrawingRectangle = new RectangleF(DrawingRectangle.Left, DrawingRectangle.Bottom, DrawingRectangle.Width, GaugeFigureHeight);

						if(tempseries.Gauge.ShapeType == ShapeType.Thermometer)
						{
							float tempHeight = GaugeBackRectangle.Height - 2*GAUGE_SPAN - GaugeFigureHeight;
							// For the thermometer, the bar starts 1.3 times its own height plus
							// GAUGE_SPAN from the left edge, leaving space for the bulb on that
							// side.
							DrawingRectangle = new RectangleF( GaugeBackRectangle.Left + (float)(tempHeight*(1.3)) + GAUGE_SPAN, GaugeBackRectangle.Top+GAUGE_SPAN+5.0f, GaugeBackRectangle.Width-2*GAUGE_SPAN-(float)(tempHeight*(1.3)), GaugeBackRectangle.Height-GaugeFigureHeight-15.0f );
							AxisDrawingRectangle = new RectangleF(DrawingRectangle.Left, DrawingRectangle.Bottom, DrawingRectangle.Width, GaugeFigureHeight);
						}
						s.FormatFlags = StringFormatFlags.DisplayFormatControl;

						// 数値ラベルは、中央左よる
						s.Alignment = StringAlignment.Far;
						// Value text ends at the given x and is vertically centered on the given
						// y, so it sits just left of the bar tip.
						s.LineAlignment = StringAlignment.Center;
					}

					//
					// ゲージの軸タイトルを描く。
					//
					CaptionDrawingRectangle = new RectangleF( GaugeBackRectangle.Left, GaugeBackRectangle.Bottom + 10.0f, GaugeBackRectangle.Width, Caption_height );
					SolidBrush br1 = new SolidBrush( tempseries.Label.ForeColor );

					try
					{
						// Long series names are cut with an ellipsis, so the caption stays one
						// line inside its band.
						StringFormat s2 = new StringFormat();
						s2.Trimming = StringTrimming.EllipsisCharacter;
						s2.Alignment = StringAlignment.Center;
						s2.LineAlignment = StringAlignment.Center;
						s2.FormatFlags = StringFormatFlags.DisplayFormatControl;

						g.DrawString( tempseries.Name, tempseries.Label.Font, br1, CaptionDrawingRectangle, s2 );
						s2.Dispose();
					}
					finally
					{
						if(br1 != null) br1.Dispose();
					}

					//
					// Gauge の 背 景
					//
					GaugeBackRectangle.Inflate( 1.0f, 1.0f );
					// クリップ設定
					g.SetClip( GaugeBackRectangle );
					GaugeBackRectangle.Inflate( -1.0f, -1.0f );

					// gaugeのborder描画
					if(tempseries.Gauge.IsShowBorderLine)
					{
						Pen p = new Pen(tempseries.Gauge.BorderColor);
						try
						{
							g.DrawRectangle(p, GaugeBackRectangle.X, GaugeBackRectangle.Y, GaugeBackRectangle.Width, GaugeBackRectangle.Height);	
						}
						finally
						{
							if(p != null) p.Dispose();
						}
					}

					// Gauge の 内部 背 景
					SolidBrush sol = new SolidBrush( tempseries.Gauge.BackColor );
					try
					{
						g.FillRectangle( sol, GaugeBackRectangle );
					}
					finally
					{
						if(sol != null) sol.Dispose();
					}

					//Gaugeの 縦軸 を描く。
					DrawYAxis( tempFactor.Axis, DrawingRectangle , AxisDrawingRectangle );

					// 値計算
					string value = ChartUtility.CheckDataValidation( tempItem.YValue.ToString() );
					// Pixels = value × UnitPixel / Interval. Example: UnitPixel 20 and Interval 10
					// turn a value of 35 into 70 pixels.
					float tv = float.Parse( value )*(float)( tempFactor.Axis.UnitPixel/tempFactor.Axis.Interval );
					// もしMinUnitValue が存在し、入っていれば、設定を替える。
					if(tempseries.UnAxisFactor.Axis.IsAutoSetting == false)	
					{
						if(tempseries.UnAxisFactor.Axis.MinUnitValue > tempItem.YValue)
						{
							value = ChartUtility.CheckDataValidation( tempseries.UnAxisFactor.Axis.MinUnitValue.ToString() );
							tv = float.Parse( value )*(float)( tempFactor.Axis.UnitPixel/tempFactor.Axis.Interval );
						}
					}

					double minValueOffset = 0;
					// もし 0 より大きければ
					if(tempFactor.Axis.MinUnitValue >= 0)
					{
						// For a non-negative minimum, the offset is the minimum in pixels. The
						// bar's top then lands at the value minus the minimum. Example: min 20,
						// interval 10, UnitPixel 20 gives offset 40; a value of 35 gives tv 70, so
						// the top is 30 pixels above the bottom.
						minValueOffset = tempFactor.Axis.UnitPixel*(tempFactor.Axis.MinUnitValue/tempFactor.Axis.Interval);
					}
					else
					{
						// For a negative minimum, the bar is lengthened by |min| in pixels.
						// Example: min -10 adds 20 pixels with the numbers above.
						tv += -1.0f*(float)(tempFactor.Axis.UnitPixel*(tempFactor.Axis.MinUnitValue/tempFactor.Axis.Interval));
					}

					// ゲージの原点をセット
					float VerPointx = DrawingRectangle.Left;
					// The bar can reach below the drawing area by the offset and the thermometer
					// extension; the clip to FlameRectangle below trims that part.
					float VerPointy = DrawingRectangle.Bottom - tv + (float)minValueOffset;

					tempDrawingRectangle = new RectangleF( new PointF( VerPointx, VerPointy ), 
						new SizeF( DrawingRectangle.Width, tv + ThermometerStratWidth ) );
					// Horizontal bars start left of the area by the offset and grow rightward by
					// tv plus the thermometer extension.
					if(tempseries.Gauge.GaugeType == GaugeType.Horizontal)
					{
						VerPointx = DrawingRectangle.Left - (float)minValueOffset;
						VerPointy = DrawingRectangle.Top;
						tempDrawingRectangle = new RectangleF( new PointF( VerPointx, VerPointy ), 
							new SizeF( tv + ThermometerStratWidth , DrawingRectangle.Height ) );
					}

					//
					// For tooltoip.
					//
					tempItem.FigurePoint = new PointF(tempDrawingRectangle.X, tempDrawingRectangle.Y);

					// gaugeの中の円柱を描画
					RectangleF FlameRectangle = new RectangleF( DrawingRectangle.X-1, 
						DrawingRectangle.Y+1, 
						DrawingRectangle.Width+2,
						DrawingRectangle.Height+ThermometerStratWidth);
					if(tempseries.Gauge.GaugeType == GaugeType.Horizontal)
					{
						// The horizontal clip does not add ThermometerStratWidth to its width.
						FlameRectangle = new RectangleF( DrawingRectangle.X+1, 
							DrawingRectangle.Y-1, 
							DrawingRectangle.Width-2,
							DrawingRectangle.Height+2);
					}

					//
					// Shape により異なる。
					//
					if(tempseries.Gauge.ShapeType == ShapeType.Default)
					{
						g.SetClip(FlameRectangle);
						g.DrawRectangle( tempOutLinePen, 
							tempDrawingRectangle.X, 
							tempDrawingRectangle.Y,
							tempDrawingRectangle.Width,
							tempDrawingRectangle.Height
							);

						// The gradient runs vertically from the main color to the shadow color. If
						// creating or using the brush throws, the exception is swallowed and the
						// bar stays unfilled.
						if(tempItem.Column.DesignType == AreaDesignType.Gradation)
						{
							try
							{
								LinearGradientBrush base_sol = new LinearGradientBrush(tempDrawingRectangle,
																					   Colors.GraphColorItems.MainColor,
																					   Colors.GraphColorItems.ShadowColor,
																					   90F);
								g.FillRectangle(base_sol, tempDrawingRectangle );
							}
							catch {}
						}
						else if(tempItem.Column.DesignType == AreaDesignType.Dark)
						{
							g.FillRectangle( tempShadowSol, tempDrawingRectangle );
						}
						else
						{
							g.FillRectangle( tempSol, tempDrawingRectangle );
						}
					}
					else if(tempseries.Gauge.ShapeType == ShapeType.Blend)
					{
						g.SetClip(FlameRectangle);

						// １ - ０ の重みづけ係数
						float[] factors = new Single[] { 0.8f, 0.2f, 0.7f, 0.8f, 0.9f, 1.0f};
						// 重み付けの罰則
						float[] positions = new Single[] { 0.0f, 0.2f, 0.4f, 0.6f, 0.8f, 1.0f};

						Blend blend = new Blend();
						blend.Factors = factors;
						blend.Positions = positions;
						// The gradient runs horizontally across the bar's middle, from white to
						// the main color.
						LinearGradientBrush GAUGE_01 = new LinearGradientBrush
							(
								new PointF(tempDrawingRectangle.Left, tempDrawingRectangle.Top+ tempDrawingRectangle.Height/2),
								new PointF(tempDrawingRectangle.Left + tempDrawingRectangle.Width, tempDrawingRectangle.Top + tempDrawingRectangle.Height/2),
								Color.White, 
								tempSol.Color
							);
						// This reads the series' column design type, not the item's; Dark switches
						// the gradient to main-to-shadow colors.
						if(tempseries.Column.DesignType == AreaDesignType.Dark)
						{
							GAUGE_01.Dispose();
							GAUGE_01 = new LinearGradientBrush
								(
								new PointF(tempDrawingRectangle.Left, tempDrawingRectangle.Top+ tempDrawingRectangle.Height/2),
								new PointF(tempDrawingRectangle.Left + tempDrawingRectangle.Width, tempDrawingRectangle.Top + tempDrawingRectangle.Height/2),
								tempSol.Color, 
								tempShadowSol.Color
								);
						}
						// The blend is assigned after the brush may have been replaced, so it
						// applies to whichever brush fills the bar.
						GAUGE_01.Blend=blend;
						g.DrawRectangle( tempOutLinePen, 
							tempDrawingRectangle.X, 
							tempDrawingRectangle.Y,
							tempDrawingRectangle.Width,
							tempDrawingRectangle.Height
							);
						g.FillRectangle( GAUGE_01, tempDrawingRectangle );
						GAUGE_01.Dispose();
					}
					else if(tempseries.Gauge.ShapeType == ShapeType.Thermometer)
					{
						// 温度計部分の設定
						float CIRCLELENGTH = tempDrawingRectangle.Width*1.3f;
						// This is the overhang on each side, so the bulb stays centered on the
						// bar. Example: bar width 20 gives diameter 26 and overhang 3.
						float CIRCLECENTERLENGTH = (CIRCLELENGTH - tempDrawingRectangle.Width)/2;
						// The bulb's top is diameter/6 above the drawing area bottom plus the
						// extension, so it overlaps the end of the bar.
						RectangleF TempCircleRect = new RectangleF( tempDrawingRectangle.Left-CIRCLECENTERLENGTH, DrawingRectangle.Bottom - (CIRCLELENGTH/6) + ThermometerStratWidth, CIRCLELENGTH, CIRCLELENGTH );
						// The glow circle is offset by 7,7 so the highlight sits toward the lower
						// right of the bulb.
						RectangleF GlowCircleRect = new RectangleF( TempCircleRect.Left+7, TempCircleRect.Top+7, CIRCLELENGTH, CIRCLELENGTH );
						if(tempseries.Gauge.GaugeType == GaugeType.Horizontal)
						{
							CIRCLELENGTH = tempDrawingRectangle.Height*1.3f;
							CIRCLECENTERLENGTH = (CIRCLELENGTH - tempDrawingRectangle.Height)/2;
							// Horizontally, the bulb lies left of the bar, with 5/6 of its
							// diameter outside the drawing area.
							TempCircleRect = new RectangleF( DrawingRectangle.Left - (CIRCLELENGTH*5/6), DrawingRectangle.Top-CIRCLECENTERLENGTH, CIRCLELENGTH, CIRCLELENGTH );
							GlowCircleRect = new RectangleF( GaugeBackRectangle.Left+CIRCLECENTERLENGTH+7, GaugeBackRectangle.Top+(CIRCLELENGTH/6)+7, CIRCLELENGTH, CIRCLELENGTH );
						}
						// 光ることを示すイメージ
						GraphicsPath glowPath = new GraphicsPath();
						glowPath.AddPie(GlowCircleRect.X, 
							GlowCircleRect.Y,
							GlowCircleRect.Width,
							GlowCircleRect.Height,
							0, 360);
						// The path gradient fades from semi-transparent white at the center to the
						// surround colors set below.
						PathGradientBrush glowBrush = new PathGradientBrush(glowPath);
						glowBrush.CenterColor = Color.FromArgb(110, Color.White);

						// FlameRectangleで描画し、その後にFlameRectangleの中を
						// クリップして描画して端を処理
						g.SetClip(FlameRectangle);
						// 灰色あるいは、Graphグラフと同じ色の中の枠線をかく
						g.DrawRectangle( tempOutLinePen, 
							tempDrawingRectangle.X, 
							tempDrawingRectangle.Y,
							tempDrawingRectangle.Width,
							tempDrawingRectangle.Height
							);

						// The clip opens to the whole background because the bulb lies outside
						// FlameRectangle.
						g.SetClip(GaugeBackRectangle);
						// 温度計の円が触れたときに描かれる線 for dark
						g.DrawEllipse( tempOutLinePen, TempCircleRect );
						// A translucent black copy offset by 2,2 is filled first, so the solid
						// bulb drawn afterwards leaves only a shadow edge showing.
						SolidBrush sol2 = new SolidBrush( Color.FromArgb(100, Color.Black) );
						try
						{
							RectangleF TempCircleRect_Shadow = new RectangleF( TempCircleRect.X+2, TempCircleRect.Y+2, TempCircleRect.Width, TempCircleRect.Height );
							g.FillEllipse( sol2, TempCircleRect_Shadow );
						}
						finally
						{
							if(sol2 != null) sol2.Dispose();
						}

						// 温度計の円
						SolidBrush tempSol3 = tempSol;
						if(tempItem.Column.DesignType == AreaDesignType.Gradation)
						{
							glowBrush.SurroundColors = new Color[] { this.Colors.GraphColorItems.MainColor };
						}
						else if(tempItem.Column.DesignType == AreaDesignType.Dark)
						{
							glowBrush.SurroundColors = new Color[] { this.Colors.GraphColorItems.ShadowColor };
							tempSol3 = tempShadowSol;
						}
						else
						{
							glowBrush.SurroundColors = new Color[] { this.Colors.GraphColorItems.MainColor };
						}
						// The bulb is filled solid first, then the glow is painted on top of it.
						g.FillEllipse( tempSol3, TempCircleRect );
						g.FillEllipse( glowBrush, TempCircleRect );
						glowBrush.Dispose();
						glowPath.Dispose();

						// 温度計の中身の棒
						g.SetClip(FlameRectangle);
						g.FillRectangle( tempSol, tempDrawingRectangle );
						tempSol3.Dispose();
					}

					// クリップ設定
					g.SetClip( GaugeBackRectangle );

					if(tempItem.IsShowFigureText)
					{
						// テキストフォームをスタート位置で作成
						SolidBrush FrontSol = new SolidBrush( tempForeColor );
						try
						{
							// Value text goes at the far end when above the axis maximum, near the
							// start when at or below the minimum, and at the bar tip otherwise.
							if(tempseries.Gauge.GaugeType == GaugeType.Horizontal)
							{
								if(tempItem.YValue > tempseries.UnAxisFactor.Axis.MaxUnitValue)
								{
									g.DrawString( tempItem.YValue.ToString(), tempseries.Gauge.Font, FrontSol, 
										DrawingRectangle.Right, 
										DrawingRectangle.Y + DrawingRectangle.Height/2, s );
								}
								else if(tempItem.YValue <= tempseries.UnAxisFactor.Axis.MinUnitValue)
								{
									g.DrawString( tempItem.YValue.ToString(), tempseries.Gauge.Font, FrontSol, 
										DrawingRectangle.Left + GaugeFigureWidth, 
										DrawingRectangle.Y + DrawingRectangle.Height/2, s );
								}
								else
								{
									g.DrawString( tempItem.YValue.ToString(), tempseries.Gauge.Font, FrontSol, 
										tempDrawingRectangle.Right, 
										tempDrawingRectangle.Y + tempDrawingRectangle.Height/2, s );
								}
							}
							else
							{
								if(tempItem.YValue > tempseries.UnAxisFactor.Axis.MaxUnitValue)
								{
									g.DrawString( tempItem.YValue.ToString(), tempseries.Gauge.Font, FrontSol, 
										DrawingRectangle.X + DrawingRectangle.Width/2, 
										DrawingRectangle.Y, s );
								}
								else if(tempItem.YValue <= tempseries.UnAxisFactor.Axis.MinUnitValue)
								{
									g.DrawString( tempItem.YValue.ToString(), tempseries.Gauge.Font, FrontSol, 
										DrawingRectangle.X + DrawingRectangle.Width/2, 
										DrawingRectangle.Bottom - GaugeFigureHeight, s );
								}
								else
								{
									g.DrawString( tempItem.YValue.ToString(), tempseries.Gauge.Font, FrontSol, 
										tempDrawingRectangle.X + tempDrawingRectangle.Width/2, 
										tempDrawingRectangle.Y, s );
								}
							}
						}
						finally
						{
							if(FrontSol != null) FrontSol.Dispose();
						}
					}
					// Because of this break, only the first item is ever drawn when a gauge
					// exists.
					break;
				}
			}
			// The same Graphics object the base class holds is returned.
			return g;
		}

		/// <summary>
		/// Gauge の Y軸を表示する。実際にはグリッドなども表示する。
		/// </summary>
		private void DrawYAxis( Axis itemAxis, RectangleF CoordinateRectangle, RectangleF AxisRectangle )
		{
			// This mutates the axis it receives: Points is rebuilt, LabelFormat is replaced and
			// UnitPixel is set, and DrawGraph reads UnitPixel afterwards.
			Axis tempAxis = itemAxis;
			//In Draw Method, Recreate an Instance of all of the Points assigned.
			tempAxis.Points.Clear();
			tempAxis.LabelFormat = new StringFormat();
			tempAxis.LabelFormat.Trimming = StringTrimming.EllipsisCharacter;
			tempAxis.LabelFormat.Alignment = StringAlignment.Center;
			tempAxis.LabelFormat.LineAlignment = StringAlignment.Far; 
			tempAxis.LabelFormat.FormatFlags = StringFormatFlags.DisplayFormatControl;

			// MARGIN is the tick length and the label inset.
			float MARGIN = 5.0f;

			float X_Left = 0;
			float X_Right = 0;
			float Y_Offset = 0;
			float Y_Offset2 = 0;

			// 軸表示
			Pen AxisLinePen = new Pen(tempAxis.Line.LineColor);
			AxisLinePen.DashCap = tempAxis.Line.DashCap;
			AxisLinePen.DashStyle = tempAxis.Line.DashStyle;
			AxisLinePen.EndCap = tempAxis.Line.EndCap;
			AxisLinePen.StartCap = tempAxis.Line.StartCap;
			AxisLinePen.Width = tempAxis.Line.LineWidth;

			// グリッドライン
			Pen GridPen = new Pen(tempAxis.Line.LineColor);

			// 軸の目盛だけで十分だと考え Font の色だけを使用する
			SolidBrush FigBrush = new SolidBrush(tempAxis.ForeColor);

			RectangleF tempFigureRectangle = new RectangleF();
			float OwnArea = 0;

			RectangleF ResBounds = AxisRectangle;

			// Only the field initializer sets this field to 10, so once a non-thermometer draw
			// zeroes it, it stays 0 for this instance.
			if(tempseries.Gauge.ShapeType != ShapeType.Thermometer)
			{
				ThermometerStratWidth = 0.0f;
			}
			if(tempseries.Gauge.GaugeType == GaugeType.Vertical)
			{
				X_Left = CoordinateRectangle.Left - MARGIN;
				X_Right = CoordinateRectangle.Left;
				tempAxis.LabelFormat.Alignment = StringAlignment.Far;

				// One unit spans the drawing height divided by itemCount. Example: a height of 200
				// with 4 items gives 50 pixels per unit.
				tempAxis.UnitPixel = CoordinateRectangle.Height/tempAxis.itemCount;

				
				//--------------------------------
				// 縦軸の枠線描画 左
				
				g.DrawLine(AxisLinePen, new PointF(CoordinateRectangle.Left, 
					CoordinateRectangle.Bottom + ThermometerStratWidth), 
					new PointF(CoordinateRectangle.Left, CoordinateRectangle.Top));
				// 縦軸の枠線描画 右
				g.DrawLine(AxisLinePen, new PointF(CoordinateRectangle.Right, 
					CoordinateRectangle.Bottom+ThermometerStratWidth), 
					new PointF(CoordinateRectangle.Right, CoordinateRectangle.Top));

				//--------------------------------
			}
			else
			{
				// Horizontally these names hold y positions: ticks run from the bottom edge down
				// by MARGIN.
				X_Left = CoordinateRectangle.Bottom;
				X_Right = CoordinateRectangle.Bottom + MARGIN;

				g.DrawLine(AxisLinePen, new PointF(CoordinateRectangle.Left+ThermometerStratWidth, CoordinateRectangle.Bottom), 
					new PointF(CoordinateRectangle.Right, 
					CoordinateRectangle.Bottom));
				g.DrawLine(AxisLinePen, new PointF(CoordinateRectangle.Left+ThermometerStratWidth, CoordinateRectangle.Top), 
					new PointF(CoordinateRectangle.Right, 
					CoordinateRectangle.Top));

				tempAxis.LabelFormat.Alignment = StringAlignment.Far;

				// The thermometer extension is excluded before the width is divided into units.
				tempAxis.UnitPixel = (CoordinateRectangle.Width-ThermometerStratWidth)/tempAxis.itemCount;
			}

			// The loop runs itemCount+1 times, one pass per unit boundary, so LabelItems needs at
			// least itemCount+1 entries.
			for(int i = 0; i < tempAxis.itemCount+1; i++)
			{
				if(tempseries.Gauge.GaugeType == GaugeType.Vertical)
				{
					Y_Offset = ResBounds.Bottom - i*tempAxis.UnitPixel;
					// The label box is one unit tall and ends 7 pixels below the boundary; with
					// Far line alignment the text sits on that edge.
					tempFigureRectangle = 
						new RectangleF(AxisRectangle.Left -MARGIN, 
						Y_Offset+7-tempAxis.UnitPixel, ResBounds.Width-MARGIN, 
						tempAxis.UnitPixel);

					// 左のTick : 目盛が空文字出なければｘｘ
					if(tempAxis.LabelItems[i].Text != string.Empty &&
						tempAxis.IsShowTick)
					{
						g.DrawLine(GridPen, new PointF(X_Left, Y_Offset), 
							new PointF(X_Right, Y_Offset));
					}

					// 底部線は同一
					OwnArea = CoordinateRectangle.Bottom;
					using(Pen p = new Pen(Color.FromArgb(100, tempAxis.Line.LineColor)))
					{
						g.DrawLine(p, new PointF(CoordinateRectangle.Left, OwnArea), 
							new PointF(CoordinateRectangle.Right, OwnArea));
					}

					// 縦 : Grid-Lining.
					if ( tempseries.Gauge.Grid.GridDirection != GridDirection.None )
					{
						// Faint lines (alpha 30) mark each boundary from the bottom up to the one
						// below the top.
						for ( int tt=0; tt < tempAxis.itemCount; tt ++ )
						{
							OwnArea = CoordinateRectangle.Bottom - tt*tempAxis.UnitPixel;
							using(Pen p2 = new Pen(Color.FromArgb(30, tempAxis.Line.LineColor)))
							{
								g.DrawLine(p2, new PointF(CoordinateRectangle.Left, OwnArea), 
									new PointF(CoordinateRectangle.Right, OwnArea));
							}
						}
					}

					// 上部線は、実際の座標から求める。
					OwnArea = CoordinateRectangle.Bottom - tempAxis.itemCount*tempAxis.UnitPixel;
					using(Pen p3 = new Pen(Color.FromArgb(100, tempAxis.Line.LineColor)))
					{
						g.DrawLine(p3, new PointF(CoordinateRectangle.Left, OwnArea), 
							new PointF(CoordinateRectangle.Right, OwnArea));
					}
				}
				else
				{
					Y_Offset = ResBounds.Left + ThermometerStratWidth + i*tempAxis.UnitPixel;
					// The label box spans the unit left of boundary i, so with Far alignment the
					// text ends at the tick. Example: Left 100, extension 0, unit 40, i=2 gives a
					// box from 140 to 180.
					Y_Offset2 = ResBounds.Left + ThermometerStratWidth + (i-1)*tempAxis.UnitPixel;
					tempFigureRectangle = 
						new RectangleF( 
						Y_Offset2, 
						CoordinateRectangle.Bottom, 
						tempAxis.UnitPixel, 
						ResBounds.Height-MARGIN);

					// 一番上の線同様、前の軸表示の前に、gridを追加する。
					if(tempAxis.LabelItems[i].Text != string.Empty &&
						tempAxis.IsShowTick)
					{
						g.DrawLine(GridPen, 
							new PointF(Y_Offset, X_Left), 
							new PointF(Y_Offset, X_Right));
					}
					// Gttitle-line
					float tempy1 = CoordinateRectangle.Left;
					using(Pen p = new Pen(Color.FromArgb(100, tempAxis.Line.LineColor)))
					{
						g.DrawLine(p, new PointF(tempy1, CoordinateRectangle.Top), 
							new PointF(tempy1, CoordinateRectangle.Bottom));
					}

					// 横 :: Grid-Lining Process
					if ( tempseries.Gauge.Grid.GridDirection != GridDirection.None )
					{
						for ( int tt=0; tt < tempAxis.itemCount; tt ++ )
						{
							tempy1 = CoordinateRectangle.Left+ThermometerStratWidth+tt*tempAxis.UnitPixel;
							using(Pen p2 = new Pen(Color.FromArgb(30, tempAxis.Line.LineColor)))
							{
								g.DrawLine(p2, new PointF(tempy1, CoordinateRectangle.Top), 
									new PointF(tempy1, CoordinateRectangle.Bottom));
							}
						}
					}

					// Grid-line last.
					tempy1 = CoordinateRectangle.Left + ThermometerStratWidth + tempAxis.itemCount*tempAxis.UnitPixel;
					using(Pen p3 = new Pen(Color.FromArgb(100, tempAxis.Line.LineColor)))
					{
						g.DrawLine(p3, 
							new PointF(tempy1, CoordinateRectangle.Top), 
							new PointF(tempy1, CoordinateRectangle.Bottom));
					}
				}

				if ( tempAxis.IsVisibleFigures )
				{
					// 数値表示
					g.DrawString(tempAxis.LabelItems[i].Text, 
						tempAxis.LabelItems[i].Font, 
						FigBrush, 
						tempFigureRectangle, 
						tempAxis.LabelFormat);
				}

				// 軸を成す曲点を格納
				tempAxis.Points.Add(new PointF(X_Right, Y_Offset) );


				//
				// FillGridを行う場合。
				//
				if(tempseries.Gauge.IsFillGrid)
				{
					Color tempFillColor = Color.Empty;
					if(tempseries.Gauge.Grid.GridDirection != GridDirection.None)
					{
						// グリッドとして線が入る場合は、2色で描画
						if( i%2 == 0 )
						{
							tempFillColor = Color.FromArgb(50, tempseries.Gauge.InnerBackColor);
						}
						else
						{
							tempFillColor = Color.FromArgb(90, tempseries.Gauge.InnerBackColor);
						}
					}
					else
					{
						// 色は固定
						tempFillColor = Color.FromArgb(50, tempseries.Gauge.InnerBackColor);
					}

					// Band i lies between boundaries i-1 and i, so the first pass, which has no
					// band below it, fills nothing.
					if( i != 0)
					{
						SolidBrush tempGridBrush = new SolidBrush(tempFillColor);

						try
						{
							if(tempseries.Gauge.GaugeType == GaugeType.Vertical)
							{
								g.FillRectangle(tempGridBrush, new RectangleF(new PointF(CoordinateRectangle.Left, Y_Offset), new SizeF(CoordinateRectangle.Width, tempAxis.UnitPixel)));
							}
							else
							{
								g.FillRectangle(tempGridBrush, new RectangleF(new PointF(Y_Offset2, CoordinateRectangle.Top), new SizeF(tempAxis.UnitPixel, CoordinateRectangle.Height)));
							}
						}
						finally
						{
							if(tempGridBrush != null) tempGridBrush.Dispose();
						}
					}
				}
			}
			// 軸線の色
			AxisLinePen.Dispose();
			// グリッドラインの色
			GridPen.Dispose();
			FigBrush.Dispose();
		}

		private PointF[] GetBackRoundLineArray( float Left, float Top, float Width, float Height, int CurvedSPan)
		{
			// The eight points trace an outline with cut corners, clockwise from the top edge:
			// each corner is inset SplitLenth along one edge and CurvedSPan across it.
			int SplitLenth = 7;

			PointF[] tempPointF = new PointF[]
								  { 
									  new PointF(Left 			   + SplitLenth, Top + CurvedSPan),
									  new PointF(Left + Width      - SplitLenth, Top + CurvedSPan),
									  new PointF(Left + Width	 - CurvedSPan, Top + SplitLenth),
									  new PointF(Left + Width	 - CurvedSPan, Top + Height - SplitLenth),
									  new PointF(Left + Width      - SplitLenth, Top + Height - CurvedSPan),
									  new PointF(Left 			   + SplitLenth, Top + Height - CurvedSPan),
									  new PointF(Left 			+ CurvedSPan, Top + Height - SplitLenth),
									  new PointF(Left 			+ CurvedSPan, Top + SplitLenth)
								  };
			return tempPointF;
		}

		private RectangleF GetDynamicRectangle(RectangleF InnerRectangle, int depth)
		{
			// Example: a 400x300 inner area with Margins 10 gives a rectangle at (Left+10, Top+10)
			// of size 380x280.
			SetRecommendSize( InnerRectangle );
			// Gauge型グラフは縦横比を好きに決定できる。最大はInnerRectangleの大きさ
			RectangleF tempRectangle = new RectangleF( InnerRectangle.Left + Margins,
				InnerRectangle.Top + Margins,
				InnerRectangle.Width - Margins*2,
				InnerRectangle.Height - Margins*2);
			return tempRectangle;
		}

		/// <summary>
		/// 計算によって出された、グリッド座標系のRectangleからグラフを描画するが、すっきり見えるように均整を図る。
		/// </summary>
		/// <param name="InnerRectangle"></param>
		public void SetRecommendSize(RectangleF InnerRectangle)
		{
			// Get Recommendable width value.
			RecommendedWidth = InnerRectangle.Width;
			RecommendedHeight = InnerRectangle.Height;
		}

		public override void Dispose() 
		{
			// Each field is released only if it was assigned; this class creates the outline pen
			// and the two solid brushes in DrawGraph.
			if(tempOutLinePen != null) tempOutLinePen.Dispose();
			if(tempShadowPen != null) tempShadowPen.Dispose();
			if(tempPen != null) tempPen.Dispose();
			if(tempSol != null) tempSol.Dispose();
			if(tempShadowSol != null) tempShadowSol.Dispose();
		}

		public UnAxisFactors TempFactor
		{
			get
			{
				return tempFactor;
			}
		}

		/// <summary>
		/// This is how far, in pixels, the bar reaches into the thermometer bulb; DrawGraph and
		/// DrawYAxis both read it, and DrawYAxis may set it to 0.
		/// </summary>
		private float ThermometerStratWidth = 10f;

		public GaugeGraph()
		{
		}
	}
	#endregion


	/// <summary>
	/// RegressionGraph に関する概要の説明です。
	/// </summary>
	internal class RegressionGraph
	{
		/// <summary>
		/// RegressionGraph has only this constructor and holds no state or behavior.
		/// </summary>
		public RegressionGraph()
		{
		}
	}
}
