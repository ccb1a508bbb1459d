using System;
using System.Drawing;

namespace Hippo
{
    /// <summary>
    /// IDrawer is 'interface' defining prototype which Renderer for chart must utilize
    /// IDrawer interface declares DrawStartChart and DrawEndChart functions for subclasses
    /// which uses this interface and defines private functions to using commonly including actual renderer.
    /// </summary>
    interface IDrawer : IDisposable
    {
        /// <summary>
        /// This is a prototype function which starts to draw chart and 
        /// initializes with private functions to minimize code and sizes of each subclasses.
        /// </summary>
        /// <returns>graphic which is actallly drawn</returns>
        /// 
        Graphics DrawStartChart(SeriesList seriesList, LegendLocation legendLocation);

        /// <summary>
        /// This is a prototype function which ends to draw chart and 
        /// initializes with private functions to minimize code and sizes of each subclasses.
        /// </summary>
        /// <returns>graphic which is actallly drawn</returns>
        /// 
        Graphics DrawEndChart(SeriesList seriesList);

        /// <summary>
        /// Text for diagnostics that can be read and written. Because IDrawer extends IDisposable,
        /// every implementation must provide Dispose, and callers should release a drawer with
        /// using once drawing ends.
        /// </summary>
        string DebugString
        {
            set;
            get;
        }
    }
}
