/*
 * Static helpers shared by the chart drawers: they turn raw cell text into a number or date
 * string, round values, map a figure format to a .NET numeric format letter, and dispose drawing
 * objects. The validation methods return a fallback instead of throwing on unparseable text, so
 * the graph classes can pass the result straight to float.Parse.
 */
namespace Hippo
{
    using System;
    using System.Text.RegularExpressions;

    public class ChartUtility
    {
        /// <summary>
        /// Number System validation.
        /// If not Number will be zero.
        /// </summary>
        /// <param name="chartdata"></param>
        public static string CheckDataValidation(string chartdata)
        {
            // chartdata must not be null, since these replacements run before the try. Because
            // parentheses are removed, "(5)" parses as positive 5, and "(1,234.5)%" becomes
            // "1234.5".
            string tmpdata = chartdata.Replace(",", "");
            tmpdata = tmpdata.Replace("(", "");
            tmpdata = tmpdata.Replace(")", "");
            tmpdata = tmpdata.Replace("%", "");
            string value;
            // Only plain signed decimals match. A value that prints in exponent form, such as 1e20
            // giving "1E+20", falls back to "0".
            string pattern = @"^[+-]?\d+(\.\d+)?$";
            try
            {
                value = double.Parse(tmpdata).ToString();
                if (!Regex.IsMatch(value.ToString(), pattern))
                {
                    value = "0";
                }
                return value;
            }
            catch
            {
                // Any parse failure, including text that is empty after stripping, yields "0".
                value = "0";
                return value;
            }
        }

        /// <summary>
        /// Round-trips the text through DateTime.Parse, so the result is in the current culture's
        /// default format. Null or unparseable text yields the DateTime.MinValue string instead of
        /// an exception.
        /// </summary>
        public static string CheckDateTimeDataValidation(string chartdata)
        {
            try
            {
                DateTime value = DateTime.Parse(chartdata);
                return value.ToString();

            }
            catch
            {
                return DateTime.MinValue.ToString();
            }
        }

        /// <summary>
        /// Uses Math.Round's default banker's rounding, so GetRound(2.5, 0) is 2 and GetRound(3.5,
        /// 0) is 4. RoundFigure must be 0 to 15, or Math.Round throws.
        /// </summary>
        public static double GetRound(double Figure, int RoundFigure)
        {
            return Math.Round(Figure, RoundFigure);
        }

        /// <summary>
        /// Currency gives "c", used as ToString("c"). None, Custom and any other value give an
        /// empty string, which ToString treats as the general format.
        /// </summary>
        public static string GetFigureFormatString(FigureFormat format)
        {
            string rtn = string.Empty;
            switch (format)
            {
                case FigureFormat.Number:
                    rtn = "n";
                    break;
                case FigureFormat.Currency:
                    rtn = "c";
                    break;
                case FigureFormat.Percent:
                    rtn = "p";
                    break;
                case FigureFormat.FixedPoint:
                    rtn = "f";
                    break;
                case FigureFormat.Exponential:
                    rtn = "e";
                    break;
                case FigureFormat.None://irregal
                    break;
                case FigureFormat.Custom://irregal
                    break;
                default:
                    break;
            }
            return rtn;
        }

        /// <summary>
        /// Releases the pens and brushes a drawer made for the item or legend row before, just
        /// ahead of making the next one's; null entries are passed over.
        /// </summary>
        internal static void Release(params IDisposable[] items)
        {
            foreach (IDisposable item in items)
            {
                if (item != null) item.Dispose();
            }
        }
    }
}
