/*
 * Business-layer operations for material rejections: inserting rejection headers and lines,
 * reading lookup lists, finding recipients and mailing rejection notices over SMTP. Most data
 * methods create a fresh WMSRejectionDAL, point its Map at the inherited mapper, and run one DAL
 * call between BeginTransaction and CommitTransaction. On failure they roll back if a session is
 * open and rethrow as SupplyTrackUnhandledException with the connection, login and current request
 * URL. The notification methods call selectEmail and selectRejection, flatten the first rejection
 * row into a '|' and '&' delimited string, and render it through ConvertToHTMLTable. Every mail
 * setting is read from appSettings at send time.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using SupplyTrack.Tools;
using System.Configuration;
using System.Net.Mail;
using System.Net;
using System.Resources;
using System.Reflection;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// The DAL calls run on the mapper session this class inherits, because each method assigns
    /// that mapper to the DAL's Map before calling it.
    /// </summary>
    public class WMSRejectionBLL : GenericBLL<WMSRejection, WMSRejectionDAL, int, SupplyTrack.Objects.WMSRejection>
    {

        /// <summary>
        /// Assigned only when a send fails, and rebuilt on each failure to look up the localized
        /// error text.
        /// </summary>
        protected ResourceManager LocRM;
        public WMSRejectionBLL(LoginInfo info)
            : base(info)
        {
        }

        /// <summary>
        /// Writes the value returned by dal.Insert into the caller's object as IdRejection and also
        /// returns it, so the caller's instance carries the new id afterwards.
        /// </summary>
        public Int32 InsertWMSRejection(WMSRejection WMSRejection)
        {
            WMSRejectionDAL dal = new WMSRejectionDAL();
            // Without this the DAL would not share the session whose transaction is begun and
            // committed below.
            dal.Map = mapper;
            try
            {
                mapper.BeginTransaction();
                try
                {
                     WMSRejection.IdRejection = dal.Insert(WMSRejection);
                }
                catch (Exception ex)
                {
                    // Any DAL error is rewrapped as a plain Exception carrying its location, so it
                    // always reaches the general handler below and never the SupplyTrackException
                    // one.
                    throw new Exception("Error - Tier:DAL; Location:WMSRejectionBLL.cs; Class:WMSRejectionDAL; Method:Insert;\n" + ex.Message);
                }

                // The commit is reached only if the insert returned normally, so a failed insert
                // is never committed.
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException e)
            {
                // The rollback is guarded because the failure may have happened before a session
                // was opened.
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw e;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                // This needs a live web request, since the request URL comes from
                // HttpContext.Current.
                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }

            return WMSRejection.IdRejection;
        }
        /// <summary>
        /// Inserts a rejection line through the same transaction pattern. It overwrites the
        /// caller's IdRejection with whatever insertLineRejection returns and returns that value.
        /// </summary>
        public Int32 InsertLineRejection(WMSRejection WMSRejection)
        {
            WMSRejectionDAL dal = new WMSRejectionDAL();
            dal.Map = mapper;
            try
            {
                mapper.BeginTransaction();
                try
                {
                    WMSRejection.IdRejection = dal.insertLineRejection(WMSRejection);
                }
                catch (Exception ex)
                {
                    throw new Exception("Error - Tier:DAL; Location:WMSRejectionBLL.cs; Class:WMSRejectionDAL; Method:InsertLineRejection;\n" + ex.Message);
                }

                mapper.CommitTransaction();
            }
            catch (SupplyTrackException e)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw e;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }

            return WMSRejection.IdRejection;
        }

        /// <summary>
        /// Rows are separated by '|' and cells by '&amp;', and each cell is HTML-encoded. For
        /// example, "Part&amp;Qty|Bolt&amp;5" gives
        /// &lt;Table&gt;&lt;tr&gt;&lt;td&gt;Part&lt;/td&gt;&lt;td&gt;Qty&lt;/td&gt;&lt;/tr&gt;&lt;tr&gt;&lt;td&gt;Bolt&lt;/td&gt;&lt;td&gt;5&lt;/td&gt;&lt;/tr&gt;&lt;/Table&gt;.
        /// </summary>
        private string ConvertToHTMLTable(string values)
        {
            string strTable = "<Table>";
            // An empty input still splits into one element, which yields one row holding one empty
            // cell.
            string[] strRows = values.Split('|');
            int rows = strRows.Length;

            for (int i = 0; i <= rows - 1; i++)
            {
                // A cell value that contains '&' or '|' is split here as well, so it lands in
                // extra cells or rows.
                string[] strColumns = strRows[i].Split('&');
                int columns = strColumns.Length;

                strTable = strTable + "<tr>";

                for (int j = 0; j <= columns - 1; j++)
                    strTable = strTable + "<td>" + HttpUtility.HtmlEncode(strColumns[j]) + "</td>";

                strTable = strTable + "</tr>";
            }
            strTable = strTable + "</Table>";

            return strTable;
        }

        /// <summary>
        /// Mails one rejection notice to the address found by selectEmail. The recipient lookup and
        /// the rejection lookup each run in their own transaction before any mail is built.
        /// </summary>
        public void SendNotification(WMSRejection wmsRejection)
        {
            // If no email record is found, selectEmail returns an empty string, and that value is
            // passed on as the recipient.
            string to = selectEmail(wmsRejection);
            IList<WMSRejection> lstRejection = new List<WMSRejection>();
            lstRejection = selectRejection(wmsRejection);
            string strTable = string.Empty;
            string Message = string.Empty;
            // Only the exact culture "en-US" gets English text. Every other value, including null,
            // gets the Spanish subject and headers.
            if (wmsRejection.Culture == "en-US")
            {
                Message = "Rejection Material";
                strTable = "Part&Quantity&Status&Comments|";

            }
            else
            {
                Message = "Material Rechazado";
                strTable = "Parte&Cantidad&Estatus&Comentarios|";

            }
            // The header row and this single data row become the table. At least one rejection row
            // is required, because only index 0 is read and later rows are ignored.
            strTable = strTable + lstRejection[0].Descripcion + "&" + lstRejection[0].Quantity + "&" + lstRejection[0].Status + "&" + lstRejection[0].Comments;


            string strBody = string.Empty;
            strBody = "<h1>" + Message + "</h1><br>";
            strBody = strBody + ConvertToHTMLTable(strTable) + "</br></br>";

            // The subject is the same Message that also appears as the <h1> heading of the body.
            MailMessage newMail = new MailMessage(
                ConfigurationSettings.AppSettings["MailFrom"],
                to,
                Message,
                strBody
            );

            newMail.IsBodyHtml = true;

            // int.Parse throws if MailPort is missing or not numeric. That happens here, outside
            // the try below, so it is not turned into the localized validation error.
            SmtpClient smtp = new SmtpClient(
                ConfigurationSettings.AppSettings["SMTPServer"],
                int.Parse(ConfigurationSettings.AppSettings["MailPort"])
            );

            // Credentials are attached only when MailAuthentication parses to exactly 1. Any other
            // integer sends without them.
            if (int.Parse(ConfigurationSettings.AppSettings["MailAuthentication"]) == 1)
            {
                smtp.Credentials = new NetworkCredential(
                    ConfigurationSettings.AppSettings["MailUser"],
                    ConfigurationSettings.AppSettings["MailPassword"]
                );
            }

            try
            {
                smtp.Send(newMail);
            }
            catch
            {
                string exception;
                // Any send failure is replaced by a SupplyTrackValidationException holding the
                // resource string ErrorNotificacionCorreo. The resource base name comes from
                // AppStrings in this assembly, and the original exception is not kept.
                LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"],
                    Assembly.GetExecutingAssembly());
                exception = string.Empty;
                exception = LocRM.GetString("ErrorNotificacionCorreo");
                throw new SupplyTrackValidationException(exception);
            }
            finally
            {
                // The message is disposed whether or not the send succeeded.
                newMail.Dispose();
            }
        }

        /// <summary>
        /// Sends one separate message to each comma-separated address in StringMail, with the same
        /// content as the single-recipient overload.
        /// </summary>
        public void SendNotification(WMSRejection wmsRejection, string StringMail)
        {
            // Pieces are used as they are, without trimming or dropping empty entries, so "a@x,
            // b@y" passes " b@y" with its leading space.
            string[] words = StringMail.Split(',');

            foreach (string word in words)
            {
                string to = word;
                IList<WMSRejection> lstRejection = new List<WMSRejection>();
                // The rejection rows are queried again for every recipient, each time in its own
                // transaction.
                lstRejection = selectRejection(wmsRejection);
                string strTable = string.Empty;
                string Message = string.Empty;
                if (wmsRejection.Culture == "en-US")
                {
                    Message = "Rejection Material";
                    strTable = "Part&Quantity&Status&Comments|";

                }
                else
                {
                    Message = "Material Rechazado";
                    strTable = "Parte&Cantidad&Estatus&Comentarios|";

                }
                strTable = strTable + lstRejection[0].Descripcion + "&" + lstRejection[0].Quantity + "&" + lstRejection[0].Status + "&" + lstRejection[0].Comments;


                string strBody = string.Empty;
                strBody = "<h1>" + Message + "</h1><br>";
                strBody = strBody + ConvertToHTMLTable(strTable) + "</br></br>";

                MailMessage newMail = new MailMessage(
                    ConfigurationSettings.AppSettings["MailFrom"],
                    to,
                    Message,
                    strBody
                );

                newMail.IsBodyHtml = true;

                SmtpClient smtp = new SmtpClient(
                    ConfigurationSettings.AppSettings["SMTPServer"],
                    int.Parse(ConfigurationSettings.AppSettings["MailPort"])
                );

                if (int.Parse(ConfigurationSettings.AppSettings["MailAuthentication"]) == 1)
                {
                    smtp.Credentials = new NetworkCredential(
                        ConfigurationSettings.AppSettings["MailUser"],
                        ConfigurationSettings.AppSettings["MailPassword"]
                    );
                }

                try
                {
                    // A failure on one address throws out of the loop, so later addresses get
                    // nothing while earlier ones have already been sent.
                    smtp.Send(newMail);
                }
                catch
                {
                    string exception;
                    LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"],
                        Assembly.GetExecutingAssembly());
                    exception = string.Empty;
                    exception = LocRM.GetString("ErrorNotificacionCorreo");
                    throw new SupplyTrackValidationException(exception);
                }
                finally
                {
                    newMail.Dispose();
                }
            }
        }


        /// <summary>
        /// Returns the Email of the record the DAL finds for this rejection, or an empty string
        /// when it returns null.
        /// </summary>
        public string selectEmail(WMSRejection wmsRejection)
        {
            WMSRejectionDAL WMSRejection = new WMSRejectionDAL();
            WMSRejection obj = new WMSRejection();
            WMSRejection.Map = mapper;
            string email = string.Empty;
            try
            {
                mapper.BeginTransaction();

                try
                {
                    obj = WMSRejection.selectEmail(wmsRejection);
                    // The null check is what turns "no record" into an empty string rather than an
                    // exception.
                    if (obj != null)
                        email = obj.Email;
                }
                catch (Exception ex)
                {
                    throw new Exception("Error - Tier:DAL; Location:WMSRejectionBLL.cs; Class:WMSRejectionDAL; Method:selectEmail;\n" + ex.Message);

                }
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException e)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw e;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }

            // The returned value is set only after a commit; any failure throws instead.
            return email;
        }

        /// <summary>
        /// Returns the rejection rows the DAL selects for the given rejection. The notification
        /// methods use only the first row.
        /// </summary>
        public IList<WMSRejection> selectRejection(WMSRejection wmsRejection)
        {
            WMSRejectionDAL WMSRejection = new WMSRejectionDAL();
            WMSRejection obj = new WMSRejection();
            WMSRejection.Map = mapper;
            IList<WMSRejection> lstWMSRejection = new List<WMSRejection>();
            try
            {
                mapper.BeginTransaction();

                try
                {
                    // Whatever the DAL returns, including null, replaces the empty list created
                    // above.
                    lstWMSRejection = WMSRejection.selectRejection(wmsRejection);
                }
                catch (Exception ex)
                {
                    throw new Exception("Error - Tier:DAL; Location:WMSRejectionBLL.cs; Class:WMSRejectionDAL; Method:selectEmail;\n" + ex.Message);

                }
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException e)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw e;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }

            return lstWMSRejection;
        }

        /// <summary>
        /// Reads the account list for the given rejection inside a transaction and returns the
        /// DAL's list unchanged.
        /// </summary>
        public IList<WMSRejection> selectAccount(WMSRejection wmsRejection)
        {
            WMSRejectionDAL WMSRejection = new WMSRejectionDAL();
            IList<WMSRejection> lstWMSRejection = new List<WMSRejection>();
            WMSRejection.Map = mapper;
            try
            {
                mapper.BeginTransaction();

                try
                {
                    lstWMSRejection = WMSRejection.selectAccount(wmsRejection);
                }
                catch (Exception ex)
                {
                    throw new Exception("Error - Tier:DAL; Location:WMSRejectionBLL.cs; Class:WMSRejectionDAL; Method:selectAccount;\n" + ex.Message);

                }
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException e)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw e;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }

            return lstWMSRejection;
        }

        /// <summary>
        /// Reads the sub-account list for the given rejection, with the same transaction, rollback
        /// and wrapping behavior as selectAccount.
        /// </summary>
        public IList<WMSRejection> selectSubAccount(WMSRejection wmsRejection)
        {
            WMSRejectionDAL WMSRejection = new WMSRejectionDAL();
            IList<WMSRejection> lstWMSRejection = new List<WMSRejection>();
            WMSRejection.Map = mapper;
            try
            {
                mapper.BeginTransaction();

                try
                {
                    lstWMSRejection = WMSRejection.selectSubAccount(wmsRejection);
                }
                catch (Exception ex)
                {
                    throw new Exception("Error - Tier:DAL; Location:WMSRejectionBLL.cs; Class:WMSRejectionDAL; Method:selectSubAccount;\n" + ex.Message);

                }
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException e)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw e;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }

            return lstWMSRejection;
        }

        /// <summary>
        /// Reads cost centers filtered by company id, following the same single-call transaction
        /// pattern.
        /// </summary>
        public IList<WMSRejection> selectCostCenter(int idCompany)
        {
            WMSRejectionDAL WMSRejection = new WMSRejectionDAL();
            WMSRejection.Map = mapper;
            IList<WMSRejection> lstWMSRejection = new List<WMSRejection>();
            try
            {
                mapper.BeginTransaction();

                try
                {
                    lstWMSRejection = WMSRejection.selectCostCenter(idCompany);
                }
                catch (Exception ex)
                {
                    throw new Exception("Error - Tier:DAL; Location:WMSRejectionBLL.cs; Class:WMSRejectionDAL; Method:selectCostCenter;\n" + ex.Message);

                }
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException e)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw e;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }

            return lstWMSRejection;
        }

        /// <summary>
        /// Reads lines for the given company id, following the same single-call transaction
        /// pattern.
        /// </summary>
        public IList<WMSRejection> selectLine(int idCompany)
        {
            WMSRejectionDAL WMSRejection = new WMSRejectionDAL();
            IList<WMSRejection> lstWMSRejection = new List<WMSRejection>();
            WMSRejection.Map = mapper;
            try
            {
                mapper.BeginTransaction();

                try
                {
                    lstWMSRejection = WMSRejection.selectLine(idCompany);
                }
                catch (Exception ex)
                {
                    throw new Exception("Error - Tier:DAL; Location:WMSRejectionBLL.cs; Class:WMSRejectionDAL; Method:selectLine;\n" + ex.Message);

                }
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException e)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw e;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }

            return lstWMSRejection;
        }

        /// <summary>
        /// Reads the local list with no filter argument, inside a transaction.
        /// </summary>
        public IList<WMSRejection> selectLocal()
        {
            WMSRejectionDAL WMSRejection = new WMSRejectionDAL();
            IList<WMSRejection> lstWMSRejection = new List<WMSRejection>();
            WMSRejection.Map = mapper;
            try
            {
                mapper.BeginTransaction();

                try
                {
                    lstWMSRejection = WMSRejection.selectLocal();
                }
                catch (Exception ex)
                {
                    throw new Exception("Error - Tier:DAL; Location:WMSRejectionBLL.cs; Class:WMSRejectionDAL; Method:selectLocal;\n" + ex.Message);

                }
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException e)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw e;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }

            return lstWMSRejection;
        }

        /// <summary>
        /// Reads the observation list with no filter argument, inside a transaction.
        /// </summary>
        public IList<WMSRejection> selectObservations()
        {
            WMSRejectionDAL WMSRejection = new WMSRejectionDAL();
            IList<WMSRejection> lstWMSRejection = new List<WMSRejection>();
            WMSRejection.Map = mapper;
            try
            {
                mapper.BeginTransaction();

                try
                {
                    lstWMSRejection = WMSRejection.selectObservations();
                }
                catch (Exception ex)
                {
                    throw new Exception("Error - Tier:DAL; Location:WMSRejectionBLL.cs; Class:WMSRejectionDAL; Method:selectObservations;\n" + ex.Message);

                }
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException e)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw e;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }

            return lstWMSRejection;
        }

        #region Notificaciones

        /// <summary>
        /// Returns the contact rows for reception idRecepcion and action accion. It returns null
        /// when the notification settings leave no actor codes once personalized rows are folded
        /// and SCL is removed. No transaction or rollback is used here.
        /// </summary>
        public System.Data.DataTable GetUserMailActors(int idRecepcion, string accion)
        {
            try
            {
                // Both queries below receive this connection string directly instead of going
                // through the mapper.
                string strConectionString = ApplicationSettings.ConnectionString;

                // Consulta la configuración de notificaciones del rol y acción especifica
                DataTable dtConfiguracion = MELTEMEX.SupplyTrack.Clases.clsNotificaciones.ConsultarConfiguracionNotificaciones(strConectionString, "RW", accion,idCompany).Tables[0];

                // Consulta los correos de los actores a notificar
                string User = ",";
                // Builds a comma-wrapped code list. For example, rows (SUP, not personalized),
                // (any, personalized), (SCL, not personalized) give ",SUP,PER,SCL,", which the
                // Replace below turns into ",SUP,PER,".
                foreach (System.Data.DataRow row in dtConfiguracion.Rows)
                {
                    // Personalizada must hold text that Boolean.Parse accepts, such as "True" or
                    // "False", or a FormatException ends up wrapped as unhandled. Personalized
                    // rows add PER only once, checked through the ",PER," substring.
                    if (!Boolean.Parse(row["Personalizada"].ToString()))
                        User += row["Actor"].ToString() + ",";
                    else
                        if (!User.Contains(",PER,"))
                            User += "PER,";
                }
                
                // Every "SCL," substring is removed, so SCL actors never reach the recipient
                // query.
                User = User.Replace("SCL,", string.Empty);

                // A lone comma means no rows, or only SCL actors, so the contact query is skipped.
                if (User == ",")
                    return null;
                   

                // Consulta los correos y sus configuraciones de notificación 
                DataTable dtContactos = MELTEMEX.SupplyTrack.Clases.clsNotificaciones.ConsultarDestinatariosRecepcionUbicacion(strConectionString, idRecepcion, User, login, idCompany).Tables[0];
               
                

                // Only the first table of the returned DataSet is handed back.
                return dtContactos;
            }
            catch (SupplyTrackException e)
            {
                // Exceptions that are already SupplyTrack ones pass through without being wrapped
                // again.
                throw e;
            }
            catch (Exception ex)
            {
                // Like the other methods, this requires HttpContext.Current to be set for the
                // request URL.
                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Looks up a rejection by its IdRejection. No mapper is assigned, and there is no
        /// transaction or exception wrapping, so DAL errors reach the caller as they are thrown.
        /// </summary>
        public WMSRejection SelectWMSRejectionByIdrejection(WMSRejection objWMSRejection)
        {
            WMSRejectionDAL wMSRejectionDAL = new WMSRejectionDAL();

            return wMSRejectionDAL.SelectWMSRejectionByIdRejection(objWMSRejection);
        }

        #endregion





    }




}
