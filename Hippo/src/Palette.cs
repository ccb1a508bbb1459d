using System;
using System.Drawing;

namespace Hippo
{
	/// <summary>
	/// 컬러의 색상테마를 담고 있는 객체
	/// </summary>
	[Serializable()]
	public class Palette
	{
		/// <summary>
		/// Theme defaults: a new Palette always starts from these values. Grid builds a fresh
		/// instance, so changes to one instance do not reach grids already built.
		/// </summary>
		private Color defaultTitleColor = Color.White;
		private Color  defaultLogoColor=  Color.SteelBlue;
		private Color defaultLegendItemForeColor = Color.Black;
		private Color _defaultBackColor = Color.FromArgb(113, 171, 220);
		private Color _defaultInnerBackColor = Color.White;
		private Color _defualtBackLineColor = Color.Black;
		private Color _defaultCoodinateColor = Color.FromArgb(189, 216, 238);
		private Color _defaultPenColor = Color.SteelBlue;
		private Color _defaultLineColor = Color.FromArgb(113, 171, 220);
		private Color _defaultZeroLineColor = Color.FromArgb(255, 99, 49);

		/// <summary>
		/// Each entry is FromArgb(255, colour), which forces full opacity on the given RGB value.
		/// </summary>
		private Color _defaultColor1 = Color.FromArgb(255, Color.FromArgb(255, 102, 53));
		private Color _defaultColor2 = Color.FromArgb(255, Color.FromArgb(241, 243, 38));
		private Color _defaultColor3 = Color.FromArgb(255, Color.FromArgb(120, 243, 38));
		private Color _defaultColor4 = Color.FromArgb(255, Color.FromArgb(38, 154, 243));
		private Color _defaultColor5 = Color.FromArgb(255, Color.FromArgb(19, 193, 109));
		private Color _defaultColor6 = Color.FromArgb(255, Color.FromArgb(224, 105, 62));
		private Color _defaultColor7 = Color.FromArgb(255, Color.FromArgb(236, 224, 79));
		private Color _defaultColor8 = Color.FromArgb(255, Color.FromArgb(164, 231, 104));
		private Color _defaultColor9 = Color.FromArgb(255, Color.FromArgb(94, 181, 197));
		private Color _defaultColor10 = Color.FromArgb(255, Color.FromArgb(114, 160, 229));

		/// <summary>
		/// The only series colour taken from a named system colour.
		/// </summary>
		private Color _defaultColor11 = Color.LightGray;

		private Color _defaultColor12 = Color.FromArgb(255, Color.FromArgb(49, 255, 49));
		private Color _defaultColor13 = Color.FromArgb(255, Color.FromArgb(255, 255, 0));
		private Color _defaultColor14 = Color.FromArgb(255, Color.FromArgb(255, 99, 49));
		private Color _defaultColor15 = Color.FromArgb(255, Color.FromArgb(0, 156, 255));
		private Color _defaultColor16 = Color.FromArgb(255, Color.FromArgb(66, 138, 239));
		private Color _defaultColor17 = Color.FromArgb(255, Color.FromArgb(252, 174, 59));
		private Color _defaultColor18 = Color.FromArgb(255, Color.FromArgb(164, 39, 4));
		private Color _defaultColor19 = Color.FromArgb(255, Color.FromArgb(2, 60, 92));
		private Color _defaultColor20 = Color.FromArgb(255, Color.FromArgb(135, 135, 135));
		private Color _defaultColor21 = Color.FromArgb(255, Color.FromArgb(0, 100, 0));

