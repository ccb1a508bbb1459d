using System;

namespace Hippo
{
    /// <summary>
    /// 대행차트에서 사용하는 데이터 Category
    /// 데이터는 차트의 데이터 하단에 출력된다.
    /// </summary>
    public enum AnalysisCategory
    {
        Max = 0, //Output Type must typed 'Number'. 대상데이터 중 가장 큰값을 Return
        Min = 1, //Output Type must typed 'Number'. 대상데이터 중 가장 작은값을 Return
        Average = 2, //Output Type must typed 'Number'. 대상 데이터의 평균을 Return
        Sum = 3, //Output Type must typed 'Number'. 대상데이터의 합계를 Return
        Variance = 4, //Output Type must typed 'Number'. 대상데이터의 분산치를 Return
        /// <summary>
        /// StandardDeviation is the square root of Variance, so both are zero when every value is
        /// equal.
        /// </summary>
        StandardDeviation = 5,//Output Type must typed 'Number'. 대상데이터의 표준편차치를 Return
        Median = 6 //Output Type must typed 'Number'. 대상데이터의 중앙치를 Return
    }
}
