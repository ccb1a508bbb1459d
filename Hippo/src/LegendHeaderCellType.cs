/*
 * Header cell kinds for a legend: value, percent, icon or name.
 */
namespace Hippo
{
    public enum LegendHeaderCellType
    {
        Value = 0,
        Percent = 1,
        Icon = 2,
        Name = 3
    }
}
