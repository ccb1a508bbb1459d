/*
 * Lays out and paints the axis frame of a chart on a GDI+ Graphics: the plot rectangle and its
 * background, grid lines, optional 3D depth walls, the X and Y axes with ticks, labels and titles,
 * line and area markers, analysis lines, a description box and scale-break waves. DrawStartChart
 * gets an AxisFactors from AxisCalculator, fixes the axis sides, and adds label and title sizes
 * into per-side margins. It then insets the plot rectangle, derives unit pixels and reference
 * points, draws the back layer and disposes its pens. DrawEndChart is a later pass on the same
 * instance that draws right-side axes, front-layer markers and areas, and scale breaks, reusing
 * the factor, depth and points from the first pass, so it must run after DrawStartChart.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;

namespace Hippo
{
    /// <summary>
    /// 내부 틀에서 축, 마커, 영역마커, 분석아이템 등 관련 정보를 그릴 때 필요한 일을 하고 설정을 해석하는 역활을 하는 클라스
    /// </summary>
    public class AxisDrawer : IDrawer, IDisposable
    {
        /// <summary>
        /// Workflow trace text that MakeWorflowMessages builds up during DrawStartChart; the
        /// DebugString property reads or replaces it.
        /// </summary>
        string _DebugString;
        /// <summary>
        /// Number printed in front of each trace message. It starts at zero and only goes up, so
        /// numbering carries on across repeated DrawStartChart calls on one instance, even after
        /// DebugString has been replaced.
        /// </summary>
        int _WorkFlowStepIndex;

        /// <summary>
        /// Drawing surface passed to the constructor. Every drawing method here paints on it, and
        /// both public draw methods return this same object to the caller.
        /// </summary>
        Graphics chartgraphic;
        /// <summary>
        /// Outer graph rectangle, taken from GraphArea.GraphRectangle. The plot rectangle is inset
        /// from it by the side margins in axisEmptys. CalcYEmptyWidth2 and GetAddAnalysisItemWidth
        /// cap text space at one third of its width.
        /// </summary>
        RectangleF GraphZone = new RectangleF();

        /// <summary>
        /// Turns the series list into the AxisFactors used for layout. DrawStartChart picks its
        /// number analysis or its date-time analysis from the Y data type.
        /// </summary>
        AxisCalculator calc;
        /// <summary>
        /// Shared layout state that most methods read and write: axis directions, unit pixels,
        /// intervals, FlagDirectionRight and FlagDirectionTop, CoordinateRectangle, and the points
        /// Zero, X, XMinus, Y and YMinus set in CalcMain5Points. The constructor supplies a default
        /// instance, and DrawStartChart replaces it only when the Y data type is Number or
        /// DateTime.
        /// </summary>
        AxisFactors factor;
        /// <summary>
        /// GraphArea of the series list. DrawAxisAndPlate writes the four axis rectangles into it,
        /// and the axis, title and analysis drawing that follows reads them back to place text.
        /// </summary>
        GraphArea InnerAreas;
        /// <summary>
        /// Description settings; DrawDescription draws their text as a box laid over part of the
        /// plot.
        /// </summary>
        Descriptions Descriptions;

        /// <summary>
        /// 3D flag, copied from the series list at the start of each pass. It turns on the depth
        /// walls, the diagonal back-to-front lines and the depth offsets throughout the drawing
        /// code.
        /// </summary>
        bool IsUse3D;
        /// <summary>
        /// Depth offset in pixels for 3D charts. Points on the back plane are moved right by it and
        /// up by it. When 3D is off it keeps its earlier value, which is zero on a new instance,
        /// and DrawEndChart reuses the value from DrawStartChart.
        /// </summary>
        float AddedWidthFor3D;
        /// <summary>
        /// Vertical or Horizontal layout. In Horizontal layout the roles swap: the X axis runs up
        /// the left or right side and the Y axis runs along the top or bottom, so most methods have
        /// a branch for each layout.
        /// </summary>
        CoordinativeDirection cooDirection;
        /// <summary>
        /// Chart type from the series list. DrawXAxis uses it to put numeric X labels on the ticks
        /// for line, spline and scatter charts instead of in the slots between them.
        /// </summary>
        ChartType chartTypes;

        /// <summary>
        /// Brush for the plot background. It is filled before any grid or axis is drawn so they
        /// appear on top of it.
        /// </summary>
        SolidBrush SolBrushgraphAreaBackColor;

        /// <summary>
        /// Grid line pen built from GraphArea.Grid.GridLine. Its colour also seeds the
        /// semi-transparent pens that paint the 3D walls.
        /// </summary>
        Pen PenGridLineColor;
        /// <summary>
        /// Label text brush. It is rebuilt for every label and switched to a tick's own colour when
        /// a tick matches that label.
        /// </summary>
        SolidBrush SolBrushNormalText;
        /// <summary>
        /// Brush for axis title text, rebuilt in DrawXAxis and DrawYAxis from the title label's
        /// colour.
        /// </summary>
        SolidBrush SolBrushTitleText;
        /// <summary>
        /// Pen for the zero line, which is drawn in 2D when the Y minimum is negative and a grid
        /// step falls on Zero.Y.
        /// </summary>
        Pen PenZeroLineColor;
        /// <summary>
        /// Pen for the grid line of a matched tick. It is rebuilt from that tick's GridLine
        /// settings each time a match is found.
        /// </summary>
        Pen PenTickGridColor;
        /// <summary>
        /// Brush for description text, created in DrawDescription.
        /// </summary>
        SolidBrush SolDescriptionColor;

        /// <summary>
        /// Axis line pen for the X axis, rebuilt in DrawXAxis from the axis Line settings: colour,
        /// dashes, caps and width.
        /// </summary>
        Pen PenXAXIS; //xaxis pen
        Pen PenXAXIStick; //xaxis strick pen
        /// <summary>
        /// Axis line pen for the Y axis, rebuilt in DrawYAxis in the same way as the X pen.
        /// </summary>
        Pen PenYAXIS; //yaxis pen
        Pen PenYAXIStick; //yaxis strick pen
        /// <summary>
        /// Side margins added up by SetaxisEmptys and read by DrawAxisAndPlate to inset the plot
        /// rectangle and size the axis rectangles. The array starts at zero in the constructor and
        /// is only ever added to.
        /// </summary>
        float[] axisEmptys;
        RectangleF[] axisEmptyRecs;

        /// <summary>
        /// Pen reassigned for each axis marker and each analysis item, just before that item's line
        /// is drawn.
        /// </summary>
        Pen PenAnalysis; //analysis
        /// <summary>
        /// Brush reassigned for the label text of each marker, area marker and analysis item.
        /// </summary>
        SolidBrush SolAnalysis; //analysis

        /// <summary>
        /// Vertical gradient brush for the front face of a 3D area marker. It runs from the area
        /// colour to a copy of that colour with alpha 100.
        /// </summary>
        LinearGradientBrush SolLinAreaBack;
        /// <summary>
        /// Path gradient brush for the slanted top face of a 3D area marker.
        /// </summary>
        PathGradientBrush SolpathAreaBackSub;

        /// <summary>
        /// Culture built from cultureInfo.Name in DrawStartChart. Y values are formatted with it
        /// when margin widths are measured, and analysis values are formatted with it both when
        /// their space is measured and when they are drawn.
        /// </summary>
        System.Globalization.CultureInfo cultures;

        //다른 클라스에서 이 함수로 외부틀을 불러와 그 다음 연산을 실행한다.
        /// <summary>
        /// 차트 전체영역: 다른 모든 차트 도형과 그외 기준이 될 정보들을 기입할 사각형 틀
        /// </summary>
        /// <param name="graphic"></param>
        public AxisDrawer(Graphics graphic)
        {
            // Keeps the caller's Graphics, creates the calculator and a default AxisFactors so
            // that Factor is not null before the first pass, and allocates the four side margins
            // at zero.
            this.chartgraphic = graphic;
            this.calc = new AxisCalculator();
            factor = new AxisFactors();
            this.axisEmptys = new float[4];
            this.axisEmptyRecs = new RectangleF[4];
        }

        private void MakeWorflowMessages(string message)
        {
            // Appends a new line of the form " --- (n) message" and then advances n. The first
            // message is therefore numbered 0, the second 1, and so on.
            this._DebugString += "\r\n --- (" + this._WorkFlowStepIndex.ToString() + ") " + message;
            this._WorkFlowStepIndex += 1;
        }

        /// <summary>
        /// 내부 도표 안의 정보를 그리기위해 시작
        /// </summary>
        /// <param name="seriesList"></param>
        /// <returns></returns>
        public Graphics DrawStartChart(SeriesList seriesList, LegendLocation location)
        {
            this.MakeWorflowMessages("내부 데이터 분석 시작");

            // These three settings are read by SetAxisOrientation and DrawAxisAndPlate, so they
            // are copied before either of those runs.
            this.IsUse3D = seriesList.IsShow3D;
            this.chartTypes = seriesList.ChartType;
            this.cooDirection = seriesList.CoordinativeDirection;

            // The calculator method is chosen by the Y data type. For any other type the factor
            // from the constructor, or from an earlier call, stays in place.
            if (seriesList.AxisFactor.YAxis.DataType == AxisDataType.Number)
            {
                this.factor = calc.AnalysisDataSource(seriesList, location);
            }
            else if (seriesList.AxisFactor.YAxis.DataType == AxisDataType.DateTime)
            {
                this.factor = calc.AnalysisDateTimeDataSource(seriesList, location);
            }

            this.MakeWorflowMessages("내부 데이터 분석 완료");

            //set axis orientation
            this.SetAxisOrientation();

            // SetAxisOrientation has just turned factor.Orientation into axis sides. The area,
            // margin, culture and description copied here are read by DrawAxisAndPlate and by the
            // text-measuring helpers it calls.
            this.InnerAreas = seriesList.GraphArea;
            this.GraphZone = InnerAreas.GraphRectangle;
            this.margin = seriesList.Margin;
            this.cultureInfo = seriesList.CultureInfo;
            this.Descriptions = seriesList.Description;

            // A new CultureInfo is built from the series culture's name. It must exist before
            // DrawAxisAndPlate, because the margin helpers format numbers with it.
            this.cultures = new System.Globalization.CultureInfo(cultureInfo.Name);
            // Pens and brushes for the background, grid and zero line are created here. The
            // Dispose call at the end of this method releases them.
            this.SolBrushgraphAreaBackColor = new SolidBrush(InnerAreas.BackColor);
            //gridline
            this.PenGridLineColor = new Pen(InnerAreas.Grid.GridLine.LineColor);
            this.PenGridLineColor.DashStyle = seriesList.GraphArea.Grid.GridLine.DashStyle;
            this.PenGridLineColor.Width = seriesList.GraphArea.Grid.GridLine.LineWidth;

            this.PenZeroLineColor = new Pen(InnerAreas.Grid.ZeroLineColor);

            // Builds the layout and the back layer. Everything drawn after this call needs the
            // CoordinateRectangle, unit pixels and reference points it sets.
            this.DrawAxisAndPlate(seriesList.StackType, seriesList.SeriesCollection.Count, seriesList.ChartType, seriesList.AxisFactor.YAxis.DataType);
            this.MakeWorflowMessages("내부사각형(좌표평면) 그리기 완료");

            // First pass for markers. With 3D every marker is drawn here. In 2D only markers whose
            // BringToFront is false are drawn, because the test keeps markers whose flag equals
            // the false passed in. DrawEndChart later passes true for the others.
            this.DrawMarker(factor.YAxis.Markers, false, "start", seriesList.AxisFactor.YAxis.DataType);
            this.DrawMarkerXAxis(factor.XAxis.Markers, false, "start", seriesList.AxisFactor.XAxis.DataType);
            //마커 그리기
            this.MakeWorflowMessages("마커 그리기 완료");

            // Area markers follow the same split. In 3D all of them are drawn now; in 2D only
            // those with BringToFront false. DrawEndChart draws the true ones, and does so in 2D
            // only.
            this.DrawArea(factor.YAxis.Areas, false, seriesList.AxisFactor.YAxis.DataType);
            this.DrawAreaXAxis(factor.XAxis.Areas, false, seriesList.AxisFactor.XAxis.DataType);
            //영역 마커 그리기
            this.MakeWorflowMessages("영역마커 그리기 완료");

            // Analysis items are drawn only in this pass, as lines across the plot with "label :
            // value" text beside them.
            this.DrawAnalisysItems(factor.YAxis.AnalysisItems, seriesList.ChartType);
            //분석 아이템 그리기
            this.MakeWorflowMessages("통계분석아이템 그리기 완료");

            // The description box is placed inside the plot rectangle found above, so it must come
            // after the layout.
            this.DrawDescription();
            this.MakeWorflowMessages("설명 그리기 완료");

            //그림 그리기 완료
            this.Dispose();
            // Dispose has already released each pen and brush field. The Graphics itself is left
            // open and returned. DrawEndChart creates the pens and brushes it needs again.
            this.MakeWorflowMessages("내부 축 생성 완료");
            return chartgraphic;
        }

        /// <summary>
        /// 축을 그리고 좌표평면을 그림
        /// </summary>
        private void DrawAxisAndPlate(StackType stackedType, int SeariesTotalCount, ChartType chartType, AxisDataType datatype)
        {
            //입체그림인경우 전체 기둥그림 갯수+ 계열수
            PointF XYArea = new PointF();
            // XYArea and YArea are the back-plane anchor points for the 3D depth ticks. They are
            // set only when IsUse3D is true, and both lie one depth right and one depth up from
            // YMinus or XMinus.
            PointF YArea = new PointF();

            //직교축 y축의 직교점 위치조정을 위해
            int xTypeVal = 1;
            // Shifts the horizontal grid lines by one unit when the X axis is at the bottom. With
            // itemCount 5 and UnitPixel 40 the lines then sit 40, 80, … 200 px above Bottom,
            // reaching Top and leaving out Bottom, where the X axis line is drawn. With 0 they run
            // from Bottom up to one unit below Top.
            int k_Ypos = 0;
            // Start index of the X-axis depth ticks in vertical layout and of the Y-axis depth
            // ticks in horizontal layout. It becomes 1 only for a right-side Y axis, and stays 0
            // otherwise.
            int k_XPos = 0;

            // The two x ends of the horizontal grid lines in vertical layout. They are taken from
            // XMinus and X and moved right by the 3D depth.
            float minAdFOR = 0;
            float maxAdFOR = 0;

            // FlagDirectionRight is -1 when either axis is on the right and 1 when one is on the
            // left. Pixel offsets from Zero are multiplied by it, so larger values move away from
            // the Y axis. If no axis is on the left or right, the earlier value stays.
            if (this.factor.YAxis.Direction == AxisDirection.Right || this.factor.XAxis.Direction == AxisDirection.Right)
            {
                this.factor.FlagDirectionRight = -1;
            }
            else if (this.factor.YAxis.Direction == AxisDirection.Left || this.factor.XAxis.Direction == AxisDirection.Left)
            {
                this.factor.FlagDirectionRight = 1;
            }

            // FlagDirectionTop works the same way for vertical offsets. It is -1 with an axis at
            // the top, so Zero.Y minus an offset moves down the screen, and 1 with an axis at the
            // bottom, so Zero.Y minus an offset moves up.
            if (this.factor.XAxis.Direction == AxisDirection.Top || this.factor.YAxis.Direction == AxisDirection.Top)
            {
                this.factor.FlagDirectionTop = -1;
            }
            else if (this.factor.XAxis.Direction == AxisDirection.Bottom || this.factor.YAxis.Direction == AxisDirection.Bottom)
            {
                this.factor.FlagDirectionTop = 1;
            }

            //누적형 입체그림인 경우 추가될 입체공간을 만들어준다.
            if (IsUse3D)
            {
                //누적형 입체그림: factor.ThreeDstepDepth는 설정과 무관한, 서로 다른 그림 사이의 여백 그리고 설정은 계열간의 여백
                this.AddedWidthFor3D = this.factor.ThreeDstepDepth * SeariesTotalCount;
                if (stackedType != StackType.None || chartType == ChartType.Gantt)
                {
                    this.AddedWidthFor3D = this.factor.ThreeDstepDepth;
                }
            }

            // The space the two main axes need beside the plot: label size plus title height, and
            // the 3D depth where the helper adds it.
            float Yaxisemptys = 0f;
            float Xaxisemptys = 0f;

            // In vertical layout the Y axis needs width for its value labels and the X axis needs
            // height. In horizontal layout CalcYEmptyWidth2 measures the X category labels beside
            // the plot and CalxXEmptyHeight2 measures the Y labels under or over it, so each
            // result goes to the other axis.
            if (this.cooDirection == CoordinativeDirection.Vertical)
            {
                Yaxisemptys = this.CalcYEmptyWidth();
                Xaxisemptys = this.CalxXEmptyHeight();
                this.SetaxisEmptys(this.factor.YAxis, Yaxisemptys);
                this.SetaxisEmptys(this.factor.XAxis, Xaxisemptys);
            }
            else if (this.cooDirection == CoordinativeDirection.Horizontal)
            {
                Yaxisemptys = this.CalcYEmptyWidth2();  //가로막대인 경우면
                Xaxisemptys = this.CalxXEmptyHeight2();
                this.SetaxisEmptys(this.factor.XAxis, Yaxisemptys);
                this.SetaxisEmptys(this.factor.YAxis, Xaxisemptys);
            }

            // Each extra axis in AxisItems adds its own label and title size to the margin of the
            // side it sits on. The loop runs by Count and reads an item only when MoveNext
            // succeeds.
            IEnumerator<Axis> errAxis = this.factor.AxisItems.GetEnumerator();
            for (int i = 0; i < this.factor.AxisItems.Count; i++)
            {
                if (errAxis.MoveNext())
                {
                    Axis a = errAxis.Current;

                    this.SetaxisEmptys(a, this.CalcAddAxisEmpty(a));
                }
            }

            // Horizontal shift from GetThreeDWidth. The bottom axis rectangle is moved left by it
            // and the top axis rectangle right by it.
            float threeadd = this.GetThreeDWidth();    //3D

            // AddOk moves the right axis rectangle down by the depth when an axis is on the right.
            // AddOk2 moves the left axis rectangle down by the depth and narrows it by the same
            // amount when an axis is on the left.
            float AddOk = 0f;
            float AddOk2 = 0f;

            if (this.factor.YAxis.Direction == AxisDirection.Right || this.factor.XAxis.Direction == AxisDirection.Right)
            {
                AddOk = this.AddedWidthFor3D;
                AddOk2 = 0f;
            }
            else if (this.factor.YAxis.Direction == AxisDirection.Left || this.factor.XAxis.Direction == AxisDirection.Left)
            {
                AddOk = 0f;
                AddOk2 = this.AddedWidthFor3D;
            }

            //계열차트 좌표계 그려지는 부분의 외곽 사각형정의
            float centeralX = this.GraphZone.Left + this.axisEmptys[0] + 5 + this.margin;
            float centeralY = this.GraphZone.Top + this.axisEmptys[3] + 5 + this.margin;
            float centeralWidth = this.GraphZone.Width - (this.axisEmptys[0] + this.axisEmptys[1]) - 10 - 2 * this.margin;
            float centeralHeight = this.GraphZone.Height - (this.axisEmptys[2] + this.axisEmptys[3]) - 10 - 2 * this.margin;

            this.factor.CoordinateRectangle = new RectangleF(centeralX, centeralY, centeralWidth, centeralHeight);
            // The four axis rectangles border the plot. Left and top start at the zone edge plus
            // InnerVSGraphAreaSpan and margin. Right starts at the plot's right edge. Bottom
            // starts at the plot's bottom edge moved down by the depth, and that depth is taken
            // out of its height.
            this.InnerAreas.LeftAxisRectangle = new RectangleF(this.GraphZone.Left + this.margin + Figures.InnerVSGraphAreaSpan, this.factor.CoordinateRectangle.Top + AddOk2, this.axisEmptys[0] - AddOk2, this.factor.CoordinateRectangle.Height);
            this.InnerAreas.RightAxisRectangle = new RectangleF(this.factor.CoordinateRectangle.Right, this.factor.CoordinateRectangle.Top + AddOk, this.axisEmptys[1], this.factor.CoordinateRectangle.Height);
            this.InnerAreas.BottomAxisRectangle = new RectangleF(centeralX - threeadd, this.factor.CoordinateRectangle.Bottom + this.AddedWidthFor3D, this.factor.CoordinateRectangle.Width, this.axisEmptys[2] - this.AddedWidthFor3D);
            this.InnerAreas.TopAxisRectangle = new RectangleF(centeralX + threeadd, this.GraphZone.Top + Figures.InnerVSGraphAreaSpan + this.margin, this.factor.CoordinateRectangle.Width, this.axisEmptys[3]);

            // The background is filled first so that grids, walls and axes drawn afterwards lie on
            // top of it.
            chartgraphic.FillRectangle(this.SolBrushgraphAreaBackColor, this.factor.CoordinateRectangle);

            if (this.cooDirection == CoordinativeDirection.Vertical)
            {
                // UnitPixel is the plot length split evenly over the axis items: a plot 400 px
                // tall with 8 Y items gives 50 px per item. In horizontal layout the Y axis uses
                // the width and the X axis uses the height.
                this.factor.YAxis.UnitPixel = this.factor.CoordinateRectangle.Height / this.factor.YAxis.itemCount;
                this.factor.XAxis.UnitPixel = this.factor.CoordinateRectangle.Width / this.factor.XAxis.itemCount;
            }
            else if (this.cooDirection == CoordinativeDirection.Horizontal)
            {
                this.factor.YAxis.UnitPixel = this.factor.CoordinateRectangle.Width / this.factor.YAxis.itemCount;
                this.factor.XAxis.UnitPixel = this.factor.CoordinateRectangle.Height / this.factor.XAxis.itemCount;
            }

            //5점 산출
            this.CalcMain5Points(this.factor.CoordinateRectangle);

            //y축반영부분
            if (this.factor.XAxis.Direction == AxisDirection.Bottom)
            {
                k_Ypos = 1;
            }

            // CalcMain5Points has just set the reference points. With the Y axis, or in horizontal
            // layout the X axis, on the left, the grid runs from XMinus to X. On the right the two
            // ends swap. k_XPos becomes 1 only for a right-side Y axis, which moves the depth
            // ticks along by one unit.
            if (this.factor.YAxis.Direction == AxisDirection.Left || this.factor.XAxis.Direction == AxisDirection.Left)
            {
                minAdFOR = this.factor.XMinus.X + this.AddedWidthFor3D;
                maxAdFOR = this.factor.X.X + this.AddedWidthFor3D;
                k_XPos = 0;
            }
            else if (this.factor.YAxis.Direction == AxisDirection.Right)
            {
                minAdFOR = this.factor.X.X + this.AddedWidthFor3D;
                maxAdFOR = this.factor.XMinus.X + this.AddedWidthFor3D;
                k_XPos = 1;
            }
            else if (this.factor.XAxis.Direction == AxisDirection.Right)
            {
                minAdFOR = this.factor.X.X + this.AddedWidthFor3D;
                maxAdFOR = this.factor.XMinus.X + this.AddedWidthFor3D;
                k_XPos = 0;
            }

            this.MakeWorflowMessages("개별 축 그리기 시작");

            // The X label interval needs UnitPixel, so it is worked out only now, after the unit
            // sizes are known and before the axes are drawn.
            CalXInterval();
            this.MakeWorflowMessages("x축 인터벌 계산 완료");

            // Axes on the right are left out here; DrawEndChart draws them in its later pass.
            if (this.factor.XAxis.Direction != AxisDirection.Right)
            {
                this.MakeWorflowMessages("DrawXAxis 시작");
                if (this.factor.XAxis.Visible)
                {
                    this.DrawXAxis();
                }
            }

            if (this.factor.YAxis.Direction != AxisDirection.Right)
            {
                this.MakeWorflowMessages("DrawYAxis 시작");
                if (this.factor.YAxis.Visible)
                {
                    this.DrawYAxis(datatype);
                }
            }

            this.MakeWorflowMessages("개별 축 그리기 완료");

            //입체그림인 경우만(3d)
            if (IsUse3D)
            {
                // Depth walls and depth ticks for 3D. In vertical layout XYArea is the back corner
                // at the Y-axis foot and YArea is the back end on the X-axis side. The loops below
                // draw from these anchors.
                if (this.cooDirection == CoordinativeDirection.Vertical)
                {
                    XYArea = new PointF(this.factor.YMinus.X + this.AddedWidthFor3D, this.factor.YMinus.Y - this.AddedWidthFor3D);
                    YArea = new PointF(this.factor.XMinus.X + this.AddedWidthFor3D, this.factor.YMinus.Y - this.AddedWidthFor3D);
                }
                else if (this.cooDirection == CoordinativeDirection.Horizontal)
                {
                    XYArea = new PointF(this.factor.YMinus.X + this.AddedWidthFor3D, this.factor.XMinus.Y - this.AddedWidthFor3D);
                    YArea = new PointF(this.factor.YMinus.X + this.AddedWidthFor3D, this.factor.YMinus.Y - this.AddedWidthFor3D);
                }

                // Each wall is painted as one line per pixel of depth, each moved one pixel left
                // and down from the previous one, which fills a slanted strip. Inner lines use
                // alpha 130, and the first and last lines are drawn again at full alpha as the
                // strip's edges. With depth 3 the lines sit at offsets (+3, −3), (+2, −2) and (+1,
                // −1).
                for (int l = 0; l < this.AddedWidthFor3D; l++)
                {
                    if (this.factor.YAxis.Direction == AxisDirection.Left)
                    {
                        if (this.factor.YAxis.Visible)
                        {
                            if (l == 0 || l == this.AddedWidthFor3D - 1)
                            {
                                this.chartgraphic.DrawLine(new Pen(Color.FromArgb(255, this.PenGridLineColor.Color)), new PointF(this.factor.XMinus.X + this.AddedWidthFor3D - l, this.factor.Y.Y - this.AddedWidthFor3D + l), new PointF(this.factor.XMinus.X + this.AddedWidthFor3D - l, this.factor.YMinus.Y - this.AddedWidthFor3D + l));
                            }
                            this.chartgraphic.DrawLine(new Pen(Color.FromArgb(130, this.PenGridLineColor.Color)), new PointF(this.factor.XMinus.X + this.AddedWidthFor3D - l, this.factor.YMinus.Y - this.AddedWidthFor3D + l), new PointF(this.factor.XMinus.X + this.AddedWidthFor3D - l, this.factor.Y.Y - this.AddedWidthFor3D + l));
                        }
                    }
                    else if (this.factor.XAxis.Direction == AxisDirection.Left)
                    {
                        if (this.factor.XAxis.Visible)
                        {
                            if (l == 0 || l == this.AddedWidthFor3D - 1)
                            {
                                this.chartgraphic.DrawLine(new Pen(Color.FromArgb(255, this.PenGridLineColor.Color)), new PointF(this.factor.YMinus.X + this.AddedWidthFor3D - l, this.factor.X.Y - this.AddedWidthFor3D + l), new PointF(this.factor.YMinus.X + this.AddedWidthFor3D - l, this.factor.XMinus.Y - this.AddedWidthFor3D + l));
                            }
                            this.chartgraphic.DrawLine(new Pen(Color.FromArgb(130, this.PenGridLineColor.Color)), new PointF(this.factor.YMinus.X + this.AddedWidthFor3D - l, this.factor.XMinus.Y - this.AddedWidthFor3D + l), new PointF(this.factor.YMinus.X + this.AddedWidthFor3D - l, this.factor.X.Y - this.AddedWidthFor3D + l));
                        }
                    }

                    if (this.factor.XAxis.Direction == AxisDirection.Bottom)
                    {
                        if (this.factor.XAxis.Visible)
                        {
                            // Inside this loop l is always below AddedWidthFor3D, so l %
                            // AddedWidthFor3D is zero only when l is 0. The test therefore picks
                            // the first and last lines, as the wall test above does.
                            if (l % this.AddedWidthFor3D == 0 || l == this.AddedWidthFor3D - 1)
                            {
                                this.chartgraphic.DrawLine(new Pen(Color.FromArgb(255, this.PenGridLineColor.Color)), new PointF(this.factor.XMinus.X + this.AddedWidthFor3D - l, this.factor.YMinus.Y - this.AddedWidthFor3D + l), new PointF(this.factor.XMinus.X + this.AddedWidthFor3D + this.factor.FlagDirectionRight * this.factor.CoordinateRectangle.Width - l, this.factor.YMinus.Y - this.AddedWidthFor3D + l));
                            }
                            this.chartgraphic.DrawLine(new Pen(Color.FromArgb(130, this.PenGridLineColor.Color)), new PointF(this.factor.XMinus.X + this.AddedWidthFor3D - l, this.factor.YMinus.Y - this.AddedWidthFor3D + l), new PointF(this.factor.XMinus.X + this.AddedWidthFor3D + this.factor.FlagDirectionRight * this.factor.CoordinateRectangle.Width - l, this.factor.YMinus.Y - this.AddedWidthFor3D + l));
                        }
                    }
                    else if (this.factor.YAxis.Direction == AxisDirection.Bottom)
                    {
                        if (this.factor.YAxis.Visible)
                        {
                            if (l % this.AddedWidthFor3D == 0 || l == this.AddedWidthFor3D - 1)
                            {
                                this.chartgraphic.DrawLine(new Pen(Color.FromArgb(255, this.PenGridLineColor.Color)), new PointF(this.factor.YMinus.X + this.AddedWidthFor3D - l, this.factor.YMinus.Y - this.AddedWidthFor3D + l), new PointF(this.factor.YMinus.X + this.AddedWidthFor3D + this.factor.FlagDirectionRight * this.factor.CoordinateRectangle.Width - l, this.factor.YMinus.Y - this.AddedWidthFor3D + l));
                            }
                            this.chartgraphic.DrawLine(new Pen(Color.FromArgb(130, this.PenGridLineColor.Color)), new PointF(this.factor.YMinus.X + this.AddedWidthFor3D - l, this.factor.YMinus.Y - this.AddedWidthFor3D + l), new PointF(this.factor.YMinus.X + this.AddedWidthFor3D + this.factor.FlagDirectionRight * this.factor.CoordinateRectangle.Width - l, this.factor.YMinus.Y - this.AddedWidthFor3D + l));
                        }
                    }

                    // When the Y minimum is negative, a zero plane is added inside the depth strip
                    // along the zero value, with alpha 140.
                    if (this.cooDirection == CoordinativeDirection.Vertical)
                    {
                        if (this.factor.YAxis.MinUnitValue < 0)
                        {
                            this.chartgraphic.DrawLine(new Pen(Color.FromArgb(140, this.PenGridLineColor.Color)), new PointF(this.factor.Zero.X + this.AddedWidthFor3D - l, this.factor.Zero.Y - this.AddedWidthFor3D + l), new PointF(this.factor.X.X + this.AddedWidthFor3D - l, this.factor.X.Y - this.AddedWidthFor3D + l));
                        }
                    }
                    else if (this.cooDirection == CoordinativeDirection.Horizontal)
                    {
                        if (this.factor.YAxis.MinUnitValue < 0)
                        {
                            this.chartgraphic.DrawLine(new Pen(Color.FromArgb(140, this.PenGridLineColor.Color)), new PointF(this.factor.Zero.X + this.AddedWidthFor3D - l, this.factor.XMinus.Y - this.AddedWidthFor3D + l), new PointF(this.factor.Zero.X + this.AddedWidthFor3D - l, this.factor.X.Y - this.AddedWidthFor3D + l));
                        }
                    }
                }

                if (this.cooDirection == CoordinativeDirection.Vertical)
                {
                    if (this.factor.YAxis.Visible)
                    {
                        // Y-side depth ticks in vertical layout. For m from 1 to itemCount, a
                        // short diagonal runs from the back plane down-left by the depth at each
                        // unit step from XYArea, climbing when FlagDirectionTop is 1.
                        for (int m = xTypeVal; m < this.factor.YAxis.itemCount + xTypeVal; m++)
                        {
                            float yPos = XYArea.Y - m * this.factor.FlagDirectionTop * this.factor.YAxis.UnitPixel;
                            chartgraphic.DrawLine(this.PenGridLineColor, new PointF(YArea.X, yPos), new PointF(YArea.X - this.AddedWidthFor3D, yPos + this.AddedWidthFor3D));
                        }
                        // Closes the corner at the foot of the Y axis with a diagonal from YMinus
                        // to the back plane.
                        this.chartgraphic.DrawLine(this.PenGridLineColor, this.factor.YMinus, new PointF(this.factor.YMinus.X + this.AddedWidthFor3D, this.factor.YMinus.Y - this.AddedWidthFor3D));
                    }

                    if (this.factor.XAxis.Visible)
                    {
                        this.chartgraphic.DrawLine(this.PenGridLineColor, new PointF(this.factor.X.X, this.factor.YMinus.Y), new PointF(this.factor.X.X + this.AddedWidthFor3D, this.factor.YMinus.Y - this.AddedWidthFor3D));
                        // X-side depth ticks are drawn only for every Grid.Interval-th item, at
                        // the slot centre half a unit in. With UnitPixel 40 and interval 2 they
                        // sit 20, 100 and 180 px from YArea.
                        for (int m = k_XPos; m < this.factor.XAxis.itemCount + k_XPos; m++)
                        {
                            if (m % this.InnerAreas.Grid.Interval == 0)
                            {
                                float xPos = YArea.X + m * this.factor.FlagDirectionRight * this.factor.XAxis.UnitPixel + this.factor.XAxis.UnitPixel / 2;
                                chartgraphic.DrawLine(this.PenGridLineColor, new PointF(xPos, XYArea.Y), new PointF(xPos - this.AddedWidthFor3D, XYArea.Y + this.AddedWidthFor3D));
                            }
                        }
                    }
                }
                else if (this.cooDirection == CoordinativeDirection.Horizontal)
                {
                    if (this.factor.YAxis.Visible)
                    {
                        // In horizontal layout the Y-side depth ticks cover itemCount + 1
                        // positions at whole units, both ends included.
                        for (int m = k_XPos; m < this.factor.YAxis.itemCount + k_XPos + 1; m++)
                        {
                            float xPos = YArea.X + m * this.factor.FlagDirectionRight * this.factor.YAxis.UnitPixel;
                            chartgraphic.DrawLine(this.PenGridLineColor, new PointF(xPos, XYArea.Y), new PointF(xPos - this.AddedWidthFor3D, XYArea.Y + this.AddedWidthFor3D));
                        }
                    }
                    if (this.factor.XAxis.Visible)
                    {
                        for (int m = 0; m < this.factor.XAxis.itemCount; m++)
                        {
                            if (m % this.InnerAreas.Grid.Interval == 0)
                            {
                                float yPos = 0f;
                                // For a top Y axis the anchor is first moved to Y. Both branches
                                // then place X depth ticks at slot centres, one for every
                                // Grid.Interval-th item, stepping by FlagDirectionTop.
                                if (this.factor.YAxis.Direction == AxisDirection.Top)
                                {
                                    XYArea = new PointF(this.factor.Y.X + this.AddedWidthFor3D, this.factor.Y.Y - this.AddedWidthFor3D);
                                    yPos = XYArea.Y - m * this.factor.XAxis.UnitPixel * this.factor.FlagDirectionTop - this.factor.XAxis.UnitPixel / 2 * this.factor.FlagDirectionTop;
                                }
                                else if (this.factor.YAxis.Direction == AxisDirection.Bottom)
                                {
                                    yPos = XYArea.Y - m * this.factor.XAxis.UnitPixel * this.factor.FlagDirectionTop - this.factor.XAxis.UnitPixel / 2 * this.factor.FlagDirectionTop;
                                }
                                chartgraphic.DrawLine(this.PenGridLineColor, new PointF(YArea.X, yPos), new PointF(YArea.X - this.AddedWidthFor3D, yPos + this.AddedWidthFor3D));
                            }
                        }
                    }
                    // Closing diagonal at the far corner of the horizontal plot.
                    chartgraphic.DrawLine(this.PenGridLineColor, new PointF(this.factor.XMinus.X, this.factor.Y.Y), new PointF(this.factor.XMinus.X + this.AddedWidthFor3D, this.factor.Y.Y - this.AddedWidthFor3D));
                }
            }//end if IsUse3D

            ////////////////////////////////////계열 차트 기준 격자선 긋기
            if (this.InnerAreas.Grid.GridDirection != GridDirection.None)
            {
                //choose coordinative direction
                if (this.cooDirection == CoordinativeDirection.Vertical)
                {
                    // Flat grid in vertical layout: one horizontal line per Y unit, with k_Ypos
                    // deciding which end is left out.
                    for (int l = 0; l < this.factor.YAxis.itemCount; l++)
                    {
                        float yPos = 0f;

                        yPos = this.factor.CoordinateRectangle.Bottom - (l + k_Ypos) * this.factor.YAxis.UnitPixel;
                        // This test also forces the line at the far edge, the top when the X axis
                        // is at the bottom, even with a vertical-only grid. The next test does the
                        // same for the bottom edge when the X axis is at the top, so the plot
                        // keeps a closed frame.
                        if (this.InnerAreas.Grid.GridDirection == GridDirection.Both || this.InnerAreas.Grid.GridDirection == GridDirection.Horizontal || (l == this.factor.YAxis.itemCount - 1 && this.factor.XAxis.Direction == AxisDirection.Bottom && this.factor.XAxis.Visible))
                        {
                            this.chartgraphic.DrawLine(this.PenGridLineColor, new PointF(minAdFOR, yPos), new PointF(maxAdFOR, yPos));
                        }

                        if (this.InnerAreas.Grid.GridDirection == GridDirection.Both || this.InnerAreas.Grid.GridDirection == GridDirection.Horizontal || (l == 0 && this.factor.XAxis.Direction == AxisDirection.Top && this.factor.XAxis.Visible))
                        {
                            this.chartgraphic.DrawLine(this.PenGridLineColor, new PointF(minAdFOR, yPos), new PointF(maxAdFOR, yPos));
                        }

                        // The zero line is drawn only in 2D, and only when a grid step falls on
                        // Zero.Y to three decimals. A zero that lies between grid steps gets no
                        // line here.
                        if (!this.IsUse3D)
                        {
                            if (this.factor.YAxis.MinUnitValue < 0)
                            {
                                if (ChartUtility.GetRound(this.factor.Zero.Y, 3) == ChartUtility.GetRound(yPos, 3))
                                {
                                    chartgraphic.DrawLine(this.PenZeroLineColor, new PointF(minAdFOR, yPos), new PointF(maxAdFOR, yPos));
                                }
                            }
                        }
                    }//y axis grid
                    //x axis grid
                    if (this.InnerAreas.Grid.GridDirection == GridDirection.Both || this.InnerAreas.Grid.GridDirection == GridDirection.Vertical)
                    {
                        // Vertical grid lines. For string categories they sit at slot centres, one
                        // for every Grid.Interval-th item; for other data types they sit at each
                        // slot boundary starting from minAdFOR.
                        for (int l = 0; l < this.factor.XAxis.itemCount; l++)
                        {
                            if (this.factor.XAxis.DataType == AxisDataType.String)
                            {
                                if (l % this.InnerAreas.Grid.Interval == 0)
                                {
                                    float xPos = minAdFOR + l * this.factor.XAxis.UnitPixel + this.factor.XAxis.UnitPixel / 2;
                                    chartgraphic.DrawLine(this.PenGridLineColor, new PointF(xPos, this.factor.CoordinateRectangle.Bottom), new PointF(xPos, this.factor.CoordinateRectangle.Top));
                                }
                            }
                            else
                            {
                                float xPos = minAdFOR + l * this.factor.XAxis.UnitPixel;
                                chartgraphic.DrawLine(this.PenGridLineColor, new PointF(xPos, this.factor.CoordinateRectangle.Bottom), new PointF(xPos, this.factor.CoordinateRectangle.Top));
                            }
                        }
                    }
                    // The right edge of the plot is drawn at X.X plus the depth whenever the Y
                    // axis is visible, closing the frame on that side.
                    if (this.factor.YAxis.Visible)
                    {
                        this.chartgraphic.DrawLine(this.PenGridLineColor, new PointF(this.factor.X.X + this.AddedWidthFor3D, this.factor.CoordinateRectangle.Top), new PointF(this.factor.X.X + this.AddedWidthFor3D, this.factor.CoordinateRectangle.Bottom));
                    }

                }
                else if (this.cooDirection == CoordinativeDirection.Horizontal)
                {
                    // Shift applied to every grid line in horizontal layout: the depth when the X
                    // axis is on the right, zero when it is on the left.
                    float k_xPos = 0;
                    if (this.factor.XAxis.Direction == AxisDirection.Left)
                    {
                        k_xPos = 0f;
                    }
                    else if (this.factor.XAxis.Direction == AxisDirection.Right)
                    {
                        k_xPos = this.AddedWidthFor3D;
                    }


                    //x축 grid
                    if (this.InnerAreas.Grid.GridDirection == GridDirection.Both || this.InnerAreas.Grid.GridDirection == GridDirection.Horizontal)
                    {
                        //y축 x 그리드
                        for (int l = 0; l < this.factor.XAxis.itemCount; l++)
                        {
                            if (l % this.InnerAreas.Grid.Interval == 0)
                            {
                                float yPos = this.factor.CoordinateRectangle.Bottom - l * this.factor.XAxis.UnitPixel - this.factor.XAxis.UnitPixel / 2;
                                chartgraphic.DrawLine(this.PenGridLineColor, new PointF(this.factor.CoordinateRectangle.Left + k_xPos, yPos), new PointF(this.factor.CoordinateRectangle.Right + k_xPos, yPos));
                            }
                        }
                        //y축 반대쪽 x 그리드
                        float yPos2 = 0f;
                        // yPos2 is the edge away from the Y axis: Bottom minus itemCount units,
                        // which equals Top, for a bottom Y axis, and the mirror of that for a top
                        // Y axis.
                        if (this.factor.YAxis.Direction == AxisDirection.Bottom)
                        {
                            yPos2 = this.factor.CoordinateRectangle.Bottom - this.factor.XAxis.itemCount * this.factor.XAxis.UnitPixel;
                        }
                        else if (this.factor.YAxis.Direction == AxisDirection.Top)
                        {
                            yPos2 = this.factor.CoordinateRectangle.Top + this.factor.XAxis.itemCount * this.factor.XAxis.UnitPixel;
                        }
                        if (this.factor.YAxis.Visible)
                        {
                            chartgraphic.DrawLine(this.PenGridLineColor, new PointF(this.factor.CoordinateRectangle.Left + k_xPos, yPos2), new PointF(this.factor.CoordinateRectangle.Right + k_xPos, yPos2));
                        }
                    }

                    //y축 grid
                    float xPos = 0f;
                    // Vertical grid lines at each Y unit, counted from the X-axis side and
                    // starting one unit in. The last one, at the far edge, is drawn whenever the X
                    // axis is visible, even with a horizontal-only grid.
                    for (int l = 0; l < this.factor.YAxis.itemCount; l++)
                    {
                        if (this.factor.XAxis.Direction == AxisDirection.Left)
                        {
                            xPos = this.factor.CoordinateRectangle.Left + (l + 1) * this.factor.YAxis.UnitPixel + k_xPos;
                        }
                        else if (this.factor.XAxis.Direction == AxisDirection.Right)
                        {
                            xPos = this.factor.CoordinateRectangle.Right - (l + 1) * this.factor.YAxis.UnitPixel + k_xPos;
                        }

                        if (this.InnerAreas.Grid.GridDirection == GridDirection.Both || this.InnerAreas.Grid.GridDirection == GridDirection.Vertical || (l == this.factor.YAxis.itemCount - 1 && this.factor.XAxis.Visible))
                        {
                            chartgraphic.DrawLine(this.PenGridLineColor, new PointF(xPos, this.factor.CoordinateRectangle.Top), new PointF(xPos, this.factor.CoordinateRectangle.Bottom));
                        }
                    }
                }
            }//gridN
        }


        /// <summary>
        /// Set Axis's direction
        /// </summary>
        private void SetAxisOrientation()
        {
            // Turns the corner in factor.Orientation into axis sides. In vertical layout the
            // corner's top/bottom part is the X side and its left/right part is the Y side, so
            // BottomRight gives X bottom and Y right. Horizontal layout swaps them, so BottomRight
            // gives Y bottom and X right. An orientation that matches no branch leaves both sides
            // as they were.
            if (this.cooDirection == CoordinativeDirection.Vertical)
            {
                if (this.factor.Orientation == AxisOrientation.BottomLeft)
                {
                    this.factor.XAxis.Direction = AxisDirection.Bottom;
                    this.factor.YAxis.Direction = AxisDirection.Left;
                }
                else if (this.factor.Orientation == AxisOrientation.BottomRight)
                {
                    this.factor.XAxis.Direction = AxisDirection.Bottom;
                    this.factor.YAxis.Direction = AxisDirection.Right;
                }
                else if (this.factor.Orientation == AxisOrientation.TopLeft)
                {
                    this.factor.XAxis.Direction = AxisDirection.Top;
                    this.factor.YAxis.Direction = AxisDirection.Left;
                }
                else if (this.factor.Orientation == AxisOrientation.TopRight)
                {
                    this.factor.XAxis.Direction = AxisDirection.Top;
                    this.factor.YAxis.Direction = AxisDirection.Right;
                }
            }
            else if (this.cooDirection == CoordinativeDirection.Horizontal)
            {
                if (this.factor.Orientation == AxisOrientation.BottomLeft)
                {
                    this.factor.YAxis.Direction = AxisDirection.Bottom;
                    this.factor.XAxis.Direction = AxisDirection.Left;
                }
                else if (this.factor.Orientation == AxisOrientation.BottomRight)
                {
                    this.factor.YAxis.Direction = AxisDirection.Bottom;
                    this.factor.XAxis.Direction = AxisDirection.Right;
                }
                else if (this.factor.Orientation == AxisOrientation.TopLeft)
                {
                    this.factor.YAxis.Direction = AxisDirection.Top;
                    this.factor.XAxis.Direction = AxisDirection.Left;

                }
                else if (this.factor.Orientation == AxisOrientation.TopRight)
                {
                    this.factor.YAxis.Direction = AxisDirection.Top;
                    this.factor.XAxis.Direction = AxisDirection.Right;

                }
            }
        }

        /// <summary>
        /// X축 인터벌 계산
        /// </summary>
        private void CalXInterval()
        {
            // Finds the largest label extent along the axis. In vertical layout only string
            // categories are measured: widths first, then heights as well for vertical text,
            // against the same maximum, so the result is the largest width or height. In
            // horizontal layout labels stack up the side, so only heights count.
            float MaxTickLabelWidth = 0;
            if (this.cooDirection == CoordinativeDirection.Vertical)
            {
                if (this.factor.XAxis.DataType == AxisDataType.String)
                {
                    foreach (Label labelItem in this.factor.XAxis.LabelItems)
                    {
                        if (MaxTickLabelWidth <= chartgraphic.MeasureString(labelItem.Text, labelItem.Font).Width)
                        {
                            MaxTickLabelWidth = chartgraphic.MeasureString(labelItem.Text, labelItem.Font).Width;
                        }
                    }

                    //라벨폰트 GDI방향이 vertical이라면
                    if (this.factor.XAxis.LabelFormat != null)
                    {
                        if (this.factor.XAxis.LabelFormat.FormatFlags == StringFormatFlags.DirectionVertical)
                        {
                            foreach (Label labelItem in this.factor.XAxis.LabelItems)
                            {
                                if (MaxTickLabelWidth <= chartgraphic.MeasureString(labelItem.Text, labelItem.Font).Height)
                                {
                                    MaxTickLabelWidth = chartgraphic.MeasureString(labelItem.Text, labelItem.Font).Height;
                                }
                            }

                        }
                    }

                    //interval계산시 offset포함시켜 계산하기 위해 +20을 해준다.
                    float labelInterval = (float)Math.Round(((MaxTickLabelWidth + 20) / (float)factor.XAxis.UnitPixel), 0);

                    //interval이 설정되지 않을경우
                    if (this.factor.XAxis.Interval < 1)
                    {
                        // The interval is the number of slots one label needs, with 20 px of
                        // padding: a 70 px label over 30 px slots gives round(90 / 30) = 3, so
                        // every third label is shown. Math.Round rounds halves to even, so 2.5
                        // becomes 2, and any result below 1 is raised to 1. The value is stored
                        // only while Interval is below 1.
                        if (labelInterval < 1)
                        {
                            labelInterval = 1;
                        }
                        this.factor.XAxis.Interval = labelInterval;
                    }
                }
            }//end if coodirection vertical
            else if (this.cooDirection == CoordinativeDirection.Horizontal)
            {
                foreach (Label labelItem in this.factor.XAxis.LabelItems)
                {
                    //메저문에서 width로 구하면 문자폭이 무시되는 문제때문에 높이로 계산
                    if (MaxTickLabelWidth <= chartgraphic.MeasureString(labelItem.Text, labelItem.Font).Height)
                    {
                        MaxTickLabelWidth = chartgraphic.MeasureString(labelItem.Text, labelItem.Font).Height;
                    }
                }

                //interval계산시 offset포함시켜 계산하기 위해 +20을 해준다.
                float labelInterval = (float)Math.Round(((MaxTickLabelWidth + 20) / (float)factor.XAxis.UnitPixel), 0);

                //interval이 설정되지 않을경우
                if (this.factor.XAxis.Interval < 1)
                {
                    // Same rule as in vertical layout, based on label heights: a 14 px label over
                    // 12 px slots gives round(34 / 12) = 3.
                    if (labelInterval < 1)
                    {
                        labelInterval = 1;
                    }
                    this.factor.XAxis.Interval = labelInterval;
                }
            }
            //gridline interval
            if (this.InnerAreas.Grid.Interval < 1)
            {
                // The grid interval follows the X label interval, truncated to an integer, while
                // it is below 1. The grid loops use it as a modulus.
                this.InnerAreas.Grid.Interval = (int)this.factor.XAxis.Interval;
            }

        }

        /// <summary>
        /// X축을 그림
        /// </summary>
        private void DrawXAxis()
        {
            // axisPointX is the tick position along the axis. axisPointY and axisYTick are the two
            // ends of the tick across the axis, 5 px apart (titlelinearea). In horizontal layout
            // these two are x values and axisPointX is a y value.
            float axisPointX = 0;
            float axisPointY = 0;         //입체인 경우 +._ 를 한다
            float axisYTick = 0;
            float titlelinearea = 5f;

            string XAxisItemValue = string.Empty;   //input nessay value
            bool isTicking = false;   //label이 tick이 아닌 경우는 false

            RectangleF LabelLayout = new RectangleF();
            RectangleF TitleLayout = new RectangleF();

            #region color, text, format orientation
            // The title format is rebuilt on each call. The label format is changed in place only
            // if the axis already has one, and otherwise stays null.
            Axis xa = this.factor.XAxis;
            //text alignment
            xa.TitleFormat = new StringFormat();
            xa.TitleFormat.Trimming = StringTrimming.EllipsisCharacter;
            xa.TitleFormat.Alignment = StringAlignment.Center;
            xa.TitleFormat.LineAlignment = StringAlignment.Center;
            xa.TitleFormat.FormatFlags = StringFormatFlags.DisplayFormatControl;

            if (xa.LabelFormat != null)
            {
                xa.LabelFormat.Trimming = StringTrimming.EllipsisCharacter;
                xa.LabelFormat.Alignment = StringAlignment.Center;
                xa.LabelFormat.LineAlignment = StringAlignment.Center;
            }

            //코드마다 값쓰지 않고 처리
            //line
            this.PenXAXIS = new Pen(this.factor.XAxis.Line.LineColor);
            this.PenXAXIS.DashCap = this.factor.XAxis.Line.DashCap;
            this.PenXAXIS.DashStyle = this.factor.XAxis.Line.DashStyle;
            this.PenXAXIS.EndCap = this.factor.XAxis.Line.EndCap;
            this.PenXAXIS.StartCap = this.factor.XAxis.Line.StartCap;
            this.PenXAXIS.Width = this.factor.XAxis.Line.LineWidth;

            this.PenXAXIStick = new Pen(this.factor.XAxis.Line.LineColor);

            //label font color
            this.SolBrushNormalText = new SolidBrush(xa.ForeColor);

            //title font color
            this.SolBrushTitleText = new SolidBrush(xa.TitleLabel.ForeColor);
            #endregion

            //틱그리기와 텍스트 출력위치 지정
            RectangleF Axisline = new RectangleF();
            // Horizontal depth shifts for a matched tick's grid line. bZPos moves its back end and
            // bZPos2 pulls in its front end for the 3D diagonal.
            float bZPos = 0;
            float bZPos2 = 0;
            // For each side, the axis line is drawn on the edge of its rectangle that faces the
            // plot, the tick reaches 5 px outward from that edge, and the title strip of height
            // xtitleHeight lies at the outer edge. Side axes, used in horizontal layout, get
            // vertical title text.
            if (xa.Direction == AxisDirection.Top)
            {
                Axisline = this.InnerAreas.TopAxisRectangle;
                this.chartgraphic.DrawLine(this.PenXAXIS, new PointF(Axisline.Left, Axisline.Bottom), new PointF(Axisline.Right, Axisline.Bottom));
                axisPointY = Axisline.Bottom;
                axisYTick = Axisline.Bottom - titlelinearea;
                TitleLayout = new RectangleF(Axisline.Left, Axisline.Top - titlelinearea + Figures.InnerVSGraphAreaSpan, Axisline.Width, this.xtitleHeight - Figures.InnerVSGraphAreaSpan);

            }
            else if (xa.Direction == AxisDirection.Bottom)
            {
                Axisline = this.InnerAreas.BottomAxisRectangle;
                this.chartgraphic.DrawLine(this.PenXAXIS, new PointF(Axisline.Left, Axisline.Top), new PointF(Axisline.Right, Axisline.Top));
                axisPointY = Axisline.Top + titlelinearea;
                axisYTick = Axisline.Top;
                TitleLayout = new RectangleF(Axisline.Left, Axisline.Bottom - this.xtitleHeight + titlelinearea, Axisline.Width, this.xtitleHeight - Figures.InnerVSGraphAreaSpan);
            }
            else if (xa.Direction == AxisDirection.Left)
            {
                xa.TitleFormat.FormatFlags = StringFormatFlags.DirectionVertical;
                Axisline = this.InnerAreas.LeftAxisRectangle;
                this.chartgraphic.DrawLine(this.PenXAXIS, new PointF(Axisline.Right + 1, Axisline.Top), new PointF(Axisline.Right + 1, Axisline.Bottom));
                axisPointY = Axisline.Right;
                axisYTick = Axisline.Right - titlelinearea;
                TitleLayout = new RectangleF(Axisline.Left, Axisline.Top, this.xtitleHeight, Axisline.Height);
            }
            else if (xa.Direction == AxisDirection.Right)
            {
                xa.TitleFormat.FormatFlags = StringFormatFlags.DirectionVertical;
                Axisline = this.InnerAreas.RightAxisRectangle;
                this.chartgraphic.DrawLine(this.PenXAXIS, new PointF(Axisline.Left, Axisline.Top), new PointF(Axisline.Left, Axisline.Bottom));
                axisPointY = Axisline.Left;
                axisYTick = Axisline.Left + titlelinearea;
                TitleLayout = new RectangleF(Axisline.Right - this.xtitleHeight, Axisline.Top, this.xtitleHeight, Axisline.Height);
            }

            chartgraphic.DrawString(xa.TitleLabel.Text, xa.TitleLabel.Font, this.SolBrushTitleText, TitleLayout, xa.TitleFormat);


            #region x축 tick과 label 그리기

            //라벨: 그리는 방법
            int CountedLabel = 0;
            float interval = 0;
            float axisPointXAdder = 0;
            float axisPointYAdder = 0;
            int itemCounter = 0;

            // With an X axis of 4 items and UnitPixel 50, a line chart gets ticks at 0, 50, … 200
            // px and 50 px label boxes starting 25 px before each tick. A bar chart with Interval
            // 2 gets ticks at 25 and 125 px and label boxes 100 px wide starting at 0 and 100 px.
            if (this.factor.XAxis.DataType == AxisDataType.Number)
            {
                if (this.chartTypes == ChartType.Line || this.chartTypes == ChartType.Spline || this.chartTypes == ChartType.Scatter)
                {
                    CountedLabel = 1;
                    interval = 1;
                    axisPointXAdder = 0;
                    itemCounter = 1;
                    axisPointYAdder = xa.UnitPixel / 2;
                }
                else
                {
                    // Math.Max keeps the step at 1 or more, so the loop moves on even when
                    // Interval is below 1. The label box width still uses the raw Interval.
                    CountedLabel = Math.Max(1, (int)xa.Interval);
                    interval = (float)xa.Interval;
                    axisPointXAdder = xa.UnitPixel / 2;
                    axisPointYAdder = 0;
                    itemCounter = 0;
                }
            }
            else
            {
                CountedLabel = Math.Max(1, (int)xa.Interval);
                interval = (float)xa.Interval;
                axisPointXAdder = xa.UnitPixel / 2;
                axisPointYAdder = 0;
                itemCounter = 0;
            }

            int i2 = 0;
            // Line, spline and scatter charts with a number X axis put labels on the ticks, not
            // in slots. They step one tick at a time over itemCount + 1 positions, with the layout
            // moved back half a unit. Other charts step by Interval and centre the label in the slot.
            while (i2 < this.factor.XAxis.itemCount + itemCounter)
            {
                if (this.cooDirection == CoordinativeDirection.Vertical)
                {
                    // Vertical layout: ticks go right from the rectangle's left edge by one unit
                    // per item, offset by axisPointXAdder.
                    axisPointX = Axisline.Left + i2 * xa.UnitPixel + axisPointXAdder;
                    if (xa.IsShowTick)
                    {
                        chartgraphic.DrawLine(this.PenXAXIStick, new PointF(axisPointX, axisPointY), new PointF(axisPointX, axisYTick));
                    }
                }//여기는 y축 좌표계의 경우
                else if (this.cooDirection == CoordinativeDirection.Horizontal)
                {
                    // Horizontal layout: ticks climb from the rectangle's bottom, and x and y are
                    // swapped when the tick line is drawn.
                    axisPointX = Axisline.Bottom - i2 * xa.UnitPixel - axisPointXAdder;
                    if (xa.IsShowTick)
                    {
                        chartgraphic.DrawLine(this.PenXAXIStick, new PointF(axisPointY, axisPointX), new PointF(axisYTick, axisPointX));
                    }
                }

                // Top and bottom axes get a label box interval slots wide next to the tick, clear
                // of the title strip. Side axes get a box interval slots tall, centred on the
                // tick, between the title strip and the tick.
                if (xa.Direction == AxisDirection.Top)
                {
                    LabelLayout = new RectangleF(Axisline.Left + i2 * xa.UnitPixel - axisPointYAdder, Axisline.Top + this.xtitleHeight - titlelinearea, xa.UnitPixel * interval, Axisline.Height - this.xtitleHeight);
                    bZPos = 0;
                    bZPos2 = this.AddedWidthFor3D;
                }
                else if (xa.Direction == AxisDirection.Bottom)
                {
                    LabelLayout = new RectangleF(Axisline.Left + i2 * xa.UnitPixel - axisPointYAdder, Axisline.Top + titlelinearea, xa.UnitPixel * interval, Axisline.Height - this.xtitleHeight);
                    bZPos = this.AddedWidthFor3D;
                    bZPos2 = 0f;
                }
                else if (xa.Direction == AxisDirection.Left)
                {
                    LabelLayout = new RectangleF(Axisline.Left + this.xtitleHeight, axisPointX - xa.UnitPixel * (float)xa.Interval / 2, Axisline.Width - this.xtitleHeight - titlelinearea, xa.UnitPixel * interval);
                    bZPos = this.AddedWidthFor3D;
                    bZPos2 = 0f;
                }
                else if (xa.Direction == AxisDirection.Right)
                {
                    LabelLayout = new RectangleF(Axisline.Left + titlelinearea, axisPointX - xa.UnitPixel * (float)xa.Interval / 2, Axisline.Width - this.xtitleHeight - titlelinearea, xa.UnitPixel * interval);
                    bZPos = this.AddedWidthFor3D;
                    bZPos2 = 0f;
                }

                #region tick및 label직접변경
                // With the Y axis on the right or at the top, labels are read from the end of
                // LabelItems, so position 0 shows the last label. With 5 labels, i2 = 0 reads
                // index 4.
                if (this.factor.YAxis.Direction == AxisDirection.Right || this.factor.YAxis.Direction == AxisDirection.Top)
                {
                    XAxisItemValue = xa.LabelItems[xa.LabelItems.Count - i2 - 1].Text;  //label의 text가져옴
                }
                else
                {
                    XAxisItemValue = xa.LabelItems[i2].Text;  //label의 text가져옴
                }
                // Reset for every label, as the brush is, so a matched tick's icon state and
                // colour do not carry over to the next label.
                isTicking = false;

                this.SolBrushNormalText = new SolidBrush(xa.ForeColor);
                float iconWidth = 0;
                float iconHeight = 0;
                float LabelLayoutX = 0;
                float LabelLayoutY = 0;

                // The first AxisTick whose ItemName equals the label text restyles that label. It
                // supplies its own text when that is not empty, its font (written back into
                // LabelItems[i2]) and its colour, and it may add a grid line and an icon. The
                // break ends the search at the first match.
                IEnumerator<AxisTick> errXAxisTick = this.factor.XAxis.Ticks.GetEnumerator();
                for (int i = 0; i < this.factor.XAxis.Ticks.Count; i++)
                {
                    if (errXAxisTick.MoveNext())
                    {
                        AxisTick axisTick = errXAxisTick.Current;
                        /////////////////////////////////////////////////////////////////////////
                        //tick탐색
                        if (XAxisItemValue == axisTick.ItemName)
                        {
                            XAxisItemValue = string.IsNullOrEmpty(axisTick.Label.Text) ? axisTick.ItemName : axisTick.Label.Text;
                            xa.LabelItems[i2].Font = axisTick.Label.Font;

                            SolBrushNormalText = new SolidBrush(axisTick.Label.ForeColor);

                            PenTickGridColor = new Pen(axisTick.GridLine.LineColor);
                            PenTickGridColor.DashCap = axisTick.GridLine.DashCap;
                            PenTickGridColor.DashStyle = axisTick.GridLine.DashStyle;
                            PenTickGridColor.EndCap = axisTick.GridLine.EndCap;
                            PenTickGridColor.StartCap = axisTick.GridLine.StartCap;
                            PenTickGridColor.Width = axisTick.GridLine.LineWidth;

                            if (axisTick.IsShowGridLine)
                            {
                                // The tick's grid line runs across the plot on the back plane,
                                // from YMinus to Y moved by the depth. p3 on the front plane gives
                                // the 3D diagonal, which is drawn only when IsUse3D is true.
                                PointF p1 = new PointF(axisPointX + bZPos, this.factor.YMinus.Y - this.AddedWidthFor3D);
                                PointF p2 = new PointF(axisPointX + bZPos, this.factor.Y.Y - this.AddedWidthFor3D);
                                PointF p3 = new PointF(axisPointX - bZPos2, this.factor.YMinus.Y);

                                if (this.cooDirection == CoordinativeDirection.Horizontal)
                                {
                                    p1 = new PointF(this.factor.YMinus.X + this.AddedWidthFor3D, axisPointX - this.AddedWidthFor3D);
                                    p2 = new PointF(this.factor.Y.X + this.AddedWidthFor3D, axisPointX - this.AddedWidthFor3D);
                                    p3 = new PointF(this.factor.YMinus.X, axisPointX);
                                }
                                chartgraphic.DrawLine(PenTickGridColor, p1, p2);
                                if (this.IsUse3D)
                                {
                                    chartgraphic.DrawLine(PenTickGridColor, p1, p3);
                                }
                            }
                            // An icon is drawn instead of the text when figures are visible and
                            // the tick has an icon path. It is centred in the label box when
                            // smaller and stretched to the box size when larger. A 16 × 16 icon in
                            // a 60 × 20 box lands 22 px in and 2 px down. Icon sizes are ints, so
                            // halving an odd size truncates.
                            if (this.factor.XAxis.IsVisibleFigures == true && axisTick.IconPath != null && axisTick.IconPath != string.Empty)
                            {
                                isTicking = true;
                                Bitmap icon = new Bitmap(axisTick.IconPath);
                                if (icon != null)
                                {
                                    if (icon.Width <= LabelLayout.Width)
                                    {
                                        iconWidth = icon.Width;
                                        LabelLayoutX = LabelLayout.Left + (LabelLayout.Width / 2 - icon.Width / 2);
                                    }
                                    else
                                    {
                                        iconWidth = LabelLayout.Width;
                                        LabelLayoutX = LabelLayout.Left;
                                    }
                                    if (icon.Height <= LabelLayout.Height)
                                    {
                                        iconHeight = icon.Height;
                                        LabelLayoutY = LabelLayout.Top + (LabelLayout.Height / 2 - icon.Height / 2);
                                    }
                                    else
                                    {
                                        iconHeight = LabelLayout.Height;
                                        LabelLayoutY = LabelLayout.Top;
                                    }

                                    RectangleF rectIcon = new RectangleF(LabelLayoutX, LabelLayoutY, iconWidth, iconHeight);
                                    chartgraphic.DrawImage(icon, rectIcon);
                                    // The bitmap is released right after drawing; it is loaded
                                    // again from the path for every matched label.
                                    icon.Dispose();
                                }
                            }
                            break;
                        }
                    }
                }
                /////////////////////////////////////////////////////////////////////////
                if (isTicking == false && this.factor.XAxis.IsVisibleFigures)
                {
                    chartgraphic.DrawString(XAxisItemValue, xa.LabelItems[i2].Font, this.SolBrushNormalText, LabelLayout, xa.LabelFormat);
                }
                #endregion

                i2 += CountedLabel;
            }
            #endregion


            #region extra tick그리기


            // Extra ticks are placed by value, not by slot: Zero.X plus FlagDirectionRight × value
            // × UnitPixel / Interval. With Zero.X 100, UnitPixel 40, Interval 10 and value 25 the
            // tick sits at x 200. The value passes through CheckDataValidation and float.Parse
            // first.
            float extra_unitPixelPos = 0;
            IEnumerator<AxisTick> errXAxisTick2 = this.factor.XAxis.ExtraTicks.GetEnumerator();
            for (int i = 0; i < this.factor.XAxis.ExtraTicks.Count; i++)
            {
                if (errXAxisTick2.MoveNext())
                {
                    AxisTick axisTick2 = errXAxisTick2.Current;

                    float plusXVal = this.factor.FlagDirectionRight * (float.Parse(ChartUtility.CheckDataValidation(axisTick2.Value.ToString())) * (float)(this.factor.XAxis.UnitPixel / this.factor.XAxis.Interval));
                    extra_unitPixelPos = this.factor.Zero.X + plusXVal;

                    float textwidth = chartgraphic.MeasureString(axisTick2.Label.Text, axisTick2.Label.Font).Width;
                    float textheight = chartgraphic.MeasureString(axisTick2.Label.Text, axisTick2.Label.Font).Height;
                    // The box used in the end is centred on the tick, 2 px above the normal label
                    // offset, and moved right by the depth on a top axis.
                    RectangleF recLabel = new RectangleF(extra_unitPixelPos - textwidth / 2, Axisline.Top + titlelinearea, textwidth, Axisline.Height);

                    //3d
                    if (this.factor.XAxis.Direction == AxisDirection.Top)
                    {
                        recLabel = new RectangleF(extra_unitPixelPos - textwidth / 2 + this.AddedWidthFor3D, Axisline.Top + this.xtitleHeight - titlelinearea - 2, textwidth, Axisline.Height);
                    }
                    else
                    {
                        recLabel = new RectangleF(extra_unitPixelPos - textwidth / 2, Axisline.Top + titlelinearea - 2, textwidth, Axisline.Height);
                    }

                    Pen XX1LineTick = new Pen(axisTick2.GridLine.LineColor);
                    // The pen is disposed in finally, so it is released even if a drawing call
                    // throws.
                    try
                    {
                        PointF p1 = new PointF(extra_unitPixelPos, axisPointY);
                        PointF p2 = new PointF(extra_unitPixelPos, axisYTick);

                        if (this.factor.XAxis.Direction == AxisDirection.Top)
                        {
                            p1 = new PointF(extra_unitPixelPos + this.AddedWidthFor3D, axisPointY);
                            p2 = new PointF(extra_unitPixelPos + this.AddedWidthFor3D, axisYTick);
                        }

                        chartgraphic.DrawLine(XX1LineTick, p1, p2);

                        // Grid line through the extra tick on the back plane, plus the 3D diagonal
                        // to the front when IsUse3D is true.
                        if (axisTick2.IsShowGridLine)
                        {
                            PointF p3 = new PointF(extra_unitPixelPos + this.AddedWidthFor3D, this.factor.YMinus.Y - this.AddedWidthFor3D);
                            PointF p4 = new PointF(extra_unitPixelPos + this.AddedWidthFor3D, this.factor.Y.Y - this.AddedWidthFor3D);
                            PointF p5 = new PointF(extra_unitPixelPos, this.factor.YMinus.Y);

                            chartgraphic.DrawLine(XX1LineTick, p3, p4);

                            if (IsUse3D)
                            {
                                chartgraphic.DrawLine(XX1LineTick, p3, p5);
                            }
                        }
                    }
                    finally { XX1LineTick.Dispose(); }


                    // The label brush is disposed in finally; the label is drawn only when figures
                    // are visible.
                    SolidBrush xLabelBrush = new SolidBrush(axisTick2.Label.ForeColor);
                    try
                    {
                        if (this.factor.XAxis.IsVisibleFigures)
                        {
                            chartgraphic.DrawString(axisTick2.Label.Text, axisTick2.Label.Font, xLabelBrush, recLabel, xa.LabelFormat);
                        }
                    }
                    finally { xLabelBrush.Dispose(); }


                }
            }
            #endregion

        }
        /// <summary>
        /// Y축을 그림
        /// </summary>
        private void DrawYAxis(AxisDataType datatype)
        {
            //color and font set
            Axis ya = this.factor.YAxis;
            // Points is cleared and then refilled with one point per tick position. DrawEndChart
            // reads YAxis.Points by label index, through seriesList.AxisFactor, when it draws
            // scale breaks.
            ya.Points.Clear();
            //text alignment
            ya.LabelFormat = new StringFormat();
            ya.LabelFormat.Trimming = StringTrimming.EllipsisCharacter;
            ya.LabelFormat.Alignment = StringAlignment.Center;
            ya.LabelFormat.LineAlignment = StringAlignment.Far;
            ya.LabelFormat.FormatFlags = StringFormatFlags.DisplayFormatControl;


            ya.TitleFormat = new StringFormat();
            ya.TitleFormat.Trimming = StringTrimming.EllipsisCharacter;
            ya.TitleFormat.Alignment = StringAlignment.Center;
            ya.TitleFormat.LineAlignment = StringAlignment.Center;
            ya.TitleFormat.FormatFlags = StringFormatFlags.DisplayFormatControl;

            #region color, text, format orientation
            //line
            this.PenYAXIS = new Pen(this.factor.YAxis.Line.LineColor);
            this.PenYAXIS.DashCap = this.factor.YAxis.Line.DashCap;
            this.PenYAXIS.DashStyle = this.factor.YAxis.Line.DashStyle;
            this.PenYAXIS.EndCap = this.factor.YAxis.Line.EndCap;
            this.PenYAXIS.StartCap = this.factor.YAxis.Line.StartCap;
            this.PenYAXIS.Width = this.factor.YAxis.Line.LineWidth;

            this.PenYAXIStick = new Pen(this.factor.YAxis.Line.LineColor);

            //label font color
            this.SolBrushNormalText = new SolidBrush(ya.ForeColor);
            //title font color
            this.SolBrushTitleText = new SolidBrush(ya.TitleLabel.ForeColor);

            // Tick length and the gap between tick and label column, 5 px.
            float titlelinearea = 5;

            float axisPointX = 0;         //입체인 경우 +._ 를 한다
            float axisXTick = 0;
            float axisXTitle = 0;
            float axisXTitle2 = 0;
            //y축 틱그리기와 틱 텍스트 출력위치 지정
            RectangleF Axisline = new RectangleF();
            // For each side, the axis line is drawn along the plot edge, shifted by the depth for
            // 3D. axisPointX and axisXTick are the tick's two ends 5 px apart, and axisXTitle and
            // axisXTitle2 mark where the labels and the title start. Labels on the right align
            // near, and labels on the left align far, so both sit against the axis.
            if (ya.Direction == AxisDirection.Right)
            {
                Axisline = this.InnerAreas.RightAxisRectangle;
                ya.LabelFormat.Alignment = StringAlignment.Near;
                axisPointX = Axisline.Left;
                axisXTick = Axisline.Left + titlelinearea;
                axisXTitle = Axisline.Left + titlelinearea;
                axisXTitle2 = axisXTitle + (Axisline.Width - this.ytitleHeight - titlelinearea);
                this.chartgraphic.DrawLine(this.PenYAXIS, new PointF(this.factor.CoordinateRectangle.Right, this.factor.CoordinateRectangle.Bottom + this.AddedWidthFor3D), new PointF(this.factor.CoordinateRectangle.Right, this.factor.CoordinateRectangle.Top + this.AddedWidthFor3D));
            }
            else if (ya.Direction == AxisDirection.Left)
            {
                Axisline = this.InnerAreas.LeftAxisRectangle;
                ya.LabelFormat.Alignment = StringAlignment.Far;
                axisPointX = Axisline.Right - titlelinearea;
                axisXTick = Axisline.Right;
                axisXTitle2 = Axisline.Left;
                axisXTitle = axisXTitle2 + this.ytitleHeight;
                this.chartgraphic.DrawLine(this.PenYAXIS, new PointF(this.factor.CoordinateRectangle.Left - this.AddedWidthFor3D, this.factor.CoordinateRectangle.Bottom + this.AddedWidthFor3D), new PointF(this.factor.CoordinateRectangle.Left - this.AddedWidthFor3D, this.factor.CoordinateRectangle.Top + this.AddedWidthFor3D));
            }
            else if (ya.Direction == AxisDirection.Bottom)
            {
                Axisline = this.InnerAreas.BottomAxisRectangle;
                ya.LabelFormat.Alignment = StringAlignment.Near;
                axisPointX = Axisline.Top;
                axisXTick = Axisline.Top + titlelinearea;
                axisXTitle2 = Axisline.Left;
                axisXTitle = axisXTitle2;

                // A bottom Y axis line is moved left by the depth when the X axis is on the left;
                // a top Y axis line is moved right by the depth when the X axis is on the right.
                float threedhW = 0;
                if (this.factor.XAxis.Direction == AxisDirection.Left)
                {
                    threedhW = this.AddedWidthFor3D;
                }
                else if (this.factor.XAxis.Direction == AxisDirection.Right)
                {
                    threedhW = 0;
                }
                this.chartgraphic.DrawLine(this.PenYAXIS, new PointF(this.factor.CoordinateRectangle.Left - threedhW, this.factor.CoordinateRectangle.Bottom + this.AddedWidthFor3D), new PointF(this.factor.CoordinateRectangle.Right - threedhW, this.factor.CoordinateRectangle.Bottom + this.AddedWidthFor3D));
            }
            else if (ya.Direction == AxisDirection.Top)
            {
                Axisline = this.InnerAreas.TopAxisRectangle;
                ya.LabelFormat.Alignment = StringAlignment.Near;
                axisPointX = Axisline.Bottom;
                axisXTick = Axisline.Bottom - titlelinearea;
                axisXTitle2 = Axisline.Left;
                axisXTitle = axisXTitle2;

                float threedhW = 0;
                if (this.factor.XAxis.Direction == AxisDirection.Left)
                {
                    threedhW = 0;
                }
                else if (this.factor.XAxis.Direction == AxisDirection.Right)
                {
                    threedhW = this.AddedWidthFor3D;
                }
                this.chartgraphic.DrawLine(this.PenYAXIS, new PointF(this.factor.CoordinateRectangle.Left + threedhW, this.factor.CoordinateRectangle.Top), new PointF(this.factor.CoordinateRectangle.Right + threedhW, this.factor.CoordinateRectangle.Top));
            }
            #endregion

            float axisPointYTop = 0f;
            RectangleF LabelLayout = new RectangleF();
            string YAxisItemValue = string.Empty;   //input nessay value
            bool isTicking = false;   //label이 tick이 아닌 경우는 false
            float axisYTick = 0f;

            // The loop visits itemCount + 1 tick positions, both ends included. LabelItems is read
            // at every index from 0 to itemCount, so it must hold at least itemCount + 1 items.
            for (int i = 0; i < this.factor.YAxis.itemCount + 1; i++)
            {
                if (this.factor.XAxis.Direction == AxisDirection.Bottom)
                {
                    // X axis at the bottom: ticks climb from Bottom one unit at a time. The label
                    // box is one unit tall and ends 7 px past the tick when FlagDirectionTop is 1,
                    // and with far line alignment the text sits at its bottom. For a tick at y 300
                    // and UnitPixel 40 the box spans 267 to 307.
                    axisPointYTop = Axisline.Bottom - i * this.factor.YAxis.UnitPixel;
                    LabelLayout = new RectangleF(axisXTitle, axisPointYTop + 7 * this.factor.FlagDirectionTop - this.factor.YAxis.UnitPixel, Axisline.Width - this.ytitleHeight - titlelinearea, this.factor.YAxis.UnitPixel);
                }
                else if (this.factor.XAxis.Direction == AxisDirection.Top)
                {
                    // X axis at the top: ticks go down from Top. FlagDirectionTop is -1 here, so
                    // the box starts 7 px above the tick and reaches one unit down.
                    axisPointYTop = Axisline.Top + i * this.factor.YAxis.UnitPixel;
                    LabelLayout = new RectangleF(axisXTitle, axisPointYTop + 7 * this.factor.FlagDirectionTop, Axisline.Width - this.ytitleHeight - titlelinearea, this.factor.YAxis.UnitPixel);
                }
                else if (this.factor.XAxis.Direction == AxisDirection.Left)
                {
                    // Horizontal layout with the X axis on the left: ticks go right from Left. The
                    // box is one unit wide and ends 7 px past the tick. Under a top Y axis its top
                    // is moved down by the title height instead of by 5 px.
                    axisPointYTop = Axisline.Left + i * this.factor.YAxis.UnitPixel;

                    float per_titlelinearea = titlelinearea;
                    if (ya.Direction == AxisDirection.Top)
                    {
                        per_titlelinearea = this.ytitleHeight;
                    }

                    LabelLayout = new RectangleF(Axisline.Left + (i - 1) * this.factor.YAxis.UnitPixel + 7, Axisline.Top + per_titlelinearea, this.factor.YAxis.UnitPixel, Axisline.Height - this.ytitleHeight);
                }
                else if (this.factor.XAxis.Direction == AxisDirection.Right)
                {
                    // X axis on the right: ticks go left from Right, and the box is one unit wide
                    // starting 7 px before the tick.
                    axisPointYTop = Axisline.Right - i * this.factor.YAxis.UnitPixel;

                    float per_titlelinearea = titlelinearea;
                    if (ya.Direction == AxisDirection.Top)
                    {
                        per_titlelinearea = this.ytitleHeight;
                    }

                    LabelLayout = new RectangleF(Axisline.Right - i * this.factor.YAxis.UnitPixel - 7, Axisline.Top + per_titlelinearea, this.factor.YAxis.UnitPixel, Axisline.Height - this.ytitleHeight);
                }

                //여기서 마지막 이면 단위를 출력하고,
                //마지막이 아니면, 라벨 출력

                #region tick및 label출력
                if (i == this.factor.YAxis.itemCount && this.factor.YAxis.IsShowUnitText)
                {
                    // When IsShowUnitText is set, the last position shows the axis unit text
                    // instead of a label. Its height is measured with the first label's font, but
                    // it is drawn with an 8-point font of the same family and style. The box lies
                    // at the top of the axis rectangle, or at the bottom when the X axis is at the
                    // top.
                    float gg1 = this.chartgraphic.MeasureString(this.factor.YAxis.AxisUnitText, ya.LabelItems[0].Font).Width;
                    float gg2 = this.chartgraphic.MeasureString(this.factor.YAxis.AxisUnitText, ya.LabelItems[0].Font).Height;
                    Font axisUnittextFont = new Font(ya.LabelItems[0].Font.FontFamily, 8, ya.LabelItems[0].Font.Style);

                    float matchHeight;
                    if (this.factor.XAxis.Direction == AxisDirection.Top)
                    {
                        matchHeight = Axisline.Bottom - gg2;
                    }
                    else
                    {
                        matchHeight = Axisline.Top;
                    }

                    LabelLayout = new RectangleF(Axisline.Left, matchHeight, Axisline.Width, gg2);
                    // The unit text is drawn only when it is not empty; its brush is disposed in
                    // finally.
                    if (string.IsNullOrEmpty(this.factor.YAxis.AxisUnitText) == false)
                    {
                        SolidBrush unitTextBrush = new SolidBrush(this.factor.YAxis.ForeColor);
                        try
                        {
                            chartgraphic.DrawString(this.factor.YAxis.AxisUnitText, axisUnittextFont, unitTextBrush, LabelLayout, ya.LabelFormat);
                        }
                        finally { unitTextBrush.Dispose(); }
                    }
                }
                else  //아니면 라벨 출력;
                {
                    // For each X side this sets the line alignment and axisYTick, the vertical
                    // offset used for a matched tick's grid line: one unit when the X axis is at
                    // the top, zero otherwise.
                    if (this.factor.XAxis.Direction == AxisDirection.Top)
                    {
                        ya.LabelFormat.LineAlignment = StringAlignment.Near;
                        YAxisItemValue = ya.LabelItems[i].Text;
                        axisYTick = this.factor.YAxis.UnitPixel;
                    }
                    else if (this.factor.XAxis.Direction == AxisDirection.Bottom)
                    {
                        ya.LabelFormat.LineAlignment = StringAlignment.Far;
                        YAxisItemValue = ya.LabelItems[i].Text;
                        axisYTick = 0f;
                    }
                    else if (factor.XAxis.Direction == AxisDirection.Left)
                    {
                        ya.LabelFormat.Alignment = StringAlignment.Far;
                        ya.LabelFormat.LineAlignment = StringAlignment.Near;
                        YAxisItemValue = ya.LabelItems[i].Text;
                        axisYTick = 0;
                    }
                    else if (factor.XAxis.Direction == AxisDirection.Right)
                    {
                        ya.LabelFormat.LineAlignment = StringAlignment.Near;
                        YAxisItemValue = ya.LabelItems[i].Text;
                        axisYTick = 0f;
                    }

                    // Reset for every label so a matched tick's colour and icon state do not carry
                    // over.
                    isTicking = false;

                    SolBrushNormalText = new SolidBrush(ya.ForeColor);

                    float iconWidth = 0;
                    float iconHeight = 0;
                    float LabelLayoutX = 0;
                    float LabelLayoutY = 0;
                    // Font for this label only; a matched tick replaces it here without changing
                    // LabelItems.
                    Font yTickLabelFont = ya.LabelItems[i].Font;

                    // Same match as on the X axis: the first AxisTick whose ItemName equals the
                    // label text supplies text, font and colour, and may add a grid line and an
                    // icon. The break stops at the first match.
                    IEnumerator<AxisTick> errYAxisTick = this.factor.YAxis.Ticks.GetEnumerator();
                    for (int i2 = 0; i2 < this.factor.YAxis.Ticks.Count; i2++)
                    {
                        if (errYAxisTick.MoveNext())
                        {
                            AxisTick axisTick = errYAxisTick.Current;

                            //Tick찾기
                            if (YAxisItemValue == axisTick.ItemName)
                            {
                                YAxisItemValue = string.IsNullOrEmpty(axisTick.Label.Text) ? axisTick.ItemName : axisTick.Label.Text;
                                yTickLabelFont = axisTick.Label.Font;
                                SolBrushNormalText = new SolidBrush(axisTick.Label.ForeColor);

                                PenTickGridColor = new Pen(axisTick.GridLine.LineColor);
                                PenTickGridColor.DashCap = axisTick.GridLine.DashCap;
                                PenTickGridColor.DashStyle = axisTick.GridLine.DashStyle;
                                PenTickGridColor.EndCap = axisTick.GridLine.EndCap;
                                PenTickGridColor.StartCap = axisTick.GridLine.StartCap;
                                PenTickGridColor.Width = axisTick.GridLine.LineWidth;

                                if (axisTick.IsShowGridLine)
                                {
                                    // Grid line across the plot at the tick height on the back
                                    // plane, from XMinus to X moved by the depth. p3 lies on the
                                    // front plane for the 3D diagonal.
                                    PointF p1 = new PointF(this.factor.XMinus.X + this.AddedWidthFor3D, axisPointYTop - axisYTick - this.AddedWidthFor3D);
                                    PointF p2 = new PointF(this.factor.X.X + this.AddedWidthFor3D, axisPointYTop - axisYTick - this.AddedWidthFor3D);
                                    PointF p3 = new PointF(this.factor.XMinus.X, axisPointYTop - axisYTick);

                                    // With the X axis at the top, axisYTick equals UnitPixel, so
                                    // the unit added here and the unit subtracted cancel, and the
                                    // line lands on the tick.
                                    if (this.factor.XAxis.Direction == AxisDirection.Top)
                                    {
                                        p1 = new PointF(this.factor.XMinus.X + this.AddedWidthFor3D, axisPointYTop + this.factor.YAxis.UnitPixel - axisYTick - this.AddedWidthFor3D);
                                        p2 = new PointF(this.factor.X.X + this.AddedWidthFor3D, axisPointYTop + this.factor.YAxis.UnitPixel - axisYTick - this.AddedWidthFor3D);
                                        p3 = new PointF(this.factor.XMinus.X, axisPointYTop + this.factor.YAxis.UnitPixel - axisYTick);
                                    }

                                    // In horizontal layout the line runs up the plot at the tick's
                                    // x instead. A bottom Y axis moves the back end right by the
                                    // depth; a top Y axis pulls the front end left by it.
                                    if (this.cooDirection == CoordinativeDirection.Horizontal)
                                    {
                                        if (ya.Direction == AxisDirection.Top)
                                        {
                                            p1 = new PointF(axisPointYTop, this.factor.XMinus.Y - this.AddedWidthFor3D);
                                            p2 = new PointF(axisPointYTop, this.factor.X.Y - this.AddedWidthFor3D);
                                            p3 = new PointF(axisPointYTop - this.AddedWidthFor3D, this.factor.XMinus.Y);
                                        }
                                        else if (ya.Direction == AxisDirection.Bottom)
                                        {
                                            p1 = new PointF(axisPointYTop + this.AddedWidthFor3D, this.factor.XMinus.Y - this.AddedWidthFor3D);
                                            p2 = new PointF(axisPointYTop + this.AddedWidthFor3D, this.factor.X.Y - this.AddedWidthFor3D);
                                            p3 = new PointF(axisPointYTop, this.factor.XMinus.Y);
                                        }
                                    }

                                    chartgraphic.DrawLine(PenTickGridColor, p1, p2);

                                    if (IsUse3D)
                                    {
                                        chartgraphic.DrawLine(PenTickGridColor, p1, p3);
                                    }
                                }

                                // The icon is fitted the same way as on the X axis: centred when
                                // smaller than the label box, cut to the box size when larger.
                                if (this.factor.YAxis.IsVisibleFigures == true && axisTick.IconPath != null && axisTick.IconPath != string.Empty)
                                {
                                    isTicking = true;
                                    Bitmap icon = new Bitmap(axisTick.IconPath);
                                    if (icon != null)
                                    {
                                        if (icon.Width <= LabelLayout.Width)
                                        {
                                            iconWidth = icon.Width;
                                            LabelLayoutX = LabelLayout.Left + (LabelLayout.Width / 2 - icon.Width / 2);
                                        }
                                        else
                                        {
                                            iconWidth = LabelLayout.Width;
                                            LabelLayoutX = LabelLayout.Left;
                                        }
                                        if (icon.Height <= LabelLayout.Height)
                                        {
                                            iconHeight = icon.Height;
                                            LabelLayoutY = LabelLayout.Top + (LabelLayout.Height / 2 - icon.Height / 2);
                                        }
                                        else
                                        {
                                            iconHeight = LabelLayout.Height;
                                            // An icon taller than the box is drawn at the box
                                            // height. It starts half a box below the box top when
                                            // the X axis is at the bottom, and half a box above it
                                            // otherwise.
                                            if (this.factor.XAxis.Direction == AxisDirection.Bottom)
                                            {
                                                LabelLayoutY = LabelLayout.Top + LabelLayout.Height / 2;
                                            }
                                            else
                                            {
                                                LabelLayoutY = LabelLayout.Top - LabelLayout.Height / 2;
                                            }
                                        }

                                        RectangleF rectIcon = new RectangleF(LabelLayoutX, LabelLayoutY, iconWidth, iconHeight);
                                        chartgraphic.DrawImage(icon, rectIcon);
                                        icon.Dispose();
                                    }
                                }
                                break;
                            }
                        }
                    }
                    ////////////////////////////////////////////////


                    if (isTicking == false && this.factor.YAxis.IsVisibleFigures)
                    {
                        chartgraphic.DrawString(YAxisItemValue, yTickLabelFont, this.SolBrushNormalText, LabelLayout, ya.LabelFormat);
                    }
                }//i==itemcount-1
                #endregion


                // Ticks are drawn only for labels with text. When IsScaleBreak is set,
                // DrawEndChart draws a break at each label whose text is empty.
                if (this.cooDirection == CoordinativeDirection.Vertical)
                {
                    if (this.factor.YAxis.LabelItems[i].Text != "" && this.factor.YAxis.IsShowTick)
                    {
                        chartgraphic.DrawLine(this.PenYAXIStick, new PointF(axisPointX, axisPointYTop), new PointF(axisXTick, axisPointYTop));
                    }

                    // In vertical layout the tick point is stored only for a left or right Y axis.
                    // In horizontal layout every tick is stored as (x, y) on the axis edge.
                    if (ya.Direction == AxisDirection.Left)
                    {
                        ya.Points.Add(new PointF(axisXTick, axisPointYTop));
                    }
                    else if (ya.Direction == AxisDirection.Right)
                    {
                        ya.Points.Add(new PointF(axisPointX, axisPointYTop));
                    }
                }
                else if (this.cooDirection == CoordinativeDirection.Horizontal)
                {
                    if (this.factor.YAxis.LabelItems[i].Text != "" && this.factor.YAxis.IsShowTick)
                    {
                        chartgraphic.DrawLine(this.PenYAXIStick, new PointF(axisPointYTop, axisPointX), new PointF(axisPointYTop, axisXTick));
                    }

                    ya.Points.Add(new PointF(axisPointYTop, axisPointX));
                }
            }


            #region y축 extra_ticks그리기


            // Extra Y ticks are placed by value: axisPointYTop = Zero.Y − offset + depth, and the
            // tick is drawn at axisPointYTop − depth, which is Zero.Y − offset. With Zero.Y 400,
            // UnitPixel 40, Interval 10, FlagDirectionTop 1 and value 25 the tick sits at y 300.
            IEnumerator<AxisTick> errYAxisTick2 = this.factor.YAxis.ExtraTicks.GetEnumerator();
            for (int i = 0; i < this.factor.YAxis.ExtraTicks.Count; i++)
            {
                if (errYAxisTick2.MoveNext())
                {
                    AxisTick axisTick2 = errYAxisTick2.Current;
                    float plusYVal = this.factor.FlagDirectionTop * (float.Parse(ChartUtility.CheckDataValidation(axisTick2.Value.ToString())) * (float)(this.factor.YAxis.UnitPixel / this.factor.YAxis.Interval));
                    axisPointYTop = this.factor.Zero.Y - (plusYVal - this.AddedWidthFor3D);

                    float textwidth = this.chartgraphic.MeasureString(axisTick2.Label.Text, axisTick2.Label.Font).Width;
                    float textheight = this.chartgraphic.MeasureString(axisTick2.Label.Text, axisTick2.Label.Font).Height;

                    // The label box is centred vertically on the tick line and spans the label
                    // column between the title strip and the tick.
                    RectangleF recLabel = new RectangleF(axisXTitle, axisPointYTop - this.AddedWidthFor3D - textheight / 2, Axisline.Width - this.ytitleHeight - titlelinearea, textheight);
                    if (this.cooDirection == CoordinativeDirection.Horizontal)
                    {
                        // Horizontal layout: the position is measured along x from Zero.X. Date
                        // values count whole days from MinUnitDateTimeValue, because TimeSpan.Days
                        // drops any part of a day.
                        if (datatype == AxisDataType.DateTime)
                        {
                            string tickDateText = ChartUtility.CheckDateTimeDataValidation(axisTick2.DateTimeValue.ToString());
                            TimeSpan addTimespan = DateTime.Parse(tickDateText) - factor.YAxis.MinUnitDateTimeValue;
                            plusYVal = this.factor.FlagDirectionRight * (addTimespan.Days * (float)(this.factor.YAxis.UnitPixel / this.factor.YAxis.Interval));
                        }
                        else
                        {
                            plusYVal = this.factor.FlagDirectionRight * (float.Parse(axisTick2.Value.ToString()) * (float)(this.factor.YAxis.UnitPixel / this.factor.YAxis.Interval));
                        }

                        axisPointYTop = this.factor.Zero.X + plusYVal;
                        textwidth = this.chartgraphic.MeasureString(axisTick2.Label.Text, axisTick2.Label.Font).Width;
                        textheight = this.chartgraphic.MeasureString(axisTick2.Label.Text, axisTick2.Label.Font).Height;
                        // The label box is centred on the tick's x, moved right by the depth for a
                        // top Y axis, and takes its height from the last label box.
                        recLabel = new RectangleF(axisPointYTop - textwidth / 2 + ((ya.Direction == AxisDirection.Top) ? this.AddedWidthFor3D : 0), LabelLayout.Top, textwidth, LabelLayout.Height);
                    }

                    // The tick pen is disposed in finally, so it is released even if a drawing
                    // call throws.
                    Pen Y1LineTick = new Pen(axisTick2.GridLine.LineColor);
                    try
                    {
                        PointF p1 = new PointF(axisPointX, axisPointYTop - this.AddedWidthFor3D);
                        PointF p2 = new PointF(axisXTick, axisPointYTop - this.AddedWidthFor3D);

                        if (this.cooDirection == CoordinativeDirection.Horizontal)
                        {
                            if (ya.Direction == AxisDirection.Bottom)
                            {
                                p1 = new PointF(axisPointYTop, axisPointX);
                                p2 = new PointF(axisPointYTop, axisXTick);
                            }
                            else if (ya.Direction == AxisDirection.Top)
                            {
                                p1 = new PointF(axisPointYTop + this.AddedWidthFor3D, axisPointX);
                                p2 = new PointF(axisPointYTop + this.AddedWidthFor3D, axisXTick);
                            }
                        }

                        chartgraphic.DrawLine(Y1LineTick, p1, p2);
                        if (axisTick2.IsShowGridLine)
                        {
                            // The grid line lies on the back plane, one depth above and to the
                            // right of the tick, and p5 is its front end for the 3D diagonal. In
                            // horizontal layout the line runs up the plot at the tick's x.
                            PointF p3 = new PointF(this.factor.XMinus.X + this.AddedWidthFor3D, axisPointYTop - this.AddedWidthFor3D * 2);
                            PointF p4 = new PointF(this.factor.X.X + this.AddedWidthFor3D, axisPointYTop - this.AddedWidthFor3D * 2);
                            PointF p5 = new PointF(this.factor.XMinus.X, axisPointYTop - this.AddedWidthFor3D);

                            if (this.cooDirection == CoordinativeDirection.Horizontal)
                            {
                                p3 = new PointF(axisPointYTop + this.AddedWidthFor3D, this.factor.XMinus.Y - this.AddedWidthFor3D);
                                p4 = new PointF(axisPointYTop + this.AddedWidthFor3D, this.factor.X.Y - this.AddedWidthFor3D);
                                p5 = new PointF(axisPointYTop, this.factor.XMinus.Y);
                            }

                            chartgraphic.DrawLine(Y1LineTick, p3, p4);

                            if (IsUse3D)
                            {
                                chartgraphic.DrawLine(Y1LineTick, p3, p5);
                            }
                        }
                    }
                    finally { Y1LineTick.Dispose(); }

                    // The label brush is disposed in finally; the label is drawn only when figures
                    // are visible.
                    SolidBrush yLabelBrush = new SolidBrush(axisTick2.Label.ForeColor);
                    try
                    {
                        if (this.factor.YAxis.IsVisibleFigures)
                        {
                            chartgraphic.DrawString(axisTick2.Label.Text, axisTick2.Label.Font, yLabelBrush, recLabel, ya.LabelFormat);
                        }
                    }
                    finally { yLabelBrush.Dispose(); }
                }
            }
            #endregion



            #region y축title 그리기

            // 2010 방향 판단 부분!
            if (this.cooDirection == CoordinativeDirection.Vertical)
            {
                // Vertical layout: the title is turned vertical in a strip ytitleHeight wide at
                // axisXTitle2, which is the outer edge of the axis rectangle for both a left and a
                // right axis.
                ya.TitleFormat.FormatFlags = StringFormatFlags.DirectionVertical;
                ya.TitleFormat.LineAlignment = StringAlignment.Center;
                LabelLayout = new RectangleF(axisXTitle2, Axisline.Top, this.ytitleHeight, Axisline.Height);
            }//여기는 vertical 좌표계인경우
            else if (this.cooDirection == CoordinativeDirection.Horizontal)
            {
                // Horizontal layout: the title is a flat strip across the bottom of a bottom axis
                // rectangle or across the top of a top one.
                ya.TitleFormat.FormatFlags = StringFormatFlags.DisplayFormatControl;
                ya.TitleFormat.LineAlignment = StringAlignment.Center;

                if (ya.Direction == AxisDirection.Bottom)
                {
                    LabelLayout = new RectangleF(axisXTitle2, Axisline.Bottom - this.ytitleHeight, Axisline.Width, ytitleHeight);
                }
                else if (ya.Direction == AxisDirection.Top)
                {
                    LabelLayout = new RectangleF(axisXTitle2, Axisline.Top, Axisline.Width, ytitleHeight);
                }
            }

            chartgraphic.DrawString(ya.TitleLabel.Text, ya.TitleLabel.Font, this.SolBrushTitleText, LabelLayout, ya.TitleFormat);

            #endregion

        }

        /// <summary>
        /// 직교축(3그리기)
        /// </summary>
        /// <param name="xLocation"></param>
        /// <param name="yLocation"></param>
        private void DrawAddedAxis(PointF xLocation, PointF yLocation)
        {
            Palette palette = new Palette();
        }

        /// <summary>
        /// 기타 설명그리기
        /// </summary>
        private void DrawDescription()
        {
            // The box is a quarter of the plot, half its width and half its height, in the
            // quadrant named by the two directions, which may come in either order. For a plot at
            // (50, 40) sized 400 × 300, Right with Bottom gives a box at (250, 190) sized 200 ×
            // 150. Lower boxes align their text to the bottom.
            this.SolDescriptionColor = new SolidBrush(this.Descriptions.Label.ForeColor);
            RectangleF DescriptionArea = new RectangleF();
            StringFormat DescriptionFormat = new StringFormat();
            DescriptionFormat.Trimming = StringTrimming.EllipsisCharacter;
            DescriptionFormat.LineAlignment = StringAlignment.Near;
            DescriptionFormat.Alignment = StringAlignment.Near;

            float descriptionX, descriptionY;
            // If no pair of directions matches, the box starts at (0, 0) of the drawing surface,
            // plus any depth shift.
            descriptionX = descriptionY = 0;

            // && binds tighter than ||, so each test accepts the pair of directions in either
            // order.
            if (this.Descriptions.XDirection == AxisDirection.Left && this.Descriptions.YDirection == AxisDirection.Top || this.Descriptions.XDirection == AxisDirection.Top && this.Descriptions.YDirection == AxisDirection.Left)
            {
                descriptionX = this.factor.CoordinateRectangle.Left;
                descriptionY = this.factor.CoordinateRectangle.Top;
            }
            else if (this.Descriptions.XDirection == AxisDirection.Left && this.Descriptions.YDirection == AxisDirection.Bottom || this.Descriptions.XDirection == AxisDirection.Bottom && this.Descriptions.YDirection == AxisDirection.Left)
            {
                descriptionX = this.factor.CoordinateRectangle.Left;
                descriptionY = this.factor.CoordinateRectangle.Top + this.factor.CoordinateRectangle.Height / 2;
                DescriptionFormat.LineAlignment = StringAlignment.Far;
            }
            else if (this.Descriptions.XDirection == AxisDirection.Right && this.Descriptions.YDirection == AxisDirection.Top || this.Descriptions.XDirection == AxisDirection.Top && this.Descriptions.YDirection == AxisDirection.Right)
            {
                descriptionX = this.factor.CoordinateRectangle.Left + this.factor.CoordinateRectangle.Width / 2;
                descriptionY = this.factor.CoordinateRectangle.Top;
            }
            else if (this.Descriptions.XDirection == AxisDirection.Right && this.Descriptions.YDirection == AxisDirection.Bottom || this.Descriptions.XDirection == AxisDirection.Bottom && this.Descriptions.YDirection == AxisDirection.Right)
            {
                descriptionX = this.factor.CoordinateRectangle.Left + this.factor.CoordinateRectangle.Width / 2;
                descriptionY = this.factor.CoordinateRectangle.Top + this.factor.CoordinateRectangle.Height / 2;
                DescriptionFormat.LineAlignment = StringAlignment.Far;
            }

            // With an axis on the right, the whole box is moved right by the depth.
            float depthShift = 0;
            // x축 방향이 오른쪽일 때
            if (this.factor.YAxis.Direction == AxisDirection.Right || this.factor.XAxis.Direction == AxisDirection.Right)
            {
                depthShift = this.AddedWidthFor3D;
            }

            DescriptionArea = new RectangleF(
                new PointF(descriptionX + depthShift, descriptionY),
                new SizeF(
                    (float)(this.factor.CoordinateRectangle.Width / 2),
                    (float)(this.factor.CoordinateRectangle.Height / 2)));

            // Text is trimmed with an ellipsis when it does not fit the box.
            chartgraphic.DrawString(this.Descriptions.Label.Text, this.Descriptions.Label.Font, this.SolDescriptionColor, DescriptionArea, DescriptionFormat);
        }

        /// <summary>
        /// 파워포인트 그림을 그릴 때 일부 수정한 소스
        /// </summary>
        /// <param name="seriesList"></param>
        /// <returns></returns>
        public Graphics DrawEndChart(SeriesList seriesList)
        {
            // Second pass. Only the 3D flag, graph zone and margin are read again. Axis sides, the
            // factor, AddedWidthFor3D and the reference points come from DrawStartChart, so this
            // must run after it on the same instance.
            this.IsUse3D = seriesList.IsShow3D;
            this.GraphZone = seriesList.GraphArea.GraphRectangle;
            this.margin = seriesList.Margin;

            // Pens and brushes are created again here, because DrawStartChart disposed them at its
            // end.
            this.SolBrushgraphAreaBackColor = new SolidBrush(seriesList.GraphArea.BackColor);
            //gridline
            this.PenGridLineColor = new Pen(seriesList.GraphArea.Grid.GridLine.LineColor);
            this.PenGridLineColor.DashStyle = seriesList.GraphArea.Grid.GridLine.DashStyle;
            this.PenGridLineColor.Width = seriesList.GraphArea.Grid.GridLine.LineWidth;

            this.PenZeroLineColor = new Pen(seriesList.GraphArea.Grid.ZeroLineColor);
            // 3D walls for the right and top sides, drawn like those of the first pass: one line
            // per pixel of depth, with full-alpha edges. As there, l % AddedWidthFor3D is zero
            // only at l = 0.
            if (IsUse3D)
            {
                for (int l = 0; l < this.AddedWidthFor3D; l++)
                {
                    if (this.factor.YAxis.Direction == AxisDirection.Right)
                    {
                        if (this.factor.YAxis.Visible)
                        {
                            if (l == 0 || l == this.AddedWidthFor3D - 1)
                            {
                                this.chartgraphic.DrawLine(new Pen(Color.FromArgb(255, this.PenGridLineColor.Color)), new PointF(this.factor.XMinus.X + this.AddedWidthFor3D - l, this.factor.Y.Y - this.AddedWidthFor3D + l), new PointF(this.factor.XMinus.X + this.AddedWidthFor3D - l, this.factor.YMinus.Y - this.AddedWidthFor3D + l));
                            }
                            this.chartgraphic.DrawLine(new Pen(Color.FromArgb(130, this.PenGridLineColor.Color)), new PointF(this.factor.XMinus.X + this.AddedWidthFor3D - l, this.factor.YMinus.Y - this.AddedWidthFor3D + l), new PointF(this.factor.XMinus.X + this.AddedWidthFor3D - l, this.factor.Y.Y - this.AddedWidthFor3D + l));
                        }
                    }
                    else if (this.factor.XAxis.Direction == AxisDirection.Right)
                    {
                        if (this.factor.XAxis.Visible)
                        {
                            if (l == 0 || l == this.AddedWidthFor3D - 1)
                            {
                                this.chartgraphic.DrawLine(new Pen(Color.FromArgb(255, this.PenGridLineColor.Color)), new PointF(this.factor.YMinus.X + this.AddedWidthFor3D - l, this.factor.X.Y - this.AddedWidthFor3D + l), new PointF(this.factor.YMinus.X + this.AddedWidthFor3D - l, this.factor.XMinus.Y - this.AddedWidthFor3D + l));
                            }
                            this.chartgraphic.DrawLine(new Pen(Color.FromArgb(130, this.PenGridLineColor.Color)), new PointF(this.factor.YMinus.X + this.AddedWidthFor3D - l, this.factor.XMinus.Y - this.AddedWidthFor3D + l), new PointF(this.factor.YMinus.X + this.AddedWidthFor3D - l, this.factor.X.Y - this.AddedWidthFor3D + l));
                        }
                    }

                    if (this.factor.XAxis.Direction == AxisDirection.Top)
                    {
                        if (this.factor.XAxis.Visible)
                        {
                            if (l % this.AddedWidthFor3D == 0 || l == this.AddedWidthFor3D - 1)
                            {
                                this.chartgraphic.DrawLine(new Pen(Color.FromArgb(255, this.PenGridLineColor.Color)), new PointF(this.factor.XMinus.X + this.AddedWidthFor3D - l, this.factor.YMinus.Y - this.AddedWidthFor3D + l), new PointF(this.factor.XMinus.X + this.AddedWidthFor3D + this.factor.FlagDirectionRight * this.factor.CoordinateRectangle.Width - l, this.factor.YMinus.Y - this.AddedWidthFor3D + l));
                            }
                            this.chartgraphic.DrawLine(new Pen(Color.FromArgb(130, this.PenGridLineColor.Color)), new PointF(this.factor.XMinus.X + this.AddedWidthFor3D - l, this.factor.YMinus.Y - this.AddedWidthFor3D + l), new PointF(this.factor.XMinus.X + this.AddedWidthFor3D + this.factor.FlagDirectionRight * this.factor.CoordinateRectangle.Width - l, this.factor.YMinus.Y - this.AddedWidthFor3D + l));
                        }
                    }
                    else if (this.factor.YAxis.Direction == AxisDirection.Top)
                    {
                        if (this.factor.YAxis.Visible)
                        {
                            if (l % this.AddedWidthFor3D == 0 || l == this.AddedWidthFor3D - 1)
                            {
                                this.chartgraphic.DrawLine(new Pen(Color.FromArgb(255, this.PenGridLineColor.Color)), new PointF(this.factor.YMinus.X + this.AddedWidthFor3D - l, this.factor.XMinus.Y - this.AddedWidthFor3D + l), new PointF(this.factor.YMinus.X + this.AddedWidthFor3D + this.factor.FlagDirectionRight * this.factor.CoordinateRectangle.Width - l, this.factor.XMinus.Y - this.AddedWidthFor3D + l));
                            }
                            this.chartgraphic.DrawLine(new Pen(Color.FromArgb(130, this.PenGridLineColor.Color)), new PointF(this.factor.YMinus.X + this.AddedWidthFor3D - l, this.factor.XMinus.Y - this.AddedWidthFor3D + l), new PointF(this.factor.YMinus.X + this.AddedWidthFor3D + this.factor.FlagDirectionRight * this.factor.CoordinateRectangle.Width - l, this.factor.XMinus.Y - this.AddedWidthFor3D + l));
                        }
                    }
                }//end for
            }
            // Axes on the right, skipped in the first pass, are drawn now.
            if (this.factor.XAxis.Direction == AxisDirection.Right && this.factor.XAxis.Visible)
            {
                this.DrawXAxis();
            }
            if (this.factor.YAxis.Direction == AxisDirection.Right && this.factor.YAxis.Visible)
            {
                this.DrawYAxis(seriesList.AxisFactor.YAxis.DataType);
            }

            // Front markers. In 2D only markers with BringToFront true pass the test. In 3D none
            // do, because "end" is not "start" and the other half of the test requires 2D.
            this.DrawMarker(factor.YAxis.Markers, true, "end", seriesList.AxisFactor.YAxis.DataType);

            // DrawArea draws every area when IsUse3D is true, whatever adBringToFront is, so it is
            // called here only in 2D, where it draws the areas with BringToFront true.
            if (IsUse3D == false)
            {
                this.DrawArea(factor.YAxis.Areas, true, seriesList.AxisFactor.YAxis.DataType);
                this.DrawAreaXAxis(factor.XAxis.Areas, true, seriesList.AxisFactor.XAxis.DataType);
            }

            //눈금 단절 그리기
            if (seriesList.AxisFactor.IsScaleBreak)
            {
                for (int l = 0; l < seriesList.AxisFactor.YAxis.LabelItems.Count; l++)
                {
                    if (seriesList.AxisFactor.YAxis.LabelItems[l].Text == string.Empty)
                    {
                        SolidBrush brushWD = new SolidBrush(Color.White);
                        try
                        {
                            Pen linepen2 = new Pen(seriesList.GraphArea.Grid.ScaleBreakLine.LineColor);
                            linepen2.Width = seriesList.GraphArea.Grid.ScaleBreakLine.LineWidth;
                            linepen2.DashStyle = seriesList.GraphArea.Grid.ScaleBreakLine.DashStyle;

                            float movPixel = 5f;
                            // The number of wave points is twice the item count of the first
                            // series, so at least one series is needed; 6 items give 12 points.
                            int segments = seriesList.SeriesCollection[0].items.Count * 2;
                            PointF start1, start2, end1, end2;
                            start1 = start2 = end1 = end2 = new PointF();
                            if (this.cooDirection == CoordinativeDirection.Vertical)
                            {
                                // Vertical layout: both lines start 4 px outside the axis and run
                                // across the plot width plus 8, in the direction
                                // FlagDirectionRight gives. One line is 2.5 px above the stored
                                // point and the other 2.5 px below it.
                                start1 = new PointF(seriesList.AxisFactor.YAxis.Points[l].X - 4 * this.factor.FlagDirectionRight, seriesList.AxisFactor.YAxis.Points[l].Y - movPixel / 2);
                                end1 = new PointF(start1.X + (this.factor.CoordinateRectangle.Width + 8) * this.factor.FlagDirectionRight, start1.Y);
                                start2 = new PointF(seriesList.AxisFactor.YAxis.Points[l].X - 4 * this.factor.FlagDirectionRight, seriesList.AxisFactor.YAxis.Points[l].Y + movPixel / 2);
                                end2 = new PointF(start1.X + (this.factor.CoordinateRectangle.Width + 8) * this.factor.FlagDirectionRight, start2.Y);

                                PointF[] p1 = new PointF[segments];
                                PointF[] p2 = new PointF[segments];

                                // Points are evenly spaced over the span and alternate 2 px down
                                // and 2 px up. A 400 px plot, a 408 px span, with 12 points gives
                                // a step of 408 / 11 ≈ 37.1 px.
                                float p1p2SegmWidth = Math.Abs(start1.X - end1.X) / (segments - 1);
                                float zigOffsetY = 0f;
                                for (int g = 0; g < segments; g++)
                                {
                                    if (g % 2 == 0) { zigOffsetY = 2; } else { zigOffsetY = -2; }
                                    p1.SetValue(new PointF(start1.X + p1p2SegmWidth * g * this.factor.FlagDirectionRight, start1.Y + zigOffsetY), g);
                                    p2.SetValue(new PointF(start2.X + p1p2SegmWidth * g * this.factor.FlagDirectionRight, start2.Y + zigOffsetY), g);
                                }

                                // The white strip covers the gap between the two lines. For a
                                // right-side axis it starts at end1, because the lines then run
                                // leftward.
                                if (this.factor.YAxis.Direction == AxisDirection.Right)
                                {
                                    chartgraphic.FillRectangle(brushWD, end1.X - 2, end1.Y, this.factor.CoordinateRectangle.Width + 4, movPixel);
                                }
                                else if (this.factor.YAxis.Direction == AxisDirection.Left)
                                {
                                    chartgraphic.FillRectangle(brushWD, start1.X - 2, start1.Y, this.factor.CoordinateRectangle.Width + 4, movPixel);
                                }

                                // DrawCurve draws a cardinal spline through the points, so the
                                // zigzag shows as a smooth wave.
                                chartgraphic.DrawCurve(linepen2, p1);
                                chartgraphic.DrawCurve(linepen2, p2);
                            }
                            else if (this.cooDirection == CoordinativeDirection.Horizontal)
                            {
                                start1 = new PointF(seriesList.AxisFactor.YAxis.Points[l].X - movPixel / 2, seriesList.AxisFactor.YAxis.Points[l].Y + 4 * this.factor.FlagDirectionTop);
                                end1 = new PointF(start1.X, start1.Y - (this.factor.CoordinateRectangle.Height + 8) * this.factor.FlagDirectionTop);
                                start2 = new PointF(seriesList.AxisFactor.YAxis.Points[l].X + movPixel / 2, seriesList.AxisFactor.YAxis.Points[l].Y + 4 * this.factor.FlagDirectionTop);
                                end2 = new PointF(start2.X, start2.Y - (this.factor.CoordinateRectangle.Height + 8) * this.factor.FlagDirectionTop);

                                PointF[] p1 = new PointF[segments];
                                PointF[] p2 = new PointF[segments];

                                float p1p2SegmHeight = Math.Abs(start1.Y - end1.Y) / (segments - 1);
                                float zigOffsetX = 0f;
                                for (int g = 0; g < segments; g++)
                                {
                                    if (g % 2 == 0) { zigOffsetX = 2; } else { zigOffsetX = -2; }
                                    p1.SetValue(new PointF(start1.X - zigOffsetX, start1.Y - p1p2SegmHeight * g * this.factor.FlagDirectionTop), g);
                                    p2.SetValue(new PointF(start2.X - zigOffsetX, start2.Y - p1p2SegmHeight * g * this.factor.FlagDirectionTop), g);
                                }

                                if (this.factor.YAxis.Direction == AxisDirection.Right)
                                {
                                    chartgraphic.FillRectangle(brushWD, end1.X - 4, end1.Y, this.factor.CoordinateRectangle.Width + 4, movPixel);
                                }
                                else if (this.factor.YAxis.Direction == AxisDirection.Left)
                                {
                                    chartgraphic.FillRectangle(brushWD, start1.X - 4, start1.Y, this.factor.CoordinateRectangle.Width + 4, movPixel);
                                }

                                // For a bottom or top Y axis the strip is a vertical band between
                                // the two lines, the plot height plus 4 tall.
                                if (this.factor.YAxis.Direction == AxisDirection.Bottom)
                                {
                                    chartgraphic.FillRectangle(brushWD, end1.X, end1.Y - 4, movPixel, this.factor.CoordinateRectangle.Height + 4);
                                }
                                else if (this.factor.YAxis.Direction == AxisDirection.Top)
                                {
                                    chartgraphic.FillRectangle(brushWD, start1.X, start1.Y - 4, movPixel, this.factor.CoordinateRectangle.Height + 4);
                                }

                                chartgraphic.DrawCurve(linepen2, p1);
                                chartgraphic.DrawCurve(linepen2, p2);
                            }

                            // The line pen is released here; the white brush is released in
                            // finally.
                            linepen2.Dispose();
                        }
                        finally { brushWD.Dispose(); }
                    }
                }//end for
            }//end if is scalebreak

            return this.chartgraphic;
        }

        /// <summary>
        /// Culture of the series list; only its Name is used, to build cultures.
        /// </summary>
        CultureInfo cultureInfo;
        /// <summary>
        /// X title height plus 5, set during layout by CalxXEmptyHeight or CalcYEmptyWidth2. It
        /// sizes the X title strip and offsets the X label boxes.
        /// </summary>
        float xtitleHeight;
        /// <summary>
        /// Y title height, set by CalcYEmptyWidth without padding or by CalxXEmptyHeight2 with 5 px
        /// added. It sizes the Y title strip and the label column.
        /// </summary>
        float ytitleHeight;
        /// <summary>
        /// Outer margin from the series list, applied on every side of the graph zone.
        /// </summary>
        int margin;

        /// <summary>
        /// 외곽 기준
        /// </summary>
        /// <param name="axis"></param>
        private void SetaxisEmptys(Axis axis, float values)
        {
            //0좌, 1우, 2하, 3상
            if (axis.AxisType == AxisType.Ytype)
            {
                // Adds an axis's space to the side it sits on. A Y-type axis on the left or right
                // also gets 5 px, InnerVSGraphAreaSpan and the figure-format width. The opposite
                // side gets the analysis label width, because DrawAnalisysItems writes those
                // labels on the side away from the Y axis. A left axis needing 40 px with a figure
                // format adds 55 + InnerVSGraphAreaSpan on the left.
                if (axis.Direction == AxisDirection.Left)
                {
                    this.axisEmptys[0] += values + 5 + Figures.InnerVSGraphAreaSpan + GetAddFigureFormatWidth();
                    this.axisEmptys[1] += GetAddAnalysisItemWidth();
                }
                else if (axis.Direction == AxisDirection.Right)
                {
                    this.axisEmptys[1] += values + 5 + Figures.InnerVSGraphAreaSpan + GetAddFigureFormatWidth();
                    this.axisEmptys[0] += GetAddAnalysisItemWidth();
                }
                else if (axis.Direction == AxisDirection.Bottom)
                {
                    this.axisEmptys[2] += values + 5 + Figures.InnerVSGraphAreaSpan;
                    this.axisEmptys[3] += GetAddAnalysisItemWidth();
                }
                else if (axis.Direction == AxisDirection.Top)
                {
                    // A top Y axis gets no 5 px gap, and the 3D depth and the analysis space go to
                    // the bottom margin.
                    this.axisEmptys[3] += values + Figures.InnerVSGraphAreaSpan;
                    this.axisEmptys[2] += this.AddedWidthFor3D;
                    this.axisEmptys[2] += GetAddAnalysisItemWidth();
                }
            }
            else if (axis.AxisType == AxisType.Xtype)
            {
                // X-type axes add only their space plus 5 px and InnerVSGraphAreaSpan. Because the
                // values are added with +=, several axes on one side stack up.
                if (axis.Direction == AxisDirection.Bottom)
                {
                    this.axisEmptys[2] += values + 5 + Figures.InnerVSGraphAreaSpan;
                }
                else if (axis.Direction == AxisDirection.Top)
                {
                    // A top X axis also adds the 3D depth to the bottom margin.
                    this.axisEmptys[3] += values + 5 + Figures.InnerVSGraphAreaSpan;
                    this.axisEmptys[2] += this.AddedWidthFor3D;
                }
                else if (axis.Direction == AxisDirection.Left)
                {
                    this.axisEmptys[0] += values + 5 + Figures.InnerVSGraphAreaSpan;
                }
                else if (axis.Direction == AxisDirection.Right)
                {
                    this.axisEmptys[1] += values + 5 + Figures.InnerVSGraphAreaSpan;
                }
            }
        }

        #region 비어있는 부분의 길이, 높이 산출
        /// <summary>
        /// Y축의 비어있는 길이(폭)을 구함
        /// </summary>
        /// <returns></returns>
        private float CalcYEmptyWidth()
        {
            // Width needed by a Y axis in vertical layout: the widest of the formatted maximum,
            // minimum and interval values and of the tick and extra tick labels. Then come the
            // title height, 7 px more for a negative minimum, and the depth.
            float extraWidth = 0f;
            float totalWidth = 0f;
            string strFormat = string.Empty;
            // When Decimalpoint is int.MinValue the format string from FigureFormat is used alone;
            // otherwise the Decimalpoint value is appended to it.
            if (this.factor.YAxis.Decimalpoint == int.MinValue)
            {
                strFormat = ChartUtility.GetFigureFormatString(this.factor.YAxis.FigureFormat);
            }
            else
            {
                strFormat = ChartUtility.GetFigureFormatString(this.factor.YAxis.FigureFormat) + this.factor.YAxis.Decimalpoint;
            }

            float maxWidth, minWidth, intervalWidth;

            //found factors' bigger width value from now
            maxWidth = this.chartgraphic.MeasureString(this.factor.YAxis.MaxUnitValue.ToString(strFormat, this.cultures), this.factor.YAxis.LabelItems[0].Font).Width;
            // Only these three values are measured, all with the first label's font, so LabelItems
            // must hold at least one item.
            minWidth = this.chartgraphic.MeasureString(this.factor.YAxis.MinUnitValue.ToString(strFormat, this.cultures), this.factor.YAxis.LabelItems[0].Font).Width;
            intervalWidth = this.chartgraphic.MeasureString(this.factor.YAxis.Interval.ToString(strFormat, this.cultures), this.factor.YAxis.LabelItems[0].Font).Width;

            if (maxWidth >= minWidth)
            {
                totalWidth = maxWidth;
            }
            else
            {
                totalWidth = minWidth;
            }
            if (totalWidth < intervalWidth)
            {
                totalWidth = intervalWidth;
            }
            float tWidth = 0;

            //found factors' bigger width value from ticks
            IEnumerator<AxisTick> errYAxisTick = this.factor.YAxis.Ticks.GetEnumerator();
            // Tick labels can be wider than the numbers, so the widest tick label and then the
            // widest extra tick label are compared with the number width.
            for (int i = 0; i < this.factor.YAxis.Ticks.Count; i++)
            {
                if (errYAxisTick.MoveNext())
                {
                    AxisTick axisTick = errYAxisTick.Current;
                    float tickWidth = this.chartgraphic.MeasureString(axisTick.Label.Text, axisTick.Label.Font).Width;

                    if (tWidth <= tickWidth)
                    {
                        tWidth = tickWidth;
                    }
                }
            }

            float tWidth2 = 0;

            //found factors' bigger width value from ticks
            IEnumerator<AxisTick> errYAxisTick2 = this.factor.YAxis.ExtraTicks.GetEnumerator();
            for (int i = 0; i < this.factor.YAxis.ExtraTicks.Count; i++)
            {
                if (errYAxisTick2.MoveNext())
                {
                    AxisTick axisTick = errYAxisTick2.Current;
                    tWidth2 = this.chartgraphic.MeasureString(axisTick.Label.Text, axisTick.Label.Font).Width;

                    if (tWidth <= tWidth2)
                    {
                        tWidth = tWidth2;
                    }
                }
            }

            if (totalWidth <= tWidth)
            {
                totalWidth = tWidth;
            }


            // Hidden figures take no width. The 7 px extra applies only to visible figures with a
            // negative minimum.
            if (this.factor.YAxis.IsVisibleFigures == false)
            {
                totalWidth = 0;
            }
            else if (this.factor.YAxis.MinUnitValue < 0)
            {
                extraWidth = 7;   //7: UnitValue 비치는 부분 라인의 길이
            }

            ////title value width calcuration
            ytitleHeight = this.chartgraphic.MeasureString(factor.YAxis.TitleLabel.Text, factor.YAxis.TitleLabel.Font).Height;


            // Numbers 34 px wide, a 40 px tick label, a 14 px title and depth 10 on a left axis
            // give 40 + 14 + 10 = 64. On a right axis the sum is instead raised to the depth when
            // it is smaller.
            float yaxisTotalWidth = totalWidth + this.ytitleHeight + extraWidth;
            if (this.factor.YAxis.Direction == AxisDirection.Right)
            {
                if (yaxisTotalWidth <= this.AddedWidthFor3D)
                {
                    yaxisTotalWidth = this.AddedWidthFor3D;
                }
            }
            else if (this.factor.YAxis.Direction == AxisDirection.Left)
            {
                yaxisTotalWidth += this.AddedWidthFor3D;
            }

            return yaxisTotalWidth;
        }

        /// <summary>
        /// X축의 비어있는 길이(높이)을 구함
        /// </summary>
        /// <returns></returns>
        private float CalxXEmptyHeight()
        {
            // Height needed by an X axis in vertical layout: one label line (the first label's
            // height, or its width for vertical text), plus the title height and 5 px, plus the
            // depth at the bottom. The result is capped at a third of the graph height, so a 600
            // px graph caps it at 200.
            float totalHeight = 0;
            float distHeight = 0;
            #region 라벨 폰트 사이즈를 GDI방향이 vertical 일경우만 너비 구함
            if (this.factor.XAxis.LabelFormat != null)
            {
                if (this.factor.XAxis.LabelFormat.FormatFlags == StringFormatFlags.DirectionVertical)
                {
                    totalHeight = this.chartgraphic.MeasureString(this.factor.XAxis.LabelItems[0].Text, this.factor.XAxis.LabelItems[0].Font).Width;
                }
                else
                {
                    totalHeight = this.chartgraphic.MeasureString(this.factor.XAxis.LabelItems[0].Text, this.factor.XAxis.LabelItems[0].Font).Height;
                }
            }
            else
            {
                totalHeight = this.chartgraphic.MeasureString(this.factor.XAxis.LabelItems[0].Text, this.factor.XAxis.LabelItems[0].Font).Height;
            }
            #endregion

            //title value width calcuration
            this.xtitleHeight = (this.chartgraphic.MeasureString(this.factor.XAxis.TitleLabel.Text, this.factor.XAxis.TitleLabel.Font).Height + 5);
            distHeight = (totalHeight + this.xtitleHeight);

            // Hidden figures leave only the title strip.
            if (this.factor.XAxis.IsVisibleFigures == false)
            {
                distHeight = this.xtitleHeight;
            }

            if (this.factor.XAxis.Direction == AxisDirection.Bottom)
            {
                distHeight += this.AddedWidthFor3D;
            }

            //축 한쪽이 차지하는 영역사이즈가 1/3이상 될시 제한
            if (distHeight >= this.InnerAreas.GraphRectangle.Height / 3)
            {
                distHeight = this.InnerAreas.GraphRectangle.Height / 3;
            }

            return distHeight;
        }

        /// <summary>
        /// 추가로 생성된 축이 차지하는 영역의 크기를 계산하는 메소드
        /// </summary>
        /// <returns></returns>
        private float CalcAddAxisEmpty(Axis axis)
        {
            // For an extra Y-type axis the widest label counts; for an X-type axis the first
            // label's height does. The title height and 5 px are then added. The local
            // ytitleHeight hides the field, so the field is not changed here.
            float totalWidth = 0f;
            if (axis.AxisType == AxisType.Ytype)
            {
                IEnumerator<Label> errLabel1 = axis.LabelItems.GetEnumerator();
                for (int i = 0; i < axis.LabelItems.Count; i++)
                {
                    if (errLabel1.MoveNext())
                    {
                        Label label = errLabel1.Current;
                        float labelWidth = this.chartgraphic.MeasureString(label.Text, label.Font).Width;
                        if (totalWidth <= labelWidth)
                        {
                            totalWidth = labelWidth;
                        }
                    }
                }
            }
            else if (axis.AxisType == AxisType.Xtype)
            {
                totalWidth = this.chartgraphic.MeasureString(axis.LabelItems[0].Text, axis.LabelItems[0].Font).Height;
            }
            //title value width calcuration
            float ytitleHeight = this.chartgraphic.MeasureString(axis.TitleLabel.Text, axis.TitleLabel.Font).Height;
            return totalWidth + ytitleHeight + 5;

        }

        /// <summary>
        /// 가로 막대형 y축 공간 - 가장 긴 라벨을 기준으로
        /// </summary>
        /// <returns></returns>
        private float CalcYEmptyWidth2()
        {
            // Width needed in horizontal layout by the X category labels beside the plot: the
            // widest label, at least the depth when the axis is on the right, capped at a third of
            // the zone width (a 900 px zone caps it at 300). The title height plus 5, stored in
            // xtitleHeight, is then added, and the depth too for a left axis.
            float yaxisTotalWidth = 0f;
            float yLabelWidth;
            foreach (Label axisLabelItem in factor.XAxis.LabelItems)
            {
                yLabelWidth = this.chartgraphic.MeasureString(axisLabelItem.Text, axisLabelItem.Font).Width;
                if (yLabelWidth >= yaxisTotalWidth)
                {
                    yaxisTotalWidth = yLabelWidth;
                }
            }

            if (this.factor.XAxis.Direction == AxisDirection.Right)
            {
                if (yaxisTotalWidth <= this.AddedWidthFor3D)
                {
                    yaxisTotalWidth = this.AddedWidthFor3D;
                }
            }

            if (yaxisTotalWidth >= this.GraphZone.Width / 3)
            {
                yaxisTotalWidth = this.GraphZone.Width / 3;
            }

            //title value width calcuration
            this.xtitleHeight = (this.chartgraphic.MeasureString(this.factor.XAxis.TitleLabel.Text, this.factor.XAxis.TitleLabel.Font).Height + 5);
            float distHeight = (yaxisTotalWidth + this.xtitleHeight);
            // Hidden figures leave only the title strip, while the depth for a left axis is still
            // added.
            if (this.factor.XAxis.IsVisibleFigures == false)
            {
                distHeight = this.xtitleHeight;
            }

            if (this.factor.XAxis.Direction == AxisDirection.Left)
            {
                distHeight += this.AddedWidthFor3D;
            }
            return distHeight;
        }

        /// <summary>
        /// 가로 막대형 x축 공간
        /// </summary>
        /// <returns></returns>
        private float CalxXEmptyHeight2()
        {
            // Height needed in horizontal layout by the Y labels under or over the plot: the first
            // label's height plus the title height and 5 px, plus the depth when the axis is at
            // the bottom. This sets ytitleHeight with padding, and there is no cap.
            float totalHeight = 0;
            float distHeight = 0;

            totalHeight = this.chartgraphic.MeasureString(this.factor.YAxis.LabelItems[0].Text, this.factor.YAxis.LabelItems[0].Font).Height;
            //title value width calcuration
            ytitleHeight = (this.chartgraphic.MeasureString(this.factor.YAxis.TitleLabel.Text, this.factor.YAxis.TitleLabel.Font).Height + 5);
            distHeight = (totalHeight + this.ytitleHeight);

            if (this.factor.YAxis.IsVisibleFigures == false)
            {
                distHeight = this.ytitleHeight;
            }

            if (this.factor.YAxis.Direction == AxisDirection.Bottom)
            {
                distHeight += this.AddedWidthFor3D;
            }

            return distHeight;
        }
        #endregion


        #region xy축에서 5점 찾기 (x,xminus,y,yminus,zero)
        /// <summary>
        /// xy축에서 5점 찾기 (x,xminus,y,yminus,zero)
        /// </summary>
        /// <param name="CenteralRectangle"></param>
        /// <returns></returns>
        private void CalcMain5Points(RectangleF CenteralRectangle)
        {
            // Finds Zero, the pixel where both axes read 0, and the ends of the two axis lines: Y
            // to YMinus and X to XMinus, each placed at zero on the other axis. Many points are
            // moved back by the depth, and the drawing code adds the depth again, so the lines
            // land on the plot edges.
            float zeroX = 0;    //5점 찾기(xzero 및 yzero)
            float zeroY = 0;

            // Zero.X in vertical layout counts from the plot edge on the Y axis side by the X
            // minimum in units. In horizontal layout Zero.Y is the plot edge on the Y axis side
            // plus the depth.
            if (this.factor.YAxis.Direction == AxisDirection.Right)
            {
                if (this.factor.XAxis.MinUnitValue != 0)
                {
                    zeroX = CenteralRectangle.Right + (float)(this.factor.XAxis.UnitPixel * (this.factor.XAxis.MinUnitValue / factor.XAxis.Interval)) + this.AddedWidthFor3D;
                }
                else
                {
                    zeroX = CenteralRectangle.Right;
                }
            }
            else if (this.factor.YAxis.Direction == AxisDirection.Left)
            {
                if (this.factor.XAxis.MinUnitValue != 0)
                {
                    zeroX = CenteralRectangle.Left - (float)(this.factor.XAxis.UnitPixel * (this.factor.XAxis.MinUnitValue / factor.XAxis.Interval)) + this.AddedWidthFor3D;
                }
                else
                {
                    zeroX = CenteralRectangle.Left - this.AddedWidthFor3D;
                }
            }
            else if (this.factor.YAxis.Direction == AxisDirection.Bottom)
            {
                zeroY = CenteralRectangle.Bottom + this.AddedWidthFor3D;
            }
            else if (this.factor.YAxis.Direction == AxisDirection.Top)
            {
                zeroY = CenteralRectangle.Top + this.AddedWidthFor3D;
            }

            // Zero.Y lies as many units above the bottom as the Y minimum is below 0: Bottom 500,
            // UnitPixel 50, minimum −20 and Interval 10 give 500 + 50 × (−2) = 400, plus the
            // depth.
            if (this.factor.XAxis.Direction == AxisDirection.Bottom)
            {
                if (this.factor.YAxis.MinUnitValue != 0)
                {
                    zeroY = CenteralRectangle.Bottom + (float)(this.factor.YAxis.UnitPixel * (factor.YAxis.MinUnitValue / factor.YAxis.Interval)) + this.AddedWidthFor3D;
                }
                else
                {
                    zeroY = CenteralRectangle.Bottom + this.AddedWidthFor3D;
                }
            }
            else if (this.factor.XAxis.Direction == AxisDirection.Top)
            {
                if (this.factor.YAxis.MinUnitValue != 0)
                {
                    zeroY = CenteralRectangle.Top - (float)(this.factor.YAxis.UnitPixel * (factor.YAxis.MinUnitValue / factor.YAxis.Interval)) + this.AddedWidthFor3D;
                }
                else
                {
                    zeroY = CenteralRectangle.Top + this.AddedWidthFor3D;
                }
            }
            else if (this.factor.XAxis.Direction == AxisDirection.Left)
            {
                // Horizontal layout: Zero.X lies as many Y units from the plot edge at the X axis
                // as the Y minimum is below 0, in the direction FlagDirectionRight gives.
                if (this.factor.YAxis.MinUnitValue != 0)
                {
                    zeroX = CenteralRectangle.Left - (float)(this.factor.YAxis.UnitPixel * (factor.YAxis.MinUnitValue / this.factor.YAxis.Interval)) * this.factor.FlagDirectionRight - this.AddedWidthFor3D;
                }
                else
                {
                    zeroX = CenteralRectangle.Left - this.AddedWidthFor3D;
                }
            }
            else if (this.factor.XAxis.Direction == AxisDirection.Right)
            {
                if (this.factor.YAxis.MinUnitValue != 0)
                {
                    zeroX = CenteralRectangle.Right - (float)(this.factor.YAxis.UnitPixel * (factor.YAxis.MinUnitValue / factor.YAxis.Interval)) * this.factor.FlagDirectionRight;
                }
                else
                {
                    zeroX = CenteralRectangle.Right;
                }
            }
            this.factor.Zero = new PointF(zeroX, zeroY);

            // Y and YMinus are the two ends of the Y axis line. In vertical layout both sit at
            // zeroX, on the far and near plot edges; in horizontal layout both sit at zeroY, on
            // the plot edges along x.
            if (this.factor.XAxis.Direction == AxisDirection.Top)
            {
                this.factor.Y = new PointF(zeroX, CenteralRectangle.Bottom + this.AddedWidthFor3D);
                this.factor.YMinus = new PointF(zeroX, CenteralRectangle.Top + this.AddedWidthFor3D);
            }
            else if (this.factor.XAxis.Direction == AxisDirection.Bottom)
            {
                this.factor.Y = new PointF(zeroX, CenteralRectangle.Top + this.AddedWidthFor3D);
                this.factor.YMinus = new PointF(zeroX, CenteralRectangle.Bottom + this.AddedWidthFor3D);
            }
            else if (this.factor.XAxis.Direction == AxisDirection.Left)
            {
                this.factor.Y = new PointF(CenteralRectangle.Right - this.AddedWidthFor3D, zeroY);
                this.factor.YMinus = new PointF(CenteralRectangle.Left - this.AddedWidthFor3D, zeroY);

            }
            else if (this.factor.XAxis.Direction == AxisDirection.Right)
            {
                this.factor.Y = new PointF(CenteralRectangle.Left, zeroY);
                this.factor.YMinus = new PointF(CenteralRectangle.Right, zeroY);
            }

            // X and XMinus are the two ends of the X axis line, at zeroY in vertical layout and at
            // zeroX in horizontal layout. For a left Y axis both are moved left by the depth,
            // which the drawing code adds back.
            if (this.factor.YAxis.Direction == AxisDirection.Right)
            {
                this.factor.X = new PointF(CenteralRectangle.Left, zeroY);
                this.factor.XMinus = new PointF(CenteralRectangle.Right, zeroY);
            }
            else if (this.factor.YAxis.Direction == AxisDirection.Left)
            {
                this.factor.X = new PointF(CenteralRectangle.Right - this.AddedWidthFor3D, zeroY);
                this.factor.XMinus = new PointF(CenteralRectangle.Left - this.AddedWidthFor3D, zeroY);
            }
            else if (this.factor.YAxis.Direction == AxisDirection.Bottom)
            {
                this.factor.X = new PointF(zeroX, CenteralRectangle.Top + this.AddedWidthFor3D);
                this.factor.XMinus = new PointF(zeroX, CenteralRectangle.Bottom + this.AddedWidthFor3D);
            }
            else if (this.factor.YAxis.Direction == AxisDirection.Top)
            {
                this.factor.X = new PointF(zeroX, CenteralRectangle.Bottom + this.AddedWidthFor3D);
                this.factor.XMinus = new PointF(zeroX, CenteralRectangle.Top + this.AddedWidthFor3D);
            }

        }
        #endregion


        /// <summary>
        /// Y축 마커를 그림
        /// </summary>
        /// <param name="flag">start:x축 영역 (.IsFront는 무시되고 표식기준 앞), end:y축 영역(.IsFront값을 그대로 적용)</param>
        /// <param name="datatype">데이터 타입</param>
        private void DrawMarker(AxisMarkerCollection markers, bool adBringToFront, string flag, AxisDataType datatype)
        {
            // Y-axis line markers. Each marker that passes the front/back test becomes a line
            // across the plot at its value, a 3D diagonal when needed, and its label beside the
            // line. The first marker above the axis maximum ends the method, so markers after it
            // are not drawn either.
            IEnumerator<AxisMarker> errMarker = markers.GetEnumerator();
            for (int i = 0; i < markers.Count; i++)
            {
                if (errMarker.MoveNext())
                {
                    AxisMarker axisMarker = errMarker.Current;
                    if (datatype == AxisDataType.DateTime)
                    {
                        if (axisMarker.DateTimeValue > factor.YAxis.MaxUnitDateTimeValue)
                        {
                            return;
                        }
                    }
                    else
                    {
                        if (axisMarker.Value > factor.YAxis.MaxUnitValue)
                        {
                            return;
                        }
                    }
                    //start = true, end는 false , IsFront는 false가 params
                    if ((this.IsUse3D && flag == "start") || (this.IsUse3D == false && !(axisMarker.BringToFront ^ adBringToFront)))
                    {
                        RectangleF IconRect = new RectangleF();

                        this.PenAnalysis = new Pen(axisMarker.Line.LineColor);
                        this.PenAnalysis.DashCap = axisMarker.Line.DashCap;
                        this.PenAnalysis.DashStyle = axisMarker.Line.DashStyle;
                        this.PenAnalysis.EndCap = axisMarker.Line.EndCap;
                        this.PenAnalysis.StartCap = axisMarker.Line.StartCap;
                        this.PenAnalysis.Width = axisMarker.Line.LineWidth;

                        string markerValue = ChartUtility.CheckDataValidation(axisMarker.Value.ToString());
                        // Offset from Zero along the Y axis: FlagDirectionTop × value × UnitPixel
                        // / Interval. Value 30 with UnitPixel 40 and Interval 10 gives 120 px.
                        float markerOffset = (this.factor.FlagDirectionTop * (float.Parse(markerValue) * (float)(this.factor.YAxis.UnitPixel / this.factor.YAxis.Interval)));

                        //스케일 처리
                        float temp = 0;
                        int scaleBreakIndex = 0;
                        float temp2 = 0;

                        // Maps a real value onto the compressed scale of a broken axis. temp adds
                        // up the shown span: the first range contributes its RangeStart, and every
                        // later range adds RangeStart minus the previous range's RangeEnd. For a
                        // value inside a range, the accumulated offset is used. For a value past a
                        // range's end, the offset plus how far it lies past that end is used.
                        // Later ranges overwrite earlier results, so the ranges must be in
                        // ascending order.
                        if (this.factor.IsScaleBreak)
                        {
                            IEnumerator<AxisScaleRange> errScaleRange = this.factor.YAxis.AxisScaleRanges.GetEnumerator();
                            for (int i3 = 0; i3 < this.factor.YAxis.AxisScaleRanges.Count; i3++)
                            {
                                if (errScaleRange.MoveNext())
                                {
                                    AxisScaleRange axscalerange = errScaleRange.Current;
                                    // Example with ranges [0, 100] and [500, 600] and value 550:
                                    // the first range gives 0 + 550 − 100 = 450. The second adds
                                    // 500 − 100 to temp, making 400, and since 550 lies in that
                                    // range the value becomes 400.
                                    if (scaleBreakIndex == 0)
                                    {
                                        temp += axscalerange.RangeStart;
                                        temp2 = axscalerange.RangeEnd;
                                    }
                                    else
                                    {
                                        temp += axscalerange.RangeStart - temp2;
                                        temp2 = axscalerange.RangeEnd;
                                    }

                                    if (axisMarker.Value >= axscalerange.RangeStart && axisMarker.Value <= axscalerange.RangeEnd)
                                    {
                                        markerValue = ChartUtility.CheckDataValidation(temp.ToString());
                                        markerOffset = (this.factor.FlagDirectionTop * (float.Parse(markerValue) * (float)(this.factor.YAxis.UnitPixel / this.factor.YAxis.Interval)));
                                    }
                                    else if (axisMarker.Value > axscalerange.RangeEnd)
                                    {
                                        markerValue = ChartUtility.CheckDataValidation(Convert.ToString(temp + axisMarker.Value - axscalerange.RangeEnd));
                                        markerOffset = (this.factor.FlagDirectionTop * (float.Parse(markerValue) * (float)(this.factor.YAxis.UnitPixel / this.factor.YAxis.Interval)));
                                    }

                                    scaleBreakIndex++;
                                }
                            }
                        }//end of Scale Break


                        float yDirectionTop = this.factor.Zero.Y - markerOffset;

                        // XYAreaDest and YAreaDest are the line's two ends on the back plane, at
                        // XMinus and X moved by the depth. AreaDest is the front end used for the
                        // 3D diagonal.
                        PointF XYAreaDest = new PointF(this.factor.XMinus.X + this.AddedWidthFor3D, yDirectionTop - this.AddedWidthFor3D);   //3D변수 추가*개수
                        PointF YAreaDest = new PointF(this.factor.X.X + this.AddedWidthFor3D, yDirectionTop - this.AddedWidthFor3D);         //3D변수 추가*개수
                        PointF AreaDest = new PointF(this.factor.XMinus.X, yDirectionTop);
                        float xPos = 0f;

                        if (this.cooDirection == CoordinativeDirection.Horizontal)
                        {
                            // Horizontal layout: the position is measured along x from Zero.X.
                            // Date markers count whole days from MinUnitDateTimeValue; number
                            // markers go through the scale-break mapping again using
                            // FlagDirectionRight.
                            if (datatype == AxisDataType.DateTime)
                            {
                                markerValue = ChartUtility.CheckDateTimeDataValidation(axisMarker.DateTimeValue.ToString());
                                TimeSpan addTimespan = DateTime.Parse(markerValue) - factor.YAxis.MinUnitDateTimeValue;
                                markerOffset = this.factor.FlagDirectionRight * (addTimespan.Days * (float)(this.factor.YAxis.UnitPixel / this.factor.YAxis.Interval));
                            }
                            else
                            {
                                markerOffset = this.factor.FlagDirectionRight * (float.Parse(markerValue) * (float)(this.factor.YAxis.UnitPixel / this.factor.YAxis.Interval));

                                //스케일 처리
                                if (this.factor.IsScaleBreak)
                                {
                                    float temp_ = 0;
                                    int scaleBreakIndex_ = 0;
                                    float temp2_ = 0;

                                    IEnumerator<AxisScaleRange> errScaleRange = this.factor.YAxis.AxisScaleRanges.GetEnumerator();
                                    for (int i3 = 0; i3 < this.factor.YAxis.AxisScaleRanges.Count; i3++)
                                    {
                                        if (errScaleRange.MoveNext())
                                        {
                                            AxisScaleRange axscalerange = errScaleRange.Current;
                                            if (scaleBreakIndex_ == 0)
                                            {
                                                temp_ += axscalerange.RangeStart;
                                                temp2_ = axscalerange.RangeEnd;
                                            }
                                            else
                                            {
                                                temp_ += axscalerange.RangeStart - temp2_;
                                                temp2_ = axscalerange.RangeEnd;
                                            }

                                            if (axisMarker.Value >= axscalerange.RangeStart && axisMarker.Value <= axscalerange.RangeEnd)
                                            {
                                                markerValue = ChartUtility.CheckDataValidation(temp_.ToString());
                                                markerOffset = (this.factor.FlagDirectionRight * (float.Parse(markerValue) * (float)(this.factor.YAxis.UnitPixel / this.factor.YAxis.Interval)));
                                            }
                                            else if (axisMarker.Value > axscalerange.RangeEnd)
                                            {
                                                markerValue = ChartUtility.CheckDataValidation(Convert.ToString(temp_ + axisMarker.Value - axscalerange.RangeEnd));
                                                markerOffset = (this.factor.FlagDirectionRight * (float.Parse(markerValue) * (float)(this.factor.YAxis.UnitPixel / this.factor.YAxis.Interval)));
                                            }

                                            scaleBreakIndex_++;
                                        }
                                    }
                                }//end of Scale Break
                            }
                            xPos = this.factor.Zero.X + markerOffset;

                            XYAreaDest = new PointF(xPos + this.AddedWidthFor3D, this.factor.XMinus.Y - this.AddedWidthFor3D);   //3D변수 추가*개수
                            YAreaDest = new PointF(xPos + this.AddedWidthFor3D, this.factor.X.Y - this.AddedWidthFor3D);         //3D변수 추가*개수
                            AreaDest = new PointF(xPos, this.factor.XMinus.Y);

                        }

                        // The back-plane line is always drawn; the diagonal to the front plane is
                        // added only for 3D.
                        this.chartgraphic.DrawLine(PenAnalysis, XYAreaDest, YAreaDest);       //앞면 선그리기

                        if (this.IsUse3D)
                        {
                            this.chartgraphic.DrawLine(PenAnalysis, XYAreaDest, AreaDest);   //윗면 선그리기
                        }
                        #region 텍스트 출력
                        this.SolAnalysis = new SolidBrush(axisMarker.Label.ForeColor);     //텍스트 색
                        // The label's height is used as the thickness of the label box.
                        float markerTextLength = this.chartgraphic.MeasureString(axisMarker.Label.Text, axisMarker.Label.Font).Height;

                        float textStart = 0f;
                        float textEnd = 0f;
                        // textStart and textEnd are the ends of the marker line on the back plane,
                        // in order from the Y axis side, and they set the label box's length.
                        if (this.factor.YAxis.Direction == AxisDirection.Right)
                        {
                            textStart = YAreaDest.X;
                            textEnd = XYAreaDest.X;
                        }
                        else if (this.factor.YAxis.Direction == AxisDirection.Left)
                        {
                            textStart = XYAreaDest.X;
                            textEnd = YAreaDest.X;
                        }
                        else if (this.factor.YAxis.Direction == AxisDirection.Bottom)
                        {
                            textStart = YAreaDest.Y;
                            textEnd = XYAreaDest.Y;
                        }
                        else if (this.factor.YAxis.Direction == AxisDirection.Top)
                        {
                            textStart = XYAreaDest.Y;
                            textEnd = YAreaDest.Y;
                        }

                        if (this.cooDirection == CoordinativeDirection.Horizontal)
                        {
                            // Horizontal layout: the box is one text height wide beside the line
                            // and runs along it, moved left by that width when the X axis is on
                            // the right. Vertical layout: the box sits right above the line, over
                            // its full length.
                            float textShift = 0;
                            if (this.factor.XAxis.Direction == AxisDirection.Right)
                            {
                                textShift = markerTextLength;
                            }
                            IconRect = new RectangleF(xPos + this.AddedWidthFor3D - textShift, textStart, markerTextLength, textEnd - textStart);
                        }
                        else
                        {
                            IconRect = new RectangleF(textStart, (yDirectionTop - this.AddedWidthFor3D) - markerTextLength, textEnd - textStart, markerTextLength);
                        }

                        this.chartgraphic.DrawString(axisMarker.Label.Text, axisMarker.Label.Font, this.SolAnalysis, IconRect, axisMarker.TextFormat);
                        #endregion
                    }//end of drawing 3d type marker and 2d type marker
                }
            }//end of axisMarkers loop
        }

        /// <summary>
        /// x축 마커를 그림
        /// </summary>
        /// <param name="flag">start:x축 영역 (.IsFront는 무시되고 표식기준 앞), end:y축 영역(.IsFront값을 그대로 적용)</param>
        /// <param name="datatype">데이터 타입</param>
        private void DrawMarkerXAxis(AxisMarkerCollection markers, bool adBringToFront, string flag, AxisDataType datatype)
        {
            // X-axis line markers: vertical lines at Zero.X plus FlagDirectionRight × value ×
            // UnitPixel / Interval. Only numeric values are used, with no scale-break or date
            // handling. The first marker above the X maximum ends the method.
            IEnumerator<AxisMarker> errMarker = markers.GetEnumerator();
            for (int i = 0; i < markers.Count; i++)
            {
                if (errMarker.MoveNext())
                {
                    AxisMarker axisMarker = errMarker.Current;
                    if (axisMarker.Value > factor.XAxis.MaxUnitValue)
                    {
                        return;
                    }

                    //start = true, end는 false , IsFront는 false가 params
                    if ((this.IsUse3D && flag == "start") || (this.IsUse3D == false && !(axisMarker.BringToFront ^ adBringToFront)))
                    {
                        RectangleF IconRect = new RectangleF();

                        this.PenAnalysis = new Pen(axisMarker.Line.LineColor);
                        this.PenAnalysis.DashCap = axisMarker.Line.DashCap;
                        this.PenAnalysis.DashStyle = axisMarker.Line.DashStyle;
                        this.PenAnalysis.EndCap = axisMarker.Line.EndCap;
                        this.PenAnalysis.StartCap = axisMarker.Line.StartCap;
                        this.PenAnalysis.Width = axisMarker.Line.LineWidth;

                        string markerValue = ChartUtility.CheckDataValidation(axisMarker.Value.ToString());
                        float markerOffset = this.factor.FlagDirectionRight * (float.Parse(markerValue) * (float)(this.factor.XAxis.UnitPixel / this.factor.XAxis.Interval));

                        float xPos = this.factor.Zero.X + markerOffset;

                        // The line runs from YMinus.Y to Y.Y, both moved down by the depth.
                        // AreaDest on YMinus gives the 3D diagonal.
                        PointF XYAreaDest = new PointF(xPos, this.factor.YMinus.Y + this.AddedWidthFor3D);   //3D변수 추가*개수
                        PointF YAreaDest = new PointF(xPos, this.factor.Y.Y + this.AddedWidthFor3D);         //3D변수 추가*개수
                        PointF AreaDest = new PointF(xPos, this.factor.YMinus.Y);
                        this.chartgraphic.DrawLine(PenAnalysis, XYAreaDest, YAreaDest);       //앞면 선그리기

                        if (this.IsUse3D)
                        {
                            this.chartgraphic.DrawLine(PenAnalysis, XYAreaDest, AreaDest);   //윗면 선그리기
                        }
                        #region 텍스트 출력
                        this.SolAnalysis = new SolidBrush(axisMarker.Label.ForeColor);     //텍스트 색
                        float markerTextLength = this.chartgraphic.MeasureString(axisMarker.Label.Text, axisMarker.Label.Font).Height;

                        float textStart = 0f;
                        float textEnd = 0f;
                        // The label box starts at the line and runs along it, one text height
                        // wide. For a top X axis the ends swap, and Math.Abs keeps the height
                        // positive.
                        textStart = YAreaDest.Y;
                        textEnd = XYAreaDest.Y;
                        if (this.factor.XAxis.Direction == AxisDirection.Top)
                        {
                            textStart = XYAreaDest.Y;
                            textEnd = YAreaDest.Y;
                        }

                        IconRect = new RectangleF(xPos, textStart, markerTextLength, Math.Abs(textEnd - textStart));

                        this.chartgraphic.DrawString(axisMarker.Label.Text, axisMarker.Label.Font, this.SolAnalysis, IconRect, axisMarker.TextFormat);
                        #endregion
                    }//end of drawing 3d type marker and 2d type marker
                }

            }//end of axisMarkers loop
        }

        /// <summary>
        /// 영역마커 그림
        /// </summary>
        /// <param name="adBringToFront">표식앞 여부, 결정 (입체 그림일 경우 무시)</param>
        /// <param name="datatype">데이터 타입</param>
        private void DrawArea(AxisAreaCollection areas, bool adBringToFront, AxisDataType datatype)
        {
            // Y-axis area markers: a band between the start and end values, across the plot.
            // Values are first clamped to the axis range. The clamping is written back into the
            // AxisArea, so later passes see the clamped values.
            IEnumerator<AxisArea> errAreaMarker = areas.GetEnumerator();
            for (int i = 0; i < areas.Count; i++)
            {
                if (errAreaMarker.MoveNext())
                {
                    AxisArea areaMarker = errAreaMarker.Current;

                    //영역시작 값 범위 구하기
                    if (datatype == AxisDataType.DateTime)
                    {
                        // Date areas: a start after the maximum date ends the method, and an end
                        // after it is clamped to it.
                        if (areaMarker.StartDateTimeValue > factor.YAxis.MaxUnitDateTimeValue)
                        {
                            return;
                        }
                        if (areaMarker.EndDateTimeValue > factor.YAxis.MaxUnitDateTimeValue)
                        {
                            areaMarker.EndDateTimeValue = factor.YAxis.MaxUnitDateTimeValue;
                        }
                    }
                    else
                    {
                        // A positive area (end ≥ 0) whose start is above the maximum ends the
                        // method, and its end is clamped to the maximum: with maximum 100, an area
                        // from 80 to 120 becomes 80 to 100. A negative area whose end is below the
                        // minimum ends the method, and its start is clamped to the minimum.
                        if (areaMarker.EndValue >= 0)
                        {
                            //+ 영역, 값이 최대값 보다 크면 그리지 않음
                            if (areaMarker.StartValue > factor.YAxis.MaxUnitValue)
                            {
                                return;
                            }

                            if (areaMarker.EndValue > factor.YAxis.MaxUnitValue)
                            {
                                areaMarker.EndValue = (float)factor.YAxis.MaxUnitValue;
                            }
                        }
                        else
                        {
                            //- 영역, 값이 최소값 보다 작으면 그리지 않음
                            if (areaMarker.EndValue < factor.YAxis.MinUnitValue)
                            {
                                return;
                            }

                            if (areaMarker.StartValue < factor.YAxis.MinUnitValue)
                            {
                                areaMarker.StartValue = (float)factor.YAxis.MinUnitValue;
                            }
                        }
                    }

                    // (입체 그림일 경우 adBringToFront무시하고 start에서) 또는 다른 adBringToFront와 값이 일치할 경우 (Barchart에서: false, lineChart에서: true)  
                    if ((areaMarker.BringToFront ^ adBringToFront) == false || this.IsUse3D)
                    {

                        RectangleF areaRect = new RectangleF();
                        this.SolAnalysis = new SolidBrush(areaMarker.Label.ForeColor);     //텍스트 색

                        //start value
                        float areaMarkerStartValue = areaMarker.StartValue;
                        string markerValue = ChartUtility.CheckDataValidation(areaMarkerStartValue.ToString());

                        //end value
                        string markerEndValue = ChartUtility.CheckDataValidation(areaMarker.EndValue.ToString());

                        // Start and end offsets and their y positions, worked out as in DrawMarker
                        // but without the scale-break mapping.
                        float markerOffset = (this.factor.FlagDirectionTop * (float.Parse(markerValue) * (float)(this.factor.YAxis.UnitPixel / this.factor.YAxis.Interval)));
                        float markerEndOffset = (this.factor.FlagDirectionTop * (float.Parse(markerEndValue) * (float)(this.factor.YAxis.UnitPixel / this.factor.YAxis.Interval)));

                        float yDirectionTop = this.factor.Zero.Y - markerOffset;
                        float yDirectionEndPoint = this.factor.Zero.Y - markerEndOffset;

                        //area with 3d
                        PointF XYAreaDest = new PointF(this.factor.XMinus.X + this.AddedWidthFor3D, yDirectionTop - this.AddedWidthFor3D);   //3D변수 추가*개수
                        PointF YAreaDest = new PointF(this.factor.X.X + this.AddedWidthFor3D, yDirectionEndPoint - this.AddedWidthFor3D);         //3D변수 추가*개수
                        float textLengthOfArea = this.chartgraphic.MeasureString(areaMarker.Label.Text, areaMarker.Label.Font).Height;


                        //only horizontal
                        if (this.cooDirection == CoordinativeDirection.Horizontal)
                        {
                            markerOffset = (this.factor.FlagDirectionRight * (float.Parse(markerValue) * (float)(this.factor.YAxis.UnitPixel / this.factor.YAxis.Interval)));
                            markerEndOffset = (this.factor.FlagDirectionRight * (float.Parse(markerEndValue) * (float)(this.factor.YAxis.UnitPixel / this.factor.YAxis.Interval)));

                            if (datatype == AxisDataType.DateTime)
                            {
                                DateTime mp = areaMarker.StartDateTimeValue;
                                markerValue = ChartUtility.CheckDateTimeDataValidation(mp.ToString());
                                markerEndValue = ChartUtility.CheckDateTimeDataValidation(areaMarker.EndDateTimeValue.ToString());

                                TimeSpan addTimespan = DateTime.Parse(markerValue) - factor.YAxis.MinUnitDateTimeValue;
                                TimeSpan addTimespanEnd = DateTime.Parse(markerEndValue) - factor.YAxis.MinUnitDateTimeValue;
                                markerOffset = this.factor.FlagDirectionRight * (addTimespan.Days * (float)(this.factor.YAxis.UnitPixel / this.factor.YAxis.Interval));
                                markerEndOffset = this.factor.FlagDirectionRight * (addTimespanEnd.Days * (float)(this.factor.YAxis.UnitPixel / this.factor.YAxis.Interval));
                            }
                            float x = this.factor.Zero.X + markerOffset;
                            float xEnd = this.factor.Zero.X + markerEndOffset;

                            XYAreaDest = new PointF(x + this.AddedWidthFor3D, this.factor.XMinus.Y - this.AddedWidthFor3D);   //3D변수 추가*개수
                            YAreaDest = new PointF(xEnd + this.AddedWidthFor3D, this.factor.XMinus.Y - this.AddedWidthFor3D);         //3D변수 추가*개수
                        }
                        //////////////////////////////////////////////////// 영역 마커 그리기 /////////////////////////////////////////////
                        float destA = 0;
                        float destB = 0;
                        float destC = 0;
                        float destD = 0;

                        // destA and destB are the band's x extent, and destC and destD its y
                        // extent. The Y side picks one pair from the back-plane ends or from fixed
                        // edges, then the X side picks the other pair. With the X axis at the
                        // bottom, destC is the end value's y, which is higher on the screen.
                        if (this.factor.YAxis.Direction == AxisDirection.Right)
                        {
                            destA = YAreaDest.X;
                            destB = XYAreaDest.X;
                        }
                        else if (this.factor.YAxis.Direction == AxisDirection.Left)
                        {
                            destA = XYAreaDest.X;
                            destB = YAreaDest.X;
                        }
                        else if (this.factor.YAxis.Direction == AxisDirection.Top)
                        {
                            destC = this.factor.XMinus.Y - this.AddedWidthFor3D;
                            destD = this.factor.X.Y - this.AddedWidthFor3D;
                        }
                        else if (this.factor.YAxis.Direction == AxisDirection.Bottom)
                        {
                            destC = this.factor.X.Y - this.AddedWidthFor3D;
                            destD = this.factor.XMinus.Y - this.AddedWidthFor3D;
                        }

                        if (this.factor.XAxis.Direction == AxisDirection.Top)
                        {
                            destC = yDirectionTop;
                            destD = yDirectionEndPoint;
                        }
                        else if (this.factor.XAxis.Direction == AxisDirection.Bottom)
                        {
                            destC = yDirectionEndPoint;
                            destD = yDirectionTop;
                        }

                        else if (this.factor.XAxis.Direction == AxisDirection.Left)
                        {
                            destA = XYAreaDest.X;
                            destB = YAreaDest.X;
                        }
                        else if (this.factor.XAxis.Direction == AxisDirection.Right)
                        {
                            destA = YAreaDest.X;
                            destB = XYAreaDest.X;
                        }

                        if (this.IsUse3D)
                        {
                            if (this.cooDirection == CoordinativeDirection.Vertical)
                            {
                                // 3D front face. In vertical layout the box is raised by the
                                // depth, takes its width from destA to destB and its height from
                                // the start and end y. In horizontal layout the width uses the
                                // same start-to-end distance.
                                areaRect = new RectangleF(destA, destC - this.AddedWidthFor3D, Math.Abs(destB - destA), Math.Abs(yDirectionEndPoint - yDirectionTop));
                            }
                            else
                            {
                                areaRect = new RectangleF(destA, destC, Math.Abs(yDirectionEndPoint - yDirectionTop), Math.Abs(destC - destD));
                            }

                            // The front face fades vertically from the full area colour to alpha
                            // 100.
                            SolLinAreaBack = new LinearGradientBrush(areaRect, areaMarker.BackColor, Color.FromArgb(100, areaMarker.BackColor), LinearGradientMode.Vertical);
                            //regul
                            this.chartgraphic.FillRectangle(SolLinAreaBack, areaRect);

                            // Top face of the 3D box: a parallelogram from the front edge at destC
                            // and destD to the back plane one depth up and right. In horizontal
                            // layout it lies along the X-side edge between the start x and end x.
                            PointF[] newPoints = new PointF[4];
                            newPoints.SetValue(new PointF(XYAreaDest.X - this.AddedWidthFor3D, destC), 0);
                            newPoints.SetValue(new PointF(XYAreaDest.X, destC - this.AddedWidthFor3D), 1);
                            newPoints.SetValue(new PointF(XYAreaDest.X, destD - this.AddedWidthFor3D), 2);
                            newPoints.SetValue(new PointF(XYAreaDest.X - this.AddedWidthFor3D, destD), 3);

                            if (this.cooDirection == CoordinativeDirection.Horizontal)
                            {
                                newPoints = new PointF[4];
                                newPoints.SetValue(new PointF(XYAreaDest.X, this.factor.XMinus.Y - this.AddedWidthFor3D), 0);
                                newPoints.SetValue(new PointF(YAreaDest.X, this.factor.XMinus.Y - this.AddedWidthFor3D), 1);
                                newPoints.SetValue(new PointF(YAreaDest.X - this.AddedWidthFor3D, this.factor.XMinus.Y), 2);
                                newPoints.SetValue(new PointF(XYAreaDest.X - this.AddedWidthFor3D, this.factor.XMinus.Y), 3);
                            }
                            #region drawing 3d area's top
                            GraphicsPath areaPath = new GraphicsPath(FillMode.Alternate);
                            areaPath.AddPolygon(newPoints);

                            SolpathAreaBackSub = new PathGradientBrush(areaPath);
                            SolpathAreaBackSub.CenterColor = areaMarker.BackColor;
                            SolpathAreaBackSub.SurroundColors = new Color[] { areaMarker.BackColor, areaMarker.BackColor, Color.FromArgb(100, areaMarker.BackColor) };

                            this.chartgraphic.FillPolygon(SolpathAreaBackSub, newPoints);

                            #endregion
                        }
                        else
                        {
                            if (this.cooDirection == CoordinativeDirection.Vertical)
                            {
                                areaRect = new RectangleF(destA, destC, Math.Abs(destB - destA), Math.Abs(yDirectionEndPoint - yDirectionTop));
                            }
                            else
                            {
                                areaRect = new RectangleF(destA, destC, Math.Abs(yDirectionEndPoint - yDirectionTop), Math.Abs(destC - destD));
                            }

                            // 2D: a flat fill whose brush is disposed in finally.
                            SolidBrush areaColorBrushWD = new SolidBrush(areaMarker.BackColor);
                            try
                            {
                                this.chartgraphic.FillRectangle(areaColorBrushWD, areaRect);
                            }
                            finally { areaColorBrushWD.Dispose(); }

                        }

                        // Label text is drawn inside the band with the area's TextFormat, using
                        // the brush set at the start of this item.
                        this.chartgraphic.DrawString(areaMarker.Label.Text, areaMarker.Label.Font, this.SolAnalysis, areaRect, areaMarker.TextFormat);
                    }//end of drawing 3d type marker and 2d type marker
                }
            }//end of areaMarkers loop

        }//end function
        /// <summary>
        /// 영역마커 그림
        /// </summary>
        /// <param name="adBringToFront">표식앞 여부, 결정 (입체 그림일 경우 무시)</param>
        /// <param name="datatype">데이터 타입</param>
        private void DrawAreaXAxis(AxisAreaCollection areas, bool adBringToFront, AxisDataType datatype)
        {
            // X-axis area bands, with the same clamping written back and the same front/back test.
            // They are always flat rectangles on the back plane, from the start x to the end x,
            // spanning Y to YMinus moved by the depth.
            IEnumerator<AxisArea> errAreaMarker = areas.GetEnumerator();
            for (int i = 0; i < areas.Count; i++)
            {
                if (errAreaMarker.MoveNext())
                {
                    AxisArea areaMarker = errAreaMarker.Current;

                    //영역시작 값 범위 구하기
                    if (areaMarker.EndValue >= 0)
                    {
                        //+ 영역, 값이 최대값 보다 크면 그리지 않음
                        if (areaMarker.StartValue > factor.XAxis.MaxUnitValue)
                        {
                            return;
                        }

                        if (areaMarker.EndValue > factor.XAxis.MaxUnitValue)
                        {
                            areaMarker.EndValue = (float)factor.XAxis.MaxUnitValue;
                        }
                    }
                    else
                    {
                        //- 영역, 값이 최소값 보다 작으면 그리지 않음
                        if (areaMarker.EndValue < factor.XAxis.MinUnitValue)
                        {
                            return;
                        }

                        if (areaMarker.StartValue < factor.XAxis.MinUnitValue)
                        {
                            areaMarker.StartValue = (float)factor.XAxis.MinUnitValue;
                        }
                    }

                    // (입체 그림일 경우 adBringToFront무시하고 start에서) 또는 다른 adBringToFront와 값이 일치할 경우 (Barchart에서: false, lineChart에서: true)  
                    if ((areaMarker.BringToFront ^ adBringToFront) == false || this.IsUse3D)
                    {
                        RectangleF areaRect = new RectangleF();

                        this.SolAnalysis = new SolidBrush(areaMarker.Label.ForeColor);     //텍스트 색

                        string markerValue = ChartUtility.CheckDataValidation(areaMarker.StartValue.ToString());
                        string markerEndValue = ChartUtility.CheckDataValidation(areaMarker.EndValue.ToString());

                        float markerOffset = this.factor.FlagDirectionRight * (float.Parse(markerValue) * (float)(this.factor.XAxis.UnitPixel / this.factor.XAxis.Interval));
                        float markerEndOffset = this.factor.FlagDirectionRight * (float.Parse(markerEndValue) * (float)(this.factor.XAxis.UnitPixel / this.factor.XAxis.Interval));

                        float x = this.factor.Zero.X + markerOffset;
                        float xEnd = this.factor.Zero.X + markerEndOffset;

                        PointF XYAreaDest = new PointF(x + this.AddedWidthFor3D, this.factor.YMinus.Y - this.AddedWidthFor3D);
                        PointF YAreaDest = new PointF(xEnd + this.AddedWidthFor3D, this.factor.Y.Y - this.AddedWidthFor3D);
                        float textLengthOfArea = this.chartgraphic.MeasureString(areaMarker.Label.Text, areaMarker.Label.Font).Height;

                        //////////////////////// x, y축을 지정, 그에 해당하는 좌표의 영역을 찾아내는 함수 ///////////////////////
                        float destA = 0;
                        float destB = 0;
                        float destC = 0;
                        float destD = 0;

                        // The x extent is ordered from the Y axis side and the y extent from the
                        // top edge, so the rectangle always has a positive size.
                        destA = XYAreaDest.X;
                        destB = YAreaDest.X;
                        if (this.factor.YAxis.Direction == AxisDirection.Right)
                        {
                            destA = YAreaDest.X;
                            destB = XYAreaDest.X;
                        }
                        destC = YAreaDest.Y;
                        destD = XYAreaDest.Y;
                        if (this.factor.XAxis.Direction == AxisDirection.Top)
                        {
                            destC = XYAreaDest.Y;
                            destD = YAreaDest.Y;
                        }
                        areaRect = new RectangleF(destA, destC, Math.Abs(destB - destA), Math.Abs(destC - destD));

                        SolidBrush areaColorBrushWD = new SolidBrush(areaMarker.BackColor);
                        try
                        {
                            this.chartgraphic.FillRectangle(areaColorBrushWD, areaRect);
                        }
                        finally { areaColorBrushWD.Dispose(); }

                        this.chartgraphic.DrawString(areaMarker.Label.Text, areaMarker.Label.Font, this.SolAnalysis, areaRect, areaMarker.TextFormat);
                    }//end of drawing 3d type marker and 2d type marker
                }
            }//end of areaMarkers loop
        }


        /// <summary>
        /// 통계분석 그림
        /// </summary>
        private void DrawAnalisysItems(AnalysisItemCollection analysisItems, ChartType type)
        {
            RectangleF AnalysisRect = new RectangleF();
            string analysisItemValue;
            // In horizontal layout the labels stack in the axis strip away from the Y axis. addedv
            // is the y of the next label: it starts at that strip's top and moves down one text
            // height per item.
            float addedv = 0f;
            StringFormat format = null;
            string decPoint;
            string parsedNumber;
            float lengthStringMetric;
            float xClientPlus;

            //two cosinate direaction decideding position
            if (this.factor.YAxis.Direction == AxisDirection.Bottom)
            {
                addedv = InnerAreas.TopAxisRectangle.Top;
            }
            else if (this.factor.YAxis.Direction == AxisDirection.Top)
            {
                addedv = InnerAreas.BottomAxisRectangle.Top;
            }

            #region 통계분석 그림
            // For each visible item, a line across the plot at its value (scale breaks mapped as
            // in DrawMarker), a 3D diagonal when needed, and "label : value" text. Hidden items
            // are skipped. An item above the maximum ends the method, so later items are not
            // drawn.
            foreach (AnalysisItem anal in analysisItems.Values)
            {
                if (anal.Visible == false)
                {
                    continue;
                }
                AnalysisRect = new RectangleF();
                if (anal.Value > factor.YAxis.MaxUnitValue)
                {
                    return;
                }
                this.PenAnalysis = new Pen(anal.Line.LineColor);
                this.PenAnalysis.DashCap = anal.Line.DashCap;
                this.PenAnalysis.DashStyle = anal.Line.DashStyle;
                this.PenAnalysis.EndCap = anal.Line.EndCap;
                this.PenAnalysis.StartCap = anal.Line.StartCap;

                // Offset from Zero: FlagDirectionTop × value × UnitPixel / Interval, replaced
                // below by the scale-break mapping when that applies.
                double analysisValue = anal.Value;
                analysisItemValue = ChartUtility.CheckDataValidation(analysisValue.ToString());
                float pointAdder = (this.factor.FlagDirectionTop * (float.Parse(analysisItemValue) * (float)(this.factor.YAxis.UnitPixel / this.factor.YAxis.Interval)));

                #region scalebreak
                if (this.factor.IsScaleBreak)
                {
                    float scaleTemp = 0;
                    int scaleBreakIndex = 0;
                    float scaleTemp_1 = 0;


                    IEnumerator<AxisScaleRange> errAxscalerange = this.factor.YAxis.AxisScaleRanges.GetEnumerator();
                    for (int e = 0; e < this.factor.YAxis.AxisScaleRanges.Count; e++)
                    {
                        if (errAxscalerange.MoveNext())
                        {
                            AxisScaleRange axscalerange = errAxscalerange.Current;
                            if (scaleBreakIndex == 0)
                            {
                                scaleTemp += axscalerange.RangeStart;
                                scaleTemp_1 = axscalerange.RangeEnd;
                            }
                            else
                            {
                                scaleTemp += axscalerange.RangeStart - scaleTemp_1;
                                scaleTemp_1 = axscalerange.RangeEnd;
                            }

                            // Same mapping as for markers: a value past every range is moved down
                            // by the gaps summed so far, and a value inside a range goes to that
                            // range's mapped start.
                            if (anal.Value >= axscalerange.RangeStart && anal.Value <= axscalerange.RangeEnd)
                            {
                                analysisItemValue = ChartUtility.CheckDataValidation(scaleTemp.ToString());
                                pointAdder = (this.factor.FlagDirectionTop * (float.Parse(analysisItemValue) * (float)(this.factor.YAxis.UnitPixel / this.factor.YAxis.Interval)));
                            }
                            else if (anal.Value > axscalerange.RangeEnd)
                            {
                                analysisItemValue = ChartUtility.CheckDataValidation(Convert.ToString(scaleTemp + anal.Value - axscalerange.RangeEnd));
                                pointAdder = (this.factor.FlagDirectionTop * (float.Parse(analysisItemValue) * (float)(this.factor.YAxis.UnitPixel / this.factor.YAxis.Interval)));
                            }

                            scaleBreakIndex++;
                        }
                    }
                }
                #endregion

                float yPosition = this.factor.Zero.Y - pointAdder;

                PointF XYAreaDest = new PointF(this.factor.XMinus.X + this.AddedWidthFor3D, yPosition - this.AddedWidthFor3D);   //3D변수 추가*개수
                PointF YAreaDest = new PointF(this.factor.X.X + this.AddedWidthFor3D, yPosition - this.AddedWidthFor3D);         //3D변수 추가*개수
                PointF AreaDest = new PointF(this.factor.XMinus.X, yPosition);

                if (this.cooDirection == CoordinativeDirection.Horizontal)
                {
                    // Horizontal layout: the offset is measured along x with FlagDirectionRight,
                    // starting from the value string already mapped above and then mapped again
                    // from the raw value.
                    pointAdder = this.factor.FlagDirectionRight * (float.Parse(analysisItemValue) * (float)(this.factor.YAxis.UnitPixel / this.factor.YAxis.Interval));

                    #region scale break    
                    if (this.factor.IsScaleBreak)
                    {
                        float scaleTemp = 0;
                        int scaleBreakIndex = 0;
                        float scaleTemp_1 = 0;

                        IEnumerator<AxisScaleRange> errAxscalerange = this.factor.YAxis.AxisScaleRanges.GetEnumerator();
                        for (int e = 0; e < this.factor.YAxis.AxisScaleRanges.Count; e++)
                        {
                            if (errAxscalerange.MoveNext())
                            {
                                AxisScaleRange axscalerange = errAxscalerange.Current;
                                if (scaleBreakIndex == 0)
                                {
                                    scaleTemp += axscalerange.RangeStart;
                                    scaleTemp_1 = axscalerange.RangeEnd;
                                }
                                else
                                {
                                    scaleTemp += axscalerange.RangeStart - scaleTemp_1;
                                    scaleTemp_1 = axscalerange.RangeEnd;
                                }

                                if (anal.Value >= axscalerange.RangeStart && anal.Value <= axscalerange.RangeEnd)
                                {
                                    analysisItemValue = ChartUtility.CheckDataValidation(scaleTemp.ToString());
                                    pointAdder = (this.factor.FlagDirectionRight * (float.Parse(analysisItemValue) * (float)(this.factor.YAxis.UnitPixel / this.factor.YAxis.Interval)));
                                }
                                else if (anal.Value > axscalerange.RangeEnd)
                                {
                                    analysisItemValue = ChartUtility.CheckDataValidation(Convert.ToString(scaleTemp + anal.Value - axscalerange.RangeEnd));
                                    pointAdder = (this.factor.FlagDirectionRight * (float.Parse(analysisItemValue) * (float)(this.factor.YAxis.UnitPixel / this.factor.YAxis.Interval)));
                                }

                                scaleBreakIndex++;
                            }
                        }
                    }
                    #endregion


                    float xPos = this.factor.Zero.X + pointAdder;

                    XYAreaDest = new PointF(xPos + this.AddedWidthFor3D, this.factor.XMinus.Y - this.AddedWidthFor3D);   //3D변수 추가*개수
                    YAreaDest = new PointF(xPos + this.AddedWidthFor3D, this.factor.X.Y - this.AddedWidthFor3D);         //3D변수 추가*개수
                    AreaDest = new PointF(xPos, this.factor.XMinus.Y);
                }

                // Gantt charts get no analysis line and, further down, no text; the positions are
                // still worked out.
                if (type != ChartType.Gantt)
                {
                    this.chartgraphic.DrawLine(this.PenAnalysis, XYAreaDest, YAreaDest);       //앞면 선그리기

                    if (this.IsUse3D)
                    {
                        this.chartgraphic.DrawLine(this.PenAnalysis, XYAreaDest, AreaDest);   //윗면 선그리기
                    }
                }

                #region 텍스트 출력
                this.SolAnalysis = new SolidBrush(anal.Label.ForeColor);     //텍스트 색
                format = new StringFormat();
                format.Trimming = StringTrimming.EllipsisCharacter;
                format.LineAlignment = StringAlignment.Center;
                format.FormatFlags = StringFormatFlags.DisplayFormatControl;

                decPoint = string.Empty;
                // Format string: the FigureFormat string plus "0" when FigureFormat is None,
                // otherwise plus the item's decimal count. The value is formatted with cultures,
                // the same way GetAddAnalysisItemWidth measures it.
                decPoint = ChartUtility.GetFigureFormatString(factor.YAxis.FigureFormat) + (factor.YAxis.FigureFormat == FigureFormat.None ? "0" : anal.Decimalpoint.ToString());
                parsedNumber = anal.Value.ToString(decPoint, this.cultures);

                lengthStringMetric = this.chartgraphic.MeasureString(anal.Label.Text, anal.Label.Font).Height;
                xClientPlus = 0f;

                float analWidth = this.chartgraphic.MeasureString(anal.Label.Text + " : " + parsedNumber, anal.Label.Font).Width;
                // With the X axis on the left, the label box starts one text width before the
                // line, so near-aligned text ends at the line.
                if (this.factor.XAxis.Direction == AxisDirection.Left)
                {
                    xClientPlus = analWidth;
                }

                // Vertical layout: the label goes in the axis rectangle opposite the Y axis, in a
                // box two text heights tall centred on the line, so centred text sits on it.
                // yPosition 200, depth 0 and text height 12 give a box from 188 to 212.
                if (this.factor.YAxis.Direction == AxisDirection.Right)
                {
                    format.Alignment = StringAlignment.Far;
                    AnalysisRect = new RectangleF(InnerAreas.LeftAxisRectangle.Left, yPosition - AddedWidthFor3D - lengthStringMetric, InnerAreas.LeftAxisRectangle.Width, lengthStringMetric * 2);
                }
                else if (this.factor.YAxis.Direction == AxisDirection.Left)
                {
                    format.Alignment = StringAlignment.Near;
                    AnalysisRect = new RectangleF(this.InnerAreas.RightAxisRectangle.Left, yPosition - AddedWidthFor3D - lengthStringMetric, this.InnerAreas.RightAxisRectangle.Width, lengthStringMetric * 2);
                }
                else if (this.factor.YAxis.Direction == AxisDirection.Bottom)
                {
                    format.Alignment = StringAlignment.Near;
                    AnalysisRect = new RectangleF((XYAreaDest.X - xClientPlus), addedv, this.InnerAreas.TopAxisRectangle.Width, lengthStringMetric);
                }
                else if (this.factor.YAxis.Direction == AxisDirection.Top)
                {
                    format.Alignment = StringAlignment.Near;
                    AnalysisRect = new RectangleF((XYAreaDest.X - xClientPlus), addedv, this.InnerAreas.BottomAxisRectangle.Width, lengthStringMetric);
                }

                if (type != ChartType.Gantt)
                {
                    this.chartgraphic.DrawString(anal.Label.Text + " : " + parsedNumber, anal.Label.Font, this.SolAnalysis, AnalysisRect, format);
                }

                if (this.cooDirection == CoordinativeDirection.Horizontal)
                {
                    // Only horizontal layout stacks labels downward; in vertical layout each label
                    // follows its own line.
                    addedv += lengthStringMetric;
                }
                #endregion

            }
            #endregion
        }

        /// <summary>
        /// 통계분석 텍스트가 차지하는 공간
        /// </summary>
        private float GetAddAnalysisItemWidth()
        {
            // Space for analysis labels, measured with the same text and format DrawAnalisysItems
            // uses. Vertical layout: the widest label, capped at a third of the zone width.
            // Horizontal layout: the label heights plus 2 px each, added up, so two 12 px labels
            // give 28. Both cultures and cooDirection must be set first.
            float addedSize = 0f;
            float maxWidth = 0f;
            string analysisText = string.Empty;
            foreach (AnalysisItem anal in this.factor.YAxis.AnalysisItems.Values)
            {
                if (anal.Visible)
                {
                    string decPoint = ChartUtility.GetFigureFormatString(this.factor.YAxis.FigureFormat) + (this.factor.YAxis.FigureFormat == FigureFormat.None ? "0" : anal.Decimalpoint.ToString());
                    analysisText = anal.Label.Text + " : " + anal.Value.ToString(decPoint, this.cultures);
                    if (this.cooDirection == CoordinativeDirection.Vertical)
                    {
                        float textWidth = this.chartgraphic.MeasureString(analysisText, anal.Label.Font).Width;
                        if (textWidth >= maxWidth)
                        {
                            maxWidth = textWidth;
                        }
                    }
                    else
                    {
                        addedSize += this.chartgraphic.MeasureString(analysisText, anal.Label.Font).Height + 2;
                    }
                }
            }

            if (this.cooDirection == CoordinativeDirection.Vertical)
            {
                addedSize = maxWidth;
                if (maxWidth >= this.GraphZone.Width / 3)
                {
                    addedSize = this.GraphZone.Width / 3;
                }
            }
            return addedSize;
        }

        /// <summary>
        /// 수치 형식에 따른 추가 폭
        /// </summary>
        private float GetAddFigureFormatWidth()
        {
            // Adds a fixed 10 px to a left or right Y axis margin when any figure format is set,
            // and nothing for None.
            float addedWidth = 0f;
            if (this.factor.YAxis.FigureFormat != FigureFormat.None)
            {
                addedWidth = 10;
            }
            return addedWidth;
        }

        /// <summary>
        /// 축 방향에 따른 입체 폭
        /// </summary>
        private float GetThreeDWidth()
        {
            // Horizontal shift for the bottom and top axis rectangles. With an axis on the right
            // it is 0, or the depth if an axis is at the top. With an axis on the left it is the
            // depth, or 0 if an axis is at the top. With no axis on either side it is 0.
            float threeDWidth = 0f;
            if (this.factor.YAxis.Direction == AxisDirection.Right || this.factor.XAxis.Direction == AxisDirection.Right)
            {
                threeDWidth = 0f;
                if (this.factor.XAxis.Direction == AxisDirection.Top || this.factor.YAxis.Direction == AxisDirection.Top)
                {
                    threeDWidth = this.AddedWidthFor3D;
                }
            }
            else if (this.factor.YAxis.Direction == AxisDirection.Left || this.factor.XAxis.Direction == AxisDirection.Left)
            {
                threeDWidth = this.AddedWidthFor3D;
                if (this.factor.XAxis.Direction == AxisDirection.Top || this.factor.YAxis.Direction == AxisDirection.Top)
                {
                    threeDWidth = 0f;
                }
            }
            return threeDWidth;
        }


        #region 문서이름
        public void Dispose()
        {
            // Releases each pen and brush field that has been created. The fields keep their
            // references. The Graphics from the constructor is not disposed; the caller passes it
            // in and the draw methods return it.
            if (this.SolBrushgraphAreaBackColor != null)
                this.SolBrushgraphAreaBackColor.Dispose();

            if (this.SolAnalysis != null)
                this.SolAnalysis.Dispose();

            if (this.SolLinAreaBack != null)
                this.SolLinAreaBack.Dispose();

            if (this.SolpathAreaBackSub != null)
                this.SolpathAreaBackSub.Dispose();

            if (this.SolDescriptionColor != null)
                this.SolDescriptionColor.Dispose();

            if (this.SolBrushNormalText != null)
                this.SolBrushNormalText.Dispose();

            if (this.SolBrushTitleText != null)
                this.SolBrushTitleText.Dispose();

            if (this.PenGridLineColor != null)
                this.PenGridLineColor.Dispose();

            if (this.PenXAXIStick != null)
                this.PenXAXIStick.Dispose();

            if (this.PenYAXIStick != null)
                this.PenYAXIStick.Dispose();

            if (this.PenZeroLineColor != null)
                this.PenZeroLineColor.Dispose();

            if (this.PenXAXIS != null)
                this.PenXAXIS.Dispose();

            if (this.PenYAXIS != null)
                this.PenYAXIS.Dispose();

            if (this.PenAnalysis != null)
                this.PenAnalysis.Dispose();

            if (this.PenTickGridColor != null)
                this.PenTickGridColor.Dispose();
        }
        #endregion

        public AxisFactors Factor
        {
            // The AxisFactors built by DrawStartChart, with the plot rectangle, unit pixels,
            // direction flags and reference points. Before the first pass it is the default made
            // in the constructor.
            get { return factor; }
        }

        public string DebugString
        {
            // Trace text from MakeWorflowMessages. Setting it, for example to empty, replaces the
            // trace, while numbering continues from the step index.
            get { return this._DebugString; }
            set { this._DebugString = value; }
        }
    }
}
