/*
 * Works out the statistics, bounds, tick interval and tick labels of a chart's X and Y axes from a
 * SeriesList. AnalysisDataSource handles numeric Y data and AnalysisDateTimeDataSource handles
 * date Y data. Each first loads serieslist.AxisFactor into the returnFactor field and collects
 * max, min, sum and average over the items. It then adds variance and median, derives the unit
 * bounds and interval through GetUnitValue or GetUnitDateTimeValue, and turns them into a tick
 * count. SetAxises runs last and builds the label lists from the values stored in returnFactor, so
 * it relies on one of the two entry points having set that field.
 */
using System;
using System.Data;
using System.Globalization;

namespace Hippo
{
    /// <summary>
    /// Summary description for AxisCalculator.
    /// </summary>
    internal class AxisCalculator
    {
        ///<summary>
        ///축조정치 클래스
        ///</summary>

        public AxisCalculator()
        {
        }


        /// <summary>
        /// Shared working state, assigned at the start of both Analysis methods and then read and
        /// written by SetAxises; the helper methods get their factors through parameters instead.
        /// </summary>
        AxisFactors returnFactor;

        /// <summary>
        /// Runs the numeric pipeline: raw statistics, variance and median, 100% stack conversion,
        /// unit bounds, tick counts, then labels. The order matters, because variance needs the
        /// stored average and the tick counts need the bounds and interval.
        /// </summary>
        public AxisFactors AnalysisDataSource(SeriesList serieslist, LegendLocation location)
        {
            // 축 리턴 요소 초기치 설정 
            returnFactor = serieslist.AxisFactor;
            // The X item count starts as the length of the longest series, which suits category
            // axes; numeric Line, Spline and Scatter charts replace it further down.
            returnFactor.XAxis.itemCount = GetMaxXitemCount(serieslist);
            // Position i holds the sum of the i-th items of all series, e.g. series {2,3} and {4}
            // give {6,3}; it is sized by the longest series so every position fits.
            double[] totalData = new double[returnFactor.XAxis.itemCount];


            // Counts every item of every series, so both averages are taken over items, not over X
            // positions.
            int xTotalCount = GetTotalxitemCount(serieslist);
            // The four extremes start at the opposite limits so the first item replaces them; with
            // no items they keep these limits.
            double maxvalue = double.MinValue;
            double minvalue = double.MaxValue;
            double xmaxvalue = double.MinValue;
            double xminvalue = double.MaxValue;
            string currentdata = "0";
            string currentxdata = "0";

            returnFactor.YAxis.AnalysisItems[AnalysisCategory.Sum].Value = 0;
            returnFactor.XAxis.AnalysisItems[AnalysisCategory.Sum].Value = 0;

            foreach (Series temp in serieslist.SeriesCollection)
            {
                int itemIndex = 0;
                foreach (SeriesItem temp1 in temp.items)
                {
                    // Each value goes through ToString and ChartUtility.CheckDataValidation, and
                    // the returned string is what gets parsed into every statistic below.
                    currentdata = ChartUtility.CheckDataValidation(temp1.YValue.ToString());
                    currentxdata = ChartUtility.CheckDataValidation(temp1.XValue.ToString());


                    // These extremes are per item; for stacked charts the Y pair is replaced below
                    // by the per-position totals.
                    if (maxvalue < Double.Parse(currentdata)) { maxvalue = Double.Parse(currentdata); }
                    if (minvalue > Double.Parse(currentdata)) { minvalue = Double.Parse(currentdata); }
                    if (xmaxvalue < Double.Parse(currentxdata)) { xmaxvalue = Double.Parse(currentxdata); }
                    if (xminvalue > Double.Parse(currentxdata)) { xminvalue = Double.Parse(currentxdata); }
                    // 누적인 경우
                    if (serieslist.StackType != StackType.None)
                    {
                        // 같은 시리즈의 데이터 사이클마다 누적식 데이터를 쌓는다.
                        totalData[itemIndex] = totalData[itemIndex] + Double.Parse(currentdata);
                    }

                    // The sums always include every item, whatever the stack type.
                    returnFactor.YAxis.AnalysisItems[AnalysisCategory.Sum].Value += Double.Parse(currentdata);
                    returnFactor.XAxis.AnalysisItems[AnalysisCategory.Sum].Value += Double.Parse(currentxdata);
                    itemIndex++;
                }
            }

            // 누적인 경우
            if (serieslist.StackType != StackType.None)
            {
                // For stacked charts the Y extremes come only from the position totals, e.g.
                // series {2,3} and {4} give max 6 and min 3 instead of 4 and 2.
                maxvalue = double.MinValue;
                minvalue = double.MaxValue;
                // 누적식 데이터의 값 계산 
                for (int i = 0; i < totalData.Length; i++)
                {
                    if (maxvalue < totalData[i]) { maxvalue = totalData[i]; }
                    if (minvalue > totalData[i]) { minvalue = totalData[i]; }
                }
            }

            returnFactor.YAxis.AnalysisItems[AnalysisCategory.Max].Value = maxvalue;
            returnFactor.YAxis.AnalysisItems[AnalysisCategory.Min].Value = minvalue;
            // Example: items 2, 3 and 4 give sum 9 over 3 items, so the average is 3.
            returnFactor.YAxis.AnalysisItems[AnalysisCategory.Average].Value = returnFactor.YAxis.AnalysisItems[AnalysisCategory.Sum].Value / xTotalCount;

            returnFactor.XAxis.AnalysisItems[AnalysisCategory.Max].Value = xmaxvalue;
            returnFactor.XAxis.AnalysisItems[AnalysisCategory.Min].Value = xminvalue;
            returnFactor.XAxis.AnalysisItems[AnalysisCategory.Average].Value = returnFactor.XAxis.AnalysisItems[AnalysisCategory.Sum].Value / xTotalCount;

            // Variance reads the Y average stored just above, so it has to come after that
            // assignment.
            returnFactor = GetVarianceAndStandardDeviation(serieslist, returnFactor);
            returnFactor = GetMedian(serieslist, returnFactor);

            // 100% 누적인 경우 각 항목값을 같은 위치의 합계에 대한 비율로 변환
            if (serieslist.StackType == StackType.FullStacked)
            {
                // For 100% stacks each YValue is rewritten as its share of its position's total,
                // e.g. {2,3} and {6,1} give totals {8,4}, then {0.25,0.75} and {0.75,0.25}. The
                // statistics above were taken before this, so they still hold raw values.
                float[] stackedTotal = new float[GetMaxXitemCount(serieslist)];
                int stackIndex = 0;
                foreach (Series temp in serieslist.SeriesCollection)
                {
                    stackIndex = 0;
                    foreach (SeriesItem temp1 in temp.items)
                    {
                        stackedTotal[stackIndex] += temp1.YValue;
                        stackIndex++;
                    }
                }
                foreach (Series temp in serieslist.SeriesCollection)
                {
                    stackIndex = 0;
                    foreach (SeriesItem temp1 in temp.items)
                    {
                        temp1.YValue = temp1.YValue / stackedTotal[stackIndex];
                        stackIndex++;
                    }
                }
            }

            // 각각의 축에 대한 단위간격값 안분하기
            if (returnFactor.YAxis.IsAutoSetting)
            {
                // GetUnitValue sets the Y bounds and interval; for 100% stacks it fixes them at 0
                // to 1 by 0.5 with percent format.
                GetUnitValue(serieslist, returnFactor.YAxis, location);
            }
            else
            {
                // With manual settings the caller's bounds and interval are kept, except that 100%
                // stacks are still forced to 0..1 as percent.
                if (serieslist.StackType == StackType.FullStacked)
                {
                    returnFactor.YAxis.MaxUnitValue = 1;
                    returnFactor.YAxis.MinUnitValue = 0;
                    returnFactor.YAxis.FigureFormat = FigureFormat.Percent;
                }
            }

            // Only numeric X axes of Line, Spline and Scatter charts get a computed scale; other
            // charts treat X as one category per item position.
            if (returnFactor.XAxis.IsAutoSetting && (returnFactor.XAxis.DataType == AxisDataType.Number))
            {
                if ((serieslist.ChartType == ChartType.Line) || (serieslist.ChartType == ChartType.Spline) || (serieslist.ChartType == ChartType.Scatter))
                {
                    GetUnitValue(serieslist, returnFactor.XAxis, location);
                }
            }

            // The tick count is the range in intervals, e.g. bounds 0..40 with interval 10 give 4,
            // which SetAxises turns into 5 labels.
            returnFactor.YAxis.itemCount = (int)Math.Round(((returnFactor.YAxis.MaxUnitValue - returnFactor.YAxis.MinUnitValue) / returnFactor.YAxis.Interval), 0);

            if (returnFactor.XAxis.DataType == AxisDataType.Number)
            {
                if ((serieslist.ChartType == ChartType.Line) || (serieslist.ChartType == ChartType.Spline) || (serieslist.ChartType == ChartType.Scatter))
                {
                    returnFactor.XAxis.itemCount = (int)Math.Round(((returnFactor.XAxis.MaxUnitValue - returnFactor.XAxis.MinUnitValue) / returnFactor.XAxis.Interval), 0);
                }
            }
            // Builds the label lists from the counts, bounds and interval set above.
            SetAxises(serieslist);

            return returnFactor;
        }

