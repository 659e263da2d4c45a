/*
 * Business class for pre-package identifiers; its single method passes an update to the DAL
 * through the shared mapper without opening a transaction.
 */
using System;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using System.Web;

namespace SupplyTrack.BLL 
{ 
	public class PrePackageIdentifierBLL : GenericBLL<PrePackageIdentifier, PrePackageIdentifierDAL, int, PrePackageIdentifierFinder>
	{

		public PrePackageIdentifierBLL(LoginInfo info) : base(info){}

        public void UpdatePrePackageIdentifierIdStorageWMStoNull(PrePackageIdentifier param)
        {
            try
            {
                PrePackageIdentifierDAL locPrePackageIdentifierDAL = new PrePackageIdentifierDAL();
                locPrePackageIdentifierDAL.Map = mapper;

                locPrePackageIdentifierDAL.UpdatePrePackageIdentifierIdStorageWMStoNull(param);
            }
            catch (Exception ex)
            {
                // Any failure becomes a plain Exception whose message adds a location prefix to
                // the original message; the original exception is not attached.
                throw new Exception("Error - Tier:Dal; Location:PrePackageIdentifierBLL; Class:PrePackageIdentifierDAL; Method:UpdatePrePackageIdentifierIdStorageWMStoNull; " + ex.Message);
            }
        }


    }
}
