/*
 * Business-layer facade for external applications, their users and their links to entities. Each
 * public method passes its arguments unchanged to the matching ExternalApplicationDAL method and
 * returns that method's result, with no validation or caching added here. The constructor builds
 * one DAL and passes it this object, which is a GenericServerBLL over the given ServerSession, so
 * every call made through one instance goes through the same DAL and the same base object.
 */
using System.Collections.Generic;

namespace SupplyTrack.BLL
{
    public class ExternalApplicationBLL : SupplyTrack.InventoryEngine.BLL.GenericServerBLL
    {
        /// <summary>
        /// The single DAL instance, created in the constructor and used by every method; nothing
        /// reassigns it.
        /// </summary>
        SupplyTrack.InventoryEngine.DAL.ExternalApplicationDAL dal;

        public ExternalApplicationBLL(SupplyTrack.InventoryEngine.ServerSession session)
            : base(session)
        {
            // base(session) has already run at this point, so the DAL receives an object whose
            // base part is initialized.
            dal = new SupplyTrack.InventoryEngine.DAL.ExternalApplicationDAL(this);
        }

        #region Applications

        public SupplyTrack.Objects.ExternalApplication SelectByApplicationID(string applicationID)
        {
            return dal.SelectByApplicationID(applicationID);
        }

        /// <summary>
        /// No checks happen here; a null or empty user name or access code reaches the DAL as
        /// given, and the DAL decides what comes back for credentials that don't match.
        /// </summary>
        public SupplyTrack.Objects.ExternalUser AuthenticateUser(int IdExternalApplication, string UserName, string AccessCode)
        {
            return dal.AuthenticateUser(IdExternalApplication, UserName, AccessCode);
        }

        public IList<SupplyTrack.Objects.ExternalApplication> SelectApplications()
        {
            return dal.SelectApplications();
        }

        public SupplyTrack.Objects.ExternalApplication SelectApplication(int IdExternalApplication)
        {
            return dal.SelectApplication(IdExternalApplication);
        }

        public void InsertApplication(SupplyTrack.Objects.ExternalApplication application)
        {
            dal.InsertApplication(application);
        }

        public void UpdateApplication(SupplyTrack.Objects.ExternalApplication application)
        {
            dal.UpdateApplication(application);
        }

        public void DeleteApplication(SupplyTrack.Objects.ExternalApplication application)
        {
            dal.DeleteApplication(application);
        }

        #endregion

        #region Users

        public IList<SupplyTrack.Objects.ExternalUser> SelectUsers(int IdExternalApplication)
        {
            return dal.SelectUsers(IdExternalApplication);
        }

        public SupplyTrack.Objects.ExternalUser SelectUser(int IdExternalUser)
        {
            return dal.SelectUser(IdExternalUser);
        }

        public void InsertUser(SupplyTrack.Objects.ExternalUser user)
        {
            dal.InsertUser(user);
        }

        public void UpdateUser(SupplyTrack.Objects.ExternalUser user)
        {
            dal.UpdateUser(user);
        }

        public void DeleteUser(SupplyTrack.Objects.ExternalUser user)
        {
            dal.DeleteUser(user);
        }

        #endregion

        #region External Application x Entity

        /// <summary>
        /// The finder is passed through untouched; which of its fields narrow the result is decided
        /// in the DAL.
        /// </summary>
        public IList<SupplyTrack.Objects.ExternalApplicationXEntity> SelectExternalApplicationXEntity(SupplyTrack.Objects.ExternalApplicationXEntity finder)
        {
            return dal.SelectExternalApplicationXEntity(finder);
        }

        #endregion
    }
}