        /// <summary>
        /// Date variant of the pipeline: only the Y axis gets max and min, and the X statistics are
        /// left as they are.
        /// </summary>
        public AxisFactors AnalysisDateTimeDataSource(SeriesList serieslist, LegendLocation location)
        {
            // 축 리턴 요소 초기치 설정 
            returnFactor = serieslist.AxisFactor;
            returnFactor.XAxis.itemCount = GetMaxXitemCount(serieslist);
            int xItemCount = returnFactor.XAxis.itemCount;
            int xTotalCount = GetTotalxitemCount(serieslist);
            DateTime maxvalue = DateTime.MinValue;
            DateTime minvalue = DateTime.MaxValue;
            string currentdata = "1999-01-01";
            string mindata = "1999-01-01";


            returnFactor.YAxis.AnalysisItems[AnalysisCategory.Sum].Value = 0;

            foreach (Series temp in serieslist.SeriesCollection)
            {
                foreach (SeriesItem temp1 in temp.items)
                {
                    currentdata = ChartUtility.CheckDateTimeDataValidation(temp1.YDateTimeValue.ToString());
                    mindata = ChartUtility.CheckDateTimeDataValidation(temp1.YStartDateTimeValue.ToString());

                    // The max comes from item end dates and the min from item start dates, so
                    // every item's whole span fits, e.g. Mar 1–5 and Mar 3–10 give Mar 1 to Mar
                    // 10.
                    if (maxvalue < DateTime.Parse(currentdata)) { maxvalue = DateTime.Parse(currentdata); }
                    if (minvalue > DateTime.Parse(mindata)) { minvalue = DateTime.Parse(mindata); }

                }
            }

            returnFactor.YAxis.AnalysisItems[AnalysisCategory.Max].DateTimeValue = maxvalue;
            returnFactor.YAxis.AnalysisItems[AnalysisCategory.Min].DateTimeValue = minvalue;


            returnFactor = GetVarianceAndStandardDeviation(serieslist, returnFactor);
            returnFactor = GetMedian(serieslist, returnFactor);

            // 각각의 축에 대한 단위간격값 안분하기
            if (returnFactor.YAxis.IsAutoSetting)
            {
                GetUnitDateTimeValue(serieslist, location);
            }

            // TimeSpan.Days drops any partial day, e.g. Mar 1 to Mar 10 12:00 gives 9 days, which
            // with interval 1 gives 9 intervals and 10 labels.
            TimeSpan span = returnFactor.YAxis.MaxUnitDateTimeValue - returnFactor.YAxis.MinUnitDateTimeValue;
            returnFactor.YAxis.itemCount = (int)Math.Round(span.Days / returnFactor.YAxis.Interval, 0);


            SetAxises(serieslist);


            return returnFactor;
        }


