/*
 * Abstract base that holds the state every chart shares: its ID, size and position, the bitmap and
 * Graphics it renders to, its rectangle and layout, the designer, title, legend box, logo, the
 * series dictionary it draws, and its direction. The constructor fills in a default object for
 * each of the six parts it checks, so a derived chart can use them without creating them first.
 * ChartImage and ChartGraphic stay null until a caller assigns them, because nothing in this class
 * creates the bitmap or its Graphics. Derived classes supply the four drawing methods.
 */
using System;
using System.Drawing;
using System.Web.UI;

namespace Hippo
{
    /// <summary>
    /// Default Chart for ElvoLio
    /// </summary>
    public abstract class BaseChart : IChart
    {
        #region Constant
        /// <summary>
        /// Being const, 0.02 is compiled into every caller in the assembly and into derived
        /// classes, so changing it means rebuilding them.
        /// </summary>
        protected internal const float Tension = 0.02f;
        #endregion

        #region Initialize Values

        /// <summary>
        /// The default chart size is 400 by 270; Width2 and Height2 read and write these two
        /// fields.
        /// </summary>
        private float _width = 400f;
        private float _height = 270f;

        // Sum Inner Padding The Area.
        // 사각향 x좌표를 두고,x좌표가 차트 Edge와 간격 유지.
        protected internal int[] InnerRecPaddings = new int[] { Figures.InnerPadding, Figures.InnerPadding, Figures.InnerPadding, Figures.InnerPadding };
        #endregion

        #region Private Values
        private string _ChartID;
        private float _left;
        private float _top;
        /// <summary>
        /// Both the bitmap and its Graphics start out null and are only ever set through their
        /// properties.
        /// </summary>
        private Bitmap _ChartImage = null;
        private Graphics _ChartGraphic = null;
        private RectangleF _ChartRectangle;
        private Layout _Layout;
        private ChartDesigner _Designer;
        private Title _titles;
        private LegendBox _legendBox;
        private Logo _logo;
        private SeriesListDictionary _seriesListCollection;
        private ChartDesignType _designType;
        private GraphAreaLocation _Direction;
        #endregion

        public BaseChart()
        {
            // None of these fields has an initializer, so each test is true when the constructor
            // runs and every part gets a new default object.
            if (Designer == null) Designer = new ChartDesigner();
            if (Titles == null) Titles = new Title();
            if (LegendBox == null) LegendBox = new LegendBox();
            if (Logo == null) Logo = new Logo();
            // _Layout is tested through its field while the other five go through their
            // properties; both read the same backing value.
            if (_Layout == null) _Layout = new Layout();
            if (SeriesListDictionary == null) SeriesListDictionary = new SeriesListDictionary();
        }

        #region Chartion For Contra
        /// <summary>
        /// Get or set ChartID.
        /// </summary>
        public string ChartID
        {
            get { return _ChartID; }
            set { _ChartID = value; }
        }

        /// <summary>
        /// Get  or set ChartImage
        /// </summary>
        public Bitmap ChartImage
        {
            set { _ChartImage = value; }
            get { return _ChartImage; }
        }

        /// <summary>
        /// Get or Sset ChartGraphic
        /// </summary>
        public Graphics ChartGraphic
        {
            set { _ChartGraphic = value; }
            get { return _ChartGraphic; }
        }

        /// <summary>
        /// Get or set ChartRectangle
        /// </summary>
        public RectangleF ChartRectangle
        {
            set { _ChartRectangle = value; }
            get { return _ChartRectangle; }
        }

        /// <summary>
        /// Get Or Set Layout Object.
        /// </summary>
        public Layout Layout
        {
            get { return _Layout; }
            set { _Layout = value; }
        }

        /// <summary>
        /// Get or Set DesignType
        /// </summary>
        public ChartDesignType DesignType
        {
            get { return _designType; }
            set { _designType = value; }
        }

        /// <summary>
        /// Any float is accepted unchanged, including zero or a negative value.
        /// </summary>
        public float Width2
        {
            set { _width = value; }
            get { return _width; }
        }

        public float Height2
        {
            set { _height = value; }
            get { return _height; }
        }

        /// <summary>
        /// Left and Top have no initializer and start at 0.
        /// </summary>
        public float Left
        {
            set { _left = value; }
            get { return _left; }
        }

        public float Top
        {
            set { _top = value; }
            get { return _top; }
        }

        /// <summary>
        /// Get Or Set ChartDesigner.
        /// </summary>
        public ChartDesigner Designer
        {
            get { return _Designer; }
            set { _Designer = value; }
        }
        #endregion

        #region Predominant Object
        /// <summary>
        /// Get Or Set Titles.
        /// </summary>
        public Title Titles
        {
            set { _titles = value; }
            get { return _titles; }
        }

        /// <summary>
        /// Get or Set Legend.
        /// </summary>
        public LegendBox LegendBox
        {
            get { return _legendBox; }
            set { _legendBox = value; }
        }

        /// <summary>
        /// Get Or Set Logo.
        /// </summary>
        public Logo Logo
        {
            get { return _logo; }
            set { _logo = value; }
        }

        /// <summary>
        /// Get Or Set SeriesList Which has Serieses.
        /// </summary>
        public SeriesListDictionary SeriesListDictionary
        {
            get { return _seriesListCollection; }
            set { _seriesListCollection = value; }
        }

        /// <summary>
        /// GetOrSet Chart Direction.
        /// </summary>
        public GraphAreaLocation Direction
        {
            set { _Direction = value; }
            get { return _Direction; }
        }
        #endregion

        #region Abstract Methods
        /// <summary>
        /// DrawDefault takes no series. The three DrawChart overloads take nothing, one SeriesList,
        /// or a whole SeriesListDictionary; each derived chart decides what these calls draw.
        /// </summary>
        public abstract void DrawDefault();
        public abstract void DrawChart();
        public abstract void DrawChart(SeriesList SeriesList);
        public abstract void DrawChart(SeriesListDictionary SeriesList);
        #endregion
    }
}
