/*
 * Data access for invoice number patterns, keyed by int, using an iBATIS.NET mapper. Every
 * operation names its own mapped statement and gets the shared mapper on first use. Lookups go by
 * company, by id, or by a unique key taken from a pattern object, with a separate unique-key
 * lookup for delivery. Insert returns the new key, the two Exists methods return booleans, and
 * NextInvoiceNumber leaves generating the number to the database.
 */
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class InvoiceNumberPatternDAL : GenericDAL<InvoiceNumberPattern, int, InvoiceNumberPattern>
    {
        /// <summary>
        /// The inherited statement-id fields are left unset, so this class relies on its own
        /// explicit methods.
        /// </summary>
        public InvoiceNumberPatternDAL()
        { }

        public IList<InvoiceNumberPattern> SelectInvoiceNumberPattern(int idCompania)
        {
            if (this.mapper == null)
                this.mapper = Mapper.Instance();

            // The company id is the only parameter, so the list holds all patterns the statement
            // returns for that company.
            return this.mapper.QueryForList<InvoiceNumberPattern>("SelectInvoiceNumberPattern", idCompania);
        }

        public InvoiceNumberPattern SelectObjectInvoiceNumberPatternById(int IdFacturaXPrepedimento)
        {
            if (this.mapper == null)
                this.mapper = Mapper.Instance();

            return this.mapper.QueryForObject<InvoiceNumberPattern>("SelectObjectInvoiceNumberPatternById", IdFacturaXPrepedimento);
        }

        public InvoiceNumberPattern SelectInvoiceNumberPatternByUniqueKey(InvoiceNumberPattern obj)
        {
            if (this.mapper == null)
                this.mapper = Mapper.Instance();

            return this.mapper.QueryForObject<InvoiceNumberPattern>("SelectInvoiceNumberPatternByUniqueKey", obj);
        }

        public int InsertInvoiceNumberPattern(InvoiceNumberPattern obj)
        {
            if (this.mapper == null)
                this.mapper = Mapper.Instance();

            // Insert returns the key produced by the statement as an object; unboxing to int
            // throws if the statement yields null or a value of another type.
            int id = (int)this.mapper.Insert("InsertInvoiceNumberPattern", obj);
            return id;
        }

        public void UpdateInvoiceNumberPattern(InvoiceNumberPattern obj)
        {
            if (this.mapper == null)
                this.mapper = Mapper.Instance();

            this.mapper.Update("UpdateInvoiceNumberPattern", obj);
        }

        public void DeleteInvoiceNumberPattern(int idInvoiceNumberPattern)
        {
            if (this.mapper == null)
                this.mapper = Mapper.Instance();

            this.mapper.Delete("DeleteInvoiceNumberPattern", idInvoiceNumberPattern);
        }

        public bool ExistsInvoiceNumberPattern(InvoiceNumberPattern obj)
        {
            if (this.mapper == null)
                this.mapper = Mapper.Instance();

            return this.mapper.QueryForObject<bool>("ExistsInvoiceNumberPattern", obj);
        }

        /// <summary>
        /// The string comes back exactly as the statement builds it from the pattern's fields; this
        /// method adds no formatting and returns null if no row results.
        /// </summary>
        public string NextInvoiceNumber(InvoiceNumberPattern pattern)
        {
            if (this.mapper == null)
                this.mapper = Mapper.Instance();

            return this.mapper.QueryForObject<string>("NextInvoiceNumber", pattern);
        }

        /// <summary>
        /// This check runs a different statement from ExistsInvoiceNumberPattern, so the two can
        /// answer differently for the same pattern.
        /// </summary>
        public bool ExistsActiveInvoiceNumberPattern(InvoiceNumberPattern obj)
        {
            if (this.mapper == null)
                this.mapper = Mapper.Instance();

            return this.mapper.QueryForObject<bool>("ExistsActiveInvoiceNumberPattern", obj);
        }

        public InvoiceNumberPattern SelectInvoiceNumberPatternByUniqueKeyDelivery(InvoiceNumberPattern obj)
        {
            if (this.mapper == null)
                this.mapper = Mapper.Instance();

            return this.mapper.QueryForObject<InvoiceNumberPattern>("SelectInvoiceNumberPatternByUniqueKeyDelivery", obj);
        }
    }
}
