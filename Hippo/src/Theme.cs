namespace Hippo
{
    /// <summary>
    /// Summary description for Theme.
    /// </summary>
    public class Theme
    {
        /// <summary>
        /// Has no state or behavior to set up.
        /// </summary>
        public Theme()
        {

        }
    }
}
