using System.Drawing;

namespace Hippo
{
    /// <summary>
    /// 좌표 유형에 따라 축을 그리는 Drawer를 돌려준다.
    /// </summary>
    internal class DrawerFactory
    {
        ///<summary>
        /// Coordinate : AxisDrawer, UnCoordinate : UnAxisDrawer
        ///</summary>
        public IDrawer GetGraphInstance(CoordinateType ctype, Graphics graphic)
        {
            if (ctype == CoordinateType.UnCoordinate)
            {
                return new UnAxisDrawer(graphic);
            }
            return new AxisDrawer(graphic);
        }
    }
}
