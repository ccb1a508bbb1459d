/*
 * Renders a whole chart onto the base class's bitmap. DrawChart stores the series lists and runs
 * DrawCoreChart: DrawDefault paints the background, sizes the inner rectangle around title, logo
 * and legend, and draws both labels; SetGraphAreas gives each series list a graph rectangle. Each
 * list then gets series defaults, validation, a drawer, a rebuilt legend, a space check, and one
 * graph per series with optional value labels. These steps share ChartGraphic, the Layout
 * rectangles and the LegendBox sizes, so they must run in this order. Most steps add a numbered
 * workflow log line; most failures are painted into the inner rectangle and leave IsComplete
 * false.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Drawing.Drawing2D;
using System.Globalization;

namespace Hippo
{
    /// <summary>
    /// 히포차트
    /// </summary>
    public sealed class ElvoLio:BaseChart,IDisposable
    {
        private DataTable _ChartSource;//소스
        private string _NameColumn;
        private String[] _ValueColumns;//값들
        
        /// <summary>
        /// Holds the graph for the series DrawCoreChart is drawing right now. GraphFactory creates
        /// a new one for each series, and it is disposed once that series' value labels are drawn.
        /// </summary>
        BaseGraph graph;//그래프 객체
        /// <summary>
        /// Created in InitChart. It is read only for the default title and logo colours, which seed
        /// brTitleColor and brLogoColor before any label colour overrides them.
        /// </summary>
        Palette p;//Default 팔레트

        /// <summary>
        /// Built by DrawFullRectangle from Designer.BackColor. Its colour is also copied into the
        /// border pen for the Simple design. When gradation is off, DrawFullRectangle disposes this
        /// brush itself through fullClor.
        /// </summary>
        private SolidBrush brBackColor;// 차트 배경 색
        private SolidBrush brTitleColor;//타이틀 색
        private SolidBrush brLogoColor;//로고 색
        private SolidBrush brInnerBackColor;//차트 내부 배경색
        
        /// <summary>
        /// Its width matters beyond drawing the border. It widens the Classic background rectangle,
        /// and DrawLogo subtracts half of it from the logo's Y. The Simple design changes the width
        /// to 6, and that change stays for the rest of the draw.
        /// </summary>
        private Pen pnBorderLineColor;//차트 테두리 색
        /// <summary>
        /// Uses the same BackLineColor as the border pen but is a separate object. Width and colour
        /// changes made to pnBorderLineColor for the Simple design therefore don't reach the inner
        /// outline.
        /// </summary>
        private Pen pnInnerLineColor;//차트 내부 라인색
        
        /// <summary>
        /// DrawGraphArea creates this brush and the pen below again for each series list's area.
        /// DisposeResource releases whichever instances are held when it runs.
        /// </summary>
        private SolidBrush SolBrushgraphAreaBackColor;//GraphArea 배경 색
        private Pen PengraphAreaBorderColor;//GraphArea 라인 색
        
        //떨어진 정도
        private float CgraphSpan = Figures.InnerVSGraphAreaSpan;//| 와 그래프 사이의 간격

        /// <summary>
        /// Set true only at the end of a DrawCoreChart run that gets through every list. Validation
        /// failures, ReportError (when ChartGraphic exists) and DrawChart's own catch set it false.
        /// </summary>
        private bool _IsComplete;
        /// <summary>
        /// Holds the last validation or space message, the exception text prefixed with "Fail : ",
        /// or the success text. ErrorMessage exposes it read-only.
        /// </summary>
        private string _ErrorMessage;
        /// <summary>
        /// Log text built up by MakeWorflowMessages and written to file or event log in
        /// DrawCoreChart's finally. Within this class only the WorkFlowMessage setter resets it, so
        /// drawing twice with one instance appends the second run to the first.
        /// </summary>
        private string _WorkFlowMessage;
        /// <summary>
        /// Counter printed in front of each log line and incremented after it. It starts at 0, so
        /// the first line is numbered 0.
        /// </summary>
        private int _WorkFlowStepIndex;
        private bool _IsEventLog;
        private bool _IsFileLog;
        /// <summary>
        /// Defaults to true. After a successful DrawCoreChart this makes the instance dispose its
        /// brushes, pens and ChartGraphic, while ChartImage is left alone.
        /// </summary>
        private bool _IsDisposable=true;
        /// <summary>
        /// Set to false before DrawChart to keep ChartGraphic and the brushes alive after a
        /// successful draw. Dispose then has to be called by the caller.
        /// </summary>
        public bool IsDisposable
        {
            get { return _IsDisposable; }
            set { _IsDisposable = value; }
        }
        /// <summary>
        /// Sets up only the palette and the title and logo brushes. Width2 and Height2 keep
        /// whatever the base class holds until they are set.
        /// </summary>
        public ElvoLio()
        {
            InitChart();
        }

        /// <summary>
        /// DrawDefault casts these sizes to int for the bitmap, so fractions are dropped. With a
        /// width of 400.7 the bitmap is 400 pixels wide, while the layout arithmetic still uses
        /// 400.7.
        /// </summary>
        public ElvoLio(float width,float height)
        {
            InitChart();
            this.Width2 = width;
            this.Height2 = height;			
		}

        /// <summary>
        /// The title and logo brushes start with palette colours. DrawTitle and DrawLogo replace
        /// them only when the label has a ForeColor other than Color.Empty.
        /// </summary>
        private void InitChart()
        {
            p = new Palette();
            brTitleColor = new SolidBrush(p.DefaultTitleColor);
            brLogoColor = new SolidBrush(p.DefaultLogoColor);
        }
        #region 그리기

        #region Default그래프 그리기
        //기본 그래프를 그립니다.
        public override void DrawDefault()
        {
            //이미지 생성
            this.ChartImage = new Bitmap((int)this.Width2, (int)this.Height2);
            
            //Grapghic개체 생성
            this.ChartGraphic = Graphics.FromImage(ChartImage); 
            
            // The bitmap and ChartGraphic are created just above. Every later drawing call in the
            // class goes through ChartGraphic, so DrawDefault has to run before SetGraphAreas or
            // any graph. Antialiasing set here applies to all the rounded curves drawn later.
            ChartGraphic.SmoothingMode = SmoothingMode.AntiAlias;//스무드 효과

            // Must come before DrawLogo: it creates pnBorderLineColor, whose width DrawLogo uses
            // to place the logo.
            DrawFullRectangle();            
            this.MakeWorflowMessages("차트 전체 사각형이 완성되었습니다.("+this.Width2.ToString()+","+this.Height2.ToString()+")");
            
            // Computes Layout.InnerRectangle and the legend size that SetGraphAreas and
            // DrawLegendBox use. For the Flat and Simple designs it returns before painting the
            // inner background, and drawing still continues here.
            DrawInnerRectangle();
           this.MakeWorflowMessages("차트 Inner 영역이 완성되었습니다.");

           //타이틀 영역 그리기
            DrawTitle();
            // A null title text is concatenated as an empty string, so the log line still forms.
            this.MakeWorflowMessages("차트 타이틀이 완성되었습니다.('" + this.Titles.Label.Text + "') ");
            
            //로고 영역 그리기
            DrawLogo();
            this.MakeWorflowMessages("차트 로고가 완성되었습니다.('"+this.Logo.Label.Text+"')");
        }
        #endregion

        #region 차트 전체 사각형 그리기
        /// <summary>
        /// 차트 전체 사각형을 그립니다.
        /// </summary>	
        private void DrawFullRectangle()
        {
            //차트 전체 사격형
            ChartRectangle = new RectangleF(this.Left, this.Top, this.Width2, this.Height2);

            // Both brushes are built again on every call from the current Designer colours.
            // DrawDefault runs once per DrawCoreChart.
            brBackColor = new SolidBrush(this.Designer.BackColor);
            brInnerBackColor = new SolidBrush(this.Designer.InnerBackColor);

            // A Pen built from a colour alone has width 1, so the background rectangle just below
            // grows by one pen width on every side. With Left 0, Top 0 and a 400 by 300 chart, the
            // Classic background fills (-1, -1, 402, 302), which covers the bitmap edge
            // completely.
            pnBorderLineColor = new Pen(this.Designer.BackLineColor);
            pnInnerLineColor = new Pen(this.Designer.BackLineColor);

            //테두리 선 두께를 제외한 Rectangle
            RectangleF ChartRectangle3 = new RectangleF(this.ChartRectangle.X - 1f * pnBorderLineColor.Width, this.ChartRectangle.Y - 1f * pnBorderLineColor.Width,
                this.ChartRectangle.Width + 2f * pnBorderLineColor.Width, this.ChartRectangle.Height + 2f * pnBorderLineColor.Width);

            //Back 배경 색 얻기
            Brush fullClor = this.GetBackColor(this.brBackColor);

            //차트 배경 색
            if (DesignType != ChartDesignType.None)
            {
                // Simple design: the whole chart is first filled white with a rounded outline
                // (curve inset 0), then a thick rounded border in the back colour is stroked over
                // it. The result is a coloured frame around a white face.
                if (DesignType == ChartDesignType.Simple)
                {
                    using (SolidBrush fullSlide = new SolidBrush(Color.White))
                    {
                        this.ChartGraphic.FillClosedCurve(fullSlide, this.GetBackRoundLineArray(0f, 0f, Width2, Height2, 0), FillMode.Alternate, Tension);//배경 우선 하얀색칠하기
                    } 


                    // Changing the shared pen here also moves the logo: DrawLogo subtracts Width /
                    // 2, which is 3 for this design.
                    pnBorderLineColor.Width = 6;
                    pnBorderLineColor.Color = brBackColor.Color;
                    
                    // A pen strokes centred on its path. Insetting the curve by half the width
                    // keeps the 6-pixel border inside the bitmap: a 400 by 300 chart gets its
                    // curve on (3, 3, 394, 294).
                    float ChartRectangle4 = pnBorderLineColor.Width / 2;

                    this.ChartGraphic.DrawClosedCurve(pnBorderLineColor, GetBackRoundLineArray(ChartRectangle4, ChartRectangle4, Width2 - ChartRectangle4 * 2, Height2 - ChartRectangle4 * 2,1), Tension, FillMode.Alternate);
                }
                else if (DesignType == ChartDesignType.Classic)
                {
                    // Classic design: a square background filled with the plain or gradient brush
                    // over the slightly enlarged rectangle computed above.
                    this.ChartGraphic.FillRectangle(fullClor, ChartRectangle3);			

                    // The border's width and height are reduced by one pen width so the right and
                    // bottom lines land inside the bitmap. A 400 by 300 chart with a 1-pixel pen
                    // draws a 399 by 299 rectangle.
                    if (Designer.IsShowBorder)
                    {
                        this.ChartGraphic.DrawRectangle(pnBorderLineColor,
                            this.ChartRectangle.Left,
                            this.ChartRectangle.Top,
                            this.ChartRectangle.Width - 1f * pnBorderLineColor.Width,
                            this.ChartRectangle.Height - 1f * pnBorderLineColor.Width);
                    }                   
                }
                else
                {                   
                    // Any other design except None, such as Default or Flat, gets a rounded
                    // background. The fill uses curve inset 0, and the optional border uses inset
                    // 1 so the stroke sits just inside the fill edge.
                    this.ChartGraphic.FillClosedCurve(fullClor, this.GetBackRoundLineArray(0f, 0f, Width2, Height2,0), FillMode.Alternate, Tension);
                    if (Designer.IsShowBorder)
                    {
                        this.ChartGraphic.DrawClosedCurve(pnBorderLineColor, GetBackRoundLineArray(0f, 0f, Width2, Height2,1), Tension, FillMode.Alternate);
                    }                   
                }
            }

            // When IsGradation is off, fullClor is brBackColor itself, so that brush is disposed
            // here. Its colour had already been copied into the border pen for the Simple design.
            // When gradation is on, only the gradient brush created by GetBackColor is disposed.
            fullClor.Dispose();
        }
        #endregion

        #region 차트 내부 사각형 그리기
        /// <summary>
        /// 차트 내부 사각형을 그립니다.
        /// </summary>
        private void DrawInnerRectangle()
        {
            // The bottom padding equals the logo's measured height plus 5, the same formula
            // DrawLogo uses for logoHeight, so the inner area stops where the logo strip begins. A
            // logo 14.6 high gives 19.6, which the int cast turns into a padding of 19.
            SizeF sizelogo = this.ChartGraphic.MeasureString(Logo.Label.Text, Logo.Label.Font);

            //내부 영역 하단 Padding 계산
            float maxsize = sizelogo.Height + 5f;
            this.InnerRecPaddings[3] = (int)maxsize;
            
            //타이틀
            SizeF sizetitle = this.ChartGraphic.MeasureString(Titles.Label.Text, Titles.Label.Font);
            // temp is 1 when the title fits the chart width, otherwise the width ratio. The title
            // strip's height is the measured height times temp. A 600-wide title in a 400-wide
            // chart gives 1.5, so a 20-high title reserves 30.
            float temp = GetTitleHeightRate();

            //레전드 넓이 계산
            float legendWidth = Figures.LegendBoxWidth;

            //내부 영역 개체 Default로 생성
            if (LegendBox.Visible)
            {
                // Provisional inner rectangle that leaves room for a right-hand legend of
                // LegendBoxWidth plus 10. Each location branch further down assigns
                // Layout.InnerRectangle again once the legend size is known.
                Layout.InnerRectangle = new RectangleF(this.InnerRecPaddings[0],
                sizetitle.Height * temp + Figures.TitleSpareEmpty,
                this.Width2 - this.InnerRecPaddings[0] - this.InnerRecPaddings[1]- legendWidth -10f,
                this.Height2 - sizetitle.Height * temp - Figures.TitleSpareEmpty - Figures.LogoSpareEmpty - this.InnerRecPaddings[3]);

                // Top and Bottom legends span the chart width less both paddings and 5. Their
                // height comes from how many rows the entries need, worked out below.
                if (this.LegendBox.Location == LegendLocation.Top || this.LegendBox.Location == LegendLocation.Bottom)
                {
                    this.LegendBox.Width = this.Width2 - this.InnerRecPaddings[0] - this.InnerRecPaddings[1] -5;
                    // Accumulates the legend height: the header height when it is shown, then the
                    // rows computed below.
                    float tempHeight = 0f;

                    // Only the Height of this rectangle is read, to add the header height to
                    // tempHeight.
                    RectangleF header = new RectangleF(this.InnerRecPaddings[0],
                        sizetitle.Height * temp + Figures.TitleSpareEmpty,
                        this.LegendBox.Width,
                        Figures.LegendHeaderHeight);

                    if (this.LegendBox.IsShowHeader)
                    {
                        tempHeight = tempHeight + header.Height;
                    }

                   
                    
                    // Each legend column is as wide as its header caption plus 5. The columns a
                    // row uses depend on LegendFormat below.
                    SizeF sizeValName = this.ChartGraphic.MeasureString(this.LegendBox.Header.ValueLabel.Text, this.LegendBox.Header.ValueLabel.Font);
                    float valueNameWidth = sizeValName.Width + 5f;

                    SizeF sizePerName = this.ChartGraphic.MeasureString(this.LegendBox.Header.PercentLabel.Text, this.LegendBox.Header.PercentLabel.Font);
                    float perNameWidth = sizePerName.Width + 5f;
                    
                    SizeF sizeIconName = this.ChartGraphic.MeasureString(this.LegendBox.Header.IconLabel.Text, this.LegendBox.Header.IconLabel.Font);
                    float iconNameWidth = sizeIconName.Width + 5f;
                    
                    SizeF sizeNamName = this.ChartGraphic.MeasureString(this.LegendBox.Header.NameLabel.Text, this.LegendBox.Header.NameLabel.Font);
                    float namNameWidth = sizeNamName.Width + 5f;
                    
                    // Width of one legend group, that is one set of columns, plus 3. For any
                    // LegendFormat not listed below it stays 0.
                    float aRowWidth=0f;//각 하나의 행 넓이
                    if (this.LegendBox.LegendFormat == LegendFormat.Icon_Name)
                    {
                        aRowWidth = iconNameWidth + namNameWidth + 3f;
                    }
                    else if(this.LegendBox.LegendFormat == LegendFormat.Percent_Icon_Name)
                    {
                        aRowWidth = perNameWidth + iconNameWidth + namNameWidth + 3f;
                    }
                    else if (this.LegendBox.LegendFormat == LegendFormat.Value_Icon_Name)
                    {
                        aRowWidth = valueNameWidth + iconNameWidth + namNameWidth + 3f;
                    }
                    else if (this.LegendBox.LegendFormat == LegendFormat.Value_Percent_Icon_Name)
                    {
                        aRowWidth = valueNameWidth + perNameWidth + iconNameWidth + namNameWidth + 3f;
                    }

                    // DrawLegendBox uses this width as the horizontal step between groups that sit
                    // side by side.
                    this.LegendBox.Header.Width = aRowWidth;
                    // How many legend groups fit side by side; at least one, even when the legend is
                    // narrower than one row.
                    int numberOfRow = Math.Max(1, (int)(this.LegendBox.Width / aRowWidth));//한 줄에 들어갈 수 있는 수

                    //시리즈 할인자 카운트->시리즈 카운트 만큼 할당
                    int[] seriesListMaxArray= new int[this.SeriesListDictionary.Count];

                    //시리즈 리스트의 최대 라인 수 저장 ex)1번 SeriesList가 라인차트로 시리즈를 3개 가지고 있을 경우->4라인 차트(시리즈 개수 + 1)
                    int i = 0;
                    // In grouping mode, the number of legend rows needed, derived from the
                    // per-list counts below.
                    int howManyRow = 0;
                    // Entry count for the ungrouped case, which the row wrapping below uses.
                    int howManyLine = 0;
                    
                    //반복; 시리즈 리스트의 최대 라인을 계산
                    GraphFactory factory = new GraphFactory();                    

                    // Counts the legend entries each series list will contribute, in the same
                    // order and by the same rules DrawLegendBox uses to build its rows. It also
                    // stores each list's coordinate type, which CheckValidation reads for lists
                    // not yet reached in DrawCoreChart's loop.
                    foreach (SeriesList s_list in this.SeriesListDictionary)
                    {
                        ICoordinatable cgraph = factory.GetGraphInstance(s_list.ChartType);
                        s_list.CoorcinateType = cgraph.GetCoordinateType();//좌표 특성                        

                        // Coordinate charts, Radar and Gauge list one entry per visible series
                        // plus Y-axis markers, areas and analysis items. Other charts list one
                        // entry per item of each visible series.
                        if (s_list.CoorcinateType == CoordinateType.Coordinate || s_list.ChartType == ChartType.Radar||s_list.ChartType == ChartType.Gauge)
                        {
                            // The row count starts at one, and each visible series adds one more,
                            // so a list with 3 visible series counts 4.
                            seriesListMaxArray[i] = 1;

                            foreach (Series s in s_list.SeriesCollection)
                            {
                                if (s.LegendVisible)
                                {
                                    seriesListMaxArray[i] = seriesListMaxArray[i] + 1;
                                }
                            }

                            // Assigned rather than added, and it counts every series whether
                            // visible or not. The ungrouped branch reads it; that branch is
                            // reached with a single list and no header (or no lists), where this
                            // is that list's series count plus the extra entries counted below.
                            howManyLine = s_list.SeriesCollection.Count;
                            // Y-axis markers, areas and analysis items marked for the legend each
                            // add one entry. These match the rows DrawLegendBox creates for the Y
                            // axis.
                            foreach (AxisMarker marker in s_list.AxisFactor.YAxis.Markers)
                            {
                                if (marker.LegendVisible)
                                {
                                    howManyLine++;
                                    seriesListMaxArray[i] = seriesListMaxArray[i] + 1;
                                }
                            }

                            foreach (AxisArea area in s_list.AxisFactor.YAxis.Areas)
                            {
                                if (area.LegendVisible)
                                {
                                    howManyLine++;
                                    seriesListMaxArray[i] = seriesListMaxArray[i] + 1;
                                }
                            }

                           
                            // An analysis item counts only when it is both visible and marked for
                            // the legend, the same test DrawLegendBox applies.
                            foreach (AnalysisItem aItem in s_list.AxisFactor.YAxis.AnalysisItems.Values)
                            {
                                if (aItem.Visible && aItem.LegendVisible)
                                {
                                    howManyLine++;
                                    seriesListMaxArray[i] = seriesListMaxArray[i] + 1;
                                }
                           }
                        }
                        else
                        {
                            // Pie-like charts list each item, so a visible series with 5 slices
                            // adds 5 entries.
                            foreach (Series s in s_list.SeriesCollection)
                            {
                                if (s.LegendVisible)
                                {
                                    seriesListMaxArray[i] = seriesListMaxArray[i] + s.items.Count;
                                    howManyLine = howManyLine + s.items.Count;
                                }
                            }                            
                        }
                        // i follows the dictionary's enumeration order. DrawLegendBox walks the
                        // lists in the same order, so slot i of SeriesListMaxArray belongs to the
                        // legend box for list i.
                        i++;
                    }

                    // Grouping mode gives each series list its own box. It is used with several
                    // lists, or with one list when the header is shown.
                    if (this.SeriesListDictionary.Count > 1 || (this.SeriesListDictionary.Count == 1 && this.LegendBox.IsShowHeader))//Series List 하나 이상
                    {
                        this.LegendBox.IsGrouping = true;//그룹모드

                        //left=>rigt 그룹핑;
                        int[] howManyTempSeriesListCount = new int[numberOfRow];
                        
                        // Lists are dealt left to right into numberOfRow columns: list j goes into
                        // column (j-1) % numberOfRow, and that column's entry count accumulates.
                        // With 2 columns and lists counting 4, 3 and 2, column 0 collects 4 + 2 =
                        // 6 and column 1 collects 3.
                        for (int j = 1; j < this.SeriesListDictionary.Count + 1; j++)
                        { 
                            //그룹 번호 맞추기 위해
                            //이전 값에서 그룹 번호에 따른 값을 적절하게 더함

                            howManyTempSeriesListCount[(j - 1) % numberOfRow] =
                                howManyTempSeriesListCount[(j - 1) % numberOfRow] + seriesListMaxArray[j - 1];
                            
                            //정상적으로 closer한 숫자를 누적시킵니다.                            
                            if (numberOfRow == 1)
                            {                                
                                // With a single column, the running total of all lists is the
                                // height.
                                howManyRow = howManyTempSeriesListCount[(j - 1) % numberOfRow];
                            }
                            else if (j > numberOfRow && j % numberOfRow == 1)
                            {
                                // A list that starts a new line of groups resets howManyRow to
                                // column 0's accumulated total. In the 4, 3, 2 example, list 3
                                // sets it to 6.
                                howManyRow = howManyTempSeriesListCount[(j - 1) % numberOfRow];
                            }
                            else if (howManyRow<= howManyTempSeriesListCount[(j - 1) % numberOfRow])
                            {
                                // Otherwise howManyRow rises to the column's total plus one when
                                // that column has caught up. In the example, list 1 sets it to 5,
                                // and list 2's column (3) doesn't change it.
                                howManyRow = howManyTempSeriesListCount[(j - 1) % numberOfRow] + 1;
                            }
                        }
                        
                        //줄 누적
                        if (numberOfRow == 1)
                        {
                            // One spacer row between consecutive boxes in a single column: lists
                            // counting 4 and 3 give 7 + 1 = 8 before the final minus one.
                            howManyRow = howManyRow + (this.SeriesListDictionary.Count - 1);
                        }
                        else if (this.SeriesListDictionary.Count > numberOfRow)//시리즈 리스트 ++ 한 줄이 넘어 갈 경우 
                        {   
                            // Adds the number of extra lines of groups. 3 lists in 2 columns add 3
                            // / 2 = 1, and 4 lists in 2 columns add 4 / 2 - 1 = 1, because an
                            // exact fit doesn't start another line.
                            if (this.SeriesListDictionary.Count % numberOfRow == 0)
                            {
                                //라인을 하나 내려야함.
                                howManyRow = howManyRow + (this.SeriesListDictionary.Count / numberOfRow -1);
                            }
                            else
                            {
                                howManyRow = howManyRow + (this.SeriesListDictionary.Count / numberOfRow);
                            }

                        }

                        // Final row count. The 4, 3, 2 example ends at 6 + 1 - 1 = 6, so six rows
                        // of LegendBoxHeight are added below any header.
                        howManyRow = howManyRow - 1;
                        tempHeight = tempHeight + howManyRow * Figures.LegendBoxHeight;
                        this.LegendBox.TotalLegendItemStairCount = howManyRow;
                    }
                    else
                    {
                        // Ungrouped mode wraps all entries into lines of numberOfRow items each.
                        this.LegendBox.IsGrouping = false;

                        // Ceiling division: 7 entries at 3 per line gives 7 / 3 = 2 with 1 left
                        // over, so 3 lines.
                        int totalRowCount = howManyLine / numberOfRow;//Row 줄
                        
                        float rest = (howManyLine % numberOfRow);//나머지
                        
                        if (rest > 0) totalRowCount++;


                        this.LegendBox.TotalLegendItemStairCount = totalRowCount;
                        // Replaces tempHeight rather than adding to it, so any header height
                        // counted earlier is not kept here.
                        tempHeight = totalRowCount * Figures.LegendBoxHeight;
                    }

                    // DrawLegendBox sizes its per-column Y array with this count and places list i
                    // in column i % count.
                    this.LegendBox.LegendItemSetCount = numberOfRow;//한 줄에 들어갈 수 있는 범례 숫자
                    this.LegendBox.SeriesListMaxArray = seriesListMaxArray;
                    
                    //제한 값을 넘어가는 지 체크

                    if (tempHeight > this.Height2 / 2)//Height값을 넘었는지 확인
                    {
                        // The legend never takes more than half the chart height: a 300-high chart
                        // caps it at 150. DrawLegendBox clips to the legend rectangle, so rows
                        // past the cap are not shown.
                        tempHeight = this.Height2 / 2;
                    }

                    LegendBox.Height = tempHeight;
                }
                else
                {
                    //범례 아이템 세트 카운트
                    LegendBox.LegendItemSetCount = 1;

                    //계산(Width)
                    SizeF sizeValName = this.ChartGraphic.MeasureString(this.LegendBox.Header.ValueLabel.Text, this.LegendBox.Header.ValueLabel.Font);
                    // Side legends (Default, Left and the remaining locations) are one group wide.
                    // Their width is the sum of the format's column widths, without the extra 3 a
                    // Top or Bottom row adds.
                    float valueNameWidth = sizeValName.Width + 5f;

                    SizeF sizePerName = this.ChartGraphic.MeasureString(this.LegendBox.Header.PercentLabel.Text, this.LegendBox.Header.PercentLabel.Font);
                    float perNameWidth = sizePerName.Width + 5f;

                    SizeF sizeIconName = this.ChartGraphic.MeasureString(this.LegendBox.Header.IconLabel.Text, this.LegendBox.Header.IconLabel.Font);
                    float iconNameWidth = sizeIconName.Width + 5f;

                    SizeF sizeNamName = this.ChartGraphic.MeasureString(this.LegendBox.Header.NameLabel.Text, this.LegendBox.Header.NameLabel.Font);
                    float namNameWidth = sizeNamName.Width + 5f;

                    if (this.LegendBox.LegendFormat == LegendFormat.Icon_Name)
                    {
                        this.LegendBox.Width = iconNameWidth + namNameWidth;
                    }
                    else if (this.LegendBox.LegendFormat == LegendFormat.Percent_Icon_Name)
                    {
                        this.LegendBox.Width = perNameWidth + iconNameWidth + namNameWidth;
                    }
                    else if (this.LegendBox.LegendFormat == LegendFormat.Value_Icon_Name)
                    {
                        this.LegendBox.Width = valueNameWidth + iconNameWidth + namNameWidth;
                    }
                    else if (this.LegendBox.LegendFormat == LegendFormat.Value_Percent_Icon_Name)
                    {
                        this.LegendBox.Width = valueNameWidth + perNameWidth + iconNameWidth + namNameWidth;
                    }
                    else
                    {
                        // Any other LegendFormat falls back to the Icon_Name width.
                        this.LegendBox.Width = iconNameWidth + namNameWidth;
                    }

                    if (this.LegendBox.Width > this.Width2 / 2)//Height값을 넘었는지 확인
                    {
                        // The check compares the width against Width2 / 2, so a 400-wide chart
                        // limits the side legend to 200.
                        this.LegendBox.Width = this.Width2 / 2;
                    }
                }

                // Left legend: the inner area is shifted right by the legend width. The legend
                // takes the inner area's full height, and DrawLegendBox places it at the left
                // padding.
                if (this.LegendBox.Location == LegendLocation.Left)
                {
                    Layout.InnerRectangle = new RectangleF(this.InnerRecPaddings[0] + this.LegendBox.Width,
                        sizetitle.Height * temp + Figures.TitleSpareEmpty,
                        this.Width2 - this.InnerRecPaddings[0] - this.InnerRecPaddings[1] - this.LegendBox.Width - 5f,
                        this.Height2 - sizetitle.Height * temp - Figures.TitleSpareEmpty - Figures.LogoSpareEmpty - this.InnerRecPaddings[3]);

                    LegendBox.Height = Layout.InnerRectangle.Height;
                }
                else if (this.LegendBox.Location == LegendLocation.Default)
                {
                    // Default location puts the legend on the right. DrawLegendBox places it 5
                    // pixels past InnerRectangle.Right, and it is as tall as the inner area.
                    Layout.InnerRectangle = new RectangleF(this.InnerRecPaddings[0],
                        sizetitle.Height * temp + Figures.TitleSpareEmpty,
                        this.Width2 - this.InnerRecPaddings[0] - this.InnerRecPaddings[1] - this.LegendBox.Width - 5f,
                        this.Height2 - sizetitle.Height * temp - Figures.TitleSpareEmpty - Figures.LogoSpareEmpty - this.InnerRecPaddings[3]);

                    LegendBox.Height = Layout.InnerRectangle.Height;
                }
                else if (this.LegendBox.Location == LegendLocation.Bottom)
                {                    
                    // Bottom legend: the inner height loses the legend height and 3 more.
                    // DrawLegendBox draws the legend 5 pixels below the inner area's bottom.
                    float tempHe = Height2-sizetitle.Height * temp - Figures.TitleSpareEmpty - Figures.LogoSpareEmpty - this.InnerRecPaddings[3] - LegendBox.Height-3;

                    Layout.InnerRectangle = new RectangleF(this.InnerRecPaddings[0],
                        sizetitle.Height * temp + Figures.TitleSpareEmpty,
                        this.Width2 - this.InnerRecPaddings[0] - this.InnerRecPaddings[1]-5,
                        tempHe);
                }
                else if (this.LegendBox.Location == LegendLocation.Top)
                {
                    // Top legend: the inner area starts legend height + 5 below the title strip,
                    // and its height shrinks by the same amount. DrawLegendBox puts the legend at
                    // TitleRectangle.Bottom + 5.
                    float tempHe = Height2 - sizetitle.Height * temp - Figures.TitleSpareEmpty - Figures.LogoSpareEmpty - this.InnerRecPaddings[3] - LegendBox.Height - 5;

                    Layout.InnerRectangle = new RectangleF(this.InnerRecPaddings[0],
                        sizetitle.Height * temp + Figures.TitleSpareEmpty+LegendBox.Height+5,
                        this.Width2 - this.InnerRecPaddings[0] - this.InnerRecPaddings[1] - 5,
                        tempHe);
                    
                }
                else//Hidden
                {
                    // Remaining locations use the full width. This branch and the no-legend one
                    // below place the top at the unscaled title height, and subtract its
                    // int-truncated value for the height.
                    Layout.InnerRectangle = new RectangleF(this.InnerRecPaddings[0],
                    sizetitle.Height + Figures.TitleSpareEmpty,
                    this.Width2 - this.InnerRecPaddings[0] - this.InnerRecPaddings[1],
                    this.Height2 - (int)sizetitle.Height - Figures.TitleSpareEmpty - Figures.LogoSpareEmpty - this.InnerRecPaddings[3]);
                }

            }
            else
            {
                Layout.InnerRectangle = new RectangleF(this.InnerRecPaddings[0],
                sizetitle.Height +Figures.TitleSpareEmpty,
                this.Width2 - this.InnerRecPaddings[0] - this.InnerRecPaddings[1],
                this.Height2 - (int)sizetitle.Height - Figures.TitleSpareEmpty - Figures.LogoSpareEmpty - this.InnerRecPaddings[3]);
            }
           
            //효과(Simple, Flat, Classic,None 제외)
            #region 차트 내부 영역 효과 설정
            if (DesignType != ChartDesignType.Classic && DesignType != ChartDesignType.None)
            {
                // Default design: two translucent black copies of the folded-corner shape, offset
                // by 5 and 7 pixels with alpha 60 and 33. They are drawn before the inner
                // background, so only their offset edges stay visible as a soft shadow.
                if (DesignType == ChartDesignType.Default)
                {
                    using (SolidBrush innerShadowBrush = new SolidBrush(Color.FromArgb(60, Color.Black)))
                    {
                        ChartGraphic.FillClosedCurve(innerShadowBrush, 
                            this.GetBackRoundDesingLineArray(Layout.InnerRectangle.Left+5, Layout.InnerRectangle.Top+5,
                            Layout.InnerRectangle.Width, Layout.InnerRectangle.Height, 1f, 1f, 8f),
                             FillMode.Alternate, Tension);
                    }

                    using (SolidBrush outerShadowBrush = new SolidBrush(Color.FromArgb(33, Color.Black)))
                    {
                        ChartGraphic.FillClosedCurve(outerShadowBrush, 
                            this.GetBackRoundDesingLineArray(Layout.InnerRectangle.Left+7, Layout.InnerRectangle.Top+7,
                            Layout.InnerRectangle.Width, Layout.InnerRectangle.Height, 1f, 1f, 8f),
                             FillMode.Alternate, Tension);
                    }                    
                }
                else if (DesignType != ChartDesignType.Flat && DesignType != ChartDesignType.Simple)
                {
                    // Designs other than Default, Flat, Simple, Classic and None get the same
                    // two-step shadow with the plain rounded shape.
                    using (SolidBrush innerShadowBrush = new SolidBrush(Color.FromArgb(60, Color.Black)))
                    {
                        ChartGraphic.FillClosedCurve(innerShadowBrush,
                            this.GetBackRoundLineArray(Layout.InnerRectangle.Left+5, Layout.InnerRectangle.Top+5,
                            Layout.InnerRectangle.Width, Layout.InnerRectangle.Height,1), FillMode.Alternate, Tension);
                    }

                    using (SolidBrush outerShadowBrush = new SolidBrush(Color.FromArgb(33, Color.Black)))
                    {
                        ChartGraphic.FillClosedCurve(outerShadowBrush,
                            this.GetBackRoundLineArray(Layout.InnerRectangle.Left+7, Layout.InnerRectangle.Top+7,
                            Layout.InnerRectangle.Width, Layout.InnerRectangle.Height, 1), FillMode.Alternate, Tension);
                    }                    
                }
            }
            #endregion

            #region 차트 내부 영역 배경 그리기
            // One pixel larger on every side, used for the inner borders: inner (20, 40, 300, 200)
            // becomes (19, 39, 302, 202).
            RectangleF InnerZone3 = new RectangleF(this.Layout.InnerRectangle.X - 1, this.Layout.InnerRectangle.Y - 1,
               this.Layout.InnerRectangle.Width + 2f, this.Layout.InnerRectangle.Height + 2f);

            if (DesignType != ChartDesignType.None)
            {
                if (DesignType != ChartDesignType.Classic)
                {
                    if (DesignType == ChartDesignType.Default)
                    {
                        if (Designer.IsShowBorder)
                        {
                            this.ChartGraphic.DrawClosedCurve(pnInnerLineColor, GetBackRoundDesingLineArray(InnerZone3.Left, InnerZone3.Top, InnerZone3.Width,
                                InnerZone3.Height, 1f, 1f,8f), Tension, FillMode.Alternate);
                        }

                        // The fill starts at InnerZone3.Top, one pixel above the inner rectangle,
                        // with the inner height, so it covers the area shifted up by one pixel.
                        this.ChartGraphic.FillClosedCurve(brInnerBackColor, GetBackRoundDesingLineArray(this.Layout.InnerRectangle.Left, InnerZone3.Top,
                            this.Layout.InnerRectangle.Width,
                            this.Layout.InnerRectangle.Height, 1f, 1f,8f), FillMode.Alternate, Tension);

                        // Loads the image named "pin" from the assembly's embedded resources and
                        // draws it 8 pixels above the inner top, over the edge. Any failure here,
                        // such as a missing resource, is swallowed so the chart still draws
                        // without it.
                        try
                        {
                            System.Resources.ResourceManager rm = new System.Resources.ResourceManager("Hippo.Properties.Resources", System.Reflection.Assembly.GetExecutingAssembly());
                            Bitmap bm = (Bitmap)rm.GetObject("pin");
                            ChartGraphic.DrawImage(bm, this.Layout.InnerRectangle.Left+5, this.Layout.InnerRectangle.Top-8);
                        }
                        catch 
                        {
                           
                        }

                    }
                    else if (DesignType == ChartDesignType.Flat)
                    {                        
                        // Flat and Simple draw no inner border or background at all; the method
                        // ends here for both.
                        return;
                    }
                    else if (DesignType == ChartDesignType.Simple)
                    {
                        return;
                    }
                    else
                    {
                        // Remaining rounded designs: border on the enlarged zone first, then the
                        // inner fill.
                        if (Designer.IsShowBorder)
                        {
                            this.ChartGraphic.DrawClosedCurve(pnInnerLineColor, GetBackRoundLineArray(InnerZone3.Left, InnerZone3.Top, InnerZone3.Width, InnerZone3.Height,1), Tension, FillMode.Alternate);
                        }

                        this.ChartGraphic.FillClosedCurve(brInnerBackColor, GetBackRoundLineArray(this.Layout.InnerRectangle.Left, InnerZone3.Top,
                            this.Layout.InnerRectangle.Width,this.Layout.InnerRectangle.Height,1), FillMode.Alternate, Tension);

                        return;
                    }
                }
                else
                {                    
                    // Classic design: square border on the enlarged zone, then a plain square fill
                    // of the inner rectangle.
                    if (Designer.IsShowBorder)
                    {
                        this.ChartGraphic.DrawRectangle(pnInnerLineColor, InnerZone3.Left, InnerZone3.Top, InnerZone3.Width, InnerZone3.Height);
                    }

                    this.ChartGraphic.FillRectangle(brInnerBackColor, this.Layout.InnerRectangle);
                }
            }
            #endregion
        }
        #endregion

        #region 타이틀 그리기
        /// <summary>
        /// 타이틀을 그립니다.
        /// </summary>
        private void DrawTitle()
        {
            SizeF sizetitle = this.ChartGraphic.MeasureString(this.Titles.Label.Text, this.Titles.Label.Font);

            //비율 계산; 타이틀 길이 사이에 차트 길이를 넘어가면 비율을 계산해서 글자꽉 차게
            float tempfloat = this.GetTitleHeightRate();

            // Scaling the height by the width ratio leaves room for the text to wrap onto more
            // lines. A title 1.5 times the chart width gets 1.5 line heights, and the result is
            // capped at half the chart height.
            float titleHeight = sizetitle.Height * tempfloat;

            if (titleHeight >this.Height2 / 2)//Height값을 넘었는지 확인
            {
                titleHeight = this.Height2 / 2;
            }
            
            //타이틀 영역
            Layout.TitleRectangle = new RectangleF(
                 this.InnerRecPaddings[0],
                 10f,
                this.Width2 - this.InnerRecPaddings[0] - this.InnerRecPaddings[1],
                 titleHeight);

            // DrawString into a rectangle wraps the text. Whatever still doesn't fit is trimmed
            // with an ellipsis, and the text is centred vertically in the strip.
            StringFormat titleStringFormat = new StringFormat();
            titleStringFormat.Alignment = this.Titles.TitleAlign;
            titleStringFormat.FormatFlags = StringFormatFlags.MeasureTrailingSpaces;
            titleStringFormat.Trimming = StringTrimming.EllipsisCharacter;
            titleStringFormat.LineAlignment = StringAlignment.Center;

            // Color.Empty means keep the palette default brush.
            if (this.Titles.Label.ForeColor != Color.Empty)
            {
                brTitleColor = new SolidBrush(this.Titles.Label.ForeColor);
            }

            this.ChartGraphic.DrawString(Titles.Label.Text, Titles.Label.Font, brTitleColor, Layout.TitleRectangle, titleStringFormat);

            titleStringFormat.Dispose();
        }

        #endregion

        #region Logo 그리기
        /// <summary>
        /// Logo 그립니다.
        /// </summary>
        private void DrawLogo()
        {
            SizeF sizelogo = this.ChartGraphic.MeasureString(this.Logo.Label.Text, this.Logo.Label.Font);

            // Same formula as the bottom padding in DrawInnerRectangle, so the logo fills exactly
            // the strip reserved for it.
            float logoHeight = sizelogo.Height + 5f;

            StringFormat logoStringFormat = new StringFormat();
            logoStringFormat.Alignment = this.Logo.LogoAlign;
            logoStringFormat.FormatFlags = StringFormatFlags.MeasureTrailingSpaces;
            logoStringFormat.Trimming = StringTrimming.EllipsisCharacter;
            logoStringFormat.LineAlignment = StringAlignment.Center;

            // Sits on the chart's bottom edge, raised by half the border pen width (3 pixels for
            // the Simple design). It starts at ChartRectangle.Left, but its width excludes both
            // paddings.
            Layout.LogoRectangle = new RectangleF(new PointF(this.ChartRectangle.Left, this.ChartRectangle.Bottom - logoHeight - pnBorderLineColor.Width / 2),
            new SizeF(this.Width2 - this.InnerRecPaddings[0] - this.InnerRecPaddings[1],logoHeight));
            
            //Logo
            if (this.Logo.Label.ForeColor != Color.Empty)
            {
                brLogoColor = new SolidBrush(this.Logo.Label.ForeColor);
            }

            this.ChartGraphic.DrawString(Logo.Label.Text, Logo.Label.Font, brLogoColor, Layout.LogoRectangle, logoStringFormat);            
        }
        #endregion
        #endregion


        #region 기타 메소드 영역



        #region 타이틀이 길이를 넘어 갈 시 비율 조절 메소드
        /// <summary>
        /// 타이틀이 길이를 넘어 갈 시 비율 조절 메소드
        /// </summary>	
        private float GetTitleHeightRate()
        {
            // Returns 1 when the title is narrower than the whole chart width, otherwise title
            // width / Width2, which is never below 1. A 500-wide title on a 400 chart gives 1.25,
            // and an exactly equal width gives 400 / 400 = 1.
            float tempfloat = 1;
            SizeF sizetitle = ChartGraphic.MeasureString(Titles.Label.Text, Titles.Label.Font);

            if (this.Width2 > sizetitle.Width)
            {
                tempfloat = 1;
            }
            else
            {
                tempfloat = sizetitle.Width / this.Width2;
            }

            return tempfloat;
        }
        #endregion

        #region 차트 유효성 검사
        /// <summary>
        /// Checks every series list on each call and stops at the first broken rule.
        /// ProcessValidation records, logs and paints the message before false is returned.
        /// DrawCoreChart calls this once per list, so all lists are checked again each time.
        /// </summary>
        private bool CheckValidation()
        {
            this.MakeWorflowMessages("차트 유효성 검사를 시작합니다.");

            foreach (SeriesList row in this.SeriesListDictionary)
            {
                // A separate first pass rejects any list with ChartType None before the other
                // rules look at it.
                if (row.ChartType == ChartType.None)
                {
                    this.ProcessValidation("시리즈 리스트의 ChartType은 반드시 설정해야합니다. :None");
                    return false;
                }
            }

            foreach (SeriesList row in this.SeriesListDictionary)
            {
                // A manual Y axis combined with 3D is accepted only for FullStacked lists.
                if (row.AxisFactor.YAxis.IsAutoSetting == false && row.IsShow3D && !row.StackType.Equals(StackType.FullStacked))
                {
                    this.ProcessValidation("수동 조절시 3D 입체 차트를 지원하지 않습니다.");
                    return false;
                }

                // Scale breaks need a 2D chart and a manual axis. Each range must have RangeStart
                // below RangeEnd, and the starts must strictly increase.
                if (row.AxisFactor.YAxis.AxisScaleRanges.Count > 0)
                {
                    if (row.IsShow3D)
                    {
                        this.ProcessValidation("scale break 지정 시 3D 입체 차트를 지원하지 않습니다.");
                        return false;
                    }

                    if (row.AxisFactor.YAxis.IsAutoSetting)
                    {
                        this.ProcessValidation("scale break 지정 시 축을 수동으로 처리해야 됩니다.");
                        return false;
                    }

                    foreach (AxisScaleRange scaleRange in row.AxisFactor.YAxis.AxisScaleRanges)
                    {
                        if (scaleRange.RangeStart >= scaleRange.RangeEnd)
                        {
                            this.ProcessValidation("RangeStart는 RangeEnd 보다 값이 작아야됩니다.");
                            return false;
                        }
                    }

                    // The previous start begins at 0, so the first RangeStart must be above 0.
                    // Ranges (10,20),(30,50) pass; (30,50),(10,20) fail on the second; a single
                    // (0,5) fails because 0 >= 0.
                    float tempDouble = 0.0f;//저번 값
                    foreach (AxisScaleRange scaleRange in row.AxisFactor.YAxis.AxisScaleRanges)
                    {
                        if (tempDouble >= scaleRange.RangeStart)
                        {
                            this.ProcessValidation("Ranges의 추가 순서는 낮은 범위 부터 큰 범위 순서이어야 합니다.");
                            return false;
                        }

                        tempDouble = scaleRange.RangeStart;
                    }
                }

                // Non-coordinate lists (as typed by DrawInnerRectangle or DrawCoreChart) can't
                // hold negative values.
                if (row.CoorcinateType == CoordinateType.UnCoordinate)
                {
                    foreach (Series s in row.SeriesCollection)
                    {
                        foreach (SeriesItem i in s.items)
                        {
                            if (i.YValue < 0f)
                            {
                                this.ProcessValidation("비좌표 차트는 0보다 작은 수가 들어갈 수 없습니다. : " + i.Name);
                                return false;
                            }
                        }
                    }
                }

                if (row.ChartType == ChartType.Gantt)
                {
                    foreach (Series s in row.SeriesCollection)
                    {
                        foreach (SeriesItem i in s.items)
                        {
                            if (i.YValue < 0f)
                            {
                                this.ProcessValidation("간트 차트는 0보다 작은 수가 들어갈 수 없습니다. : " + i.Name);
                                return false;
                            }
                        }
                    }
                }

                // Polygon radar shapes need at least 3 items in each series. Every radar series is
                // limited to 360 items.
                if (row.ChartType == ChartType.Radar)
                {
                    if (row.Radar.ShapeType == RadarShapeType.Polygon1 || row.Radar.ShapeType == RadarShapeType.Polygon2)
                    {
                        foreach (Series series in row.SeriesCollection)
                        {
                            if (series.items.Count < 3)
                            {
                                this.ProcessValidation("Polygon 타입의 방사형 차트일 경우 데이터가 3개 이상이어야합니다.");
                                return false;
                            }
                        }
                    }

                    foreach (Series s in row.SeriesCollection)
                    {                       
                        if (s.items.Count > 360)
                        {
                            this.ProcessValidation("Radar 차트의 한계 데이터수를 넘었습니다.");
                            return false;
                        }
                    }

                }

                // A numeric X axis is accepted only for Line, Spline and Scatter, and never with
                // 3D.
                if (row.AxisFactor.XAxis.DataType == AxisDataType.Number)
                {
                    if (row.ChartType != ChartType.Line && row.ChartType != ChartType.Spline && row.ChartType != ChartType.Scatter)
                    {
                        this.ProcessValidation("X축의 Number형은 라인, 스플라인, 스케터플롯 차트만 지원합니다.");
                        return false;
                    }

                    if (row.IsShow3D)
                    {
                        this.ProcessValidation("X축의 Number형은 3D 입체를 지원하지 않습니다.");
                        return false;
                    }
                }

                // A DateTime Y axis is accepted only for Gantt.
                if (row.AxisFactor.YAxis.DataType == AxisDataType.DateTime && row.ChartType != ChartType.Gantt)
                {
                    this.ProcessValidation("SeriesList의 AxisDataType.DateTime 은 간트 차트만 지원합니다.");
                    return false;
                }
            }

            foreach (SeriesList row in this.SeriesListDictionary)
            {
                // Stacked types are recognised by "stack" anywhere in the type name, ignoring
                // case. In 3D, vertical stacks can't use Top orientations and horizontal stacks
                // can't use Right orientations. No stacked value may be negative.
                if (row.ChartType.ToString().ToLower().IndexOf("stack") > -1)
                {
                    if (row.IsShow3D && row.CoordinativeDirection == CoordinativeDirection.Vertical)
                    {
                        if (row.AxisFactor.Orientation == AxisOrientation.TopLeft || row.AxisFactor.Orientation == AxisOrientation.TopRight)
                        {
                            this.ProcessValidation(row.ChartType.ToString() + " 입체 차트는 x축의 Top을 지원하지 않습니다.");
                            return false;
                        }
                    }

                    if (row.IsShow3D && row.CoordinativeDirection == CoordinativeDirection.Horizontal)
                    {
                        if (row.AxisFactor.Orientation == AxisOrientation.BottomRight || row.AxisFactor.Orientation == AxisOrientation.TopRight)
                        {
                            this.ProcessValidation(row.ChartType.ToString() + " 입체 차트는 x축의 Right를 지원하지 않습니다.");
                            return false;
                        }
                    }

                    foreach (Series s in row.SeriesCollection)
                    {
                        foreach (SeriesItem i in s.items)
                        {
                            if (i.YValue < 0f)
                            {
                                this.ProcessValidation("Stacked 차트는 0보다 작은 수가 들어갈 수 없습니다. : " + i.Name);
                                return false;
                            }
                        }
                    }
                }
            }

            // Non-coordinate items need a Name, since their legend rows are labelled with item
            // names.
            foreach (SeriesList row in this.SeriesListDictionary)
            {
                if (row.CoorcinateType == CoordinateType.UnCoordinate)
                {
                    foreach (Series s in row.SeriesCollection)
                    {
                        foreach (SeriesItem i in s.items)
                        {
                            if (string.IsNullOrEmpty(i.Name))
                            {
                                this.ProcessValidation("비좌표 차트인 경우 SeriesItem의 Name속성이 필요합니다.");
                                return false;
                            }
                        }
                    }
                }
            }           

            this.MakeWorflowMessages("차트 유효성 검사를 완료했습니다.");
            return true;
        }

        /// <summary>
        /// Stores the message, logs it with an "Error : " prefix, and paints it into the inner
        /// area. Painting, and setting _IsComplete false inside ReportError, happen only when
        /// ChartGraphic exists.
        /// </summary>
        private void ProcessValidation(string message)
        {
            this._ErrorMessage = message;
            this.MakeWorflowMessages("Error : " + message);
            this.ReportError(_ErrorMessage);            
        }
        #endregion

        #region 차트 그리기
        /// <summary>
        /// 차트를 그립니다.
        /// </summary>
        public override void DrawChart()
        {
            // DrawCoreChart catches most of its own failures. This catch takes whatever escapes,
            // such as exceptions from the factory set-up before its try or from the logging in its
            // finally.
            try
            {                
                this.DrawCoreChart();
                
            }
            catch (Exception ex)
            {
                this._IsComplete = false;
                this._ErrorMessage = ex.Message;
            }
        }

        /// <summary>
        /// 차트를 그립니다.
        /// </summary>
        /// <param name="chartsource"></param>
        public override void DrawChart(SeriesList chartsource)
        {
            // The single-list overload reuses an existing dictionary by clearing it. A dictionary
            // handed in earlier through the other overload is therefore emptied as well.
            if (this.SeriesListDictionary == null)
            {
                this.SeriesListDictionary = new SeriesListDictionary();
            }
            else
            {
                this.SeriesListDictionary.Clear();
            }

            this.SeriesListDictionary.Add(chartsource);
            this.DrawChart();
        }

        public override void DrawChart(SeriesListDictionary chartsources)
        {
            // Stores the reference as given. A null dictionary makes DrawCoreChart throw inside
            // its try, and that failure is then reported on the chart.
            this.SeriesListDictionary = chartsources;
            this.DrawChart();
        }
        /// <summary>
        /// 차트 코어 그리기
        /// </summary>
        private void DrawCoreChart()
        {            
            // Steps in order: frame and layout, graph areas, then for each series list: type and
            // default fill-in, validation, drawer start, legend, space check, series graphs with
            // labels, drawer end. The finally block writes the log even after an early return.
            this.MakeWorflowMessages("차트 생성 준비 완료.");
            System.Diagnostics.EventLogEntryType EntryType = System.Diagnostics.EventLogEntryType.Information;
            
            //엔진 실행
            int j = 0;
            // intWhichGraph is the series' position within the current list. howManyGraph counts
            // how many series of each chart-type slot have been drawn in that list. Both are reset
            // for every list below.
            int intWhichGraph=0;//그래프가 몇번째 인가?
            int[] howManyGraph = new int[Enum.GetValues(typeof(ChartType)).Length];

            GraphFactory gMaker= new GraphFactory();
            DrawerFactory dMaker = new DrawerFactory();

            try
            {

                this.MakeWorflowMessages("히포차트의 기본 이미지를 그립니다.(DrawDefault)");
                // Creates ChartImage and ChartGraphic and fixes Layout.InnerRectangle.
                // SetGraphAreas depends on both.
                DrawDefault();//Defaults

                //그래프 영역 생성
                this.MakeWorflowMessages("히포차트의 그래프 영역을 생성합니다.(GraphAreas)");
                // Gives each list its GraphArea.GraphRectangle and draws any per-list titles. The
                // loop below fills and clips to those rectangles.
                SetGraphAreas();

                //클래스 분류
                IEnumerator<SeriesList> Enumseriesl =
                    this.SeriesListDictionary.GetEnumerator();               
         
                if (this.SeriesListDictionary.Count > 0)
                {
                    // Iterates by count while stepping the enumerator by hand, which gives the
                    // same order the legend and area code use.
                    for (int i = 0; i < this.SeriesListDictionary.Count; i++)
                    {
                        if (Enumseriesl.MoveNext())
                        {
                            SeriesList series_list = Enumseriesl.Current;

                            this.MakeWorflowMessages("================== SeriesList " + i.ToString() + " 시작 ==================");

                            // Clip to the graph area grown by 2 on each side: area (30, 50, 200,
                            // 150) clips to (28, 48, 204, 154). The same clip is restored after
                            // each series and before DrawEndChart.
                            RectangleF clipRect = 
                                new RectangleF(series_list.GraphArea.GraphRectangle.X-2, series_list.GraphArea.GraphRectangle.Y - 2,
                                    series_list.GraphArea.GraphRectangle.Width + 4, series_list.GraphArea.GraphRectangle.Height + 4);                           
                            
                            ChartGraphic.SetClip(clipRect);
                           
                            //그래프 생성
                            DrawGraphArea(series_list.GraphArea.GraphRectangle, series_list.GraphArea.BackColor, series_list.GraphArea.BorderColor);
                           
                            // The factory instance supplies the coordinate type and direction. The
                            // list keeps them for validation, for the drawer choice, and for label
                            // placement further down.
                            this.MakeWorflowMessages("히포차트의 좌표특성을 분석합니다.");                           

                            ICoordinatable graphMaker = gMaker.GetGraphInstance(series_list.ChartType);
                            series_list.CoorcinateType = graphMaker.GetCoordinateType();
                            series_list.CoordinativeDirection = graphMaker.GetCoordinateDirection();

                            #region 차트 타입 체크
                            this.MakeWorflowMessages("히포차트 ChartType을 분석합니다.");
                           
                            IEnumerator<Series> findtype =
                                series_list.SeriesCollection.GetEnumerator();

                            // Series without their own type inherit the list's ChartType, so the
                            // later per-series type tests see a real type.
                            for (int id = 0; id < series_list.SeriesCollection.Count; id++)
                            {
                                if (findtype.MoveNext())
                                {
                                    Series ser = findtype.Current;

                                    if (ser.ChartType == ChartType.None)
                                    {
                                        ser.ChartType = series_list.ChartType;
                                    }
                                }
                            }
                            #endregion

                            #region Points정보 체크
                            // These three entries only mark progress in the log; the Points and
                            // Column fill-in happens in the loop below.
                            this.MakeWorflowMessages("히포차트 요소를 분석합니다(Points).");
                            #endregion

                            #region Column 정보 체크
                            this.MakeWorflowMessages("히포차트 요소를 분석합니다(Column).");
                            #endregion

                            #region Gauge 정보 체크
                            this.MakeWorflowMessages("히포차트 요소를 분석합니다(Gauge).");
                            #endregion

                            IEnumerator<Series> findele =
                                series_list.SeriesCollection.GetEnumerator();

                            // Items that have no Points or Column of their own take the series'
                            // values, which the value-label code later reads through pm.Column.
                            for (int k = 0; k < series_list.SeriesCollection.Count; k++)
                            {
                                if (findele.MoveNext())
                                {
                                    Series ser = findele.Current;

                                    IEnumerator<SeriesItem> ItemPoint =
                                    ser.items.GetEnumerator();

                                    for (int l = 0; l < ser.items.Count; l++)
                                    {
                                        if (ItemPoint.MoveNext())
                                        {
                                            SeriesItem item = ItemPoint.Current;

                                            if (item.Points == null)
                                            {
                                                item.Points = ser.Points;
                                            }

                                            if (item.Column == null)
                                            {
                                                item.Column = ser.Column;
                                            }
                                        }
                                    }
                                }
                            }
                            #region Transparency 정보 체크
                            this.MakeWorflowMessages("히포차트 요소를 분석합니다(Transparency).");
                            #endregion

                            IEnumerator<Series> findele2 =
                                series_list.SeriesCollection.GetEnumerator();

                            for (int l = 0; l < series_list.SeriesCollection.Count; l++)
                            {
                                if (findele2.MoveNext())
                                {
                                    Series ser = findele2.Current;

                                    // int.MinValue marks an unset transparency; the series then
                                    // gets 255 minus the list's value. A list transparency of 55
                                    // gives the series 200.
                                    if (ser.Transparency == int.MinValue)
                                    {
                                        ser.Transparency = 255 - series_list.Transparency;
                                    }
                                }
                            }

                            #region  Scale Range를 분석합니다.
                            // Scale-break mode turns on only with ranges and a manual axis.
                            // Validation rejects ranges combined with automatic scaling anyway.
                            if (series_list.AxisFactor.YAxis.AxisScaleRanges.Count > 0 && series_list.AxisFactor.YAxis.IsAutoSetting == false)
                            {
                                this.MakeWorflowMessages("Scale Range를 분석합니다.(ScaleRanges:"+series_list.AxisFactor.YAxis.AxisScaleRanges.Count.ToString()+"개, YAxis.IsAutoSetting : "+series_list.AxisFactor.YAxis.IsAutoSetting.ToString()+")");
                                series_list.AxisFactor.IsScaleBreak = true;
                            }
                            else
                            {
                                series_list.AxisFactor.IsScaleBreak = false;
                            }

                            #endregion
                             

                            // Runs after the defaults above are filled in. A failure returns from
                            // the outer try before any drawer exists, so only the finally logging
                            // runs, and no auto-dispose happens.
                            if (CheckValidation() == false)
                            {
                                this._IsComplete = false;
                                return;
                            }
                           

                            this.MakeWorflowMessages("히포차트 내부 그래프 그리기 시작");
                            
                            // The drawer is picked by coordinate type and receives the current
                            // ChartGraphic. Its DrawStartChart result becomes ChartGraphic below.
                            IDrawer dDrawer = dMaker.GetGraphInstance(series_list.CoorcinateType, this.ChartGraphic);

                            #region 내부 그래프
                            // The finally below disposes the drawer on every exit, including the
                            // early returns from the space checks.
                            try
                            {

                            //그래프 분류
                            intWhichGraph = 0;
                            // A fresh count array for each list, so a type's position counter
                            // starts again at 0.
                            howManyGraph = new int[Enum.GetValues(typeof(ChartType)).Length];

                            #region 그래프 종류에 따른 StackType 체크
                            // Unless FullStacked was set explicitly, StackType follows the type
                            // name: names containing "stacked" become Stacked, all others None.
                            if (!series_list.StackType.Equals(StackType.FullStacked))
                            {
                                if (series_list.ChartType.ToString().ToLower().IndexOf("stacked") > -1)
                                {
                                    series_list.StackType = StackType.Stacked;
                                }
                                else
                                {
                                    series_list.StackType = StackType.None;
                                }
                            }
                            #endregion

                            this.MakeWorflowMessages("히포차트 데이터 분석 시작");
                            
                            //리소스 시작
                            this.ChartGraphic = dDrawer.DrawStartChart(series_list, this.LegendBox.Location);
                            
                            // Runs once per series list. With LegendBox.IsAutoSetting it clears
                            // and rebuilds the boxes for all lists each time, then draws the
                            // legend again.
                            this.DrawLegendBox();
                            this.MakeWorflowMessages("히포차트 범례를 구성이 완료되었습니다.");

                            this.MakeWorflowMessages("공간 분석 시작");


                            // For a coordinate list, every list's graph area must be larger than
                            // DefaultLimitWidthCoordinate in both width and height. The first one
                            // too small is reported and ends the whole draw.
                            if (series_list.CoorcinateType == CoordinateType.Coordinate)
                            {
                                foreach (SeriesList ss in this.SeriesListDictionary)
                                {
                                    if (ss.GraphArea.GraphRectangle.Width <= Figures.DefaultLimitWidthCoordinate ||
                                        ss.GraphArea.GraphRectangle.Height <= Figures.DefaultLimitWidthCoordinate)
                                    {
                                        //그래프가 안들어 간다.
                                        this._ErrorMessage = "그래프를 그릴 수 있는 공간이 부족합니다. \r\n(좌표 차트: "+ss.ChartType.ToString()+")";
                                        this.MakeWorflowMessages("Error : 그래프를 그릴 수 있는 공간이 부족합니다.(좌표 차트: " + ss.ChartType.ToString() + ")");
                                        
                                        this.ReportError(this._ErrorMessage);
                                        
                                        return;
                                    }
                                    
                                }
                            }
                            else
                            {
                                // For other charts, each Pie or Pylamid series and each Gauge
                                // series is checked against its own limit on
                                // UnAxisFactor.InnerRectangles. Any one too small ends the draw.
                                IEnumerator<Series> Enumseries =
                                series_list.SeriesCollection.GetEnumerator();
                                
                                for (int u = 0; u < series_list.SeriesCollection.Count; u++)
                                {                                    
                                    if (Enumseries.MoveNext())
                                    {
                                        Series s = Enumseries.Current;

                                        if (s.ChartType == ChartType.Pie || s.ChartType == ChartType.Pylamid)
                                        {
                                            if (s.UnAxisFactor.InnerRectangles.Width <= Figures.DefaultLimitWidthUncoordinate ||
                                               s.UnAxisFactor.InnerRectangles.Height <= Figures.DefaultLimitWidthUncoordinate)
                                            {
                                                //그래프가 안들어 간다.
                                                this._ErrorMessage = "그래프를 그릴 수 있는 공간이 부족합니다. \r\n(비좌표 차트 : " + s.ChartType.ToString()+")";
                                                this.MakeWorflowMessages("Error : 그래프를 그릴 수 있는 공간이 부족합니다.(비좌표 차트: " + s.ChartType.ToString() + ")");
                                                this.ReportError(this._ErrorMessage);
                                                
                                                return;
                                            }
                                        }
                                        if (s.ChartType == ChartType.Gauge)
                                        {
                                            if (s.UnAxisFactor.InnerRectangles.Width <= Figures.DefaultLimitWidthUncoordinateGauge ||
                                               s.UnAxisFactor.InnerRectangles.Height <= Figures.DefaultLimitWidthUncoordinateGauge)
                                            {
                                                //그래프가 안들어 간다.
                                                this._ErrorMessage = "그래프를 그릴 수 있는 공간이 부족합니다. \r\n(비좌표 차트 : " + s.ChartType.ToString()+")";
                                                this.MakeWorflowMessages("Error : 그래프를 그릴 수 있는 공간이 부족합니다.(비좌표 차트: " + s.ChartType.ToString() + ")");
                                                this.ReportError(this._ErrorMessage);
                                                
                                                return;
                                            }
                                        }

                                    }
                                }//for
                            }

                            

                            this.MakeWorflowMessages("공간 분석 완료");


                            this.MakeWorflowMessages("히포차트 데이터 분석 완료");                           
 

                            //그래프 그리기
                            //여백 조절
                            float howmanyThree = 0;

                            // Extra room for 3D depth: the step depth times the series count when
                            // series stand side by side, or a single step for stacked lists and
                            // Gantt. A step of 10 with 3 series gives 30, and stacked gives 10.
                            if (series_list.IsShow3D.Equals(true))
                            {
                                howmanyThree = series_list.AxisFactor.ThreeDstepDepth * series_list.SeriesCollection.Count;

                                if (series_list.StackType != StackType.None || series_list.ChartType == ChartType.Gantt)
                                {                                    
                                    howmanyThree = series_list.AxisFactor.ThreeDstepDepth;
                                }
                            }
                            
                            #region 누적 체크
                            // One slot per X item for positive, negative and percent totals. All
                            // series of this list share these arrays through the ref overload, so
                            // each stacked series builds on the ones drawn before it.
                            float[] plus = new float[series_list.AxisFactor.XAxis.itemCount];
                            float[] minus = new float[series_list.AxisFactor.XAxis.itemCount];
                            float[] percent = new float[series_list.AxisFactor.XAxis.itemCount]; 
                            #endregion

                            if (series_list.SeriesCollection.Count > 0)
                            {                                
                                IEnumerator<Series> seris =
                                    series_list.SeriesCollection.GetEnumerator();
                                 
                                for (int k = 0; k < series_list.SeriesCollection.Count; k++)
                                {
                                    if (seris.MoveNext())
                                    {
                                        Series s = seris.Current;

                                        if (series_list.CoorcinateType == CoordinateType.Coordinate)
                                        {
                                            // Clip to the coordinate rectangle widened by the
                                            // depth on both sides and extended downward by it.
                                            // Coordinate (50, 40, 300, 200) with depth 30 clips to
                                            // (20, 40, 360, 230).
                                            RectangleF ClipZoneGraph =
                                                new RectangleF(series_list.AxisFactor.CoordinateRectangle.X - howmanyThree,
                                                    series_list.AxisFactor.CoordinateRectangle.Y,
                                                    series_list.AxisFactor.CoordinateRectangle.Width + howmanyThree * 2f,
                                                    series_list.AxisFactor.CoordinateRectangle.Height + howmanyThree);

                                            ChartGraphic.SetClip(ClipZoneGraph);
                                        }
                                        else
                                        {
                                            //비좌표 차트는 영역 무시
                                            ChartGraphic.SetClip(series_list.GraphArea.GraphRectangle);
                                        }

                                        // Circular, Cone and ImageBar share counter slot 2. Every
                                        // other type uses its enum value as the slot.
                                        if (s.ChartType == ChartType.Circular || s.ChartType == ChartType.Cone || s.ChartType==ChartType.ImageBar )
                                        {
                                            j = 2;
                                        }
                                        else
                                        {
                                            j = (int)s.ChartType;
                                        }

                                        // A new graph instance per series, disposed after its
                                        // labels are drawn.
                                        graph = gMaker.GetGraphInstance(s.ChartType);

                                        // Unstacked lists use the plain overload. Stacked and
                                        // fully stacked lists pass the shared accumulators by ref.
                                        if (series_list.StackType == StackType.None)
                                        {
                                            this.graph.DrawGraph(ChartGraphic, series_list, s);
                                        }
                                        else
                                        {
                                            this.graph.DrawGraph(ChartGraphic, series_list, s, ref plus, ref minus, ref percent);                                            
                                        }

                                        // The call after this log line passes the series' position
                                        // in the list and how many series of its slot were drawn
                                        // before it. Its return value replaces ChartGraphic.
                                        this.MakeWorflowMessages(s.Name + " 그래프를 그립니다 : " + s.ChartType.ToString() + ", 3D : " + series_list.IsShow3D.ToString() + ", Stacked : " + series_list.StackType.ToString());

                                        //그래프 그리기 시작
                                        ChartGraphic = graph.DrawGraph(intWhichGraph, howManyGraph[j]);

                                        // Labels are clipped to the graph area rather than the
                                        // coordinate rectangle, so they may extend into the area's
                                        // margins.
                                        ChartGraphic.SetClip(clipRect);
                                      
                                        #region 도형 수치 표시
                                        // Value labels are drawn only for coordinate lists, and
                                        // only for items with IsShowFigureText, at a position
                                        // derived from each item's FigurePoint.
                                        if (series_list.CoorcinateType == CoordinateType.Coordinate)
                                        {
                                                IEnumerator<SeriesItem> it =
                                                    s.items.GetEnumerator();

                                                for (int f = 0; f < s.items.Count; f++)
                                                {
                                                    if (it.MoveNext())
                                                    {
                                                        SeriesItem pm = it.Current;

                                                        if (pm.IsShowFigureText)
                                                        {
                                                            string whatFormat=string.Empty;
                                                            string showText=string.Empty;
                                                            string seriesItemName=string.Empty;
                                                            string seriesValue=string.Empty;

                                                            // int.MinValue means no decimal count was set.
                                                            // Otherwise the count is appended to the format
                                                            // string: if the figure format string were "N" and
                                                            // Decimalpoint 2, the result is "N2". Formatting
                                                            // uses the list's culture.
                                                            if (series_list.AxisFactor.YAxis.Decimalpoint == int.MinValue)
                                                            {
                                                                whatFormat = ChartUtility.GetFigureFormatString(series_list.AxisFactor.YAxis.FigureFormat);
                                                            }
                                                            else
                                                            {
                                                                whatFormat = ChartUtility.GetFigureFormatString(series_list.AxisFactor.YAxis.FigureFormat) + series_list.AxisFactor.YAxis.Decimalpoint.ToString();
                                                            }

                                                            seriesValue = pm.YValue.ToString(whatFormat, new System.Globalization.CultureInfo(series_list.CultureInfo.Name));

                                                            // Gantt labels show the whole days between start and
                                                            // end plus the suffix. A span of 3 days 12 hours
                                                            // shows "3 " and the suffix.
                                                            if (s.ChartType == ChartType.Gantt)
                                                            {
                                                                TimeSpan ss = pm.YDateTimeValue - pm.YStartDateTimeValue;
                                                                seriesValue = ss.Days + " "+series_list.Gantt.Suffix;
                                                            }
                                                            
                                                            seriesItemName = pm.Name;

                                                            // Name shows only the item name, Figure_Name shows
                                                            // the name with the value in brackets on a second
                                                            // line, and any other setting shows only the value.
                                                            if (series_list.AxisFactor.DisplayItemType == AxisDisplayItemType.Name)
                                                            {
                                                                showText = seriesItemName;
                                                            }
                                                            else if (series_list.AxisFactor.DisplayItemType == AxisDisplayItemType.Figure_Name)
                                                            {
                                                                showText = seriesItemName + "\r\n(" + seriesValue + ")";
                                                            }
                                                            else
                                                            {
                                                                showText = seriesValue;
                                                            }

                                                            float minusWidth = 0;
                                                            float minusHeight = 0;
                                                            float resultWidth = 0;
                                                            
                                                            // resultWidth is the column width for Column,
                                                            // Circular, StackedCircular, StackedColumn and Bar,
                                                            // half of it for Cone, and 0 for all other types.
                                                            if (s.ChartType == ChartType.Column || s.ChartType==ChartType.Circular ||
                                                                s.ChartType==ChartType.StackedCircular|| s.ChartType == ChartType.StackedColumn)
                                                            {
                                                                resultWidth = pm.Column.Width;
                                                            }
                                                            else if (s.ChartType==ChartType.Cone)
                                                            {
                                                                resultWidth = pm.Column.Width/2;
                                                            }
                                                            else if (s.ChartType == ChartType.Bar)
                                                            {
                                                                resultWidth = pm.Column.Width;
                                                            }

                                                            // Vertical charts shift the label left by its width
                                                            // less the column width: a 30-wide column and a
                                                            // 40-wide text give -10. Line and spline types use
                                                            // half the text width, so with width 0 the same text
                                                            // shifts -20 and centres on the point. Horizontal
                                                            // charts shift the label vertically instead.
                                                            if (series_list.CoordinativeDirection == CoordinativeDirection.Vertical)
                                                            {
                                                                minusWidth = resultWidth - ChartGraphic.MeasureString(showText, pm.Label.Font).Width;
                                                                if (s.ChartType == ChartType.Line || s.ChartType==ChartType.StackedLine ||
                                                                    s.ChartType==ChartType.Spline||s.ChartType==ChartType.StackedSpline)
                                                                {
                                                                    minusWidth = resultWidth - ChartGraphic.MeasureString(showText, pm.Label.Font).Width / 2;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                minusHeight = resultWidth - ChartGraphic.MeasureString(showText, pm.Label.Font).Height;
                                                            }

                                                            StringFormat sf = new StringFormat();                                                            
                                                            sf.FormatFlags = s.FigureStringFormatFlags;
                                                            
                                                            PointF dp = new PointF(pm.FigurePoint.X + minusWidth, pm.FigurePoint.Y + minusHeight);

                                                            float txtwidth = ChartGraphic.MeasureString(showText, pm.Label.Font).Width;
                                                            float txtheight = ChartGraphic.MeasureString(showText, pm.Label.Font).Height; 
                                                            
                                                            // Each location moves the label by one full text
                                                            // height or width from that point. Any other
                                                            // FigureTextLocation keeps the computed point.
                                                            if (s.FigureTextLocation == FigureTextLocation.Bottom)
                                                            {
                                                                dp = new PointF(dp.X, dp.Y + txtheight);
                                                            }
                                                            else if (s.FigureTextLocation == FigureTextLocation.Top)
                                                            {
                                                                dp = new PointF(dp.X, dp.Y - txtheight);
                                                            }
                                                            else if (s.FigureTextLocation == FigureTextLocation.Left)
                                                            {
                                                                dp = new PointF(dp.X - txtwidth, dp.Y);
                                                            }
                                                            else if (s.FigureTextLocation == FigureTextLocation.Right)
                                                            {
                                                                dp = new PointF(dp.X + txtwidth, dp.Y);
                                                            }

                                                            this.ChartGraphic.DrawString(showText,
                                                                pm.Label.Font, new SolidBrush(pm.Label.ForeColor),
                                                                dp, sf);
                                                        }
                                                    }
                                                }

                                                this.MakeWorflowMessages(s.Name + " 수치 표시 완료.");
                                        }
                                        #endregion


                                       
                                        #region IDispose
                                        // The graph is disposed only after the labels, which are
                                        // drawn from the item positions it has just produced.
                                        graph.Dispose();
                                        #endregion

                                        

                                        //increase                                        
                                        howManyGraph[j]++;
                                        intWhichGraph++;
                                    }
                                }
                            }
                            else
                            {
                                // A list with no series still gets DrawEndChart and counts as
                                // drawn.
                                this.MakeWorflowMessages("Error : 데이터가 없습니다. (Series 미구성)");
                            }

                            // The graph-area clip is restored before DrawEndChart, whose result
                            // becomes ChartGraphic.
                            ChartGraphic.SetClip(clipRect);
                            this.ChartGraphic = dDrawer.DrawEndChart(series_list);
                            }
                            finally
                            {
                                // The drawer is created before this try, so this check only skips
                                // disposal when the factory returned null.
                                if (dDrawer != null)
                                {
                                    dDrawer.Dispose();
                                }
                            }
                            #endregion

                            this.MakeWorflowMessages("히포차트 내부 그래프 그리기 완료");
                            this.MakeWorflowMessages("================== SeriesList " + i.ToString() + " 완료 ==================");
                        }
                    }                    
                }
                else
                {
                    // With no series lists nothing is drawn beyond the frame, and the run still
                    // ends as a success below.
                    this.MakeWorflowMessages("Error : 데이터가 없습니다. (SeriesList 미구성)");
                }

                this.MakeWorflowMessages("히포차트 생성 성공!");
                EntryType = System.Diagnostics.EventLogEntryType.Information;
                this._ErrorMessage = "Success : 히포차트 생성 성공";

                this._IsComplete = true;

                // Auto-dispose releases the brushes, pens and ChartGraphic after success.
                // ChartImage stays for the caller, but ChartGraphic can't be used to draw more.
                if (this.IsDisposable)
                {
                    this.MakeWorflowMessages("자동 리소스 헤제");
                    this.Dispose();
                }
            }
            catch (Exception ex)
            {
                // The log line carries the message, source, target site, stack trace and help link
                // of the exception.
                this.MakeWorflowMessages("Error : "+ex.Message+", "+ex.Source+", "+ex.TargetSite+", "+ex.StackTrace+", "+ex.HelpLink);
                this._ErrorMessage = "Fail : " + ex.Message;
                EntryType = System.Diagnostics.EventLogEntryType.Error;

                // Paints the failure into the inner area and sets _IsComplete false, as long as
                // ChartGraphic exists.
                this.ReportError(ex);

            }
            finally
            {
                // Runs after success, after exceptions and after every early return, so each
                // attempt's workflow log is written.
                if (this.IsFileLog)
                {
                    FileSystemLogHelper fhelper = new FileSystemLogHelper();
                    fhelper.WriteLog("ElvoLio WorkFlow Log", this._WorkFlowMessage, "",this.ChartID);
                }

                if (this.IsEventLog)
                {
                    // The event log entry gets the accumulated log plus the current time. Its
                    // entry type is Error only when an exception was caught.
                    EventLogHelper ehelper = new EventLogHelper();
                    ehelper.RegisterEventLog("ElvoLio", "ElvoLio WorkFlow Log", this._WorkFlowMessage + ", " + System.DateTime.Now.ToString(), EntryType);
                }
            }
        }
        #endregion

        
        #region 각각 영역 계산 메소드
        /// <summary>
        /// 각각 영역을 계산할 경우 각 영역 정보 생성
        /// </summary>
        private void SetGraphAreas()
        {
            // Nothing happens for a null or empty dictionary, and any Direction other than
            // Vertical or Horizontal assigns no rectangles.
            if (this.SeriesListDictionary != null && this.SeriesListDictionary.Count > 0)
            {
                int j=this.SeriesListDictionary.Count;
                int k = 0;

                float whereWidth = 0.0f;
                float whereY = 0.0f;
                float sizeWidth = 0.0f;
                float sizeHeight = 0.0f;
                // Fixed 9-pixel margin inside the inner rectangle.
                float round = 9f;//여백

                IEnumerator<SeriesList> ss =
                    this.SeriesListDictionary.GetEnumerator();

                if (this.Direction == GraphAreaLocation.Vertical)
                {
                    // Vertical stacks the areas top to bottom. Example with inner (20, 40, 400,
                    // 300), CgraphSpan 10 and 2 lists: width 400 - 10 - 18 = 372, height 300 / 2 -
                    // 10 = 140, x 30, y 49.
                    sizeWidth = this.Layout.InnerRectangle.Width - CgraphSpan - 2 * round;
                    sizeHeight = this.Layout.InnerRectangle.Height / j - CgraphSpan;
                    
                    whereWidth = this.Layout.InnerRectangle.Left + CgraphSpan;
                    whereY = this.Layout.InnerRectangle.Top + round;
                }
                else if (Direction == GraphAreaLocation.Horizontal)
                {
                    // Horizontal puts the areas side by side. With inner (20, 40, 400, 300),
                    // CgraphSpan 10 and 2 lists: width (400 - 18) / 2 = 191, height 300 - 20 =
                    // 280, y 50, x 29.
                    sizeWidth = (this.Layout.InnerRectangle.Width - 2 *round )/j;
                    sizeHeight = this.Layout.InnerRectangle.Height - 2 * CgraphSpan;

                    whereY = this.Layout.InnerRectangle.Top + CgraphSpan;
                    whereWidth = this.Layout.InnerRectangle.Left + round;
                }
                
                for (int i = 0; i < this.SeriesListDictionary.Count; i++)
                {
                    if (ss.MoveNext())
                    {
                        SeriesList ser = ss.Current;
                        
                        if (this.Direction == GraphAreaLocation.Vertical)
                        {
                            // The first area moves down by half a span, and each later one by a
                            // full area height. Continuing the vertical example: y 54 for the
                            // first list, then 194.
                            if (k == 0)
                            {
                                whereY = whereY + (CgraphSpan / 2);
                            }
                            else
                            {
                                whereY = whereY + sizeHeight;
                            }

                            // The last area loses the bottom margin, so the example's second area
                            // is 140 - 9 = 131 high: (39, 194, 372, 131).
                            if (k == this.SeriesListDictionary.Count - 1)
                            {
                                sizeHeight = sizeHeight - round;
                            }

                            // A list title takes a strip of its measured text height at the top of
                            // the area, and the graph rectangle shrinks by the same height.
                            if (String.IsNullOrEmpty(ser.GraphTitle.Label.Text))
                            {
                                ser.GraphArea.GraphRectangle = new RectangleF(whereWidth + round, whereY,
                                sizeWidth, sizeHeight);
                            }
                            else
                            {
                                SizeF resultSize = ChartGraphic.MeasureString(ser.GraphTitle.Label.Text, ser.GraphTitle.Label.Font);

                                float resultTxtHeight = resultSize.Height;

                                RectangleF GrapHeader =
                                    new RectangleF(whereWidth + round, whereY, sizeWidth, resultTxtHeight);

                                StringFormat titleStringFormat = new StringFormat();
                                titleStringFormat.Trimming = StringTrimming.EllipsisCharacter;
                                titleStringFormat.Alignment = ser.GraphTitle.TitleAlign;
                                titleStringFormat.LineAlignment = StringAlignment.Center;
                                titleStringFormat.FormatFlags = StringFormatFlags.DisplayFormatControl;

                                using (SolidBrush br = new SolidBrush(ser.GraphTitle.Label.ForeColor))
                                {
                                    this.ChartGraphic.DrawString(ser.GraphTitle.Label.Text,
                                                        ser.GraphTitle.Label.Font, br, GrapHeader, titleStringFormat);
                                }

                                ser.GraphArea.GraphRectangle = new RectangleF(whereWidth + round, whereY + resultTxtHeight,
                                sizeWidth, sizeHeight - resultTxtHeight);
                            }
                        }
                        else if (this.Direction == GraphAreaLocation.Horizontal)
                        {
                            // Continuing the horizontal example: x 34 for the first list, then
                            // 225. The areas are (34, 50, 191, 280) and (225, 50, 191, 280).
                            if (k == 0)
                            {
                                whereWidth = whereWidth + (CgraphSpan / 2);
                            }
                            else
                            {
                                whereWidth = whereWidth + sizeWidth;
                            }

                            // Horizontal areas start at whereWidth, while their title strip starts
                            // at whereWidth + 9.
                            if (String.IsNullOrEmpty(ser.GraphTitle.Label.Text))
                            {
                                ser.GraphArea.GraphRectangle = new RectangleF(whereWidth, whereY,
                                sizeWidth, sizeHeight);
                            }
                            else
                            {
                                float resultTxtHeight = ChartGraphic.MeasureString(ser.GraphTitle.Label.Text, ser.GraphTitle.Label.Font).Height;

                                RectangleF GrapHeader =
                                    new RectangleF(whereWidth + round, whereY, sizeWidth, resultTxtHeight);

                                StringFormat titleStringFormat = new StringFormat();
                                titleStringFormat.Trimming = StringTrimming.EllipsisCharacter;
                                titleStringFormat.Alignment = ser.GraphTitle.TitleAlign;
                                titleStringFormat.LineAlignment = StringAlignment.Center;
                                titleStringFormat.FormatFlags = StringFormatFlags.DisplayFormatControl;

                                using (SolidBrush br = new SolidBrush(ser.GraphTitle.Label.ForeColor))
                                {
                                    this.ChartGraphic.DrawString(ser.GraphTitle.Label.Text,
                                                        ser.GraphTitle.Label.Font, br, GrapHeader, titleStringFormat);
                                }

                                ser.GraphArea.GraphRectangle = new RectangleF(whereWidth, whereY + resultTxtHeight,
                                sizeWidth, sizeHeight - resultTxtHeight);
                            }
                        }
                        
                        k++;
                    }
                }
            }
        }
        #endregion

        #region 그래프 영역 그리기
        private void DrawGraphArea(RectangleF GraphZone, Color backcolor, Color backlinecolor)
        {
            // Fills the area and draws a 1-pixel outline. The brush and pen replace the previous
            // area's ones in the fields.
            SolBrushgraphAreaBackColor = new SolidBrush(backcolor);
            ChartGraphic.FillRectangle(SolBrushgraphAreaBackColor,GraphZone);

            PengraphAreaBorderColor = new Pen(backlinecolor);
            this.ChartGraphic.DrawRectangle(PengraphAreaBorderColor, GraphZone.X, GraphZone.Y, GraphZone.Width, GraphZone.Height);
        }
        #endregion
        
        #region 배경 사각형 그리기

        private Brush GetBackColor(SolidBrush bckBrush)
        {
            // Gradation draws a vertical gradient from the back colour at the top of the chart to
            // white at the bottom. Otherwise the passed brush itself is returned, and
            // DrawFullRectangle disposes whatever this returns.
            if (this.Designer.IsGradation == true)
            {
                LinearGradientBrush br = new LinearGradientBrush(new PointF(this.Width2 / 2, 0), new PointF(this.Width2 / 2, this.Height2), bckBrush.Color, Color.White);
                return br;
            }
            else
            {
                return bckBrush;
            }
        }

        // Left : x, Top : y, Width , Height
        private Point[] GetBackLineArray(int Left, int Top, int Width, int Height)
        {
            // Corner points in the order top-left, top-right, bottom-right, bottom-left.
            Point[] arr = new Point[]
			{				
				new Point(Left		,Top),
				new Point(Left + Width	,Top),
				new Point(Left+Width	,Top + Height),
				new Point(Left, Top + Height)
			};            
		
            return arr;            
        }

        /// <summary>
        /// Eight points outlining a rectangle whose corners are cut 7 pixels in. Each edge is inset
        /// by CurvedSPan, and drawing them as a closed curve with Tension rounds the cuts. For (0,
        /// 0, 100, 50, 0): (7,0), (93,0), (100,7), (100,43), (93,50), (7,50), (0,43), (0,7).
        /// </summary>
        private PointF[] GetBackRoundLineArray(float Left, float Top, float Width, float Height,int CurvedSPan)
        {
            int folderAgree = 7;
            PointF[] arr = new PointF[]
			{				
				new PointF(Left+folderAgree	,Top+CurvedSPan),
				new PointF(Left + Width-folderAgree	,Top+CurvedSPan),

                new PointF(Left+Width-CurvedSPan	,Top + folderAgree),
                new PointF(Left+Width-CurvedSPan	,Top + Height-folderAgree),

                new PointF(Left+Width-folderAgree	,Top+Height - CurvedSPan),
				new PointF(Left + folderAgree	,Top+Height - CurvedSPan),

                new PointF(Left+CurvedSPan	,Top + Height-folderAgree),
                new PointF(Left+CurvedSPan	,Top + folderAgree),
			};
            
            return arr;
        }

        /// <summary>
        /// Nine points: three corners are cut by the fixed 7, while the top-right corner uses
        /// FolderAgree and an extra point so it steps down and then out. With (0, 0, 100, 50, 1, 1,
        /// 8): (7,1), (92,1), (92,8), (99,8), (99,43), (93,49), (7,49), (1,43), (1,7).
        /// </summary>
        private PointF[] GetBackRoundDesingLineArray(float Left, float Top, float Width, float Height, float CurvedSPan, float CurvedSPan2,float FolderAgree)
        {
            int folderAgree = 7;
            float yA = Left + 0;

            PointF[] arr = new PointF[]
			{				
				new PointF(Left +folderAgree ,Top+CurvedSPan), //top -> left
				new PointF(Left + Width -FolderAgree	,Top+CurvedSPan2), //left -> right

                new PointF(Left+Width-FolderAgree	, Top + FolderAgree), //right top
                new PointF(Left+Width-CurvedSPan2	,Top + FolderAgree), //right top -> top right

                new PointF(yA + Width-CurvedSPan	,Top + Height-folderAgree), //top right -> bottom right
                new PointF(yA + Width-folderAgree	,Top+Height - CurvedSPan), //bottom right -> right bottom

                new PointF(yA + folderAgree	,Top+Height - CurvedSPan2),//bottom right -> bottoom
				new PointF(yA + CurvedSPan2	,Top + Height-folderAgree),//bottom  ==> left bottom

                new PointF(Left+CurvedSPan	,Top + folderAgree),//left ~~> left top
            };
			 return arr;
        }
#endregion

        #region 범례 그리기
        /// <summary>
        /// Builds one LegendBoxItem per series list (when auto setting is on), places each box,
        /// then hands everything to LegendBoxDrawer. It relies on LegendItemSetCount, Header.Width
        /// and TotalLegendItemStairCount computed earlier by DrawInnerRectangle.
        /// </summary>
        private void DrawLegendBox()
        {
            ICoordinatable icoord;
            LegendBoxItem aBoxItem;

            GraphFactory gFactory = new GraphFactory();
            String format = String.Empty;

             //Height 조정 관련
            PointF wp= new PointF();
            // wYTip is the next free Y for the current box. The array below keeps one next free Y
            // per column of groups.
            float wYTip = 0;
            float[] wYLagerTip = new float[LegendBox.LegendItemSetCount];
            // When auto setting is on, the items are rebuilt from the data each time. Otherwise
            // the existing items are read by index and kept.
            if (LegendBox.IsAutoSetting)
            {
                LegendBox.LegendBoxItems.Clear();
            }

            // Locations without a case here leave the start point at (0, 0).
            switch(this.LegendBox.Location)
            {
                case LegendLocation.Default:
                    wp = new PointF(this.Layout.InnerRectangle.Right+5, this.Layout.InnerRectangle.Top);                     
                break;
                case LegendLocation.Left:
                wp = new PointF(this.InnerRecPaddings[0], this.Layout.InnerRectangle.Top);                     
                break;
                case LegendLocation.Top:
                wp = new PointF(this.Layout.InnerRectangle.Left+5, this.Layout.TitleRectangle.Bottom+5);
                break;
                case LegendLocation.Bottom:
                wp = new PointF(this.Layout.InnerRectangle.Left+5, this.Layout.InnerRectangle.Bottom+5);
                break;
            }
                
            // The legend rectangle also serves as the clip when the legend is drawn, which hides
            // rows beyond the capped height.
            this.Layout.LegendRectangle = new RectangleF(wp, new SizeF(LegendBox.Width,LegendBox.Height));

            //height
            float wHeaderWidth = LegendBox.Header.Width;
            wYTip = wp.Y;
            if (LegendBox.IsShowHeader)
            {
                // The first row starts below the header when the header is shown.
                wYTip = wp.Y + Figures.LegendHeaderHeight;
            }

            for (int i = 0; i < wYLagerTip.Length; i++)
            {
                wYLagerTip[i] = wYTip;
            }
            //hegiht
            float wx = wp.X;

            IEnumerator<SeriesList> serList =
                this.SeriesListDictionary.GetEnumerator();

            // i is both the group key written into every row and the index of the existing box
            // when auto setting is off.
            for (int i = 0; i < this.SeriesListDictionary.Count; i++)
            {
                if (serList.MoveNext())
                {
                    SeriesList seriesList = serList.Current;

                    icoord = gFactory.GetGraphInstance(seriesList.ChartType);

                    if (this.LegendBox.IsAutoSetting)
                    {
                        aBoxItem = new LegendBoxItem();
                        
                        if (icoord.GetCoordinateType() == CoordinateType.Coordinate || seriesList.ChartType == ChartType.Radar || seriesList.ChartType == ChartType.Gauge)
                        {
                            int seriesCount = 0;
                            // all is the sum of every item of every series, hidden series
                            // included; it is the base for the percent column. Series totals of 30
                            // and 70 give 30 and 70 percent. If every value is 0, 0 / 0 gives NaN.
                            float all = 0;
                            foreach (Series se in seriesList.SeriesCollection)
                            {
                                foreach (SeriesItem seriesItem in se.items)
                                {
                                    all = all + seriesItem.YValue;//합 구하기
                                }                               
                            }

                            foreach (Series se in seriesList.SeriesCollection)
                            {
                                if (se.LegendVisible)
                                {
                                    float resultVal = 0;
                                    
                                    // Percent format: the figure format string plus
                                    // PercentDecimalPoint, or plus "0" for the Number format.
                                    format = ChartUtility.GetFigureFormatString(this.LegendBox.FigureFormat) + (this.LegendBox.FigureFormat != FigureFormat.Number ? this.LegendBox.PercentDecimalPoint.ToString() : "0");

                                    if (se.ChartType == ChartType.None)
                                    {
                                        se.ChartType = seriesList.ChartType;
                                    }

                                    float seriesTotal = 0;

                                    foreach (SeriesItem seriesItem in se.items)
                                    {
                                        seriesTotal = seriesTotal + seriesItem.YValue;//합 구하기
                                    }

                                    LegendRow wit = new LegendRow(this.LegendBox.LegendFormat);
                                    
                                    wit.Item = new LegendItem();
                                    // The icon colour comes from the series colour and the index
                                    // among visible series. The series line colour is then set to
                                    // it, so the drawn line matches its legend icon.
                                    wit.Item.IconColor = new GraphColor(se.SeriesColor,seriesCount).GraphColorItems.MainColor;

                                    se.Line.LineColor = wit.Item.IconColor;//라인 색 맞추기

                                    wit.Item.SeriesNumber = i.ToString();//Grouping용 Key값 설정
                                    wit.Item.Label.Text = se.Name;
                                    wit.Item.Label.ForeColor = se.ForeColor;
                                    wit.Item.Line = se.Line;
                                    wit.Item.Column = se.Column;
                                    wit.Item.Point = se.Points;

                                    wit.Item.Label.Font = new Font(Figures.HippoFontFamily, 8f, FontStyle.Regular);
                                    wit.Item.LegendBoxType = se.ChartType;
                                    wit.Item.AreaType = seriesList.AreaType;
                                    wit.Item.IsUse3D = seriesList.IsShow3D;

                                    // Percent is always the series' share of the list total. The
                                    // value column then shows the sum or the average, or keeps the
                                    // percent for any other ValueType.
                                    resultVal = 100 * (seriesTotal / all);
                                    wit.Item.Percent = resultVal.ToString(format, new System.Globalization.CultureInfo(seriesList.CultureInfo.Name));

                                    if (this.LegendBox.ValueType == LegendValueType.Sum)
                                    {
                                        resultVal = seriesTotal;
                                    }
                                    else if (this.LegendBox.ValueType == LegendValueType.Average)
                                    {
                                        // Average is the series total over its item count: items
                                        // 10, 20 and 30 give 60 / 3 = 20.
                                        resultVal = seriesTotal / se.items.Count;
                                    }

                                    // Rounded to ValueDecimalPoint digits, or to 0 digits when
                                    // unset. Math.Round uses banker's rounding here, so 2.5
                                    // becomes 2 and 3.5 becomes 4.
                                    float rounded = (float)Math.Round(resultVal, this.LegendBox.ValueDecimalPoint == int.MinValue ? 0 : this.LegendBox.ValueDecimalPoint);
                                    wit.Item.Value = rounded.ToString();

                                    aBoxItem.Rows.Add(wit);

                                    seriesCount++;
                                }
                            }

                            // Y-axis markers become line-type rows that show the marker value.
                            // X-axis markers follow below in the same form.
                            foreach (AxisMarker am in seriesList.AxisFactor.YAxis.Markers)
                            {
                                if (am.LegendVisible)
                                {
                                    LegendRow wit = new LegendRow(this.LegendBox.LegendFormat);
                                    wit.ItemRectangle = new RectangleF();
                                    
                                    wit.Item.SeriesNumber = i.ToString();//Grouping용 Key값 설정
                                    wit.Item.Label.Text = am.Label.Text;
                                    wit.Item.Label.ForeColor = am.Label.ForeColor;
                                    wit.Item.Line = am.Line;

                                    wit.Item.Label.Font = new Font(Figures.HippoFontFamily, 8f, FontStyle.Regular);
                                    wit.Item.LegendBoxType = ChartType.Line; //임시
                                    wit.Item.IsUse3D = seriesList.IsShow3D;

                                    wit.Item.Value = am.Value.ToString();

                                    aBoxItem.Rows.Add(wit);
                                }
                            }

                            foreach (AxisMarker am in seriesList.AxisFactor.XAxis.Markers)
                            {
                                if (am.LegendVisible)
                                {
                                    LegendRow wit = new LegendRow(this.LegendBox.LegendFormat);
                                    wit.ItemRectangle = new RectangleF();

                                    wit.Item.SeriesNumber = i.ToString();//Grouping용 Key값 설정
                                    wit.Item.Label.Text = am.Label.Text;
                                    wit.Item.Label.ForeColor = am.Label.ForeColor;
                                    wit.Item.Line = am.Line;

                                    wit.Item.Label.Font = new Font(Figures.HippoFontFamily, 8f, FontStyle.Regular);
                                    wit.Item.LegendBoxType = ChartType.Line; //임시
                                    wit.Item.IsUse3D = seriesList.IsShow3D;

                                    wit.Item.Value = am.Value.ToString();

                                    aBoxItem.Rows.Add(wit);
                                }
                            }

                            
                            foreach (AnalysisItem ai in seriesList.AxisFactor.YAxis.AnalysisItems.Values)
                            {
                                if (ai.Visible && ai.LegendVisible)
                                {
                                    LegendRow wit = new LegendRow(this.LegendBox.LegendFormat);
                                    wit.ItemRectangle = new RectangleF();

                                    string seriesValue = string.Empty;

                                    // Analysis rows get fixed English captions by category. Their
                                    // value uses the figure format plus ValueDecimalPoint, or
                                    // plain ToString for the Number format.
                                    switch (ai.AnalysisCategory)
                                    {
                                        case AnalysisCategory.Average:
                                            wit.Item.Label.Text = "Average";
                                            break;
                                        case AnalysisCategory.Max:
                                            wit.Item.Label.Text = "Maximum";
                                            break;
                                        case AnalysisCategory.Min:
                                            wit.Item.Label.Text = "Minimum";
                                            break;
                                        case AnalysisCategory.Median:
                                            wit.Item.Label.Text = "Median";
                                            break;
                                        case AnalysisCategory.StandardDeviation:
                                            wit.Item.Label.Text = "StandardDeviation";
                                            break;
                                        case AnalysisCategory.Sum:
                                            wit.Item.Label.Text = "Summary";
                                            break;
                                        case AnalysisCategory.Variance:
                                            wit.Item.Label.Text = "Variance";
                                            break;
                                    }

                                    wit.Item.SeriesNumber = i.ToString();//Grouping용 Key값 설정
                                    wit.Item.Label.ForeColor = ai.Label.ForeColor;
                                    wit.Item.Line = ai.Line;

                                    wit.Item.Label.Font = new Font(Figures.HippoFontFamily, 8f, FontStyle.Regular);
                                    wit.Item.LegendBoxType = ChartType.Line;

                                    wit.Item.IsUse3D = seriesList.IsShow3D;

                                    if (this.LegendBox.FigureFormat != FigureFormat.Number)
                                    {
                                        string whatFormat = string.Empty;

                                        if (this.LegendBox.ValueDecimalPoint == int.MinValue)
                                        {
                                            whatFormat = ChartUtility.GetFigureFormatString(this.LegendBox.FigureFormat);
                                        }
                                        else
                                        {
                                            whatFormat = ChartUtility.GetFigureFormatString(this.LegendBox.FigureFormat) + this.LegendBox.ValueDecimalPoint.ToString();
                                        }

                                        seriesValue = ai.Value.ToString(whatFormat);
                                    }
                                    else
                                    {
                                        seriesValue = ai.Value.ToString();
                                    }

                                    wit.Item.Value = seriesValue;
                                    aBoxItem.Rows.Add(wit);
                                }
                            }

                            // Y-axis areas become column-type rows in the area's back colour, with
                            // a range text such as "10-20". X-axis areas follow below in the same
                            // form.
                            foreach (AxisArea ar in seriesList.AxisFactor.YAxis.Areas)
                            {
                                if (ar.LegendVisible)
                                {
                                    LegendRow wit = new LegendRow(this.LegendBox.LegendFormat);
                                    wit.ItemRectangle = new RectangleF();

                                    wit.Item.SeriesNumber = i.ToString();//Grouping용 Key값 설정
                                    wit.Item.Label.Text = ar.Label.Text;
                                    wit.Item.Label.ForeColor = ar.Label.ForeColor;
                                    wit.Item.Line = ar.Line;

                                    wit.Item.Label.Font = new Font(Figures.HippoFontFamily, 8f, FontStyle.Regular);

                                    wit.Item.IconColor = ar.BackColor;//아이콘 색
                                    wit.Item.LegendBoxType = ChartType.Column; //임시
                                    wit.Item.IsUse3D = seriesList.IsShow3D;

                                    wit.Item.Value = ar.StartValue.ToString()+"-"+ar.EndValue.ToString();

                                    aBoxItem.Rows.Add(wit);
                                }
                            }

                            foreach (AxisArea ar in seriesList.AxisFactor.XAxis.Areas)
                            {
                                if (ar.LegendVisible)
                                {
                                    LegendRow wit = new LegendRow(this.LegendBox.LegendFormat);
                                    wit.ItemRectangle = new RectangleF();

                                    wit.Item.SeriesNumber = i.ToString();//Grouping용 Key값 설정
                                    wit.Item.Label.Text = ar.Label.Text;
                                    wit.Item.Label.ForeColor = ar.Label.ForeColor;
                                    wit.Item.Line = ar.Line;

                                    wit.Item.Label.Font = new Font(Figures.HippoFontFamily, 8f, FontStyle.Regular);

                                    wit.Item.IconColor = ar.BackColor;//아이콘 색
                                    wit.Item.LegendBoxType = ChartType.Column; //임시
                                    wit.Item.IsUse3D = seriesList.IsShow3D;

                                    wit.Item.Value = ar.StartValue.ToString() + "-" + ar.EndValue.ToString();

                                    aBoxItem.Rows.Add(wit);
                                }
                            }
                            
                        }
                        else
                        {
                            // Pie-like lists get one row per item. The percent is the item's share
                            // of its own series: 25 of a 200 total gives 12.5.
                            foreach (Series se in seriesList.SeriesCollection)
                            {
                                if (this.LegendBox.PercentDecimalPoint == int.MinValue)
                                {
                                    format = ChartUtility.GetFigureFormatString(FigureFormat.Number);
                                }
                                else
                                {
                                    format = ChartUtility.GetFigureFormatString(FigureFormat.Number) + this.LegendBox.PercentDecimalPoint.ToString();
                                }

                                if (se.LegendVisible)
                                {
                                    if (se.ChartType == ChartType.None)
                                    {
                                        se.ChartType = seriesList.ChartType;
                                    }

                                    float seriesTotal = 0;

                                    foreach (SeriesItem seriesItem in se.items)
                                    {
                                        seriesTotal = seriesTotal + seriesItem.YValue;//합 구하기
                                    }

                                    int seColorI = 0;
                                    float resultVal = 0;
                                    foreach (SeriesItem seriesItem in se.items)
                                    {
                                         LegendRow wit = new LegendRow(this.LegendBox.LegendFormat);
                                         wit.ItemRectangle = new RectangleF();

                                         resultVal = 100 * (seriesItem.YValue / seriesTotal);
                            
                                         wit.Item = new LegendItem();
                                         wit.Item.SeriesNumber = i.ToString();//Grouping용 Key값 설정
                                         // Colour index counts items within the series, so each
                                         // slice gets its own palette colour.
                                         wit.Item.IconColor = new GraphColor(seriesItem.ItemColor, seColorI).GraphColorItems.MainColor;
                                         wit.Item.Label.Text = seriesItem.Name;
                                         wit.Item.Label.ForeColor = se.ForeColor;
                                         wit.Item.Line = se.Line;
                                         wit.Item.Column = seriesItem.Column;
                                        wit.Item.Point = seriesItem.Points;

                                        wit.Item.Label.Font = new Font(Figures.HippoFontFamily, 8f, FontStyle.Regular);
                                        wit.Item.LegendBoxType = se.ChartType;
                                        wit.Item.AreaType = seriesList.AreaType;
                                        wit.Item.IsUse3D = seriesList.IsShow3D;

                                        wit.Item.Value = seriesItem.YValue.ToString();

                                        wit.Item.Percent = resultVal.ToString(format, new System.Globalization.CultureInfo(seriesList.CultureInfo.Name));
                            
                                        aBoxItem.Rows.Add(wit);
                                        seColorI++;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Without auto setting, box i must already exist in LegendBoxItems; it is
                        // repositioned but its rows are kept.
                        aBoxItem = this.LegendBox.LegendBoxItems[i];
                    }
                    
                    //그룹 모드 일 때 위치 달라짐
                    if (this.LegendBox.Location == LegendLocation.Top || LegendBox.Location == LegendLocation.Bottom)
                    {
                        // Grouped Top or Bottom legends place list i in column i %
                        // LegendItemSetCount. With 2 columns, a header width of 120 and a start x
                        // of 25, list 0 sits at x 25, list 1 at 25 + 120 - 5 = 140, and list 2
                        // under list 0.
                        if (this.LegendBox.IsGrouping)
                        {                            
                            if (this.LegendBox.LegendItemSetCount==1)
                            {
                                wx = wp.X;
                                wYTip = wYLagerTip[(i % this.LegendBox.LegendItemSetCount)];
                            }
                            else if((i % this.LegendBox.LegendItemSetCount)==0)
                            {
                                wx = wp.X;
                                wYTip = wYLagerTip[(i % this.LegendBox.LegendItemSetCount)];
                            }

                            else
                            {
                                wx = wp.X + wHeaderWidth * (i % this.LegendBox.LegendItemSetCount) - 5;
                                wYTip = wYLagerTip[(i % this.LegendBox.LegendItemSetCount)];
                            }

                            // Each box is one group wide (less 5) and as tall as its rows.
                            aBoxItem.BoxRectangle = new RectangleF(wx, wYTip, wHeaderWidth-5, aBoxItem.Rows.Count * Figures.LegendBoxHeight);

                            // The column's next free Y moves down by the box's rows plus one
                            // spacer row.
                            wYLagerTip[(i % this.LegendBox.LegendItemSetCount)] = wYLagerTip[(i % this.LegendBox.LegendItemSetCount)] + (aBoxItem.Rows.Count + 1) * Figures.LegendBoxHeight;//넓이 증가   
                        }
                        else
                        {
                            // Ungrouped Top or Bottom uses one box spanning the legend, as tall as
                            // the stair count worked out in DrawInnerRectangle.
                            aBoxItem.BoxRectangle = new RectangleF(wx, wYTip, this.LegendBox.Width, this.LegendBox.TotalLegendItemStairCount * Figures.LegendBoxHeight);
                       
                       }                
                    }
                    else
                    {
                        // Side legends stack the boxes vertically with a 15-pixel gap between
                        // them.
                        aBoxItem.BoxRectangle = new RectangleF(wx, wYTip, LegendBox.Width, aBoxItem.Rows.Count * Figures.LegendBoxHeight);
                        //아이템에 사각형 좌표 할당 작업
                        wYTip = wYTip + aBoxItem.Rows.Count * Figures.LegendBoxHeight + 15;//높이 증가//15는 띄우기
                    }
                    

                    // Added in list order, so index i matches list i on later calls without auto
                    // setting.
                    if (this.LegendBox.IsAutoSetting) this.LegendBox.LegendBoxItems.Add(aBoxItem);
                }
            }

            // Clipping to the legend rectangle keeps oversized legends out of the graph. The clip
            // stays set until the series loop sets its own.
            if (this.LegendBox.Visible && this.LegendBox.LegendBoxItems.Count > 0)
            {
                using (LegendBoxDrawer lbd = new LegendBoxDrawer())
                {
                    ChartGraphic.SetClip(this.Layout.LegendRectangle);
                    lbd.DrawLegendBox(this.ChartGraphic, this.LegendBox, wp);
                }
            }                       
        }
        #endregion      

       

        #region Error Report
        /// <summary>
        /// Paints a white box 5 pixels inside the inner rectangle and draws the failure prefix and
        /// exception message centred in it. Nothing happens when ChartGraphic is null.
        /// </summary>
        private void ReportError(Exception ex)
        {
            if (this.ChartGraphic != null)
            {
                string textContents = "";

                StringFormat WarningStringFormat = new StringFormat();
                WarningStringFormat.Alignment = System.Drawing.StringAlignment.Center;
                WarningStringFormat.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;
                WarningStringFormat.LineAlignment = System.Drawing.StringAlignment.Center;
                WarningStringFormat.FormatFlags = System.Drawing.StringFormatFlags.DisplayFormatControl;
                textContents += " ※차트 생성에 실패했습니다 : \r\n";               
                textContents += ex.Message;

                // Inner (20, 40, 300, 200) gives the message box (25, 45, 290, 190). The clip is
                // set to it so the text can't spill out.
                RectangleF InnerZone3 = new RectangleF(this.Layout.InnerRectangle.X + 5, this.Layout.InnerRectangle.Y + 5,
                this.Layout.InnerRectangle.Width - 10f, this.Layout.InnerRectangle.Height - 10f);

                this.ChartGraphic.SetClip(InnerZone3);
                using (SolidBrush de = new SolidBrush(Color.FromArgb(255, Color.White)))
                {
                    this.ChartGraphic.FillRectangle(de, InnerZone3);
                }                               

                this.ChartGraphic.DrawString(
                    textContents
                     , new Font(Figures.HippoFontFamily, 8, FontStyle.Regular)
                     , new SolidBrush(Color.Black), InnerZone3, WarningStringFormat);

                this._IsComplete = false;
            }
        }

        /// <summary>
        /// Same white message box as the exception overload, with the message alone and no prefix.
        /// </summary>
        private void ReportError(string message)
        {
            if (this.ChartGraphic != null)
            {                
                StringFormat WarningStringFormat = new StringFormat();
                WarningStringFormat.Alignment = System.Drawing.StringAlignment.Center;
                WarningStringFormat.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;
                WarningStringFormat.LineAlignment = System.Drawing.StringAlignment.Center;
                WarningStringFormat.FormatFlags = System.Drawing.StringFormatFlags.DisplayFormatControl;

                RectangleF InnerZone3 = new RectangleF(this.Layout.InnerRectangle.X + 5, this.Layout.InnerRectangle.Y + 5,
                this.Layout.InnerRectangle.Width - 10f, this.Layout.InnerRectangle.Height - 10f);

                this.ChartGraphic.SetClip(InnerZone3);
                using (SolidBrush de = new SolidBrush(Color.FromArgb(255, Color.White)))
                {
                    this.ChartGraphic.FillRectangle(de, InnerZone3);
                }

                this.ChartGraphic.DrawString(
                    message
                     , new Font(Figures.HippoFontFamily, 8, FontStyle.Regular)
                     , new SolidBrush(Color.Black), InnerZone3, WarningStringFormat);

                this._IsComplete = false;
            }
        }
        #endregion

        private void MakeWorflowMessages(string message)
        {
            // Each entry starts a new line with the current step number, so the log begins with a
            // line break. With step 0 the first entry is "\r\n0. " followed by the message.
            this._WorkFlowMessage = this._WorkFlowMessage + "\r\n" + this._WorkFlowStepIndex.ToString() + ". " + message;
            this._WorkFlowStepIndex++;
        }

        #endregion
        #region 데이타 테이블 커스텀
        public DataTable ChartSource
        {
            get
            {
                return this._ChartSource; 
            }
            set
            {
                this._ChartSource = value; 
            }
        }

        public string NameColumn
        {
            get
            {
                return this._NameColumn;
            }
            set
            {
                this._NameColumn = value;
            }
            
        }

        public String[] ValueColumns
        {
            get
            {
                return this._ValueColumns;
            }
            set
            {
                this._ValueColumns = value;
            }
        }
        #endregion

        #region 자원 헤제
        /// <summary>
        /// 자원헤제
        /// </summary>
        public void Dispose()
        {
            // Releases the brushes and pens, then ChartGraphic. ChartImage isn't disposed here, so
            // the rendered bitmap stays available.
            this.DisposeResource();

            if (this.ChartGraphic != null)
            {
                this.ChartGraphic.Dispose();//그래픽 클리어
            }            
        }

        /// <summary>
        /// Each field is null-checked because some are created only by drawing steps, such as
        /// DrawFullRectangle and DrawGraphArea.
        /// </summary>
        private void DisposeResource()
        {
            if (brBackColor!=null)
            {
                brBackColor.Dispose();
            }

            if (pnBorderLineColor!=null)
            {
                pnBorderLineColor.Dispose();
            }

            if (brTitleColor!=null)
            {
                 brTitleColor.Dispose();
            }

            if (brLogoColor != null)
            {
                brLogoColor.Dispose();
            }

            if (this.brInnerBackColor!=null)
            {    
                brInnerBackColor.Dispose();
            }

            if (this.pnInnerLineColor!=null)
            {     
                pnInnerLineColor.Dispose();
            }
                        
            if (this.SolBrushgraphAreaBackColor!=null)
            {     
                SolBrushgraphAreaBackColor.Dispose();
            }

            if (this.PengraphAreaBorderColor!=null)
            {     
                PengraphAreaBorderColor.Dispose();
            }            
        }
        #endregion

        #region 로거
        public bool IsEventLog
        {
            get { return _IsEventLog; }
            set { _IsEventLog = value; }
        }

        public bool IsFileLog
        {
            get { return _IsFileLog; }
            set { _IsFileLog = value; }
        }

        /// <summary>
        /// Setting this changes the number printed on the next log lines.
        /// </summary>
        public int WorkFlowStepIndex
        {
            get { return _WorkFlowStepIndex; }
            set { _WorkFlowStepIndex = value; }
        }

        /// <summary>
        /// Setting it to null or empty clears the accumulated log before another draw with the same
        /// instance.
        /// </summary>
        public string WorkFlowMessage
        {
            get { return _WorkFlowMessage; }
            set { _WorkFlowMessage = value; }
        }
        #endregion

        #region 차트 결과 값
        /// <summary>
        /// Read it after DrawChart; it is false until a draw gets through every series list.
        /// </summary>
        public bool IsComplete
        {
            get { return _IsComplete; }
        }

        public string ErrorMessage
        {
            get { return _ErrorMessage; }
        }
        #endregion
    }
}
