/*
 * Business-layer pass-through for catalog records. Every method builds a new CatalogoDAL, hands
 * its argument straight to the DAL method of the same name and returns that result unchanged.
 * Nothing is kept between calls; the login info given to the constructor goes only to the generic
 * base class.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;

namespace SupplyTrack.BLL
{
	public class CatalogoBLL : GenericBLL<Catalogo, CatalogoDAL, int, CatalogoFinder>
	{
        public CatalogoBLL(LoginInfo info) : base(info) { }

        public string SelectDescripcion(String CatCode)
        {
            CatalogoDAL objCatDAL = new CatalogoDAL();
            return objCatDAL.SelectDescripcion(CatCode);
        }

        /// <summary>
        /// The update methods return nothing and catch nothing, so a failure reaches the caller
        /// only as an exception thrown by the DAL.
        /// </summary>
        public void UpdateClaveUnidadSAT(Catalogo objCatalogo)
        {
            CatalogoDAL objCatDAL = new CatalogoDAL();
            objCatDAL.UpdateClaveUnidadSAT(objCatalogo);
        }     

        public void UpdateClaveProductoSAT(Catalogo objCatalogo)
        {
            CatalogoDAL objCatDAL = new CatalogoDAL();
            objCatDAL.UpdateClaveProductoSAT(objCatalogo);
        }

        public IList<Catalogo> SelectByDomain(Catalogo objCatalogo)
        {
            CatalogoDAL objCatDAL = new CatalogoDAL();
            return objCatDAL.SelectByDomain(objCatalogo);
        }

        public void UpdateOfficialAnnex22(Catalogo objCatalogo)
        {
            CatalogoDAL objCatDAL = new CatalogoDAL();
            objCatDAL.UpdateOfficialAnnex22(objCatalogo);
        }
        
    }
}
