/*
 * Declares an internal statistics class that has only an empty constructor.
 */
namespace Hippo.charts
{
	internal class AnalysisStatistics
	{
		public AnalysisStatistics()
		{
		}
	}
}
