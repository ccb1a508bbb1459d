namespace Hippo
{
    public enum ColumnWidthType
    {
        /// <summary>
        /// Default is zero, the value of any unassigned ColumnWidthType field.
        /// </summary>
        Default = 0, //0.8 Based Table Area (데이터열 만큼)
        Dynamic = 1, //Container Width(막대차트 전체의 넓이)
        Tight = 2 //Table Width
    }
}
