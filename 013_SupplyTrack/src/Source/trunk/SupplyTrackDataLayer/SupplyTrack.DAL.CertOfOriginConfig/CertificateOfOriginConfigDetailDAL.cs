/*
 * Sets up the generic data-access base for certificate-of-origin config detail records keyed by
 * Int32, filling its insert, update, select and physical-delete command-name fields.
 */
using System;
using SupplyTrack.Objects;



namespace SupplyTrack.DAL
{
    public class CertificateOfOriginConfigDetailDAL : GenericDAL<CertificateOfOriginConfigDetail, Int32, CertificateOfOriginConfigDetail>
    {
        /// <summary>
        /// The base constructor runs first, so these assignments replace any defaults it sets.
        /// </summary>
        public CertificateOfOriginConfigDetailDAL()
            : base()
        {
            insertString = "InsertCertificateOfOriginConfigDetail";
            updateString = "UpdateCertificateOfOriginConfigDetail";
            selectString = "SelectCertificateOfOriginConfigDetail";
            physicalDeleteObjectString = "DeleteCertificateOfOriginConfigDetail";
        }
    }
}
