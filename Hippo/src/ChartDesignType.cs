namespace Hippo
{
    public enum ChartDesignType
    {
        /// <summary>
        /// Designable is zero, so an unassigned DesignType is Designable, not Default.
        /// </summary>
        Designable = 0, //customers can design their charts by properties exclude ChartImage,Tops property and ScaleFactor grid and Ceiling  
        Default = 1, //radial and solid and black lines
        Classic = 2, //gradation and not thin border and about 3 yellow
        Flat = 3, //solid and about 3 pleasent blue
        Simple = 4, //solid and not thin border and about 3 gray table
        None = 5 //no Lines no colors
    }
}
