/*
 * Links a pre-package content row to an invoice, an order, a release and a release detail by id.
 * It extends Generic and carries the table name ST_RelPrePackageContentInvoiceOrder through
 * SupplyTrackTable.
 */
using System;
namespace SupplyTrack.Objects
{
    [Serializable]
    [SupplyTrackTable("ST_RelPrePackageContentInvoiceOrder")]
    public class RelPrePackageContentInvoiceOrder : Generic
    {
        public RelPrePackageContentInvoiceOrder()
        {
            // Unlike the other ids, _IdReleaseDetail has no initializer, so the constructor sets
            // it to -1. This body runs after the base constructor, so the value is still 0 while
            // Generic's constructor runs.
            IdReleaseDetail = -1;
        }
        
        private int _IdReleaseDetail;
        public int IdReleaseDetail
        {
            get { return _IdReleaseDetail; }
            set { _IdReleaseDetail = value; }
        }
        
        private int idPrePackageContent = -1;
        public int IdPrePackageContent
        {
            get { return idPrePackageContent; }
            set { idPrePackageContent = value; }
        }
        
        private int idInvoice = -1;
        public int IdInvoice
        {
            get { return idInvoice; }
            set { idInvoice = value; }
        }
        
        private int idOrder = -1;
        public int IdOrder
        {
            get { return idOrder; }
            set { idOrder = value; }
        }
        
        private int idRelease = -1;
        public int IdRelease
        {
            get { return idRelease; }
            set { idRelease = value; }
        }
    }
}
