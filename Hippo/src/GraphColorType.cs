namespace Hippo
{
    public enum GraphColorType
    {
        /// <summary>
        /// Default is zero, so an unassigned field selects the background colour.
        /// </summary>
        Default = 0, //배경색을 가져옴
        Shadow = 1, //그림자 색을 가져옴
        OutLine = 2   //외끝 색을 표현
    }
}
