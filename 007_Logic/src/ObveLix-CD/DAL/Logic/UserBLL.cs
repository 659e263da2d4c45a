/*
 * Business-layer operations on users: lookups by login, email, site, entity, group and search
 * text, plus updates and the creation of new accounts. Most methods build a fresh UserDAL and hand
 * it the shared mapper from the base class. Some also wrap the call in a mapper transaction,
 * rolling back only if a session was started. Errors that are not already SupplyTrackException are
 * usually rewrapped with the connection, the current login and the request URL. createUser
 * coordinates several steps: a default company email, reuse of a user that already exists,
 * generation of a login, writing the user, linking it to an entity and adding it to the Client
 * group.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.ComponentModel;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using SupplyTrack.Enums;
using SupplyTrack.Tools;
using SupplyTrack.Properties;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Users are keyed by a string login; UserFinder carries the search filters.
    /// </summary>
    public class UserBLL : GenericBLL<User, UserDAL, String, UserFinder>
    {
        public UserBLL(LoginInfo info) : base(info) { }

        /// <summary>
        /// Marked as a Select method so data-source controls can bind to it.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public virtual IList<User> SelectByUserName(UserFinder param)
        {
            // The pattern here recurs below: attach the base mapper so the DAL runs on the same
            // session, then begin, call, and commit.
            UserDAL dal = new UserDAL();
            dal.Map = base.mapper;
            IList<User> ret = null;
            try
            {
                mapper.BeginTransaction();
                ret = dal.SelectByUserName(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException ex)
            {
                // Rollback is tried only when the mapper reports an open session, since the
                // failure may occur before the transaction began.
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                // Building this wrapper reads HttpContext.Current.Request, so the method assumes
                // it runs inside a web request.
                throw new SupplyTrackUnhandledException(ex, base.Connection, this.li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return ret;
        }

        /// <summary>
        /// Calls the DAL directly, with no mapper, transaction or exception wrapping; the nearby
        /// plain-delegate lookups behave the same way.
        /// </summary>
        public IList<User> SelectUserByEmployeeNumber(UserFinder finder)
        {
			UserDAL dal = new UserDAL();

			return dal.SelectLoginByEmployeeNumber(finder);
        }

        public IList<User> SelectUserByEmail(UserFinder finder)
        {
            UserDAL dal = new UserDAL();

            return dal.SelectUserByEmail(finder);
        }

        public IList<User> SelectInactiveUsersByEmail(UserFinder finder)
        {
            UserDAL dal = new UserDAL();

            return dal.SelectInactiveUsersByEmail(finder);
        }

        public IList<User> SelectInactiveEmailsByUser(UserFinder finder)
        {
            UserDAL dal = new UserDAL();

            return dal.SelectInactiveEmailsByUser(finder);
        }

        /// <summary>
        /// Unlike SelectByLogin's neighbours, this query runs without a transaction but still wraps
        /// unexpected errors.
        /// </summary>
        public virtual IList<User> SelectByLogin(UserFinder param)
        {
            UserDAL dal = new UserDAL();
            dal.Map = base.mapper;
            IList<User> ret = null;
            try
            {
                ret = dal.SelectByLogin(param);
            }
            catch (SupplyTrackException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw new SupplyTrackUnhandledException(ex, base.Connection, this.li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return ret;
        }

        public virtual IList<User> SelectBySite(UserFinder param)
        {
            UserDAL dal = new UserDAL();
            dal.Map = base.mapper;
            IList<User> ret = null;
            try
            {
                mapper.BeginTransaction();
                ret = dal.SelectUserBySite(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, base.Connection, this.li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return ret;
        }

        public IList<User> SelectUserByEntity(UserFinder finder)
        {
			UserDAL dal = new UserDAL();
			dal.Map = base.mapper;
			IList<User> ret = null;
			try
			{
				mapper.BeginTransaction();
				ret = dal.SelectUserByEntity(finder);
				mapper.CommitTransaction();
			}
			catch (SupplyTrackException ex)
			{
				if (mapper.IsSessionStarted)
					mapper.RollBackTransaction();
				throw ex;
			}
			catch (Exception ex)
			{
				if (mapper.IsSessionStarted)
					mapper.RollBackTransaction();
				throw new SupplyTrackUnhandledException(ex, base.Connection, this.li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
			}
			return ret;
        }
       
        /// <summary>
        /// Has only a general catch, so even a SupplyTrackException raised by the DAL comes out
        /// wrapped as unhandled.
        /// </summary>
        public IList<User> SelectUserName()
        {
            UserDAL dal = new UserDAL();
            dal.Map = base.mapper;
            IList<User> ret = null;
            try
            {
                ret = dal.SelectUserName();
            }
            catch (Exception ex)
            {
                throw new SupplyTrackUnhandledException(ex, base.Connection, this.li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return ret;
        }
        /// <summary>
        /// After a rollback the original exception is rethrown unwrapped; UpdateUserName follows
        /// the same rule.
        /// </summary>
        public void UpdateFromWS(User gen)
        {
            UserDAL dal = new UserDAL();
            dal.Map = base.mapper;
            try
            {
                mapper.BeginTransaction();
                dal.UpdateFromWS(gen);
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ex;
            }
        }

        public void UpdateUserName(User obj)
        {
            UserDAL dal = new UserDAL();
            dal.Map = base.mapper;
            try
            {
                mapper.BeginTransaction();
                dal.UpdateUserName(obj);
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ex;
            }
        }

        public IList<User> SelectUsersProfiles(UserFinder finder)
        {
            UserDAL dal = new UserDAL();
            dal.Map = base.mapper;
            IList<User> ret = null;
            try
            {
                mapper.BeginTransaction();
                ret = dal.SelectUsersProfiles(finder);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, base.Connection, this.li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return ret;
        }

        /// <summary>
        /// Looks up entity rows for the logged-in user, taken from the session login rather than
        /// from a parameter.
        /// </summary>
        public IList<EntidadFinder> UserBelongsToGroup()
        {
            EntidadFinder entidadFinder = new EntidadFinder();

            UserDAL dal = new UserDAL();
            dal.Map = base.mapper;

            entidadFinder.Login = this.li.Login;

            IList<EntidadFinder> ret = dal.selectUserManualEntryDAL(entidadFinder);
            
            return ret;
        }

        /// <summary>
        /// Free-text search: the value goes into strSearch and no culture or entity filter is set.
        /// </summary>
        public IList<User> SelectUserNameWS(string value)
        {
            UserDAL dal = new UserDAL();
            UserFinder usr = new UserFinder();
            dal.Map = base.mapper;

            usr.strSearch = value;
            
            try
            {
                return dal.SelectUserNameWS(usr);
            }
            catch (Exception ex)
            {
                throw new SupplyTrackUnhandledException(ex, base.Connection, this.li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        public User SelectUserLoginEmail(User objUser)
        {
            UserDAL dal = new UserDAL();
            return dal.SelectUserLoginEmail(objUser);
        }

        /// <summary>
        /// Convenience overload that forwards to the full version using the default culture.
        /// </summary>
        public String createUser(String email, String userName, int idEntity, Boolean CreateLoginAutomatic = true, Boolean active = true, String password = "")
        {
            return createUser(email, userName, idEntity, LoginInfo.DefaultCulture, CreateLoginAutomatic, active, password);
        }

        /// <summary>
        /// Returns the login that was written, which may be new or reused. User_Action "I" means
        /// insert and "U" means update, and the action is switched to update only when an existing
        /// user is found for the company's default email.
        /// </summary>
        public String createUser(String email, String userName, int idEntity, String strCulture, Boolean CreateLoginAutomatic = true, Boolean active = true, String password = "")
        {
            String User_Action = "I";
            String Login = String.Empty;
            Boolean userActive = true;

            // This whole block runs only when no email is given. The company's default email is
            // used instead, and if none is configured a validation error stops the creation.
            if (String.IsNullOrEmpty(email))
            {
                Settings objCompany;
                SettingsBLL rep = null;
                rep = new SettingsBLL(li);
                objCompany = new Settings();
                objCompany = rep.SelectCompany(li.IdCompany);

                if (objCompany != null && !String.IsNullOrEmpty(objCompany.DefaultEmail))
                {
                    email = objCompany.DefaultEmail;
                }
                else
                    throw new SupplyTrackValidationException(Resources.EmailEmptyAndNotConfigured);

                //Si el equipo ya esta registrado, actualizar a insertar.
                IList<User> users = SelectUserByEmail(new UserFinder() { Email = email });
                // Example: with an empty email, suppose the default address already belongs to
                // login ABC. The action becomes "U" on ABC, the automatic login is turned off, and
                // userActive is cleared so ABC is not replaced by userName.
                if (users != null && users.Count > 0)
                {
                    CreateLoginAutomatic = false;
                    Login = users[0].Login;
                    User_Action = "U";
                    userActive = false;
                }
            }

            // Login choice: a generated login when automatic; otherwise userName for a new user;
            // otherwise the reused login from above.
            if (CreateLoginAutomatic)
                Login = GenerateLogin();
            else if (userActive)
                Login = userName;

            // An empty culture, passed explicitly or after the default in the short overload,
            // falls back to the default culture.
            if (String.IsNullOrEmpty(strCulture))
            {
                strCulture = LoginInfo.DefaultCulture;
            }

            //Aplica el usuario
            MELTEMEX.SupplyTrack.Clases.clsAcceso.AplicaUsuarios(
                ApplicationSettings.ConnectionString,
                User_Action,
                Login,
                userName,
                active,
                email,
                string.Empty,
                strCulture,
                String.Empty,
                password);

            //Aplica el usuario por entidad.
            MELTEMEX.SupplyTrack.Clases.clsAcceso.InsertaUsuarioXEntidad(
                ApplicationSettings.ConnectionString,
                Login,
                idEntity);

            // Finds the group whose Code equals the Client profile name, then adds the login to
            // it.
            GroupsBLL repGroups = new GroupsBLL(li);
            GroupsFinder fr = new GroupsFinder();
            Groups gr = new Groups();
            fr = new GroupsFinder();
            fr.Code = Brimelor.Shared.Enums.UserProfile.Client.ToString();
            gr = repGroups.Select(fr)[0];

            if(gr != null)
                MELTEMEX.SupplyTrack.Clases.clsAcceso.InsertaUsuariosXGrupos(ApplicationSettings.ConnectionString, Login, gr.IdGroup);

            // The same login value is used for the user record, the entity link and the group
            // membership.
            return Login;
        }

        /// <summary>
        /// Builds the shared session parameters for a login, or returns null when the login is
        /// unknown.
        /// </summary>
        public Brimelor.Shared.Params.UserBrimelorD GetUserBrimelorD(String login)
        {
            SupplyTrack.Objects.User usr = this.Select(login);
            if (usr != null)
            {
                Brimelor.Shared.Params.UserBrimelorD ret = new Brimelor.Shared.Params.UserBrimelorD();
                ret.Login = usr.Login;
                ret.IdEntityLogin = usr.IdCompany;
                // Reads the parent entity id of the user's company.
                Object objObveLixCompanyId = DataSetHelper.ExecuteScalar(ApplicationSettings.ConnectionString, System.Data.CommandType.Text, "SELECT IdEntidadP FROM GT_Entidades WHERE identidad = @IdEntityLogin", new System.Data.SqlClient.SqlParameter("@IdEntityLogin", ret.IdEntityLogin));
                // A null or DBNull result fails the int check and falls back to the user's own
                // company. Example: company 15 with parent 3 gives IdCompanySite 3, while company
                // 15 with no parent gives 15.
                if (!(objObveLixCompanyId is int))
                {
                    objObveLixCompanyId = ret.IdEntityLogin;
                }
                ret.IdCompanySite = Convert.ToInt32(objObveLixCompanyId);
                ret.SiteUrl = ApplicationSettings.SiteAddress;
                return ret;
            }
            return null;
        }

        /// <summary>
        /// The login is "User" plus the current local time, formatted with the resource format
        /// string.
        /// </summary>
        public static String GenerateLogin()
        {
            String logInAuto = string.Empty;
            DateTime DatetimeVar = new DateTime();
            DatetimeVar = DateTime.Now;
            logInAuto = "User" + DatetimeVar.ToString(Resources.DateTimeFormtInString);
            //Delay the thread for 1 milliseconds to assure a different login for each new user.
            System.Threading.Thread.Sleep(1);
            return logInAuto;
        }

        public IList<User> SelectActiveUsersByEmail(UserFinder finder)
        {
            UserDAL dal = new UserDAL();
            return dal.SelectActiveUsersByEmail(finder);
        }

        /// <summary>
        /// Unlike SelectUserNameWS, the search is always limited to the session's company and
        /// culture.
        /// </summary>
        public IList<User> SelectUserNameAndEmailWS(string value)
        {
            UserDAL dal = new UserDAL();
            UserFinder usr = new UserFinder();
            dal.Map = base.mapper;

            usr.strSearch = value;
            usr.Culture = li.Culture;

            usr.IdEntidad = li.IdCompany;
            
            try
            {
                return dal.SelectUserNameAndEmailWS(usr);
            }
            catch (Exception ex)
            {
                throw new SupplyTrackUnhandledException(ex, base.Connection, this.li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Returns a single user rather than a list; any failure is wrapped as unhandled.
        /// </summary>
        public User SelectObjectUserBySite(UserFinder UFinder)
        {
            UserDAL dal = new UserDAL();
            dal.Map = base.mapper;
            
            try
            {
                return dal.SelectObjectUserBySite(UFinder);
            }
            catch (Exception ex)
            {
                throw new SupplyTrackUnhandledException(ex, base.Connection, this.li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            } 
        }
        /// <summary>
        /// MEtodo para obtener los grupos de un usuario, que se utilizarán para menú
        /// </summary>
        /// <param name="finder"></param>
        /// <returns></returns>
        public IList<User> SelectUsersGroupsByLogin(UserFinder finder)
        {
            UserDAL dal = new UserDAL();
            dal.Map = base.mapper;
            IList<User> ret = null;

            try
            {
                ret = dal.SelectUsersGroupsByLogin(finder);
            }
            catch (SupplyTrackException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw new SupplyTrackUnhandledException(ex, base.Connection, this.li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return ret;
        }

        /// <summary>
        /// Valida si el usuario pertence a un grupo en particular
        /// </summary>
        /// <param name="login">Usuario</param>
        /// <param name="IdGroup">grupo a validar</param>
        /// <returns></returns>
        public Boolean ValidUserByGroup(String login, int IdGroup)
        {
            // Loads one row per group membership of the login, then scans those rows.
            UserFinder uf = new UserFinder();
            IList<User> ListUserGroup = new List<User>();
            Boolean valid = false;
            uf.Login = login;
            ListUserGroup = SelectUsersGroupsByLogin(uf);
            //recorremos los usuarios para obtener los grupos a los que pertence
            foreach (User u in ListUserGroup)
            {
                // Stops at the first row whose group matches. An empty result, or no match, leaves
                // the answer false.
                if (u.IdGroup == IdGroup)
                {
                    valid = true;
                    break;
                }
            }

            return valid;
        }
        /// <summary>
        /// MEtodo para obtener la lista de usuarion que no estan copanias hermanas de la entidad login, excluye la entidad login también
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IList<User> SelectUserByEntityNotCopy(int param)
        {
            UserDAL dal = new UserDAL();
            return dal.SelectUserByEntityNotCopy(param);
        }

        /// <summary>
        /// Fills the passed XML node in place and also returns it.
        /// </summary>
        public XmlV2Class.Prepedimento.User GetUserNode(String strLogin, XmlV2Class.Prepedimento.User p_User)
        {
            UserFinder usrFinder = new UserFinder { Login = strLogin };
            IList<User> lstUser = SelectByLogin(usrFinder);
            User objUser = null;
            // Only the first matching user is used; its Name goes into FirstName, and LastName is
            // always left blank.
            if (lstUser.Count > 0)
            {
                objUser = lstUser[0];

                p_User.FirstName.Value = objUser.Name;
                p_User.LastName.Value = "";
                p_User.eMail.Value = objUser.Email;
            }
            else
            {
                // With no user for the login, every field is blanked rather than left with its
                // earlier value.
                p_User.FirstName.Value = "";
                p_User.LastName.Value = "";
                p_User.eMail.Value = "";
            }
            return p_User;
        }

        /// <summary>
        /// An idEntity of zero or less means the session's company. Example: 0 with session company
        /// 7 searches entity 7, while 12 searches entity 12.
        /// </summary>
        public IList<ObjectWS> SelectUsersByUserNameWS(string value, int idEntity)
        {
            UserDAL dal = new UserDAL();
            UserFinder usr = new UserFinder();
            dal.Map = base.mapper;

            usr.strSearch = value;
            usr.Culture = li.Culture;
            if (idEntity > 0)
                usr.IdEntidad = idEntity;
            else
                usr.IdEntidad = li.IdCompany;

            try
            {
                return dal.SelectUsersByUserNameWS(usr);
            }
            catch (Exception ex)
            {
                throw new SupplyTrackUnhandledException(ex, base.Connection, this.li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }


        public IList<User> SelectActiveUsersForBroadcast(UserFinder userFinder)
        {
            return new UserDAL().SelectActiveUsersForBroadcast(userFinder);
        }

        public IList<User> SelectUsersForDistributionList(UserFinder userFinder)
        {
            return new UserDAL().SelectUsersForDistributionList(userFinder);
        }

        /// <summary>
        /// Aplica el usuario.
        /// </summary>
        /// <param name="action">Accion a realizar.</param>
        /// <param name="login">Login usuario.</param>
        /// <param name="nombreUsuario">Nombre de usuario.</param>
        /// <param name="activo">True si esta activo, false si no.</param>
        /// <param name="Email">Email del usuario.</param>
        /// <param name="Telefono">Telefono del usuario.</param>
        /// <param name="idiomaNotificacion">Culture.</param>
        /// <param name="NumeroEmpleado">Numero de referencia empleado.</param>
        /// <param name="passwordHash">Password</param>
        public void AplicaUsuarios(String action, String login, String nombreUsuario, Boolean activo, String Email, String Telefono, String idiomaNotificacion, String NumeroEmpleado, String passwordHash)
        {
            // Action, Active, culture and employee number are copied always; the other fields
            // below are copied only when non-empty.
            UserParams uparam = new UserParams();
            uparam.Action = action;
            uparam.Active = activo;
            uparam.IdiomaNotificacion = idiomaNotificacion;
            uparam.NumeroEmpleado = NumeroEmpleado;

            // Equals is called on each string argument, so login, name, email, phone and password
            // must not be null. The login is stored in upper case.
            if (!login.Equals(string.Empty))
                uparam.Login = login.ToUpper();

            if (!nombreUsuario.Equals(string.Empty))
                uparam.UserName = nombreUsuario;

            if (!Email.Equals(string.Empty))
                uparam.Email = Email;

            if (!Telefono.Equals(string.Empty))
                uparam.Telefono = Telefono;

            if (!passwordHash.Equals(string.Empty))
                uparam.PasswordHash = passwordHash;

            // An insert that has a login but no password hash gets one made from the uppercased
            // login and a new salt of length 5.
            if (action == "I" && String.IsNullOrEmpty(uparam.PasswordHash) && !String.IsNullOrEmpty(uparam.Login))
            {
                String salt = PasswordTool.CreateSalt(5);
                uparam.PasswordHash = PasswordTool.CreatePasswordHash(uparam.Login, salt);
            }

            UserDAL dal = new UserDAL();
            dal.AplicaUsuarios(uparam);
        }
    
		public int SelectUserxEntidadesByLogin(String Login)
        {
            UserDAL dal = new UserDAL();
            return dal.SelectUserxEntidadesByLogin(login);
        }
        /// <summary>
        /// Packs the company-id string into sID and the search text into Value for the DAL query.
        /// </summary>
        public IList<ObjectWS> GetListEjecutivo(String IDsCompanias, String value)
        {
            UserDAL dal = new UserDAL();
            ObjectWS obj = new ObjectWS();
            obj.sID = IDsCompanias;
            obj.Value = value;
            return dal.GetListEjecutivo(obj);
        }      
    }
}
