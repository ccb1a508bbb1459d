namespace Hippo
{
    /// <summary>
    /// FigureTextLocation is one of Property of many graphs which displays figure value.
    /// These are the enum which declares constants referenced FigureTextLocation
    /// </summary>
    public enum UnAxisFigureTextLocation
    {
        /// <summary>
        /// Auto puts slices at or below PercentLineDisplayValue outside and all others inside.
        /// </summary>
        Auto = 0, //Default
        Inner = 1,
        Outer = 2
    }
}
