/*
 * Lets a signed-in user change their password. Page_Load sets the thread culture from the session
 * and, on the first request, puts localized texts on the validators and the button. It also sends
 * users without the ModificarPassword permission to noacceso.aspx. On submit, btnAplicar_Click
 * checks the typed current password with verificaPws, stores a new hash through UserBLL and then
 * calls EnviarNotificacion. That method loads notification configuration and data, turns the data
 * set into XML with extra tags and sends it through GeneralContentBLL with an XSLT template. LocRM
 * is rebuilt in Page_Load on every request, and the click handlers rely on that, since Page_Load
 * runs before control events in the page lifecycle.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Threading;
using System.Resources;
using System.Reflection;
using System.Globalization;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Xml;
using Microsoft.ApplicationBlocks.Data;
using SupplyTrack;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

namespace MiroTix.Forms
{
    public partial class CambiarPassword : SupplyTrackPage
    {
        #region Variables
        /// <summary>
        /// Resource lookup for localized strings; it is not kept across postbacks, so Page_Load
        /// creates it again on every request from the AppStrings setting and the executing
        /// assembly.
        /// </summary>
        protected ResourceManager LocRM;

        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        protected System.Web.UI.ScriptManager scriptManager;
        protected System.Web.UI.HtmlControls.HtmlTableCell tdCeldaIzq;
        protected System.Web.UI.UpdatePanel updData;
        protected System.Web.UI.WebControls.TextBox txtPwdActual;
        protected System.Web.UI.WebControls.TextBox txtPwdNuevo;
        protected System.Web.UI.WebControls.RequiredFieldValidator reqCampo;
        protected System.Web.UI.WebControls.CompareValidator compPwdNuevo;
        protected System.Web.UI.WebControls.TextBox txtRPwdNuevo;
        protected System.Web.UI.WebControls.RequiredFieldValidator reqCampo2;
        protected System.Web.UI.WebControls.CompareValidator cmpValidator;
        protected System.Web.UI.WebControls.Button btnAplicar;
        protected System.Web.UI.WebControls.Label lblMesage;
        protected System.Web.UI.WebControls.CustomValidator CustomValidator1;
        protected System.Web.UI.WebControls.ValidationSummary ValidationSummary1;
        protected System.Web.UI.HtmlControls.HtmlTableCell tdCeldaDer;
        #endregion

        #region Page_Load
        protected void Page_Load(object sender, System.EventArgs e)
        {
            try
            {
                // CreateSpecificCulture turns a neutral name such as "es" into a specific culture
                // for number and date formatting, while the UI culture may stay neutral for
                // resource lookup; a missing Session["culture"] makes these calls throw, and the
                // catch below does not handle that exception type.
                Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture((string)Session["culture"]);
                Thread.CurrentThread.CurrentUICulture = new CultureInfo((string)Session["culture"]);
                LocRM = new System.Resources.ResourceManager(System.Configuration.ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());
                // Texts and the permission check run only on the first request; on postbacks the
                // validators and the button keep their texts through view state.
                if (!this.IsPostBack)
                {
                    btnAplicar.Text = LocRM.GetString("Aplicar");
                    reqCampo.ErrorMessage = LocRM.GetString("reqRequerido");
                    reqCampo.ToolTip = LocRM.GetString("reqRequerido1");
                    reqCampo2.ErrorMessage = LocRM.GetString("reqRequerido");
                    reqCampo2.ToolTip = LocRM.GetString("reqRequerido1");
                    cmpValidator.ErrorMessage = LocRM.GetString("custPwdInvalido");
                    cmpValidator.ToolTip = LocRM.GetString("custPwdInvalido");
                    compPwdNuevo.ErrorMessage = LocRM.GetString("PasswordInvalido");
                    compPwdNuevo.ToolTip = LocRM.GetString("PasswordInvalido");
                    // The role is identified by the numeric value of the permission written as
                    // text; without that role the user is redirected before the form can be used.
                    if (new SupplyTrack.BLL.SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole(((int)SupplyTrack.PermissionType.ModificarPassword).ToString()) == false)
                        Response.Redirect("noacceso.aspx");
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                // Marking the custom validator invalid makes the page invalid and shows the
                // message through the validation summary.
                CustomValidator1.ErrorMessage = ex.Message;
                CustomValidator1.IsValid = false;
            }        	
        }
        #endregion
        #region Eventos
        private void lnkAplicar_Click(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// The update runs only after verificaPws succeeds, and the notification is attempted only
        /// after the update.
        /// </summary>
        protected void btnAplicar_Click(object sender, System.EventArgs e)
        {
            // the typed current password must be the user's; the new one is stored as its hash with the user's salt
            string login = getLoginInfo().Login;
            // On a wrong current password the handler leaves the message on CustomValidator1 and
            // returns, so nothing is written.
            if (!verificaPws(login, txtPwdActual.Text)) { CustomValidator1.ErrorMessage = LocRM.GetString("custPwdInvalido"); CustomValidator1.IsValid = false; return; }
            SupplyTrack.BLL.UserBLL userBLL = new SupplyTrack.BLL.UserBLL(getLoginInfo());
            // The salt is read back from the stored user and falls back to an empty string when it
            // is null; the new password date is the server's local time.
            userBLL.Update(new User { Login = login, PaswordHash = PasswordTool.CreatePasswordHash(txtPwdNuevo.Text, userBLL.Select(login).Salt ?? string.Empty), PasswordDate = DateTime.Now });
            EnviarNotificacion("Modificar", "desarrollo", "<password>");
        }
        #endregion

        #region Métodos
        /// <summary>
        /// Returns true only when the SHA1 hash of the typed password followed by the user's salt
        /// equals the stored hash returned by GT_CheckPassword; for password "abc" and salt "x1"
        /// the text hashed is "abcx1". An empty typed password is not hashed, so the comparison
        /// uses an empty string instead of a hash. Only SupplyTrackValidationException is caught;
        /// any other error propagates once the finally block has run, for example when the
        /// procedure returns no row for the login and GetString finds no current row.
        /// </summary>
        private bool verificaPws(string login, string pwd)
        {
            bool correcto = false;
            SqlConnection conn = new SqlConnection(ApplicationSettings.ConnectionString);
            try
            {
                // The procedure's first row must hold the stored hash in column 0 and the salt in
                // column 1; both are read as strings, so a null in either column throws.
                DataTableReader dr =
                 SqlHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "GT_CheckPassword",
                                                            new SqlParameter("@login", login)).CreateDataReader();
                dr.Read();
                string passOculto = dr.GetString(0);
                string sal = dr.GetString(1);
                dr.Close();
                string passClaro = string.Empty;
                string passOcultoPagina = string.Empty;
                if (!pwd.Equals(string.Empty))
                {
                    passClaro = pwd + sal;
                    // HashPasswordForStoringInConfigFile returns the digest as uppercase
                    // hexadecimal, and Equals is case-sensitive, so the stored hash must be in
                    // that same form to match.
                    passOcultoPagina = System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(passClaro, "SHA1");
                }
                correcto = passOcultoPagina.Equals(passOculto);
            }
            catch (SupplyTrackValidationException ex)
            {
                CustomValidator1.ErrorMessage = ex.Message;
                CustomValidator1.IsValid = false;
            }
            finally
            {
                conn.Close();
            }
            return correcto;
        }

        #region Notificacion
        /// <summary>
        /// Builds and sends the notification for the given action. It reads the configuration rows
        /// for category "CU", this action and the company in session, and returns at once when
        /// there are none. It then loads one data row for the login and entity, writes the given
        /// password into that row and converts the whole data set to XML for the template. Only
        /// SupplyTrackValidationException is caught.
        /// </summary>
        private void EnviarNotificacion(string accion, string login, string password)
        {
            try
            {
                //Encontrar la lista de correos a los que se tiene que enviar la notificación.
                LoginInfo loginInfo = getLoginInfo();
                string conexion = ApplicationSettings.ConnectionString;

                DataTable tblConfigNot = MELTEMEX.SupplyTrack.Clases.clsNotificaciones.ConsultarConfiguracionNotificaciones(conexion, "CU", accion, Int32.Parse(Session["IdCompania"].ToString())).Tables[0];
                if (tblConfigNot.Rows.Count == 0)
                    return;//Si no existe configuracion para esta nofiticación, la terminamos.
                int id;
                // Session["Tipo"] is read only when IdEntidad is present; the entity id is used
                // unless the type is "C". For example, IdEntidad 7 with Tipo "P" gives 7, while
                // Tipo "C" or no IdEntidad gives the company id.
                if (Session["IdEntidad"] != null && Session["Tipo"].ToString() != "C")
                {
                    id = int.Parse(Session["IdEntidad"].ToString());
                }
                else
                {
                    id = int.Parse(Session["IdCompania"].ToString());
                }
                DataSet ds = MELTEMEX.SupplyTrack.Clases.clsNotificaciones.ConsultarDatosNotificacionCreacionUsuarios(conexion, login, User.Identity.Name, int.Parse(Session["IdCompania"].ToString()), id);
                // Only the first row of the first table is used, and an empty result throws here.
                DataRow newRow = ds.Tables[0].Rows[0];
                // The write goes into the data set itself, so the value appears in the XML built
                // from ds below.
                newRow["U_Password"] = password;
                //Creamos una tabla para no repetir DataRows.
                DataTable tblEmails = new DataTable();
                tblEmails.Columns.Add(new DataColumn("Login", typeof(string)));
                tblEmails.Columns.Add(new DataColumn("Email", typeof(string)));
                tblEmails.Columns.Add(new DataColumn("IdiomaNotificacion", typeof(string)));
                tblEmails.PrimaryKey = new DataColumn[] { tblEmails.Columns["Email"] };

                DataRow dr;
                bool existeSCL = false;//Determina si el correo de cliente debe ser copiado (cc) a la compañía logística

                //Poner la Configuración de la notificación
                foreach (DataRow rowConfigNot in tblConfigNot.Rows)
                {
                    // bool.Parse accepts only "True" or "False", ignoring letter case and
                    // surrounding spaces; any other text throws a FormatException, which is not
                    // caught here.
                    if (!bool.Parse(rowConfigNot["Personalizada"].ToString()))
                    {
                        switch (rowConfigNot["Actor"].ToString())
                        {
                            case "U":
                                if (newRow["U_Email"].ToString() != string.Empty)
                                    if (!tblEmails.Rows.Contains(newRow["U_Email"].ToString()))
                                    {
                                        dr = tblEmails.NewRow();
                                        dr["Login"] = newRow["U_Login"];
                                        dr["Email"] = newRow["U_Email"];
                                        dr["IdiomaNotificacion"] = newRow["U_IdiomaNotificacion"];
                                        tblEmails.Rows.Add(dr);
                                    }
                                break;
                            case "EU":
                                if (newRow["EU_Email"].ToString() != string.Empty)
                                    if (!tblEmails.Rows.Contains(newRow["EU_Email"].ToString()))
                                    {
                                        dr = tblEmails.NewRow();
                                        dr["Login"] = newRow["EU_Login"];
                                        dr["Email"] = newRow["EU_Email"];
                                        dr["IdiomaNotificacion"] = newRow["EU_IdiomaNotificacion"];
                                        tblEmails.Rows.Add(dr);
                                    }
                                break;
                            case "COM":
                                if (newRow["COM_Email"].ToString() != string.Empty)
                                    if (!tblEmails.Rows.Contains(newRow["COM_Email"].ToString()))
                                    {
                                        dr = tblEmails.NewRow();
                                        dr["Login"] = newRow["COM_Login"];
                                        dr["Email"] = newRow["COM_Email"];
                                        dr["IdiomaNotificacion"] = newRow["COM_IdiomaNotificacion"];
                                        tblEmails.Rows.Add(dr);
                                    }
                                break;
                            case "URG":
                                if (newRow["URG_Email"].ToString() != string.Empty)
                                    if (!tblEmails.Rows.Contains(newRow["URG_Email"].ToString()))
                                    {
                                        dr = tblEmails.NewRow();
                                        dr["Login"] = newRow["URG_Login"];
                                        dr["Email"] = newRow["URG_Email"];
                                        dr["IdiomaNotificacion"] = newRow["URG_IdiomaNotificacion"];
                                        tblEmails.Rows.Add(dr);
                                    }
                                break;
                            case "SCL":
                                // The SCL actor adds no address; it only turns on the flag passed
                                // as existeSCL to every send below.
                                existeSCL = true;
                                break;
                        }
                    }
                    else
                    {
                        if (rowConfigNot["Actor"].ToString() != string.Empty)
                            if (!tblEmails.Rows.Contains(rowConfigNot["Actor"].ToString()))
                            {
                                dr = tblEmails.NewRow();
                                dr["Login"] = string.Empty;
                                dr["Email"] = rowConfigNot["Actor"].ToString();
                                dr["IdiomaNotificacion"] = rowConfigNot["IdiomaNotificacion"].ToString();
                                tblEmails.Rows.Add(dr);
                            }
                    }
                }

                ds.EnforceConstraints = false;
                
                //Convertimos el DataSet a un XmlDataDocumento
                XmlDataDocument xmlNotificacion = new XmlDataDocument(ds);


                // In a data set's XML each row becomes an element named after its table; this
                // selects the first one, which is the row held in newRow when the first table
                // carries the name Table; if no such element exists, xmlEntity is null and the
                // AppendChild below throws.
                XmlNode xmlEntity = xmlNotificacion.SelectSingleNode("//Table");

                //Añadir tags adicionales al xml
                XmlElement xmlNewTag = xmlNotificacion.CreateElement("URLSitio");
                xmlNewTag.InnerText = System.Configuration.ConfigurationSettings.AppSettings["DirSitio"];
                xmlEntity.AppendChild(xmlNewTag);

                xmlNewTag = xmlNotificacion.CreateElement("URLSitioEstilo");
                xmlNewTag.InnerText = System.Configuration.ConfigurationSettings.AppSettings["DirSitio"];
                xmlEntity.AppendChild(xmlNewTag);
                
                xmlNewTag = xmlNotificacion.CreateElement("AccionRealizada");
                xmlNewTag.InnerText = accion;
                xmlEntity.AppendChild(xmlNewTag);

                #region Enviar Notificación por Email
                #region Datos para Email
                string Subject = LocRM.GetString("NotificacionCambioPassword");
                string eMailFrom = ConfigurationSettings.AppSettings["SupportEMail"].ToString();
                string mensaje = string.Empty;
                string culture = Session["Culture"].ToString();
                string[] Mails = eMailFrom.Split(',');
                Settings config = new Settings();
                config = getSettingsObject();
                // When company settings exist, PreSubjectText and a space are put in front of the
                // subject: "[QA]" with "Cambio" gives "[QA] Cambio"; when getSettingsObject
                // returns null, the subject stays as loaded.
                Subject = Subject.Insert(0, config != null ? config.PreSubjectText + " " : string.Empty);
                #endregion
                // One send is made per SupportEMail entry, each with the row's URG_Email as first
                // argument, the same XML and template, the SMTP server and site address from app
                // settings, and the SCL flag; gcBLL's MessageExeption and CorreosExeption are read
                // only after the loop.
                SupplyTrack.BLL.GeneralContentBLL gcBLL = new SupplyTrack.BLL.GeneralContentBLL(loginInfo);

                //Enviar notificacion
                foreach (string mail in Mails)
                {
                    //Tomamos el XMLDataDocument para enviar mensaje
                    mensaje = gcBLL.EnviarNotificacion(
                            newRow["URG_Email"].ToString(), mail, Subject, xmlNotificacion,
                            Server.MapPath("../Recursos/Plantillas/NotificacionCreacionUsuario.xslt"),
                            culture, ConfigurationSettings.AppSettings["SMTPServer"], existeSCL,
                            loginInfo.Culture, loginInfo.Login, loginInfo.IdCompany,
                            System.Configuration.ConfigurationSettings.AppSettings["DirSitio"]);
                }
                if (gcBLL.MessageExeption != string.Empty) //Quiere decir que no todos enviaron el correo.
                {
                    if (gcBLL.CorreosExeption == string.Empty)//Verificamos si no se envia en el CC
                        lblMesage.Text = gcBLL.MessageExeption;
                    else
                        lblMesage.Text = gcBLL.MessageExeption + gcBLL.CorreosExeption;
                }
                #endregion
            }
            catch (SupplyTrackValidationException ex)
            {
                // The message shown is taken two levels down the exception's inner-exception
                // chain.
                CustomValidator1.ErrorMessage = ex.InnerException.InnerException.Message;
                CustomValidator1.IsValid = false;
            }
        }
        #endregion

        /// <summary>
        /// Selects settings with a filter whose only set field is the current user's company,
        /// through a SettingsBLL built on a newly created LoginInfo; it returns the first match, or
        /// null when there is none.
        /// </summary>
        private Settings getSettingsObject()
        {
            SupplyTrack.BLL.SettingsBLL bllSettings = new SupplyTrack.BLL.SettingsBLL(new LoginInfo());
            Settings settings = new Settings();
            IList<Settings> lstSettings = new List<Settings>();
            settings.IdCompany = getLoginInfo().IdCompany;
            lstSettings = bllSettings.Select(settings);
            
            if (lstSettings.Count > 0)
                return lstSettings[0];
            else
                return null;
        }
        #region Código generado por el Diseñador de Web Forms

        ///		Método necesario para admitir el Diseñador. No se puede modificar
        ///		el contenido del método con el editor de código.
        override protected void OnInit(EventArgs e)
        {
            // InitializeComponent runs before base.OnInit, so any handler it attaches is in place
            // before the base class initializes.
            InitializeComponent();
            base.OnInit(e);
        }

        private void InitializeComponent()
        {
        }
        #endregion
        #endregion
    }
}
