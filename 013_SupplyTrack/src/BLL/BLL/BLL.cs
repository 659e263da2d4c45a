/*
 * Business-layer wrappers that pass calls for code catalog entries and document audit records
 * straight to their data-access classes. Each method builds a new DAL object per call, and the
 * classes keep no state of their own besides the login info handed to the generic base. The audit
 * grid and file-audit queries first read the DatabaseBinaryFileName application setting and write
 * it onto the caller's object before querying. The DAL therefore gets that setting along with the
 * search criteria.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.DAL;



namespace SupplyTrack.BLL
{


	/// <summary>
	/// Adds lookups by code string and a catalog check to the generic base; both lookups return
	/// int?, so a caller can get null back and must handle it.
	/// </summary>
	public class CodigosBLL : GenericBLL<SupplyTrack.Objects.Codigos, CodigosDAL, int, SupplyTrack.Objects.Codigos>
	{
		public CodigosBLL(LoginInfo li) : base(li) { }

		public void UpdateCodigosByIdCatalogo(SupplyTrack.Objects.Codigos objCodigos) {
			CodigosDAL DAL = new CodigosDAL();
			DAL.UpdateCodigosByIdCatalogo(objCodigos);
		}

		public int? SelectIdCodigoByCodigo(string Codigo) {
			CodigosDAL DAL = new CodigosDAL();
			return DAL.SelectIdCodigoByCodigo(Codigo);
		}

		public int? SelectIdCatalogoByCodigo(string Codigo) {
			CodigosDAL DAL = new CodigosDAL();
			return DAL.SelectIdCatalogoByCodigo(Codigo);
		}

		/// <summary>
		/// Guards the DAL call: a null, zero or negative id returns false without a query, e.g.
		/// null gives false, 0 gives false, 7 queries the DAL with 7.
		/// </summary>
		public bool SelectContainerTypeInAnexo22(int? idCatalogoNulleable) {
			if (idCatalogoNulleable != null && idCatalogoNulleable >0 ){
				// The -1 fallback is never reached, because the check above already ruled out
				// null; this line only unwraps the value to a plain int.
				int idCatalogo = idCatalogoNulleable ?? -1;
				CodigosDAL DAL = new CodigosDAL();
				return DAL.SelectContainerTypeInAnexo22(idCatalogo);
			}
			return false;
		}
    }


    public class AuditXDocumentTypeBLL : GenericBLL<AuditXDocumentType, AuditXDocumentTypeDAL, int, AuditXDocumentType>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="li"></param>
        public AuditXDocumentTypeBLL(LoginInfo li) : base(li) { }

        /// <summary>
        /// obtiene el registro que coincida con el identificador, en caso de no existir registro devuelve un objeto inicializado con null
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public AuditXDocumentType SelectAuditXDocumentTypeById(int param)
        {
            AuditXDocumentTypeDAL obj = new AuditXDocumentTypeDAL();
            // This new object is replaced by whatever the DAL returns, so the caller gets exactly
            // the DAL result, including null if the DAL returns null.
            AuditXDocumentType objAux = new AuditXDocumentType();
            try
            {
                objAux = obj.SelectAuditXDocumentTypeById(param);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return objAux;
        }

        /// <summary>
        /// obtiene el registro que coincida con el identificador, en caso de no existir registro devuelve un objeto inicializado con null
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public AuditXDocumentType SelectAuditXDocumentTypeByIdDocReference(AuditXDocumentType param)
        {
            AuditXDocumentTypeDAL obj = new AuditXDocumentTypeDAL();
            // As above, the pre-built object is discarded once the DAL call returns.
            AuditXDocumentType objAux = new AuditXDocumentType();
            try
            {
                objAux = obj.SelectAuditXDocumentTypeByIdDocReference(param);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return objAux;
        }

        /// <summary>
        /// obtiene los datos del grid
        /// </summary>
        /// <param name="Finder"></param>
        /// <returns></returns>
        public IList<DocumentAudited> SelectDocumentaryAuditForGrid(AuditXDocumentType Finder)
        {
            AuditXDocumentTypeDAL obj = new AuditXDocumentTypeDAL();
            // Built with the same login info this instance received.
            AppSettingsBLL _appSettingsBLL = new AppSettingsBLL(li);

            // Overwrites a property on the caller's Finder before the query, so the caller's
            // object keeps this value after the call.
            Finder.DatabaseBinaryFileName = _appSettingsBLL.GetValueString("DatabaseBinaryFileName");

            return obj.SelectDocumentaryAuditForGrid(Finder);
        }

        public void UpdateCreationDate(AuditXDocumentType obj)
        {
            AuditXDocumentTypeDAL _DAL = new AuditXDocumentTypeDAL();
            _DAL.UpdateCreationDate(obj);
        }

        public int InsertAuditXDocumentType(AuditXDocumentType obj)
        {
            AuditXDocumentTypeDAL _DAL = new AuditXDocumentTypeDAL();
            return _DAL.InsertAuditXDocumentType(obj);
        }

        /// <summary>
        /// Performs the same setting lookup as the grid query, then asks the DAL for a yes/no
        /// answer about the given record.
        /// </summary>
        public bool ArchivoConAuditoria(AuditXDocumentType objAuditXDocumentType)
        {
            AuditXDocumentTypeDAL obj = new AuditXDocumentTypeDAL();
            AppSettingsBLL _appSettingsBLL = new AppSettingsBLL(li);

            objAuditXDocumentType.DatabaseBinaryFileName = _appSettingsBLL.GetValueString("DatabaseBinaryFileName");

            return obj.ArchivoConAuditoria(objAuditXDocumentType);
        }

        public int ExistsAuditXDocumentType(AuditXDocumentType objAuditXDocumentType)
        {
            AuditXDocumentTypeDAL obj = new AuditXDocumentTypeDAL();
            return obj.ExistsAuditXDocumentType(objAuditXDocumentType);
        }

        public DateTime? SelectCreatedDateXShipmentTrafico(int IdShipmentTrafico)
        {
            AuditXDocumentTypeDAL _DAL = new AuditXDocumentTypeDAL();
            return _DAL.SelectCreatedDateXShipmentTrafico(IdShipmentTrafico);
        }

        /// <summary>
        /// Follows the same flow as SelectDocumentaryAuditForGrid but calls the shipment-specific
        /// DAL query.
        /// </summary>
        public IList<DocumentAudited> SelectDocumentaryAuditForGridShipment(AuditXDocumentType Finder)
        {
            AuditXDocumentTypeDAL obj = new AuditXDocumentTypeDAL();
            AppSettingsBLL _appSettingsBLL = new AppSettingsBLL(li);

            Finder.DatabaseBinaryFileName = _appSettingsBLL.GetValueString("DatabaseBinaryFileName");

            return obj.SelectDocumentaryAuditForGridShipment(Finder);
        }
    }
}
