namespace Hippo
{
    /// <summary>
    /// 축의 문자열 방향성
    /// </summary>
    public enum AxisDirection
    {
        /// <summary>
        /// Left is zero, so an unassigned direction places axis text on the left.
        /// </summary>
        Left = 0, ///축 문자열 출력 좌우 기준 왼쪽
        Right = 1,  ///축 문자열 출력 좌우 기준 오른쪽
        Top = 2, ///축 문자열 출력 상하 기준 위쪽
        Bottom = 3 ///축 문자열 출력 상하 기준 아래 쪽
    }
}
