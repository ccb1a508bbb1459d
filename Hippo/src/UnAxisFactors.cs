/*
 * Holds the settings and per-item data that charts without axes, such as the pyramid, read while
 * drawing a series. Percentages, Angles, PieFigures and ItemNames are parallel lists: the pyramid
 * reads all four at the same item index when it builds a label, so they need equal lengths.
 * InnerRectangles is the area from which the pyramid sizes its shape. The list classes below are
 * plain List<T> subclasses that add no behavior.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Xml.Serialization;


namespace Hippo
{
    /// <summary>
    /// classDefinition    ：Store some factors of no axis charts
    /// </summary>
    [Serializable]
    public class UnAxisFactors
    {
        #region Variables

        private int _PercentLineDisplayValue;
        private Percentages _Percentages;
        private Angles _Angles;
        private PieFigures _PieFigures;
        private ItemNames _ItemNames;
        private RectangleF _InnerRectangles;
        private Axis _Axis;
        /// <summary>
        /// The 3D depth starts from the shared Figures constant and can be overridden through
        /// Pie3DDepth.
        /// </summary>
        private int _Pie3DDepth = Figures.Pie3DWidth;

        //A variable to indicate the decimal point 
        private int _decimalpoint = int.MinValue;
        private PieType _PieTypes;
        private UnAxisDisplayItemType _UnAxisDisplayItemType;
        private UnAxisFigureTextLocation _TextLocation;
        #endregion

        /// <summary>
        /// Every list starts empty and the area starts as an all-zero rectangle, so the owning
        /// chart has to fill them before drawing; the Y-type axis and the percent-line value get
        /// defaults here.
        /// </summary>
        public UnAxisFactors()
        {
            Percentages = new Percentages();
            Angles = new Angles();
            PieFigures = new PieFigures();
            ItemNames = new ItemNames();
            InnerRectangles = new RectangleF();
            _Axis = new Axis(AxisType.Ytype);
            _PercentLineDisplayValue = Figures.PiePercentLineDisplayvalue;
        }
        /// <summary>
        /// Unlike the hidden data lists below, the axis shows in the designer and its contents are
        /// serialized.
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Content)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public Axis Axis
        {
            get { return _Axis; }
            set { _Axis = value; }
        }

        public int PercentLineDisplayValue
        {
            get { return _PercentLineDisplayValue; }
            set { _PercentLineDisplayValue = value; }
        }

        /// <summary>
        /// The pyramid reads this to place labels: Auto picks inside or outside by band size, Inner
        /// and Outer force one place, and any other value draws no label.
        /// </summary>
        public UnAxisFigureTextLocation TextLocation
        {
            get { return _TextLocation; }
            set { _TextLocation = value; }
        }

        //A variable to indicate the decimal point 
        public int Decimalpoint
        {
            // int.MinValue, the initial value, means unset; the pyramid then formats numbers with
            // the base number format and appends no digit count.
            get { return _decimalpoint; }
            set { _decimalpoint = value; }
        }

        public PieType PieTypes
        {
            get { return _PieTypes; }
            set { _PieTypes = value; }
        }

        /// <summary>
        /// Chooses which of percent, figure, angle and name, alone or paired, the pyramid shows as
        /// each item's label; an unmatched value falls back to the percent.
        /// </summary>
        public UnAxisDisplayItemType UnAxisDisplayItemType
        {
            get { return _UnAxisDisplayItemType; }
            set { _UnAxisDisplayItemType = value; }
        }

        public int Pie3DDepth
        {
            get { return _Pie3DDepth; }
            set { _Pie3DDepth = value; }
        }

        #region Pure make meanings
        /// <summary>
        /// These computed lists are hidden from the property browser and skipped by designer
        /// serialization.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Percentages Percentages
        {
            get { return _Percentages; }
            set { _Percentages = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Angles Angles
        {
            get { return _Angles; }
            set { _Angles = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public PieFigures PieFigures
        {
            get { return _PieFigures; }
            set { _PieFigures = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ItemNames ItemNames
        {
            get { return _ItemNames; }
            set { _ItemNames = value; }
        }

        /// <summary>
        /// This is used to store the chart area
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public RectangleF InnerRectangles
        {
            // The pyramid centers its square figure on this rectangle and anchors outer labels to
            // its left and right edges.
            get { return _InnerRectangles; }
            set { _InnerRectangles = value; }
        }

        #endregion

    }


    /// <summary>
    /// ClassDefinition   : A base collection
    /// </summary>
    [Serializable]
    public class HippoCollectionBase<T> : System.Collections.Generic.List<T>
    {
        /// <summary>
        /// A thin List&lt;T&gt; subclass, so the derived collections keep list behavior such as
        /// index access, which throws when the index is out of range.
        /// </summary>
        public HippoCollectionBase()
            : base()
        { }
    }



    /// <summary>
    /// ClassDefinition:A percentages collection
    /// </summary>
    [Serializable()]
    public class Percentages : HippoCollectionBase<float>
    {
        //The following is used to construct function
        public Percentages()
        {
        }
    }


    /// <summary>
    /// ClassDefinition   : An angle collection
    /// </summary>
    [Serializable]
    public class Angles : HippoCollectionBase<float>
    {
        #region Constructor

        /// <summary>
        /// The constructor
        /// </summary>
        public Angles()
        {
        }
        #endregion
    }

    [Serializable]
    public class PieFigures : HippoCollectionBase<float>
    {
        #region Constructor

        /// <summary>
        /// The constructor
        /// </summary>
        public PieFigures()
        {
        }
        #endregion

    }

    /// <summary>
    /// ClassDefinition   : An item name collection
    /// </summary>
    [Serializable]
    public class ItemNames : HippoCollectionBase<string>
    {
        /// <summary>
        /// The constructor
        /// </summary>
        public ItemNames()
        {
        }
    }
}
