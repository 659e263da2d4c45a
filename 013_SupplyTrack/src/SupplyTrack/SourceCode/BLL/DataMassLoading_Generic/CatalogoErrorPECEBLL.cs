/*
 * Business-layer class for CatalogoErrorPECE entries that inherits the generic BLL and adds one
 * lookup by code, passed straight to a new CatalogoErrorPECEDAL instance.
 */
using SupplyTrack.BLL;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    public class CatalogoErrorPECEBLL : GenericBLL<CatalogoErrorPECE, CatalogoErrorPECEDAL,int,CatalogoErrorPECE>
    {

        public CatalogoErrorPECEBLL(LoginInfo li)
            : base(li)
        { 
        }


        public CatalogoErrorPECE SelectErrorPECEByCode(string code)
        {
            CatalogoErrorPECEDAL objDl = new CatalogoErrorPECEDAL();

            return objDl.SelectErrorPECEByCode(code);
        }
    }
}
