/*
 * Business-layer pass-through for FDA code records. Every method creates a fresh FDACodesDAL,
 * hands its argument straight to the matching data-access call, and returns whatever that call
 * returns. The measurement-unit lookups, the catalog insert, update and delete, and the lookup by
 * code all follow this pattern. There is no validation, caching or error handling here, so
 * failures from the data layer reach the caller unchanged.
 */
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using System;
using System.Collections.Generic;

namespace SupplyTrack.BLL
{
	/// <summary>
	/// Inherits the generic operations from GenericBLL, keyed by Int32, with FDACodes also serving
	/// as its own search type.
	/// </summary>
	public class FDACodesBLL : GenericBLL<FDACodes, FDACodesDAL, Int32, FDACodes>
	{
		#region Constructor
		public FDACodesBLL(LoginInfo info)
			: base(info)
		{
		}
		#endregion

        public IList<FDACodes> SelectFDAMeasurementUnit(FDACodes param)
        {
            FDACodesDAL oDAL = new FDACodesDAL();
            IList<FDACodes> list = oDAL.SelectFDAMeasurementUnit(param);
            return list;
        }

        public IList<FDACodes> SelectFDAMeasurementUnitCatalogo(FDACodes param)
        {
            FDACodesDAL oDAL = new FDACodesDAL();
            IList<FDACodes> list = oDAL.SelectFDAMeasurementUnitCatalogo(param);
            return list;
        }

        public void InsertFDAMeasurementUnitCatalogo(FDACodes param)
        {
            FDACodesDAL oDAL = new FDACodesDAL();
            oDAL.InsertFDAMeasurementUnitCatalogo(param);
        }

        public void DeleteFDAMeasurementUnitCatalogo(int idCatalogo)
        {
            FDACodesDAL oDAL = new FDACodesDAL();
            oDAL.DeleteFDAMeasurementUnitCatalogo(idCatalogo);
        }

        public void UpdateFDAMeasurementUnitCatalogo(FDACodes param)
        {
            FDACodesDAL oDAL = new FDACodesDAL();
            oDAL.UpdateFDAMeasurementUnitCatalogo(param);
        }

        public FDACodes SelectFDACodeByCode(FDACodes objCode)
        {
            FDACodesDAL oDAL = new FDACodesDAL();
            return oDAL.SelectFDACodeByCode(objCode);
        }

    }
}
