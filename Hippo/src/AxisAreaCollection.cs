using System;

namespace Hippo
{
	/// <summary>
	/// AxisAreaCollection에 대한 요약 설명입니다.
	/// </summary>
	[Serializable]
	public class AxisAreaCollection:HippoCollectionBase<AxisArea>
	{
		/// <summary>
		/// Holds the AxisArea entries; all behaviour comes from HippoCollectionBase.
		/// </summary>
		public AxisAreaCollection()
		{
		}
	}
}
