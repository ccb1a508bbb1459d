/*
 * Declares an internal sealed donut graph class. Its one method, DrawGraph, takes a Graphics, axis
 * factors and a series, and returns the same Graphics object it was given.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Hippo;
using System.Drawing.Imaging;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Hippo.charts
{
    /// <summary>
    /// DonutGraph Summary : 
    /// 도넛 차트 출력을 담당하는 클래스입니다. 
    /// </summary>
    /// 
    
    internal sealed class DonutGraph
    {
        public Graphics DrawGraph(Graphics graphic, AxisFactors Factors, Series series)
        {
            return graphic;
        }

    }
}
