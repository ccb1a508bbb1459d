/*
 * Holds the settings for one marker drawn on a chart at a numeric or date value: its label, line
 * style, text layout, whether it is brought to the front, and whether it shows in the legend. The
 * file also declares a serializable collection type for these markers. Each constructor runs Init
 * first, so Label, Line and TextFormat are set on every new instance. The two value constructors
 * then overwrite only the label text and one of the two value fields, and leave the other value
 * field at its default.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace Hippo
{
    /// <summary>
    /// This Class Use Draw Threshold for Graph
    /// </summary>
    [Serializable]
    public class AxisMarker : ILegendEntry
    {
        #region AxisMarker Member Values
        private Single _Value;
        private DateTime _DateTimeValue;
        /// <summary>
        /// Excluded from serialization. Deserialization does not run the constructors, so Init does
        /// not run either, and a deserialized marker has a null TextFormat until something assigns
        /// one.
        /// </summary>
        [NonSerialized]
        private StringFormat _TextFormat;
        private Label _Label;
        private Line _Line;
        private Boolean _BringToFront;
        /// <summary>
        /// Starts as true, so a marker appears in the legend unless it is switched off.
        /// </summary>
        private Boolean _LegendVisible = true;
        #endregion

        #region Constructors
        public AxisMarker()
        {
            Init();
        }

        public AxisMarker(String LabelText, Single value)
        {
            Init();
            this.Label.Text = LabelText;
            this.Value = value;
        }

        public AxisMarker(String LabelText, DateTime value)
        {
            Init();
            this.Label.Text = LabelText;
            // Only DateTimeValue is set here; Value stays at 0.
            this.DateTimeValue = value;
        }

        /// <summary>
        /// Initialize This
        /// </summary>
        private void Init()
        {
            this.Label = new Label();
            this.Label.ForeColor = Color.Red;
            this.Line = new Line();
            // Alpha 255 makes the line fully opaque red, the same red the label gets above.
            this.Line.LineColor = Color.FromArgb(255, Color.Red);
            this.TextFormat = new StringFormat();
            this.TextFormat.Trimming = StringTrimming.EllipsisCharacter;
            this.TextFormat.Alignment = StringAlignment.Center;
            this.TextFormat.LineAlignment = StringAlignment.Center;
            // The text is centred both ways, and ellipsis trimming means text too long for its box
            // is cut and ends in an ellipsis instead of running past the box.
            this.TextFormat.FormatFlags = StringFormatFlags.DisplayFormatControl;
        }
        #endregion

        #region AxisMarker Public Properties
        public Single Value
        {
            get { return _Value; }
            set { _Value = value; }
        }

        public DateTime DateTimeValue
        {
            get { return _DateTimeValue; }
            set { _DateTimeValue = value; }
        }

        /// <summary>
        /// ExpandableObjectConverter lets a property grid open Label's own properties in place
        /// under this entry.
        /// </summary>
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public Label Label
        {
            get { return _Label; }
            set { _Label = value; }
        }

        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public Line Line
        {
            get { return _Line; }
            set { _Line = value; }
        }

        /// <summary>
        /// Hidden from property grids, since Init builds it and it is not meant for editing there.
        /// </summary>
        [Browsable(false)]
        public StringFormat TextFormat
        {
            get { return _TextFormat; }
            set { _TextFormat = value; }
        }

        public Boolean BringToFront
        {
            get { return _BringToFront; }
            set { _BringToFront = value; }
        }

        public Boolean LegendVisible
        {
            get { return _LegendVisible; }
            set { _LegendVisible = value; }
        }
        #endregion

    }

    /// <summary>
    /// A Collection Class for AxisMarkers Order
    /// </summary>
    [Serializable]
    public class AxisMarkerCollection : HippoCollectionBase<AxisMarker>
    {
    }

}
