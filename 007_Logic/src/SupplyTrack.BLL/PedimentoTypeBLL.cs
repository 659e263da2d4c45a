/*
 * Business logic for pedimento types on top of the generic BLL. Each query sets Culture from the
 * logged-in user's culture before it calls the data layer, so results come back in that culture.
 * Two lookups go through a separate PedimentoTypeDAL instance, and they handle failures
 * differently.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SupplyTrack.DAL;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    public class PedimentoTypeBLL : GenericBLL<Objects.PedimentoType, DAL.PedimentoTypeDAL, int, Objects.PedimentoType>
    {
        PedimentoTypeDAL pedimentoTypeDAL = new PedimentoTypeDAL();

        public PedimentoTypeBLL(LoginInfo li) : base(li) { }
        public override IList<PedimentoType> Select(Objects.PedimentoType param)
        {
            // Overwrites Culture on the caller's param object before the base query runs.
            param.Culture = this.Culture.ToString();
            return base.Select(param);
        }

        public IList<PedimentoType> SelectByOperationType(int OperationType)
        {
            IList<PedimentoType> _lstPedimentoType = new List<PedimentoType>();

            try
            {
                PedimentoType pedimentoType = new PedimentoType() { OperationType = OperationType, Culture = this.Culture.ToString() };
                _lstPedimentoType = pedimentoTypeDAL.SelectByOperationType(pedimentoType);
            }
            catch(Exception exc)
            {
                // Errors are logged and swallowed, so a failure returns an empty list, just as a
                // lookup with no matches does.
                ErrorLogBLL.InsertErrorLog(exc, this.li);
            }
            return _lstPedimentoType;
        }

        public PedimentoType SelectPedimentoTypeById(int IdPedimentoType)
        {
            PedimentoType pedimentoType = new PedimentoType() {
                IdPedimentoType = IdPedimentoType,
                Culture = this.Culture.ToString() };

            // No catch here: exceptions reach the caller, unlike SelectByOperationType.
            return pedimentoTypeDAL.SelectPedimentoTypeById(pedimentoType);
        }
    }
}
