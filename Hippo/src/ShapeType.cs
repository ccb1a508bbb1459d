/*
 * Three shape styles: Default, Blend and Thermometer, numbered zero to two.
 */
namespace Hippo
{
    public enum ShapeType
    {
        Default = 0,
        Blend = 1,
        Thermometer = 2
    }
}
