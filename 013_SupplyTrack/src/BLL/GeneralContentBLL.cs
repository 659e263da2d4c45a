/*
 * Specializes the generic business layer for GeneralContent and its data access class, adding no
 * members.
 */
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using System.ServiceModel;

namespace SupplyTrack.BLL
{
	public class GeneralContentBLL : GenericBLL<GeneralContent, GeneralContentDAL, string, GeneralContentFinder>
	{
		public GeneralContentBLL(LoginInfo li) : base(li) { }
	}	
}
