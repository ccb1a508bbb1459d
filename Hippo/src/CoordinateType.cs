namespace Hippo
{
    /// <summary>
    /// 동일 선상의 좌표를 가지거나, 다른 선상의 축을 가지는 차트를 구분하기 위한 정의값
    /// </summary>
    public enum CoordinateType
    {
        Coordinate = 0, //쌍축좌표를 갖는 차트
        /// <summary>
        /// PieGraph reports UnCoordinate because its slices are placed by angle, not on axes.
        /// </summary>
        UnCoordinate = 1  //각도 혹은 기울기로 축을 갖는 차트
    }
}
