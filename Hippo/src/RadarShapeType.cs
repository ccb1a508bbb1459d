/*
 * Radar outline shapes; Radar.ShapeType defaults to Circle, the zero value.
 */
namespace Hippo
{
    public enum RadarShapeType
    {
        Circle = 0,
        Polygon1 = 1,
        Polygon2 = 2
    }
}
