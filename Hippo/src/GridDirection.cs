namespace Hippo
{
    /// <summary>
    /// 그리드의 방향성 ( 2Ddata 일경우 컬럼)
    /// 예> ColumnChart, BarChart, SimpleChart, AreaChart 이 가질 수 있는 값
    /// </summary>
    public enum GridDirection
    {
        /// <summary>
        /// Both is zero, so an unassigned grid direction is Both, not None.
        /// </summary>
        Both = 0,
        Horizontal = 1,
        Vertical = 2,
        None = 3
    }
}
