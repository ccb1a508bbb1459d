/*
 * Draws a callout for one Balloon onto a Graphics the caller supplies. It sizes a box from the
 * measured label text, or from the balloon's own Width and Height, and places it against the
 * anchor point (X, Y). It then paints, in order, optional shadows, a white underlay, the
 * back-color fill, the border and the text. The Default type is a closed curve whose tail tip
 * lands on the anchor. The Rectangle type is a plain box with a line drawn from the anchor.
 * GanttGraph sets X and Y before each call.
 */
using System.Drawing;
using System.Drawing.Drawing2D;


namespace Hippo
{
    /// <summary>
    /// 气球标签类
    /// </summary>
    internal class BalloonDrawer
    {
        /// <summary>
        /// 对应的气泡标签实体
        /// </summary>
        private Balloon Balloon;
        /// <summary>
        /// 绘图对象
        /// </summary>
        private Graphics g;
        /// <summary>
        /// 白色画刷
        /// </summary>
        private SolidBrush solWhite;

        /// <summary>
        /// 字体颜色画刷
        /// </summary>
        private SolidBrush solFontColor;

        /// <summary>
        /// 背景色画刷
        /// </summary>
        private SolidBrush solBackcolor;
        /// <summary>
        /// Box size worked out by the latest DrawBalloon call; only that call reads it.
        /// </summary>
        private SizeF postitSize;
        public BalloonDrawer(Balloon balloon)
        {
            // Only keeps the reference; nothing is measured or drawn until DrawBalloon, so changes
            // made to the Balloon in between are picked up.
            this.Balloon = balloon;
        }

