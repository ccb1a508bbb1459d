/*
 * Stores the appearance settings for a gauge: its orientation and shape type, three colours,
 * switches for the border line and grid fill, a Grid, a font, and a margin. The constructor sets
 * every field except the two switches, which already start as true through their initializers. A
 * new gauge is therefore vertical and default-shaped, with a white back, an RGB(113,171,220) inner
 * fill, a partly transparent black border, a bold 8-point font and a 10-unit margin. The class
 * only carries these values; it does no drawing itself.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Web.UI;

namespace Hippo
{
    [Serializable]
    public class Gauge
    {
        #region Gauge Private Values
        private GaugeType _GaugeType;
        private ShapeType _ShapeType;
        private Color _BackColor;
        private Color _InnerBackColor;
        private Color _BorderColor;
        private bool _IsShowBorderLine = true;
        private bool _IsFillGrid = true;
        private Grid _Grid;
        private Font _Font;
        private float _Margin;
        #endregion

        #region Gauge Constructor
        /// <summary>
        /// Initialize This Object
        /// </summary>
        public Gauge()
        {
            _GaugeType = GaugeType.Vertical;
            _ShapeType = ShapeType.Default;
            _BackColor = Color.White;
            _InnerBackColor = Color.FromArgb(113, 171, 220);
            // Alpha 150 out of 255 makes the border about 59 percent opaque black.
            _BorderColor = Color.FromArgb(150, Color.Black);
            _Grid = new Grid();
            _Font = new Font(Figures.HippoFontFamily, 8, FontStyle.Bold);
            _Margin = 10f;
        }
        #endregion

        #region Gauge Public Properties

        /// <summary>
        /// Border line's color
        /// </summary>
        public Color BorderColor
        {
            set { _BorderColor = value; }
            get { return _BorderColor; }
        }

        /// <summary>
        /// Down text's font
        /// </summary>
        public Font Font
        {
            set { _Font = value; }
            get { return _Font; }
        }

        /// <summary>
        /// IsFillGrid and IsShowBorderLine both start as true through their field initializers
        /// rather than in the constructor.
        /// </summary>
        public bool IsFillGrid
        {
            set { _IsFillGrid = value; }
            get { return _IsFillGrid; }
        }

        /// <summary>
        /// Can you see the border?
        /// </summary>
        public bool IsShowBorderLine
        {
            set { _IsShowBorderLine = value; }
            get { return _IsShowBorderLine; }
        }

        /// <summary>
        /// Grid Impliments
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public Grid Grid
        {
            // Assigning this property replaces the whole Grid object. Because of the
            // content-serialization and inner-property attributes, a designer writes out Grid's
            // own members rather than a reference to it.
            set { _Grid = value; }
            get { return _Grid; }
        }

        /// <summary>
        /// Starts at 10 from the constructor; no range is enforced, so zero or negative values are
        /// stored as given.
        /// </summary>
        public float Margin
        {
            set { _Margin = value; }
            get { return _Margin; }
        }

        /// <summary>
        /// BackColor
        /// </summary>
        public System.Drawing.Color BackColor
        {
            set { _BackColor = value; }
            get { return _BackColor; }
        }

        public System.Drawing.Color InnerBackColor
        {
            set { _InnerBackColor = value; }
            get { return _InnerBackColor; }
        }

        /// <summary>
        /// Get Or Set GaugeType
        /// </summary>
        public Hippo.GaugeType GaugeType
        {
            set { _GaugeType = value; }
            get { return _GaugeType; }
        }

        /// <summary>
        /// Get Or Set ShapeType
        /// </summary>
        public Hippo.ShapeType ShapeType
        {
            set { _ShapeType = value; }
            get { return _ShapeType; }
        }

        #endregion
    }
}
