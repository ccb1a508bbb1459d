/*
 * Holds serializable settings objects for chart decoration. Balloon describes a labelled callout
 * with its own line, colours, size, position and shadow flag. ChartDesigner holds background,
 * inner background and back-line colours plus border and gradation flags. Radar holds a radar
 * chart's background colour, outline shape and item-name display. Every property is a plain
 * get/set over its field with no checks, so any value, including a null Label or Line, is stored
 * as given. Constructors seed the defaults: Balloon builds its own Line and Label with translucent
 * colours, and ChartDesigner copies its three colours from a fresh Palette.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Web.UI;

namespace Hippo
{
    /// <summary>
    /// Balloon type Sets Proper value to Balloon's variable.
    /// 
    /// </summary>
   
    [Serializable]
    public class Balloon
    {
        #region constructors
        /// <summary>
        /// Creates its own Line and Label so a new balloon does not start with null for either. The
        /// colours use alpha 90, 150 and 30 out of 255, so the line, the text and the yellow
        /// background are all drawn translucent.
        /// </summary>
        public Balloon()
        {
            Line = new Line();
            Line.LineColor = Color.FromArgb(90, Color.Black);
            Label = new Label();
            Label.Text = "Here!";
            Label.ForeColor = Color.FromArgb(150, Color.Black);
            _BalloonType = BalloonType.Default;
            _HeightType = HeightType.Top;
            _TextLocation = StringAlignment.Center;
            _BackColor = Color.FromArgb(30,Color.Yellow);
        }
        #endregion

        #region variables
        /// <summary>
        /// Shadow starts on. Width, Height, X and Y keep their zero defaults until set, so a
        /// balloon has no size or offset until a caller provides one.
        /// </summary>
        private bool _IsShadow = true;
        private BalloonType _BalloonType;
        private HeightType _HeightType;
        private StringAlignment _TextLocation;
        private Label _Label;
        private Line _Line;
        private Color _BackColor;
       	private int _Width;
        private int _Height;
        /// <summary>
        /// Position is held as float while Width and Height are whole numbers.
        /// </summary>
        private float _X;
        private float _Y;
        #endregion

        #region accessibilities
        public StringAlignment TextLocation
        {
            get { return _TextLocation; }
            set { _TextLocation = value; }
        }

        public HeightType HeightType
        {
            get { return _HeightType; }
            set { _HeightType = value; }
        }

        public BalloonType BalloonType
        {
            get { return _BalloonType; }
            set { _BalloonType = value; }
        }

        /// <summary>
        /// Content visibility together with InnerProperty persistence makes the page designer write
        /// the Label's own properties as nested markup instead of replacing the object.
        /// ExpandableObjectConverter lets the property grid expand it.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [PersistenceMode(PersistenceMode.InnerProperty), TypeConverter(typeof(ExpandableObjectConverter))]
        public Label Label
        {
            get { return _Label; }
            set { _Label = value; }
        }

        /// <summary>
        /// Same designer attributes as Label, applied to the connector Line.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [PersistenceMode(PersistenceMode.InnerProperty), TypeConverter(typeof(ExpandableObjectConverter))]
        public Line Line
        {
            get { return _Line; }
            set { _Line = value; }
        }

        public int Width
        {
            get { return _Width; }
            set { _Width = value; }
        }

        public int Height
        {
            get { return _Height; }
            set { _Height = value; }
        }

        public float X
        {
            get { return _X; }
            set { _X = value; }
        }

        public float Y
        {
            get { return _Y; }
            set { _Y = value; }
        }

        public Color BackColor
        {
            get { return _BackColor; }
            set { _BackColor = value; }
        }

        public bool IsShadow
        {
            get { return _IsShadow; }
            set { _IsShadow = value; }
        }
     
        #endregion
    }

    #region ChartDesigner Object : May be replaced to Designer
    /// <summary>
    /// 색종류에 대해서 Read-Only를 제외한 전부를 사용합니다.
    /// BackColor, InnerBackColor, BackLineColor
    /// </summary>
    /// 
    [Serializable]
    public class ChartDesigner
    {
        #region Designer Values
        Color _BackColor; //옛날 ChartBackColors
        Color _InnerBackColor;//옛날 ChartInnerFillColor
        Color _BackLineColor; //옛날 Ceiling

        
        bool _IsShowBorder = true;//옛날 BorderThin
        bool _IsGradation = true;//옛날 Gradation
        #endregion

        #region Constructors

        /// <summary>
        /// Pulls all three default colours from a single new Palette. IsShowBorder and IsGradation
        /// keep their field initialisers, both true.
        /// </summary>
        public ChartDesigner()
        {

            Palette palette = new Palette();


            _BackColor = palette.DefaultBackColor;
            _InnerBackColor = palette.DefaultInnerBackColor;
            _BackLineColor = palette.DefualtBackLineColor;
        }
        #endregion

        #region accessibilities
        public Color BackColor
        {
            get { return _BackColor; }
            set { _BackColor = value; }
        }
        
        public Color InnerBackColor
        {
            get { return _InnerBackColor; }
            set { _InnerBackColor = value; }
        }

        public bool IsShowBorder
        {
            get { return _IsShowBorder; }
            set { _IsShowBorder = value; }
        }

        public bool IsGradation
        {
            get { return _IsGradation; }
            set { _IsGradation = value; }
        }

        public Color BackLineColor
        {
            get { return _BackLineColor; }
            set { _BackLineColor = value; }
        }
        #endregion
    }

    #endregion

    [Serializable]
    public class Radar
    {
        #region 생성자
        /// <summary>
        /// Only the background colour is set here. _ShapeType keeps its zero value, Circle, and
        /// both flags start true from their initialisers.
        /// </summary>
        public Radar()
        {
            _BackColor = Color.FromArgb(113, 171, 220);
        }
        #endregion

        #region 변수
        
        
        RadarShapeType _ShapeType;
        
        Color _BackColor;
        bool _FillBackground = true;
        bool _IsShowItemNames = true;
        #endregion

        #region 접근성 모음
        public bool IsShowItemNames
        {
            get { return _IsShowItemNames; }
            set { _IsShowItemNames = value; }
        }
        public RadarShapeType ShapeType
        {
            get { return _ShapeType; }
            set { _ShapeType = value; }
        }

        public Color BackColor
        {
            get { return _BackColor; }
            set { _BackColor = value; }
        }

        public bool FillBackground
        {
            get { return _FillBackground; }
            set { _FillBackground = value; }
        }
        #endregion
    }
}
