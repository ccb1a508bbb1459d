/*
 * Number formats for figure text; PieGraph labels pass Number to
 * ChartUtility.GetFigureFormatString.
 */
namespace Hippo
{
    /// <summary>
    /// 수치 형식
    /// </summary>
    public enum FigureFormat
    {
        None = 0,
        Number = 1,
        Percent = 2,
        Currency = 3,
        FixedPoint = 4,
        Exponential = 5,
        Custom = 6
    }
}
