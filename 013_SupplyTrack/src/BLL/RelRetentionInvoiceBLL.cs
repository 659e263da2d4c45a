/*
 * Static helpers over retention-invoice relation lists: one detects a retention id repeated
 * elsewhere in the list, the other sums the amounts, giving 0 for an empty list.
 */
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using System.Collections.Generic;
using BrimelorD.Logic;
using System.ServiceModel;

namespace SupplyTrack.BLL
{
	public class RelRetentionInvoiceBLL : GenericBLL<RelRetentionInvoice, RelRetentionInvoiceDAL, int, RelFinder>
	{
		public RelRetentionInvoiceBLL(LoginInfo info) : base(info) { }

        /// <summary>
        /// Skipping exceptionIndex lets an entry be checked against the rest without matching
        /// itself; an index outside the list checks every entry.
        /// </summary>
        public static bool isRetentionRepeated(IList<RelRetentionInvoice> lstRetentions, int idRetention,int exceptionIndex)
        {
            for (int i = 0; i < lstRetentions.Count; i++)
            {
                int currentIdRetention = lstRetentions[i].IdRetention;

                if (i != exceptionIndex && currentIdRetention == idRetention)
                {
                    return true;
                }
            }

            return false;
        }

        public static decimal calculateTotalRetentions(IList<RelRetentionInvoice> lstRetentions)
        {
            decimal totalRetentions = 0.0m;
            foreach (RelRetentionInvoice retention in lstRetentions)
            {
                totalRetentions += retention.Amount;
            }

            return totalRetentions;
        }
	}	
}
