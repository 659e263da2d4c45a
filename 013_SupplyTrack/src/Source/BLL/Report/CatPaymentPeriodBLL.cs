/*
 * Business object for the payment-period catalog, built on the generic catalog business layer. One
 * method runs a DAL lookup by days inside a transaction on the shared mapper. The other inserts a
 * period through the base class and then writes a Spanish and an English name built from its day
 * count.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.DAL;
using IBatisNet.DataMapper;
using SupplyTrack.Exceptions;
using System.Web;
using System.Collections;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
	public class CatPaymentPeriodBLL : GenericCatalogBLL<SupplyTrack.Objects.CatPaymentPeriod,
		SupplyTrack.DAL.CatPaymentPeriodDAL, int, SupplyTrack.Objects.CatalogFinder>
	{
		public CatPaymentPeriodBLL(SupplyTrack.Objects.LoginInfo info)
			: base(info)
		{
		}


        /// <summary>
        /// Result stays null until the query succeeds. On failure it rolls back if a session is
        /// open, then rethrows SupplyTrackException or wraps any other error, so null is never
        /// returned from a failed call.
        /// </summary>
        public IList<CatPaymentPeriod> SelectPaymentPeriodByDays(CatPaymentPeriod period)
        {
            CatPaymentPeriodDAL dal = new CatPaymentPeriodDAL();
            // Gives the DAL this object's mapper so the query runs in the transaction opened
            // below.
            dal.Map = this.mapper;
            IList<CatPaymentPeriod> result = null;
            try
            {
                
                mapper.BeginTransaction();
                result = dal.SelectPaymentPeriodByDays(period);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException ex)
            {
                
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
               
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, this.li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return result;
        }
        /// <summary>
        /// This method inserts a record in the term payment table and also inserts translations for that record
        /// </summary>
        /// <param name="catPeriod"> Object containing the information that will be inserted </param>
        public void InsertWithTranslation(SupplyTrack.Objects.CatPaymentPeriod catPeriod)
        {
            CatPaymentPeriodDAL lcls_DAL = new CatPaymentPeriodDAL();
            // The base Insert returns the new id, which becomes IdCatalog of both translations.
            int liId = this.Insert(catPeriod);
            SupplyTrack.Objects.Translation trans = new SupplyTrack.Objects.Translation();
            trans.IdCatalog = liId;
            trans.Culture = "es";
            // For DaysQuantity 30 this writes "30 Días" and then "30 Days". The same Translation
            // object is reused, so only Culture and Name change between the two calls while
            // IdCatalog stays.
            trans.Name = catPeriod.DaysQuantity.ToString() + " Días";
            lcls_DAL.UpdateTranslation(trans);
            trans.Culture = "en";
            trans.Name = catPeriod.DaysQuantity.ToString() + " Days";
            lcls_DAL.UpdateTranslation(trans);
        }

        
	}
}
