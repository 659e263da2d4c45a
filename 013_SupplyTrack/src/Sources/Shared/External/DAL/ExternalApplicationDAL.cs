/*
 * Provides data access for external applications, their users and their links to entities, built
 * on the shared ORM's GenericDAL. GenericServerDAL fixes the session type to ServerSession, so
 * ExternalApplicationDAL only names its BLL and hands the BLL it is given to the base constructor.
 * Lookups use two styles: named template commands filled with @-parameters, and ObjectQuery
 * instances whose Where and OrderBy clauses refer to columns by name. Writes go through object
 * commands that insert, or that update and delete by the object's primary key.
 */
using System.Collections.Generic;
using Brimelor.Shared.ORM.BusinessLogic;
using Brimelor.Shared.ORM.DataAccess;
using SupplyTrack.InventoryEngine.BLL;
using SupplyTrack.InventoryEngine.DAL;
using Brimelor.Shared.FlexibleFields.Objects;
using SupplyTrack.Objects;
using SupplyTrack.BLL;

namespace SupplyTrack.InventoryEngine.DAL
{
    /// <summary>
    /// Binds GenericDAL's session type to ServerSession, so each server-side DAL supplies only its
    /// BLL type, which must derive from GenericServerBLL.
    /// </summary>
    abstract class GenericServerDAL<BLL> : GenericDAL<ServerSession, BLL> where BLL : GenericServerBLL
    {
        internal GenericServerDAL(BLL bll) : base(bll) { }
    }
}

namespace SupplyTrack.InventoryEngine.DAL
{
    class ExternalApplicationDAL : GenericServerDAL<ExternalApplicationBLL>
    {
        public ExternalApplicationDAL(ExternalApplicationBLL bll) : base(bll) { }

        /// <summary>
        /// Runs the template command "SelectByApplicationID" with the text identifier and maps the
        /// result to one ExternalApplication. Use SelectApplication to look one up by its numeric
        /// key instead.
        /// </summary>
        internal ExternalApplication SelectByApplicationID(string applicationID)
        {
            return this
                .CreateTemplateCommand("SelectByApplicationID")
                .AddParameter("@ApplicationID", applicationID)
                .ExecuteObject<ExternalApplication>();
        }

        /// <summary>
        /// Sends the application id, user name and access code to the "AuthenticateUser" template
        /// command and maps its result to an ExternalUser. The matching rules live in that command,
        /// not in this method.
        /// </summary>
        internal ExternalUser AuthenticateUser(int IdExternalApplication, string UserName, string AccessCode)
        {
            return this
                .CreateTemplateCommand("AuthenticateUser")
                .AddParameter("@IdExternalApplication", IdExternalApplication)
                .AddParameter("@UserName", UserName)
                .AddParameter("@AccessCode", AccessCode)
                .ExecuteObject<ExternalUser>();
        }

        #region Applications

        /// <summary>
        /// Returns every ExternalApplication row, because the query has no Where clause, sorted by
        /// the ApplicationID column.
        /// </summary>
        internal IList<ExternalApplication> SelectApplications()
        {
            ObjectQuery<ExternalApplication> query = this.CreateObjectQuery<ExternalApplication>();
            query.OrderBy("ApplicationID");
            return query.ExecuteObjects();
        }

        internal ExternalApplication SelectApplication(int IdExternalApplication)
        {
            ObjectQuery<ExternalApplication> query = this.CreateObjectQuery<ExternalApplication>();
            query.Where().IsEqual("IdExternalApplication", IdExternalApplication);
            return query.ExecuteObject();
        }

        internal void InsertApplication(ExternalApplication application)
        {
            this.CreateObjectCommand<ExternalApplication>().ExecuteInsert(application);
        }

        internal void UpdateApplication(ExternalApplication application)
        {
            this.CreateObjectCommand<ExternalApplication>().ExecuteUpdateByPrimaryKey(application);
        }

        internal void DeleteApplication(ExternalApplication application)
        {
            this.CreateObjectCommand<ExternalApplication>().ExecuteDeleteByPrimaryKey(application);
        }

        #endregion

        #region Users

        /// <summary>
        /// Lists only the users whose IdExternalApplication equals the argument, sorted by
        /// UserName.
        /// </summary>
        internal IList<ExternalUser> SelectUsers(int IdExternalApplication)
        {
            ObjectQuery<ExternalUser> query = this.CreateObjectQuery<ExternalUser>();
            query.Where().IsEqual("IdExternalApplication", IdExternalApplication);
            query.OrderBy("UserName");
            return query.ExecuteObjects();
        }

        internal ExternalUser SelectUser(int IdExternalUser)
        {
            ObjectQuery<ExternalUser> query = this.CreateObjectQuery<ExternalUser>();
            query.Where().IsEqual("IdExternalUser", IdExternalUser);
            return query.ExecuteObject();
        }

        internal void InsertUser(ExternalUser user)
        {
            this.CreateObjectCommand<ExternalUser>().ExecuteInsert(user);
        }

        internal void UpdateUser(ExternalUser user)
        {
            this.CreateObjectCommand<ExternalUser>().ExecuteUpdateByPrimaryKey(user);
        }

        internal void DeleteUser(ExternalUser user)
        {
            this.CreateObjectCommand<ExternalUser>().ExecuteDeleteByPrimaryKey(user);
        }

        #endregion


        /// <summary>
        /// Passes all three finder fields as parameters whether or not they are set, so how an
        /// unset field narrows the result depends on the template command.
        /// </summary>
        internal IList<ExternalApplicationXEntity> SelectExternalApplicationXEntity(ExternalApplicationXEntity finder)
        {
            DataCommand cmd = this.CreateTemplateCommand("SelectExternalApplicationXEntity");

            cmd.AddParameter("@IdExternalApplicationXEntity", finder.IdExternalApplicationXEntity);
            cmd.AddParameter("@IdExternalApplication", finder.IdExternalApplication);
            cmd.AddParameter("@IdEntidad", finder.IdEntidad);
            IList<ExternalApplicationXEntity> result = cmd.ExecuteObjects<ExternalApplicationXEntity>();
            return result;
        }


    }
}
