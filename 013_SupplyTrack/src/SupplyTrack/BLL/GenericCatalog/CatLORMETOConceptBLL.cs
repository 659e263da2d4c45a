#region Using Directives

using System.Collections.Generic;
using System.Web;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;

#endregion

namespace SupplyTrack.BLL
{
	/// <summary>
	/// CatLORMETOConceptBLL business logic. 
	/// </summary>
	public class CatLORMETOConceptBLL : GenericCatalogBLL<CatLORMETOConcept, CatLORMETOConceptDAL, int, CatalogFinder>
	{
		/// <summary>
		/// CatLORMETOConceptBLL Constructor recibe logininfo.
		/// </summary>
		public CatLORMETOConceptBLL(LoginInfo info) : base(info)
		{
		}

        public override IList<CatLORMETOConcept> Select(CatalogFinder param)
        {
            param.Culture = culture;
            return base.Select(param);
        }

	} //end of class CatLORMETOConceptBLL

} //end of namespace SupplyTrack.BLL
