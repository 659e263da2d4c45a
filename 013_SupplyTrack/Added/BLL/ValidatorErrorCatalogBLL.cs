// Written for the build: business logic of ValidatorErrorCatalog over ValidatorErrorCatalogDAL, with the members its callers use.
using System.Collections.Generic;
using SupplyTrack.DAL;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    public class ValidatorErrorCatalogBLL : GenericBLL<ValidatorErrorCatalog, ValidatorErrorCatalogDAL, int, ValidatorErrorCatalog>
    {
        public ValidatorErrorCatalogBLL(LoginInfo li) : base(li) { }

        public ValidatorErrorCatalog GetErrorDescription(ValidatorErrorCatalog obj)
        {
            return new ValidatorErrorCatalogDAL() { Map = mapper }.GetErrorDescription(obj);
        }
    }
}
