/*
 * Point marker shapes from None (0) through outlined and filled variants (6 to 8), plus an image
 * marker.
 */
namespace Hippo
{
    /// <summary>
    /// 점의 종류
    /// </summary>
    public enum PointType
    {
        None = 0, 
        Circle = 1, 
        Rectangle = 2, 
        Triangle = 3,
        Star = 4,
        Image = 5,
        FillCircle = 6,
        FillRectangle = 7,
        FillTriangle = 8
    }
}
