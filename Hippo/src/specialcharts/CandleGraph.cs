namespace Hippo.specialcharts
{
	/// <summary>
	/// CandleGraph 的摘要说明。
	/// </summary>
	internal class CandleGraph
	{
		public CandleGraph()
		{
			
		}
	}
}
