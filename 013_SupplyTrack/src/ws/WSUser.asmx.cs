/*
 * Exposes SOAP operations for user accounts that other web systems call. ConsultCreateEntityByUser
 * and CreateUserMLD first check the caller's authentication code against the PublicKeyEncrypt app
 * setting, while ConsultUser looks users up by email only. Each operation builds a UserBLL over an
 * empty LoginInfo and maps between User records and the flat UserWS transfer class. CreateUserMLD
 * reports its outcome through InsertUserResult, whose Error flag and Message list carry either the
 * new login or the failure text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Collections;
using System.ComponentModel;
using SupplyTrack.BLL;
using SupplyTrack.Enums;
using SupplyTrack.Objects;

namespace SupplyTrack.Servicios
{
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [ToolboxItem(false)]
    public class WSUser : System.Web.Services.WebService
    {
        protected string Conect
        {
            get { return Tools.ApplicationSettings.ConnectionString; }

        }

        /// <summary>
        /// Metodo para crear un usuario en la entidad C desde la entidad P
        /// </summary>
        /// <param name="authenticationCode">Contraseña</param>
        /// <param name="email">Id del usuario</param>
        /// <param name="idEntityP">Entidad P</param>
        /// <param name="idEntityC">Entidad C</param>
        [WebMethod]
        public void ConsultCreateEntityByUser(string authenticationCode, string email, int idEntityP, int idEntityC)
        {
            // A failed key check makes the method return without doing anything or signalling an
            // error to the caller.
            if (Brimelor.Shared.Tools.SharedCryptography.IsPublicKeyValid(authenticationCode, System.Configuration.ConfigurationSettings.AppSettings["PublicKeyEncrypt"]))
            {
                IList<User> listUser = new List<User>();
                UserFinder find = new UserFinder();
                UserBLL userBLL = new UserBLL(new LoginInfo());
                find.Email = email;
                listUser = userBLL.SelectUserByEmail(find);
                // With no user for this email there is nothing to link, so the call ends quietly.
                if (listUser.Count > 0)
                {
                    // When several users share the email, only the first match's login is used for
                    // the link.
                    string login = listUser.First().Login;
                    User user = new User();
                    UserFinder findU = new UserFinder();
                    findU.IdEntidad = idEntityP;
                    findU.Email = email;
                    
                    // A null result means no user with this email is found under idEntityP; only
                    // then is the login attached to idEntityC.
                    user = userBLL.SelectObjectUserBySite(findU);
                    if (user == null)
                    {
                        MELTEMEX.SupplyTrack.Clases.clsAcceso.InsertaUsuarioXEntidadExist(Tools.ApplicationSettings.ConnectionString, login, idEntityC);
                    }
                }
            }
        }

        /// <summary>
        /// Flat transfer shape for users crossing the service boundary; string fields start empty
        /// so unset values stay empty rather than null.
        /// </summary>
        public class UserWS{

            public string login = string.Empty;
        
            public string username = string.Empty;
       
            public string passwordHash = string.Empty;
       
            public string salt = string.Empty;
       
            public string email = string.Empty;
       
            public string telefono = string.Empty;
        
            public string idiomaNotification = string.Empty;

            public bool? active;

            public string numeroEmpleado = string.Empty;
       
            public string iniciales = string.Empty;

            public bool? noBorrable;

            public DateTime paswordDate;

            public int? idGrupo;

            public int idEntidad;
        }

        /// <summary>
        /// Only the email of the argument is read; each matching User becomes one UserWS with
        /// login, email, username and password hash filled and every other field left at its
        /// default.
        /// </summary>
        [WebMethod]
        public List<UserWS> ConsultUser(UserWS userWS)
        {
            List<UserWS> listUserWS = new List<UserWS>();
            IList<User> listUser = new List<User>();
            UserBLL userBLL = new UserBLL(new LoginInfo());
            UserFinder find = new UserFinder();
            find.Email = userWS.email;
            listUser = userBLL.SelectUserByEmail(find);
            foreach (User user in listUser)
            {
                UserWS userW = new UserWS();
                userW.login = user.Login;
                userW.email = user.Email;
                userW.username = user.Name;
                userW.passwordHash = user.PaswordHash;
                listUserWS.Add(userW);
            }
            return listUserWS;
        }


		/// <summary>
		/// Create new user. It is sent from another web system call.
		/// </summary>
		/// <param name="authenticationCode">Authentication code.</param>
		/// <param name="Usuario">Usuario.</param>
		/// <param name="culture">Culture.</param>
		[WebMethod]
		public InsertUserResult CreateUserMLD(string authenticationCode, WSUser.UserWS Usuario, string culture)
        {
			//Create object for parameters that will be sent back to the web system.
			InsertUserResult result = new InsertUserResult();

            if (Brimelor.Shared.Tools.SharedCryptography.IsPublicKeyValid(authenticationCode, System.Configuration.ConfigurationSettings.AppSettings["PublicKeyEncrypt"]))
            {
                try
                {
                    UserBLL userBLL = new UserBLL(new LoginInfo());
                    // The returned login is the sole Message entry on success.
                    string login = userBLL.createUser(Usuario.email, Usuario.username, Usuario.idEntidad, culture, true, false, Usuario.passwordHash);
                    result.Message.Add(login);
                }
                catch (Exception e)
                {
                    // An exception from building the UserBLL or creating the user is caught here,
                    // so a failed creation still returns a result; Message then holds the full
                    // exception text.
                    result.Error = true;
                    result.Message.Add(e.ToString());
                }
            }
            else
            {
                // An invalid authentication code yields Error true with a fixed message, and no
                // user is created.
                result.Error = true;
                result.Message.Add("Not authorized!.");
            }

			// Send the result to the web system that called.
			return result;
		}
	}

	/// <summary>
	/// Return the error/result information to the web system that called.
	/// </summary>
	public class InsertUserResult
	{
		private bool error = false;
		/// <summary>
		/// Starts as an empty list so the service can Add to Message without a null check.
		/// </summary>
		private List<string> message = new List<string>();

		#region Getters and setters -----------------------------------

		public bool Error
		{
			get
			{
				return this.error;
			}
			set
			{
				this.error = value;
			}
		}
		public List<string> Message
		{
			get
			{
				return this.message;
			}
			set
			{
				this.message = value;
			}
		}
		#endregion
	}
}
