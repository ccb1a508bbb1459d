/*
 * Pairs the legend rows drawn in one legend box with the rectangle that box occupies. Both start
 * empty, so rows are added and the box is measured later by other code.
 */
using System;
using System.Drawing;
using System.Xml.Serialization;


namespace Hippo
{
    [Serializable]
    public class LegendBoxItem
    {
        private LegendRowDictionary _rows;
        private RectangleF _boxRectangle;

        public LegendBoxItem()
        {
            _rows = new LegendRowDictionary();
            _boxRectangle = new RectangleF();
        }

        public LegendRowDictionary Rows
        {
            get { return _rows; }
            set { _rows = value; }
        }

        internal RectangleF BoxRectangle
        {
            get { return _boxRectangle; }
            set { _boxRectangle = value; }
        }

    }
}
