/*
 * Offers two SOAP methods over custom broker invoices. Both fill a finder object and pass it to an
 * invoice BLL created with an empty LoginInfo. getCustomBrokerInvoices filters by a company id
 * string and returns only the first match, or null. confirmCustomBrokerInvoicesTransference stamps
 * the current time and a list of invoice ids on the finder and asks the BLL to confirm their
 * transfer.
 */
namespace SupplyTrack.Servicios
{
    using SupplyTrack.BLL;
    using SupplyTrack.Objects;

    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Linq;
    using System.Web;
    using System.Web.Services;

    [WebService(Namespace = "urn:brimelor:BELVIREL.WS.CustomBrokerInvoice_OBRILIO")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class CustomBrokerInvoice_OBRILIO : System.Web.Services.WebService
    {

        /// <summary>
        /// Returns null both when the BLL returns null and when it returns an empty list. Any
        /// further matches beyond the first are dropped.
        /// </summary>
        [WebMethod]
        public SupplyTrack.Objects.CustomBrokerInvoice_OBRILIO getCustomBrokerInvoices(string idOBRILIOCompany)
        {
            CustomBrokerInvoice_OBRILIOFinder customBrokerInvoice_OBRILIOFinder = new CustomBrokerInvoice_OBRILIOFinder();
            CustomBrokerInvoice_SAINETBLL customBrokerInvoice_SAINETBLL = new CustomBrokerInvoice_SAINETBLL(new LoginInfo());
            IList<SupplyTrack.Objects.CustomBrokerInvoice_OBRILIO> lstCustomBrokerInvoices = null;

            customBrokerInvoice_OBRILIOFinder.IdOBRILIOCompany = idOBRILIOCompany;
            lstCustomBrokerInvoices = customBrokerInvoice_SAINETBLL.Select(customBrokerInvoice_OBRILIOFinder);

            if ((lstCustomBrokerInvoices != null) && (lstCustomBrokerInvoices.Count > 0))
                return lstCustomBrokerInvoices[0];

            return null;
        }

        [WebMethod]
        public void confirmCustomBrokerInvoicesTransference(string invoiceIdsList)
        {
            CustomBrokerInvoice_OBRILIOFinder customBrokerInvoice_OBRILIOFinder = new CustomBrokerInvoice_OBRILIOFinder();
            CustomBrokerInvoice_SAINETBLL customBrokerInvoice_SAINETBLL = new CustomBrokerInvoice_SAINETBLL(new LoginInfo());

            // A null or empty id list is ignored: the caller gets no error and nothing is
            // confirmed.
            if (!string.IsNullOrEmpty(invoiceIdsList))
            {
                customBrokerInvoice_OBRILIOFinder.TransferenceDate = DateTime.Now;
                // The list is passed through as one string, and its format is left to
                // ConfirmTransference. The transference date is the server's local time.
                customBrokerInvoice_OBRILIOFinder.LstInvoiceIdsTranferred = invoiceIdsList;

                customBrokerInvoice_SAINETBLL.ConfirmTransference(customBrokerInvoice_OBRILIOFinder);
            }
        }
    }
}
