/*
 * Typed collection of HippoRealTimeAttribute items, with all behavior inherited from
 * HippoCollectionBase.
 */
namespace Hippo.ChartControl
{
    public class HippoRealTimeAttributeCollection : HippoCollectionBase<HippoRealTimeAttribute>
    {
        public HippoRealTimeAttributeCollection()
        {
        }
    }
}
