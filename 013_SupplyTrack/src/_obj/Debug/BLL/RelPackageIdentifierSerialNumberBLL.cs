/*
 * Business-layer access to relations between package identifiers and serial numbers, built on
 * GenericBLL over RelPackageIdentifierSerialNumberDAL. Each method creates a fresh DAL and hands
 * it this object's mapper before making one DAL call. That call is either a finder-based select by
 * packing-list detail id or the DAL update of the same name. No instance state is kept beyond what
 * the base class holds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimelor.Shared.Auxiliares;
using Brimelor.Shared.ErrorLog;
using System.Data;
using System.Data.SqlClient;
using System.Transactions;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using System.ServiceModel;
using BrimelorD.Logic;

namespace SupplyTrack.BLL
{
    public class RelPackageIdentifierSerialNumberBLL : GenericBLL<RelPackageIdentifierSerialNumber,RelPackageIdentifierSerialNumberDAL,int,SupplyTrack.Objects.RelPackageIdentifierSerialNumberFinder>
    {
        /// <summary>
        /// The LoginInfo is passed unchanged to the GenericBLL constructor; this class declares no
        /// fields of its own.
        /// </summary>
        public RelPackageIdentifierSerialNumberBLL(LoginInfo info) : base(info) { }

        /// <summary>
        /// Consultar relaciones
        /// </summary>
        /// <param name="idPackingListDetail"></param>
        /// <returns></returns>
        public IList<RelPackageIdentifierSerialNumber> SelectRelated(int idPackingListDetail)
        {
            IList<RelPackageIdentifierSerialNumber> rel = null;
            var objRelSerialNumber = new RelPackageIdentifierSerialNumberDAL();
            objRelSerialNumber.Map = mapper;//Transacción
            var finder = new RelPackageIdentifierSerialNumberFinder();
            // Only IdPackingListDetail is set on the finder, and every other filter keeps its
            // default value, so the DAL Select filters by that detail id alone.
            finder.IdPackingListDetail = idPackingListDetail;
            rel = objRelSerialNumber.Select(finder);
            return rel;
        }

        /// <summary>
        /// Eliminar relación
        /// </summary>
        /// <param name="param"></param>
        public void UpdateRelPackageIdentifierIdStorageWMStoNull(RelPackageIdentifierSerialNumber param)
        {
            try
            {
                var objSerialNumber = new RelPackageIdentifierSerialNumberDAL();
                objSerialNumber.Map = mapper;//Le mando la transacción conexión al DAL
                objSerialNumber.UpdateRelPackageIdentifierIdStorageWMStoNull(param);
            }
            catch (Exception ex)
            {
                // Any failure inside the try, including one while building the DAL, reaches
                // callers as a plain Exception whose message is the fixed location prefix followed
                // by the original ex.Message.
                throw new Exception("Error - Tier:Dal; Location:RelPackageIdentifierSerialNumberBLL; Class:RelPackageIdentifierSerialNumberDAL;" + " Method:UpdateRelPackageIdentifierIdStorageWMStoNull; " + ex.Message);
            }
        }
    }
}
