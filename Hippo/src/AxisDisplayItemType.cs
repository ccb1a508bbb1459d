namespace Hippo
{
    /// <summary>
    /// 차트에서 Top Bar, Condition Label과 같은 텍스트 출력에 사용될 값의 종류
    /// </summary>
    /// 
    
    public enum AxisDisplayItemType
    {
        /// <summary>
        /// Figure is zero and is the default; Figure_Name shows both values.
        /// </summary>
        Figure = 0, //Display Figure
        Name = 1, //Dispaly Name
        Figure_Name = 2 //Display Figure and Name
    }
}