        /// <summary>
        /// Population variance: squared differences from the stored Y average, summed over all
        /// items and divided by the item count, not count minus one. Example: 2, 3 and 4 with
        /// average 3 give 2/3, and the standard deviation is its square root, about 0.816. An item
        /// whose YValue fails to parse adds nothing but still counts in the divisor.
        /// </summary>
        private AxisFactors GetVarianceAndStandardDeviation(SeriesList serieslist, AxisFactors factors)
        {
            AxisFactors returnfactors = factors;

            double variance = 0;
            int xTotalCount = GetTotalxitemCount(serieslist);
            foreach (Series temp in serieslist.SeriesCollection)
            {
                foreach (SeriesItem temp1 in temp.items)
                {
                    try
                    {
                        variance += Math.Pow(Double.Parse(temp1.YValue.ToString()) - returnfactors.YAxis.AnalysisItems[AnalysisCategory.Average].Value, 2);
                    }
                    catch
                    {
                        variance += 0;
                    }
                }
            }
            returnfactors.YAxis.AnalysisItems[AnalysisCategory.Variance].Value = variance / xTotalCount;
            returnfactors.YAxis.AnalysisItems[AnalysisCategory.StandardDeviation].Value = Math.Sqrt(returnfactors.YAxis.AnalysisItems[AnalysisCategory.Variance].Value);

            return returnfactors;
        }

