namespace Hippo
{
    /// <summary>
    /// A StackType can be one of the following constants.
    /// The default value is None.
    /// </summary>
    public enum StackType
    {
        None = 0, //Default value
        /// <summary>
        /// Keep None at zero so the documented default matches an unassigned field.
        /// </summary>
        Stacked = 1, //May be used at AxisStackedArea, AxisFloatingBar, CircularStackedArea
        FullStacked = 2 //May be used at AxisStackedArea, AxisFloatingBar, CircularStackedArea
    }
}
