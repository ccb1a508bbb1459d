/*
 * Label contents that PieGraph.DrawStringFigures composes per slice; Percent, which is zero, is
 * also its fallback.
 */
namespace Hippo
{
    public enum UnAxisDisplayItemType
    {
        Percent = 0, //Default
        Figure = 1,
        Name = 2,
        Angle = 3,
        Figure_Percent = 4,
        Percent_Name = 5,
        Figure_Name = 6,
        Angle_Name = 7,
    }
}
