#region Using Directives

using System.Web;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;

#endregion

namespace SupplyTrack.BLL
{
	/// <summary>
	/// CatRetentionBLL business logic. 
	/// </summary>
    public class CatRetentionBLL : GenericCatalogBLL<CatRetention, CatRetentionDAL, int, CatalogFinder>
{
		/// <summary>
		/// CatRetentionBLL Constructor recibe logininfo.
		/// </summary>
		public CatRetentionBLL(LoginInfo info) : base(info)
		{
		}


	} //end of class CatRetentionBLL

} //end of namespace SupplyTrack.BLL
