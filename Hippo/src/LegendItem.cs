/*
 * Carries what is needed to draw one legend entry: its label, its icon colour or image path, the
 * line, column and point styles, the chart and area kinds, and the value and percent texts, which
 * are stored as strings. The constructor gives the label the palette's legend text colour and the
 * text "Legend", creates a default Line and Column, and sets Percent to "0". Point, Value,
 * IconPath and SeriesNumber stay null, IsUse3D stays false, and both enum properties keep their
 * zero value.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Web.UI;
using System.Xml.Serialization;

namespace Hippo
{
    [Serializable()]
    public class LegendItem
    {    
        private String _SeriesNumber;
    	private String _IconPath;
    	private Boolean _IsUse3D;
    	private String _Value;
    	private String _Percent;
    	private Label _Label;
    	private Color _IconColor;
        private Line _Line;
        private Column _Column;
        private Points _Point;
    	private ChartType _LegendBoxType;
    	private AreaType _AreaType;

        public LegendItem()
        {
            Palette p = new Palette();
            this.Label = new Label();
            this.Label.ForeColor = p.DefaultLegendItemForeColor;
            this.Label.Text = "Legend";
            this.Line = new Line();
            this.Column = new Column();
            // Color.Empty marks that no icon colour has been chosen. It compares unequal to
            // Color.Transparent and to every named colour.
            IconColor = Color.Empty;
            _Percent = "0";
        }

        public String SeriesNumber
        {
            get { return _SeriesNumber; }
            set { _SeriesNumber = value; }
        }

        public Boolean IsUse3D
        {
            get { return _IsUse3D; }
            set { _IsUse3D = value; }
        }

        /// <summary>
        /// Content visibility makes a designer serialise the members of the nested object instead
        /// of replacing the object itself. InnerProperty writes that object as a child element in
        /// page markup, and Line, Column and Point below work the same way.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [PersistenceMode(System.Web.UI.PersistenceMode.InnerProperty)]
        public Label Label
        {
            get { return _Label; }
            set { _Label = value; }
        }

        public Color IconColor
        {
            get { return _IconColor; }
            set { _IconColor = value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [PersistenceMode(System.Web.UI.PersistenceMode.InnerProperty)]
        public Line Line
        {
            get { return _Line; }
            set { _Line = value; }
        }

        [PersistenceMode(System.Web.UI.PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Column Column
        {
            get { return _Column; }
            set { _Column = value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [PersistenceMode(System.Web.UI.PersistenceMode.InnerProperty)]
        public Points Point
        {
            get { return _Point; }
            set { _Point = value; }
        }

        public ChartType LegendBoxType
        {
            get { return _LegendBoxType; }
            set { _LegendBoxType = value; }
        }

        public AreaType AreaType
        {
            get { return _AreaType; }
            set { _AreaType = value; }
        }



        public String IconPath
        {
            get { return _IconPath; }
            set { _IconPath = value; }
        }

        public String Value
        {
            get { return _Value; }
            set { _Value = value; }
        }

        public String Percent
        {
            get { return _Percent; }
            set { _Percent = value; }
        }

	
    }

}
