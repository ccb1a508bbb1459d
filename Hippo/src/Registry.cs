/*
 * Declares an internal Registry class with only an empty constructor.
 */
namespace Hippo
{
    class Registry
    {
        public Registry()
        {
        }
    }
}