        private AxisFactors GetMedian(SeriesList serieslist, AxisFactors factors)
        {
            AxisFactors returnfactors = factors;

            int xTotalCount = GetTotalxitemCount(serieslist);


            // The median is found by loading every Y value into a DataTable and sorting it. The
            // name column only records the series index and plays no part in the result.
            DataTable dataTable = new DataTable();

            dataTable.Columns.Add("name", typeof(System.String));
            dataTable.Columns.Add("values", typeof(System.Double));

            int seriesIndex = 0;
            foreach (Series temp in serieslist.SeriesCollection)
            {
                foreach (SeriesItem temp1 in temp.items)
                {
                    DataRow dr = dataTable.NewRow();

                    dr["name"] = seriesIndex.ToString();
                    try
                    {
                        dr["values"] = Double.Parse(temp1.YValue.ToString());
                    }
                    catch
                    {
                        // A value that fails to parse enters the sort as 0.
                        dr["values"] = 0;
                    }
                    dataTable.Rows.Add(dr);
                }
                seriesIndex++;
            }

            dataTable.AcceptChanges();

            // An empty filter selects every row, sorted ascending by value.
            DataRow[] drs = dataTable.Select("", "values asc");
            int totalCount = drs.Length;
            try
            {
                // For an even count n, (n+2)/2-1 equals n/2, so the two middle rows are averaged,
                // e.g. 1, 2, 5, 9 give (2+5)/2 = 3.5. For an odd count the middle row is taken,
                // e.g. index 2 of 5. If anything throws, such as with no rows, the Median value
                // stays as it was.
                if ((drs.Length % 2) == 0)
                {
                    returnfactors.YAxis.AnalysisItems[AnalysisCategory.Median].Value = (Double.Parse(drs[totalCount / 2 - 1].ItemArray[1].ToString()) + Double.Parse(drs[(totalCount + 2) / 2 - 1].ItemArray[1].ToString())) / 2;
                }
                else
                {
                    returnfactors.YAxis.AnalysisItems[AnalysisCategory.Median].Value = Double.Parse(drs[(totalCount + 1) / 2 - 1].ItemArray[1].ToString());
                }
            }
            catch
            {
            }


            return returnfactors;
        }

