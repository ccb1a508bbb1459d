using System;
using System.Drawing;

namespace Hippo
{
    ///<summary>
    ///모니터링 포인트를 나타낸다
    ///</summary>
    [Serializable]
    public class Points
    {

        private string _PointImage;
        private System.Drawing.Color _Color;
        private float _Width;
        /// <summary>
        /// Circle is the default shape when neither constructor sets a type.
        /// </summary>
        private PointType _PointType = PointType.Circle;

        /// <summary>
        /// Color starts as Color.Empty so drawing code can tell an unset point color from a chosen
        /// one.
        /// </summary>
        public Points()
        {
            Color = System.Drawing.Color.Empty;
        }

        /// <summary>
        /// Sets only the type; PointImage stays null and Width stays 0 until assigned.
        /// </summary>
        public Points(PointType pointtype)
        {
            Color = System.Drawing.Color.Empty;
            this.PointType = pointtype;
        }

        /// <summary>
        /// 포인트의 타입을 나타내는 열거형 값을 설정하거나 리턴한다 (파이 차트 포인트 가외)
        /// </summary>
        /// <see cref="Hippo.PointType"/>
        public PointType PointType
        {
            get { return _PointType; }
            set { _PointType = value; }
        }

        /// <summary>
        /// 포인트 이미지는 포인트에 이미지를 나타낸다. (PointType="Image"
        /// </summary>
        public string PointImage
        {
            get { return _PointImage; }
            set
            {

                _PointImage = value;
            }
        }

        /// <summary>
        /// 포인트의 색상을 나타낸다.
        /// </summary>
        public System.Drawing.Color Color
        {
            get { return _Color; }
            set { _Color = value; }

        }

        /// <summary>
        /// 포인트의 크기를 설절하거나 리턴한다.
        /// </summary>
        public float Width
        {
            get { return _Width; }
            set { _Width = value; }
        }

    }


}
