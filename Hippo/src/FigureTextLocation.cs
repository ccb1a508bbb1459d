namespace Hippo
{
    public enum FigureTextLocation
    {
        /// <summary>
        /// Depends on Chart type.
        /// </summary>
        Default = 0,
        /// <summary>
        /// PieGraph uses UnAxisFigureTextLocation for slice labels, not this enum.
        /// </summary>
        Top = 1,
        Bottom = 2,
        Left = 3,
        Right = 4
    }
}
