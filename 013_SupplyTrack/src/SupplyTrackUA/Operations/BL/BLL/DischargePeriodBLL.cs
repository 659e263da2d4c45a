/*
 * Exposes DischargePeriodModel records through the generic business layer, bound to
 * DischargePeriodDAL with login context.
 */
using SupplyTrack.DAL;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
	public class DischargePeriodBLL : GenericBLL<DischargePeriodModel, DischargePeriodDAL, int, DischargePeriodModel>
	{
		public DischargePeriodBLL(LoginInfo li) : base(li) { }
	}
}
