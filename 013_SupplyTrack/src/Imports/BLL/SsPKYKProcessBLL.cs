/*
 * Manages SsPKYK process and case records through SsPKYKProcessDAL and sends the e-mail
 * notifications tied to them. Every data method hands the BLL's shared mapper to a new DAL. Reads
 * call the DAL directly, while inserts, updates and deletes run between BeginTransaction and
 * CommitTransaction. EnviarNotificacion looks up the owner's e-mail, prefixes the subject with the
 * company's settings text, builds an XML document of values and passes it, with the template name,
 * to the base class's send methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using SupplyTrack.DAL;
using SupplyTrack.Objects;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Xml;

namespace SupplyTrack.BLL
{
    public class SsPKYKProcessBLL : GenericBLL<Objects.SsPKYKProcess, DAL.SsPKYKProcessDAL, int, Objects.SsPKYKProcessFinder>
    {

        protected System.Resources.ResourceManager LocRM;

        public SsPKYKProcessBLL(SupplyTrack.Objects.LoginInfo info)
            : base(info)
        {

        }

        //MetodosCommon

        #region MetodosCommon

        public IList<Objects.SsPKYKProcess> SelectProcess(Objects.SsPKYKProcessFinder Finder)
        {
            // Reads run without a transaction; any failure is raised again as a plain Exception
            // whose text names the DAL tier and appends only the inner message.
            SsPKYKProcessDAL dao = new SsPKYKProcessDAL();
            dao.Map = this.mapper;
            try
            {
                return dao.SelectSsPKYKProcess(Finder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error-Tier:DAL; Class: SsPKYKDALProcess; Method: Select; Error " + ex.Message);
            }
        }

        /// <summary>
        /// Inserts an exception case in its own transaction and returns the int that the DAL gives
        /// back.
        /// </summary>
        public int InsertExceptionCase(Objects.SsPKYKProcess Param)
        {
            SsPKYKProcessDAL dao = new SsPKYKProcessDAL();
            dao.Map = this.mapper;
            int res;
            try
            {
                mapper.BeginTransaction();
                //se insertan los datos de la notificación relacionada al case.
                res = dao.InseryExceptionCase(Param);
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                // Rolls back only when a session was actually started, then throws the caught
                // exception on.
                if (mapper.IsSessionStarted)
                {
                    mapper.RollBackTransaction();
                }
                throw ex;
            }
            return res;
        }
             

        /// <summary>
        /// Same insert pattern as InsertExceptionCase, for a process record, and it returns the
        /// DAL's int result.
        /// </summary>
        public int InsertProcess(Objects.SsPKYKProcess Param)
        {
            int res;
            SsPKYKProcessDAL dao = new SsPKYKProcessDAL();
            dao.Map = this.mapper;
            try
            {
                mapper.BeginTransaction();
                res = dao.InsertSsPKYKProcess(Param);
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                {
                    mapper.RollBackTransaction();
                }
                throw ex;
            }
            return res;
        }

        /// <summary>
        /// Returns a single case object for the finder, with the same error wrapping as
        /// SelectProcess.
        /// </summary>
        public Objects.SsPKYKProcess SelectCase(Objects.SsPKYKProcessFinder Finder)
        {
            SsPKYKProcessDAL dao = new SsPKYKProcessDAL();
            dao.Map = this.mapper;
            try
            {
                return dao.SelectCase(Finder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error-Tier:DAL; Class: SsPKYKDALProcess; Method: Select; Error " + ex.Message);
            }
        }

        /// <summary>
        /// Returns a single process object rather than a list, using SelectSsPKYKProcessObject.
        /// </summary>
        public Objects.SsPKYKProcess SelectProcessObject(Objects.SsPKYKProcessFinder Finder)
        {
            SsPKYKProcessDAL dao = new SsPKYKProcessDAL();
            dao.Map = this.mapper;
            try
            {
                return dao.SelectSsPKYKProcessObject(Finder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error-Tier:DAL; Class: SsPKYKDALProcess; Method: Select; Error " + ex.Message);
            }
        }

        /// <summary>
        /// Updates a process in its own transaction. The three update methods and DeleteProcess all
        /// share this pattern of begin, call, commit and guarded rollback.
        /// </summary>
        public void UpdateProcess(Objects.SsPKYKProcess Param)
        {
            SsPKYKProcessDAL dao = new SsPKYKProcessDAL();
            dao.Map = this.mapper;
            try
            {
                mapper.BeginTransaction();
                dao.UpdateSsPKYKProcess(Param);
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                {
                    mapper.RollBackTransaction();
                }
                throw ex;
            }
        }

        /// <summary>
        /// Delegates to the DAL's UpdateSsPKYKPorcessHappened inside one transaction.
        /// </summary>
        public void UpdateSsPKYKPorcessHappened(Objects.SsPKYKProcess Param)
        {
            SsPKYKProcessDAL dao = new SsPKYKProcessDAL();
            dao.Map = this.mapper;
            try
            {
                mapper.BeginTransaction();
                dao.UpdateSsPKYKPorcessHappened(Param);
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                {
                    mapper.RollBackTransaction();
                }
                throw ex;
            }
        }

        public void UpdateSsPKYKCase(Objects.SsPKYKProcess Param)
        {
            SsPKYKProcessDAL dao = new SsPKYKProcessDAL();
            dao.Map = this.mapper;
            try
            {
                mapper.BeginTransaction();
                dao.UpdateSsPKYKCase(Param);
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                {
                    mapper.RollBackTransaction();
                }
                throw ex;
            }
        }

        /// <summary>
        /// Takes a finder rather than a process object and passes it to DeleteSsPKYKProcess.
        /// </summary>
        public void DeleteProcess(Objects.SsPKYKProcessFinder Param)
        {
            SsPKYKProcessDAL dao = new SsPKYKProcessDAL();
            dao.Map = this.mapper;
            try
            {
                mapper.BeginTransaction();
                dao.DeleteSsPKYKProcess(Param);
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                {
                    mapper.RollBackTransaction();
                }
                throw ex;
            }
        }

        /// <summary>
        /// Deletes a case by finder in a transaction. On failure it wraps the error in a plain
        /// Exception that names DeleteSsPKYKCase, instead of throwing the original on.
        /// </summary>
        public void DeleteSsPKYKCase(Objects.SsPKYKProcessFinder Param)
        {
            SsPKYKProcessDAL dao = new SsPKYKProcessDAL();
            dao.Map = this.mapper;
            try
            {
                mapper.BeginTransaction();
                dao.DeleteSsPKYKCase(Param);
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                throw new Exception("Error-Tier:DAL; Class: SsPKYKDALProcess; Method: DeleteSsPKYKCase; Error " + ex.Message);
            }
        }

        /// <summary>
        /// Returns the DAL's list as it is; like the other reads, it wraps errors in a plain
        /// Exception.
        /// </summary>
        public IList<Objects.SsPKYKProcess> SelectSsPKYKProcessForCloseCase(Objects.SsPKYKProcessFinder Param)
        { 
            SsPKYKProcessDAL dao = new SsPKYKProcessDAL();
            dao.Map = this.mapper;
            try
            {
                return dao.SelectSsPKYKProcessForCloseCase(Param);
            }
            catch (Exception ex)
            {
                throw new Exception("Error-Tier:DAL; Class: SsPKYKDALProcess; Method: Select; Error " + ex.Message);
            }
            
        }

        /// <summary>
        /// Same as the close-case read, delegating to SelectSsPKYKProcessForCloseSolution.
        /// </summary>
        public IList<Objects.SsPKYKProcess> SelectSsPKYKProcessForCloseSolution(Objects.SsPKYKProcessFinder Param)
        {
            SsPKYKProcessDAL dao = new SsPKYKProcessDAL();
            dao.Map = this.mapper;
            try
            {
                return dao.SelectSsPKYKProcessForCloseSolution(Param);
            }
            catch (Exception ex)
            {
                throw new Exception("Error-Tier:DAL; Class: SsPKYKDALProcess; Method: Select; Error " + ex.Message);
            }

        }
        //Notificaciones 
        public void EnviarNotificacion(string tipoNotif, string login, string plantilla, string culture, int company, string site, string userOwner, int? IdException, string TypeDoc, string[] SubjectLinks, bool SsPKYK, string NumberDoc, string URLUpdateML)
        {

            // infoUserOwner is a new, empty LoginInfo, so the user lookup runs under a BLL that is
            // not built from the caller's login.
            LoginInfo infoUserOwner = new LoginInfo();
            UserFinder userOwnerFinder = new UserFinder();
            UserBLL userOwnerBLL = new UserBLL(infoUserOwner);
            User userOwnerObject = new User(); 
            IList<User> Users = new List<User>();

            userOwnerFinder.Login = userOwner;
            Users = userOwnerBLL.SelectByLogin(userOwnerFinder);
            // If several users share the login, the last one wins. If none match, userOwnerObject
            // stays the blank User created above, and its Email is used as it is.
            foreach (User aux in Users)
            {
                userOwnerObject = aux;
            }

            string subject = Resources.SupplyTrack.SubjectSsPKYK;
            Objects.Settings settings = getSettingsObject();
            // When settings are found, the pre-subject text and a space go first, so "[QA]" gives
            // "[QA] " followed by the resource subject; without settings the subject is unchanged.
            subject = subject.Insert(0, (settings != null ? settings.PreSubjectText + " " : string.Empty));

        // The document is backed by a DataSet with EnforceConstraints turned off. Every value is
        // added as a child element of a single Table element under the NewDataSet root.
        XmlDataDocument xmlData = new XmlDataDocument(new DataSet { EnforceConstraints = false });
        XmlNode node = xmlData.CreateNode(XmlNodeType.Element, "NewDataSet", "");
        xmlData.AppendChild(node);
        // After AppendChild the root is read back from DocumentElement, which is the same
        // NewDataSet node.
        node = xmlData.DocumentElement;
        XmlNode childNode = xmlData.CreateNode(XmlNodeType.Element, "Table", "");
        node.AppendChild(childNode);
        
        //Informacion de text y link del titulo
        XmlElement xmlElement = xmlData.CreateElement(  "URLSitioEstilo" );
        xmlElement.InnerText = site;
        childNode.AppendChild( xmlElement );

        // For "Involved", SubjectLinks needs at least three entries. They are set through
        // InnerXml, so each one is parsed as XML markup and must be well-formed.
        if (tipoNotif == "Involved")
        {
            xmlElement = xmlData.CreateElement("TextException");
            xmlElement.InnerXml = SubjectLinks[0];
            childNode.AppendChild(xmlElement);

            xmlElement = xmlData.CreateElement("URLException");
            xmlElement.InnerXml = SubjectLinks[1];
            childNode.AppendChild(xmlElement);

            xmlElement = xmlData.CreateElement("NumberDoc");
            // Together with the NumberDoc element added below, an Involved notice carries two
            // NumberDoc elements: one from SubjectLinks[2] and one from the NumberDoc argument.
            xmlElement.InnerXml = SubjectLinks[2];
            childNode.AppendChild(xmlElement);
        }

        //Informacion del Email
            xmlElement = xmlData.CreateElement("TipoInvitacion");
            xmlElement.InnerText = tipoNotif;
            childNode.AppendChild(xmlElement);
            
        xmlElement = xmlData.CreateElement("URLSitio");
            xmlElement.InnerText = site;
        childNode.AppendChild(xmlElement);

        xmlElement = xmlData.CreateElement("IdException");
            // A null IdException gives an empty string here, because ToString on a Nullable<int>
            // without a value returns "".
            xmlElement.InnerText = IdException.ToString();
        childNode.AppendChild(xmlElement);

        xmlElement = xmlData.CreateElement("TypeDoc");
            xmlElement.InnerText = TypeDoc;
        childNode.AppendChild(xmlElement);

        xmlElement = xmlData.CreateElement("NumberDoc");
            xmlElement.InnerText = NumberDoc;
        childNode.AppendChild(xmlElement);

        xmlElement = xmlData.CreateElement("URLUpdateML");
        xmlElement.InnerText = URLUpdateML;
        childNode.AppendChild(xmlElement);

        // Only "Close" goes through the base EnviarNotificacion with the trailing 'M' argument;
        // every other type, including "Involved", uses EnviarNotificacionCritico. Both calls
        // receive the same recipient, subject, XML, template, culture, site, company and
        // IdException values.
        if (tipoNotif == "Close")
        {
            base.EnviarNotificacion(login, userOwnerObject.Email, subject, xmlData,
                plantilla, culture, site, false, new string[0], culture, login,
                company, site, IdException, SsPKYK, 'M');
        }
        else
        {
            base.EnviarNotificacionCritico(login, userOwnerObject.Email, subject, xmlData, 
                plantilla, culture, site, false, new string[0], culture, login,
                company, site, IdException, SsPKYK);
        }
        }

        /// <summary>
        /// Loads settings for the current login's company through a SettingsBLL built with an empty
        /// LoginInfo. The filter is a Settings object with only IdCompany set, and the method
        /// returns the first row, or null when the list is empty.
        /// </summary>
        private Objects.Settings getSettingsObject()
        {
            SettingsBLL bll = new SettingsBLL(new Objects.LoginInfo());

            Objects.Settings settings = new Objects.Settings();
            IList<Objects.Settings> settingsList = new List<Objects.Settings>();

            settings.IdCompany = li.IdCompany;

            settingsList = bll.Select(settings);

            return settingsList.Count > 0 ? settingsList[0] : null;
        }
        
        #endregion

    }
}
