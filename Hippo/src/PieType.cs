namespace Hippo
{
    public enum PieType    
    {
        Normal = 0, //Default
        /// <summary>
        /// PieGraph fills before outlining only for TwoDemention. Other types outline first.
        /// </summary>
        TwoDemention = 1, //2 Demention Pie Chart
        Slice = 2
    }
}
