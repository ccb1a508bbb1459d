using System;

namespace Hippo
{
    /// <summary>
    /// 축이 없는 차트(Pie, Pylamid, Radar, Gauge)의 시리즈별 요소 계산
    /// </summary>
    internal class UnAxisCalculator
    {
        public UnAxisCalculator()
        {
        }

        /// <summary>
        /// Fills the series' own UnAxisFactors: for each item its value, name, share of the series
        /// total in percent and the matching angle, then the value axis that the whole list
        /// shares, so that overlaid radars and side-by-side gauges use one scale.
        /// </summary>
        public UnAxisFactors AnalysisDataSource(SeriesList serieslist, int seriesIndex)
        {
            Series series = serieslist.SeriesCollection[seriesIndex];
            UnAxisFactors returnFactor = series.UnAxisFactor;

            returnFactor.Percentages.Clear();
            returnFactor.Angles.Clear();
            returnFactor.PieFigures.Clear();
            returnFactor.ItemNames.Clear();

            float total = 0;
            foreach (SeriesItem item in series.items)
            {
                total += item.YValue;
            }

            foreach (SeriesItem item in series.items)
            {
                // 전체 합계가 0이면 모든 항목의 비율은 0
                float percent = (total == 0) ? 0 : item.YValue / total * 100;
                returnFactor.PieFigures.Add(item.YValue);
                returnFactor.ItemNames.Add(item.Name + "");
                returnFactor.Percentages.Add(percent);
                returnFactor.Angles.Add(percent * 360 / 100);
            }

            SetAxis(serieslist, returnFactor.Axis);

            return returnFactor;
        }

        /// <summary>
        /// With IsAutoSetting the unit range and interval come from the list's extremes, rounded
        /// as AxisCalculator rounds the Y axis; otherwise the caller's values stay. The labels run
        /// from MinUnitValue to MaxUnitValue, itemCount + 1 of them.
        /// </summary>
        private void SetAxis(SeriesList serieslist, Axis axis)
        {
            if (axis.IsAutoSetting)
            {
                double maxvalue = double.MinValue;
                double minvalue = double.MaxValue;
                foreach (Series temp in serieslist.SeriesCollection)
                {
                    foreach (SeriesItem item in temp.items)
                    {
                        if (maxvalue < item.YValue) { maxvalue = item.YValue; }
                        if (minvalue > item.YValue) { minvalue = item.YValue; }
                    }
                }
                axis.AnalysisItems[AnalysisCategory.Max].Value = maxvalue;
                axis.AnalysisItems[AnalysisCategory.Min].Value = minvalue;
                new AxisCalculator().GetUnitValue(serieslist, axis, LegendLocation.Default);
            }

            axis.itemCount = (int)Math.Round(((axis.MaxUnitValue - axis.MinUnitValue) / axis.Interval), 0);

            string formatString = ChartUtility.GetFigureFormatString(axis.FigureFormat);
            if (axis.Decimalpoint != int.MinValue)
            {
                formatString += axis.Decimalpoint.ToString();
            }

            axis.LabelItems.Clear();
            for (int i = 0; i < axis.itemCount + 1; i++)
            {
                Label tempLabel = new Label();
                tempLabel.Font = axis.Font;
                tempLabel.Text = (axis.MinUnitValue + (axis.Interval * i)).ToString(formatString, new System.Globalization.CultureInfo(serieslist.CultureInfo.Name));
                axis.LabelItems.Add(tempLabel);
            }
        }
    }
}
