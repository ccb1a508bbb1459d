/*
 * Internal contract reporting a chart's coordinate kind and direction; PieGraph answers
 * UnCoordinate and None.
 */
namespace Hippo
{
    interface ICoordinatable
    {
        CoordinateType GetCoordinateType();

        CoordinativeDirection GetCoordinateDirection();
    }
}
