/*
 * Radar series rendering kinds: points, lines or filled area.
 */
namespace Hippo
{
    public enum RadarPointType
    {
        Point = 0,
        Line = 1,
        Area = 2
    }
}
