/*
 * Holds serializable settings for analysing a chart series. CultureInfo only stores a culture
 * name, which starts as "ko-KR". AnalysisItem describes one statistic: its category, a label, a
 * guide line, its value and its display flags. AnalysisItemCollection keys those items by
 * category, and its constructor creates and adds one item for each of Sum, Max, Min, Average,
 * Median, StandardDeviation and Variance, in that order. Each item's label text comes from its
 * category, and callers can replace the label and line objects through their properties.
 */
using System;
using System.Drawing;

namespace Hippo
{
    [Serializable]
    public class CultureInfo
    {
        private string _Name;

        public CultureInfo()
        {
            // A new instance names the Korean culture until Name is set.
            _Name = "ko-KR";
        }

        ///<summary>
        ///컬쳐 이름
        ///</summary>
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
    }

    ///<summary>
    ///Series 의 분석에 대한 기본정보를 나타낸다
    ///</summary>
    [Serializable]
    public class AnalysisItem : ILegendEntry
    {
        private Hippo.AnalysisCategory _AnalysisCategory;
        private Label _Label;
        private Line _Line;
        private DateTime _DateTimeValue;
        private double _Value;
        private bool _Visible;
        /// <summary>
        /// Starts at 2 and is changed only through Decimalpoint.
        /// </summary>
        private int _decimalpoint = 2;
        /// <summary>
        /// Starts true, while _Visible starts false, so a new item is hidden but keeps its legend
        /// flag on.
        /// </summary>
        private bool _LegendVisible = true;

        public AnalysisItem(AnalysisCategory category)
        {
            _AnalysisCategory = category;
            Label = new Label();
            // The gray color is set before the switch, so it applies whatever the category is.
            Label.ForeColor = Color.Gray;

            // Each known category gets a three-letter text, e.g. Average gives "Avg" and
            // StandardDeviation gives "Std"; a category with no case skips the switch and keeps
            // the text the new Label was created with.
            switch (category)
            {
                case AnalysisCategory.Average: Label.Text = "Avg"; break;
                case AnalysisCategory.Max: Label.Text = "Max"; break;
                case AnalysisCategory.Min: Label.Text = "Min"; break;
                case AnalysisCategory.Median: Label.Text = "Med"; break;
                case AnalysisCategory.StandardDeviation: Label.Text = "Std"; break;
                case AnalysisCategory.Sum: Label.Text = "Sum"; break;
                case AnalysisCategory.Variance: Label.Text = "Var"; break;
            }
            // The default guide line is a gray, one-pixel, dashed stroke.
            Line = new Line();
            Line.LineColor = Color.Gray;
            Line.LineWidth = 1;
            Line.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
        }

        ///<summary>
        ///분석의 구분을 나타낸다
        ///</summary>
        ///<see cref="Hippo.AnalysisCategory"/>
        public AnalysisCategory AnalysisCategory
        {
            get { return _AnalysisCategory; }
            set { _AnalysisCategory = value; }
        }

        ///<summary>
        ///분석에 표시될 문자열을 나타낸다
        ///</summary>
        public Label Label
        {
            get { return _Label; }
            set { _Label = value; }
        }

        ///<summary>
        ///속성정보를 나타낸다.
        ///</summary>
        public Line Line
        {
            get { return _Line; }
            set { _Line = value; }
        }
        ///<summary>
        ///분석 수치값을 나타낸다.
        ///</summary>
        public double Value
        {
            get { return _Value; }
            set { _Value = value; }
        }
        public DateTime DateTimeValue
        {
            get { return _DateTimeValue; }
            set { _DateTimeValue = value; }
        }
        public bool Visible
        {
            get { return _Visible; }
            set { _Visible = value; }
        }
        public int Decimalpoint
        {
            get { return _decimalpoint; }
            set { _decimalpoint = value; }
        }
        public bool LegendVisible
        {
            get { return _LegendVisible; }
            set { _LegendVisible = value; }
        }


    }

    ///<summary>
    ///Series 분석에 대한 AnalysisItem 의 모음(Collection) 을 나타낸다
    ///</summary>
    ///<see cref="AnalysisItem"/>
    [Serializable]
    public class AnalysisItemCollection :
        HippoCollectionBase2<AnalysisCategory, AnalysisItem>
    {
        /// <summary>
        /// Each field holds the same object that is added to the collection under its category, so
        /// a change made through either reference shows in both.
        /// </summary>
        private AnalysisItem Sum;
        private AnalysisItem Max;
        private AnalysisItem Min;
        private AnalysisItem Average;
        private AnalysisItem Median;
        private AnalysisItem StandardDeviation;
        private AnalysisItem Variance;

        public AnalysisItemCollection()
        {
            Clear();
            Sum = new AnalysisItem(AnalysisCategory.Sum);
            Max = new AnalysisItem(AnalysisCategory.Max);
            Min = new AnalysisItem(AnalysisCategory.Min);
            Average = new AnalysisItem(AnalysisCategory.Average);
            Median = new AnalysisItem(AnalysisCategory.Median);
            StandardDeviation = new AnalysisItem(AnalysisCategory.StandardDeviation);
            Variance = new AnalysisItem(AnalysisCategory.Variance);
            // Every item is added under the category it was built with, so each key matches that
            // item's AnalysisCategory and its label, e.g. Median maps to the item labelled "Med".
            Add(AnalysisCategory.Sum, Sum);
            Add(AnalysisCategory.Max, Max);
            Add(AnalysisCategory.Min, Min);
            Add(AnalysisCategory.Average, Average);
            Add(AnalysisCategory.Median, Median);
            Add(AnalysisCategory.StandardDeviation, StandardDeviation);
            Add(AnalysisCategory.Variance, Variance);
        }

    }
}
