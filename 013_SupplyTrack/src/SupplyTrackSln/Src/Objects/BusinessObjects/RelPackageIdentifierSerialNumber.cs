/*
 * Maps a row of ST_RelPackageIdentifierSerialNumber through the SupplyTrackTable attribute and the
 * Generic base, holding package identifier and serial number ids plus optional ids of related
 * detail records. Every integer id getter returns -1 for any stored value not greater than zero,
 * so 0 and negative values read the same. Callers therefore only need to test for -1, while the
 * setters store the raw value. Only IdPackageIdentifier and IdSerialNumber carry
 * KeyProperty(false).
 */
using System;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Summary description for RelPackageIdentifierSerialNumber.
    /// </summary>
    [Serializable()]
    [SupplyTrackTable("ST_RelPackageIdentifierSerialNumber")]
    public class RelPackageIdentifierSerialNumber : Generic
    {
        #region Atributos
        /// <summary>
        /// These ids start at -1. idPackageIdentifier, idSerialNumber and idInvoiceDetail start at
        /// 0 instead, which their getters also report as -1.
        /// </summary>
        protected int idPackingListDetail = -1;
        protected int idStorageWMS = -1;
        protected int idReceptionDetail = -1;
        protected int idCargoReleaseDetail = -1;
        protected int idWWithdrawalDetail = -1;

        protected int idRelPackageIdentifierSerialNumber = -1;
        /// <summary>
        /// ReShipped is the only flag. It defaults to false and is passed through unchanged.
        /// </summary>
        protected bool reShipped = false;

        protected int idRelPackageIdentifierSerialNumberO = -1;
        public int IdRelPackageIdentifierSerialNumberO
        {
            // Example: after setting 0 or -5 the getter returns -1; after setting 57 it returns
            // 57.
            get { return idRelPackageIdentifierSerialNumberO > 0 ? idRelPackageIdentifierSerialNumberO : -1; }
            set { idRelPackageIdentifierSerialNumberO = value; }
        }


        public bool ReShipped
        {
            set { reShipped = value; }
            get { return reShipped; }
        }

        public int IdRelPackageIdentifierSerialNumber
        {
            get { return idRelPackageIdentifierSerialNumber > 0 ? idRelPackageIdentifierSerialNumber : -1; }
            set { idRelPackageIdentifierSerialNumber = value; }
        }

        public int IdWWithdrawalDetail
        {
            get { return idWWithdrawalDetail > 0 ? idWWithdrawalDetail : -1; }
            set { idWWithdrawalDetail = value; }
        }

        public int IdCargoReleaseDetail
        {
            get { return idCargoReleaseDetail > 0 ? idCargoReleaseDetail : -1; }
            set { idCargoReleaseDetail = value; }
        }

        public int IdReceptionDetail
        {
            get { return idReceptionDetail > 0 ? idReceptionDetail : -1; }
            set { idReceptionDetail = value; }
        }

        public int IdStorageWMS
        {
            get { return idStorageWMS > 0 ? idStorageWMS : -1; }
            set { idStorageWMS = value; }
        }


        /// <summary>
        /// Llave subordinada para identificar al campo IdPackageIdentifier de la tabla ST_PackageIdentifier
        /// </summary>
        protected int idPackageIdentifier;
        [KeyProperty(false)]
        public int IdPackageIdentifier
        {
            get { return idPackageIdentifier > 0 ? idPackageIdentifier : -1; }
            set { idPackageIdentifier = value; }
        }



        /// <summary>
        /// Llave subordinada para identificar al campo IdSerialNumber de la tabla ST_SerialNumber
        /// </summary>
        protected int idSerialNumber;
        [KeyProperty(false)]
        public int IdSerialNumber
        {
            get { return idSerialNumber > 0 ? idSerialNumber : -1; }
            set { idSerialNumber = value; }
        }

        protected int idInvoiceDetail;
        public int IdInvoiceDetail
        {
            get { return idInvoiceDetail > 0 ? idInvoiceDetail : -1; }
            set { idInvoiceDetail = value; }
        }

        /// <summary>
        /// Atributo subordinado para el numero de serie.
        /// </summary>
        protected string serialNumber;
        /// <summary>
        /// The only text value. It starts null and is returned exactly as stored, with no -1 style
        /// normalization.
        /// </summary>
        public string SerialNumber
        {
            get { return serialNumber; }
            set { serialNumber = value; }
        }
        public int IdPackingListDetail
        {
            get { return idPackingListDetail > 0 ? idPackingListDetail : -1; }
            set { idPackingListDetail = value; }
        }
        #endregion
    }
}
