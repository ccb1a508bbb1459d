/*
 * Holds the settings of a chart legend: whether and where it shows, its column layout, which value
 * and number format its items display, decimal places, size, header and divider-line styling, and
 * the dictionary of entries it lists. The constructor creates an empty entry dictionary and a
 * header so both start non-null. The internal members carry layout counts, a per-series array and
 * a grouping flag that other code in the assembly fills in; this class only stores them. Every
 * property is a plain get/set with no validation, so null or negative values pass straight
 * through.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Hippo
{
    /// <summary>
    /// 레전드 상자를 나타냅니다.
    /// </summary>
    [Serializable]
    public class LegendBox
    {

        
        bool _IsVerticalLine = false;
        bool _IsShowHeader = false;
        /// <summary>
        /// No initializer, so percentages show 0 decimal places until this is set.
        /// </summary>
        int _PercentDecimalPoint;
        /// <summary>
        /// Starts at 0 and, unlike Width, has no preset figure, so it stays 0 until set.
        /// </summary>
        float _Height = 0;
        #region Constructor
        public LegendBox()
        {
            // Both objects are made here so a fresh instance can take items and expose a header
            // without null checks; the setters can still replace either with null.
            _legendBoxItems = new LegendBoxItemDictionary();
            _Header = new LegendHeader();
        }
        #endregion

        /// <summary>
        /// True by default.
        /// </summary>
        bool _IsAutoSetting = true;
        public bool IsAutoSetting
        {
            get
            {
                return _IsAutoSetting;
            }
            set
            {
                _IsAutoSetting = value;
            }
        }

        /// <summary>
        /// 퍼센티지 소수점 이하 자릿수를 나타냅니다.
        /// </summary>
        public int PercentDecimalPoint
        {
            get
            {
                return _PercentDecimalPoint;
            }
            set
            {
                _PercentDecimalPoint = value;
            }
        }
        /// <summary>
        /// Starts at int.MinValue rather than 0, so an untouched value can be told apart from an
        /// explicit choice of zero decimal places.
        /// </summary>
        int _ValueDecimalPoint = int.MinValue;

        public int ValueDecimalPoint
        {
            get
            {
                return _ValueDecimalPoint;
            }
            set
            {
                _ValueDecimalPoint = value;
            }
        }


        #region Property

        /// <summary>
        /// The constructor replaces this null with a new header.
        /// </summary>
        LegendHeader _Header = null;

        /// <summary>
        /// 레전드의 머리말을 '머리말' 클래스로 나타냅니다.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public LegendHeader Header
        {
            get
            {
                // Hidden from the property grid, and the designer writes no code for it, so header
                // settings must be made in code.
                return _Header;
            }
            set
            {
                _Header = value;
            }
        }
        /// <summary>
        /// 레전드의 머리말을 표시 여부를 나타냅니다.
        /// </summary>
        public bool IsShowHeader
        {
            get
            {
                return _IsShowHeader;
            }
            set
            {
                _IsShowHeader = value;
            }
        }

        /// <summary>
        /// Internal, so only code in this assembly sets it; starts at 0.
        /// </summary>
        int _LegendItemSetCount = 0;

        internal int LegendItemSetCount
        {
            get
            {
                return _LegendItemSetCount;
            }
            set
            {
                _LegendItemSetCount = value;
            }
        }

        /// <summary>
        /// Internal and starting at 0, like LegendItemSetCount.
        /// </summary>
        int _TotalLegendItemStairCount = 0;

        internal int TotalLegendItemStairCount
        {
            get
            {
                return _TotalLegendItemStairCount;
            }
            set
            {
                _TotalLegendItemStairCount = value;
            }
        }

        /// <summary>
        /// Null until assigned; anything indexing it must handle the null case first.
        /// </summary>
        int [] _SeriesListMaxArray = null;

        internal int [] SeriesListMaxArray
        {
            get
            {
                return _SeriesListMaxArray;
            }
            set
            {
                _SeriesListMaxArray = value;
            }
        }

        /// <summary>
        /// False until code in this assembly sets it.
        /// </summary>
        bool _IsGrouping = false;

        internal bool IsGrouping
        {
            get
            {
                return _IsGrouping;
            }
            set
            {
                _IsGrouping = value;
            }
        }

        //레전드에 쓰일 각각의 항목 컬렉션
        LegendBoxItemDictionary _legendBoxItems;
        /// <summary>
        /// 항목을 저장할 '항목집합' 컬렉션을 나타냅니다.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public LegendBoxItemDictionary LegendBoxItems
        {
            // Like Header, hidden from the property grid and from designer code generation, so the
            // items are not written into form designer files.
            get
            {
                return _legendBoxItems;
            }
            set
            {
                _legendBoxItems = value;
            }
        }

        //레전드 상자의 표시여부
        bool _Visible = true;
        /// <summary>
        /// 레전드 상자의 표시 여부
        /// </summary>
        public bool Visible
        {
            get
            {
                return _Visible;
            }
            set
            {
                _Visible = value;
            }
        }


        /// <summary>
        /// Values are shown as plain numbers unless another FigureFormat is chosen.
        /// </summary>
        FigureFormat _FigureFormat=FigureFormat.Number;
        /// <summary>
        /// 차트에 표시되는 값들의 형식
        /// </summary>
        public FigureFormat FigureFormat
        {
            get
            {
                return _FigureFormat;
            }
            set
            {
                _FigureFormat = value;
            }
        }

        //레전드 상자의 위치
        LegendLocation _Location;
        /// <summary>
        /// 레전드 상자의 위치
        /// </summary>
        public LegendLocation Location
        {
            // No initializer, so it starts at the enum's zero value.
            get
            {
                return _Location;
            }
            set
            {
                _Location = value;
            }
        }

        //레전드의 형식(2열, 3열)
        LegendFormat _LegendFormat;
        /// <summary>
        /// 레전드의 형식 (2열, 3열)
        /// </summary>
        public LegendFormat LegendFormat
        {
            // No initializer either, so the default layout is the enum's zero value.
            get
            {
                return _LegendFormat;
            }
            set
            {
                _LegendFormat = value;
            }
        }

        //레전드 항목의 값을 가지고 있는 값의 종류
        LegendValueType _ValueType = LegendValueType.Average;
        /// <summary>
        /// 레전드 항목의 값을 가지고 있는 값의 종류
        /// </summary>
        public LegendValueType ValueType
        {
            // Defaults to Average.
            get
            {
                return _ValueType;
            }
            set
            {
                _ValueType = value;
            }
        }

        //레전드 상자의 가로 폭
        float _Width = Figures.LegendBoxWidth;
        /// <summary>
        /// 레전드 상자의 가로 폭
        /// </summary>
        [Browsable(false)]
        public float Width
        {
            // Starts at Figures.LegendBoxWidth; not shown in the property grid, so it is set from
            // code.
            get
            {
                return _Width;
            }
            set
            {
                _Width = value;
            }
        }
        /// <summary>
        /// 레전드 상자의 세로 폭
        /// </summary>
        [Browsable(false)]
        public float Height
        {
            // Also hidden from the property grid.
            get
            {
                return _Height;
            }
            set
            {
                _Height = value;
            }
        }
        #endregion


        //구분선을 그릴지의 여부
        bool _IsDivideLine = true;
        /// <summary>
        /// 구분선을 그릴지의 여부
        /// </summary>
        public bool IsDivideLine
        {
            // On by default; the lines use DivideLineColor, which defaults to gray.
            get
            {
                return _IsDivideLine;
            }
            set
            {
                _IsDivideLine = value;
            }
        }

        /// <summary>
        /// Off by default; when on, these lines use VerticalLineColor, also gray by default.
        /// </summary>
        public bool IsVerticalLine
        {
            get
            {
                return _IsVerticalLine;
            }
            set
            {
                _IsVerticalLine = value;
            }
        }
        //구분선의 색
        Color _DivideLineColor = Color.Gray;
        /// <summary>
        /// 구분선의 색
        /// </summary>
        public Color DivideLineColor
        {
            get
            {
                return _DivideLineColor;
            }
            set
            {
                _DivideLineColor = value;
            }
        }

        //수직선의 색
        Color _VerticalLineColor = Color.Gray;
        /// <summary>
        /// 수직선의 색
        /// </summary>
        public Color VerticalLineColor
        {
            get
            {
                return _VerticalLineColor;
            }
            set
            {
                _VerticalLineColor = value;
            }
        }
    }
}
