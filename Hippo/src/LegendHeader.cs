/*
 * Holds the header of the legend table: one caption label for each kind of column (value, percent,
 * icon and series name), the colour of the dividing line, and the header's size. The constructor
 * gives each label its own 7-point bold font and a semi-transparent black, and uses the same black
 * for the dividing line. Because every label gets a separate Font object, restyling one caption
 * does not affect the others. Width and Height start at zero and are not computed here.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Web.UI;
using System.Xml.Serialization;



namespace Hippo
{
    [Serializable()]
    public class LegendHeader
    {
        private Label _ValueLabel;
        private Label _PercentLabel;
        private Label _IconLabel;
        private Label _NameLabel;
        private Color _DivideLineColor;

        private float _Width, _Height;

        /// <summary>
        /// Label's constructor first gives each caption an 8-point regular font, which the lines
        /// below replace. The caption for the name column reads "Series", not "Name".
        /// </summary>
        public LegendHeader()
        {
            _ValueLabel = new Label("Value");
            _PercentLabel = new Label("Percent");
            _IconLabel = new Label("Icon");
            _NameLabel = new Label("Series");

            _ValueLabel.Font = new Font(Figures.HippoFontFamily, 7, FontStyle.Bold);
            _PercentLabel.Font = new Font(Figures.HippoFontFamily, 7, FontStyle.Bold);
            _IconLabel.Font = new Font(Figures.HippoFontFamily, 7, FontStyle.Bold);
            _NameLabel.Font = new Font(Figures.HippoFontFamily, 7, FontStyle.Bold);

            // An alpha of 180 out of 255 makes the captions about 70 percent opaque black.
            _ValueLabel.ForeColor = Color.FromArgb(180, Color.Black);
            _PercentLabel.ForeColor = Color.FromArgb(180, Color.Black);
            _IconLabel.ForeColor = Color.FromArgb(180, Color.Black);
            _NameLabel.ForeColor = Color.FromArgb(180, Color.Black);

            _DivideLineColor = Color.FromArgb(180, Color.Black);

        }

        public float Width
        {
            get { return _Width; }
            set { _Width = value; }
        }

        public float Height
        {
            get { return _Height; }
            set { _Height = value; }
        }

        /// <summary>
        /// These attributes let a designer and ASP.NET markup edit the label's own members as a
        /// nested inner property. The same four attributes are applied to every caption label, and
        /// only their order differs, which has no effect.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [NotifyParentProperty(true)]
        [PersistenceMode(System.Web.UI.PersistenceMode.InnerProperty)]
        public Label ValueLabel
        {
            get { return _ValueLabel; }
            set { _ValueLabel = value; }
        }

        [PersistenceMode(System.Web.UI.PersistenceMode.InnerProperty)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [NotifyParentProperty(true)]
        public Label PercentLabel
        {
            get { return _PercentLabel; }
            set { _PercentLabel = value; }
        }

        [PersistenceMode(System.Web.UI.PersistenceMode.InnerProperty)]
        [NotifyParentProperty(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public Label IconLabel
        {
            get { return _IconLabel; }     
            set { _IconLabel = value; }
        }

        [TypeConverter(typeof(ExpandableObjectConverter))]
        [NotifyParentProperty(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [PersistenceMode(System.Web.UI.PersistenceMode.InnerProperty)]
        public Label NameLabel
        {
            get { return _NameLabel; }
            set { _NameLabel = value; }
        }

        public Color DivideLineColor
        {
            get { return _DivideLineColor; }
            set { _DivideLineColor = value; }
        }
    }
}
