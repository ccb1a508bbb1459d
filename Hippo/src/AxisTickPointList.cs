using System;
using System.Drawing;

namespace Hippo
{
	/// <summary>
	/// AxisTickPointList 的摘要说明。
	/// </summary>
	[Serializable]
	public class AxisTickPointList:HippoCollectionBase<PointF>
	{

	}
}
