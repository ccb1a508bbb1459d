/*
 * Holds the settings and the computed drawing state of one chart axis. This includes the value
 * range, interval and pixel length of a segment, plus the tick, point, marker, area, analysis and
 * scale-break collections and the label and title formatting. The constructor builds the title
 * label, label list, string formats, line, font and every collection, and takes its colors from a
 * Palette's defaults. Drawing code reads these values in pairs: the column graph divides
 * YAxis.UnitPixel by Interval to turn data values into pixels, and walks AxisScaleRanges when
 * scale breaks are on. Apart from Visible, each property only stores and returns its field, with
 * no checks.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Design;
using System.Xml.Serialization;
using System.Web.UI;

namespace Hippo
{
	/// <summary>
	/// ChartAxis 的摘要说明。
	/// </summary>
	[Serializable]
	public class Axis
	{
		/// <summary>
		/// Both intervals start at Double.MinValue instead of zero. The column graph divides
		/// UnitPixel by Interval, so if this default is left in place the pixel scale is a tiny
		/// negative number rather than a usable one. Interval needs a real value before drawing.
		/// </summary>
		private double _Interval = Double.MinValue;
		private double _SmallInterval = Double.MinValue;

		/// <summary>
		/// Numeric range of the axis, zero until set. The DateTime pair below holds the range for
		/// date axes and starts at DateTime.MinValue.
		/// </summary>
		private double _MaxUnitValue;
		private double _MinUnitValue;
		private DateTime _MaxUnitDateTimeValue;
		private DateTime _MinUnitDateTimeValue;
		/// <summary>
		/// Pixel length of one axis segment. On the X axis the column graph uses it as the width of
		/// one item slot. On the Y axis it is the pixel length of one Interval, so UnitPixel /
		/// Interval gives pixels per data unit: 40 px over an interval of 10 gives 4 px per unit.
		/// </summary>
		private float _UnitPixel;
		private int _itemCount ;
		/// <summary>
		/// Starts at int.MinValue, a negative value that no real decimal count can take, so an
		/// unset value stays distinct from an explicit 0.
		/// </summary>
		private int _decimalpoint = int.MinValue;

		private bool _Visible = true;
		private bool _IsAutoSetting = true;

		private bool _IsVisibleFigures = true;
		private bool _IsShowTick = true;
		private bool _IsShowUnitText;
		private bool _AutoScaleBreak;

		private string _DateTimeFormat;
		private string _AxisUnitText;


		private Label _TitleLabel;
		private LabelList _LabelItems;
		/// <summary>
		/// Binary serialization skips these fields and deserialization does not run the
		/// constructor, so a deserialized Axis has both formats null until they are assigned again.
		/// </summary>
		[NonSerialized()]private StringFormat _LabelFormat;
		[NonSerialized()]private StringFormat _TitleFormat;
		
		private Line _Line;

		private Color _ForeColor;
		private Font _Font;
		private AxisTickCollection _Ticks;
		private AxisTickCollection _ExtraTicks;
		private AxisTickPointList _Points;
		private AxisMarkerCollection _Markers;

		private AxisAreaCollection _Areas ;
		private AnalysisItemCollection _AnalysisItems ;//分析线

		private AxisScaleRangeCollection _AxisScaleRanges;

		private AxisType _AxisType;
		private AxisDirection _Direction;
		private FigureFormat _FigureFormat;

		private AxisDataType _DataType;

		/// <summary>
		/// Every reference member the drawing code touches is created here, so a new axis has no
		/// null collections.
		/// </summary>
		public Axis(AxisType axisType)
		{
			Palette dp = new Palette();
			this.TitleLabel = new Label();
			// Replaces the title font with a bold copy that keeps the family and size the new
			// Label starts with.
			TitleLabel.Font = new Font(TitleLabel.Font.FontFamily,TitleLabel.Font.Size,FontStyle.Bold);

			this._LabelItems = new LabelList();

			// Labels and the title get identical settings: centered both ways, cut with an
			// ellipsis when the text does not fit its layout rectangle, and format control
			// characters shown.
			_LabelFormat = new StringFormat();
			_LabelFormat.Trimming = StringTrimming.EllipsisCharacter;
			_LabelFormat.Alignment = StringAlignment.Center;
			_LabelFormat.LineAlignment = StringAlignment.Center;
			_LabelFormat.FormatFlags = StringFormatFlags.DisplayFormatControl;
			_TitleFormat = new StringFormat();
			_TitleFormat.Trimming = StringTrimming.EllipsisCharacter;
			_TitleFormat.Alignment = StringAlignment.Center;
			_TitleFormat.LineAlignment = StringAlignment.Center;
			_TitleFormat.FormatFlags = StringFormatFlags.DisplayFormatControl;

			this.Line = new Line();
			this.Line.LineColor = dp.DefaultLineColor;
			this.ForeColor = dp.DefaultPenColor;

			this.AxisType = axisType;
			_Ticks = new AxisTickCollection();
			_ExtraTicks = new AxisTickCollection();
			_Points = new AxisTickPointList();
			Markers = new AxisMarkerCollection();

			Areas = new AxisAreaCollection();

			AnalysisItems = new AnalysisItemCollection();
			this._AxisScaleRanges = new AxisScaleRangeCollection();
			// Axis text defaults to 8-point regular in the library's own font family, independent
			// of the title label's font.
			this._Font = new Font(Figures.HippoFontFamily,8.0F,FontStyle.Regular);
			// "m" is the standard .NET month/day pattern, so date labels show month and day unless
			// this is changed.
			this._DateTimeFormat = "m";
			// Unit text starts empty rather than null, so it can be tested or concatenated without
			// a null check.
			AxisUnitText = string.Empty;

		}
		/// <summary>
		/// 是否显示坐标轴上的分段线
		/// </summary>
		public bool IsShowTick
		{
			get
			{
				return _IsShowTick;
			}
			set
			{
				_IsShowTick = value;
			}
		}
/// <summary>
		/// 是否进行断轴
		/// </summary>
		public bool AutoScaleBreak
		{
			get
			{
				return _AutoScaleBreak;
			}
			set
			{
				_AutoScaleBreak = value;
			}
		}
		/// <summary>
		/// 是否显示轴的单位
		/// </summary>
		public bool IsShowUnitText
		{
			get
			{
				return _IsShowUnitText;
			}
			set
			{
				_IsShowUnitText = value;
			}
		}
		/// <summary>
		/// 该轴组件是否可视
		/// </summary>
		public bool Visible
		{
			get
			{
				return this._Visible;
			}
			set
			{
				this._Visible = value;
				// Hiding the axis also hides its figures. Showing it again leaves IsVisibleFigures
				// false, so figures have to be turned back on separately.
				if(!this._Visible)
				{
					this._IsVisibleFigures = false;
				}
			}
		}
		/// <summary>
		/// 获取或设置轴的单位文字
		/// </summary>
		public string AxisUnitText
		{
			get
			{
				return this._AxisUnitText;
			}
			set
			{
				_AxisUnitText = value;
			}
		}
		/// <summary>
		/// 该轴的文字字体
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]	
		public System.Drawing.Font Font
		{
			get
			{
				return this._Font;
			}
			set
			{
				this._Font = value;
			}
		}
		/// <summary>
		/// 该轴分析线集合
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public AnalysisItemCollection AnalysisItems
		{
			get
			{
				return this._AnalysisItems;
			}
			set
			{
				this._AnalysisItems = value;
			}
		}
		/// <summary>
		/// The column graph walks these ranges in stored order and lets later ranges overwrite
		/// earlier results, so they have to be kept in ascending order.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]	
		/// <summary>
		/// 该轴断轴范围集合
		/// </summary>
		public AxisScaleRangeCollection AxisScaleRanges
		{
			get
			{
				return this._AxisScaleRanges;
			}
			set
			{
				this._AxisScaleRanges = value;
			}
		}
		/// <summary>
		/// 该轴显示值的个数
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]	
		public int itemCount
		{
			get { return this._itemCount; }
			set { this._itemCount = value; }
		}

		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]	
		/// <summary>
		/// 该轴所有的标识符类
		/// </summary>
		public AxisMarkerCollection Markers
		{
			get
			{
				return _Markers;
			}
			set
			{
				_Markers = value;
			}
		}
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]	
		/// <summary>
		/// 该轴所有的区域块类
		/// </summary>
		public AxisAreaCollection Areas
		{
			get
			{
				return _Areas;
			}
			set
			{
				_Areas = value;
			}
		}
		/// <summary>
		/// 如果轴的值是日期类型，获取轴上日期的最大值
		/// </summary>
		public DateTime MaxUnitDateTimeValue
		{
			get { return _MaxUnitDateTimeValue; }
			set { _MaxUnitDateTimeValue = value; }
		}

		/// <summary>
		/// 如果轴的值是日期类型，获取轴上日期的最小值
		/// </summary>
		public DateTime MinUnitDateTimeValue
		{
			get { return _MinUnitDateTimeValue; }
			set { _MinUnitDateTimeValue = value; }
		}
		/// <summary>
		/// 获取或设置轴类型为数字时，显示数据的小数位数
		/// </summary>
		public int Decimalpoint
		{
			get { return this._decimalpoint; }
			set { this._decimalpoint = value; }
		}

	
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		/// <summary>
		/// 只用于内部程序处理，取得轴每段的长度
		/// </summary>
		public float UnitPixel
		{
			get { return this._UnitPixel; }
			set { this._UnitPixel = value; }
		}
		/// <summary>
		/// 是否由程序自身的机制来计算间隔值
		/// </summary>
		public bool IsAutoSetting
		{
			get { return this._IsAutoSetting; }
			set { this._IsAutoSetting = value; }
		}
		/// <summary>
		/// 获取或设置轴上值的最大值
		/// </summary>
		public double MaxUnitValue
		{
			get { return this._MaxUnitValue; }
			set { this._MaxUnitValue = value; }
		}
		/// <summary>
		/// 获取或设置轴上值的最小值
		/// </summary>
		public double MinUnitValue
		{
			get { return this._MinUnitValue; }
			set { this._MinUnitValue = value; }
		}
		public string DateTimeFormat
		{
			get
			{
				return this._DateTimeFormat;
			}
			set
			{
				this._DateTimeFormat = value;
			}
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Editor(typeof(PropertyEditorCore),typeof(UITypeEditor))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		/// <summary>
		/// 获取或设置该轴的标题信息
		/// </summary>
		public Label TitleLabel
		{
			get
			{
				return _TitleLabel;
			}
			set
			{
				_TitleLabel = value;
			}
		}
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		/// <summary>
		/// 内部类，用于处理轴上标识符的属性和曲线图个数，只用于内部程程序处理
		/// </summary>
		public LabelList LabelItems
		{
			// Read-only: the LabelList object stays the same for the life of the axis, though its
			// contents can change.
			get
			{
				return this._LabelItems;
			}
		}

		public bool IsVisibleFigures
		{
			get
			{
				return this._IsVisibleFigures;
			}
			set
			{
				this._IsVisibleFigures = value;
			}
		}
		/// <summary>
		/// 标识符的字体格式信息
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public StringFormat LabelFormat
		{
			get
			{
				return _LabelFormat;
			}
			set
			{
				_LabelFormat = value;
			}
		}
		/// <summary>
		/// 轴的标题的字体格式信息
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public StringFormat TitleFormat
		{
			get
			{
				return _TitleFormat;
			}
			set
			{
				_TitleFormat = value;
			}
		}
		/// <summary>
		/// 轴的显示的方向
		/// </summary>
		public AxisDirection Direction
		{
			get
			{
				return _Direction;
			}
			set
			{
				_Direction = value;
			}
		}
		/// <summary>
		/// 获取或设置该轴的类型，X轴还是Y轴
		/// </summary>
		///
		public AxisType AxisType
		{
			get
			{
				return _AxisType;
			}
			set
			{
				_AxisType = value;
			}
		}
		/// <summary>
		/// 获取或设置该轴显示的值的类型
		/// </summary>
		public AxisDataType DataType
		{
			get
			{
				return _DataType;
			}
			set
			{
				this._DataType = value;
			}
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[Editor(typeof(PropertyEditorCore),typeof(UITypeEditor))]
		/// <summary>
		/// 获取或设置该轴的线类
		/// </summary>
		public Line Line
		{
			get
			{
				return _Line;
			}
			set
			{
				this._Line = value;
			}
		}
		/// <summary>
		/// 该轴的文字颜色
		/// </summary>
		public Color ForeColor
		{
			get
			{
				return _ForeColor;
			}
			set
			{
				_ForeColor = value;
			}
		}
		/// <summary>
		/// 该轴显示值的格式设置，主要设置显示数字个数和格式信息
		/// </summary>
		public FigureFormat FigureFormat
		{
			get
			{
				return _FigureFormat;
			}
			set
			{
				_FigureFormat = value;
			}
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		/// <summary>
		/// 轴上所有的等分点信息
		/// </summary>
		public AxisTickCollection Ticks
		{
			get
			{
				return _Ticks;
			}
			set
			{
				this._Ticks = value;
			}
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]	
		[PersistenceMode(PersistenceMode.InnerProperty)]
		/// <summary>
		/// 轴上所有的辅助等分点信息，可以为空
		/// </summary>
		public AxisTickCollection ExtraTicks
		{
			get
			{
				return _ExtraTicks;
			}
			set
			{
				this._ExtraTicks = value;
			}
		}
		/// <summary>
		/// 获取或设置该轴上每段的值的大小
		/// </summary>
		public double Interval
		{
			// Data value covered by one segment; UnitPixel gives the matching pixel length.
			// Defaults to Double.MinValue.
			get
			{
				return this._Interval;
			}
			set
			{
				this._Interval = value;
			}
		}
		/// <summary>
		/// 获取或设置小的间隔值，预留功能
		/// </summary>
		public double SmallInterval
		{
			get
			{
				return this._SmallInterval;
			}
			set
			{
				_SmallInterval = value;
			}
		}
		/// <summary>
		/// 获取轴上所有分段点的集合，只用于内部程序绘图使用
		/// </summary>
		public AxisTickPointList Points
		{
			get
			{
				return _Points;
			}
			set
			{
				_Points = value;
			}
		}
	}
}
