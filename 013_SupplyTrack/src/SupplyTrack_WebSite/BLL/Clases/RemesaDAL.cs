/*
 * Data access for Remesa records. The base GenericDAL runs the standard select, insert, update and
 * physical delete through iBATIS statement ids set in the constructor, and each added method runs
 * one more named mapped statement. Every mapper-based method first creates the shared mapper from
 * Mapper.Instance() when it is still null, so any of them can be the first call on an instance.
 * Queries return lists, single objects, ints or a bool according to the statement's result map,
 * and updates return nothing. The last method bypasses the mapper and runs parameterized SQL
 * through DataSetHelper on the application connection string.
 */
using System;
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using System.Data.SqlClient;
using System.Data;
using System.Collections;

namespace SupplyTrack.DAL
{
    public class RemesaDAL : GenericDAL<Remesa, int, Remesa>
    {

        /// <summary>
        /// These inherited fields hold the statement ids used by the base class's generic
        /// operations, so each must match a statement id in the iBATIS mapping files.
        /// </summary>
        public RemesaDAL()
        {
            selectString = "SelectRemesa";
            selectObjectString = "SelectObjectRemesa";
            insertString = "InsertObjectRemesa";
            updateString = "UpdateObjectRemesa";
            physicalDeleteString = "PhysicalDeleteRemesa";
        }

        public IList<ObjectWS> GetNumberRemesaWS(Remesa p_objRemesaFinder)
        {

            // Lazy initialization: Mapper.Instance() hands back the iBATIS.NET mapper configured
            // for the application, and the field keeps it for later calls.
            if (mapper == null) mapper = Mapper.Instance();
            // The whole finder object is the parameter, so the mapped statement can read any of
            // its properties.
            return mapper.QueryForList<ObjectWS>("GetNumberRemesaWS", p_objRemesaFinder);
        }



        public IList<int> SelectListInvoices(int p_IdPrepedimento)
        {
            if (mapper == null) mapper = Mapper.Instance();
            // Same int argument as SelectListInvoicesR but a different statement id, so the two
            // lists may differ.
            return mapper.QueryForList<int>("SelectListInvoices", p_IdPrepedimento);
        }


        public IList<int> SelectListInvoicesR(int p_IdPrepedimento)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForList<int>("SelectListInvoicesRemesa", p_IdPrepedimento);
        }

        public IList<RemesaReportDocument> SelectRemesaReportDocument(Remesa param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForList<RemesaReportDocument>("SelectRemesaReportDocument", param);
        }

        public Remesa IsSentCustomBroker(int idFactura)
        {
            if (mapper == null) mapper = Mapper.Instance();
            // Returns the Remesa row the statement maps, not a bool; QueryForObject gives null
            // when no row matches.
            return mapper.QueryForObject<Remesa>("IsSentCustomBroker", idFactura);
        }

