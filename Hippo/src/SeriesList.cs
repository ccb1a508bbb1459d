/*
 * Holds the settings and data of a chart as plain objects. SeriesList is the root: it owns shared
 * parts (axis factors, graph area, culture settings, descriptions, title, gantt, radar) and a
 * SeriesCollection of Series. Each Series owns an items collection of SeriesItem data points plus
 * its own line, column, points, label and gauge settings. The System.Web.UI and
 * System.ComponentModel attributes let these objects be written as nested inner-property markup
 * and edited as expandable nodes in a property grid. The ChartType, Margin, IsShow3D and
 * Transparency setters of SeriesList, and Series.Transparency, raise an event after storing their
 * value; every other setter only stores it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.ComponentModel.Design;


namespace Hippo
{
	/// <summary>
	/// Root of the chart settings. ParseChildren(true, "SeriesCollection") makes the
	/// SeriesCollection property the default target for child elements in markup, and
	/// PersistChildren(false) keeps them from being treated as child controls.
	/// </summary>
	[Serializable()]
	[System.Web.UI.PersistChildren(false)]
    [System.Web.UI.ParseChildren(true,"SeriesCollection")]
	[TypeConverter(typeof(Hippo.SeriesItemConverter))]
	public  class SeriesList
	{
		/// <summary>
		/// Enum fields are never set in the constructor, so each starts at the enum member whose
		/// value is zero until a setter runs.
		/// </summary>
		private ChartType _chartType;
		private StackType _StackType;
		private CoordinateType _CoorcinateType;
		private CoordinativeDirection _CoordinativeDirection;
		private AreaType _AreaType;
		/// <summary>
		/// Stored already inverted: 255 here is what the Transparency setter produces for an input
		/// of 0.
		/// </summary>
		private int _Transparency = 255;
		private SeriesCollection _SeriesCollection;
		private GraphArea _GraphArea;
		private AxisFactors _AxisFactor;
		private CultureInfo _CultureInfo;
		private Descriptions _Description;
		private Title _GraphTitle;
        private Gantt _gantt;
        private Radar _Radar;
		private int _Margin;
		private bool _IsShow3D;

		[Browsable(true)]
		[System.ComponentModel.Description("차트 종류가 변경될때 발생합니다.")]
		[System.ComponentModel.Category("ElvoLio Event")]
		public event System.EventHandler ChartTypeChanged;
		[Browsable(true)]
		[System.ComponentModel.Description("차트 투명도가 변경될때 발생합니다.")]
		[System.ComponentModel.Category("ElvoLio Event")]
		public event System.EventHandler ChartTransParentChanged;
		[Browsable(true)]
		[System.ComponentModel.Description("차트 마진이 변경될때 발생합니다.")]
		[System.ComponentModel.Category("ElvoLio Event")]
		public event System.EventHandler ChartMarginChanged;
		[Browsable(true)]
		[System.ComponentModel.Description("차트 3D 설정이 변경될때 발생합니다.")]
		[System.ComponentModel.Category("ElvoLio Event")]
		public event System.EventHandler Chart3DShowChanged;

		/// <summary>
		/// Creates every owned sub-object up front, so GraphArea, AxisFactor, SeriesCollection,
		/// GraphTitle and the others are not null on a new instance unless a caller later assigns
		/// null.
		/// </summary>
		public SeriesList()
		{
			_AxisFactor = new AxisFactors();
			_GraphArea = new GraphArea();
			_CultureInfo = new CultureInfo();
			_Description = new Descriptions();
			_SeriesCollection = new SeriesCollection();
			_GraphTitle = new Title();
			// Default title: empty text in 8-point SteelBlue, aligned with StringAlignment.Far,
			// which is the right side in left-to-right text.
			_GraphTitle.Label.Text = string.Empty;
			_GraphTitle.Label.ForeColor = Color.SteelBlue;
			_GraphTitle.Label.Font = new Font(Figures.HippoFontFamily,8,FontStyle.Regular);
            _GraphTitle.TitleAlign = StringAlignment.Far;
            _gantt = new Gantt();
            _Radar=new Radar();
		}
		
		[Bindable(true),Localizable(true),NotifyParentProperty(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[System.Web.UI.PersistenceMode(System.Web.UI.PersistenceMode.InnerProperty)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public Radar Radar
		{
			get	
			{
				return _Radar;
			}
			set	
			{
				_Radar = value;
			}
		}
        
        [Bindable(true), Localizable(true), NotifyParentProperty(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [System.Web.UI.PersistenceMode(System.Web.UI.PersistenceMode.InnerProperty)]
        public Gantt Gantt
        {
            get
            {
                return _gantt;
            }
            set
            {
                _gantt = value;
            }
        }

		[Bindable(true), Localizable(true), NotifyParentProperty(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[System.Web.UI.PersistenceMode(System.Web.UI.PersistenceMode.InnerProperty)]
		public CoordinativeDirection CoordinativeDirection
		{
			get	{	return _CoordinativeDirection;	}
			set	{	_CoordinativeDirection = value;	}
		}
		[Bindable(true), Localizable(true), NotifyParentProperty(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[System.Web.UI.PersistenceMode(System.Web.UI.PersistenceMode.InnerProperty)]
		public AreaType AreaType
		{
			get	{	return _AreaType;	}
			set	{	_AreaType = value;	}
		}
		[Bindable(true), Localizable(true), NotifyParentProperty(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[System.Web.UI.PersistenceMode(System.Web.UI.PersistenceMode.InnerProperty)]
		public SeriesCollection SeriesCollection
		{
			get	{	return _SeriesCollection;	}
			set	{	_SeriesCollection = value;	}
		}
		[Bindable(true), TypeConverter(typeof(ExpandableObjectConverter)), Localizable(true), NotifyParentProperty(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[System.Web.UI.PersistenceMode(System.Web.UI.PersistenceMode.InnerProperty)]
		public GraphArea GraphArea
		{
			get	{	return _GraphArea;	}
			set	{	_GraphArea = value;	}
		}
		[Bindable(true), TypeConverter(typeof(ExpandableObjectConverter)), Localizable(true), NotifyParentProperty(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[System.Web.UI.PersistenceMode(System.Web.UI.PersistenceMode.InnerProperty)]
		public AxisFactors AxisFactor
		{
			get	{	return _AxisFactor;			}
			set	{	_AxisFactor = value;    	}
		}
		/// <summary>
		/// Unlike most properties here, assigning this raises ChartTypeChanged.
		/// </summary>
		public ChartType ChartType
		{
			get
			{
				return _chartType;
			}
			// The event fires on every assignment, even when the new value equals the old one.
			set
			{
				_chartType = value;
				OnChartTypeChanged(new EventArgs());
			}
		}
		public StackType StackType
		{
			get	{	return _StackType;	}
			set	{	_StackType = value; }
		}
		/// <summary>
		/// Percent-style margin kept within 0 to 100.
		/// </summary>
		public int Margin
		{
			get	{	return _Margin;	}
			// Clamps after storing. For example, -5 becomes 0 and 150 becomes 100.
			// ChartMarginChanged fires whether or not the value was clamped or changed.
			set	
			{	
				_Margin = value;
				if(_Margin < 0)
				{
					_Margin = 0;
				}
				if(_Margin > 100)
				{
					_Margin = 100;
				}
				OnChartMarginChanged(new EventArgs());
			}
		}
		/// <summary>
		/// Each assignment raises Chart3DShowChanged, including one that repeats the current value.
		/// </summary>
		public bool IsShow3D
		{
			get	{	return _IsShow3D;	}
			set	
			{	
				_IsShow3D = value;
				OnChart3DShowChanged(new EventArgs());
			}
		}
		/// <summary>
		/// The getter returns the inverted stored value, not the last value assigned.
		/// </summary>
		public int Transparency
		{
			get
			{
				return _Transparency;
			}
			// Stores 255 minus the input, so assigning 55 makes the getter return 200 and
			// assigning 0 returns 255. There is no range check: assigning 300 stores -45. Reading
			// this property and assigning the result back flips it each time.
			set
			{
				_Transparency = value;
				_Transparency = 255 - _Transparency;
				OnChartTransParentChanged(new EventArgs());

			}
		}
		public CoordinateType CoorcinateType
		{
			get	{	return _CoorcinateType;	}
			set	{	_CoorcinateType = value;	}
		}

		[Bindable(true), Localizable(true), NotifyParentProperty(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[System.Web.UI.PersistenceMode(System.Web.UI.PersistenceMode.InnerProperty)]
		public CultureInfo CultureInfo
		{
			get	{	return _CultureInfo;	}
			set	{	_CultureInfo = value;	}
		}

		[Bindable(true), TypeConverter(typeof(ExpandableObjectConverter)), Localizable(true), NotifyParentProperty(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[System.Web.UI.PersistenceMode(System.Web.UI.PersistenceMode.InnerProperty)]
		public Descriptions Description
		{
			get	{	return _Description;}
			set	{	_Description = value;}
		}

		[Bindable(true), Localizable(true), NotifyParentProperty(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[System.Web.UI.PersistenceMode(System.Web.UI.PersistenceMode.InnerProperty)]
		public Title GraphTitle
		{
			get	{	return _GraphTitle;			}
			set	{	_GraphTitle = value;   	}
		}

		/// <summary>
		/// The protected virtual raisers let a subclass intercept or extend notification. The null
		/// check skips the call when no handler is attached, which would otherwise throw
		/// NullReferenceException.
		/// </summary>
		protected virtual void OnChartTypeChanged(EventArgs e)
		{
			if (ChartTypeChanged != null)
			{
				ChartTypeChanged(this,e);
			}
		}
		/// <summary>
		/// Called by the Margin setter after clamping, so handlers see the clamped value.
		/// </summary>
		protected virtual void OnChartMarginChanged(EventArgs e)
		{
			if (ChartMarginChanged != null)
			{
				ChartMarginChanged(this,e);
			}
		}
		/// <summary>
		/// Called by the Transparency setter after the inversion, so handlers read the stored
		/// 255-minus value.
		/// </summary>
		protected virtual void OnChartTransParentChanged(EventArgs e)
		{
			if (ChartTransParentChanged != null)
			{
				ChartTransParentChanged(this,e);
			}
		}
		/// <summary>
		/// Raised from the IsShow3D setter.
		/// </summary>
		protected virtual void OnChart3DShowChanged(EventArgs e)
		{
			if (Chart3DShowChanged != null)
			{
				Chart3DShowChanged(this,e);
			}
		}
	}

	/// <summary>
	/// Typed collection of Series; all of its behaviour comes from
	/// HippoCollectionBase&lt;Series&gt;.
	/// </summary>
	[System.Serializable()]
	public class SeriesCollection : HippoCollectionBase<Series>
	{
		public SeriesCollection()
		{}
	}


	/// <summary>
	/// One data series. ParseChildren(true, "items") makes its items collection the default target
	/// for child markup elements.
	/// </summary>
	[Serializable()]
	[System.Web.UI.PersistChildren(false)]
    [System.Web.UI.ParseChildren(true,"items")]
	public  class Series : ILegendEntry
	{
		[Browsable(true)]
		[System.ComponentModel.Description("차트 종류가 변경될때 발생합니다.")]
		[System.ComponentModel.Category("ElvoLio Event")]
		public event System.EventHandler ChartTypeChanged;
		[Browsable(true)]
		[System.ComponentModel.Description("차트 투명도가 변경될때 발생합니다.")]
		[System.ComponentModel.Category("ElvoLio Event")]
		public event System.EventHandler ChartTransParentChanged;

		/// <summary>
		/// Starts at ChartType.None, not the zero member of the enum.
		/// </summary>
		private ChartType _chartType=ChartType.None;
		private FigureTextLocation _FigureTextLocation;
		/// <summary>
		/// Default text layout flags used when drawing figure text for this series.
		/// </summary>
		private StringFormatFlags _FigureStringFormatFlags=StringFormatFlags.DisplayFormatControl;
		private RadarPointType _RadarType;
		private Color _SeriesColor;
		private Color _ForeColor = Color.Black;
		private Label _Label;
		private SeriesItemCollection _items;
		private Line _line;
		private Column _column;
		private Points _Points;
		private Gauge _Gauge;
		private UnAxisFactors _UnAxisFactor;
		private bool _LegendVisible = true;
		/// <summary>
		/// Int32.MinValue stays until the setter runs. A setter call with an input from 0 to 255
		/// stores 0 to 255, so this value is distinct from any of those.
		/// </summary>
		private int _Transparency=System.Int32.MinValue;
		private string _Name;

		/// <summary>
		/// Builds the owned parts so they are not null on a new instance: a line, a column, an
		/// empty items collection, a label, unaxis factors, circle points with width 1, and a
		/// gauge. SeriesColor is left at the default Color value.
		/// </summary>
		public Series()
		{
            this.Name = "Series";
            this.Line = new Line();
            this.Column = new Column();
            this.items = new SeriesItemCollection();
            this.Label = new Label();
            this.UnAxisFactor = new UnAxisFactors();
            this.Points = new Points(PointType.Circle);
            this.Points.Width = 1f;
            // Assigned through the field rather than the Gauge property; the result is the same,
            // because that setter only stores the value.
            this._Gauge = new Gauge();
		}
		public RadarPointType RadarType
		{
			get	{	return _RadarType;		}
			set	{	_RadarType = value;    	}
		}
		
		/// <summary>
		/// Same inversion as SeriesList.Transparency: an input of 55 reads back as 200, and
		/// ChartTransParentChanged fires on each assignment.
		/// </summary>
		public int Transparency
		{
			get
			{
				return _Transparency;
			}
			set
			{
				_Transparency = value;
				_Transparency = 255 - _Transparency;
				OnChartTransParentChanged(new EventArgs());

			}
		}
		public string Name
		{
			get	{	return _Name;	}
			set	{	_Name = value;	}
		}
		public Color ForeColor
		{
			get	{	return _ForeColor;	}
			set	{	_ForeColor = value;	}
		}
		/// <summary>
		/// This setter only stores the value and raises no event.
		/// </summary>
		public ChartType ChartType
		{
			get	{	return _chartType;	}
			set	{_chartType = value;}
		}
		public StringFormatFlags FigureStringFormatFlags
		{
			get	
			{	
				return _FigureStringFormatFlags;
			}
			set	
			{	
				_FigureStringFormatFlags = value;
			}
		}
		public FigureTextLocation FigureTextLocation
		{
			get	{	return _FigureTextLocation;	}
			set	{	_FigureTextLocation = value;}
		}
		//for Gauge
		[Bindable(true), Localizable(true), NotifyParentProperty(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[System.Web.UI.PersistenceMode(System.Web.UI.PersistenceMode.InnerProperty)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public Gauge Gauge
		{
			get	{	return _Gauge;		}
			set	{	_Gauge = value;    	}
		}
		//for all
		[Bindable(true), Localizable(true), NotifyParentProperty(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[System.Web.UI.PersistenceMode(System.Web.UI.PersistenceMode.InnerProperty)]
		public SeriesItemCollection items
		{
			get	{	return _items;	}
            set { _items = value; }
		}

		//for line
		[Bindable(true), Localizable(true), NotifyParentProperty(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[System.Web.UI.PersistenceMode(System.Web.UI.PersistenceMode.InnerProperty)]
		public Line Line
		{
			get	{	return _line;	}
			set { _line = value;    }
		}
		//for column
		[Bindable(true), Localizable(true), NotifyParentProperty(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), TypeConverter(typeof(ExpandableObjectConverter))]
		[System.Web.UI.PersistenceMode(System.Web.UI.PersistenceMode.InnerProperty)]
		public Column Column
		{
			get	{	return _column;	}
			set { _column = value;    }
		}
		public Color SeriesColor
		{
			get	{	return _SeriesColor;	}
			set	{	_SeriesColor = value;	}
		}
		//for Line and Column
		[Bindable(true), Localizable(true), NotifyParentProperty(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[System.Web.UI.PersistenceMode(System.Web.UI.PersistenceMode.InnerProperty)]
		public Points Points
		{
			get	{	return _Points;	}
			set	{	_Points = value;	}
		}
		//for all
		[Bindable(true), Localizable(true), NotifyParentProperty(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[System.Web.UI.PersistenceMode(System.Web.UI.PersistenceMode.InnerProperty)]
		public Label Label
		{
			get	{	return _Label;		}
			set	{	_Label = value; }
		}
		//for all
		[Bindable(true), Localizable(true), NotifyParentProperty(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[System.Web.UI.PersistenceMode(System.Web.UI.PersistenceMode.InnerProperty)]
		public UnAxisFactors UnAxisFactor
		{
			get	{	return _UnAxisFactor;	}
			set	{	_UnAxisFactor = value;	}
		}
		public bool LegendVisible
		{
			get	{	return _LegendVisible;	}
			set	{	_LegendVisible = value;	}
		}


		/// <summary>
		/// Raises ChartTypeChanged with the same null-checked pattern as SeriesList.
		/// </summary>
		protected virtual void OnChartTypeChanged(EventArgs e)
		{
			if (ChartTypeChanged != null)
			{
				ChartTypeChanged(this,e);
			}
		}
		protected virtual void OnChartTransParentChanged(EventArgs e)
		{
			if (ChartTransParentChanged != null)
			{
				ChartTransParentChanged(this,e);
			}
		}

	}

	/// <summary>
	/// Typed collection of SeriesItem; all of its behaviour comes from
	/// HippoCollectionBase&lt;SeriesItem&gt;.
	/// </summary>
	[System.Serializable()]
	public class SeriesItemCollection : HippoCollectionBase<SeriesItem>
	{ 
		public SeriesItemCollection()
		{}
	}


	/// <summary>
	/// A single data point. It carries numeric X/Y values, a start value, and date-time
	/// counterparts for range-style data, plus optional per-item styling.
	/// </summary>
	[System.Serializable()]
	public  class SeriesItem
	{
		private bool _IsShowFigureText;
		private string _Name;
		private float _XValue;
		private float _YValue;
		private float _YStartValue;
		private System.DateTime _YDateTimeValue;
		private System.DateTime _YStartDateTimeValue;
		/// <summary>
		/// Color.Empty means the item has no color of its own.
		/// </summary>
		private Color _ItemColor = Color.Empty;
		private Label _Label;
        private Column _column;
		private Points _Points;
		private Balloon _Balloon;
		private PointF _FigurePoint;

		/// <summary>
		/// Sets up only Label and FigurePoint. Column, Points and Balloon stay null until assigned,
		/// so code reading them must check for null.
		/// </summary>
		public SeriesItem()
		{
			this.Label = new Label();
			this.Label.ForeColor = Color.Empty;
			// Item labels default to 7 points with an empty ForeColor, one size smaller than the
			// 8-point chart title.
			this.Label.Font = new Font(Figures.HippoFontFamily,7,FontStyle.Regular);
			_FigurePoint = new PointF();
		}
		/// <summary>
		/// Same setup as the parameterless constructor, then stores the argument as YValue. XValue
		/// and the other values stay at their defaults, 0 and DateTime.MinValue.
		/// </summary>
		public SeriesItem(float value)
		{
			this.Label = new Label();
			this.Label.ForeColor = Color.Empty;
			this.Label.Font = new Font(Figures.HippoFontFamily,7,FontStyle.Regular);	
			_FigurePoint = new PointF();
			this.YValue = value;
		}
		/// <summary>
		/// PointF is a struct, so the getter returns a copy; changing X or Y on the result does not
		/// update the item unless the point is assigned back.
		/// </summary>
		public PointF FigurePoint
		{
			get	{	return _FigurePoint;	}
			set	{	_FigurePoint = value;	}
		}
		public string Name
		{
			get	{	return _Name;	}
			set	{	_Name = value;	}
		}
		public float XValue
		{
			get	{	return _XValue;		}
			set	{	_XValue = value;	}
		}
		public float YValue
		{
			get	{	return _YValue;		}
			set	{	_YValue = value;	}
		}
		public float YStartValue
		{
			get	{	return _YStartValue;	}
			set	{	_YStartValue = value;   }
		}
		public System.DateTime YDateTimeValue
		{
			get	{	return _YDateTimeValue;	}
			set	{	_YDateTimeValue = value;}
		}
		public System.DateTime YStartDateTimeValue
		{
			get	{	return _YStartDateTimeValue;	}
			set	{	_YStartDateTimeValue = value;	}
		}
		public Color ItemColor
		{
			get	{	return _ItemColor;	}
			set	{	_ItemColor = value;}
		}
		[Bindable(true), Localizable(true), NotifyParentProperty(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), TypeConverter(typeof(ExpandableObjectConverter))]
		[System.Web.UI.PersistenceMode(System.Web.UI.PersistenceMode.InnerProperty)]
		public Label Label
		{
			get	{	return _Label;	}
			set	{	_Label = value;	}
		}
		[Bindable(true), Localizable(true), NotifyParentProperty(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), TypeConverter(typeof(ExpandableObjectConverter))]
		[System.Web.UI.PersistenceMode(System.Web.UI.PersistenceMode.InnerProperty)]
		public Column Column
		{
			get	{	return _column;	}
			set	{	_column = value;	}
		}
		[Bindable(true), Localizable(true), NotifyParentProperty(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), TypeConverter(typeof(ExpandableObjectConverter))]
		[System.Web.UI.PersistenceMode(System.Web.UI.PersistenceMode.InnerProperty)]
		public Points Points
		{
			get	{	return _Points;	}
			set	{	_Points = value;}
		}
		/// <summary>
		/// Null on a new item; neither constructor creates a Balloon.
		/// </summary>
		[Bindable(true), Localizable(true), NotifyParentProperty(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), TypeConverter(typeof(ExpandableObjectConverter))]
		[System.Web.UI.PersistenceMode(System.Web.UI.PersistenceMode.InnerProperty)]
		public Balloon Balloon
		{
			get	{	return _Balloon;		}
			set	{	_Balloon = value;    	}
		}
		public bool IsShowFigureText
		{
			get	{	return _IsShowFigureText;	}
			set	{	_IsShowFigureText = value;}
		}
	}
}
