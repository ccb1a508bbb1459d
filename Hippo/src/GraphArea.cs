/*
 * Holds the layout and look of a chart's plotting region: one rectangle for the plot, one
 * rectangle for each of the four axis sides, a back colour, a border colour and a Grid. Every
 * property is a plain get/set over its field with no checks, so any value is stored exactly as
 * given, including a zero-sized rectangle, Color.Empty or a null Grid. The rectangles are hidden
 * from the designer and are not persisted. Grid is edited as an expandable object and written out
 * as nested markup.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Web; 
using System.Web.UI;

namespace Hippo
{
    /// <summary>
    /// GraphArea에 대한 요약 설명입니다.
    /// </summary>

  
     
    [Serializable]
    public class GraphArea
    {
        /// <summary>
        /// Backing fields for the properties below; the four axis rectangles sit beside the plot
        /// rectangle, one per side.
        /// </summary>
        private RectangleF _GraphRectangle;
        private RectangleF _TopAxisRectangle;
        private RectangleF _BottomAxisRectangle;
        private RectangleF _LeftAxisRectangle;
        private RectangleF _RightAxisRectangle;
        private Color _BackColor;
        private Color _BorderColor;
        private Grid _Grid;	
        #region 속성
        /// <summary>
        /// All rectangles start as RectangleF's default, with zero position and zero size. Both
        /// colours start as Color.Empty, which stands for "not set" rather than a real colour.
        /// </summary>
        public GraphArea()
        {
            Palette tempPalette = new Palette();
            this.GraphRectangle = new RectangleF();
            _TopAxisRectangle = new RectangleF();
            _BottomAxisRectangle = new RectangleF();
            _LeftAxisRectangle = new RectangleF();
            _RightAxisRectangle = new RectangleF();
            // Grid starts non-null, so page markup or code can set its sub-properties without
            // creating one first.
            _Grid = new Grid();
            BackColor = Color.Empty;
            BorderColor = Color.Empty;	
        }
        /// <summary>
        /// Browsable(false) keeps this out of the property grid, and Hidden stops the designer
        /// serializer from writing it, so it can only be set from code.
        /// </summary>
        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ] 
        public RectangleF GraphRectangle
        {
            get
            {
                return _GraphRectangle;
            }
            set
            { 
                _GraphRectangle = value;
            }
        }
        public Color BackColor
        {
            get
            {
                return _BackColor;
            }
            set
            {	
                _BackColor = value;
            }
        }
        public Color BorderColor
        {
            get
            {
                return _BorderColor;
            }
            set
            {
                _BorderColor = value;
            }
        }
        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ] 
        public RectangleF TopAxisRectangle
        {
            get
            {
                return _TopAxisRectangle;
            }
            set
            {
                _TopAxisRectangle = value;
            }
        }
        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ] 
        public RectangleF BottomAxisRectangle
        {
            get
            {				
                return _BottomAxisRectangle;
            }
            set
            {
                _BottomAxisRectangle = value;
            }
        }
        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ] 
        public RectangleF LeftAxisRectangle
        {
            get
            {
                return _LeftAxisRectangle;
            }
            set
            {
                _LeftAxisRectangle = value;
            }
        }	
        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ] 
        public RectangleF RightAxisRectangle
        {
            get
            {
                return _RightAxisRectangle;
            }
            set
            {
                _RightAxisRectangle = value;
            }
        }
        /// <summary>
        /// ExpandableObjectConverter lets the property grid open Grid's own properties. Content
        /// with InnerProperty persists those sub-properties as a nested element inside the
        /// control's markup rather than as one attribute.
        /// </summary>
        [ TypeConverter(typeof(ExpandableObjectConverter)),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
        PersistenceMode(PersistenceMode.InnerProperty)
        ] 
        public Grid Grid
        {
            get
            {
                return _Grid;
            }
            // No null check is made, so assigning null leaves the area without a Grid.
            set
            {
                _Grid = value;
            }
        }
        #endregion
    }

    
}
