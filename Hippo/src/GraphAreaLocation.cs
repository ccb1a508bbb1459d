namespace Hippo
{
    /// <summary>
    /// Direction
    /// </summary>
    public enum GraphAreaLocation
    {
        /// <summary>
        /// IChart.Direction uses this enum. Vertical is zero and so is the default.
        /// </summary>
        Vertical = 0,
        Horizontal = 1
    }
}
