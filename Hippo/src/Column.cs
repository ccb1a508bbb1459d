/*
 * Holds how a series' columns are drawn: the width, the rule for choosing it, whether the Dark
 * fill style applies, and an image path. The column graph reads WidthType and DesignType from the
 * series and writes each item's computed Width back into the item's own Column.
 */
using System;
using System.Xml.Serialization;
using Hippo;

namespace Hippo
{
	/// <summary>
	/// Column 的摘要说明。
	/// </summary>
	[Serializable]
	public class Column
	{
		private ColumnWidthType _WidthType;		//宽度类型
		private AreaDesignType _DesignType; //设计模式 Column chart显示方式
		private string _ImagesBarPath;

		private float _Width;

		public Column()
		{

		}

		public float Width
		{
			get
			{
				return _Width;
			}
			set
			{
				_Width = value;
			}
		}

		public ColumnWidthType WidthType							//宽度类型
		{
			get
			{
				return _WidthType;
			}
			set
			{
				_WidthType = value;
			}
		}
		/// <summary>
		/// 设计模式 Column chart显示方式
		/// </summary>
		public AreaDesignType DesignType
		{
			get
			{
				return _DesignType;
			}
			set
			{
				_DesignType = value;
			} 
		}

		public string ImagesBarPath
		{
			get
			{
				return _ImagesBarPath;
			}
			set
			{
				_ImagesBarPath = value;
			}
		}
	}
}
