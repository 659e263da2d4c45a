/*
 * Exposes the generic business operations for PedimentoExpo, keyed by int and searched with
 * PedimentoFinder.
 */
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;

namespace SupplyTrack.BLL
{
    public class PedimentoExpoBLL : GenericBLL<PedimentoExpo, PedimentoExpoDAL, int, PedimentoFinder>
    {
        public PedimentoExpoBLL(LoginInfo info) : base(info) { }
    }
}
