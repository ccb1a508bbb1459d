using System;

namespace Hippo
{
    /// <summary>
    /// 축의 기준값은 숫자(Number), 날짜(DateTime), 문자(String) 형식입니다.
    /// </summary>
    public enum AxisDataType
    {
        /// <summary>
        /// Number is zero, so an unassigned field means numeric data.
        /// </summary>
        Number = 0, ///입력 데이터는 숫자형태 output type : numeric
        DateTime = 1, ///입력 데이터는 날짜형태 output type : DateTime
        String = 2 ///입력 데이터는 문자형태 output type : String
    }
}
