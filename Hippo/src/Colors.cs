using System;
using System.Drawing;

namespace Hippo
{
    /// <summary>
    /// Turns one base colour into the main, shadow and outline colours a graph element is painted
    /// with.
    /// </summary>
    [Serializable]
    class GraphColor
    {
        #region ColorItems
        private GraphColorItem _GraphColorItems;
        #endregion

        #region Constructors
        /// <summary>
        /// Create This
        /// </summary>
        /// <param name="MainColor">MainColor</param>
        /// <param name="ColorIndex">ColorIndex</param>
        public GraphColor(Color MainColor, int ColorIndex)
        {
            // Without a transparency argument, 255 is passed on to ColorSystem.
            Init(MainColor, 255, ColorIndex);
        }

        /// <summary>
        /// Create This
        /// </summary>
        /// <param name="MainColor">MainColor</param>
        /// <param name="Transparency">Transparency</param>
        /// <param name="ColorIndex">ColorIndex</param>
        public GraphColor(Color MainColor, int Transparency, int ColorIndex)
        {
            Init(MainColor, Transparency, ColorIndex);
        }

        /// <summary>
        /// All three colours come from the same base colour, transparency and index, and differ
        /// only by GraphColorType. The same inputs therefore always give the same colour set.
        /// </summary>
        private void Init(Color MainColor, int Transparency, int ColorIndex)
        {
            this.GraphColorItems = new GraphColorItem();
            // An empty main colour is picked once, so that the shadow and outline are its shades.
            if (MainColor == Color.Empty) MainColor = ColorSystem.GetGraphColor(GraphColorType.Default, MainColor, 255, ColorIndex);
            this.GraphColorItems.MainColor = ColorSystem.GetGraphColor(GraphColorType.Default, MainColor, Transparency, ColorIndex);
            this.GraphColorItems.ShadowColor = ColorSystem.GetGraphColor(GraphColorType.Shadow, MainColor, Transparency, ColorIndex);
            this.GraphColorItems.OutLineColor = ColorSystem.GetGraphColor(GraphColorType.OutLine, MainColor, Transparency, ColorIndex);
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// Return GraphColor Item
        /// </summary>
        public GraphColorItem GraphColorItems
        {
            set { _GraphColorItems = value; }
            get { return _GraphColorItems; }
        }
        #endregion
    }


    /// <summary>
    /// Plain holder for the three derived colours. It has no link back to the base colour.
    /// </summary>
    [Serializable]
    public class GraphColorItem
    {
        #region Private Values
        private Color _MainColor;
        private Color _ShadowColor;
        private Color _OutLineColor;
        #endregion

        #region Public Properties
        /// <summary>
        /// Get MainColor of the Graph.
        /// </summary>
        public Color MainColor
        {
            set { _MainColor = value; }
            get { return _MainColor; }
        }

        /// <summary>
        /// Get ShadowColor of the graph
        /// </summary>
        public Color ShadowColor
        {
            set { _ShadowColor = value; }
            get { return _ShadowColor; }
        }

        /// <summary>
        /// Get OutLine Color of the graph
        /// </summary>
        public Color OutLineColor
        {
            set { _OutLineColor = value; }
            get { return _OutLineColor; }
        }
        #endregion
    }
}
