namespace Hippo
{
    /// <summary>
    /// 차트의 각 요소에 대한 디폴트 Figure(치수)를 지정합니다.
    /// </summary>
    class Figures
    {
        /// <summary>
        /// PNG이미지 생성시 기본 폭입니다.
        /// </summary>
        public static int DefalutWidth = 400;

        /// <summary>
        /// 차트 이미지 생성시 기본 높이입니다. 
        /// </summary>
        public static int DefaultHeight = 270;

        /// <summary>
        /// 비좌표계 차트가 영역을 표시하는 제한 폭입니다.
        /// </summary>
        public static int DefaultLimitWidthUncoordinate = 130;

        /// <summary>
        /// 좌표계 차트가 영역을 표시하는 제한 폭입니다.
        /// </summary>
        public static int DefaultLimitWidthCoordinate = 70;

        /// <summary>
        /// Gauge 차트가 영역을 표시하는 제한 폭입니다.
        /// </summary>
        public static int DefaultLimitWidthUncoordinateGauge = 100;

        /// <summary>
        /// 이너패딩(Inner Padding) 입니다. 
        /// </summary>
        public static int InnerPadding = 10;

        /// <summary>
        /// 타이틀과 영역 간격으로 사용됩니다.
        /// </summary>
        public static int TitleSpareEmpty = 15;

        /// <summary>
        /// 로고 간격.
        /// </summary>
        public static int LogoSpareEmpty = 5;

        /// <summary>
        /// 최대 여백상수입니다.
        /// </summary>
        public static int MaximumMargins = 60;

        /// <summary>
        /// X축 타이틀 높이입니다.
        /// </summary>
        public static int xTitlebHeight = 25;

        /// <summary>
        /// 범례박스 넓이입니다.
        /// </summary>
        public static int LegendBoxWidth = 60;

        /// <summary>
        /// 범례 박스 높이입니다.
        /// </summary>
        public static int LegendBoxHeight = 16;

        /// <summary>
        /// 범례 헤더 높이입니다.
        /// </summary>
        public static int LegendHeaderHeight = 20;

        /// <summary>
        /// Line차트의 선 넓이입니다.
        /// </summary>
        public static int DefaultLineWidth = 1;

        /// <summary>
        /// 판상만의 넓이입니다.
        /// </summary>
        public static int DefaultCoordinateWidth = 1;

        /// <summary>
        /// 좌표계 차트 영역 우측 공백입니다.
        /// </summary>
        public static int CoordinateRecRightEmpty = 15;

        /// <summary>
        /// 좌표계 차트 영역이 표시되는 상단공백입니다.
        /// </summary>
        public static int CoordinateRecTopEmpty = 15;

        /// <summary>
        /// 좌표계 차트 X축 텍스트 표시 제한 공백입니다.
        /// </summary>
        public static int CoordinateXtextLimitEmpty = 20;

        /// <summary>
        /// 좌표계 차트 X축 텍스트 표시 최대 공백입니다.
        /// </summary>
        public static int CoordinateXtextMaxEmpty = 50;

        /// <summary>
        /// Y축 이름 최소 공백입니다.
        /// </summary>
        public static int CoordinateYnameMinEmpty = 5;

        /// <summary>
        /// 좌표계 차트 Y축 이름 공백입니다.
        /// </summary>
        public static int CoordinateYnameEmpty = 25;

        /// <summary>
        /// 3D 좌표계의 Y축 길이입니다.
        /// </summary>
        public static int Coordinate3DWidth = 10;

        /// <summary>
        /// 차트 Unit 픽셀 제한값입니다.
        /// </summary>
        public static int XunitLimitPixel = 10;

        /// <summary>
        /// 라인 차트에서 사용되는 기본 tention 상수입니다.
        /// </summary>
        public static float LineChartDefaultTention = 0.09F;

        /// <summary>
        /// 스플라인 차트에서 사용되는 기본 tention 상수입니다.
        /// </summary>
        public static float SplineChartDefaultTention = 0.5F;

        /// <summary>
        /// 라인 차트의 기본 베지어 곡선 너비입니다.
        /// </summary>
        public static float LineChartCurvedTention = 0.2F;

        /// <summary>
        /// 3D PieChart의 넓이입니다.
        /// </summary>
        public static int Pie3DWidth = 28;

        /// <summary>
        /// 파이 차트의 디폴트 폭, 높이 마진입니다.
        /// </summary>
        public static int PieMargins = 50;

        /// <summary>
        /// 파이차트 퍼센트 라인에서 그려지는 가이드 라인의 표시 최소 퍼센트 입니다. 5% 값인 5로 지정해 두면 파이차트는 5% 이하 각도의 값에는 가이드 라인을 표시하지 않습니다.
        /// </summary>
        public static int PiePercentLineDisplayvalue = 5;

        /// <summary>
        /// 파이 차트에서 값과 퍼센트 텍스트가 표시되는 영역의 최소 공백입니다.
        /// </summary>
        public static int PieForTextArea = 5;

        /// <summary>
        /// 컬럼차트의 기본 넓이입니다.
        /// </summary>
        public static int ColumnValueRecWidth = 25;

        /// <summary>
        /// 레이더 차트에서 표시되는 항목의 글자수입니다. (2자는 대부분의 항목이 잘려보이게 됩니다.) 
        /// </summary>
        public static int StarChartItemTextLimitLength = 3;

        /// <summary>
        /// 레이더 차트의 최소 공백입니다.
        /// </summary>
        public static int StarChartEmpty = 50;

        /// <summary>
        /// 레이더 차트가 표시하는 항목의 최대 라벨 개수입니다. 36개 이상의 경우 라벨이 표시되지 않습니다.
        /// </summary>
        public static int StarItemViewLimitCount = 36;

        /// <summary>
        /// 레이더 차트의 안 쪽 분모선의 투명도입니다.
        /// </summary>
        public static int StarChartInnerCircleAlpha = 255;

        /// <summary>
        /// 피라미드 차트의 20픽셀 이상의 차트 높이가 표시되는 최소 퍼센트 입니다. (기본 10%)
        /// </summary>
        public static int PylamidMinPercent = 10;

        /// <summary>
        /// 피라미드 차트에서 각 항목의 퍼센트 텍스트가 표시되는 최소 높이입니다.
        /// </summary>
        public static int PylamidMinTextHeight = 20;

        /// <summary>
        /// 피라미드 항등가 텍스트가 표시되는 최소 넓이입니다. 
        /// </summary>
        public static int PylamidMinTextwidth = 15;

        /// <summary>
        /// 피라미드 차트에서 표시되는 타이틀과 영역간의 간격입니다.
        /// </summary>
        public static int PylamidEmptyArea = 30;

        /// <summary>
        /// 차트 폰트의 Family 입니다.
        /// </summary>
        public static string HippoFontFamily = "Tahoma";

        /// <summary>
        /// 라인차트의 라인 넓이 최대값입니다.
        /// </summary>
        public static float MaxLineWidth = 10F;

        /// <summary>
        /// 데이터시트와 차트 영역간의 간격 픽셀입니다.
        /// </summary>
        public static float InnerVSGraphAreaSpan = 4;

        /// <summary>
        /// 게이지 차트의 최대 높이입니다.
        /// </summary>
        public static float GaugeMaxiumHeight = 80;

        /// <summary>
        /// 게이지 차트의 최소 높이입니다.
        /// </summary>
        public static float GaugeMinimumHeight = 50;
    }
}
