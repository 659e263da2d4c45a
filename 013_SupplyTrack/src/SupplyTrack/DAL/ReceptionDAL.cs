/*
 * Data access for receptions over a generic base, configured with statement names in the
 * constructor. Select picks one of two list statements on each call. The other methods each run
 * one named mapped statement and return a single value, a list, or nothing for updates. Every
 * method except Select first fills the shared mapper from Mapper.Instance() when it is still null.
 * Several methods pass a bare id or the constant 0 as the parameter object instead of a finder.
 */
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using Brimelor.Entities;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Clase para la capa de acceso a datos de la entidad Reception
    /// </summary>
    public class ReceptionDAL : GenericDAL<Reception, int, ReceptionFinder>
    {
        /// <summary>
        /// Constructor para la capa de acceso a datos de la entidad Reception
        /// </summary>
        public ReceptionDAL()
        {
            // These are the statement ids for the standard operations. Deletes are configured as
            // physical, through physicalDeleteString.
            this.insertString = "InsertObjectReception";
            this.selectString = "SelectReception";
            this.selectObjectString = "SelectObjectReception";
            this.updateString = "UpdateObjectReception";
            this.physicalDeleteString = "PhysicalDeleteObjectReception";
        }

        public override IList<Reception> Select(ReceptionFinder param)
        {
            // selectString is instance state, so it is reset on every call. Without the reset, one
            // query with LastDelivery set would leave the alternate statement in place for later
            // calls that do not set it.
            this.selectString = "SelectReception";

            // Only whether LastDelivery has a value decides the statement here; the value itself
            // reaches the SQL through param.
            if (param.LastDelivery.HasValue)
                this.selectString = "SelectReceptionLastDelivery";

            return mapper.QueryForList<Reception>(this.selectString, param);
        }


        #region Métodos adicionales

        /// <summary>
        /// Seleccion de la última recepción del consignatario conectado
        /// </summary>
        /// <returns></returns>
        public virtual Reception SelectLastReception()
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // The constant 0 is the parameter object, so the mapped statement alone decides which
            // reception counts as the last one.
            return mapper.QueryForObject<Reception>("SelectLastReception", 0);
        }

        public virtual int SelectCurrentIdReception()
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // The untyped result is unboxed straight to int, so the statement has to return a
            // value; a null result would make the cast throw.
            return (int)mapper.QueryForObject("SelectCurrentIdReception", 0);
        }

        public virtual IList<Reception> SelectWebService(ReceptionFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            IList<Reception> result = mapper.QueryForList<Reception>("SelectReceptionWebService", param);
            return result;
        }

        public int SelectImportReception(ReceptionFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // This reads base.mapper, the same field that was just initialised above.
            int result = base.mapper.QueryForObject<int>("SelectImportReception", param);
            return result;
        }
        public int SelectReceptionIdxInvoiceDetails(ReceptionFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            int result = base.mapper.QueryForObject<int>("SelectReceptionIdxInvoiceDetails", param);
            return result;
        }

        /// <summary>
        /// Método para la actualización de la entidad Recepción
        /// </summary>
        /// <param name="param"></param>
        public void UpdateReception(Reception param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // This runs its own UpdateReception statement, separate from the updateString the
            // constructor configures.
            mapper.Update("UpdateReception", param);
        }


        /// <summary>
        /// Actualiza el indicador de aprobación de devolución cuando el cliente decide aprobar la devolución (CAS-02908-X8N6X8 y CAS-02903-W3Z8Z9)
        /// </summary>
        /// <param name="param"></param>
        public void UpdateToReverseReception(Reception param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("UpdateToReverseReception", param);
        }

        /// <summary>
        /// Marca la actualización a ERP
        /// </summary>
        /// <param name="param"></param>
        public void UpdateERPControl(Reception param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("UpdateERPControl", param);
        }
        //CAS-02023-X0X6L8
        public int SelectCountReceptionNumber(ReceptionFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<int>("SelectCountReceptionNumber", param);
        }
        public int SelectInvoiceXReception(int idReception)
        {
            // The id is wrapped in a new finder so the statement gets an object with an
            // IdReception property. Every other finder field keeps its default.
            ReceptionFinder rf = new ReceptionFinder();
            rf.IdReception = idReception;

            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<int>("SelectInvoiceXReception", rf);
        }

        
        public IList<Reception> SelectReceptionXNumber(ReceptionFinder finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            IList<Reception> result = mapper.QueryForList<Reception>("SelectReceptionXNumber", finder);
            return result;
        }


        /// <summary>
        /// Returns ObjectWS rows rather than Reception objects, while taking the same finder type
        /// as the Reception list queries.
        /// </summary>
        public IList<ObjectWS> SelectReceptionWS(ReceptionFinder Finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            IList<ObjectWS> lstResult = mapper.QueryForList<ObjectWS>("SelectReceptionWS", Finder);
            return lstResult;
        }
        public IList<Reception> GetReceptionByInvoice(int idInvoice)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // The invoice id is passed as a plain int parameter, not inside a finder.
            IList<Reception> result = mapper.QueryForList<Reception>("GetReceptionByInvoice", idInvoice);
            return result;
        }
        //Verificar si el documento se encuentra asociado a alguna recepción
        public bool IsRelatedToDocumentByReceptionDetail(int p_IdInvoice)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<bool>("IsRelatedToDocumentByReceptionDetail", p_IdInvoice);
        }

        public IList<Reception> SelectReceptionByIdPrepedimento(int param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<Reception>("SelectReceptionByIdPrepedimento", param);
        }

        public int SelectItemReception(ReceptionFinder finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<int>("SelectItemReception", finder);
        }
        #endregion

    }
}
