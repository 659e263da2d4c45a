/*
 * Data access for MAINX30 records on GenericDAL, with the entity doubling as its own search
 * parameter. No constructor is declared, so the base statement ids keep their defaults and each
 * method names its statement directly. Every method gets the mapper lazily and runs one query. It
 * returns a single record, lists of related invoice or invoice-detail ids for a shipment, or a
 * classification count.
 */
using System;
using System.Collections.Generic; 
using System.Collections;
using SupplyTrack.Objects; 
using IBatisNet.DataMapper;


namespace SupplyTrack.DAL
{
    public class MAINX30DAL : GenericDAL<MAINX30, Int32, MAINX30>
    {
        public MAINX30 SelectRecord(MAINX30 objParam)
        {
            try
            {
                if (this.mapper == null)
                    this.mapper = Mapper.Instance();

                // QueryForObject expects at most one matching row and returns null when there is
                // none.
                return this.mapper.QueryForObject<MAINX30>("SelectRecord", objParam);

            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Internal, so callers outside this assembly cannot reach it; the list holds only the int
        /// ids the statement selects.
        /// </summary>
        internal IList<int> GetRelatedInvoicesToShipment(int IdPartialShipment)
        {
            try
            {
                if (this.mapper == null)
                    this.mapper = Mapper.Instance();

                return this.mapper.QueryForList<int>("GetRelatedInvoicesToShipment", IdPartialShipment);

            }
            catch
            {
                throw;
            }
        }

        internal IList<int> GetRelatedInvoiceDetailsToShipment(MAINX30 obj)
        {
            try
            {
                if (this.mapper == null)
                    this.mapper = Mapper.Instance();

                return this.mapper.QueryForList<int>("GetRelatedInvoiceDetailsToShipment", obj);

            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Runs the same "SelectRecord" statement as SelectRecord, but as a list, so several
        /// matching rows are all returned instead of one.
        /// </summary>
        public IList<MAINX30> SelectIV41(MAINX30 objParam)
        {
            try
            {
                if (this.mapper == null)
                    this.mapper = Mapper.Instance();

                return this.mapper.QueryForList<MAINX30>("SelectRecord", objParam);

            }
            catch
            {
                throw;
            }
        }

        public int GetNumerClasification(MAINX30 objParam)
        {
            try
            {
                if (this.mapper == null)
                    this.mapper = Mapper.Instance();

                // The statement must return one integer value; the parameter object supplies its
                // filter fields.
                return this.mapper.QueryForObject<Int32>("GetNumerClasification", objParam);

            }
            catch
            {
                throw;
            }
        }


    }
}
