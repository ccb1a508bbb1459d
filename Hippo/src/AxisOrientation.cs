/*
 * Four corner placements for axes, each pairing bottom or top with left or right.
 */
namespace Hippo
{
    public enum AxisOrientation
    {
        BottomLeft = 0,
        TopLeft = 1,
        BottomRight = 2,
        TopRight = 3
    }
}
