namespace Hippo
{
    public enum AxisType
    {
        /// <summary>
        /// Xtype is zero, the value an unassigned AxisType field holds.
        /// </summary>
        Xtype = 0, ///X축 기준 축을 통해 세로 라인들 추가
        Ytype = 1  ///Y축 기준 축을 통해 가로 라인들 추가
    }
}
