namespace Hippo
{
    /// <summary>
    /// 쌍축 좌표의 방향성 차트 타입에 따라 차트의 축자동설정에 사용
    /// </summary>
    public enum CoordinativeDirection
    {
        Vertical = 0, //수직 설정
        Horizontal = 1, //수평 설정
        /// <summary>
        /// PieGraph returns None. Since None is 2, an unassigned field is Vertical.
        /// </summary>
        None = 2 //Default Value, No Cordination value
    }
}
