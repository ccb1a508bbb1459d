/*
 * Describes one cell of a legend row: which kind of column it shows and the rectangle it fills.
 * The rectangle starts empty, and the header type keeps the enum's zero value until it is set.
 */
using System;
using System.Drawing;
using System.Xml.Serialization;

namespace Hippo
{
    [Serializable]
    public class LegendCell
    {
        private LegendHeaderCellType _HeaderType;
        private RectangleF _cellRectangle;

        public LegendCell()
        {
            _cellRectangle = new RectangleF();
        }

        public LegendHeaderCellType HeaderType
        {
            get { return _HeaderType; }
            set { _HeaderType = value; }
        }

        public RectangleF CellRectangle
        {
            get { return _cellRectangle; }
            set { _cellRectangle = value; }
        }

    }
}
