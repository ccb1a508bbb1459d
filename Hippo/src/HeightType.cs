namespace Hippo
{
    public enum HeightType
    {
        /// <summary>
        /// Balloon's constructor sets Top, which is also the zero default.
        /// </summary>
        Top = 0, ///Balloon height = main height
        Center = 1, ///Balloon height = main height + (Balloon height / 2)
        Bottom = 2  ///Balloon height = main height + Balloon height
    }
}
