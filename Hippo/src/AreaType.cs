/*
 * Area fill modes: none, straight-line area, or curved area; None is zero.
 */
namespace Hippo
{
    public enum AreaType
    {
        None = 0, //Default value
        LineArea = 1,
        CurvedArea = 2
    }
}
