namespace Hippo
{
    /// <summary>
    /// 차트 데이터 소스 테이블 종류에 따른 분류
    /// </summary>
    public enum DataSourceType
    {
        /// <summary>
        /// Default is zero, so an unassigned source type is Default.
        /// </summary>
        Default = 0, // Default value DataRelations
        Access = 1, // Microsoft Access database
        Excel = 2, // Microsoft Excel spreadsheet
        Xml = 3, // XML data
        Oracle = 4, // Oracle database
        MySql = 5  //Data for MySQL
    }
}
