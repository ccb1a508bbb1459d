/*
 * Gauge orientation, either horizontal (zero) or vertical (one).
 */
namespace Hippo
{
    public enum GaugeType
    {
        Horizontal = 0,
        Vertical = 1
    }
}
