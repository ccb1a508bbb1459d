/*
 * Two Kagi chart variants: Default, which is zero, and Kagi, which is one.
 */
namespace Hippo
{
    public enum KagiType
    {
        Default = 0,
        Kagi = 1
    }
}
