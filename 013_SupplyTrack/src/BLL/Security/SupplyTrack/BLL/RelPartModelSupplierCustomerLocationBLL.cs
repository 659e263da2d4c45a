/*
 * Checks a location link to a part or model supplier before delegating to the generic insert and
 * returning its Int32 result. A non-positive location id fails first with BLL294; only then is a
 * non-positive supplier link id rejected, with a code chosen by PartModel.
 */
#region Librarys 
using System;
using System.Web;
using SupplyTrack.Objects ;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions ;
#endregion 
namespace SupplyTrack.BLL
{
	public class RelPartModelSupplierCustomerLocationBLL : GenericBLL<RelPartModelSupplierCustomerLocation,RelPartModelSupplierCustomerLocationDAL,Int32,RelPartModelSupplierCustomerLocationFinder>
    {
		 #region Constructor
        public RelPartModelSupplierCustomerLocationBLL(LoginInfo info):base(info)
        {

        }
        #endregion
		
		#region Insert Override
		public Int32 Insert(RelPartModelSupplierCustomerLocation gen, string PartModel)
        {
            if (gen.IdUbicacion <= 0)
            {
                throw new SupplyTrackValidationException("BLL294");
            }
            if (gen.IdPartesXProveedor <= 0)
            {
				// Only the exact string "Parte" selects BLL286; any other value, null included,
				// gives BLL301.
				if (PartModel == "Parte")
                	throw new SupplyTrackValidationException("BLL286");
				else
					throw new SupplyTrackValidationException("BLL301");
            }
            
            return base.Insert(gen);
        }
        #endregion    
    }
}
