/*
 * Provides data access for SalesInvoiceRate: the constructor names the generic select, insert and
 * update statements, and two methods run custom queries. Both custom methods build a fresh
 * parameter object that holds only the fields their statement needs, then run it through the
 * lazily obtained mapper.
 */
using System;
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;
namespace SupplyTrack.DAL {
    public class SalesInvoiceRateDAL : GenericDAL<SalesInvoiceRate, int, SalesInvoiceRate> {
        public SalesInvoiceRateDAL() {
            this.selectString = "SelectSalesInvoiceRate";
            this.selectObjectString = "SelectObjectSalesInvoiceRate";
            this.insertString = "InsertObjectSalesInvoiceRate";
            this.updateString = "UpdateObjectSalesInvoiceRate";
        }

        /// <summary>
        /// Returns the rate as a decimal for one company at one date, and the probe object carries
        /// only IdCompany and DateCreated.
        /// </summary>
        public decimal SelectRate(int p_IdCompany,DateTime p_Date) {
            SalesInvoiceRate _SalesInvoiceRate = new SalesInvoiceRate {
                IdCompany = p_IdCompany,
                DateCreated = p_Date
            };
            if (mapper == null)
                mapper = Mapper.Instance();
            //Return rate value of sales invoice    
            return mapper.QueryForObject<decimal>("SelectRate", _SalesInvoiceRate);
        }

        /// <summary>
        /// Copies only IdCompany, DateStart and DateEnd from the argument, so its other fields
        /// never reach the statement, and a null argument throws NullReferenceException.
        /// </summary>
        public IList<SalesInvoiceRate> SelectRatesToValidate(SalesInvoiceRate p_salesInvoiceRate) {
            SalesInvoiceRate _SalesInvoiceRate = new SalesInvoiceRate {
                IdCompany = p_salesInvoiceRate.IdCompany,
                DateStart = p_salesInvoiceRate.DateStart,
                DateEnd = p_salesInvoiceRate.DateEnd
            };
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<SalesInvoiceRate>("SelectRatesToValidate", _SalesInvoiceRate);
        }
    }
}
