/*
 * Looks up an Entidad by its Guid within a server session. The DAL is built once in the
 * constructor around this BLL and reused by every call.
 */
using System;
using SupplyTrack.InventoryEngine.BLL;
using SupplyTrack.InventoryEngine.DAL;
using SupplyTrack.InventoryEngine;
using SupplyTrack.Objects;
using SupplyTrack.Util;
using SupplyTrack.InventoryEngine.Shared;


namespace SupplyTrack.BLL
{
    public class CompanyExternalBLL : GenericServerBLL
    {
        private CompanyExternalDAL dal;
        public CompanyExternalBLL(ServerSession session)
            : base(session)
        {
            dal = new CompanyExternalDAL(this);
        }

        public Entidad SelectEntidad(Guid guid)
        {
            return dal.SelectEntidad(guid);
        }
    }
}
