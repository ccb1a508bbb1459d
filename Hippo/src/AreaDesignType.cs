namespace Hippo
{
    /// <summary>
    /// For Gradation and Dark, the pattern names given per axis match
    /// System.Drawing.Drawing2D.HatchStyle members.
    /// </summary>
    public enum AreaDesignType
    {
        /// <summary>
        /// 바탕칠 (Xtype = Solid, Ytype = SolidBroder)
        /// </summary>
        Default = 0,
        Gradation = 1, //이 영역 채우기에서는 바탕칠을 제외한 패턴으로 영역을 설정함(Xtype = LightUpwardDiagonal, Ytype = DottedDiamond)
        Dark = 2, //이 영역 채우기에서는 밝은 톤의 영역을 구분을 주는 패턴으로 영역을 설정함(Xtype = LargeConfetti, Ytype= DarkDownwardDiagonal)
        Shadow = 3 //이 영역 채우기에서는 영역 구분 문양없이 10px(3D)로 설정함.(오른쪽 하단으로 그림자가 형성됨)
       
    }
}