        /// <summary>
        /// Rounds the larger absolute bound up to a round number using the value's decimal string,
        /// takes the interval from its leading digit, then steps the other bound out from 0 by that
        /// interval. Example: max 37 and min 0 give bounds 0..40 with interval 10.
        /// </summary>
        public void GetUnitValue(SeriesList seriesList, Axis axis, LegendLocation legendLocation)
        {
            double max = 0;
            double min = 0;
            double maxvalue = 0;
            double minvalue = 0;
            bool calWithPoint = false;
            bool isMin = false;
            string strNumber = "";
            int numberLength = 0;

            string divStr = "1";
            int pointLength = 0;

            SeriesList sl = seriesList;
            // x축 데이터 길이(도트 개수)
            int itemdotlength = GetMaxXitemCount(sl);
            // 열+누적의 경우 누적 결과값을 저장하기위한 변수
            float[] stackeditem = new float[itemdotlength];
            // Index of the item within its series, so that items at the same position across
            // series add into the same stackeditem slot.
            int acIndex = 0;

            // 축의 기본속성중 시리즈 타입에 맞추어 축의 상한/하한값 산출
            // The X axis always takes its own data's extremes, as stacking sums Y values only.
            if (sl.StackType == StackType.None || axis == sl.AxisFactor.XAxis)
            {
                max = axis.AnalysisItems[AnalysisCategory.Max].Value;
                min = axis.AnalysisItems[AnalysisCategory.Min].Value;
            }
            else if (sl.StackType == StackType.Stacked)
            {
                foreach (Series tempSeries in sl.SeriesCollection)
                {
                    acIndex = 0;
                    foreach (SeriesItem temp1 in tempSeries.items)
                    {
                        stackeditem[acIndex] += temp1.YValue;
                        acIndex++;
                    }
                }


                for (int i = 0; i < stackeditem.Length; i++)
                {
                    if (max <= stackeditem[i])
                    {
                        max = stackeditem[i];
                    }
                    // max starts at 0, so stacked charts always get a non-negative max and a min
                    // of 0.
                    min = 0; // 항상 최소값은 0으로 셋팅
                }
            }
            else if (sl.StackType == StackType.FullStacked)
            {
                // 100% stacks get fixed bounds, percent format and a 0.5 interval, and skip the
                // rounding below.
                axis.MaxUnitValue = 1;
                axis.MinUnitValue = 0;
                axis.FigureFormat = FigureFormat.Percent;
                axis.Interval = 0.5;
                axis.Decimalpoint = 0;

                return;
            }

            // 최대/최소값에서 부호 제거
            max = Math.Abs(max);
            // From here on only magnitudes are used; the signs come back through isMin and the
            // mult factor.
            min = Math.Abs(min);


            // 최대/최소값 중에서 큰값 찾기, 최소, 최대에 어떤값이 들어가느냐에 따라 변수 calWithPoint, isMin의 부울값을 조정함
            if (max >= min)
            {
                // isMin records that the negative side is larger, e.g. max 12 and min -37 round 37
                // and place it at the bottom of the axis.
                maxvalue = max;
                minvalue = min;
            }
            else
            {
                maxvalue = min;
                minvalue = max;
                isMin = true;
            }

            // 도트 표시유무 판단을 위한 변수 : True(도트있음), False(도트없음)
            strNumber = maxvalue.ToString();
            if (strNumber.IndexOf('.') > -1)
            {
                calWithPoint = true;
            }

            // 도트 있는경우 도트 표시 위치 계산, 도트 없는 경우 숫자열의 길이 계산
            if (calWithPoint)
            {
                // For a value below 1, the digits before the point do not count toward the length.
                if (strNumber.Split('.')[0].ToString() == "0")
                {
                    // 소수점만 있는 경우
                    numberLength = 0;
                }
                else
                {
                    // 정수+소수점이 있는 경우
                    numberLength = strNumber.Split('.')[0].ToString().Length;
                }
                // Math.Pow를 이용해서 소수점을 제거하고 정수만 있는 것으로 계산을 하기위해 소수점의 길이만큼 값에 10을 곱한다.
                pointLength = strNumber.Split('.')[1].ToString().Length;
                // numberLength ends up one less than the digit count of the value once it is
                // scaled to an integer, and sets how many trailing digits are zeroed and the
                // rounding step.
                numberLength += pointLength - 1;

                // The value is scaled to an integer here and scaled back after the interval is
                // chosen.
                maxvalue = maxvalue * Math.Pow(10, pointLength);
            }
            else
            {
                // Example: 370 gives a length of 2, so the step below is 100. Values under 10 use
                // 1, so 8 still steps by 10.
                numberLength = strNumber.Length - 1;
                if (maxvalue < 10)
                {
                    numberLength = 1;
                }
            }

            // divStr becomes 1 followed by numberLength zeros, e.g. 100 for 370; intDivStr is a
            // tenth of it.
            for (int i = 0; i < numberLength; i++)
            {
                divStr += "0";
            }

            double intDivStr = Double.Parse(divStr) / 10;
            string temp = maxvalue.ToString();
            string tempSum = "";

            // 도트때문에 substring할 길이가 변경되었으므로 변경된 길이로 substring을 한다
            // 문제점 : 숫자 끝자리가 0인 경우 숫자 표시가 줄어든다 
            // 해결책 : 0 -> 숫자 변경해준다
            for (int i = 0; i < temp.Length; i++)
            {
                // Digits past the first length minus numberLength positions become 0, e.g. 375
                // becomes 370.
                if (temp.Length - numberLength < i)
                {
                    tempSum += "0";
                }
                else
                {
                    tempSum += temp[i].ToString();
                }
            }

            maxvalue = Double.Parse(tempSum);
            // The value rises by intDivStr until it is a multiple of divStr, e.g. 370 steps by 10
            // to 400, and 37 steps by 1 to 40. The loop always steps at least once.
            do
            {
                maxvalue = maxvalue + intDivStr;
            }
            while (maxvalue % Double.Parse(divStr) != 0);

            // With a scale break the rounded bound is not stored, but the interval is still taken
            // from it.
            if (!seriesList.AxisFactor.IsScaleBreak)
            {
                if (isMin)
                {
                    axis.MinUnitValue = maxvalue * (-1);
                }
                else
                {
                    axis.MaxUnitValue = maxvalue;
                }
            }
            // The interval is the rounded value with its leading digit replaced by 1, e.g. 400
            // gives 100. A value that starts with 1 is halved instead, e.g. 10 gives 5.
            if (maxvalue.ToString().Substring(0, 1) != "1")
            {
                axis.Interval = double.Parse(maxvalue.ToString().Replace(maxvalue.ToString().Substring(0, 1), "1"));
            }
            else
            {
                axis.Interval = maxvalue / 2;
            }

            // 도트가 존재하는 경우 Interval값을 도트의 원위치에 대입한다
            if (calWithPoint)
            {
                if (isMin)
                {
                    axis.MinUnitValue = axis.MinUnitValue / Math.Pow(10, pointLength);
                }
                else
                {
                    axis.MaxUnitValue = axis.MaxUnitValue / Math.Pow(10, pointLength);
                }
                axis.Interval = axis.Interval / Math.Pow(10, pointLength);
            }

            // 최소값을 구하기 위한 변수 
            double baseValue = 0;

            // 최대/최소값 결정, 값이 -일때 공식 일부 변환을 통해서 최대/최소값 지정 
            // 숫자 조정으로 인해서 X값의 갯수가 늘어남(또는 줄음)
            int mult = 1;
            // Starting from 0, baseValue moves by whole intervals until it passes the
            // smaller-magnitude bound. Example: max 37 and min -12 give a min of -20; max 12 and
            // min -37 give a max of 20; with a positive min the min stays 0.
            while (true)
            {
                // max에서 음수인 경우
                if (isMin)
                {
                    // mult puts the sign back on the smaller magnitude when that bound's real
                    // value is negative.
                    if (axis.AnalysisItems[AnalysisCategory.Max].Value < 0)
                    {
                        mult = -1;
                    }

                    if ((minvalue * mult) < baseValue)
                    {
                        // MaxValue : 개수 1증가 , 시작값 0에서 +Interval 증가
                        axis.MaxUnitValue = baseValue;
                        break;
                    }
                    else
                    {
                        baseValue += axis.Interval;
                    }
                }
                // min에서 음수인 경우
                else
                {
                    if (axis.AnalysisItems[AnalysisCategory.Min].Value < 0)
                    {
                        mult = -1;
                    }

                    if ((minvalue * mult) >= baseValue)
                    {
                        // MaxValue : 개수 1증가 , 시작값 0에서 -Interval 증가
                        axis.MinUnitValue = baseValue;
                        break;
                    }
                    else
                    {
                        baseValue -= axis.Interval;
                    }
                }
            }

            // 실행시 범례가 겹침 현상이 발생하므로 InnerTopRight 또는 InnerBottomRight에서는 항상 값을 3개 더 높이 설정해 준다
            if ((legendLocation + "").ToLower().IndexOf("inner") > -1)
            {
                // Any legend location whose name contains "inner" raises the top by three
                // intervals.
                axis.MaxUnitValue += axis.Interval * 3;
            }
        }

