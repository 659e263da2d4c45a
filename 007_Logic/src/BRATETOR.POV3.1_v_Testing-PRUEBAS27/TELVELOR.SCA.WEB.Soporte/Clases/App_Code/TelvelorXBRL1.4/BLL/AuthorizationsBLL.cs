/*
 * Business-layer class for authorization records that forwards each lookup and update to the one
 * AuthorizationsDAL instance it creates when built, while the base class receives the login info.
 * Only the bank-account lookup builds its own finder, filling in the prepedimento id and the
 * culture.
 */
using System.Collections.Generic;

using SupplyTrack.Objects;
using SupplyTrack.DAL;
using Microsoft.ApplicationBlocks.Data;

namespace SupplyTrack.BLL
{
    public class AuthorizationsBLL : GenericBLL<Authorizations, AuthorizationsDAL, int, Authorizations>
    {

        /// <summary>
        /// Created once for each BLL instance and shared by all four methods below.
        /// </summary>
        AuthorizationsDAL objAutorizacionesDAL = new AuthorizationsDAL();
        public AuthorizationsBLL(LoginInfo li): base(li) { }

        public IList<Authorizations> SelectAutorizaciones(Authorizations finderAutorizaciones)
        {
            return objAutorizacionesDAL.SelectAutorizaciones(finderAutorizaciones);
        }

        public Authorizations SelectAutorizacionesById(int IdAutorizacion)
        {
            return objAutorizacionesDAL.SelectAutorizacionesById(IdAutorizacion);
        }

        public void UpdateAutorizaciones(Authorizations objAuthorization)
        {
            objAutorizacionesDAL.UpdateAutorizaciones(objAuthorization);
        }

        public IList<Authorizations> SelectCuentaBancariaByIdPedimento(int idPrepedimento)
        {
            Authorizations finder = new Authorizations();
            finder.IdPrepedimento = idPrepedimento;
            // Uses the full culture string from the login info, not the two-letter culture that
            // the base constructor stores.
            finder.Culture = this.li.Culture;
            return objAutorizacionesDAL.SelectCuentaBancariaByIdPedimento(finder);
        }
    }
}
