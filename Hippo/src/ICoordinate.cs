/*
 * Internal contract exposing an AxisFactors value through a read-only TempFactor.
 */
namespace Hippo
{
    interface ICoordinate
    {
        AxisFactors TempFactor
        {
            get;
        }
    }
}