        /// <summary>
        /// Copies the Y date extremes into the unit bounds when auto setting is on. If Interval
        /// still holds double.MinValue it becomes 1, which SetAxises and the tick count treat as
        /// one day.
        /// </summary>
        public void GetUnitDateTimeValue(SeriesList seriesList, LegendLocation legendLocation)
        {
            DateTime max = DateTime.MinValue;
            DateTime min = DateTime.MaxValue;

            SeriesList sl = seriesList;
            AxisFactors af = sl.AxisFactor;

            max = af.YAxis.AnalysisItems[AnalysisCategory.Max].DateTimeValue;
            min = af.YAxis.AnalysisItems[AnalysisCategory.Min].DateTimeValue;

            if (af.YAxis.IsAutoSetting)
            {
                af.YAxis.MaxUnitDateTimeValue = max;
                af.YAxis.MinUnitDateTimeValue = min;
            }

            if (af.YAxis.Interval == double.MinValue)
            {
                af.YAxis.Interval = 1;
            }
        }

        /// <summary>
        /// Adds up the item counts of all series; gives 0 for an empty collection.
        /// </summary>
        private int GetTotalxitemCount(SeriesList serieslist)
        {
            // 총 X축 아이템 개수 추출 
            int totalCount = 0;

            foreach (Series temp in serieslist.SeriesCollection)
            {
                totalCount += temp.items.Count;
            }
            return totalCount;
        }

