/*
 * Computes a drawing color from a base color, an optional palette slot and an alpha value. Both
 * public GetGraphColor overloads end in GetGraphColor2, which darkens the color for shadows or
 * outlines and then applies the alpha. The overload with ColorIndex first replaces an empty base
 * color with one of 21 palette defaults, or with a random color from GetAutoColor when the index
 * is past the palette. No state is kept between calls.
 */
using System;
using System.Drawing;

namespace Hippo
{
	/// <summary>
	/// Used for one kind of graph drawing in colorType(for example:Panel Color)
	/// </summary>
	public class ColorSystem
	{
		///<summary>
		///Set main color and transparency
		///</summary>
		public static	Color GetGraphColor(GraphColorType colorType,Color MainColor,int Transparency)
		{
			// The base color is used as given; only the ColorIndex overload fills in Color.Empty.
			Color graphColor = MainColor;
			graphColor = GetGraphColor2(colorType,graphColor,Transparency);
			return graphColor;
		}

		public static	Color GetGraphColor(GraphColorType colorType,Color MainColor,int Transparency,int ColorIndex)
		{
			Color graphColor = MainColor;
			// Only Color.Empty triggers the palette lookup; any other base color, including black,
			// is kept.
			if(graphColor == Color.Empty)
			{
				Palette palette = new Palette();
				Color[] colors = new Color[21];
				colors.SetValue(palette.DefaultColor1,0);
				colors.SetValue(palette.DefaultColor2,1);
				colors.SetValue(palette.DefaultColor3,2);
				colors.SetValue(palette.DefaultColor4,3);
				colors.SetValue(palette.DefaultColor5,4);
				colors.SetValue(palette.DefaultColor6,5);
				colors.SetValue(palette.DefaultColor7,6);
				colors.SetValue(palette.DefaultColor8,7);
				colors.SetValue(palette.DefaultColor9,8);
				colors.SetValue(palette.DefaultColor10,9);
				colors.SetValue(palette.DefaultColor11,10);
				colors.SetValue(palette.DefaultColor12,11);
				colors.SetValue(palette.DefaultColor13,12);
				colors.SetValue(palette.DefaultColor14,13);
				colors.SetValue(palette.DefaultColor15,14);
				colors.SetValue(palette.DefaultColor16,15);
				colors.SetValue(palette.DefaultColor17,16);
				colors.SetValue(palette.DefaultColor18,17);
				colors.SetValue(palette.DefaultColor19,18);
				colors.SetValue(palette.DefaultColor20,19);
                colors.SetValue(palette.DefaultColor21, 20);

				// Index 0 to 20 maps to DefaultColor1 to DefaultColor21, so index 4 gives
				// DefaultColor5.
				if(ColorIndex <= 20)
				{
					graphColor = colors[ColorIndex];
				}
				else
				{
					graphColor = GetAutoColor(ColorIndex);
				}
			}
			graphColor = GetGraphColor2(colorType,graphColor,Transparency);
			return graphColor;
		}
	
		/// <summary>
		/// Draws each channel from a range chosen by index % 4. Random.Next excludes its upper
		/// bound, so case 0 gives red 150 to 254. A fresh time-seeded Random is made on every call,
		/// so repeated calls with the same index need not return the same color.
		/// </summary>
		private	static Color GetAutoColor(int index)
		{
			Color newColor = Color.Empty;
			Random rnd = new Random();
			int red = 0;
			int green = 0;
			int blue = 0;
			if (index % 4 == 0)
			{
                red =rnd.Next(150, 255);
                green =rnd.Next(30, 50);
                blue =rnd.Next(1, 5);
			}
			else if(index % 4 == 1)
			{
                red = rnd.Next(122, 254);
                green =rnd.Next(108, 226);
                blue =rnd.Next(1, 3);
			}
			else if(index % 4 == 2)
			{
                red =rnd.Next(55, 157);
				green=rnd.Next(105, 255);
				blue=rnd.Next(1, 3);
			}
			else if(index % 4 == 3)
			{
                red = rnd.Next(1, 9);
                green = rnd.Next(45, 115);
                blue = rnd.Next(100, 255);
			}
			// This three-argument FromArgb sets alpha to 255, but GetGraphColor2 later replaces it
			// with Transparency.
			newColor = Color.FromArgb(red,green,blue);
			return newColor;
		}

        /// <summary>
        /// Shadow keeps 67% of each channel, truncated. For R = 200, 200 - 66 = 134. OutLine keeps
        /// 45%: 200 - 110 = 90. Default leaves the channels unchanged.
        /// </summary>
        private static Color GetGraphColor2(GraphColorType colorType, Color MainColor, int Transparency)
        {
            Color graphColor = MainColor;
            int a = graphColor.A;
            int R = graphColor.R;
            int G = graphColor.G;
            int B = graphColor.B;

            switch (colorType)
            {
                case (GraphColorType.Shadow):
                    R = (int)(R - R * 0.33);
                    G = (int)(G - G * 0.33);
                    B = (int)(B - B * 0.33);
                    graphColor = Color.FromArgb(a,R,G,B);
                    break;
                case (GraphColorType.OutLine):
                    R = (int)(R - R * 0.55);
                    G = (int)(G - G * 0.55);
                    B = (int)(B - B * 0.55);
                    graphColor = Color.FromArgb(a,R,G,B);
                    break;
                case (GraphColorType.Default):
                    break;
            }
            

            // This replaces the alpha in every case, so the base color's own alpha is dropped.
            // Transparency must be 0 to 255, or FromArgb throws ArgumentException.
            graphColor = Color.FromArgb(Transparency, graphColor);

            return graphColor;
        }
    }
}
