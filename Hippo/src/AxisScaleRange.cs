using System;

namespace Hippo
{
	/// <summary>
	/// Y축 스케일 브레이크(Scale Break) 구간: RangeStart부터 RangeEnd까지의 값은 축에서 생략된다.
	/// </summary>
	[Serializable]
	public class AxisScaleRange
	{
		#region Member
		private float _RangeStart;
		private float _RangeEnd;
		#endregion

		#region Constructor
		public AxisScaleRange()
		{
		}

		public AxisScaleRange(float RangeStart, float RangeEnd)
		{
			this._RangeStart = RangeStart;
			this._RangeEnd = RangeEnd;
		}
		#endregion

		#region Properties
		/// <summary>
		/// 생략 구간의 시작값
		/// </summary>
		public float RangeStart
		{
			get { return this._RangeStart; }
			set { this._RangeStart = value; }
		}

		/// <summary>
		/// 생략 구간의 끝값
		/// </summary>
		public float RangeEnd
		{
			get { return this._RangeEnd; }
			set { this._RangeEnd = value; }
		}
		#endregion
	}

	/// <summary>
	/// 축의 스케일 브레이크 구간 모음
	/// </summary>
	[Serializable]
	public class AxisScaleRangeCollection : HippoCollectionBase<AxisScaleRange>
	{
		public AxisScaleRangeCollection()
		{
		}
	}
}
