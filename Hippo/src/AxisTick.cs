/*
 * Holds what one axis tick shows: a label, a grid line, an icon path, an item name and a numeric
 * or date value. Every constructor calls Init, so Label and GridLine start non-null with red
 * colors.
 */
using System;
using System.Drawing;

namespace Hippo
{
	/// <summary>
	/// this class encapulate all information needed to be displayed at a certain tick.
	/// This including the tick label, the text the font of the tick, and the grid line at this level if needed
	/// </summary>
	[Serializable]
	public class AxisTick
	{
		private Label _Label;
		private Line _GridLine;
		private double _Value;
		private DateTime _DateTimeValue;
		private bool _IsShowGridLine;
		private string _IconPath;
		private string _ItemName;
		#region Initialize
		public AxisTick()
		{
			Init();
		}

		public AxisTick(string Item)
		{
			_ItemName = Item;
			Init();
		}

		public AxisTick(double value)
		{
			_Value = value;
			Init();
		}

		public AxisTick(string Item, string DisplayText)
		{
			// Init must run before Label.Text is set, because Label stays null until Init creates
			// it.
			Init();
			_ItemName = Item;
			this.Label.Text = DisplayText;
		}

		public AxisTick(double value, string DisplayText)
		{
			Init();			
			_Value = value;
			this.Label.Text = DisplayText;
		}


		private void Init()
		{
			this.Label = new Label();
			this.Label.ForeColor = Color.Red;
			GridLine = new Line();
			// Alpha 255 makes the red fully opaque.
			GridLine.LineColor = Color.FromArgb(255,Color.Red);
		}
		#endregion
		#region Properties
		/// <summary>
		/// ExpandableObjectConverter lets a property grid expand Label into its own properties.
		/// </summary>
		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		public Label Label
		{
			get{return _Label;}
			set{_Label = value;}
		}

		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		public Line GridLine
		{
			get{return _GridLine;}
			set{_GridLine = value;}
		}

		public string IconPath
		{
			get{return _IconPath;}
			set{_IconPath = value;}
		}

		public string ItemName
		{
			get{return _ItemName;}
			set{_ItemName = value;}
		}

		/// <summary>
		/// Defaults to false, so the grid line built in Init stays unflagged until this is set.
		/// </summary>
		public bool IsShowGridLine
		{
			get{return _IsShowGridLine;}
			set{_IsShowGridLine = value;}
		}

		public double Value
		{
			get{return _Value;}
			set{_Value = value;}
		}

		/// <summary>
		/// No constructor sets this, so it stays default(DateTime) unless assigned.
		/// </summary>
		public DateTime DateTimeValue
		{
			get{return _DateTimeValue;}
			set{_DateTimeValue = value;}
		}
		#endregion
	}
}
