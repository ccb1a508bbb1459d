using System;

namespace Hippo
{
	/// <summary>
	/// Series列表
	/// </summary>
	[Serializable]
	public class SeriesListDictionary:HippoCollectionBase<SeriesList>
	{
		#region 构造函数
		/// <summary>
		/// 构造Series列表
		/// </summary>
		public SeriesListDictionary()
		{
		
		}
		#endregion
	}
}
