using System;
using System.Drawing;

namespace Hippo
{
	/// <summary>
	/// Zero Line과 격자선에 대한 값을 가짐
	/// </summary>
	[Serializable()]
	public class Grid
	{
		private Line _GridLine;
		private Line _ScaleBreakLine;	
		private Color _ZeroLineColor;

		private GridDirection _GridDirection;
		private int _Interval;
		/// <summary>
		/// 생성자
		/// </summary>
		public Grid()
		{
			// Defaults come from a new Palette, so edits to another Palette instance do not affect
			// them.
			Palette palette=new Palette();
			ZeroLineColor = palette.DefaultZeroLineColor;
			_GridLine=new Line();
			_GridLine.LineColor = palette.DefaultCoodinateColor;
			_ScaleBreakLine=new Line();
			_ScaleBreakLine.LineColor = Color.SteelBlue;
			// Int32.MinValue marks an interval that was never set, so it is told apart from any
			// real interval.
			_Interval = Int32.MinValue;
		}
		/// <summary>
		/// Grid 라인에 대한 정보
		/// </summary>
		public Line GridLine
		{
			get
			{
				return this._GridLine;
			}
			set
			{
				_GridLine = value;
			}
		}
		/// <summary>
		/// Scale 라인에 대한 정보
		/// </summary>
		public Line ScaleBreakLine
		{
			get
			{
				return this._ScaleBreakLine;
			}
			set
			{
				_ScaleBreakLine = value;
			}
		}
		/// <summary>
		/// Zero Line에 대한 색상
		/// </summary>
		public Color ZeroLineColor
		{
			get
			{
				return this._ZeroLineColor;
			}
			set 
			{
				this._ZeroLineColor=value;
			}
		}
		/// <summary>
		/// 격자선의 방향
		/// </summary>
		public GridDirection GridDirection
		{
			get { return _GridDirection; }
			set { _GridDirection = value; }
		}
		/// <summary>
		/// 두개의 점선의 간격
		/// </summary>
		public int Interval
		{
			get { return _Interval; }
			set { _Interval = value; }
		}
	}
}
