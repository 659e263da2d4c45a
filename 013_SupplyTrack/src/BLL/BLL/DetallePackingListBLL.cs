/*
 * Exposes packing-list detail operations to the business layer by creating a DetallePackingListDAL
 * for each call and delegating to it. Only the detail-to-packing-list lookup and the link
 * operation give the DAL this class's mapper. The link operation runs inside a transaction on that
 * same mapper.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using IBatisNet.DataMapper;

namespace SupplyTrack.BLL
{
    public class DetallePackingListBLL 
        : GenericBLL<DetallePackingList, DetallePackingListDAL, int, DetallePackingListFinder>
    {
        public DetallePackingListBLL(LoginInfo info):base(info)
        {
        }

        /// <summary>
        /// Returns a finder object, not a list, so any result comes back in the fields of the
        /// DetallePackingListFinder that the DAL builds.
        /// </summary>
        public DetallePackingListFinder SelectPackingListByDetalle(DetallePackingListFinder finder)
        {
            var dao = new DetallePackingListDAL {
                Map = this.mapper
            };
            return dao.SelectPackingListByDetalle(finder);
        }

        public void LinkPackingListDetailInvoiceDetail(DetallePackingListFinder p_DetallePackingList)
        {
            var dao = new DetallePackingListDAL();
            dao.Map = this.mapper;
            // The DAL is given this mapper before the transaction begins on it, so the link is
            // committed or rolled back together with that transaction.
            try
            {
                mapper.BeginTransaction();
                dao.LinkPackingListDetailInvoiceDetail(p_DetallePackingList);
                mapper.CommitTransaction();
            }
            catch (Exception err)
            {
                // Rollback is attempted only when the mapper reports an open session; the
                // exception is then rethrown to the caller.
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw err;
            }

        }

        public PackingListDetail getQuantityForRemesas(int p_IdFactura)
        {
            var dao = new DetallePackingListDAL();
            return dao.getQuantityForRemesas(p_IdFactura);
        }


        public IList<string> SelectTipoEmbarqueByPedimento(int param)
        {
            var dao = new DetallePackingListDAL();
            return dao.SelectTipoEmbarqueByPedimento(param);
        }

    }
}