		/// <summary>
		/// '제목에 대한 기본 색상 
		/// </summary>
		public Color DefaultTitleColor
		{
			get
			{
				return defaultTitleColor;
			}
			set
			{
				defaultTitleColor = value;
			}
		}
		/// <summary>
		/// '로고에 대한 기본 색상 
		/// </summary>
		public Color DefaultLogoColor
		{
			get
			{
				return defaultLogoColor;
			}
			set
			{
				defaultLogoColor = value;
			}
		}
		/// <summary>
		/// '범례 아이템에 대한 기본 색상 
		/// </summary>
		public Color DefaultLegendItemForeColor
		{
			get
			{
				return defaultLegendItemForeColor;
			}
			set
			{
				defaultLegendItemForeColor=value;
			}
		}
		/// <summary>
		/// '차트 테두리에 대한 기본 색상 
		/// </summary>
		public Color DefaultBackColor
		{
			get { return _defaultBackColor; }
			set { _defaultBackColor = value; }
		}		
		/// <summary>
		/// '디폴트 배경색 
		/// </summary>
		public Color DefaultInnerBackColor
		{
			get { return _defaultInnerBackColor; }
			set { _defaultInnerBackColor = value; }
		}		
		/// <summary>
		/// '차트의 X축, Y축, Scale Max, Scale Min, 값의 폰트 색상에 대한 기본 색상 
		/// </summary>
		public Color DefualtBackLineColor
		{
			get { return _defualtBackLineColor; }
			set { _defualtBackLineColor = value; }
		}		
		/// <summary>
		/// '차트의 X축, Y축 라인에 대한 색상 
		/// </summary>
		public Color DefaultCoodinateColor
		{
			get { return _defaultCoodinateColor; }
			set { _defaultCoodinateColor = value; }
		}		
		/// <summary>
		/// '차트의 격자에 대한 배경색 
		/// </summary>
		public Color DefaultPenColor
		{
			get { return _defaultPenColor; }
			set { _defaultPenColor = value; }
		}		
		/// <summary>
		/// '차트의 격자선에 대한 색상 
		/// </summary>
		public Color DefaultLineColor
		{
			get { return _defaultLineColor; }
			set { _defaultLineColor = value; }
		}		
		/// <summary>
		/// YAxis값이 0일 때 X축과의 경계선에 대한 색상 
		/// </summary>
		public Color DefaultZeroLineColor
		{
			get { return _defaultZeroLineColor; }
			set { _defaultZeroLineColor = value; }
		}		
		/// <summary>
		/// Color1 기본색상 
		/// </summary>
		public Color DefaultColor1
		{
			get { return _defaultColor1; }
			set { _defaultColor1 = value; }
		}		
		/// <summary>
		/// Color2 기본색상 
		/// </summary>
		public Color DefaultColor2
		{
			get { return _defaultColor2; }
			set { _defaultColor2 = value; }
		}		
		/// <summary>
		/// Color3 기본색상 
		/// </summary>
		public Color DefaultColor3
		{
			get { return _defaultColor3; }
			set { _defaultColor3 = value; }
		}		
		/// <summary>
		/// Color4 기본색상 
		/// </summary>
		public Color DefaultColor4
		{
			get { return _defaultColor4; }
			set { _defaultColor4 = value; }
		}		
		/// <summary>
		/// Color5 기본색상 
		/// </summary>
		public Color DefaultColor5
		{
			get { return _defaultColor5; }
			set { _defaultColor5 = value; }
		}		
		/// <summary>
		/// Color6 기본색상 
		/// </summary>
		public Color DefaultColor6
		{
			get { return _defaultColor6; }
			set { _defaultColor6 = value; }
		}		
		/// <summary>
		/// Color7 기본색상 
		/// </summary>
		public Color DefaultColor7
		{
			get { return _defaultColor7; }
			set { _defaultColor7 = value; }
		}		
		/// <summary>
		/// Color8 기본색상 
		/// </summary>
		public Color DefaultColor8
		{
			get { return _defaultColor8; }
			set { _defaultColor8 = value; }
		}		
		/// <summary>
		/// Color9 기본색상 
		/// </summary>
		public Color DefaultColor9
		{
			get { return _defaultColor9; }
			set { _defaultColor9 = value; }
		}		
		/// <summary>
		/// 기본색상 10 
		/// </summary>
		public Color DefaultColor10
		{
			get { return _defaultColor10; }
			set { _defaultColor10 = value; }
		}		
		/// <summary>
		/// 기본색상 11 
		/// </summary>
		public Color DefaultColor11
		{
			get { return _defaultColor11; }
			set { _defaultColor11 = value; }
		}		
		/// <summary>
		/// 기본색상 12 
		/// </summary>
		public Color DefaultColor12
		{
			get { return _defaultColor12; }
			set { _defaultColor12 = value; }
		}		
		/// <summary>
		/// 기본색상 13 
		/// </summary>
		public Color DefaultColor13
		{
			get { return _defaultColor13; }
			set { _defaultColor13 = value; }
		}		
		/// <summary>
		/// 기본색상 14 
		/// </summary>
		public Color DefaultColor14
		{
			get { return _defaultColor14; }
			set { _defaultColor14 = value; }
		}		
		/// <summary>
		/// 기본색상 15 
		/// </summary>
		public Color DefaultColor15
		{
			get { return _defaultColor15; }
			set { _defaultColor15 = value; }
		}		
		/// <summary>
		/// 기본색상 16 
		/// </summary>
		public Color DefaultColor16
		{
			get { return _defaultColor16; }
			set { _defaultColor16 = value; }
		}		
		/// <summary>
		/// 기본색상 17 
		/// </summary>
		public Color DefaultColor17
		{
			get { return _defaultColor17; }
			set { _defaultColor17 = value; }
		}		
		/// <summary>
		/// 기본색상 18 
		/// </summary>
		public Color DefaultColor18
		{
			get { return _defaultColor18; }
			set { _defaultColor18 = value; }
		}		
		/// <summary>
		/// 기본색상 19 
		/// </summary>
		public Color DefaultColor19
		{
			get { return _defaultColor19; }
			set { _defaultColor19 = value; }
		}		
		/// <summary>
		/// 기본색상 20 
		/// </summary>
		public Color DefaultColor20
		{
			get { return _defaultColor20; }
			set { _defaultColor20 = value; }
		}		
		/// <summary>
		/// 기본색상 21 
		/// </summary>
		public Color DefaultColor21
		{
			get { return _defaultColor21; }
			set { _defaultColor21 = value; }
		}
	}



}
