using System;
using System.Xml;
using System.Xml.Serialization;
using System.Configuration;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;
using SupplyTrack.Objects.Language;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    public class InboxBLL
    {
        #region Atributos
        protected ISqlMapper mapper;
        protected string culture;
        protected string login;
        protected int idCompany;
        protected string[] rights;
        protected LoginInfo li = new LoginInfo();
        #endregion
        #region Constructores
        /// <summary>
        /// Constructor para la instancia del objeto que se necesite.
        /// </summary>
        /// <param name="info">Objeto de la clase LoginInfo que se utilizara para los permisos.
        /// En el de puede seleccionar el idioma y se carga en este constructor.</param>
        public InboxBLL(LoginInfo info)
        {
            culture = info.Culture.Length > 1 ? info.Culture.Substring(0, 2) : string.Empty;
            login = info.Login;
            idCompany = info.IdCompany;
            rights = info.Rights;
            this.li = info;
            
            mapper = Mapper.Instance();
        }

        #endregion
        #region Metodos
        /// <summary>
        /// Obtiene los parametros desde el documento XML y lo procesa con las operaciones necesarias para actualizar la Base de datos.
        /// </summary>
        /// <param name="XMLDoc">Documento con la informacion del XML recivido.</param>
        /// <param name="idLogWebService">El Id del registro en el log para despues poder mostrar el log.</param>
        /// <returns>Regresa el documento con la informacion procesada en estructura XML.</returns>
        public XmlDocument LoadXML(XmlDocument XMLDoc, int idLogWebService, WSTransferParam objWSTransferParam)
        {
            XmlDataDocument xmldoc = new XmlDataDocument();
            string para = "";

            XmlV2Class.Inbox.Inbox test = XmlV2Class.Inbox.Inbox.LoadFromString(XMLDoc.InnerXml);
            XmlV2Class.Inbox.InboxType inboxType = test.Inbox2.First;

            try
            {
                foreach (XmlV2Class.Inbox.User xmlReceivers in inboxType.Receiver)
                {
                    para = para + xmlReceivers.eMail.Value + ",";
                }

                var l_objCatalogo = new UserFinder();
                UserDAL l_userDAL = new UserDAL();
                User l_objInbox = new User();

                l_objCatalogo.Email = inboxType.User2.First.eMail.Value;
                l_objCatalogo.IdEntidad = li.IdCompany;

                l_objInbox = l_userDAL.SelectObjectUserBySite(l_objCatalogo);
            
                if (l_objInbox.Login == "")
                {
                }
                else
                {
                    MELTEMEX.SupplyTrack.Clases.clsNotificaciones.SendInboxCN(l_objInbox.Login, li.IdCompany, ConfigurationSettings.AppSettings["DirSitio"], inboxType.Subject.First.Value, inboxType.Message.First.Value, para, 'M', null, false, string.Empty);
                }

                return XMLDoc;
            }
            catch (Exception iExcep)
            {
                SupplyTrack.Exceptions.SupplyTrackUnhandledException iExcep2 = new SupplyTrack.Exceptions.SupplyTrackUnhandledException(iExcep.Message + "\n" + Resources.LogMessages.WS_UnhandledExceptionInbox.Replace("#SUBJECT#", inboxType.Subject.First.Value), iExcep);
                ErrorLogBLL.InsertErrorLog(iExcep2, li);
                throw iExcep2;
            }
        }
        #endregion
    }
}
