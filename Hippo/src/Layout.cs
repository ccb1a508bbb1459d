/*
 * Holds four rectangles that divide a chart image into title, logo, legend and inner regions. Each
 * starts at the origin with zero size until layout code assigns it. RectangleF is a value type, so
 * a getter returns a copy, and changing that copy's fields leaves the stored rectangle unchanged.
 */
using System;
using System.Xml.Serialization;
using System.Drawing;


namespace Hippo
{
	/// <summary>
	/// Layout 的摘要说明。
	/// 布局类
	/// </summary>
	[Serializable]
	public sealed class Layout
	{
		private RectangleF _TitleRectangle;
		private RectangleF _LogoRectangle;
		private RectangleF _LegendRectangle;
		private RectangleF _InnerRectangle;


		public Layout()
		{			
			_TitleRectangle = new RectangleF(0.0F,0.0F,0.0F,0.0F);
			_LogoRectangle = new RectangleF(0.0F,0.0F,0.0F,0.0F);
			_LegendRectangle = new RectangleF(0.0F,0.0F,0.0F,0.0F);
			_InnerRectangle = new RectangleF(0.0F,0.0F,0.0F,0.0F);
		}

		public RectangleF TitleRectangle
		{
			get
			{
				return _TitleRectangle;
			}
			set
			{
				_TitleRectangle = value;
			}
		}

		public RectangleF LogoRectangle
		{
			get
			{
				return _LogoRectangle;
			}
			set
			{
				_LogoRectangle = value;
			}
		}

		public RectangleF LegendRectangle
		{
			get
			{
				return _LegendRectangle;
			}
			set
			{
				_LegendRectangle = value;
			}
		}

		public RectangleF InnerRectangle
		{
			get
			{
				return _InnerRectangle;
			}
			set
			{
				_InnerRectangle = value;
			}
		}
	}
}
