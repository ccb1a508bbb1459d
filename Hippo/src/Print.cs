/*
 * Declares an empty printing class whose constructor does nothing.
 */
using System.Drawing.Printing;

namespace Hippo
{
    /// <summary>
    /// 印刷クラスです
    /// </summary>
    public class Print
    {
        public Print()
        {
        }
    }
}
