/*
 * Legend entry layouts built from value, percent, icon and name parts.
 */
namespace Hippo
{
    public enum LegendFormat
    {
        Icon_Name = 0,
        Value_Icon_Name = 1,
        Value_Percent_Icon_Name = 2,
        Percent_Icon_Name = 3
    }
}
