/*
 * Loads the license types for a drop-down list inside a mapper transaction. It commits on success,
 * and on failure rolls back any open session before rethrowing.
 */
using System;
using SupplyTrack.Objects;using SupplyTrack.DAL;
using System.Collections.Generic;
using SupplyTrack.Exceptions;
using System.Web;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Description: <para>Class that performs application logic of associated TypeLicense object.</para>
    /// </summary>
    public class TypeLicenseBLL : GenericBLL<TypeLicense, TypeLicenseDAL, int, TypeLicense>
    {
        public TypeLicenseBLL(LoginInfo info) : base(info) { }

        public IList<TypeLicense> ddlTypeLicenses()
        {
            TypeLicenseDAL dal = new TypeLicenseDAL();
            // Sharing this.mapper makes the DAL query run inside the transaction begun below
            // rather than in a separate session.
            dal.Map = this.mapper;
            IList<TypeLicense> lst = new List<TypeLicense>();

            try
            {
                mapper.BeginTransaction();

                lst = dal.ddlTypeLicenses();

                mapper.CommitTransaction();
            }
            catch (SupplyTrackException eEx)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();

                throw eEx;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();

                // Errors that are not SupplyTrackException are wrapped with the login and request
                // URL. This reads HttpContext.Current, so the method assumes it is called within a
                // web request.
                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }

            return lst;
        }
    }
}
