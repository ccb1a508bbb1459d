using System;

namespace Hippo
{
	/// <summary>
	/// CoolChartAxisList 的摘要说明。
	/// </summary>
	[Serializable]
	public class AxisList : HippoCollectionBase<Axis>
	{
	}
}
