/*
 * Holds the style settings for a line: width, color, start and end caps, dash style, dash cap and
 * an area design type. The class is marked Serializable. BalloonDrawer copies width, color, caps
 * and dash settings onto its border pen, and GanttGraph copies the dash and cap settings onto its
 * shadow pen. Unless set otherwise, a line is 1 pixel wide, red, with NoAnchor caps, Round dash
 * caps and a Solid dash style.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;

namespace Hippo
{
    /// <summary>
    /// Line：Figures线条样式
    /// </summary>
    [Serializable]
    public class Line
    {
        /// <summary>
        /// 指定连接线段的点的方式
        /// </summary>
        private DashStyle _DashStyle;

        /// <summary>
        /// 扇面VS3D
        /// </summary>
        private AreaDesignType _AreaDesignType;

        /// <summary>
        /// 构造函数
        /// </summary>
        public Line() { }
        /// <summary>
        /// 线条宽
        /// </summary>
        private float _LineWidth = 1;
        /// <summary>
        /// 线条宽
        /// </summary>
        public float LineWidth
        {
            get { return _LineWidth; }
            set
            {
                _LineWidth = value;
                // Only the upper bound is enforced: values above Figures.MaxLineWidth are clamped
                // to it, while zero or negative widths are kept as given.
                if (_LineWidth>Figures.MaxLineWidth)
                {
                    _LineWidth = Figures.MaxLineWidth;
                }
            }
        }


        /// <summary>
        /// Red unless the caller sets another color.
        /// </summary>
        private Color _LineColor = Color.Red;
        /// <summary>
        /// 线条颜色
        /// </summary>
        public Color LineColor
        {
            get { return _LineColor; }
            set { _LineColor = value; }
        }


        /// <summary>
        /// NoAnchor unless set otherwise; the end cap below has the same default.
        /// </summary>
        private LineCap _StartCap = LineCap.NoAnchor;
        /// <summary>
        /// 设置线段端点的类型
        /// </summary>
        public LineCap StartCap
        {
            get { return _StartCap; }
            set
            {
                _StartCap = value;
            }
        }

        private LineCap _EndCap = LineCap.NoAnchor;
        /// <summary>
        /// 设置线段端点的类型
        /// </summary>
        public LineCap EndCap
        {
            get{return _EndCap;}
            set
            {
                _EndCap = value;
            }
        }


        /// <summary>
        /// 设置连接线段的点的方式
        /// </summary>
        public DashStyle DashStyle
        {
            // The backing field is never initialized, so this is DashStyle.Solid, the enum's zero
            // value, until set.
            get { return _DashStyle; }
            set { _DashStyle = value; }
        }

        /// <summary>
        /// Round unless set otherwise.
        /// </summary>
        private DashCap _DashCap = DashCap.Round;
        /// <summary>
        /// 设置指定用于 System.Drawing.Pen 对象的开放端点上的虚线帽类型。
        /// </summary>
        public DashCap DashCap
        {
            get
            {
                return _DashCap;
            }
            set
            {
                _DashCap = value;
            }
        }


        /// <summary>
        /// Figures扇面VS3D
        /// </summary>
        public AreaDesignType AreaDesignType
        {
            get { return _AreaDesignType; }
            set { _AreaDesignType = value; }
        }
    }
}