        /// <summary>
        /// The length of the longest series, which sets the number of X positions; 0 when there are
        /// no series.
        /// </summary>
        private int GetMaxXitemCount(SeriesList serieslist)
        {

            // 배열안의의 Series의 SeriesItem의 개수(X축 아이템 개수를 결정 짓기 때문에 각각의 Series의 SeriesItem개수는 가로 데이터 X의 개수를 결정한다.)

            int seriesIndexCount = 0;

            foreach (Series temp in serieslist.SeriesCollection)
            {
                if (seriesIndexCount <= temp.items.Count) { seriesIndexCount = temp.items.Count; }
            }

            return seriesIndexCount;
        }

        /// <summary>
        /// Returns the index of the longest series. Because of &lt;=, ties go to the last one, e.g.
        /// lengths 3, 5, 5 give 2; with no series it returns 0.
        /// </summary>
        private int GetMaxxitemSeriesIndex(SeriesList serieslist)
        {

            // 배열안의의 Series의 SeriesItem의 개수가 가장 큰값이 있는 Series의 Index

            int seriesIndexCount = 0;
            int returnIndex = 0;
            for (int i = 0; i < serieslist.SeriesCollection.Count; i++)
            {
                if (seriesIndexCount <= serieslist.SeriesCollection[i].items.Count)
                {
                    seriesIndexCount = serieslist.SeriesCollection[i].items.Count;
                    returnIndex = i;
                }
            }

            return returnIndex;
        }

