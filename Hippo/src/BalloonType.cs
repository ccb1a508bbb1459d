/*
 * Balloon outline kinds; a new Balloon starts at Default, which is zero.
 */
namespace Hippo
{
    public enum BalloonType
    {
        Default = 0,     ///기본값
        Rectangle = 1  ///직사각형
    }
}
