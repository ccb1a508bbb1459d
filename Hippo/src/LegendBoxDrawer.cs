/*
 * Lays out and paints a chart legend onto a GDI+ surface: a row of header labels, dashed
 * separators, and a value, percent, icon and name cell for each legend entry. DrawLegendBox is the
 * only public entry point. It stores the Graphics and LegendBox in fields, measures the four
 * header labels to get shared column widths, draws the header strips and vertical separators, then
 * passes each LegendBoxItem to DrawLegendBoxItem. That method computes row and cell rectangles,
 * writes them back into the row and cell objects, and calls DrawLegendItem. DrawLegendItem
 * rebuilds the shared pens and brushes for that row and draws each cell, using DrawIcon for the
 * chart-type shape and DrawPoint for markers. Because the surface, widths and pens live in fields,
 * the private methods work only after DrawLegendBox has assigned them, and Dispose releases
 * whatever pens and brushes were assigned last.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Hippo
{
    /// <summary>
    /// Hippo内部类
    ///  表示图例对象
    /// </summary>
    internal class LegendBoxDrawer : IDisposable
    {
        #region Fields

        /// <summary>
        /// Legend model for the current drawing pass, assigned by DrawLegendBox and read by every
        /// private method for layout flags, header labels, colors and items.
        /// </summary>
        private LegendBox box;

        /// <summary>
        /// Target surface for the current pass, assigned by DrawLegendBox; Dispose leaves it alone
        /// because the caller supplies it.
        /// </summary>
        private Graphics g;

        /// <summary>
        /// Width of the value column: the measured width of the value header label plus 3 pixels.
        /// DrawHeader and DrawLegendBoxItem both use it, so header text and row cells line up in
        /// the same columns.
        /// </summary>
        private float valueWidth;

        /// <summary>
        /// Width of the percent column: the measured percent header label plus 3 pixels, shared by
        /// the header and cell layout.
        /// </summary>
        private float percentWidth;

        /// <summary>
        /// Width of the icon column: the measured icon header label plus 3 pixels. DrawLegendItem
        /// centers a 15 by 11 icon inside a cell of this width.
        /// </summary>
        private float iconWidth;

        /// <summary>
        /// Width of the name column: the measured name header label plus 3 pixels. Item names
        /// longer than this are trimmed with an ellipsis when drawn.
        /// </summary>
        private float nameWidth;

        /// <summary>
        /// 图例Header每项的矩形大小
        /// </summary>
        private RectangleF hItemRecvalue, hItemRecpercent, hItemRecicon, hItemRecname;

        /// <summary>
        /// 图例Header矩形大小
        /// </summary>
        private RectangleF RecHeader;

        /// <summary>
        /// p is a black outline pen. outLinePen and shadowPen take their colors from GraphColor.
        /// linePen follows the item's line settings. DrawLegendItem rebuilds all four for each row,
        /// and DrawIcon and DrawPoint read them.
        /// </summary>
        private Pen p, outLinePen, shadowPen, linePen;

        /// <summary>
        /// 图例图标填充画刷
        /// </summary>
        private SolidBrush sol, ForSol, WhiteSol, SolPoint;

        /// <summary>
        /// 图例颜色对象
        /// </summary>
        private GraphColor colors;

        /// <summary>
        /// Text brushes for the four header labels, built from each label's ForeColor in DrawHeader
        /// and released in Dispose.
        /// </summary>
        private SolidBrush SolValue, SolPercent, SolIcon, SolName;
        #endregion

        #region Ctor

        /// <summary>
        /// Holds no state at construction; DrawLegendBox supplies the surface and model for each
        /// pass.
        /// </summary>
        public LegendBoxDrawer()
        {
        }

        #endregion

        #region private methods

        /// <summary>
        /// 绘制图例Header
        /// </summary>
        private void DrawHeader(RectangleF HeaderRectangle)
        {
            using (Pen p = new Pen(this.box.Header.DivideLineColor))
            {
                p.DashStyle = DashStyle.Dash;
                p.EndCap = LineCap.DiamondAnchor;
                p.StartCap = LineCap.DiamondAnchor;
            }

            // The header brushes are stored in fields so that Dispose can release them. Each
            // DrawHeader call assigns new ones, so Dispose releases the set from the last header
            // strip drawn.
            this.SolValue = new SolidBrush(this.box.Header.ValueLabel.ForeColor);
            this.SolPercent = new SolidBrush(this.box.Header.PercentLabel.ForeColor);
            this.SolIcon = new SolidBrush(this.box.Header.IconLabel.ForeColor);
            this.SolName = new SolidBrush(this.box.Header.NameLabel.ForeColor);

            // Header labels are centered both ways in their column and end in an ellipsis when the
            // text is wider than the column.
            StringFormat format = new StringFormat();
            format.Trimming = StringTrimming.EllipsisCharacter;            
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            format.FormatFlags = StringFormatFlags.DisplayFormatControl;

            // Columns are placed left to right in the order the format name lists them. Each
            // column starts at the strip's X plus the widths of the columns before it. Example for
            // Value_Icon_Name with the strip at X=100, valueWidth=40 and iconWidth=30: the value
            // label sits at 100, the icon label at 140 and the name label at 170. A format not
            // listed here draws no header text.
            switch (box.LegendFormat)
            {
                // Two columns: icon at the strip's left edge, then name.
                case LegendFormat.Icon_Name:

                    hItemRecicon = new RectangleF(HeaderRectangle.X, HeaderRectangle.Y,
                                     iconWidth, HeaderRectangle.Height);

                    hItemRecname = new RectangleF(HeaderRectangle.X + iconWidth, HeaderRectangle.Y,
                                     nameWidth, HeaderRectangle.Height);

                    g.DrawString(this.box.Header.IconLabel.Text, this.box.Header.IconLabel.Font,
                                SolIcon, hItemRecicon, format);
                    g.DrawString(this.box.Header.NameLabel.Text, this.box.Header.NameLabel.Font,
                                SolName, hItemRecname, format);

                    break;
                // Three columns: percent, then icon offset by percentWidth, then name offset by
                // percentWidth plus iconWidth.
                case LegendFormat.Percent_Icon_Name:

                    hItemRecpercent = new RectangleF(HeaderRectangle.X, HeaderRectangle.Y,
                                    percentWidth, HeaderRectangle.Height);

                    hItemRecicon = new RectangleF(HeaderRectangle.X + percentWidth, HeaderRectangle.Y,
                                     iconWidth, HeaderRectangle.Height);

                    hItemRecname = new RectangleF(HeaderRectangle.X + percentWidth + iconWidth, HeaderRectangle.Y,
                                      nameWidth, HeaderRectangle.Height);

                    g.DrawString(this.box.Header.PercentLabel.Text, this.box.Header.PercentLabel.Font,
                                SolPercent, hItemRecpercent, format);
                    g.DrawString(this.box.Header.IconLabel.Text, this.box.Header.IconLabel.Font,
                                 SolIcon, hItemRecicon, format);
                    g.DrawString(this.box.Header.NameLabel.Text, this.box.Header.NameLabel.Font,
                                 SolName, hItemRecname, format);
                    break;
                // Three columns: value, then icon offset by valueWidth, then name offset by
                // valueWidth plus iconWidth.
                case LegendFormat.Value_Icon_Name:
                    hItemRecvalue = new RectangleF(HeaderRectangle.X, HeaderRectangle.Y, valueWidth, HeaderRectangle.Height);
                    hItemRecicon = new RectangleF(HeaderRectangle.X + valueWidth, HeaderRectangle.Y,
                                    iconWidth, HeaderRectangle.Height);

                    hItemRecname = new RectangleF(HeaderRectangle.X + valueWidth + iconWidth, HeaderRectangle.Y,
                                     nameWidth, HeaderRectangle.Height);

                    g.DrawString(this.box.Header.ValueLabel.Text, this.box.Header.ValueLabel.Font,
                                SolValue, hItemRecvalue, format);
                     g.DrawString(this.box.Header.IconLabel.Text, this.box.Header.IconLabel.Font,
                                 SolIcon,hItemRecicon, format);
                     g.DrawString(this.box.Header.NameLabel.Text, this.box.Header.NameLabel.Font,
                                 SolName,  hItemRecname, format);

                    break;
                // All four columns. The name column starts after the value, percent and icon
                // widths combined.
                case LegendFormat.Value_Percent_Icon_Name:
                    hItemRecvalue = new RectangleF(HeaderRectangle.X, HeaderRectangle.Y, valueWidth, HeaderRectangle.Height);
                    hItemRecpercent = new RectangleF(HeaderRectangle.X + valueWidth, HeaderRectangle.Y,
                                    percentWidth, HeaderRectangle.Height);

                    hItemRecicon = new RectangleF(HeaderRectangle.X + valueWidth + percentWidth, HeaderRectangle.Y,
                                     iconWidth, HeaderRectangle.Height);

                    hItemRecname = new RectangleF(HeaderRectangle.X + valueWidth + percentWidth + iconWidth, HeaderRectangle.Y,
                                      nameWidth, HeaderRectangle.Height);

                    g.DrawString(this.box.Header.ValueLabel.Text, this.box.Header.ValueLabel.Font,
                                SolValue, hItemRecvalue, format);
                    g.DrawString(this.box.Header.PercentLabel.Text, this.box.Header.PercentLabel.Font,
                                 SolPercent, hItemRecpercent, format);
                    g.DrawString(this.box.Header.IconLabel.Text, this.box.Header.IconLabel.Font,
                                 SolIcon,   hItemRecicon, format);
                     g.DrawString(this.box.Header.NameLabel.Text, this.box.Header.NameLabel.Font,
                                 SolName,  hItemRecname, format);
                    break;
            }
        }

        #endregion

        #region 绘制LegendBox

        /// <summary>
        /// 绘制图例
        /// </summary>
        /// <param name="graphic"></param>
        /// <param name="legendbox"></param>
        /// <param name="StartPoint"></param>
        public void DrawLegendBox(Graphics graphic, LegendBox legendbox, PointF StartPoint)
        {
            // These fields must be set before any private method runs, because all of them draw
            // through g and read layout flags from box.
            this.box = legendbox;
            this.g = graphic;

            // Column widths are measured once per pass from the header label text and fonts, not
            // from the item values. Long item text is fitted into these widths by ellipsis
            // trimming rather than widening the column.
            valueWidth = g.MeasureString(this.box.Header.ValueLabel.Text, this.box.Header.ValueLabel.Font).Width + 3;
            percentWidth = g.MeasureString(this.box.Header.PercentLabel.Text, this.box.Header.PercentLabel.Font).Width + 3;
            iconWidth = g.MeasureString(this.box.Header.IconLabel.Text, this.box.Header.IconLabel.Font).Width + 3;
            nameWidth = g.MeasureString(this.box.Header.NameLabel.Text, this.box.Header.NameLabel.Font).Width + 3;

            // The first item's box width is the horizontal stride between header strips. The
            // legend therefore needs at least one item before this line runs.
            float w = this.box.LegendBoxItems[0].BoxRectangle.Width;

            if (this.box.IsShowHeader)
            {

                // One header strip is drawn per column set. The loop stops at LegendItemSetCount
                // or at the number of items, whichever is smaller. Example: w=120, three sets and
                // two items give strips at StartPoint.X and StartPoint.X+120.
                for (int i = 0; i < this.box.LegendItemSetCount; i++)
                {
                    if (i > this.box.LegendBoxItems.Count - 1)
                        break;
                    // Each strip is Figures.LegendHeaderHeight tall. RecHeader keeps the last
                    // strip drawn. The separator code below uses its height, and DrawIcon's
                    // ChartType.None case uses its left and right edges. It is assigned only when
                    // the header is shown; otherwise it keeps its earlier value.
                    this.RecHeader = new RectangleF(new PointF(StartPoint.X + w * i, StartPoint.Y), new SizeF(w, Figures.LegendHeaderHeight));
                    this.DrawHeader(this.RecHeader);
                }
            }


            // Dashed vertical separators are drawn only when the box asks for them and holds more
            // than one item.
            if (box.IsVerticalLine && this.box.LegendBoxItems.Count > 1)
            {
                for (int i = 0; i < this.box.LegendItemSetCount; i++)
                {
                    if (i > this.box.LegendBoxItems.Count - 1)
                        break;

                    // No separator is drawn after the column at index LegendItemSetCount - 1, so
                    // the right edge of the last set gets no line.
                    if (i != this.box.LegendItemSetCount - 1)
                    {
                        RectangleF rec = this.box.LegendBoxItems[i].BoxRectangle;

                        // The separator spans the box height. When the header is shown, the line
                        // starts below the header and is shortened by the same amount. It is also
                        // inset 5 pixels at each end. Example: StartPoint.Y=10, box.Height=100,
                        // header height 20 give top=30 and height=80, so the line runs from Y=35
                        // to Y=105.
                        float top = StartPoint.Y;
                        float height = box.Height;
                        if (this.box.IsShowHeader)
                        {
                            top += this.RecHeader.Height;
                            height -= this.RecHeader.Height;
                        }

                        // The separator's X is the right edge of item i's box, so it sits between
                        // that column and the next.
                        PointF P = new PointF(rec.Right, top + 5f);
                        PointF P1 = new PointF(rec.Right, top + height - 5f);

                        using (Pen p = new Pen(box.VerticalLineColor))
                        {
                            p.DashStyle = DashStyle.Dash;
                            g.DrawLine(p, P, P1);
                        }
                    }
                }
            }

            // index counts items in enumeration order. isDivide tells DrawLegendBoxItem whether to
            // draw a dashed divider under the item.
            int index = 0;
            bool isDivide = true;

            foreach(LegendBoxItem item in box.LegendBoxItems)
            {
                if (box.IsDivideLine)
                {
                    // For Top or Bottom legends, a divider is drawn only when another item lies
                    // LegendItemSetCount positions further on, meaning there is another row below
                    // in the same column. Example: five items and two sets give dividers for
                    // indexes 0, 1 and 2, whose partners 2, 3 and 4 exist, but not for 3 or 4.
                    if (box.Location == LegendLocation.Bottom || box.Location == LegendLocation.Top)
                    {
                        isDivide = false;
                        // When the set count is at least the item count, everything fits in one
                        // row and no item gets a divider.
                        if (this.box.LegendItemSetCount < box.LegendBoxItems.Count)
                        {
                            // Reading past the end throws, and the empty catch swallows it.
                            // isDivide then stays false, so an out-of-range partner just means no
                            // divider.
                            try
                            {
                                LegendBoxItem tempItem = box.LegendBoxItems[index + box.LegendItemSetCount];
                                isDivide = true;
                            }
                            catch
                            {
                            }
                        }
                    }
                    else
                    {
                        // For other locations, every item except the last gets a divider.
                        if (index == this.box.LegendBoxItems.Count - 1)
                            isDivide = false;
                    }
                }
                else
                {
                    // With dividers turned off, every item receives false.
                    isDivide = false;
                }

                // Items are laid out and drawn in collection order, each with its own divider
                // decision.
                DrawLegendBoxItem(item, isDivide);

                index++;
            }
        }
        #endregion

        #region private methods

        /// <summary>
        /// 绘制LegendBoxItem
        /// </summary>
        /// <param name="boxitem"></param>
        /// <param name="IsDivideLine"></param>
        private void DrawLegendBoxItem(LegendBoxItem boxitem, bool IsDivideLine)
        {
            // rec is the item's box. k counts rows within it. width is the running X cursor as
            // cells are placed left to right.
            RectangleF rec = boxitem.BoxRectangle;
            int k = 0;
            float width = rec.X;

            //绘制Row
            foreach (LegendRow row in boxitem.Rows)
            {
                // In grouping mode the rows split the item box height evenly. Example: a box 60
                // high with 3 rows gives rows 20 high at Y, Y+20 and Y+40, each as wide as the
                // box. With no rows the loop body never runs.
                if (this.box.IsGrouping)
                {
                    //聚合式

                    row.ItemRectangle = new RectangleF(rec.X, rec.Y + (rec.Height / boxitem.Rows.Count) * k,rec.Width, rec.Height / boxitem.Rows.Count);
                }
                else
                {
                    //非聚合式

                    int m = k / this.box.LegendItemSetCount;
                    // In non-grouping mode the rows wrap into a grid: m is the grid row and n the
                    // grid column for row k. Each cell is Header.Width wide and
                    // Figures.LegendBoxHeight high. Example: LegendItemSetCount=3 and k=4 give m=1
                    // and n=1, so the row sits one Header.Width right and one LegendBoxHeight
                    // down. A set count of zero would divide by zero.
                    int n = k % this.box.LegendItemSetCount;

                    row.ItemRectangle = new RectangleF(rec.X + n * this.box.Header.Width,
                                                       rec.Y + Figures.LegendBoxHeight * m,
                                                       this.box.Header.Width,
                                                       Figures.LegendBoxHeight);
                }

                // The cursor restarts at the row's left edge, so each row's cells are packed from
                // its own X.
                width = row.ItemRectangle.X;

                //绘制单元格
                foreach (LegendCell cell in row.Cells)
                {
                    // Cells take their width from the column type, not their position, so they
                    // match the header columns. Order follows row.Cells. A cell of any other type
                    // gets no rectangle and does not advance the cursor.
                    switch (cell.HeaderType)
                    {
                        case LegendHeaderCellType.Value:

                            // The rectangle is written back into the cell. DrawLegendItem reads
                            // CellRectangle, so this layout must finish before the row is drawn.
                            cell.CellRectangle = new RectangleF(width,
                                                                row.ItemRectangle.Y,
                                                                this.valueWidth,
                                                                row.ItemRectangle.Height);

                            // Advancing the cursor by the column width places the next cell
                            // directly after this one.
                            width += this.valueWidth;
                            break;
                        case LegendHeaderCellType.Percent:

                            cell.CellRectangle = new RectangleF(width,
                                                                row.ItemRectangle.Y,
                                                                this.percentWidth,
                                                                row.ItemRectangle.Height);

                            // Percent cells advance the cursor by the measured percent header
                            // width.
                            width += this.percentWidth;
                            break;
                        case LegendHeaderCellType.Icon:

                            cell.CellRectangle = new RectangleF(width,
                                                                row.ItemRectangle.Y,
                                                                this.iconWidth,
                                                                row.ItemRectangle.Height);

                            // Icon cells advance the cursor by the measured icon header width, the
                            // space DrawLegendItem centers the icon in.
                            width += this.iconWidth;
                            break;
                        case LegendHeaderCellType.Name:

                            
                            cell.CellRectangle = new RectangleF(width,
                                                                row.ItemRectangle.Y,
                                                                this.nameWidth,
                                                                row.ItemRectangle.Height);

                            // Name cells advance the cursor by the measured name header width.
                            // Names longer than that are clipped with an ellipsis when drawn.
                            width += this.nameWidth;
                            break;
                    }
                }

                //绘制图例
                this.DrawLegendItem(row);

                // The divider is only drawn in grouping mode, under the item's last row. In
                // non-grouping mode the IsDivideLine argument has no effect here.
                if (this.box.IsGrouping)
                {
                    if (k == boxitem.Rows.Count - 1)
                    {
                        if (IsDivideLine)
                        {
                            // The divider sits in a 10-pixel band just below the last row, at the
                            // band's vertical middle (5 pixels down). It is inset 5 pixels on the
                            // left and 15 on the right.
                            RectangleF rp = row.ItemRectangle;

                            RectangleF rm = new RectangleF(rp.X, row.ItemRectangle.Y + row.ItemRectangle.Height,
                                                    row.ItemRectangle.Width, 10);

                            using (Pen p = new Pen(box.DivideLineColor))
                            {
                                p.DashStyle = DashStyle.Dash;
                                g.DrawLine(p, new PointF(rm.Left + 5, rm.Y + rm.Height / 2),
                                        new PointF(rm.Right - 15, rm.Y + rm.Height / 2));
                            }
                        }
                    }
                }

                // k advances after drawing, so the next row's grouping offset or grid position
                // uses the next index.
                k++;
            }
        }

        /// <summary>
        /// 绘制每行图例项
        /// </summary>
        /// <param name="row"></param>
        private void DrawLegendItem(LegendRow row)
        {
            // item and row.Item refer to the same object. Both names are used below.
            LegendItem item = row.Item;

            
            RectangleF cellRect;
            cellRect = new RectangleF();

            

            // One StringFormat serves every cell in the row, so each case sets Alignment before it
            // draws.
            StringFormat format = new StringFormat();
            format.Trimming = StringTrimming.EllipsisCharacter;

            //创造图例画笔
            ChartUtility.Release(this.linePen, this.sol, this.ForSol, this.WhiteSol, this.p, this.outLinePen, this.shadowPen);
            // The previous row's pens and brushes go to ChartUtility.Release on the line above,
            // then all of them are rebuilt here from this row's item. DrawIcon and DrawPoint read
            // these fields, so they must be rebuilt before the cells are drawn.
            this.linePen = new Pen(row.Item.Line.LineColor);
            this.linePen.DashCap = row.Item.Line.DashCap;
            this.linePen.DashStyle = row.Item.Line.DashStyle;
            this.linePen.EndCap = row.Item.Line.EndCap;
            this.linePen.StartCap = row.Item.Line.StartCap;
            this.linePen.Width = row.Item.Line.LineWidth;
            this.sol = new SolidBrush(row.Item.IconColor);
            this.ForSol = new SolidBrush(row.Item.Label.ForeColor);
            this.WhiteSol = new SolidBrush(Color.White);
            // GraphColor is built from the icon color and supplies the outline and shadow colors
            // used for 3D icon edges.
            this.colors = new GraphColor(row.Item.IconColor, 0);
            // A black pen outlines flat icons and markers. It is drawn before the fill in most
            // shapes, so the fill covers the inner half of the stroke.
            this.p = new Pen(Color.Black);
            this.outLinePen = new Pen(this.colors.GraphColorItems.OutLineColor);
            this.shadowPen = new Pen(this.colors.GraphColorItems.ShadowColor);

            // Each cell is drawn inside the rectangle DrawLegendBoxItem stored on it.
            foreach (LegendCell cell in row.Cells)
            {
                cellRect = cell.CellRectangle;
                switch (cell.HeaderType)
                {
                    case LegendHeaderCellType.Value:
                        // Value, percent and name text are skipped for items whose LegendBoxType
                        // is None. The icon case is drawn for every type and handles None itself.
                        if (row.Item.LegendBoxType != ChartType.None)
                        {
                            // Values are right-aligned so their digits line up down the column.
                            format.Alignment = StringAlignment.Far;
                            string showValue1 = string.Empty;

                            showValue1 = item.Value;
                            g.DrawString(showValue1, row.Item.Label.Font, ForSol, cellRect, format);
                        }
                        break;
                    case LegendHeaderCellType.Percent:
                        if (item.LegendBoxType != ChartType.None)
                        {
                            format.Alignment = StringAlignment.Far;
                            // The percent is drawn with a trailing percent sign. Example: a
                            // Percent of 25 renders as "25%".
                            g.DrawString(row.Item.Percent + "%", row.Item.Label.Font, ForSol, cellRect, format);
                        }
                        break;
                    case LegendHeaderCellType.Icon:
                        format.Alignment = StringAlignment.Center;
                        // The icon area is 15 by 11 and centered horizontally in the cell, with
                        // its top at the cell's top. Example: a cell at X=100 that is 30 wide
                        // gives an area from 108 to 123, centered at 115.5 against a cell center
                        // of 115.
                        RectangleF iconArea = new RectangleF(cellRect.X + (cellRect.Width / 2 - 7), cellRect.Y, 15, 11);
                        DrawIcon(item, iconArea);
                        
                        break;
                    case LegendHeaderCellType.Name:
                        // Names are left-aligned and take the label's own font and color.
                        format.Alignment = StringAlignment.Near;
                        if (item.LegendBoxType != ChartType.None)
                        {
                            g.DrawString(row.Item.Label.Text, row.Item.Label.Font, this.ForSol, cellRect, format);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// 绘制图标
        /// </summary>
        /// <param name="item"></param>
        /// <param name="iconRect"></param>
        private void DrawIcon(LegendItem item, RectangleF iconRect)
        {
            // Reference points on the icon rectangle, shared by several shapes below. The 3D Line
            // and Cone branches reassign some of them.
            PointF TopMiddle = new PointF(iconRect.Left + iconRect.Width / 2, iconRect.Top);
            PointF LeftLow = new PointF(iconRect.Left, iconRect.Bottom);
            PointF RightLow = new PointF(iconRect.Right, iconRect.Bottom);
            PointF LeftTop = new PointF(iconRect.Left, iconRect.Top);
            PointF MiddleMiddle = new PointF(iconRect.Left + iconRect.Width / 2, iconRect.Top + iconRect.Height / 2);
            PointF RightMiddle = new PointF(iconRect.Right, iconRect.Top + iconRect.Height / 2);

            ChartType LegendBoxType = item.LegendBoxType;
            Points EPoint = item.Point;

            // The Blend reshapes the white-to-icon-color horizontal gradient in myBrush. Each
            // factor gives the share of the end color at the matching position. The brush is used
            // by the Circular, StackedCircular and Cone branches.
            float[] factors = { 0.8F, 0.4F, 0.7F, 0.8F, 0.9F, 1.0F };
            float[] positions = { 0.0F, 0.4F, 0.6F, 0.7F, 0.8F, 1.0F };
            Blend myblend = new Blend();
            myblend.Factors = factors;
            myblend.Positions = positions;
            LinearGradientBrush myBrush = new LinearGradientBrush(iconRect, Color.White, this.sol.Color, LinearGradientMode.Horizontal);
            myBrush.Blend = myblend;

            // One case per chart type chooses the shape. Types not listed fall to default and get
            // a plain filled rectangle.
            switch (LegendBoxType)
            {
                case ChartType.Line:
                    if (item.AreaType == AreaType.LineArea)
                    {
                        // The area polygon runs from the top-left corner down to the center,
                        // across to the right middle, then down around the bottom corners. This
                        // gives a filled area under a falling, then flat, line.
                        PointF[] LineArea = {LeftTop,MiddleMiddle,RightMiddle,RightLow,LeftLow };
                        if (item.IsUse3D)
                        {
                            // The 3D area draws four copies of the polygon, each 1 pixel left and
                            // 1 pixel down from the last, starting 2 pixels right. The bottom
                            // corners also start 2 pixels up. The first and last copies are
                            // filled; the two between are outlined only. Example: i=0 is offset
                            // (+2, 0) and i=3 is offset (-1, +3).
                            for (int i = 0; i <= 3; i++)
                            {

                                LeftTop = new PointF(iconRect.Left + 2 - i, iconRect.Top + i);
                                MiddleMiddle = new PointF(iconRect.Left + iconRect.Width / 2 + 2 - i, iconRect.Top + iconRect.Height / 2 + i);
                                LeftLow = new PointF(iconRect.Left + 2 - i, iconRect.Bottom - 2 + i);
                                RightLow = new PointF(iconRect.Right + 2 - i, iconRect.Bottom - 2 + i);
                                RightMiddle = new PointF(iconRect.Right + 2 - i, iconRect.Top + iconRect.Height / 2 + i);
                                PointF[] Footpoint = { LeftTop, MiddleMiddle, RightMiddle, RightLow, LeftLow };
                                if (i == 0 || i == 3)
                                {
                                    g.FillPolygon(this.sol, Footpoint);
                                    g.DrawPolygon(this.shadowPen, Footpoint);
                                }
                                else
                                {
                                    g.DrawPolygon(this.shadowPen, Footpoint);
                                }
                            }
                        }
                        else
                        {
                            g.DrawPolygon(p, LineArea);
                            g.FillPolygon(this.sol, LineArea);
                        }
                    }
                    else
                    {
                        if (item.IsUse3D)
                        {
                            // The 3D line draws six horizontal lines from Top+2, each 1 pixel left
                            // and 1 pixel down. The outer two use the shadow pen and the inner
                            // four use the item's line pen, forming a slanted band.
                            for (int i = 0; i <= 5; i++)
                            {
                                if (i == 0 || i == 5)
                                {
                                    g.DrawLine(this.shadowPen, new PointF(iconRect.Left - i, iconRect.Top + 2 + i),
                                                   new PointF(iconRect.Right - i, iconRect.Top + 2 + i));
                                }
                                else
                                {
                                    g.DrawLine(this.linePen, new PointF(iconRect.Left - i, iconRect.Top + 2 + i),
                                                   new PointF(iconRect.Right - i, iconRect.Top + 2 + i));
                                }
                            }
                        }
                        else
                        {
                            // A flat line runs across the icon's vertical middle, and the series
                            // marker is drawn over its center if the item has one.
                            g.DrawLine(this.linePen, new PointF(iconRect.Left, iconRect.Top + iconRect.Height / 2)
                                     , new PointF(iconRect.Right, iconRect.Top + iconRect.Height / 2));

                            if (EPoint != null)
                            {
                                // The marker is a square with side EPoint.Width, centered on the
                                // icon center. Example: width 6 and an icon from X=108 to 123 give
                                // a square from X=112.5 to 118.5.
                                RectangleF rm = new RectangleF(iconRect.Left + iconRect.Width / 2 - EPoint.Width / 2,
                                          iconRect.Top + iconRect.Height / 2 - EPoint.Width / 2, EPoint.Width, EPoint.Width);

                                this.DrawPoint(EPoint, rm);
                            }
                        }
                    }

                    break;
                // Stacked lines use the same flat area or flat line as Line, with no 3D variant.
                case ChartType.StackedLine:
                    if (item.AreaType == AreaType.LineArea)
                    {
                        PointF[] LineArea = {LeftTop,MiddleMiddle,RightMiddle,RightLow,LeftLow };
                        g.DrawPolygon(p, LineArea);
                        g.FillPolygon(this.sol, LineArea);
                    }

                    else
                    {
                        g.DrawLine(this.linePen, new PointF(iconRect.Left, iconRect.Top + iconRect.Height / 2)
                                   , new PointF(iconRect.Right, iconRect.Top + iconRect.Height / 2));

                        if (EPoint != null)
                        {
                            RectangleF rm = new RectangleF(iconRect.Left + iconRect.Width / 2 - EPoint.Width / 2,
                                   iconRect.Top + iconRect.Height / 2 - EPoint.Width / 2, EPoint.Width, EPoint.Width);

                            this.DrawPoint(EPoint, rm);
                        }
                    }
                    break;
                case ChartType.Spline:
                    // The spline icon is a curve between the icon's left and right middle points
                    // with tension 0.6, followed by the centered marker when present.
                    PointF[] Points3 = new PointF[2];
                    Points3.SetValue(new PointF(iconRect.Left, iconRect.Top + iconRect.Height / 2), 0);
                    Points3.SetValue(new PointF(iconRect.Right, iconRect.Top + iconRect.Height / 2), 1);

                    g.DrawCurve(linePen, Points3, 0.6f);

                    if (EPoint != null)
                    {
                        RectangleF rm = new RectangleF(iconRect.Left + iconRect.Width / 2 - EPoint.Width / 2,
                                 iconRect.Top + iconRect.Height / 2 - EPoint.Width / 2, EPoint.Width, EPoint.Width);

                        this.DrawPoint(EPoint, rm);
                    }
                    break;
                case ChartType.StackedSpline:

                    // The stacked spline draws the same two-point curve and centered marker as
                    // Spline.
                    PointF[] Points1 = new PointF[2];
                    Points1.SetValue(new PointF(iconRect.Left, iconRect.Top + iconRect.Height / 2), 0);
                    Points1.SetValue(new PointF(iconRect.Right, iconRect.Top + iconRect.Height / 2), 1);

                    g.DrawCurve(linePen, Points1, 0.6f);

                    if (EPoint != null)
                    {
                        RectangleF rm = new RectangleF(iconRect.Left + iconRect.Width / 2 - EPoint.Width / 2,
                                 iconRect.Top + iconRect.Height / 2 - EPoint.Width / 2, EPoint.Width, EPoint.Width);

                        this.DrawPoint(EPoint, rm);
                    }
                    break;

                case ChartType.Pie:
                    if (item.IsUse3D)
                    {
                        // The 3D pie draws outlines of the same 250-degree sector at offsets of 2,
                        // 1 and 0 pixels down, then fills it 1 pixel above. The fill comes last,
                        // so it covers the top of the stacked outlines and they show as a rim
                        // below.
                        for (int i = 0; i <= 3; i++)
                        {
                            RectangleF temp = new RectangleF(iconRect.X, iconRect.Y + 2 - i, iconRect.Width, iconRect.Height);
                            if (i == 3)
                            {
                                g.FillPie(this.sol, temp.X, temp.Y, temp.Width, temp.Height, 0, 250);
                            }
                            else
                            {
                                g.DrawPie(this.outLinePen, temp, 0, 250);
                            }

                        }
                    }
                    else
                    {
                        // The flat pie is a 250-degree sector starting at angle 0, measured
                        // clockwise, outlined in black and filled with the icon color.
                        g.DrawPie(p, iconRect, 0, 250);
                        g.FillPie(this.sol, iconRect.X, iconRect.Y, iconRect.Width, iconRect.Height, 0, 250);
                    }
                    break;
                case ChartType.Pylamid:
                    if (item.IsUse3D)
                    {
                        // The 3D pyramid uses two triangles that share the apex and a base point 5
                        // pixels left of the right edge. The right corner of the second triangle
                        // is raised 3 pixels, so it reads as a side face. Both are filled first,
                        // then outlined.
                        PointF top = new PointF(iconRect.X + iconRect.Width / 2, iconRect.Top);
                        PointF left1 = new PointF(iconRect.X, iconRect.Bottom);
                        PointF right1 = new PointF(iconRect.X + iconRect.Width - 5, iconRect.Bottom);
                        PointF right = new PointF(iconRect.Right, iconRect.Bottom - 3);


                        g.FillPolygon(this.sol, new PointF[] { top, left1, right1 });
                        g.FillPolygon(this.sol, new PointF[] { top, right1, right });

                        g.DrawPolygon(this.outLinePen, new PointF[] { top, left1, right1 });
                        g.DrawPolygon(this.outLinePen, new PointF[] { top, right1, right });
                    }
                    else
                    {
                        // The flat pyramid is a single triangle from the top middle to both bottom
                        // corners.
                        g.DrawPolygon(p, new PointF[] { TopMiddle, LeftLow, RightLow });
                        g.FillPolygon(this.sol, new PointF[] { TopMiddle, LeftLow, RightLow });
                    }
                    break;
                case ChartType.Column:
                    if (item.IsUse3D)
                    {
                        // The 3D column draws five rectangles, each half the icon height and 5
                        // pixels narrower, stepping from X+5 one pixel left and one down per
                        // layer. Only the back and front layers are filled. Example with a 15 by
                        // 11 icon: layers are 10 by 5.5, from offset (5, 0) to (1, 4).
                        for (int i = 0; i <= 4; i++)
                        {
                            RectangleF layerRect = new RectangleF(iconRect.X + 5 - i, iconRect.Top + i,
                                        iconRect.Width - 5, iconRect.Height / 2);

                            if (i == 0 || i == 4)
                            {
                                g.FillRectangle(this.sol, layerRect.X, layerRect.Y, layerRect.Width, layerRect.Height);
                                g.DrawRectangle(shadowPen, layerRect.X, layerRect.Y, layerRect.Width, layerRect.Height);
                            }
                            else
                            {
                                g.DrawRectangle(shadowPen, layerRect.X, layerRect.Y, layerRect.Width, layerRect.Height);
                            }
                        }
                    }
                    else
                    {
                        // The flat column is the whole icon rectangle, outlined in black and
                        // filled with the icon color.
                        g.DrawRectangle(p, iconRect.X, iconRect.Y, iconRect.Width, iconRect.Height);
                        g.FillRectangle(sol, iconRect.X, iconRect.Y, iconRect.Width, iconRect.Height);
                    }
                    break;
                case ChartType.StackedColumn:
                    if (item.IsUse3D)
                    {
                        // Stacked columns use the same five stepped layers as Column.
                        for (int i = 0; i <= 4; i++)
                        {
                            RectangleF layerRect = new RectangleF(iconRect.X + 5 - i, iconRect.Top + i,
                                        iconRect.Width - 5, iconRect.Height / 2);

                            if (i == 0 || i == 4)
                            {
                                g.FillRectangle(this.sol, layerRect.X, layerRect.Y, layerRect.Width, layerRect.Height);
                                g.DrawRectangle(shadowPen, layerRect.X, layerRect.Y, layerRect.Width, layerRect.Height);
                            }
                            else
                            {
                                g.DrawRectangle(shadowPen, layerRect.X, layerRect.Y, layerRect.Width, layerRect.Height);
                            }
                        }
                    }
                    else
                    {
                        g.DrawRectangle(p, iconRect.X, iconRect.Y, iconRect.Width, iconRect.Height);
                        g.FillRectangle(sol, iconRect.X, iconRect.Y, iconRect.Width, iconRect.Height);
                    }
                    break;
                case ChartType.Bar:
                    if (item.IsUse3D)
                    {
                        // Bars use the same stepped layers as Column, so they look alike in the
                        // legend.
                        for (int i = 0; i <= 4; i++)
                        {
                            RectangleF layerRect = new RectangleF(iconRect.X + 5 - i, iconRect.Top + i,
                                        iconRect.Width - 5, iconRect.Height / 2);

                            if (i == 0 || i == 4)
                            {
                                g.FillRectangle(this.sol, layerRect.X, layerRect.Y, layerRect.Width, layerRect.Height);
                                g.DrawRectangle(shadowPen, layerRect.X, layerRect.Y, layerRect.Width, layerRect.Height);
                            }
                            else
                            {
                                g.DrawRectangle(shadowPen, layerRect.X, layerRect.Y, layerRect.Width, layerRect.Height);
                            }
                        }
                    }
                    else
                    {
                        g.DrawRectangle(p, iconRect.X, iconRect.Y, iconRect.Width, iconRect.Height);
                        g.FillRectangle(sol, iconRect.X, iconRect.Y, iconRect.Width, iconRect.Height);
                    }
                    break;
                case ChartType.StackedBar:
                    if (item.IsUse3D)
                    {
                        // Stacked bars repeat the same stepped layers.
                        for (int i = 0; i <= 4; i++)
                        {
                            RectangleF layerRect = new RectangleF(iconRect.X + 5 - i, iconRect.Top + i,
                                        iconRect.Width - 5, iconRect.Height / 2);

                            if (i == 0 || i == 4)
                            {
                                g.FillRectangle(this.sol, layerRect.X, layerRect.Y, layerRect.Width, layerRect.Height);
                                g.DrawRectangle(shadowPen, layerRect.X, layerRect.Y, layerRect.Width, layerRect.Height);
                            }
                            else
                            {
                                g.DrawRectangle(shadowPen, layerRect.X, layerRect.Y, layerRect.Width, layerRect.Height);
                            }
                        }
                    }
                    else
                    {
                        g.DrawRectangle(p, iconRect.X, iconRect.Y, iconRect.Width, iconRect.Height);
                        g.FillRectangle(sol, iconRect.X, iconRect.Y, iconRect.Width, iconRect.Height);
                    }
                    break;
                case ChartType.Gantt:
                    if (item.IsUse3D)
                    {
                        // Gantt icons use the same stepped layers and flat rectangle as Column.
                        for (int i = 0; i <= 4; i++)
                        {
                            RectangleF layerRect = new RectangleF(iconRect.X + 5 - i, iconRect.Top + i,
                                        iconRect.Width - 5, iconRect.Height / 2);

                            if (i == 0 || i == 4)
                            {
                                g.FillRectangle(this.sol, layerRect.X, layerRect.Y, layerRect.Width, layerRect.Height);
                                g.DrawRectangle(shadowPen, layerRect.X, layerRect.Y, layerRect.Width, layerRect.Height);
                            }
                            else
                            {
                                g.DrawRectangle(shadowPen, layerRect.X, layerRect.Y, layerRect.Width, layerRect.Height);
                            }
                        }
                    }
                    else
                    {
                        g.DrawRectangle(p, iconRect.X, iconRect.Y, iconRect.Width, iconRect.Height);
                        g.FillRectangle(sol, iconRect.X, iconRect.Y, iconRect.Width, iconRect.Height);
                    }

                    break;

                case ChartType.Circular:
                    if (item.IsUse3D)
                    {
                        // The 3D cylinder uses a 4-pixel-high ellipse at the bottom (named
                        // topellipse) and one 2 pixels below the top. The body rectangle runs from
                        // the middle of the upper ellipse to the top of the lower one. Example: an
                        // icon 11 high at Y=0 gives ellipses at Y=7 and Y=2 and a body from Y=4
                        // that is 5 high.
                        RectangleF topellipse = new RectangleF(iconRect.X + 2, iconRect.Bottom - 4,
                                         iconRect.Width - 4, 4);

                        RectangleF middleellipse = new RectangleF(iconRect.X + 2, iconRect.Top + 2,
                                     iconRect.Width - 4, 4);

                        g.DrawEllipse(this.outLinePen, topellipse);
                        g.FillEllipse(myBrush, topellipse);

                        RectangleF colrec = new RectangleF(middleellipse.X, middleellipse.Y + middleellipse.Height / 2	,
                                               middleellipse.Width, topellipse.Top - middleellipse.Top);

                        g.FillRectangle(myBrush, colrec);
                        // The upper ellipse is drawn after the body so it covers the body's flat
                        // top edge. The two vertical lines then outline the body's sides.
                        g.DrawEllipse(this.outLinePen, middleellipse);
                        g.FillEllipse(myBrush, middleellipse);

                        g.DrawLine(this.outLinePen, colrec.X, colrec.Y, colrec.X, colrec.Y + colrec.Height);
                        g.DrawLine(this.outLinePen, colrec.X + colrec.Width, colrec.Y, colrec.X + colrec.Width, colrec.Y + colrec.Height);
                    }
                    else
                    {
                        // The flat cylinder is a gradient-filled rectangle with a black outline.
                        g.DrawRectangle(p, iconRect.X, iconRect.Y, iconRect.Width, iconRect.Height);
                        g.FillRectangle(myBrush, iconRect.X, iconRect.Y, iconRect.Width, iconRect.Height);
                    }
                    break;
                case ChartType.StackedCircular:
                    if (item.IsUse3D)
                    {
                        // Stacked cylinders are built exactly like the Circular case.
                        RectangleF topellipse = new RectangleF(iconRect.X + 2, iconRect.Bottom - 4,
                                         iconRect.Width - 4, 4);

                        RectangleF middleellipse = new RectangleF(iconRect.X + 2, iconRect.Top + 2,
                                     iconRect.Width - 4, 4);

                        g.DrawEllipse(this.outLinePen, topellipse);
                        g.FillEllipse(myBrush, topellipse);

                        RectangleF colrec = new RectangleF(middleellipse.X, middleellipse.Y + middleellipse.Height / 2,
                                               middleellipse.Width, topellipse.Top - middleellipse.Top);

                        g.FillRectangle(myBrush, colrec);
                        g.DrawEllipse(this.outLinePen, middleellipse);
                        g.FillEllipse(myBrush, middleellipse);

                        g.DrawLine(this.outLinePen, colrec.X, colrec.Y, colrec.X, colrec.Y + colrec.Height);
                        g.DrawLine(this.outLinePen, colrec.X + colrec.Width, colrec.Y, colrec.X + colrec.Width, colrec.Y + colrec.Height);
                    }
                    else
                    {
                        g.DrawRectangle(p, iconRect.X, iconRect.Y, iconRect.Width, iconRect.Height);
                        g.FillRectangle(myBrush, iconRect.X, iconRect.Y, iconRect.Width, iconRect.Height);
                    }
                    break;
                case ChartType.Cone:
                    if (item.IsUse3D)
                    {
                        // The 3D cone uses a triangle inset 2 pixels from the icon edges with a
                        // 4-pixel-high base ellipse at the bottom. Both are filled with the
                        // gradient brush, and the slanted sides are outlined.
                        RectangleF topellipse = new RectangleF(iconRect.X + 2, iconRect.Bottom - 4,
                                     iconRect.Width - 4, 4);


                        TopMiddle = new PointF(iconRect.Left + iconRect.Width / 2, iconRect.Top + 2);
                        LeftLow = new PointF(iconRect.Left + 2, iconRect.Bottom - 2);
                        RightLow = new PointF(iconRect.Right - 2, iconRect.Bottom - 2);

                        g.DrawEllipse(this.outLinePen, topellipse);
                        g.FillEllipse(myBrush, topellipse);
                        g.FillPolygon(myBrush, new PointF[] { TopMiddle, LeftLow, RightLow });

                        g.DrawLine(outLinePen, TopMiddle, LeftLow);
                        g.DrawLine(outLinePen, TopMiddle, RightLow);
                    }
                    else
                    {
                        // The flat cone is the same triangle as the flat pyramid.
                        g.DrawPolygon(p, new PointF[] { TopMiddle, LeftLow, RightLow });
                        g.FillPolygon(this.sol, new PointF[] { TopMiddle, LeftLow, RightLow });
                    }
                    break;
                case ChartType.Scatter:
                    if (item.IsUse3D)
                    {
                        GraphicsPath path = new GraphicsPath();

                        // The 3D scatter icon fills the marker shape with a path gradient. Hollow
                        // types use a white center; filled types use the icon color at both center
                        // and edge. item.Point must be set, since its PointType is read directly.
                        switch (item.Point.PointType)
                        {
                            case PointType.None:
                            case PointType.Star:
                            case PointType.Image:
                                // None, Star and Image return from DrawIcon at once, so nothing is
                                // drawn for them in 3D scatter.
                                return;
                            case PointType.Circle:

                                path.AddEllipse(iconRect);
                                PathGradientBrush brush = new PathGradientBrush(path);
                                brush.CenterColor = Color.White;
                                brush.SurroundColors = new Color[] { item.IconColor };
                                g.DrawEllipse(this.p, iconRect);
                                g.FillEllipse(brush, iconRect);
                                break;
                            case PointType.FillCircle:

                                path.AddEllipse(iconRect);
                                brush = new PathGradientBrush(path);
                                brush.CenterColor = item.IconColor;
                                brush.SurroundColors = new Color[] { item.IconColor };
                                g.FillEllipse(brush, iconRect);
                                g.DrawEllipse(this.p, iconRect);
                                break;
                            case PointType.Rectangle:

                                path.AddRectangle(iconRect);
                                brush = new PathGradientBrush(path);
                                brush.CenterColor = Color.White;
                                brush.SurroundColors = new Color[] { item.IconColor };
                                g.DrawRectangle(this.p, iconRect.X, iconRect.Y, iconRect.Width, iconRect.Height);
                                g.FillRectangle(brush, iconRect);
                                break;
                            case PointType.FillRectangle:

                                path.AddRectangle(iconRect);
                                brush = new PathGradientBrush(path);
                                brush.CenterColor = item.IconColor;
                                brush.SurroundColors = new Color[] { item.IconColor };
                                g.DrawRectangle(p, iconRect.X, iconRect.Y, iconRect.Width, iconRect.Height);
                                g.FillRectangle(brush, iconRect);
                                break;
                            case PointType.Triangle:

                                PointF[] points = {
                                                      new PointF(iconRect.X + iconRect.Width / 2, iconRect.Y),
                                                      new PointF(iconRect.X, iconRect.Y + iconRect.Height),
                                                      new PointF(iconRect.X + iconRect.Width, iconRect.Y + iconRect.Height)};

                                path.AddPolygon(points);
                                brush = new PathGradientBrush(path);
                                brush.CenterColor = Color.White;
                                brush.SurroundColors = new Color[] { item.IconColor };
                                g.DrawPolygon(this.p, points);
                                g.FillPolygon(brush, points);
                                break;
                            case PointType.FillTriangle:
                                points = new PointF[] { 
												new PointF (iconRect.X + iconRect.Width / 2, iconRect.Y),
											new PointF (iconRect.X, iconRect.Y + iconRect.Height),
											new PointF (iconRect.X + iconRect.Width, iconRect.Y + iconRect.Height)};

                                path.AddPolygon(points);
                                brush = new PathGradientBrush(path);
                                brush.CenterColor = item.IconColor;
                                brush.SurroundColors = new Color[] { item.IconColor };
                                g.DrawPolygon(this.p, points);
                                g.FillPolygon(brush, points);
                                break;
                        }
                    }
                    else
                    {
                        // This local pen hides the linePen field inside this block. It is 2 pixels
                        // wide in the icon color and outlines the hollow shapes. Filled shapes use
                        // the black pen and the icon brush instead. Star and Image have no case
                        // and draw nothing.
                        Pen linePen = new Pen(item.IconColor);
                        linePen.Width = 2;
                        switch (item.Point.PointType)
                        {
                            case PointType.Circle:
                                g.DrawEllipse(linePen, iconRect);
                                break;
                            case PointType.FillCircle:
                                g.DrawEllipse(this.p, iconRect);
                                g.FillEllipse(this.sol, iconRect);
                                break;
                            case PointType.Rectangle:
                                g.DrawRectangle(linePen, iconRect.X, iconRect.Y, iconRect.Width, iconRect.Height);
                                break;
                            case PointType.FillRectangle:
                                g.DrawRectangle(p, iconRect.X, iconRect.Y, iconRect.Width, iconRect.Height);
                                g.FillRectangle(this.sol, iconRect);
                                break;
                            case PointType.Triangle:
                                PointF[] trian = { new PointF(iconRect.X + iconRect.Width / 2, iconRect.Y), 
											new PointF (iconRect.X, iconRect.Y + iconRect.Height),
											new PointF (iconRect.X + iconRect.Width, iconRect.Y + iconRect.Height)};
                                g.DrawPolygon(linePen, trian);
                                break;
                            case PointType.FillTriangle:
                                PointF[] fillTrian = { new PointF (iconRect.X + iconRect.Width / 2, iconRect.Y), 
											new PointF (iconRect.X, iconRect.Y + iconRect.Height),
											new PointF (iconRect.X + iconRect.Width, iconRect.Y + iconRect.Height)};
                                g.DrawPolygon(this.p, fillTrian);
                                g.FillPolygon(this.sol, fillTrian);
                                break;
                            case PointType.None:
                                break;
                        }
                        // The local pen is disposed here, after every case has drawn.
                        linePen.Dispose();
                    }

                    break;
                case ChartType.Kagi:
                    if (item.IsUse3D)
                    {
                        // The 3D kagi replaces the linePen field with a pen built from the item's
                        // line color and caps. Its width is left at the default, not the item's
                        // line width.
                        this.linePen = new Pen(item.Line.LineColor);
                        this.linePen.DashCap = item.Line.DashCap;
                        this.linePen.DashStyle = item.Line.DashStyle;
                        this.linePen.EndCap = item.Line.EndCap;
                        this.linePen.StartCap = item.Line.StartCap;

                        // The first and last layers' corner points are saved so they can be joined
                        // by edge lines after the loop.
                        PointF[] topsidepoints = new PointF[4];
                        PointF[] undersidepoints = new PointF[4];

                        for (int i = 0; i <= 4; i++)
                        {
                            // Each kagi layer runs horizontally at two-thirds of the height on the
                            // left half, steps at the center, then runs at one-third of the height
                            // on the right half. Each layer is shifted 1 pixel right and 1 pixel
                            // up. Example: height 12 puts the left run at Top+8 and the right run
                            // at Top+4 for the first layer.
                            PointF tp1 = new PointF(iconRect.Left + i, iconRect.Top - i + iconRect.Height * 2 / 3);
                            PointF tp2 = new PointF(iconRect.Left + i + iconRect.Width / 2, iconRect.Top - i + iconRect.Height * 2 / 3);
                            PointF tp3 = new PointF(iconRect.Left + i + iconRect.Width / 2, iconRect.Bottom - i - iconRect.Height * 2 / 3);
                            PointF tp4 = new PointF(iconRect.Right + i, iconRect.Bottom - i - iconRect.Height * 2 / 3);

                            // The outer layers use the outline pen and the three inner layers use
                            // the line pen, so the shape reads as a solid ribbon with edges.
                            if (i == 0 || i == 4)
                            {
                                g.DrawLines(outLinePen, new PointF[] { tp1, tp2, tp3, tp4 });

                                if (i == 0)
                                {
                                    topsidepoints.SetValue(tp1, 0);
                                    topsidepoints.SetValue(tp2, 1);
                                    topsidepoints.SetValue(tp3, 2);
                                    topsidepoints.SetValue(tp4, 3);
                                }

                                if (i == 4)
                                {
                                    undersidepoints.SetValue(tp1, 0);
                                    undersidepoints.SetValue(tp2, 1);
                                    undersidepoints.SetValue(tp3, 2);
                                    undersidepoints.SetValue(tp4, 3);
                                }
                            }
                            else
                            {
                                g.DrawLines(this.linePen, new PointF[] { tp1, tp2, tp3, tp4 });
                            }
                        }

                        // Four lines join the matching corners of the front and back layers to
                        // close the ribbon's ends and bends.
                        g.DrawLine(outLinePen, topsidepoints[0], undersidepoints[0]);
                        g.DrawLine(outLinePen, topsidepoints[1], undersidepoints[1]);
                        g.DrawLine(outLinePen, topsidepoints[2], undersidepoints[2]);
                        g.DrawLine(outLinePen, topsidepoints[3], undersidepoints[3]);

                    }
                    else
                    {

                        // The flat kagi is one step line: left run, vertical drop at the center
                        // (p2 to p4), then right run. These are the same heights as the first 3D
                        // layer.
                        PointF p1 = new PointF(iconRect.Left, iconRect.Top + iconRect.Height * 2 / 3);
                        PointF p2 = new PointF(iconRect.Left + iconRect.Width / 2, p1.Y);
                        PointF p3 = new PointF(iconRect.Right, iconRect.Bottom - iconRect.Height * 2 / 3);
                        PointF p4 = new PointF(p2.X, p3.Y);

                        g.DrawLines(this.linePen, new PointF[] { p1, p2, p4, p3 });
                    }
                    break;
                case ChartType.ImageBar:

                    // When the item names no image, a fixed default path is written back into the
                    // item's column settings, so later draws reuse it.
                    if (string.IsNullOrEmpty(item.Column.ImagesBarPath))
                        item.Column.ImagesBarPath = @"C:\Program Files\ElvoLio\image\imagecbart.png";

                    // The bitmap is loaded from file on every draw and scaled into the icon
                    // rectangle truncated to whole pixels. The file must exist, or the Bitmap
                    // constructor throws.
                    Bitmap bmp = new Bitmap(item.Column.ImagesBarPath);
                    Rectangle imageRect = new Rectangle((int)iconRect.X, (int)iconRect.Y, (int)iconRect.Width, (int)iconRect.Height);
                    // The interpolation mode is set on the shared surface and stays set for
                    // everything drawn afterwards.
                    g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                    g.DrawImage(bmp, imageRect);
                    bmp.Dispose();

                    break;
                case ChartType.Radar:

                    // Radar icons draw the marker shape alone. This uses the same rules as the
                    // flat scatter case: a 2-pixel icon-color pen for hollow shapes, and black
                    // outline plus icon fill for filled shapes.
                    Pen radarPen = new Pen(item.IconColor);
                    radarPen.Width = 2;
                    switch (item.Point.PointType)
                    {
                        case PointType.Circle:
                            g.DrawEllipse(radarPen, iconRect);
                            break;
                        case PointType.FillCircle:
                            g.DrawEllipse(p, iconRect);
                            g.FillEllipse(sol, iconRect);
                            break;
                        case PointType.Rectangle:
                            g.DrawRectangle(radarPen, iconRect.X, iconRect.Y, iconRect.Width, iconRect.Height);
                            break;
                        case PointType.FillRectangle:
                            g.DrawRectangle(p, iconRect.X, iconRect.Y, iconRect.Width, iconRect.Height);
                            g.FillRectangle(sol, iconRect);
                            break;
                        case PointType.Triangle:
                            PointF[] trian = { new PointF (iconRect.X + iconRect.Width / 2, iconRect.Y), 
											new PointF (iconRect.X, iconRect.Y + iconRect.Height),
											new PointF (iconRect.X + iconRect.Width, iconRect.Y + iconRect.Height)};
                            g.DrawPolygon(radarPen, trian);
                            break;
                        case PointType.FillTriangle:
                            PointF[] fillTrian = { new PointF (iconRect.X + iconRect.Width / 2, iconRect.Y), 
											new PointF (iconRect.X, iconRect.Y + iconRect.Height),
											new PointF (iconRect.X + iconRect.Width, iconRect.Y + iconRect.Height)};
                            g.DrawPolygon(p, fillTrian);
                            g.FillPolygon(sol, fillTrian);
                            break;
                        case PointType.None:
                            break;
                    }
                    radarPen.Dispose();


                    break;
                case ChartType.None:
                    // For a None item in a Bottom or Left legend, a line is drawn across the last
                    // header strip, inset 10 pixels on each side, at the icon's vertical middle.
                    // Other locations draw nothing.
                    if (this.box.Location == LegendLocation.Bottom || this.box.Location == LegendLocation.Left)
                    {
                        g.DrawLine(linePen, new PointF(RecHeader.Left + 10, iconRect.Y + iconRect.Height / 2),
                                       new PointF(RecHeader.Right - 10, iconRect.Y + iconRect.Height / 2));
                    }
                    break;
                default:
                    // Any chart type without its own case gets the flat filled rectangle.
                    g.DrawRectangle(p, iconRect.X, iconRect.Y, iconRect.Width, iconRect.Height);
                    g.FillRectangle(sol, iconRect.X, iconRect.Y, iconRect.Width, iconRect.Height);
                    break;
            }
        }

        /// <summary>
        /// 绘制数据点
        /// </summary>
        /// <param name="pointsobj"></param>
        /// <param name="pointRect"></param>
        private void DrawPoint(Points pointsobj, RectangleF pointRect)
        {
            // The marker brush copies the current row's icon color from sol, so DrawLegendItem
            // must have built sol first. Hollow markers are filled white and filled markers in the
            // icon color, each over a black outline.
            this.SolPoint = new SolidBrush(this.sol.Color);

            switch (pointsobj.PointType)
            {
                case PointType.Circle:

                    // The outline is drawn first and the white fill second, so the fill covers the
                    // inner half of the stroke.
                    g.DrawEllipse(p, pointRect);
                    g.FillEllipse(WhiteSol, pointRect);
                    break;
                case PointType.FillCircle:
                    g.DrawEllipse(p, pointRect);
                    g.FillEllipse(this.SolPoint, pointRect);
                    break;
                case PointType.Rectangle:

                    g.DrawRectangle(p, pointRect.X, pointRect.Y, pointRect.Width, pointRect.Height);
                    g.FillRectangle(WhiteSol, pointRect);
                    break;
                case PointType.FillRectangle:

                    g.DrawRectangle(p, pointRect.X, pointRect.Y, pointRect.Width, pointRect.Height);
                    g.FillRectangle(SolPoint, pointRect);
                    break;
                case PointType.Triangle:

                    // The triangle has its apex at the top middle and its base along the bottom
                    // edge of the marker square.
                    PointF[] points = {
                                          new PointF(pointRect.X + pointRect.Width / 2, pointRect.Y),
                                          new PointF(pointRect.X, pointRect.Y + pointRect.Height),
                                          new PointF(pointRect.X + pointRect.Width, pointRect.Y + pointRect.Height)};

                    g.DrawPolygon(p, points);
                    g.FillPolygon(WhiteSol, points);
                    break;
                case PointType.FillTriangle:

                    PointF[] points1 = {
                                           new PointF (pointRect.X + pointRect.Width / 2, pointRect.Y),
					                       new PointF (pointRect.X, pointRect.Y + pointRect.Height),
					                       new PointF (pointRect.X + pointRect.Width, pointRect.Y + pointRect.Height)};

                    g.DrawPolygon(p, points1);
                    g.FillPolygon(SolPoint, points1);
                    break;
                
                case PointType.Image:

                    // Image markers load the file named by PointImage. A null or blank name draws
                    // nothing.
                    if (pointsobj.PointImage != null && pointsobj.PointImage.Trim().Length > 0)
                    {
                        Image tempImge = new Bitmap(pointsobj.PointImage);
                        // An image taller or wider than Figures.LegendBoxHeight is replaced by a
                        // hollow circle. Smaller images are drawn at natural size, centered on the
                        // marker. Example: an 8 by 8 image in a marker centered at (115.5, 5.5) is
                        // drawn from (111.5, 1.5). The half-sizes use integer division, so a
                        // 7-pixel width offsets by 3.
                        if (tempImge.Width > Figures.LegendBoxHeight || tempImge.Height > Figures.LegendBoxHeight)
                        {
                            g.DrawEllipse(p, pointRect);
                            g.FillEllipse(WhiteSol, pointRect);
                        }
                        else
                            g.DrawImage(tempImge, new PointF(pointRect.X + pointRect.Width / 2 - tempImge.Width / 2,
                                                         pointRect.Y + pointRect.Height / 2 - tempImge.Height / 2));
                        // The loaded image is disposed after drawing in both branches.
                        tempImge.Dispose();
                    }
                    break;
                
                // None and Star markers draw nothing.
                case PointType.None:
                case PointType.Star:
                    break;
            }
        }

        #endregion

        #region IDisposable 成员

        /// <summary>
        /// Releases the pens and brushes held in fields. The null checks cover a drawer disposed
        /// before any header or row was drawn. The Graphics and LegendBox came from the caller, so
        /// they are not released here.
        /// </summary>
        public void Dispose()
        {
            if (this.p != null)
                this.p.Dispose();

            if (this.outLinePen != null)
                this.outLinePen.Dispose();

            if (this.shadowPen != null)
                this.shadowPen.Dispose();

            if (this.linePen != null)
                this.linePen.Dispose();

            if (this.sol != null)
                this.sol.Dispose();

            if (this.ForSol != null)
                this.ForSol.Dispose();

            if (this.WhiteSol != null)
                this.WhiteSol.Dispose();

            // The header brushes exist only if DrawHeader ran at least once, which needs
            // IsShowHeader to be true during a pass.
            if (this.SolValue != null)
                this.SolValue.Dispose();

            if (this.SolPercent != null)
                this.SolPercent.Dispose();

            if (this.SolIcon != null)
                this.SolIcon.Dispose();

            if (this.SolName != null)
                this.SolName.Dispose();

        }

        #endregion

    }
}
