/*
 * One row of the legend table: the item it shows, the rectangle it occupies, and one cell for each
 * column named in the legend format.
 */
using System;
using System.Drawing;
using System.Xml.Serialization;

namespace Hippo
{
    [Serializable]
    public class LegendRow
    {
        private RectangleF _itemRectangle;
        private LegendItem _item;
        private LegendCellDictionary _Cells;

        public LegendRow(LegendFormat headerType)
        {
            _itemRectangle = new RectangleF();
            _Cells = new LegendCellDictionary();
            _item = new LegendItem();


            // The name of the format enum value is split on underscores, and each part becomes a
            // cell in the same order. For a member named, say, Icon_Name_Value, the row gets Icon,
            // Name and Value cells. Each part is matched with a case-insensitive substring search,
            // tested in the order value, percent, icon, name, so the first match wins. A part that
            // contains none of these words still adds a cell, which keeps the default header type.
            string[] aItems = headerType.ToString().Split('_');

            for (int i = 0; i < aItems.Length; i++)
            {
                LegendCell c = new LegendCell();
                if (aItems[i].ToLower().IndexOf("value") > -1)
                {
                    c.HeaderType = LegendHeaderCellType.Value;
                }
                else if (aItems[i].ToLower().IndexOf("percent") > -1)
                {
                    c.HeaderType = LegendHeaderCellType.Percent;
                }
                else if (aItems[i].ToLower().IndexOf("icon") > -1)
                {
                    c.HeaderType = LegendHeaderCellType.Icon;
                }
                else if (aItems[i].ToLower().IndexOf("name") > -1)
                {
                    c.HeaderType = LegendHeaderCellType.Name;
                }
                _Cells.Add(c);
            }

        }

        public RectangleF ItemRectangle
        {
            get { return _itemRectangle; }
            set { _itemRectangle = value; }
        }

        public LegendItem Item
        {
            get { return _item; }
            set { _item = value; }
        }

        public LegendCellDictionary Cells
        {
            get { return _Cells; }
            set { _Cells = value; }
        }
    }
}
