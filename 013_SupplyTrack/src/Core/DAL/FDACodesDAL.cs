/*
 * Wraps named iBATIS statements for FDA codes: five calls list and maintain a measurement-unit
 * catalogue, and one looks up a single code. Each method creates the inherited mapper on first use
 * and passes its argument straight to the statement.
 */
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;
using SupplyTrack.Validators;
using SupplyTrack.Exceptions;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using SupplyTrack.Tools;

namespace SupplyTrack.DAL
{
    public class FDACodesDAL : GenericDAL<FDACodes, int, FDACodes>
    {
        /// <summary>
        /// This constructor assigns no statement-name fields; all access in this class goes through
        /// the named methods below.
        /// </summary>
        public FDACodesDAL()
            : base()
		{
			
		}

        #region CatalogoUnidadMedidaFDA
        public IList<FDACodes> SelectFDAMeasurementUnit(FDACodes param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<FDACodes>("SelectFDAMeasurementUnit", param);
        }

        /// <summary>
        /// Differs from SelectFDAMeasurementUnit only in the statement it runs; both take and
        /// return FDACodes.
        /// </summary>
        public IList<FDACodes> SelectFDAMeasurementUnitCatalogo(FDACodes param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<FDACodes>("SelectFDAMeasurementUnitCatalogo", param);
        }

        public void InsertFDAMeasurementUnitCatalogo(FDACodes param) 
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Insert("InsertFDAMeasurementUnitCatalogo", param);
        }

        /// <summary>
        /// Deletes by catalogue id alone, whereas the other catalogue calls pass a whole FDACodes
        /// object.
        /// </summary>
        public void DeleteFDAMeasurementUnitCatalogo(int idCatalogo)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Delete("DeleteFDAMeasurementUnitCatalogo", idCatalogo);
        }

        public void UpdateFDAMeasurementUnitCatalogo(FDACodes param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("UpdateFDAMeasurementUnitCatalogo", param);
        }

        #endregion

        #region CodigosFDA

        /// <summary>
        /// Returns one FDACodes from the fields the SelectFDACodeByCode statement reads from
        /// objCode.
        /// </summary>
        public FDACodes SelectFDACodeByCode(FDACodes objCode)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<FDACodes>("SelectFDACodeByCode", objCode);
        }

        #endregion
    }
}
