using System.Drawing;
using System.Windows.Forms;

namespace Hippo
{
    /// <summary>
    /// Definition:All graphics interface
    /// </summary>
    abstract class BaseGraph : ICoordinatable
    {
        #region Variable Declaration

        /// <summary>
        /// Contain all series in chart
        /// </summary>
        protected SeriesList _seriesList;


        protected Graphics g;

        /// <summary>
        /// Store temproray parameters.
        /// </summary>
        protected Series tempseries;

        protected Pen tempPen;
        protected Pen tempShadowPen;
        protected Pen tempOutLinePen;

        protected SolidBrush tempSol;
        protected SolidBrush tempShadowSol;
        protected SolidBrush WhiteSol;

        protected GraphColor Colors;

        // Used to stack the graph
        protected float[] PreStackarr;

        // Used to stack the graph
        protected float[] PreStackarr2;

        // Used to stack the graph
        protected float[] PreStackarr3;
        #endregion

        #region public paint interface
        /// <summary>
        /// Paint
        /// </summary>
        /// <param name="ColumnIndex">Indicate the index of the column</param>
        /// <param name="SameColumnIndex">Indicate the index of the column of the same sort</param>
        public abstract Graphics DrawGraph(int ColumnIndex, int SameColumnIndex);

        /// <summary>
        /// Paint with specifics parameters
        /// </summary>
        /// <param name="graphic"></param>
        /// <param name="seriesList"></param>
        /// <param name="series"></param>
        public void DrawGraph(Graphics graphic, SeriesList seriesList, Series series)
        {
            // This overload and the next only capture state and draw nothing. One of them must run
            // before the abstract DrawGraph, which reads g, _seriesList and tempseries.
            _seriesList = seriesList;
            g = graphic;
            tempseries = series;
        }

        /// <summary>
        /// Paint 
        /// </summary>
        /// <param name="graphic"></param>
        /// <param name="seriesList"></param>
        /// <param name="series">series,PreStackarr,PreStackarr2,PreStackarr3</param>
        public void DrawGraph(Graphics graphic, SeriesList seriesList, Series series, ref float[] StackedMaxArr, ref float[] StackedMaxArr2, ref float[] StackedMaxArr3)
        {
            _seriesList = seriesList;
            g = graphic;
            tempseries = series;
            // The fields hold the caller's array objects, so element writes made while drawing are
            // seen by the caller. Assigning a new array to a field does not change the caller's
            // variables.
            PreStackarr = StackedMaxArr;
            PreStackarr2 = StackedMaxArr2;
            PreStackarr3 = StackedMaxArr3;
        }

        /// <summary>
        /// Accquire the coordinate type
        /// </summary>
        /// <returns></returns>
        public abstract CoordinateType GetCoordinateType();

        /// <summary>
        /// Accquire the coordinate direction
        /// </summary>
        /// <returns></returns>
        public abstract CoordinativeDirection GetCoordinateDirection();

        /// <summary>
        /// Dispose
        /// </summary>
        public abstract void Dispose();
        #endregion
    }
}