        /// <summary>
        /// Clears the label lists and rebuilds them from returnFactor, with itemCount + 1 Y labels
        /// stepping up from the minimum. Numeric X axes of Line, Spline and Scatter charts get
        /// stepped labels too; every other X axis takes one item name per position.
        /// </summary>
        private void SetAxises(SeriesList serieslist)
        {
            // 라벨아이템 리셋: 실행시 라벨아이템이 계속 늘어나는 현상 방지
            returnFactor.XAxis.LabelItems.Clear();
            returnFactor.YAxis.LabelItems.Clear();

            double tempValue = 0;
            DateTime tempDateTime = DateTime.MinValue;
            string formatString = string.Empty;


            // 스케일 브레이크인 경우 생략 구간을 뺀 Y축 분할 개수: the graphs draw a value past a
            // range lowered by the range's length, so the axis is shortened by the same amount.
            if (serieslist.AxisFactor.IsScaleBreak)
            {
                // Example: bounds 0..100 with interval 10 and one range 30..60 give a removed span
                // of 30 and 7 intervals.
                double removedSpan = 0;
                foreach (AxisScaleRange axisScaleRange in serieslist.AxisFactor.YAxis.AxisScaleRanges)
                {
                    removedSpan += axisScaleRange.RangeEnd - axisScaleRange.RangeStart;
                }
                returnFactor.YAxis.itemCount = (int)Math.Round(((returnFactor.YAxis.MaxUnitValue - returnFactor.YAxis.MinUnitValue - removedSpan) / returnFactor.YAxis.Interval), 0);
            }

            // Y축 라벨아이템 생성
            for (int i = 0; i < returnFactor.YAxis.itemCount + 1; i++)
            {
                // Decimalpoint set to int.MinValue leaves out the digit count; any other value is
                // appended to the format string.
                if (returnFactor.YAxis.Decimalpoint == int.MinValue)
                {
                    formatString = ChartUtility.GetFigureFormatString(returnFactor.YAxis.FigureFormat);
                }
                else
                {
                    formatString = ChartUtility.GetFigureFormatString(returnFactor.YAxis.FigureFormat) + returnFactor.YAxis.Decimalpoint.ToString();
                }

                Label tempLabel = new Label();

                tempLabel.Font = returnFactor.YAxis.Font;

                if (returnFactor.YAxis.DataType == AxisDataType.Number)
                {
                    if (serieslist.AxisFactor.IsScaleBreak)
                    {
                        // Each tick shows its value plus the length of every range below it. The
                        // first tick at or past a range's start marks the break with an empty
                        // label, where AxisDrawer draws the break line.
                        tempValue = returnFactor.YAxis.MinUnitValue + (returnFactor.YAxis.Interval * i);
                        bool isBreak = false;
                        foreach (AxisScaleRange axisScaleRange in serieslist.AxisFactor.YAxis.AxisScaleRanges)
                        {
                            // Continuing the example, ticks 0, 10 and 20 stay as they are, 30
                            // becomes the empty break label, and 40 to 70 become 70 to 100. The
                            // else means the break tick itself gets no offset.
                            if (tempValue >= axisScaleRange.RangeStart && tempValue - returnFactor.YAxis.Interval < axisScaleRange.RangeStart)
                            {
                                isBreak = true;
                            }
                            else if (tempValue > axisScaleRange.RangeStart)
                            {
                                tempValue += axisScaleRange.RangeEnd - axisScaleRange.RangeStart;
                            }
                        }
                        // Each label is formatted with a culture built from the series list's
                        // culture name.
                        tempLabel.Text = isBreak ? "" : tempValue.ToString(formatString, new System.Globalization.CultureInfo(serieslist.CultureInfo.Name));
                        returnFactor.YAxis.LabelItems.Add(tempLabel);
                    }
                    else
                    {
                        tempValue = returnFactor.YAxis.MinUnitValue + (returnFactor.YAxis.Interval * i);
                        tempLabel.Text = tempValue.ToString(formatString, new System.Globalization.CultureInfo(serieslist.CultureInfo.Name));
                        returnFactor.YAxis.LabelItems.Add(tempLabel);
                    }
                }
                else if (returnFactor.YAxis.DataType == AxisDataType.DateTime)
                {
                    // A date tick is the minimum date plus Interval × i days.
                    tempDateTime = (returnFactor.YAxis.MinUnitDateTimeValue).AddDays(returnFactor.YAxis.Interval * i);
                    tempLabel.Text = tempDateTime.ToString(returnFactor.YAxis.DateTimeFormat, new System.Globalization.CultureInfo(serieslist.CultureInfo.Name));
                    returnFactor.YAxis.LabelItems.Add(tempLabel);
                }
            }

            // X축 라벨아이템 생성
            if (returnFactor.XAxis.DataType == AxisDataType.Number)
            {
                if ((serieslist.ChartType == ChartType.Line) || (serieslist.ChartType == ChartType.Spline) || (serieslist.ChartType == ChartType.Scatter))
                {
                    // Numeric X ticks step from the X minimum by the X interval, with the same
                    // format rules as Y.
                    for (int i = 0; i < returnFactor.XAxis.itemCount + 1; i++)
                    {
                        if (returnFactor.XAxis.Decimalpoint == int.MinValue)
                        {
                            formatString = ChartUtility.GetFigureFormatString(returnFactor.XAxis.FigureFormat);
                        }
                        else
                        {
                            formatString = ChartUtility.GetFigureFormatString(returnFactor.XAxis.FigureFormat) + returnFactor.XAxis.Decimalpoint.ToString();
                        }

                        Label xTempLabel = new Label();
                        xTempLabel.Font = returnFactor.XAxis.Font;
                        tempValue = returnFactor.XAxis.MinUnitValue + (returnFactor.XAxis.Interval * i);
                        xTempLabel.Text = tempValue.ToString(formatString, new System.Globalization.CultureInfo(serieslist.CultureInfo.Name));

                        returnFactor.XAxis.LabelItems.Add(xTempLabel);

                    }

                    // Number X charts of these types return here, so the category labels below are
                    // only built for the rest.
                    return;
                }

            }

            // 배열안의의 Series의 SeriesItem의 개수가 가장 큰값이 있는 Series의 Index
            int maxIndex = GetMaxxitemSeriesIndex(serieslist);




            // x축 데이터 길이(도트 개수)
            int xItemCount = GetMaxXitemCount(serieslist);

            for (int i = 0; i < xItemCount; i++)
            {
                Label xTempLabel = new Label();
                xTempLabel.Font = returnFactor.XAxis.Font;
                // Category labels take the item names of the longest series, so every position has
                // a name even when other series are shorter.
                xTempLabel.Text = serieslist.SeriesCollection[maxIndex].items[i].Name;

                returnFactor.XAxis.LabelItems.Add(xTempLabel);

            }
        }

    }
}
