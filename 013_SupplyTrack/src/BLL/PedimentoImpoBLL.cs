/*
 * Binds GenericBLL to PedimentoImpo objects, PedimentoImpoDAL, an int key and PedimentoFinder,
 * adding no members of its own.
 */
using BrimeLorD.Logic.BrimeLorWebCenter;
using BrimeLorD.Logic;
using Objects = SupplyTrack.Objects;
using DAL = SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
	public class PedimentoImpoBLL : GenericBLL<Objects.PedimentoImpo, DAL.PedimentoImpoDAL, int, Objects.PedimentoFinder>
	{
		/// <summary>
		/// Hands the login info straight to the base constructor.
		/// </summary>
		public PedimentoImpoBLL(Objects.LoginInfo info) : base(info)
		{
		}
	}
}
