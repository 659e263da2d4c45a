// Written for the build: data access of FacturaXPedimento (its statements in the FacturaXPedimento SqlMap), with the members its callers use.
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Handles FacturaXPedimento rows: lookups by invoice id, by the row's own id and by invoice
    /// detail id, plus inserts, updates, a delete and an existence check. Each of these is a single
    /// named statement.
    /// </summary>
    public class FacturaXPedimentoDAL : GenericDAL<FacturaXPedimento, int, FacturaXPedimento>
    {
        public FacturaXPedimentoDAL()
        {
            selectString = "SelectFacturaXPedimento";
            selectObjectString = "SelectObjectFacturaXPedimento";
            insertString = "InsertObjectFacturaXPedimento";
            updateString = "UpdateObjectFacturaXPedimento";
            physicalDeleteString = "PhysicalDeleteFacturaXPedimento";
        }

        /// <summary>
        /// There are two inserts, InsertFacturaXPedimentoF and InsertFacturaXPedimento. Both unbox
        /// the returned key to int, so each statement must yield an Int32 key. How the two differ
        /// is set in the SqlMap.
        /// </summary>
        public int InsertFacturaXPedimentoF(FacturaXPedimento obj)
        {
            return (int)Map.Insert("InsertFacturaXPedimentoF", obj);
        }

        public IList<FacturaXPedimento> SelectFacturasXPedimentoByIdFactura(int idFactura)
        {
            return Map.QueryForList<FacturaXPedimento>("SelectFacturasXPedimentoByIdFactura", idFactura);
        }

        /// <summary>
        /// SelectObjectFacturaXPedimentoById and SelectObjectById both take one int and return one
        /// FacturaXPedimento. They run different statements, so the result depends on which method
        /// is called.
        /// </summary>
        public FacturaXPedimento SelectObjectFacturaXPedimentoById(int idFacturaXPedimento)
        {
            return Map.QueryForObject<FacturaXPedimento>("SelectObjectFacturaXPedimentoById", idFacturaXPedimento);
        }

        public IList<FacturaXPedimento> SelectInstructionsByIdFactura(int idFactura)
        {
            return Map.QueryForList<FacturaXPedimento>("SelectInstructionsByIdFactura", idFactura);
        }

        public int SelectIdFacturaByIdFacturaXPedimento(int idFacturaXPedimento)
        {
            return Map.QueryForObject<int>("SelectIdFacturaByIdFacturaXPedimento", idFacturaXPedimento);
        }

        public FacturaXPedimento SelectObjectById(int id)
        {
            return Map.QueryForObject<FacturaXPedimento>("SelectObjectById", id);
        }

        public FacturaXPedimento SelectFacturaXPedimentoByIdDetalleFactura(int idDetalleFactura)
        {
            return Map.QueryForObject<FacturaXPedimento>("SelectFacturaXPedimentoByIdDetalleFactura", idDetalleFactura);
        }

        public void UpdateTransportista(FacturaXPedimento obj)
        {
            Map.Update("UpdateTransportista", obj);
        }

        public int InsertFacturaXPedimento(FacturaXPedimento obj)
        {
            return (int)Map.Insert("InsertFacturaXPedimento", obj);
        }

        public void UpdateFacturaXPedimento(FacturaXPedimento obj)
        {
            Map.Update("UpdateFacturaXPedimento", obj);
        }

        /// <summary>
        /// Unlike deletes that take an int key, this passes the whole object, so the delete
        /// statement picks its match from the object's properties. The row count is discarded.
        /// </summary>
        public void DeleteFacturaXPedimento(FacturaXPedimento obj)
        {
            Map.Delete("DeleteFacturaXPedimento", obj);
        }

        /// <summary>
        /// Passes the whole object and reads a single bool, so a caller can check for an existing
        /// row before calling an insert.
        /// </summary>
        public bool ExistePedimentoEnFactura(FacturaXPedimento obj)
        {
            return Map.QueryForObject<bool>("ExistePedimentoEnFactura", obj);
        }

        public void UpdateCamposFacturaXPedimento(FacturaXPedimento obj)
        {
            Map.Update("UpdateCamposFacturaXPedimento", obj);
        }

        public FacturaXPedimento SelectObjectFacturaXPedimentoByIdFactura(int idFactura)
        {
            return Map.QueryForObject<FacturaXPedimento>("SelectObjectFacturaXPedimentoByIdFactura", idFactura);
        }
    }
}
