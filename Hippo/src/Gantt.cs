/*
 * Holds one serializable text suffix, which starts as "Days" and can be changed.
 */
using System;

namespace Hippo
{
	/// <summary>
	/// Implements Gantt Chart
	/// </summary>
	[Serializable]
	public class Gantt
	{
		private string _suffix;
		public Gantt()
		{
			_suffix = "Days";
		}

		public string Suffix
		{
			get{ return _suffix;}
			set{ _suffix = value;}
		}
	}
}
