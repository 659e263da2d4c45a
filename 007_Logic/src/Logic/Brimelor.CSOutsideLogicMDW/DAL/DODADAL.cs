/*
 * Data access for DODA records built on the generic DAL. The constructor names the standard
 * select, insert, update and delete statements, and each extra method runs one named iBATIS
 * statement with its argument as the parameter object. Every method first makes sure the mapper
 * field holds Mapper.Instance(), so any method may be called first. Lookups return the mapped
 * result directly, while the update methods return nothing and leave any order between them to the
 * caller.
 */
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class DODADAL : GenericDAL<SupplyTrack.Objects.DODA, int, SupplyTrack.Objects.DODA>
    {
        /// <summary>
        /// Initializes a new instance of the DODADAL
        /// </summary>
        public DODADAL()
        {
            // These ids must match statement ids in the iBATIS SQL map; a wrong id fails only when
            // that operation is run.
            selectString = "SelectDODA";
            selectObjectString = "SelectDODAObject";
            insertString = "InsertDODA";
            updateString = "UpdateDODA";
            physicalDeleteString = "DeleteDODA";
            logicalDeleteString = "LogicalDeleteDODA";
        }

        /// <summary>
        /// Actualizar el preacuse 
        /// </summary>
        /// <param name="param"> DODA</param>
        public void UpdateTransactionNumber(DODA param)
        {
            // Attaches the mapper lazily; each method below repeats this check because the field
            // may still be null when that method is the first one called.
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Update("UpdateTransactionNumber", param);
        }

        public void UpdateIntegrationNumber(DODA param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Update("UpdateIntegrationNumber", param);
        }
        /// <summary>
        /// Consultar una tabla por medio de filtros
        /// </summary>
        /// <param name="param"> Parametros de busqueda</param>
        /// <returns>Listado de resultados de la tabla</returns>
        public IList<DODA> SelectDODAByFilters(DODA param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            // Uses the same statement id as selectString, so the filters set on param drive the
            // standard select and the result comes back as a DODA-typed list.
            return mapper.QueryForList<DODA>("SelectDODA", param);
        }

        public DODA SelectDODAbyIdDODADetail(int param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<DODA>("SelectDODAbyIdDODADetail", param);
        }

        public void ClearSATStatus(int IdDoda)
        {
            if (mapper == null) mapper = Mapper.Instance();
            // Passes the bare id as the parameter object, so the mapped statement has to take a
            // scalar rather than a DODA; RestartDodaStatus does the same.
            mapper.Update("ClearSATStatus", IdDoda);
        }

        /// <summary>
        /// Reiniciar el estatus del DODA
        /// </summary>
        /// <param name="IdDoda"> Id del DODA</param>
        public void RestartDodaStatus(int IdDoda)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Update("RestartDodaStatus", IdDoda);
        }

        public IList<int> getDODARelatedPedimentos(int IdDODA)
        {
            if (mapper == null) mapper = Mapper.Instance();
            // Returns the integer ids produced by the statement, one per result row.
            return mapper.QueryForList<int>("getDODARelatedPedimentos", IdDODA);
        }

        public bool IsDODA(int IdDODA)
        {
            if (mapper == null) mapper = Mapper.Instance();
            // The mapper converts the statement's single result to bool; IsDODAModulated works the
            // same way.
            return mapper.QueryForObject<bool>("IsDODA", IdDODA);
        }

        public bool IsDODAModulated(int IdDODA)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<bool>("IsDODAModulated", IdDODA);
        }

        public void LiberarMercanciaDODA(DODA objDODA)
        {
            if (mapper == null) mapper = Mapper.Instance();
            // The four Liberar methods each send the same DODA to a different statement, and none
            // calls another, so a caller that needs all four must invoke each one.
            mapper.Update("LiberarMercanciaDODA", objDODA);
        }

        public void LiberarMercanciaPedimentos(DODA objDODA)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Update("LiberarMercanciaPedimentos_DODA", objDODA);
        }

        public void LiberarMercanciaFacturas(DODA objDODA)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Update("LiberarMercanciaFacturas_DODA", objDODA);
        }

        public void LiberarMercanciaEmbarques(DODA objDODA)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Update("LiberarMercanciaEmbarques_DODA", objDODA);
        }

        public IList<int> getDODAbyIdPrepedimento(int idPrepedimento)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForList<int>("getDODAbyIdPrepedimento", idPrepedimento);
        }

        public bool RelatedPartIsEB(int idDetalleFactura)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<bool>("RelatedPartIsEB", idDetalleFactura);
        }

        public bool InvoiceHasAtLeastOneMaterialEB(int idFactura)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<bool>("InvoiceHasAtLeastOneMaterialEB", idFactura);
        }

        public decimal GetTotalInvoiceDetailWithoutMaterialEB(int idFactura)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<decimal>("GetTotalInvoiceDetailWithoutMaterialEB", idFactura);
        }

        public void DeleteIntegrationNumberByIdDoda(DODA objDoda)
        {
            if (mapper == null) mapper = Mapper.Instance();
            // Issued through Update although the statement id says delete; the affected row count
            // returned by Update is discarded here, as in the other void methods.
            mapper.Update("DeleteIntegrationNumberByIdDoda", objDoda);
        }
    }
}
