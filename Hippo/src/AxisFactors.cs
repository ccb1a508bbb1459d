/*
 * Holds the layout state shared by a chart's two axes: the X and Y Axis objects, the pixel origin
 * and end points of the plot, the 3D step depth, the direction sign flags, and the scale-break and
 * circular-chart switches. The class does no computation. A graph such as LineGraph reads it
 * through its series list's AxisFactor and turns data values into pixels as Zero plus value times
 * UnitPixel over Interval, multiplied by the direction flags. The designer and persistence
 * attributes decide which members are written to page markup and shown in a property grid: the
 * axes and axis list are persisted, while the pixel coordinates are hidden. The type is marked
 * serializable.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Web.UI;
namespace Hippo{
    /// <summary>
    /// AxisFactorsクラスはAxis情報を自分のプロパティで保管する。
    /// </summary>
    [System.Serializable]
    public class AxisFactors
    {
        /// <summary>
        /// Sets the defaults: a string-typed X axis along the bottom, a number-typed Y axis on the
        /// left, an empty axis list, and all points at (0,0) with an empty rectangle. A fresh
        /// instance therefore never has a null XAxis, YAxis or AxisItems. The setters accept null,
        /// so this holds only until a caller assigns one.
        /// </summary>
        public AxisFactors()
        {
            XAxis = new Axis(AxisType.Xtype);
            XAxis.Direction = AxisDirection.Bottom;
            XAxis.DataType = AxisDataType.String;

            YAxis = new Axis(AxisType.Ytype);
            YAxis.Direction = AxisDirection.Left;
            YAxis.DataType = AxisDataType.Number;

            AxisItems = new AxisList();

            Zero = new PointF();
            X = new PointF();
            Y = new PointF();
            XMinus = new PointF();
            YMinus = new PointF();

            CoordinateRectangle = new RectangleF();
        }

        /// <summary>
        /// The axis is persisted as an inner element of the control's markup. Content visibility
        /// makes the designer serialize the axis's own properties rather than the object reference,
        /// and the expandable converter lets a property grid open it in place.
        /// </summary>
        private Axis _xAxis;
        /// <summary>
        /// x軸のオブジェクト
        /// </summary>
        [
            PersistenceMode(PersistenceMode.InnerProperty),
            System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter)),
            System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Content)

        ]
        public Axis XAxis
        {
            get
            {
                return _xAxis;
            }
            set
            {
                _xAxis = value;
            }
        }

        /// <summary>
        /// Uses the same persistence rules as XAxis. The Y axis's UnitPixel and Interval give
        /// vertical pixels per data unit, so with UnitPixel 40 and Interval 10 a value of 50 lies
        /// 200 pixels from Zero.
        /// </summary>
        private Axis _yAxis;
        /// <summary>
        /// y軸のオブジェクト
        /// </summary>
        [
            PersistenceMode(PersistenceMode.InnerProperty),
            System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter)),
            System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Content)
        ]
        public Axis YAxis
        {
            get
            {
                return _yAxis;
            }
            set
            {
                _yAxis = value;
            }
        }



        /// <summary>
        /// Pixel origin of the plot. LineGraph places each point at Zero.X plus the horizontal
        /// offset and Zero.Y minus the vertical offset, so a positive offset moves up the screen:
        /// with Zero at (60, 300), a 200-pixel value is drawn at y = 100. Hidden from designer
        /// serialization and the property grid.
        /// </summary>
        private PointF _Zero;
        /// <summary>
        /// 全ての座標の基になる座標
        /// </summary>
        [
            System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden),
            System.ComponentModel.Browsable(false)
        ]
        public PointF Zero
        {
            get
            {
                return _Zero;
            }
            set
            {
                _Zero = value;
            }
        }

        /// <summary>
        /// Stored pixel end of the X axis, hidden from the designer and starting at (0,0).
        /// </summary>
        private PointF _X;
        /// <summary>
        /// X軸の終りの座標
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden),

        System.ComponentModel.Browsable(false)]
        public PointF X
        {
            get
            {
                return _X;
            }
            set
            {
                _X = value;
            }
        }

        /// <summary>
        /// Stored pixel end of the Y axis, the counterpart of X, also hidden and starting at (0,0).
        /// </summary>
        private PointF _Y;
        /// <summary>
        /// Y軸の終りの座標
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden),

        System.ComponentModel.Browsable(false)]
        public PointF Y
        {
            get
            {
                return _Y;
            }
            set
            {
                _Y = value;
            }
        }

        /// <summary>
        /// Stored pixel point on the negative side of the X axis, hidden and starting at (0,0).
        /// </summary>
        private PointF _XMinus;
        /// <summary>
        /// X軸のマイナスの座標
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden),
        System.ComponentModel.Browsable(false)]
        public PointF XMinus
        {
            get
            {
                return _XMinus;
            }
            set
            {
                _XMinus = value;
            }
        }

        /// <summary>
        /// Stored pixel point on the negative side of the Y axis, hidden and starting at (0,0).
        /// </summary>
        private PointF _YMinus;
        /// <summary>
        /// Y軸のマイナスの座標
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden),
        System.ComponentModel.Browsable(false)]
        public PointF YMinus
        {
            get
            {
                return _YMinus;
            }
            set
            {
                _YMinus = value;
            }
        }

        /// <summary>
        /// In 3D mode LineGraph uses this value both as the number of drawing passes and as the
        /// per-series offset. At zero or below, the 3D drawing loop runs no pass at all.
        /// </summary>
        private float _ThreeDstepDepth = Figures.Coordinate3DWidth; //x,yともに, 立体効果で1段 1段奥に 行く時のオフセット値

        /// <summary>
        /// Sign multiplier for horizontal offsets, starting at 1. LineGraph multiplies each numeric
        /// X offset by it, so with XValue 3, UnitPixel 40 and Interval 1 a point lands 120 pixels
        /// right of Zero at 1 and 120 pixels left at -1.
        /// </summary>
        private int _FlagDirectionRight = 1;

        /// <summary>
        ///　HozizontalGraphが水平方向グラフである場合には正の符号左に行きながらはマイナスの符号に　正の符号--->グラフが右に行くための条件
        /// -----------------------------------------------■
        /// ■---------------------------------------------■
        /// </summary>
        internal int FlagDirectionRight
        {
            get { return _FlagDirectionRight; }
            set { _FlagDirectionRight = value; }
        }

        /// <summary>
        /// Sign multiplier for vertical offsets, starting at 1. Because LineGraph subtracts the
        /// scaled value from Zero.Y, 1 draws larger values higher on the screen and -1 draws them
        /// lower.
        /// </summary>
        private int _FlagDirectionTop = 1;

        /// <summary>
        ///　正の符号--->グラフが上がらないといけない条件
        ///           ■
        ///           ■
        /// -----------------------------------------------
        /// </summary>
        internal int FlagDirectionTop
        {
            get { return _FlagDirectionTop; }
            set { _FlagDirectionTop = value; }
        }

        /// <summary>
        /// Hidden from the property grid and from designer serialization, so the
        /// Figures.Coordinate3DWidth default stays unless code sets it.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public float ThreeDstepDepth
        {
            get
            {
                return _ThreeDstepDepth;
            }
            set
            {
                _ThreeDstepDepth = value;
            }
        }

        /// <summary>
        /// Not set by the constructor, so it starts at the enum's zero value.
        /// </summary>
        private AxisOrientation _Orientation;
		/// <summary>
		/// 現在の軸の配置
		/// </summary>
        public AxisOrientation Orientation
        {
            get
            {
                return _Orientation;
            }
            set
            {
                _Orientation = value;
            }
        }

        /// <summary>
        /// Also left at the enum's zero value by the constructor.
        /// </summary>
        private AxisDisplayItemType _DisplayItemType;
        public AxisDisplayItemType DisplayItemType
        {
            get
            {
                return _DisplayItemType;
            }
            set
            {
                _DisplayItemType = value;
            }
        }

        /// <summary>
        /// Visible tells the designer to serialize the property value itself, unlike the Content
        /// setting used for the two axes.
        /// </summary>
        private AxisList _AxisItems;
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible),
        PersistenceMode(PersistenceMode.InnerProperty)]
        public AxisList AxisItems
        {
            get
            {
                return _AxisItems;
            }
            set
            {
                _AxisItems = value;
            }
        }

        /// <summary>
        /// Pixel rectangle of the coordinate area, empty after construction and hidden from the
        /// designer and property grid.
        /// </summary>
        private RectangleF _CoordinateRectangle;
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public RectangleF CoordinateRectangle
        {
            get
            {
                return _CoordinateRectangle;
            }
            set
            {
                _CoordinateRectangle = value;
            }
        }

        /// <summary>
        /// When true, LineGraph recomputes each point's Y offset from the Y axis's AxisScaleRanges
        /// instead of keeping the plain value-to-pixel result. False by default.
        /// </summary>
        private bool _IsScaleBreak = false;
        /// <summary>
        /// その軸がScaleBreakになってるのか否かをチェック
        /// </summary>
        internal bool IsScaleBreak
        {
            get { return _IsScaleBreak; }
            set { _IsScaleBreak = value; }
        }


        /// <summary>
        /// CircularChartでx軸のlineを描く廉図
        /// </summary>
        private bool _IsCircularTopLineDraw = true;
        /// <summary>
        /// Starts true. Being internal, it can only be changed by code in this assembly.
        /// </summary>
        internal bool IsCircularTopLineDraw
        {
            get
            {
                return _IsCircularTopLineDraw;
            }
            set
            {
                _IsCircularTopLineDraw = value;
            }
        }

     
    }//Class AxisFactors
}//namespace
