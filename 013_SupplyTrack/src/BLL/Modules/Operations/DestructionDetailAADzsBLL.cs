/*
 * Exposes DestructionDetail records through the generic business layer, bound to
 * DestructionDetailDAL with login context.
 */
using SupplyTrack.DAL;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
	public class DestructionDetailBLL : GenericBLL<DestructionDetail, DestructionDetailDAL, int, DestructionDetail>
	{
		public DestructionDetailBLL(LoginInfo li) : base(li) { }
	}
}
