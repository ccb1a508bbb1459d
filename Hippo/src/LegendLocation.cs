using System;

namespace Hippo
{
    public enum LegendLocation
    {
        /// <summary>
        /// IDrawer.DrawStartChart takes this value. Default is zero, and placement then depends on
        /// the graph type.
        /// </summary>
        Default = 0, //Depends on Graph Type
        Left = 1,
        Top = 2, //AbsolutePosition
        Bottom = 3
    }
}
