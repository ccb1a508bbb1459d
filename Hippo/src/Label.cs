/*
 * Holds the text, font and colour of one piece of chart text. Both constructors start from an
 * empty string, the palette's default pen colour and an 8-point regular font in the shared chart
 * font family.
 */
using System;
using System.Drawing;
using System.ComponentModel.Design;
using System.Xml.Serialization;

namespace Hippo
{
    [Serializable()]
    public class Label
    {
        private string _Text;
        private Font _Font;
        private Color _ForeColor;

        public Label()
        {
            Palette p = new Palette();
            Text = string.Empty;
            ForeColor = p.DefaultPenColor;
            Font = new Font(Figures.HippoFontFamily, 8, FontStyle.Regular);
        }

        /// <summary>
        /// Applies the same defaults as the parameterless constructor, then replaces the empty text
        /// with the argument, so passing null leaves Text null.
        /// </summary>
        public Label(string Text)
        {
            Palette p = new Palette();
            this.Text = string.Empty;
            ForeColor = p.DefaultPenColor;
            Font = new Font(Figures.HippoFontFamily, 8, FontStyle.Regular);
            this.Text = Text;
        }

        public string Text
        {
            get { return _Text; }
            set { _Text = value; }
        }

        public Font Font
        {
            get { return _Font; }
            set { _Font = value; }
        }

        public Color ForeColor
        {
            get { return _ForeColor; }
            set { _ForeColor = value; }
        }
    }
}
