/*
 * Data access for COVEInfo records through named IBatisNet statements. The constructor supplies
 * the select, object select, update, insert and physical delete statement ids for the generic
 * base, while the extra methods run their own statements. The lookups by invoice take the invoice
 * ids as one string and pass it straight to the statement. Each method fills the mapper from
 * Mapper.Instance() on first use.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;

namespace SupplyTrack.DAL
{
    public class COVEInfoDAL : GenericDAL<COVEInfo, int, COVEInfo>
    {
        public COVEInfoDAL() 
        {
            selectString = "SelectCOVEInfo";
            selectObjectString = "SelectCOVEInfoObject";
            updateString = "UpdateCOVEInfoObject";
            insertString = "InsertCOVEInfo";
            physicalDeleteString = "PhysicalDeleteCOVEInfo";
        }
        /// <summary>
        /// Updates by invoice using the whole COVEInfo object as the parameter, through a statement
        /// separate from the update id set in the constructor.
        /// </summary>
        public void UpdateCOVEbyIdFactura(COVEInfo param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            mapper.Update("UpdateCOVEbyIdFactura", param);
        }
        /// <summary>
        /// Returns the boolean the HasCOVEInfo statement yields for the given invoice id string;
        /// the string is neither split nor checked here.
        /// </summary>
        public bool HasCOVEInfo(string IdFacturas)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<bool>("HasCOVEInfo", IdFacturas);            
        }

        public string GetObservacionesFromCoveInfo(string IdFacturas)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<string>("GetObservacionesFromCoveInfo", IdFacturas);
        }

        public IList<COVEInfo> GetCoveInfoForLog(string IdFacturas)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<COVEInfo>("GetCoveInfoForLog", IdFacturas);
        }

        /// <summary>
        /// Valida si una factura es referencia, retorna TRUE/FALSE
        /// </summary>
        /// <param name="IdFacturas">Id de la factura a consultar</param>
        /// <returns>Un booleano</returns>
        public bool IsRelacionFacturas(string IdFacturas)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<bool>("IsRelacionFacturas", IdFacturas);
        }
    }
}