        /// <summary>
        /// 绘制气泡标签
        /// </summary>
        /// <param name="graphic"></param>
        /// <returns></returns>
        public Graphics DrawBalloon(Graphics graphic)
        {
            // Brushes and the pen below are made fresh on every call and disposed before it
            // returns. The returned Graphics is the same object that was passed in.
            g = graphic;
            solFontColor = new SolidBrush(this.Balloon.Label.ForeColor);
            solWhite = new SolidBrush(Color.White);
            solBackcolor = new SolidBrush(this.Balloon.BackColor);
            float postitWidth = 0;
            float postitHeight = 0;
            // If either dimension is below 1, both come from the text size plus 5 pixels of
            // padding. For example, Width 0 with Height 40 ignores the 40.
            if (this.Balloon.Width < 1 || this.Balloon.Height < 1)
            {
                // 取默认宽度
                SizeF strSize = g.MeasureString(this.Balloon.Label.Text, this.Balloon.Label.Font);
                postitWidth = strSize.Width + 5;
                postitHeight = g.MeasureString(this.Balloon.Label.Text, this.Balloon.Label.Font).Height + 5;
            }
            else
            {
                // 取用户指定的气泡标签宽
                postitWidth = this.Balloon.Width;
                postitHeight = this.Balloon.Height;
            }
            postitSize = new SizeF(postitWidth, postitHeight);
            // A fifth of the width, capped at 10: width 30 gives 6, width 120 gives 24, which
            // becomes 10. It sets the tail size and how far the box is shifted from the anchor.
            float cornerSize = postitWidth / 5;
            if (cornerSize > 10)
                cornerSize = 10;
            // Places the box above the anchor with its left edge two corner sizes left of X. The
            // tail tip sits at (Left + 2·corner, Bottom + corner), which works out to exactly (X,
            // Y).
            RectangleF postitRect = new RectangleF(new PointF(this.Balloon.X - cornerSize * 2, this.Balloon.Y - postitSize.Height - cornerSize * 1), postitSize);
            if (this.Balloon.HeightType == HeightType.Bottom)
            {
                // For Bottom the top edge moves to Y + height − corner. For example, height 20 and
                // corner 6 put the top at Y + 14, below the anchor.
                postitRect = new RectangleF(new PointF(this.Balloon.X - cornerSize * 2, this.Balloon.Y + postitSize.Height - cornerSize * 1), postitSize);
            }
            // 气泡标签边线定义
            Pen borderPen = new Pen(this.Balloon.Line.LineColor, 0.2F);
            borderPen.DashStyle = this.Balloon.Line.DashStyle;
            borderPen.DashCap = this.Balloon.Line.DashCap;
            borderPen.EndCap = this.Balloon.Line.EndCap;
            borderPen.StartCap = this.Balloon.Line.StartCap;
            // The 0.2 width given to the constructor is replaced here by LineWidth, which Line
            // caps at Figures.MaxLineWidth. Dash and cap settings are copied from the same Line.
            borderPen.Width = this.Balloon.Line.LineWidth;

            // 气球
            if (this.Balloon.BalloonType == BalloonType.Default)
            {
                // 气球形状
                PointF[] curvePoints =
			{
			    new PointF(postitRect.X,postitRect.Y),
				new PointF(postitRect.X+ postitRect.Width ,postitRect.Y ),
				 new PointF(postitRect.X+ postitRect.Width ,postitRect.Y + postitRect.Height),
				new PointF(postitRect.X+ cornerSize*3,postitRect.Y + postitRect.Height),
                new PointF(postitRect.X+ cornerSize*2,postitRect.Y + postitRect.Height + cornerSize*1),
			    new PointF(postitRect.X+ cornerSize,postitRect.Y + postitRect.Height),
				  new PointF(postitRect.X,postitRect.Y + postitRect.Height),
			};
                // The seven points trace the box clockwise from the top-left. Points 3 to 5 form
                // the tail, with its base from Left + corner to Left + 3·corner. A tension of 0.1
                // keeps the curve close to this polygon, with only slightly rounded corners.
                float curveTension = 0.1F;
                if (this.Balloon.IsShadow)
                {
                    // Two copies of the outline, offset by 5 and then 3 pixels, are filled with
                    // 30-alpha black before the balloon. The balloon covers most of them, and
                    // where the two copies overlap the shadow is darker.
                    int shadowOffset = 5;
                    PointF[] curvePoints2 = 
			   {
			       new PointF(curvePoints[0].X+shadowOffset,curvePoints[0].Y+shadowOffset),
				    new PointF(curvePoints[1].X+shadowOffset,curvePoints[1].Y+shadowOffset),
				    new PointF(curvePoints[2].X+shadowOffset,curvePoints[2].Y+shadowOffset),
				    new PointF(curvePoints[3].X+shadowOffset,curvePoints[3].Y+shadowOffset),
				    new PointF(curvePoints[4].X+shadowOffset,curvePoints[4].Y+shadowOffset),
				    new PointF(curvePoints[5].X+shadowOffset,curvePoints[5].Y+shadowOffset),
				    new PointF(curvePoints[6].X+shadowOffset,curvePoints[6].Y+shadowOffset)
			   };
                    using (SolidBrush shadow = new SolidBrush(Color.FromArgb(30, Color.Black))) g.FillClosedCurve(shadow, curvePoints2, FillMode.Alternate, curveTension);


                    int innerShadowOffset = 3;
                    PointF[] curvePoints3 = 
			   {
			       new PointF(curvePoints[0].X+innerShadowOffset,curvePoints[0].Y+innerShadowOffset),
				    new PointF(curvePoints[1].X+innerShadowOffset,curvePoints[1].Y+innerShadowOffset),
				    new PointF(curvePoints[2].X+innerShadowOffset,curvePoints[2].Y+innerShadowOffset),
				    new PointF(curvePoints[3].X+innerShadowOffset,curvePoints[3].Y+innerShadowOffset),
				    new PointF(curvePoints[4].X+innerShadowOffset,curvePoints[4].Y+innerShadowOffset),
				    new PointF(curvePoints[5].X+innerShadowOffset,curvePoints[5].Y+innerShadowOffset),
				    new PointF(curvePoints[6].X+innerShadowOffset,curvePoints[6].Y+innerShadowOffset)
			   };
                    using (SolidBrush shadow = new SolidBrush(Color.FromArgb(30, Color.Black))) g.FillClosedCurve(shadow, curvePoints3, FillMode.Alternate, curveTension);
                }
                // 背景色
                if (this.Balloon.BackColor != Color.Transparent)
                {
                    // The white underlay is skipped only for exactly Transparent. It makes a
                    // semi-transparent back color mix with white instead of with the chart
                    // beneath.
                    g.FillClosedCurve(solWhite, curvePoints, FillMode.Alternate, curveTension);
                }

                // The border is drawn over the fill, so it keeps its whole width.
                g.FillClosedCurve(solBackcolor, curvePoints, FillMode.Alternate, curveTension);
                g.DrawClosedCurve(borderPen, curvePoints, curveTension, FillMode.Alternate);
            }
            else if (this.Balloon.BalloonType == BalloonType.Rectangle)
            {
                // Uses the same two-layer 5 and 3 pixel shadow as the curve shape, here as
                // rectangles.
                if (this.Balloon.IsShadow)
                {
                    // 设置阴影
                    // 第一层
                    int shadowOffset = 5;
                    RectangleF rectShadow1 = new RectangleF(postitRect.Left + shadowOffset, postitRect.Y + shadowOffset, postitRect.Width, postitRect.Height);
                    using (SolidBrush shadow = new SolidBrush(Color.FromArgb(30, Color.Black))) g.FillRectangle(shadow, rectShadow1);
                    // 第二层
                    int innerShadowOffset = 3;
                    RectangleF rectShadow2 = new RectangleF(postitRect.Left + innerShadowOffset, postitRect.Y + innerShadowOffset, postitRect.Width, postitRect.Height);
                    using (SolidBrush shadow = new SolidBrush(Color.FromArgb(30, Color.Black))) g.FillRectangle(shadow, rectShadow2);
                }
                if (this.Balloon.BackColor != Color.Transparent)
                {
                    g.FillRectangle(solWhite, postitRect);
                }
                g.FillRectangle(solBackcolor, postitRect);
                // The outline of the box uses the full LineWidth pen.
                g.DrawRectangle(borderPen, postitRect.X, postitRect.Y, postitRect.Width, postitRect.Height);
                PointF lineFrom = new PointF(this.Balloon.X, this.Balloon.Y);
                // The connector runs from the anchor to the middle of the box's bottom edge, or
                // its top edge for Bottom. Because the box starts two corner sizes left of X, the
                // line slants unless the width equals four corner sizes.
                PointF lineTo = new PointF(postitRect.X + postitRect.Width / 2, postitRect.Bottom);
                if (this.Balloon.HeightType == HeightType.Bottom)
                {
                    lineTo = new PointF(postitRect.X + postitRect.Width / 2, postitRect.Top);
                }
                // The connector always uses width 1 whatever LineWidth is, but it keeps the dash
                // and cap styles.
                borderPen.Width = 1;
                g.DrawLine(borderPen, lineFrom, lineTo);
                
            }
            // Text is drawn into the box for every BalloonType. If the type matches neither branch
            // above, only the text appears.
            StringFormat strFormat = new StringFormat();
            strFormat.Alignment = this.Balloon.TextLocation;
            strFormat.FormatFlags = StringFormatFlags.MeasureTrailingSpaces;
            strFormat.Trimming = StringTrimming.EllipsisCharacter;
            // The text is centered vertically, aligned horizontally by TextLocation, and cut with
            // an ellipsis if it does not fit.
            strFormat.LineAlignment = StringAlignment.Center;
            g.DrawString(this.Balloon.Label.Text, this.Balloon.Label.Font, solFontColor, postitRect, strFormat);
            // Releases the per-call brushes and pen; the Graphics stays with the caller.
            solFontColor.Dispose();
            solWhite.Dispose();
            solBackcolor.Dispose();
            borderPen.Dispose();
            return g;
        }
    }
}
