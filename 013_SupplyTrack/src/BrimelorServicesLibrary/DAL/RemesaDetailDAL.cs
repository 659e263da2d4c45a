/*
 * Handles RemesaDetail records and uses RemesaDetail itself as the finder type. The constructor
 * names the statements for the inherited generic operations. Its extra queries fill the mapper
 * field on first use. They then return either a decimal total by IdFactura or by IdInvoiceDetail,
 * or the list of details for one remesa.
 */
using IBatisNet.DataMapper;
using System;
using System.Collections.Generic;
using IBatisNet.DataMapper.Configuration;
using SupplyTrack.Tools;
using SupplyTrack.Objects;
using System.Collections;

namespace SupplyTrack.DAL
{
    public class RemesaDetailDAL : GenericDAL<RemesaDetail, Int32, RemesaDetail>
    {
        //Constructor
        public RemesaDetailDAL()
        {
            selectString = "SelectRemesaDetail";
            selectObjectString = "SelectObjectRemesaDetail";
            insertString = "InsertObjectRemesaDetail";
            updateString = "UpdateObjectRemesaDetail";
            physicalDeleteString = "PhysicalDeleteRemesaDetail";
        }

        public decimal SumRemesaDetailsByIdFactura(Int32 IdFactura)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            //Ejecutar el procedimiento
            return Convert.ToDecimal(mapper.QueryForObject("SumRemesaDetailsByIdFactura", IdFactura));
        }

        public decimal SumRemesaDetailsByIdInvoiceDetail(Int32 IdInvoiceDetail)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            //Ejecutar el procedimiento
            return Convert.ToDecimal(mapper.QueryForObject("SumRemesaDetailsByIdInvoiceDetail", IdInvoiceDetail));
        }
        /// <summary>
        /// Returns the rows of GetRemesaDetailInvoiceByIdRemesa for the given remesa id.
        /// </summary>
        public IList<RemesaDetail> GetRemesaDetailInvoiceByIdRemesa(Int32 idRemesa)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            //Ejecutar el procedimiento
            return (IList<RemesaDetail>)mapper.QueryForList<RemesaDetail>("GetRemesaDetailInvoiceByIdRemesa", idRemesa);
        }
    }
}