        public Remesa SelectInvoiceRemesa(int idFactura)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<Remesa>("SelectInvoiceRemesa", idFactura);
        }

        internal Remesa SelectInvoiceRemesaXDetallePedimento(int idDetalleFactura)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<Remesa>("SelectInvoiceRemesaXDetallePedimento", idDetalleFactura);
        }

        public IList<Remesa> SelectRemesasXIdPrepedimento(int idPrepedimento)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForList<Remesa>("SelectRemesasXIdPrepedimento", idPrepedimento);
        }

        public IList<Remesa> SelectCAATByShipmentByIdPrepedimento(int IdPrepedimento)
        {
            if (mapper == null) mapper = Mapper.Instance();
            // The four CAAT queries differ only in statement id and in which single int id they
            // pass.
            return mapper.QueryForList<Remesa>("SelectCAATByShipmentByIdPrepedimento", IdPrepedimento);
        }

        public IList<Remesa> SelectCAATByFacturaByIdPrepedimento(int IdPrepedimento)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForList<Remesa>("SelectCAATByFacturaByIdPrepedimento", IdPrepedimento);
        }

        public IList<Remesa> SelectCAATByShipmentByIdPartialShipment(int IdPartialShipment)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForList<Remesa>("SelectCAATByShipmentByIdPartialShipment", IdPartialShipment);
        }

        public IList<Remesa> SelectCAATByFacturaByIdFactura(int IdFactura)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForList<Remesa>("SelectCAATByFacturaByIdFactura", IdFactura);
        }

        public IList<Remesa> SelectContainerPartialShipmentByRemesa(int IdFactura)
        {
            if (mapper == null) mapper = Mapper.Instance();
            // The argument is passed unchanged as the statement's only parameter.
            return mapper.QueryForList<Remesa>("SelectContainerPartialShipmentByRemesa", IdFactura);
        }

        public IList<Remesa> SelectContainerFacturaXPrepedimentoByRemesa(int IdFactura)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForList<Remesa>("SelectContainerFacturaXPrepedimentoByRemesa", IdFactura);
        }
        public int SelectRemesaNumber(int IdPrepedimento)
        {
            if (mapper == null) mapper = Mapper.Instance();
            // Reads a single int from the statement's result.
            return mapper.QueryForObject<int>("SelectRemesaNumber", IdPrepedimento);
        }

        public IList<Remesa> SelectRemesaEDocument(Remesa objRemesa)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForList<Remesa>("SelectRemesaEDocument", objRemesa);
        }

        public void UpdateBundles(int IdRemesa)
        {
            if (mapper == null) { mapper = Mapper.Instance(); }
            // Update statements run for their side effects; the affected-row count returned by
            // mapper.Update is discarded.
            mapper.Update("UpdateBundles", IdRemesa);
        }
        public void ModularRemesa(Remesa param)
        {
            if (mapper == null) { mapper = Mapper.Instance(); }
            mapper.Update("ModularRemesa", param);
        }

        public bool IsRemesaModulada(int IdRemesa)
        {
            if (mapper == null) { mapper = Mapper.Instance(); }
            // Reads a single boolean from the statement's result.
            return mapper.QueryForObject<bool>("IsRemesaModulada", IdRemesa);
        }

        public void LiberarMercanciaFacturas(Remesa param)
        {
            if (mapper == null) { mapper = Mapper.Instance(); }
            // The two release methods take the same Remesa but run separate statements, one for
            // facturas and one for embarques, so a caller needing both must call both.
            mapper.Update("LiberarMercanciaFacturas_Remesa", param);
        }

        public void LiberarMercanciaEmbarques(Remesa param)
        {
            if (mapper == null) { mapper = Mapper.Instance(); }
            mapper.Update("LiberarMercanciaEmbarques_Remesa", param);
        }

        public IList<Remesa> SelectLstContenedoresRemesaById(int idRemesa)
        {
            if (mapper == null) { mapper = Mapper.Instance(); }
            return mapper.QueryForList<Remesa>("SelectLstContenedoresRemesaById", idRemesa);
        }

        public IList<Remesa> SelectCantidadRemesas(Remesa param)
        {
            if (mapper == null) { mapper = Mapper.Instance(); }
            return mapper.QueryForList<Remesa>("SelectCantidadRemesas", param);
        }

        public void UpdateBrandsNumbersBulks(Remesa param)
        {
            if (mapper == null) { mapper = Mapper.Instance(); }
             // Takes a whole Remesa, while AddBrandsNumbersBulks below passes only an id; both go
             // through mapper.Update.
             mapper.Update("UpdateBrandsNumbersBulks", param);
        }

        public void AddBrandsNumbersBulks(int IdRemesa)
        {
            if (mapper == null) { mapper = Mapper.Instance(); }
             mapper.Update("AddBrandsNumbersBulks", IdRemesa);
        }

        public void UpdatePesoBruto(Remesa remesa)
        {
            if (mapper == null) { mapper = Mapper.Instance(); }
            // Passes the full Remesa; the two ActualizaPesoBruto methods pass only an id, so what
            // changes is decided inside their mapped statements.
            mapper.Update("UpdatePesoBruto", remesa);
        }

        public void ActualizaPesoBrutoRemesasXPedimento(int IdPrepedimento)
        {
            if (mapper == null) { mapper = Mapper.Instance(); }
            mapper.Update("ActualizaPesoBrutoRemesasXPedimento", IdPrepedimento);
        }

        public int SelectRemesabyIdRemesaDetail(int IdRemesaDetail)
        {
            if (mapper == null) { mapper = Mapper.Instance(); }
            // Maps one id to another single int through the statement.
            return mapper.QueryForObject<int>("SelectRemesabyIdRemesaDetail", IdRemesaDetail);
        }

        public void ActualizaPesoBrutoRemesa(int IdRemesa)
        {
            if (mapper == null) { mapper = Mapper.Instance(); }
            mapper.Update("ActualizaPesoBrutoRemesa", IdRemesa);
        }

        public DataSet SelectNumberRemesaByIdPrepedimento(int IdPrepedimento)
        {
            // The id travels as a named SQL parameter rather than being concatenated into the
            // query text.
            SqlParameter[] p_Parameters = new SqlParameter[1];
            p_Parameters[0] = new SqlParameter("@IdPrepedimento", System.Data.SqlDbType.VarChar);
            p_Parameters[0].Value = IdPrepedimento;
            try
            {
                // Returns the NUMBER column of every GT_Remesa row with the given IdPrepedimento,
                // in ascending order, as a DataSet.
                return DataSetHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.Text, @"SELECT NUMBER FROM GT_Remesa 
					WHERE IDPREPEDIMENTO = @IdPrepedimento ORDER BY NUMBER ASC", p_Parameters);
            }
            catch (System.Exception exc)
            {
                throw exc;
            }
        }
    }
}
