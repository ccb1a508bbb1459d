/*
 * Describes one shaded band on a chart axis. The band's range is kept either as a pair of floats
 * or as a pair of DateTimes, alongside the label, border line, fill color and text layout used to
 * draw it and whether it appears in the legend. The constructors run Init first so the Label, Line
 * and StringFormat objects exist before anything writes to them, then copy the range in.
 */
namespace Hippo
{
	#region Using
		using System;
		using System.Drawing;
        using System.ComponentModel;
	#endregion

	/// <summary>
	/// 영역을 표시할 때 사용
	/// </summary>
	[Serializable]
	public class AxisArea : ILegendEntry
	{
		#region Member

		/// <summary>
		/// 시작값
		/// </summary>
		float _StartValue = 0;

		/// <summary>
		/// 끝값
		/// </summary>
		float _EndValue = 0;

		/// <summary>
		/// Set only through the DateTime constructor or property; the float constructor leaves it
		/// at DateTime.MinValue, just as the DateTime constructor leaves the float bounds at 0.
		/// </summary>
		DateTime _StartDateTimeValue;

		DateTime _EndDateTimeValue;

        bool _BringToFront = false;
        
		/// <summary>
		/// Red at alpha 180 of 255, so content behind the band still shows through.
		/// </summary>
		Color _BackColor = Color.FromArgb(180, Color.Red);

		/// <summary>
		/// Excluded from serialization, and binary deserialization does not run Init, so a
		/// deserialized instance has this null until TextFormat is assigned again.
		/// </summary>
		[NonSerialized]
		StringFormat _TextFormat;

		Label _Label;

		Line _Line;
        
		//레이블을 표시할지 여부를 결정
		bool _LegendVisible = true;

        bool _IsGradation = false;
		#endregion

		#region Constructor
		public AxisArea()
		{
			Init();
		}

		public AxisArea(string LabelText, float Startvalue, float Endvalue)
		{
			// Init must come first: it creates the Label whose Text is set next, which would
			// otherwise be null.
			Init();
			this.Label.Text = LabelText;
			StartValue	= Startvalue;
			EndValue	= Endvalue;
		}

		public AxisArea(string LabelText, DateTime Startvalue, DateTime Endvalue)
		{
			Init();
			this.Label.Text = LabelText;
			StartDateTimeValue	= Startvalue;
			EndDateTimeValue	= Endvalue;
		}

		private void Init()
		{
			this.Label = new Label();
			this.Label.ForeColor = Color.Black;

			this.Line = new Line();
			this.Line.LineColor  = Color.FromArgb(200, Color.Red);

			TextFormat = new StringFormat();
			// Text is centered both ways and cut off with an ellipsis when it does not fit.
			TextFormat.Trimming = StringTrimming.EllipsisCharacter;
			TextFormat.Alignment = StringAlignment.Center;
			TextFormat.LineAlignment = StringAlignment.Center;
			TextFormat.FormatFlags = StringFormatFlags.DisplayFormatControl;
        }
		#endregion

		#region Property

		/// <summary>
		/// 시작값
		/// </summary>
		public float StartValue
		{
			get
			{
				return _StartValue;
			}
			set
			{
				_StartValue = value;
			}
		}

		public float EndValue
		{
			get
			{
				return _EndValue;
			}
			set
			{
				_EndValue = value;
			}
		}

		public DateTime StartDateTimeValue
		{
			get
			{
				return _StartDateTimeValue;
			}
			set
			{
				_StartDateTimeValue = value;
			}
		}

		public DateTime EndDateTimeValue
		{
			get
			{
				return _EndDateTimeValue;
			}
			set
			{
				_EndDateTimeValue = value;
			}
		}

		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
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

		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		public Line Line
		{
			get
			{
				return _Line;
			}
			set
			{
				_Line = value;
			}
		}

		[Browsable(false)]
		public StringFormat TextFormat
		{
			get
			{
				return _TextFormat;
			}
			set
			{
				_TextFormat = value;
			}
		}

        public bool BringToFront
        {
            get
            {
                return _BringToFront;
            }
            set
            {
                _BringToFront = value;
            }
        }
		public Color BackColor
		{
			get
			{
				return _BackColor;
			}
			set
			{
				_BackColor = value;
			}
		}

        /// <summary>
        /// 레이블을 표시할지 여부를 알려준다.
        /// </summary>
        public bool LegendVisible
        {
            get
            {
                return _LegendVisible;
            }
            set
            {
                _LegendVisible = value;
            }
        }

        public bool IsGradation
        {
            get
            {
                return _IsGradation;
            }
            set
            {
                _IsGradation = value;
            }
        }
		#endregion

	}
}
