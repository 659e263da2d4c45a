// Written for the build: the signed-in user's data that every BLL gets (no first-commit file holds it).
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using Brimelor.Shared.Params;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using SupplyTrack.Tools;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class LoginInfo
    {
        /// <summary>Session key where SignIn keeps the signed-in user's LoginInfo.</summary>
        public const string SessionKey = "objLoginInfo";

        public string Login { get; set; } = string.Empty;
        public int IdCompany { get; set; }
        public string Culture { get; set; } = DefaultCulture;
        public string[] Rights { get; set; } = new string[0];
        public string IdUsuarioActivo { get; set; }

        public static string DefaultCulture { get { return ApplicationSettings.Culture; } }

        /// <summary>The user of processes that run with nobody signed in (the tick, the web services): no company (-1), which
        /// the mass loading processes replace with their file's (MaterialStructureActualProcessFile, ActualBOMByInvoiceProccesFile).</summary>
        public static LoginInfo Anonymous
        {
            get { return new LoginInfo { Login = string.Empty, IdCompany = -1 }; }
        }

        /// <summary>The user a scheduled task runs for while TaskBLL.Execute runs it (the events it raises take it).</summary>
        [ThreadStatic] public static LoginInfo TaskLogin;

        /// <summary>The LoginInfo of the current session, else of the task running, or Anonymous when nobody is signed in.</summary>
        public static LoginInfo CurrentLoginInfo
        {
            get
            {
                HttpContext context = HttpContext.Current;
                LoginInfo li = context != null && context.Session != null ? context.Session[SessionKey] as LoginInfo : null;
                return li ?? TaskLogin ?? Anonymous;
            }
        }

        public static bool IsAuthenticated(HttpContext context)
        {
            return context != null && context.Session != null && context.Session[SessionKey] is LoginInfo
                && context.User != null && context.User.Identity.IsAuthenticated;
        }

        /// <summary>
        /// Checks the login and its password hash against the active user and returns its LoginInfo for the company,
        /// with the ids of the objects the user may access as rights; null when they don't match. The sign-in pages call
        /// it before their own password check (validarPassword), which gives their message for wrong credentials.
        /// </summary>
        public static LoginInfo Authenticate(string login, string passwordHash, int idCompany, int idEntity)
        {
            User user = SelectUser(login);
            if (user == null || !user.Active || string.IsNullOrEmpty(passwordHash) || !string.Equals(user.PaswordHash, passwordHash, StringComparison.OrdinalIgnoreCase))
                return null;

            LoginInfo li = new LoginInfo();
            li.Login = user.Login;
            li.IdCompany = idCompany;
            li.IdUsuarioActivo = user.Login;
            if (!string.IsNullOrEmpty(user.NotificationLanguage))
                li.Culture = user.NotificationLanguage.StartsWith("en") ? "en-US" : "es-MX";
            li.Rights = SelectRights(user.Login);
            return li;
        }

        /// <summary>
        /// Authenticates the credentials a BrimelorD call brings: its password is hashed with the user's salt, and the
        /// LoginInfo is for the company of the site (else the login's entity).
        /// </summary>
        public static LoginInfo Authenticate(AuthenticationBrimelorD authentication)
        {
            User user = SelectUser(authentication.Login);
            string hash = user != null && !string.IsNullOrEmpty(user.Salt)
                ? PasswordTool.CreatePasswordHash(authentication.Password ?? string.Empty, user.Salt)
                : authentication.Password;
            int idCompany = authentication.IdCompanySite > 0 ? authentication.IdCompanySite : authentication.IdEntityLogin;
            LoginInfo li = Authenticate(authentication.Login, hash, idCompany, authentication.IdEntityLogin);
            if (li == null)
                throw new SupplyTrackValidationException(SupplyTrack.Properties.Resources.AuthenticationError);
            return li;
        }

        private static User SelectUser(string login)
        {
            UserFinder finder = new UserFinder();
            finder.Login = login;
            return new UserDAL().SelectUserByLogin(finder);
        }

        private static string[] SelectRights(string login)
        {
            List<string> rights = new List<string>();
            DataSet ds = MELTEMEX.SupplyTrack.Clases.clsAcceso.ConsultaAccesoUsuario(ApplicationSettings.ConnectionString, login);
            if (ds.Tables.Count > 0)
                foreach (DataRow row in ds.Tables[0].Rows)
                    rights.Add(Convert.ToString(row[0]));
            return rights.ToArray();
        }

        /// <summary>The ids of the objects the user may access, comma separated.</summary>
        public static string accesosUsuario(string login)
        {
            return string.Join(",", SelectRights(login));
        }

        /// <summary>The salt of the user's password hash, empty when the user does not exist.</summary>
        public static string SelectSALTUsuario(string login)
        {
            User user = SelectUser(login);
            return user == null ? string.Empty : user.Salt ?? string.Empty;
        }
    }
}
