/*
 * Holds the text label and the placement for a description drawn inside a chart's graph area. The
 * label starts as grey, 8-point italic text in the Hippo font, and its position is picked from an
 * X direction and a Y direction.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Security.Permissions;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Web.UI;
using System.Resources;

using System.Drawing.Design;

namespace Hippo
{
    /// <summary>
    /// Block Shape Chart Description
    /// </summary>
    [Serializable]
    public class Descriptions
    {
        private Label _Label;
        public Descriptions()
        {
            this._Label = new Label();
            this._Label.ForeColor = Color.Gray;
            this._Label.Font = new Font(Figures.HippoFontFamily, 8, FontStyle.Italic);
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public Label Label
        {
            set { _Label = value; }
            get { return _Label; }
        }
        private AxisDirection _XDirection;
        public AxisDirection XDirection
        {
            set { _XDirection = value; }
            get { return _XDirection; }
        }
        /// <summary>
        /// YDirection starts at Top, while XDirection keeps its enum type's default value. The two
        /// together choose one of four corners of the graph area.
        /// </summary>
        private AxisDirection _YDirection = AxisDirection.Top;
        public AxisDirection YDirection
        {
            set { _YDirection = value; }
            get { return _YDirection; }
        }
    }
}
