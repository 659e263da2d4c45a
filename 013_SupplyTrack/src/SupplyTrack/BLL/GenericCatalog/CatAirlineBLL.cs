#region Using Directives

using System.Web;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;

#endregion

namespace SupplyTrack.BLL
{
	/// <summary>
	/// CatAirlineBLL business logic. 
	/// </summary>
	public class CatAirlineBLL : GenericBLL<CatAirline, CatAirlineDAL, int, CatalogFinder>
	{
		/// <summary>
		/// CatAirlineBLL Constructor recibe logininfo.
		/// </summary>
		public CatAirlineBLL(LoginInfo info) : base(info)
		{
		}
	} //end of class CatAirlineBLL

} //end of namespace SupplyTrack.BLL
