/*
 * Describes the chart's logo caption as a Label with preset text, colour and font, plus a
 * StringAlignment that places it, centred by default.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Web;
using System.Web.UI;

namespace Hippo
{
    /// <summary>
    /// Logo에 대한 요약 설명입니다.
    /// </summary>
    /// 
     
    [Serializable] 
    public class Logo 
    {
        private Label _Label;
        private StringAlignment _LogoAlign;

        #region 속성
        /// <summary>
        /// Presets the label with fixed text, the palette's default logo colour, and an 8-point
        /// regular font in Figures.HippoFontFamily. Assigning a new Label later discards all of
        /// these defaults.
        /// </summary>
        public Logo()
        {
            Label = new Label();
            Label.Text = "www.graphvendor.example";
            Palette tempPalette = new Palette();
            Label.ForeColor = tempPalette.DefaultLogoColor;
            Label.Font = new Font(Figures.HippoFontFamily, 8f, FontStyle.Regular);
            LogoAlign = StringAlignment.Center;
            
        }
        /// <summary>
        /// Persisted as a nested markup element and opened as an expandable object in the property
        /// grid, so the label's text, colour and font can be set one by one.
        /// </summary>
        [ 
        TypeConverter(typeof(ExpandableObjectConverter)),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
        PersistenceMode(PersistenceMode.InnerProperty)
        ] 
        public Label Label
        {
            get
            {
                return _Label;
            }
            set
            {
                _Label = value;
            }
        }
        public StringAlignment LogoAlign
        {

            get
            {
                return _LogoAlign;
            }
            set
            {
                _LogoAlign = value;
            }
        }
        #endregion
    }
    
}
