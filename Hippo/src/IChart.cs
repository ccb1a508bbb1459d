using System.Drawing;
using System.Web.UI;
using System.Collections.Generic;


namespace Hippo
{
    /// <summary>
    /// Contract shared by chart controls: size and position, the Bitmap and Graphics drawn on,
    /// styling objects, series data and the DrawChart entry points.
    /// </summary>
    public interface IChart
    {
        /// <summary>
        /// ChartID store and display its name
        /// </summary>
        /// 
        string ChartID
        {
            set;
            get;
        }

        /// <summary>
        /// Width2 to define ChartWidth
        /// </summary>
        /// 
        float Width2
        {
            // Width2 and Height2 are float, matching the RectangleF used for ChartRectangle.
            set;
            get;
        }

        /// <summary>
        /// Height2 to define the height of the Chart
        /// </summary>
        /// 
        float Height2
        {
            set;
            get;
        }

        /// <summary>
        /// Left to set the left position value of the chart
        /// </summary>
        /// 
        float Left
        {
            set;
            get;
        }

        /// <summary>
        /// Top to set the top position value of the Chart
        /// </summary>
        /// 
        float Top
        {
            set;
            get;
        }

        /// <summary>
        /// defines the image value corrseponding to 
        /// 기존 Graphic은 메모리 상에 올라가는 이미지를 Identify하기 때문에
        /// 이와 같이 ChartImage로 서버상의 이미지만을 참조함으로써 속도개선을 도모한다.
        /// </summary>
        /// 
        Bitmap ChartImage
        {
            // Bitmap and Graphics hold unmanaged GDI+ resources. Whoever creates them should
            // dispose of them when replacing them or when drawing is finished.
            set;
            get;
        }

        /// <summary>
        /// GraphicsDc is used to render the Bitmap, which used to set proper color
        /// It is required because Bitmap can not create
        /// </summary>
        /// 
        Graphics ChartGraphic
        {
            set;
            get;
        }

        /// <summary>
        /// ChartRectangle is used to use many event such as IMapHandler or IMapRender
        /// </summary>
        /// 
        RectangleF ChartRectangle
        {
            set;
            get;
        }

        Layout Layout
        {
            set;
            get;
        }


        /// The ChartDesigner object holds and designs each elements of charts such as background, ceiling line, 
        /// inner chart backcolor, thin borders and gradation. It can be replaced to ChartDesigner TypeConverter
        ChartDesigner Designer
        {
            set;
            get;
        }

        /// <summary>
        /// Title object like Stat.Small sample
        /// </summary>
        /// 
        Title Titles
        {
            set;
            get;
        }

        /// <summary>
        /// Legend object
        /// </summary>
        LegendBox LegendBox
        {
            set;
            get;
        }

        /// <summary>
        /// Logo uses to make a invisible copyright label on the chart.
        /// </summary>
        /// 
        Logo Logo
        {
            set;
            get;
        }

        ///<summary>
        ///SeriesListDictionary manages and organizes many series with its master handler
        ///</summary>
        ///
        ///<remark>
        ///It supplies to integrate the instnances both of Dictionary and DoubleLinkedList
        ///It means a lot of functionality of programs
        ///</remark>
        SeriesListDictionary SeriesListDictionary
        {
            set;
            get;
        }



        /// <summary>
        /// ChartDesignType change the feel and style of the charts
        /// </summary>
        ChartDesignType DesignType
        {
            set;
            get;
        }


        /// <summary>
        /// horizontal or vertical stand for the type of chart rotatation
        /// </summary>
        /// 
        GraphAreaLocation Direction
        {
            // Vertical is zero, so an implementation that never sets Direction reports Vertical.
            set;
            get;
        }

        /// <summary>
        /// To show in its uses or demo
        /// </summary>
        /// 

        void DrawDefault();

        /// <summary>
        /// 3d 초기화 및 백(GraphicsDc), 임시 그림판(tempImage) 생성. 
        /// 인자로 들어오는 값을 통해 Depth 렌더링 유무 판별.
        /// </summary>
        void DrawChart();

        /// <summary>
        /// 데이터 셋 추가
        /// </summary>
        /// <param name="SeriesList"></param>

        void DrawChart(SeriesList SeriesList);

        /// <summary>
        /// Takes a whole dictionary of series lists. The SeriesList overload takes only one list.
        /// </summary>
        void DrawChart(SeriesListDictionary SeriesList);
    }
}
