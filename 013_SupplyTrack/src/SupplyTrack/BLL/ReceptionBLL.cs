/*
 * Business logic for receptions. It undoes a reception by reversing its inventory and resetting
 * the packing-list, serial-number and package-identifier records tied to it. It opens and closes
 * receptions, links a detail captured on a mobile device to a pending packing-list detail or to
 * matching BL packages, and classifies grid rows by their exception-track criticality. It also
 * sends notification mails in groups by recipient language. The notification methods build a
 * comma-delimited actor string from configuration rows, fetch recipients for it, send one mail per
 * run of same-language recipients through EnviarMail, and log only the data returned by the last
 * send. The private DAL helpers give each DAL the shared mapper before use and rethrow failures as
 * plain exceptions that carry a tier and location message.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using BrimelorD.Logic;

using SupplyTrack.DAL;
using SupplyTrack.Objects;
using System.Configuration;
using System.Web;
using System.Web.UI.WebControls;
using MELTEMEX.SupplyTrack.Clases;
using System.Data;
using System.Xml;
using SupplyTrack.Tools;
using SupplyTrack.Exceptions;
namespace SupplyTrack.BLL
{
    public partial class ReceptionBLL : GenericBLL<Reception, ReceptionDAL, int, ReceptionFinder>
    {
        #region Business Methods
        /// <summary>
        /// Works in three passes. First, each reception detail is matched to its packing-list
        /// detail; details received without a package get a negative inventory movement and their
        /// packing-list detail is reset, and every detail has its serial-number links cleared.
        /// Second, UpdateBLForDelete runs for each detail's packing list. Third, the package
        /// identifiers of the reception are reset and UpdateBLForDelete runs for the packing list
        /// of each BL package they belong to.
        /// </summary>
        public void ReturnReceptionToYMS(int idReception)
        {
            //Seleccionar la recepcion
            Reception reception = SelectReception(idReception);

            PackingListDetailFinder packinglstFinder = new PackingListDetailFinder();
            PackingListDetail packingListDetail = new PackingListDetail();

            // One Inventory object is reused for every detail. Each without-package detail
            // overwrites all the fields set in the loop, so only IdLocation carries over, and it
            // is the reception's location for every detail.
            Inventory inventory = new Inventory();
            inventory.IdLocation = reception.IdLocation;

            RelPackageIdentifierSerialNumberFinder finder = new RelPackageIdentifierSerialNumberFinder();
            IList<RelPackageIdentifierSerialNumber> lstRelPackageIdentifierSerialNumber;

            List<int> idReceptionDtlAux = new List<int>();
            List<int> inventories = new List<int>();
            int IdInventory;
            LoginInfo li = new LoginInfo();

            ReceptionDetailBLL objReceptionDetailBLL = new ReceptionDetailBLL(li);
            ReceptionDetailFinder objReceptionDetailFinder = new ReceptionDetailFinder();
            objReceptionDetailFinder.IdReception = idReception;
            /*CAMBIO PARA ALMACENES VIRTUALES 15/03/12 */
            IList<ReceptionDetail> lstReceptionDetail = SelectReceptionDetail(objReceptionDetailFinder);

            List<int> idPackinglistAux = new List<int>();

            foreach (ReceptionDetail receptionDetail in lstReceptionDetail)
            {
                //Seleccion el detalle de la PackingList
                packinglstFinder.IdPackingListDetail = receptionDetail.IdPackingListDetail;
                // Only the first match is used. An empty lookup result makes this index throw and
                // stops the whole undo partway through.
                packingListDetail = (SelectPackingListDetail(packinglstFinder))[0];

                // Only details received without a package touch inventory and packing-list status
                // here. Package-based receipts are reset through the PackageIdentifier pass
                // further down.
                if (receptionDetail.WithoutPackage)
                {
                    //Setear el item de Inventario
                    if (packingListDetail.IdPart > 0)
                    {
                        inventory.IdPart = packingListDetail.IdPart;
                        inventory.IdModel = -1;
                        inventory.IdSupplier = packingListDetail.IdSupplier;
                        inventory.IdCustomer = -1;
                    }
                    else
                    {
                        inventory.IdPart = -1;
                        inventory.IdModel = packingListDetail.IdModel;
                        inventory.IdSupplier = -1;
                        inventory.IdCustomer = packingListDetail.IdCustomer;
                    }
                    inventory.IdCUM = packingListDetail.IdCUM;

                    // The received quantity is negated to reverse the receipt; for example,
                    // QuantityCUM 12 sends Stock -12 to UpdateLocationInventory.
                    inventory.Stock = receptionDetail.QuantityCUM * -1;
                    inventory.IdStatusWMS = receptionDetail.IdStatusWMS;

                    // se actualiza el inventario del Yard para regrezar la mercancia a YMS
                    IdInventory = UpdateLocationInventory(inventory, idReceptionDtlAux);
                    // Only positive ids returned by the update are collected.
                    if (IdInventory > 0)
                        inventories.Add(IdInventory);

                    //se reinicializa estatus de la pac klist
                    packingListDetail.Recibida = false;
                    // DateTime.MinValue is the value used here to clear the date on the
                    // packing-list detail.
                    packingListDetail.DateRTA = System.DateTime.MinValue;

                    UpdatePackingListDetail(packingListDetail);
                }



                //Borrar bitacora de recepcion
                finder.IdReceptionDetail = receptionDetail.IdReceptionDetail;
                lstRelPackageIdentifierSerialNumber = SelectRelPackageIdentifierSerialNumber(finder);

                foreach (RelPackageIdentifierSerialNumber obj in lstRelPackageIdentifierSerialNumber)
                {
                    // Setting -1 detaches the serial-number record from the reception detail
                    // without deleting it.
                    obj.IdReceptionDetail = -1;
                    UpdateRelPackageIdentifierSerialNumber(obj);
                }

                // The Exists check keeps each packing-list detail id in the list only once.
                if (!idPackinglistAux.Exists(delegate(int id) { return id == receptionDetail.IdPackingListDetail; }))
                    idPackinglistAux.Add(receptionDetail.IdPackingListDetail);

            }
            // This pass starts only after every detail has been processed. It calls
            // UpdateBLForDelete once per detail, so a packing list shared by several details is
            // passed several times.
            if (lstReceptionDetail.Count > 0)
            {
                foreach (ReceptionDetail obj in lstReceptionDetail)
                {
                    packinglstFinder.IdPackingListDetail = obj.IdPackingListDetail;
                    packingListDetail = (SelectPackingListDetail(packinglstFinder))[0];
                    UpdateBLForDelete(packingListDetail.IdPackingList);
                }
            }


            //se reinicializa estatus de los bultos e identificadores
            PackageIdentifierFinder pckIdFinder = new PackageIdentifierFinder();
            // Identifiers are found by reception id. Each one is then marked not received,
            // detached from the reception, given status -1 and a cleared date.
            pckIdFinder.IdReception = idReception;
            IList<PackageIdentifier> lstPackageIdentifier = SelectPackageIdentifier(pckIdFinder);

            foreach (PackageIdentifier obj in lstPackageIdentifier)
            {
                obj.Recived = false;
                obj.IdReception = -1;
                obj.IdStatusWMS = -1;
                obj.DateRTA = DateTime.MinValue;
                UpdatePackageIdentifier(obj);
            }

            // idBlPackage holds the previous identifier's package id, so the lookup is skipped
            // only for consecutive identifiers in the same package. For example, package ids 5, 5,
            // 7, 5 lead to lookups for 5, 7 and 5.
            int idBlPackage = 0;
            if (lstPackageIdentifier.Count > 0)
            {
                foreach (PackageIdentifier obj in lstPackageIdentifier)
                {
                    if (idBlPackage != obj.IdBLPackage)
                    {
                        // SelectBLPackage is called with the identifier's package id, and
                        // UpdateBLForDelete receives that package's packing list.
                        BLPackage objBLPackage = SelectBLPackage(obj.IdBLPackage);
                        UpdateBLForDelete(objBLPackage.IdPackingList);
                    }
                    idBlPackage = obj.IdBLPackage;
                }
            }
        }

        /// <summary>
        /// Runs the DAL select with the shared mapper. Any failure is rethrown as a plain Exception
        /// that keeps only the inner message, so the original exception type and stack trace are
        /// not carried along.
        /// </summary>
        private IList<RelReceptionPackageContent> SelectRelReceptionPackageContent(RelReceptionPackageContentFinder finder)
        {
            try
            {
                RelReceptionPackageContentDAL objDAL = new RelReceptionPackageContentDAL();
                objDAL.Map = mapper;

                return objDAL.Select(finder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:ReceptionBLL.cs; Class:InventoryDAL; Method:PhysicalDelete;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Physically deletes the detail through a DAL bound to the shared mapper. Failures are
        /// rethrown as plain Exception carrying only the inner message text.
        /// </summary>
        private void DeleteReceptionDetail(ReceptionDetail receptionDetail)
        {
            ReceptionDetailDAL objDAL = new ReceptionDetailDAL();
            objDAL.Map = mapper;

            try
            {
                objDAL.PhysicalDelete(receptionDetail);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:ReceptionBLL.cs; Class:ReceptionDetailDAL; Method:PhysicalDelete;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Same pattern as the other delete helpers: the DAL gets the shared mapper, then the
        /// physical delete runs, and failures are rewrapped with only their message.
        /// </summary>
        private void DeleteRelReceptionPackageContent(RelReceptionPackageContent relReceptionPackageContent)
        {
            RelReceptionPackageContentDAL objDAL = new RelReceptionPackageContentDAL();
            objDAL.Map = mapper;

            try
            {
                objDAL.PhysicalDelete(relReceptionPackageContent);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:ReceptionBLL.cs; Class:RelReceptionPackageContentDAL; Method:PhysicalDelete;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Physically deletes the reception by id through a DAL bound to the shared mapper,
        /// rewrapping any failure with a tier and location prefix.
        /// </summary>
        private void DeleteReception(int idReception)
        {
            ReceptionDAL objDAL = new ReceptionDAL();
            objDAL.Map = mapper;

            try
            {
                objDAL.PhysicalDelete(idReception);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:ReceptionBLL.cs; Class:ReceptionDAL; Method:PhysicalDelete;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Physically deletes one inventory row by id. The DAL gets the shared mapper before the
        /// call, and failures are rewrapped with only their message.
        /// </summary>
        private void PhysicalDeleteInventory(int idInventory)
        {
            InventoryDAL objDAL = new InventoryDAL();
            objDAL.Map = mapper;

            try
            {
                objDAL.PhysicalDelete(idInventory);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:ReceptionBLL.cs; Class:InventoryDAL; Method:PhysicalDelete;\n" + ex.Message);
            }
        }

        #endregion

        #region Other Methods
        /// <summary>
        /// Builds the same actor string as EnviarNotificacion, using the "RU" configuration code,
        /// and returns the recipient table for it instead of sending anything. It returns null when
        /// no configuration rows exist.
        /// </summary>
        public DataTable GetUserMailActors(int idRecepcion, String accion)
        {
            try
            {
                String conex = ApplicationSettings.ConnectionString;

                DataTable dtActoresCorreo = clsNotificaciones.ConsultarConfiguracionNotificaciones(conex, "RU", accion, idCompany).Tables[0];

                String actoresCorreo = ",";
                // Each non-custom row adds its Actor code, while all custom rows together add a
                // single PER token. For example, rows X (not custom), custom, custom, Y (not
                // custom) give ",X,PER,Y,".
                foreach (DataRow row in dtActoresCorreo.Rows)
                {
                    // bool.Parse accepts only "True" or "False" ignoring case. Any other text,
                    // including an empty string from a null cell, throws FormatException, which
                    // the general catch below wraps.
                    if (!bool.Parse(row["Personalizada"].ToString()))
                        actoresCorreo += row["Actor"].ToString() + ",";
                    else
                        if (!actoresCorreo.Contains(",PER,"))
                            actoresCorreo += "PER,";
                }

                // The search includes both commas so only a whole SCL token matches. The leading
                // comma in the initial "," lets the first actor match too.
                bool logAAndT = actoresCorreo.IndexOf(",SCL,") > -1;
                actoresCorreo.Replace("SCL,", string.Empty);

                // A string that is still "," means the configuration returned no rows.
                if (actoresCorreo == ",")
                    return null;

                DataTable dtFechasCorreo = clsNotificaciones.ConsultarDestinatariosRecepcionUbicacion(conex, idRecepcion, actoresCorreo, login, idCompany).Tables[0];

                return dtFechasCorreo;
            }
            catch (SupplyTrackException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                // Other failures are wrapped with the connection, login and current request URL,
                // so this path assumes it runs inside an HTTP request.
                throw new SupplyTrackUnhandledException(ex, base.Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Sends the "RU" notification for a reception. Recipients are grouped by runs of
        /// consecutive rows with the same IdiomaNotificacion, and one mail goes out per run. For
        /// example, rows (es, a), (es, b), (en, c) send "a,b," in es and then "c," in en. Only
        /// adjacent rows are grouped, so an unordered table can send several mails in the same
        /// language. It returns false when no actors or no recipients exist, and true after
        /// logging.
        /// </summary>
        public Boolean EnviarNotificacion(String accion, int idRecepcion, String login, String plantilla, string culture, int compania, string site)
        {
            try
            {
                String conex = ApplicationSettings.ConnectionString;

                DataTable dtActoresCorreo = clsNotificaciones.ConsultarConfiguracionNotificaciones(conex, "RU", accion, idCompany).Tables[0];

                String actoresCorreo = ",";
                foreach (DataRow row in dtActoresCorreo.Rows)
                {
                    if (!bool.Parse(row["Personalizada"].ToString()))
                        actoresCorreo += row["Actor"].ToString() + ",";
                    else
                        if (!actoresCorreo.Contains(",PER,"))
                            actoresCorreo += "PER,";
                }

                bool logAAndT = actoresCorreo.IndexOf(",SCL,") > -1;
                actoresCorreo.Replace("SCL,", string.Empty);

                if (actoresCorreo == ",")
                    return false;

                DataTable dtFechasCorreo = clsNotificaciones.ConsultarDestinatariosRecepcionUbicacion(conex, idRecepcion, actoresCorreo, login, idCompany).Tables[0];

                String destinatarios = string.Empty;
                String idiomaNotificacion = string.Empty;
                String[] datosBitacora = null;
                foreach (DataRow row in dtFechasCorreo.Rows)
                {
                    // idiomaNotificacion starts empty, so the first row usually takes the else
                    // branch. Nothing is sent there yet because destinatarios is still empty. A
                    // first row with an empty language is appended directly and sent with an empty
                    // language.
                    if (row["IdiomaNotificacion"].ToString() == idiomaNotificacion)
                    {
                        destinatarios += row["Email"].ToString() + ",";
                    }
                    else
                    {
                        // A language change flushes the group collected so far before the new
                        // language starts its own group.
                        if (destinatarios != string.Empty)
                        {
                            datosBitacora = EnviarMail(idRecepcion, destinatarios, idiomaNotificacion, logAAndT, accion, login, plantilla, culture, compania, site);
                            destinatarios = string.Empty;
                        }

                        idiomaNotificacion = row["IdiomaNotificacion"].ToString();
                        destinatarios += row["Email"].ToString() + ",";
                    }
                }

                // Flushes the last group. An empty recipient table leaves destinatarios empty, so
                // the method returns false without writing any log.
                if (destinatarios != string.Empty)
                {
                    datosBitacora = EnviarMail(idRecepcion, destinatarios, idiomaNotificacion, logAAndT, accion, login, plantilla, culture, compania, site);
                    destinatarios = string.Empty;
                }
                else
                    return false;

                // Only the sender, subject and message of the last mail sent are logged, together
                // with the full recipient table.
                clsNotificaciones.AplicarBitacoraNotificaciones(conex, "RU", idRecepcion, login, datosBitacora[0], datosBitacora[1], datosBitacora[2], dtFechasCorreo);

                return true;
            }
            catch (SupplyTrackException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw new SupplyTrackUnhandledException(ex, base.Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Does the same as EnviarNotificacion, but uses the "RW" code both for the configuration
        /// lookup and for the log. Recipients and mail content come from the same queries, so a
        /// change to one method must be mirrored in the other.
        /// </summary>
        public Boolean EnviarNotificacionRW(String accion, int idRecepcion, String login, String plantilla, string culture, int compania, string site)
        {
            try
            {
                String conex = ApplicationSettings.ConnectionString;

                DataTable dtActoresCorreo = clsNotificaciones.ConsultarConfiguracionNotificaciones(conex, "RW", accion, idCompany).Tables[0];

                String actoresCorreo = ",";
                foreach (DataRow row in dtActoresCorreo.Rows)
                {
                    if (!bool.Parse(row["Personalizada"].ToString()))
                        actoresCorreo += row["Actor"].ToString() + ",";
                    else
                        if (!actoresCorreo.Contains(",PER,"))
                            actoresCorreo += "PER,";
                }

                // As in the other notification methods, this flag later becomes the
                // read-confirmation argument of EnviarMail.
                bool logAAndT = actoresCorreo.IndexOf(",SCL,") > -1;
                actoresCorreo.Replace("SCL,", string.Empty);

                if (actoresCorreo == ",")
                    return false;

                DataTable dtFechasCorreo = clsNotificaciones.ConsultarDestinatariosRecepcionUbicacion(conex, idRecepcion, actoresCorreo, login, idCompany).Tables[0];

                String destinatarios = string.Empty;
                String idiomaNotificacion = string.Empty;
                String[] datosBitacora = null;
                foreach (DataRow row in dtFechasCorreo.Rows)
                {
                    if (row["IdiomaNotificacion"].ToString() == idiomaNotificacion)
                    {
                        destinatarios += row["Email"].ToString() + ",";
                    }
                    else
                    {
                        if (destinatarios != string.Empty)
                        {
                            datosBitacora = EnviarMail(idRecepcion, destinatarios, idiomaNotificacion, logAAndT, accion, login, plantilla, culture, compania, site);
                            destinatarios = string.Empty;
                        }

                        idiomaNotificacion = row["IdiomaNotificacion"].ToString();
                        destinatarios += row["Email"].ToString() + ",";
                    }
                }

                if (destinatarios != string.Empty)
                {
                    datosBitacora = EnviarMail(idRecepcion, destinatarios, idiomaNotificacion, logAAndT, accion, login, plantilla, culture, compania, site);
                    destinatarios = string.Empty;
                }
                else
                    return false;

                clsNotificaciones.AplicarBitacoraNotificaciones(conex, "RW", idRecepcion, login, datosBitacora[0], datosBitacora[1], datosBitacora[2], dtFechasCorreo);

                return true;
            }
            catch (SupplyTrackException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw new SupplyTrackUnhandledException(ex, base.Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Builds the mail body data as XML and sends it. The first dataset table (reception) and
        /// the second (documents) are related on IdRecepcion and nested, and extra elements are
        /// appended to the reception node. The subject uses the reception number and an optional
        /// company prefix. It returns sender email, subject and message text in that order.
        /// </summary>
        private String[] EnviarMail(int idRecepcion, String destinatarios, String idiomaNotificacion, Boolean confirmacionLectura, String accion, String login, String plantilla, string culture, int compania, string site)
        {
            DataSet dtsRecepcion = clsNotificaciones.ConsultarDatosNotificacionRecepcionUbicacion(ApplicationSettings.ConnectionString, idRecepcion, login, idiomaNotificacion);

            // These names are needed by the relation lookup just below. The dataset must contain
            // at least two tables, or these indexers throw.
            dtsRecepcion.Tables[0].TableName = "Recepcion";
            dtsRecepcion.Tables[1].TableName = "Documentos";

            DataRelation relREcepcionDocs = dtsRecepcion.Relations.Add("DocumentosXRecepcion",
                dtsRecepcion.Tables["Recepcion"].Columns["IdRecepcion"],
                dtsRecepcion.Tables["Documentos"].Columns["IdRecepcion"]);

            // With Nested set, each Documentos row is written inside its parent reception element
            // in the XML.
            relREcepcionDocs.Nested = true;
            // The first table is renamed back to "Table" after the relation exists. The "//Table"
            // XPath and the Tables["Table"] lookup below both depend on that name.
            dtsRecepcion.Tables[0].TableName = "Table";

            dtsRecepcion.EnforceConstraints = false;

            XmlDataDocument xmlCatalogo = new XmlDataDocument(dtsRecepcion);

            // SelectSingleNode returns only the first reception element, so with several reception
            // rows only the first one gets the appended elements. With no rows it returns null and
            // AppendChild throws.
            XmlNode parentNode = xmlCatalogo.SelectSingleNode("//Table");
            XmlElement otherData;

            // URLSitio and URLSitioEstilo both receive the same DirSitio setting.
            otherData = xmlCatalogo.CreateElement("URLSitio");
            otherData.InnerText = System.Configuration.ConfigurationSettings.AppSettings["DirSitio"];
            parentNode.AppendChild(otherData);

            otherData = xmlCatalogo.CreateElement("URLSitioEstilo");
            otherData.InnerText = System.Configuration.ConfigurationSettings.AppSettings["DirSitio"];
            parentNode.AppendChild(otherData);


            //Se agrega la acción realizada
            otherData = xmlCatalogo.CreateElement("AccionRealizada");
            otherData.InnerText = accion;
            parentNode.AppendChild(otherData);

            // Row 0 of the renamed table matches the node chosen above, and it supplies both
            // Numero and URG_Email.
            DataRow drRecepcion = dtsRecepcion.Tables["Table"].Rows[0];

            string subject = "NotificacionRecepcion " + drRecepcion["Numero"].ToString();

            Settings settings = getSettingsObject();
            // When company settings exist, their prefix and a space go in front. For example,
            // prefix "P" with number R15 gives "P NotificacionRecepcion R15".
            subject = subject.Insert(0, (settings != null ? settings.PreSubjectText + " " : string.Empty));

            // This calls the twelve-argument EnviarNotificacion overload, not the public
            // seven-argument method above. Recipients pass through GetNotificationsCopyByEmail,
            // and the read-confirmation flag is the SCL result computed by the caller.
            String strMensajeMail = EnviarNotificacion(drRecepcion["URG_Email"].ToString(), GetNotificationsCopyByEmail(destinatarios),
                subject, xmlCatalogo,
               plantilla,
                idiomaNotificacion,
                System.Configuration.ConfigurationSettings.AppSettings["SMTPServer"], confirmacionLectura, culture, login, compania, site);

            // The order sender, subject, message must match the indices 0, 1 and 2 that the
            // callers pass to AplicarBitacoraNotificaciones.
            String[] datosBitacora ={ drRecepcion["URG_Email"].ToString(), subject, strMensajeMail };

            return datosBitacora;
        }

        /// <summary>
        /// Selects settings filtered by li.IdCompany and returns the first match, or null when
        /// there is none. EnviarMail treats null as no subject prefix.
        /// </summary>
        private Settings getSettingsObject()
        {
            SettingsBLL bll = new SettingsBLL(new LoginInfo());
            Settings settings = new Settings();
            IList<Settings> l_Settings = new List<Settings>();
            settings.IdCompany = li.IdCompany;
            l_Settings = bll.Select(settings);

            return l_Settings.Count > 0 ? l_Settings[0] : null;
        }

        /// <summary>
        /// SelectReception runs outside the try, so its failures propagate unwrapped. Inside the
        /// try, the status change is saved first, and only then do the packing-list creation and
        /// the close events run, in that order.
        /// </summary>
        public void CloseReception(int idReception)
        {
            SupplyTrack.Objects.Reception reception = new SupplyTrack.Objects.Reception();
            reception = SelectReception(idReception);
            try
            {
                // ReOpen is cleared together with the status change.
                reception.StatusValue = "F";
                reception.ReOpen = false;
                base.Update(reception);

                // create packing list details catch up
                CreateNewPackinglstByReception(idReception);

                WMSReceptionOnCloseBusinessEvents(idReception);
            }
            catch (SupplyTrackException ste)
            {
                throw ste;
            }
            catch (Exception e)
            {
                throw new SupplyTrackUnhandledException(e, base.Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Sets status "O" and saves it. Unlike CloseReception, ReOpen is left unchanged and no
        /// further steps run.
        /// </summary>
        public void OpenReception(int idReception)
        {
            SupplyTrack.Objects.Reception reception = new SupplyTrack.Objects.Reception();
            reception = SelectReception(idReception);
            try
            {
                reception.StatusValue = "O";
                base.Update(reception);
            }
            catch (SupplyTrackException ste)
            {
                throw ste;
            }
            catch (Exception e)
            {
                throw new SupplyTrackUnhandledException(e, base.Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Inserts the movement through a DAL bound to the shared mapper and returns the value that
        /// Insert gives back.
        /// </summary>
        private int InsertInventoryHistoricalMovement(InventoryHistoricalMovement inventoryHistoricalMovement)
        {
            InventoryHistoricalMovementDAL objDAL = new InventoryHistoricalMovementDAL();
            objDAL.Map = mapper;

            try
            {
                return objDAL.Insert(inventoryHistoricalMovement);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:CargoReleaseBLL.cs; Class:InventoryHistoricalMovementDAL; Method:Insert;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Records the inventory's current stock as a movement stamped with local time. The id
        /// returned by the insert is not used.
        /// </summary>
        private void AddInventoryHistory(Inventory inventory)
        {
            InventoryHistoricalMovement ihm = new InventoryHistoricalMovement();
            ihm.IdInventory = inventory.IdInventory;
            ihm.Stock = inventory.Stock;
            ihm.Date = DateTime.Now;
            int idInventoryHistoricalMovement = InsertInventoryHistoricalMovement(ihm);
        }

        /// <summary>
        /// Generates the reception number
        /// </summary>
        /// <returns>Reception number</returns>
        public String GetNewReceptionNumber()
        {
            try
            {
                // The number is derived from the current reception id; for example, 41 gives
                // "R42". It is computed on each call, not stored.
                int idReception = SelectCurrentIdReception();
                return "R" + (idReception + 1).ToString();
            }
            catch (SupplyTrackException ste)
            {
                // Rolls back the mapper's transaction before rethrowing, but only when a session
                // is active.
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ste;
            }
            catch (Exception e)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(e, base.Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }
        /// <summary>
        /// Inserts the reception first when its id is negative, then reloads it with empty detail
        /// and package lists so that UpdateMobile only sees what this call adds. A matching
        /// packing-list detail takes priority. Packages are linked only when no packing-list detail
        /// matches. Returns true only if something was passed to UpdateMobile.
        /// </summary>
        public bool AddReceptionMobile(Reception reception, ReceptionDetail detail)
        {
            ReceptionFinder receptionFinder = new ReceptionFinder();
            IList<PackingListDetail> lstPackinglstDetail;
            IList<BLPackage> lstBLPackage;
            Reception r; ;
            ReceptionDetail rd;
            bool add = false;

            //verificar si la recepcion es nueva o ya existe
            if (reception.IdReception < 0)
            {
                reception.IdReception = Insert(reception);
            }
            // The reloaded reception replaces the caller's object for the updates; the caller's
            // reception only supplies the id and location.
            r = Select(reception.IdReception);
            r.LstReceptionDetails = new List<ReceptionDetail>();
            r.LstBLPackage = new List<BLPackage>();

            //Consultar Packinglist y bultos que esten implicados
            lstPackinglstDetail = GetPackingListDetails(reception, detail);
            lstBLPackage = GetBLPackages(reception, detail);

            //Vincular a packinglist
            if (lstPackinglstDetail.Count > 0)
            {
                rd = new ReceptionDetail();
                rd.QuantityCUM = detail.QuantityCUM;
                rd.IdStatusWMS = detail.IdStatusWMS;
                rd.IdStorehouse = detail.IdStorehouse;
                // Only the first matching packing-list detail is linked, and its YMS location is
                // copied onto the new detail.
                rd.IdPackingListDetail = lstPackinglstDetail[0].IdPackingListDetail;
                rd.IdYMSLocation = lstPackinglstDetail[0].IdYMSLocation;
                //objeto opcional de rechazo en VW
                rd.Rejection = detail.Rejection;

                r.LstReceptionDetails.Add(rd);
                UpdateMobile(r);
                add = true;
            }
            //vincular bultos
            else if (lstBLPackage.Count > 20000)
            {
                foreach (BLPackage bl in lstBLPackage)
                {
                    BLPackage b = new BLPackage();
                    b.IdBLPackage = bl.IdBLPackage;
                    b.IdYMSLocation = bl.IdYMSLocation;
                    b.InEquipment = bl.InEquipment;
                    b.IdStorehouse = detail.IdStorehouse;

                    foreach(PackageContent pc in bl.LstPackageContent)
                    {
                        // Only each content's first invoice is compared, which throws on an empty
                        // invoice list. A content matches when invoice, part and packed quantity
                        // all equal the captured detail's values.
                        if ((pc.LstInvoices[0].IdFactura == detail.IdInvoice) &&
                            (pc.IdPart == detail.IdPart) &&
                            (pc.QtyCUM == detail.PackedQuantity))
                        {
                            PackageContent p = new PackageContent();
                            p.ReceivedQuantity = detail.QuantityCUM;
                            p.IdStatusWMS = detail.IdStatusWMS;
                            p.IdStorehouse = detail.IdStorehouse;
                            p.IdPackageContent = pc.IdPackageContent;
                            //objeto opcional de rechazo en VW
                            p.Rejection = detail.Rejection;

                            b.LstPackageContent.Add(p);
                        }
                    }
                    // r.LstBLPackage keeps growing, so each UpdateMobile call passes all packages
                    // added so far, not just the current one.
                    r.LstBLPackage.Add(b);
                    UpdateMobile(r);
                    add = true;
                }
            }

            return add;
        }

        /// <summary>
        /// Gets list of all Packinglistdetails that match with received informacion
        /// </summary>        
        /// <param name="reception">reception with the destination location</param>
        /// <param name="ReceptionDetail">received detail with the search values</param>
        /// <returns>List of objects</returns>
        private IList<PackingListDetail> GetPackingListDetails(Reception reception, ReceptionDetail ReceptionDetail)
        {
            PackingListDetailBLL bll = new PackingListDetailBLL(li);
            PackingListDetailFinder finder = new PackingListDetailFinder();

            finder.IdDestinationLocation = reception.IdLocation;
            finder.IdPurchaseInvoice = ReceptionDetail.IdInvoice;
            finder.IdPurchaseOrder = ReceptionDetail.IdOrder;
            finder.IdPart = ReceptionDetail.IdPart;
            finder.IdSupplier = ReceptionDetail.IdSupplier;
            finder.IdRelease = ReceptionDetail.IdRelease;
            finder.IdMaxMinEvent = ReceptionDetail.IdMaxMinEvent;
            finder.TrackingNumber = ReceptionDetail.TrackingNumber;
            finder.PendingForWMS = true;
            finder.PackedQuantity = ReceptionDetail.PackedQuantity;

            IList<PackingListDetail> lstResult;
            try
            {
                lstResult = bll.SelectPendingForWMS(finder);
            }
            catch (SupplyTrackValidationException sve)
            {
                throw sve;
            }
            return lstResult;
        }

        /// <summary>
        /// Gets list of BLPackageDetails that match with received parameters
        /// </summary>        
        /// <param name="reception">reception with the destination location</param>
        /// <param name="ReceptionDetail">received detail with the search values</param>
        /// <returns></returns>
        private IList<BLPackage> GetBLPackages(Reception reception, ReceptionDetail ReceptionDetail)
        {
            IList<BLPackage> l_BLPackage;
            BLPackageBLL bll = new BLPackageBLL(li);
            BLPackageFinder finder = new BLPackageFinder();

            finder.IdDestinationLocation = reception.IdLocation;
            finder.IdPurchaseInvoice = ReceptionDetail.IdInvoice;
            finder.IdPurchaseOrder = ReceptionDetail.IdOrder;
            finder.IdPart = ReceptionDetail.IdPart;
            finder.IdSupplier = ReceptionDetail.IdSupplier;
            finder.IdRelease = ReceptionDetail.IdRelease;
            finder.IdMaxMinEvent = ReceptionDetail.IdMaxMinEvent;
            finder.TrackingNumber = ReceptionDetail.TrackingNumber;
            finder.Quantity = ReceptionDetail.PackedQuantity;
            finder.PendingForWMS = true;
            finder.IdPackageType = ReceptionDetail.IdPackageType;
            try
            {
                l_BLPackage = bll.SelectPackageForWMSMobile(finder);

                foreach (BLPackage bl in l_BLPackage)
                {
                    // Only a package with exactly one identifier gets that identifier's number and
                    // serial copied onto itself; packages with zero or several identifiers keep
                    // their own values.
                    if (bl.LstPackageIdentifier.Count == 1)
                    {
                        bl.Identifier = bl.LstPackageIdentifier[0].Number;
                        bl.SerialNumber = bl.LstPackageIdentifier[0].SerialNumber;
                    }
                }
            }
            catch (SupplyTrackValidationException sve)
            {
                throw sve;
            }
            return l_BLPackage;
        }
        /// <summary>
        /// Method that validate the registred information in ExceptionTrack if the invoice detail is critical or not
        /// </summary>
        /// <param name="grdDetails">Information from the details of the received containers</param>
        /// <returns></returns>
        public IList<ReceptionDetailFinder> IsCritical(GridView grdDetails)
        {
            ExceptionTrack objExceptionTrack = new ExceptionTrack();
            ExceptionTrackBLL objExceptionBLL = new ExceptionTrackBLL(li);
            IList<ExceptionTrack> lstExceptionTrack = new List<ExceptionTrack>();
            ExceptionTrackFinder objExceptionFinder = new ExceptionTrackFinder();
            int markedException = 0;
            IList<ReceptionDetailFinder> lstReception = new List<ReceptionDetailFinder>();
            try
            {
                for (int i = 0; i < grdDetails.Rows.Count; i++)
                {
                    // A missing label makes FindControl return null, and non-numeric text makes
                    // int.Parse throw. Both failures land in the general catch and are wrapped.
                    int invoiceDetail = int.Parse(((Label)grdDetails.Rows[i].FindControl("lblIdInvoiceDetail")).Text);
                    ReceptionDetailFinder objReception = new ReceptionDetailFinder();
                    objExceptionFinder.IdDetalleFactura = invoiceDetail;
                    lstExceptionTrack = objExceptionBLL.Select(objExceptionFinder);
                    if (lstExceptionTrack.Count > 0)
                    {
                        markedException = lstExceptionTrack[0].Critico == true ? 1 : 0;
                        objReception.MarkedException = markedException;
                        objReception.IdInvoiceDetail = invoiceDetail;
                    }
                    else
                    {
                        markedException = 2;
                        objReception.MarkedException = markedException;
                        objReception.IdInvoiceDetail = invoiceDetail;
                    }
                    lstReception.Add(objReception);
                }
            }
            catch (SupplyTrackException ex)
            {
                throw ex;
            }
            catch (Exception e)
            {
                throw new SupplyTrackUnhandledException(e, base.Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return lstReception;
        }

        /// <summary>
        /// This method validate with one detail if its critical [RECEIPTWDM-MOBILE]
        /// </summary>
        /// <param name="grdDetails"></param>
        /// <returns></returns>
        public int IsOneDetailCritical(GridView grdDetails)
        {
            ExceptionTrack objExceptionTrack = new ExceptionTrack();
            ExceptionTrackBLL objExceptionBLL = new ExceptionTrackBLL(li);
            IList<ExceptionTrack> lstExceptionTrack = new List<ExceptionTrack>();
            ExceptionTrackFinder objExceptionFinder = new ExceptionTrackFinder();
            int markedException = 0;
            IList<ReceptionDetailFinder> lstReception = new List<ReceptionDetailFinder>();
            try
            {
                for (int i = 0; i < grdDetails.Rows.Count; i++)
                {
                    //Extraer el id del detalle de la recepcion
                    int idReceptionDetail = int.Parse(((Label)(grdDetails.Rows[i].FindControl("lblIdReceptionDetail"))).Text);

                    //Configurar filtro para solicitar los datos de la excepcion del detalle de la recepcion
                    ReceptionDetailFinder objReception = new ReceptionDetailFinder();
                    objExceptionFinder.IdWMSReceptionDetail = idReceptionDetail;

                    //Extraer datos de la excepcion
                    lstExceptionTrack = objExceptionBLL.Select(objExceptionFinder);

                    //validar si hay excpetions
                    if (lstExceptionTrack.Count > 0)
                    {
                        markedException = lstExceptionTrack[0].Critico == true ? 1 : 0;
                        objReception.MarkedException = markedException;
                        if (markedException == 1)
                            return 1;
                    }
                    else //sin exceptions
                    {
                        markedException = 2;
                        objReception.MarkedException = markedException;
                    }
                    lstReception.Add(objReception);
                }
            }
            catch (SupplyTrackException ex)
            {
                throw ex;
            }
            catch (Exception e)
            {
                throw new SupplyTrackUnhandledException(e, base.Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return markedException;
        }

        /// <summary>
        /// Looks at the first exception record of the invoice detail. It returns 1 after marking it
        /// critical with the given cause, forum and observations, 3 when it was already critical,
        /// and 2 when no record exists.
        /// </summary>
        public int MarkAsCritical(int idInvoiceDetail, int IdCause, int IdForum, string observations)
        {
            ExceptionTrack objExceptionTrack = new ExceptionTrack();
            ExceptionTrackBLL objExceptionBLL = new ExceptionTrackBLL(li);
            IList<ExceptionTrack> lstExceptionTrack = new List<ExceptionTrack>();
            ExceptionTrackFinder objExceptionFinder = new ExceptionTrackFinder();
            int markedException = 0;
            try
            {
                objExceptionFinder.IdDetalleFactura = idInvoiceDetail;
                lstExceptionTrack = objExceptionBLL.Select(objExceptionFinder);

                if (lstExceptionTrack.Count > 0)
                {
                    if (!lstExceptionTrack[0].Critico)
                    {
                        objExceptionTrack = lstExceptionTrack[0];
                        objExceptionTrack.Critico = true;
                        objExceptionTrack.IdCausa = IdCause;
                        objExceptionTrack.IdForo = IdForum;
                        objExceptionTrack.Observaciones = observations;
                        objExceptionBLL.Update(objExceptionTrack);
                        markedException = 1;
                    }
                    else
                    {
                        markedException = 3;//No se realizaron los cambios el detalle ya se habia marcado  como critico
                    }
                }
                else
                {
                    markedException = 2;//No se realizaron los cambios el detalle no tiene excpeciones asociadas
                }
            }
            catch (SupplyTrackException ex)
            {
                throw ex;
            }
            catch (Exception e)
            {
                throw new SupplyTrackUnhandledException(e, base.Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return markedException;
        }
        #endregion

        #region ReceptionVWCF Backend Validation methods
        /// <summary>
        /// Method thar selects the company information of the Recpetion [RECEPTIONVWCF]
        /// </summary>
        /// <param name="objReception">
        ///     ReceptionDetail that contains the information to
        /// </param>
        /// <returns>
        ///     Entidad object witht information of the company if exist. If it is null, it is not exist the supplier
        /// </returns>
        public Entidad SelectCompany(ReceptionDetail objReception)
        {
            try
            {
                ReceptionDetailDAL objDAL = new ReceptionDetailDAL();
                return objDAL.SelectCompany(objReception);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:BLL; ReceptionBLL.cs; Class:ReceptionBLL; Method:SelectCompany;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Method to select the import reception flag
        /// </summary>
        /// <param name="IdReception">Id Reception</param>
        /// <returns>
        ///     0 = Imported Reception
        ///     1 = Not an imported reception
        /// </returns>
        public int SelectImportReception(int IdReception)
        {
            try
            {
                ReceptionDAL objDAL = new ReceptionDAL();
                ReceptionFinder objFinder = new ReceptionFinder();
                objFinder.IdReception = IdReception;
                return objDAL.SelectImportReception(objFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:BLL; ReceptionBLL.cs; Class:ReceptionBLL; Method:SelectImportReception;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Method to send the notification of missing import export texts
        /// </summary>
        /// <param name="IdReception">
        ///     int IdReception: receivec the id of the reception
        /// </param>
        public void SendNotificationMissingImportExport(int IdReception)
        {
            EnviarNotificacion("Generar", IdReception, login, ParentPage.Server.MapPath("~/Recursos/Plantillas/NotificacionPrepedimentoPendiente.xslt"), li.Culture, li.IdCompany, ConfigurationSettings.AppSettings["DirSitio"]);
        }
        #endregion
    }
}
