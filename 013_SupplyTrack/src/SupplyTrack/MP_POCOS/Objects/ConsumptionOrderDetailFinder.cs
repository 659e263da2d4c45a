/*
 * Reuses every ConsumptionOrderDetail property as a filter object and adds nothing.
 */
namespace SupplyTrack.Objects
{
	public class ConsumptionOrderDetailFinder: ConsumptionOrderDetail
	{
		public ConsumptionOrderDetailFinder()
		{
		}
	}
}
