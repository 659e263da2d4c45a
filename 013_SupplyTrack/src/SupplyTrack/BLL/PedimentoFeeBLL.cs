/*
 * Business logic for pedimento fees that uses the fee type itself as its finder. Both queries
 * build a new DAL on each call and pass the given fee object straight through, without the mapper
 * or any exception wrapping.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;

namespace SupplyTrack.BLL
{
    public class PedimentoFeeBLL : GenericBLL<PedimentoFee, PedimentoFeeDAL, int, PedimentoFee>
    {
        public PedimentoFeeBLL(LoginInfo li)
            : base(li)
        {
 
        }

        public IList<PedimentoFee> SelectPedimentoItemFee(PedimentoFee param)
        {
            PedimentoFeeDAL dao = new PedimentoFeeDAL();
            return dao.SelectPedimentoItemFee(param);
        }

        public IList<PedimentoFee> SelectPedimentoItemFeeWithoutPartida(PedimentoFee param)
        {
            PedimentoFeeDAL dao = new PedimentoFeeDAL();
            return dao.SelectPedimentoItemFeeWithoutPartida(param);
        }
    }
}
