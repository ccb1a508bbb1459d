namespace Hippo
{
    /// <summary>
    /// Implementers report whether their entry appears in the legend box.
    /// </summary>
    public interface ILegendEntry
    {
        /// <summary>
        /// Legend is invisible or not
        /// </summary>
        /// 
        bool LegendVisible
        {
            set;
            get;
        }
    }
}
