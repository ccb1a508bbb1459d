/*
 * Whether a legend value shows a sum (zero) or an average.
 */
namespace Hippo
{
    public enum LegendValueType
    {
        Sum = 0,
        Average = 1
    }
}
