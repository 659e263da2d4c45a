/*
 * Serves account movements and sends notices about withdrawal exceptions. The two query methods
 * pass a finder or a movement straight to MovimientoDAL. SendWithdrawalNotificationException finds
 * the acting user's name, reads the notification setup for area DW and action Exception, fetches
 * the recipient emails and groups them by language. SendMail then builds the XML data and sends
 * one templated message per group.
 */
#region Usings
using System;
using System.Collections.Generic;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

#endregion

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Business Logic Layer of Movimiento
    /// </summary>
    public class MovimientoBLL : GenericBLL<Movimiento, MovimientoDAL, Int32, MovimientoFinder>
    {
        #region Constructors

        /// <summary>
        /// Constructor Method
        /// </summary>
        /// <param name="info">Login</param>
        public MovimientoBLL(LoginInfo info)
            : base(info)
        {
        }

        #endregion


        /// <summary>
        /// Binds the DAL to the shared mapper, so the query joins any transaction open on it. The
        /// empty list created first is replaced by the DAL result.
        /// </summary>
        public IList<Movimiento> SelectMovimientoByCuentaMes(MovimientoFinder Param)
        {
            MovimientoDAL movimientoDAL = new MovimientoDAL();
            movimientoDAL.Map = mapper;
            IList<Movimiento> lstMovimientos = new List<Movimiento>();
            lstMovimientos = movimientoDAL.SelectMovimientoByCuentaMes(Param);
            return lstMovimientos;
        }

        /// <summary>
        /// The DAL here is not bound to the mapper, unlike the query above.
        /// </summary>
        public Movimiento GetBalace(Movimiento p_intIdCuenta)
        {
            Movimiento balance = new Movimiento();
            MovimientoDAL mov = new MovimientoDAL();
            balance = mov.selectSaldoMov(p_intIdCuenta);
            return balance;
        }

        public void SendWithdrawalNotificationException(string cuenta, Int32 idmovimiento)
        {
            User userToSend = new User();
            UserFinder UserFinder = new UserFinder();
            UserDAL userdal = new UserDAL();
            UserFinder.Login = li.Login;
            userToSend = userdal.SelectUserByLogin(UserFinder);
            // The actor name stays empty if no user matches the current login.
            string actor = string.Empty;
            if (userToSend != null)
                actor = userToSend.Name;

            string cadenaConexion = SupplyTrack.Tools.ApplicationSettings.ConnectionString;
            string Area = "DW";
            string Accion = "Exception";

            System.Data.DataTable dt = MELTEMEX.SupplyTrack.Clases.clsNotificaciones.ConsultarConfiguracionNotificaciones(cadenaConexion,
                Area, Accion, li.IdCompany).Tables[0];

            // Builds a list that starts and ends with a comma. Regular rows append their Actor,
            // while customized rows add PER, and the ,PER, test keeps it from repeating. Regular
            // rows A and B plus two customized rows give ,A,B,PER,.
            string Destinatarios = ",";
            foreach (System.Data.DataRow dr in dt.Rows)
            {
                if (!Boolean.Parse(dr["Personalizada"].ToString()))
                    Destinatarios = Destinatarios + dr["Actor"].ToString() + ",";
                else
                    if (!Destinatarios.Contains(",PER,"))
                        Destinatarios += "PER,";
            }

            System.Data.DataTable dtMails = MELTEMEX.SupplyTrack.Clases.clsNotificaciones.ConsultarDestinatariosFinances(cadenaConexion,
                -1, Destinatarios, actor, li.IdCompany, Area).Tables[0];

            string correoDestino = string.Empty;
            string idiomaDestino = string.Empty;
            // Consecutive rows with the same IdiomaNotificacion are joined into one
            // comma-separated address list. When the language changes, the pending list is sent
            // and a new one starts. Rows ordered es, es, en, es send three mails, because only
            // adjacent rows are merged.
            foreach (System.Data.DataRow dr in dtMails.Rows)
            {
                if (dr["IdiomaNotificacion"].ToString() == idiomaDestino)
                {
                    correoDestino = correoDestino + dr["Email"].ToString() + ",";
                }
                else
                {
                    if (correoDestino != string.Empty)
                    {
                        SendMail(correoDestino, idiomaDestino, Accion, actor, Culture, li.IdCompany, cuenta, idmovimiento);
                        correoDestino = string.Empty;
                    }
                    idiomaDestino = dr["IdiomaNotificacion"].ToString();
                    correoDestino = correoDestino + dr["Email"].ToString() + ",";
                }
            }

            // Sends the last group, which the loop always leaves pending.
            if (correoDestino != string.Empty)
            {
                SendMail(correoDestino, idiomaDestino, Accion, actor, Culture, li.IdCompany, cuenta, idmovimiento);
            }
        }

      
        #region Private
		/// <summary>
		/// Builds a NewDataSet/Table XML document holding the account, the user, a link to the
		/// movement and the site address. It passes this to the notification sender together with
		/// the WithdrawalExceptionNotification XSLT and the sender address and SMTP server from app
		/// settings. The same TemplatePath variable is passed to both ref parameters.
		/// </summary>
		private void SendMail(string recipient, string language,
				string action, string user, string culture, int idCompany, string account, Int32 idmovimiento)
		{
			//Procesamiento del XML
			System.Xml.XmlDataDocument xmlProcesador = new System.Xml.XmlDataDocument();
			System.Xml.XmlElement Parametros = xmlProcesador.CreateElement("NewDataSet");
			System.Xml.XmlElement Parametro = xmlProcesador.CreateElement("Table");

			System.Xml.XmlElement URLSitio = xmlProcesador.CreateElement("URLSitioEstilo");
			URLSitio.InnerText = System.Configuration.ConfigurationSettings.AppSettings["DirSitio"].ToString();
			System.Xml.XmlElement objUPLoadUser = xmlProcesador.CreateElement("User");
			objUPLoadUser.InnerText = user;
			System.Xml.XmlElement objUPLoadAccount = xmlProcesador.CreateElement("Account");
			objUPLoadAccount.InnerText = account;
			System.Xml.XmlElement objUPLoadUrl = xmlProcesador.CreateElement("Url");
			objUPLoadUrl.InnerText = Urls.Deposito_RetiroMovimiento(idmovimiento);
			Parametro.AppendChild(objUPLoadAccount);
			Parametro.AppendChild(objUPLoadUser);
			Parametro.AppendChild(objUPLoadUrl);
			Parametro.AppendChild(URLSitio);

			Parametros.AppendChild(Parametro);
			xmlProcesador.AppendChild(Parametros);

			//Procesamiento del mensaje
			string TemplatePath = string.Empty;

			//Mensaje a utilizar sin facturas inpo-expo
			string mensaje = Resources.SupplyTrack.WithdrawalWithoutImpoExpo;

			//Se envia el correo con los detalles.
			MELTEMEX.SupplyTrack.Clases.clsNotificaciones.EnviarNotificacionCritico(
					System.Configuration.ConfigurationSettings.AppSettings["MailFrom"].ToString(),
					recipient, mensaje, xmlProcesador, System.Web.HttpContext.Current.Server.MapPath("~/Recursos/Plantillas/WithdrawalExceptionNotification.xslt")
					, language, System.Configuration.ConfigurationSettings.AppSettings["SMTPServer"].ToString(),
					false, null, this.li.Culture, this.li.Login, li.IdCompany, System.Configuration.ConfigurationSettings.AppSettings["DirSitio"].ToString(),
					ref TemplatePath, ref TemplatePath, null, false);

		}
		#endregion
    }
}
