/*
 * Serializable, strongly typed AxisTick collection whose behavior comes entirely from
 * HippoCollectionBase.
 */
using System;
using System.Web.UI;
namespace Hippo
{
    /// <summary>
    /// コレクションに入れるためのクラス
    /// </summary>
    [global::System.Serializable]
    public class AxisTickCollection : HippoCollectionBase<AxisTick>
    {

        public AxisTickCollection()
        {
        }
    }
}
