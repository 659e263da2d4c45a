/*
 * Forwards CRUD and lookup calls for custom-broker FTP configuration to CustomBrokerConfigFTPDAL.
 * Each method creates a new DAL and gives it this BLL's mapper through Map before the call, so the
 * DAL maps with the same mapper as the BLL. No other state is kept between calls.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    public class CustomBrokerConfigFTPBLL : GenericBLL<CustomBrokerConfigFTP, CustomBrokerConfigFTPDAL, int, CustomBrokerConfigFTP>
    {
        #region Constructor
        public CustomBrokerConfigFTPBLL(LoginInfo info)
            : base(info)
        {
        }
        #endregion

        /// <summary>
        /// The DAL decides the filtering from the fields set on the given object.
        /// </summary>
        public IList<CustomBrokerConfigFTP> SelectCustomBrokerConfigFTP(CustomBrokerConfigFTP objCBConfigFTP)
        {
            CustomBrokerConfigFTPDAL dal = new CustomBrokerConfigFTPDAL();
            dal.Map = this.mapper;
            IList<CustomBrokerConfigFTP> ilist = null;
            ilist = dal.SelectCustomBrokerConfigFTP(objCBConfigFTP);
            return ilist;
        }

        /// <summary>
        /// Looks the settings up by partial shipment id rather than by configuration id. The
        /// placeholder object is overwritten, so the caller gets exactly what the DAL returns.
        /// </summary>
        public CustomBrokerConfigFTP SelectFTPSettings(int IdPartialShipment)
        {
            CustomBrokerConfigFTPDAL dal = new CustomBrokerConfigFTPDAL();
            dal.Map = this.mapper;
            CustomBrokerConfigFTP objCBConfigFTP = new CustomBrokerConfigFTP();
            objCBConfigFTP = dal.SelectFTPSettings(IdPartialShipment);
            return objCBConfigFTP;
        }

        public CustomBrokerConfigFTP SelectObjectCustomBrokerConfigFTP(int IdCustomBrokerConfigFTP)
        {
            CustomBrokerConfigFTPDAL dal = new CustomBrokerConfigFTPDAL();
            dal.Map = this.mapper;
            CustomBrokerConfigFTP objCBConfigFTP = new CustomBrokerConfigFTP();
            objCBConfigFTP = dal.SelectObjectCustomBrokerConfigFTP(IdCustomBrokerConfigFTP);
            return objCBConfigFTP;
        }

        public void UpdateCustomBrokerConfigFTP(CustomBrokerConfigFTP objCBConfigFTP)
        {
            CustomBrokerConfigFTPDAL dal = new CustomBrokerConfigFTPDAL();
            dal.Map = this.mapper;
            dal.UpdateCustomBrokerConfigFTP(objCBConfigFTP);
        }

        public void InsertCustomBrokerConfigFTP(CustomBrokerConfigFTP objCBConfigFTP)
        {
            CustomBrokerConfigFTPDAL dal = new CustomBrokerConfigFTPDAL();
            dal.Map = this.mapper;
            dal.InsertCustomBrokerConfigFTP(objCBConfigFTP);
        }

        /// <summary>
        /// Deletes by configuration id, with no existence check at this layer.
        /// </summary>
        public void DeleteCustomBrokerConfigFTP(int IdCustomBrokerConfigFTP)
        {
            CustomBrokerConfigFTPDAL dal = new CustomBrokerConfigFTPDAL();
            dal.Map = this.mapper;
            dal.DeleteCustomBrokerConfigFTP(IdCustomBrokerConfigFTP);
        }
    }
}
