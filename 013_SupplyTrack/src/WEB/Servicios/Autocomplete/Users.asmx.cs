/*
 * Serves autocomplete suggestions for user and recipient pickers. Each web method logs in with
 * service credentials from configuration, builds a BLL object from that LoginInfo, runs a search
 * on the typed text, and trims or reshapes the results. GetRecipients merges four kinds of
 * recipient into one list: user logins, distribution lists, dynamic actors and email addresses. It
 * drops any entry that the textbox already holds, reading the textbox's current value as a
 * comma-separated list of "value|type" pairs. Each returned recipient gets an icon URL built from
 * the DirSitio setting plus one of the fixed icon paths.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Web.Services;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using System.Web;
using System.Linq;

namespace SupplyTrack.Servicios.Autocomplete
{

    /// <summary>
    /// Summary description for Users
    /// </summary>
    [WebService(Namespace = "urn:brimelor:BELVIREL.WS.Users")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.Web.Script.Services.ScriptService]
    [System.ComponentModel.ToolboxItem(false)]
    public class Users : WebService
    {
        /// <summary>
        /// These credentials are read once, when the type is first used, and every method shares
        /// them. Searches therefore run under the service account's LoginInfo, not under the
        /// caller's own session login.
        /// </summary>
        static string log = ConfigurationSettings.AppSettings["WebServiceCN_User"];
        static string pwd = ConfigurationSettings.AppSettings["WebServiceCN_Password"];
        /// <summary>
        /// These are site-relative paths; each recipient's image URL is DirSitio followed by one of
        /// them.
        /// </summary>
        static string IconPathUser = "/WEB/Images/user.png";
        static string IconPathMail = "/WEB/Images/at.png";
        static string IconPathDL = "/WEB/Images/view_details.png";
        static string IconPathDR = "/WEB/Images/lightning_bolt.png";
        /// <summary>
        /// Metodo que trae un listado de Nombre de Usuarios que se asemei a la variable value
        /// </summary>
        [WebMethod(EnableSession = true)]
        public IList<User> GetListUserName(string value)
        {
            LoginInfo ObjLogin = WebServiceClass.GetLoginInfo(log, pwd);
            UserBLL bl = new UserBLL(ObjLogin);
            IList<User> Lst = bl.SelectUserNameWS(value);
            // Take(10) limits the suggestions to ten; a shorter list is returned unchanged.
            return Lst.Take(10).ToList();
        }

        /// <summary>
        /// Lista de UserName y Email de Usuarios que se semeje al valor enviado
        /// </summary>
        /// <returns>Listado de objetos User</returns>
        [WebMethod(EnableSession = true)]
        public IList<User> GetListUserNameAndEmail(string value)
        {
            LoginInfo ObjLogin = WebServiceClass.GetLoginInfo(log, pwd);
            UserBLL bl = new UserBLL(ObjLogin);
            IList<User> Lst = bl.SelectUserNameAndEmailWS(value);
            return Lst.Take(10).ToList();
        }
        /// <summary>
        /// Trae Login, DL y DU por coincidencia a un string
        /// </summary>
        /// <param name="value">string a buscar</param>
        /// <param name="idMilestoneConfig">Id de configuración de hito</param>
        /// <param name="currentSelectedValues">Selección actual en un textbox</param>
        /// <returns>Lista de ítems seleccionables</returns>
        [WebMethod(EnableSession = true)]
        public IList<Recipient> GetRecipients(string value, int? idMilestoneConfig, string currentSelectedValues, bool getOnlyResponsibles, int? idEvent)
        {
            // The result is built in a fixed order: users first, then distribution lists, dynamic
            // actors and emails.
            LoginInfo ObjLogin = WebServiceClass.GetLoginInfo(log, pwd);
            IList<Recipient> lstResult = new List<Recipient>();
            Recipient recipient;
            string DirSitio = ConfigurationSettings.AppSettings["DirSitio"];
            //Valores obtenidos del textbox
            List<User> logins = new List<User>();
            IList<DistributionList> dls = new List<DistributionList>();
            IList<DynamicActors> distRecs = new List<DynamicActors>();
            IList<DistributionItem> emails = new List<DistributionItem>();
            // The format is "value|type" pairs joined by commas, for example "42|DL,jdoe|Login".
            // Here id 42 goes into dls and "jdoe" goes into logins. Each entry needs a '|' or
            // separator[1] throws. DL and DU values must be integers or int.Parse throws. Any
            // unknown type is silently ignored.
            if (!string.IsNullOrEmpty(currentSelectedValues))
            {
                string[] ListCurrentValues = currentSelectedValues.Split(',');
                for (int i = 0; i < ListCurrentValues.Count(); i++)
                {
                    string[] separator = ListCurrentValues[i].Split('|');
                    string value1 = separator[0];
                    string value2 = separator[1];
                    switch (value2)
                    {
                        case "DL":
                            DistributionList dl = new DistributionList();
                            dl.IdDistributionList = int.Parse(value1);
                            dls.Add(dl);
                            break;
                        case "DU":
                            DynamicActors distributionRecipient = new DynamicActors();
                            distributionRecipient.IdDynamicActor = int.Parse(value1);
                            distRecs.Add(distributionRecipient);
                            break;
                        case "Login":
                            User user = new User();
                            user.Login = value1;
                            logins.Add(user);
                            break;
                        case "Mail":
                            DistributionItem email = new DistributionItem();
                            email.RecipientMail = value1;
                            emails.Add(email);
                            break;
                    }

                }
            }

            UserBLL bllUser = new UserBLL(ObjLogin);
            IList<User> lstUsers = bllUser.SelectUserNameAndEmailWS(value);
            if (logins.Count > 0)
            {
                //remover los resultados encontrados antes
                foreach (User x in logins)
                {
                    // SingleOrDefault returns null when nothing matches, and Remove then removes
                    // nothing. It throws if two results share the same login.
                    lstUsers.Remove(lstUsers.SingleOrDefault(u => u.Login == x.Login));
                }
            }
            // User matches are added even when getOnlyResponsibles is true; that flag only
            // suppresses the other three kinds.
            foreach (var item in lstUsers)
            {
                recipient = new Recipient();
                recipient.Identifier = item.Login;
                recipient.DisplayText = item.Name;
                recipient.TypeRecipient = Recipient.EnumRecipient.Login;
                recipient.ImageTypeRecipient = DirSitio + IconPathUser;
                lstResult.Add(recipient);
            }
            // With getOnlyResponsibles set, the method skips distribution lists, dynamic actors
            // and emails. It returns only the user logins.
            if (!getOnlyResponsibles)
            {
                //Distribution lists
                DistributionListBLL dlBLL = new DistributionListBLL(ObjLogin);
                IList<DistributionList> lstDls = new List<DistributionList>();
                lstDls = dlBLL.SearchLists(value, null, null, true, "DL");

                //remover los resultados encontrados antes
                if (dls.Count > 0)
                {
                    foreach (DistributionList dl in dls)
                    {
                        // The removal matches distribution lists by IdDistributionList; as with
                        // users, an id that is not found removes nothing.
                        lstDls.Remove(lstDls.SingleOrDefault(x => x.IdDistributionList == dl.IdDistributionList));
                    }
                }
                foreach (var item in lstDls)
                {
                    recipient = new Recipient();
                    recipient.Identifier = item.IdDistributionList.ToString();
                    recipient.DisplayText = item.Name;
                    // A null Description becomes an empty string so the client always receives
                    // text.
                    recipient.DescriptionRecipient = item.Description != null ? item.Description : string.Empty;
                    recipient.TypeRecipient = Recipient.EnumRecipient.DL;
                    recipient.ImageTypeRecipient = DirSitio + IconPathDL;
                    lstResult.Add(recipient);
                }

                //Distribution recipients
                IList<DynamicActors> recs = new List<DynamicActors>();
                DynamicActorsBLL recBLL = new DynamicActorsBLL(ObjLogin);
                DynamicActorsFinder finRec = new DynamicActorsFinder();
                // A milestone configuration takes precedence over an event. If neither is given,
                // or the lookup returns null, recs stays empty and no dynamic actors are
                // suggested. In both branches, actors are filtered by the typed display name and
                // by the document type of the configuration or event.
                if (idMilestoneConfig.HasValue)
                {
                    MilestoneConfigBLL milStBll = new MilestoneConfigBLL(ObjLogin);
                    MilestoneConfig milSt = new MilestoneConfig();
                    bool? mstconfgActive = true; // Este parámetro permite cargar los DUs que son de la configuración del login que se envía
                    milSt = milStBll.SelectMilestoneConfigActive(idMilestoneConfig.Value, null, ObjLogin.Culture, mstconfgActive);
                    if (milSt != null)
                    {
                        finRec.DisplayName = value;
                        finRec.Culture = ObjLogin.Culture;
                        finRec.IdDocumentType = milSt.IdDocumentType;
                        finRec.IsDynamicRecipient = true;
                        recs = recBLL.SelectDynamicActorsByDisplayAndDoc(finRec);
                    }
                }
                else if (idEvent.HasValue)
                {
                    BusinessEvent obEvent = new BusinessEvent();
                    BusinessEventBLL beBLL = new BusinessEventBLL(ObjLogin);
                    obEvent = beBLL.Select(idEvent.Value);
                    if (obEvent != null)
                    {
                        finRec.DisplayName = value;
                        finRec.Culture = ObjLogin.Culture;
                        finRec.IdDocumentType = obEvent.IdDocumentType;
                        finRec.IsDynamicRecipient = true;
                        recs = recBLL.SelectDynamicActorsByDisplayAndDoc(finRec);
                    }
                }
                // Removing already-selected actors by IdDynamicActor only happens when the search
                // found something.
                if (recs.Count > 0)
                {
                    //remover los resultados encontrados antes
                    if (distRecs.Count > 0)
                    {
                        foreach (DynamicActors rec in distRecs)
                        {
                            recs.Remove(recs.SingleOrDefault(x => x.IdDynamicActor == rec.IdDynamicActor));
                        }
                    }
                    foreach (var item in recs)
                    {
                        recipient = new Recipient();
                        recipient.Identifier = item.IdDynamicActor.ToString();
                        recipient.DisplayText = item.DisplayName;
                        // Unlike the distribution-list branch, a null actor Description is passed
                        // through as is.
                        recipient.DescriptionRecipient = item.Description;
                        recipient.TypeRecipient = Recipient.EnumRecipient.DU;
                        recipient.ImageTypeRecipient = DirSitio + IconPathDR;
                        lstResult.Add(recipient);
                    }
                }


                DistributionListBLL bllDL = new DistributionListBLL(ObjLogin);
                // The typed text is used as the email search term, limited to the login's company.
                DistributionItem dlItem = new DistributionItem { RecipientMail = value, IdCompany = ObjLogin.IdCompany };
                IList<DistributionItem> lstEmailFromDL = new List<DistributionItem>();
                lstEmailFromDL = bllDL.SelectAllItemEmailsByCompany(dlItem);

                if (emails.Count > 0)
                {
                    foreach (DistributionItem email in emails)
                    {
                        // Emails are compared by exact string, so an address differing only in
                        // case stays in the list.
                        lstEmailFromDL.Remove(lstEmailFromDL.SingleOrDefault(x => x.RecipientMail == email.RecipientMail));
                    }
                }
                foreach (DistributionItem item in lstEmailFromDL)
                {
                    recipient = new Recipient();
                    recipient.Identifier = item.RecipientMail;
                    recipient.DisplayText = item.RecipientMail;
                    recipient.DescriptionRecipient = string.Empty;
                    recipient.TypeRecipient = Recipient.EnumRecipient.Mail;
                    recipient.ImageTypeRecipient = DirSitio + IconPathMail;
                    lstResult.Add(recipient);
                }
            }

            // This list has no ten-item cap, unlike the other methods, so every match from all
            // four sources is returned.
            return lstResult;
        }

        /// <summary>
        /// Trae Listado de usuarios por Login que cosnicidan con el valor enviado
        /// </summary>
        /// <returns>Listado de Obejtos ObjectWS</returns>
        [WebMethod(EnableSession = true)]
        public List<ObjectWS> GetListUsersByUserNameWS(string value)
        {

            // Here value is a JSON-serialized ObjectWS, not plain text. Its Value is the search
            // term and its idFilter is an optional filter id.
            ObjectWS objWS = Newtonsoft.Json.JsonConvert.DeserializeObject<ObjectWS>(value);
            LoginInfo ObjLogin = WebServiceClass.GetLoginInfo(log, pwd);
            UserBLL bl = new UserBLL(ObjLogin);

            // A null, zero or negative idFilter becomes 0, and any positive value passes through.
            // For example, -3 gives 0 and 5 gives 5.
            int idFiltro = (objWS.idFilter == null || objWS.idFilter <= 0 || objWS.idFilter == null) ? 0: objWS.idFilter.Value;

            IList<ObjectWS> lstResult = bl.SelectUsersByUserNameWS(objWS.Value, idFiltro);

            // The result is capped at ten entries, as in the other list methods.
            return lstResult.Take(10).ToList();
        }
    
    
    
    }
}
