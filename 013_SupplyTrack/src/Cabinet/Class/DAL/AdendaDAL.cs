/*
 * Data access for addenda and their invoice and invoice detail records; each method names an
 * IBatisNet mapped statement and passes one parameter through. The constructor sets the statement
 * names for the generic select, insert and update of Adenda. The other methods cover invoice
 * links, details, lookups by invoice, COVE or relation number, and single field updates. Every
 * method first makes sure the shared mapper field holds the IBatisNet Mapper instance, so any of
 * them may be called first.
 */
using System.Collections.Generic;

namespace SupplyTrack.DAL
{
    public class AdendaDAL : GenericDAL<Objects.Adenda, int, Objects.AdendaFinder>
    {
        public AdendaDAL() : base()
        {
            // Statement ids kept for the generic base class; they must match ids in the SQL map.
            this.selectObjectString = "SelectObjectAdenda";
            this.insertString = "InsertAdenda";
            this.updateString = "UpdateAdenda";
        }

        public int InsertAdendaInvoice(Objects.AdendaInvoice objParam)
        {
            // Takes the IBatisNet Mapper singleton when no mapper is set yet; the same guard opens
            // every method below.
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            // The cast assumes the mapped insert statement returns an int key; a null or another
            // type throws.
            return (int)this.mapper.Insert("InsertAdendaInvoice", objParam);
        }

        public void UpdateAdendaInvoice(Objects.AdendaInvoice objParam)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            this.mapper.Update("UpdateAdendaInvoice", objParam);
        }

        /// <summary>
        /// Differs from UpdateAdendaInvoice only in the statement it names; which rows change is
        /// defined in the SQL map.
        /// </summary>
        public void UpdateAllAdendaInvoice(Objects.AdendaInvoice objParam)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            this.mapper.Update("UpdateAllAdendaInvoice", objParam);
        }

        public Objects.AdendaInvoice GetAdendaInvoiceByIdFactura(int IdFactura)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            // Yields one object, or null when nothing matches; more than one row makes the query
            // fail.
            return this.mapper.QueryForObject<Objects.AdendaInvoice>("GetAdendaInvoiceByIdFactura", IdFactura);
        }

        public Objects.Adenda GetAdendaByIdFactura(int IdFactura)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            return this.mapper.QueryForObject<Objects.Adenda>("GetAdendaByIdFactura", IdFactura);
        }

        public Objects.Adenda GetAdendaByCOVE(string COVE)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            return this.mapper.QueryForObject<Objects.Adenda>("GetAdendaByCOVE", COVE);
        }

        /// <summary>
        /// Keys on the invoice id, unlike the next method, which keys on the addenda invoice link
        /// id.
        /// </summary>
        public IList<Objects.AdendaInvoiceDetail> GetAdendaDetailsByIdInvoice(int IdInvoice)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            return this.mapper.QueryForList<Objects.AdendaInvoiceDetail>("GetAdendaDetailsByIdInvoice", IdInvoice);
        }

        public IList<Objects.AdendaInvoiceDetail> GetAdendaDetailsByIdAdendaInvoice(int IdAdendaInvoice)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            return this.mapper.QueryForList<Objects.AdendaInvoiceDetail>("GetAdendaDetailsByIdAdendaInvoice", IdAdendaInvoice);
        }

        public Objects.AdendaInvoiceDetail GetObjectAdendaInvoiceDetail(int IdAdendaInvoiceDetail)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            return this.mapper.QueryForObject<Objects.AdendaInvoiceDetail>("GetObjectAdendaInvoiceDetail", IdAdendaInvoiceDetail);
        }

        public int InsertAdendaInvoiceDetail(Objects.AdendaInvoiceDetail objAID)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            // Same int cast as the invoice insert above.
            return (int)this.mapper.Insert("InsertAdendaInvoiceDetail", objAID);
        }

        public void UpdateAdendaInvoiceDetail(Objects.AdendaInvoiceDetail objAID)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            this.mapper.Update("UpdateAdendaInvoiceDetail", objAID);
        }

        public Objects.Adenda GetAdendaByNumeroRelacion(string NumeroRelacion)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            return this.mapper.QueryForObject<Objects.Adenda>("GetAdendaByNumeroRelacion", NumeroRelacion);
        }

        public IList<Objects.AdendaInvoice> GetAdendaInvoiceLstByIdAdenda(int IdAdenda)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            return this.mapper.QueryForList<Objects.AdendaInvoice>("GetAdendaInvoiceLstByIdAdenda", IdAdenda);
        }

        /// <summary>
        /// Deletes by the addenda invoice link's own id.
        /// </summary>
        public void DeleteAdendaInvoice(int IdAdendaInvoice)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            this.mapper.Delete("DeleteAdendaInvoice", IdAdendaInvoice);
        }

        public void UpdateAdendaOperationNumber(Objects.Adenda objAdenda)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            this.mapper.Update("UpdateAdendaOperationNumber", objAdenda);
        }

        public void UpdateAdendaNumber(Objects.Adenda objAdenda)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            this.mapper.Update("UpdateAdendaNumber", objAdenda);
        }

        /// <summary>
        /// Takes a finder object as the parameter, so the statement reads its properties rather
        /// than a single value.
        /// </summary>
        public void UpdateInvoiceFromAdendaRecord(Objects.AdendaFinder objAF)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            this.mapper.Update("UpdateInvoiceFromAdendaRecord", objAF);
        }
    }
}
