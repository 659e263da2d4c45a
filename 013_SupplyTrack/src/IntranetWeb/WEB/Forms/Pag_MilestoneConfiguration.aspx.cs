using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.IO;

using SupplyTrack.BLL;
using SupplyTrack.Objects;
using IBatisNet.DataMapper.Exceptions;
using System.Collections;
using System.ServiceModel;
using Microsoft.ApplicationBlocks.Data;
using System.Data.SqlClient;
#if false // a namespace no part or package provides; nothing in this file uses it
using SupplyTrack.WEB.Resources;
#endif

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_MilestoneConfiguration : SupplyTrackPage
    {
        
        public bool IsCustomMilestoneConfiguration
        {
            get
            {
                return Request.QueryString["Custom"] != null ? true : false;
            }
        }

        private static bool inbound;
        public static bool Inbound
        {
            get { return inbound; }
            set { inbound = value; }
        }

        private static int? supplierCustomer;
        public static int? IdSupplierCustomer
        {
            get { return supplierCustomer; }
            set { supplierCustomer = value; }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                Inbound = rblTipoOperacion.SelectedValue == "1" ? true : false;
                if (IsCustomMilestoneConfiguration)
                {
                    lblTitle.InnerText = Resources.SupplyTrack.MilestoneConfigSupplierCustomer;
                    lblMessageInoundOutBound.Visible = false;
                    if (rblTipoOperacion.SelectedValue == "1")
                    {
                        acSupplier.Visible = true;
                        lblSupplierCustomer.Text = Resources.SupplyTrack.Supplier;
                    }
                    else
                    {
                        acCustomer.Visible = true;
                        lblSupplierCustomer.Text = Resources.SupplyTrack.Customer;
                    }
                }
                else
                {
                    lblTitle.InnerText = Resources.SupplyTrack.MilestoneConfigCompany;
                    IdSupplierCustomer = null;
                    if (Inbound)
                        lblMessageInoundOutBound.Text = Resources.SupplyTrack.ChangesAffectSuppliers;
                    else
                        lblMessageInoundOutBound.Text = Resources.SupplyTrack.ChangesAffectCustomers;
                }
            }

            mcc.OperationType = int.Parse(rblTipoOperacion.SelectedValue);
            if (acSupplier.Visible || acCustomer.Visible)
            {
                int newID;                
                if (acSupplier.Visible)
                    int.TryParse(acSupplier.valueID, out newID);
                else
                    int.TryParse(acCustomer.valueID, out newID);
                if (newID > 0)
                {
                    mcc.IdSupplierCustomer = newID;
                    IdSupplierCustomer = newID;
                }
            }
            
        }

        protected void rblTipoOperacion_Changed(object sender, EventArgs e)
        {
            Inbound = rblTipoOperacion.SelectedValue == "1" ? true : false;
            if (IsCustomMilestoneConfiguration)
            {
                if (rblTipoOperacion.SelectedValue == "1")
                {
                    acSupplier.Visible = true;
                    acSupplier.valueID = string.Empty;
                    acSupplier.Text = string.Empty;
                    acCustomer.Visible = false;
                    lblSupplierCustomer.Text = Resources.SupplyTrack.Supplier;
                }
                else
                {
                    acSupplier.Visible = false;
                    acCustomer.Visible = true;
                    acCustomer.valueID = string.Empty;
                    acCustomer.Text = string.Empty;
                    lblSupplierCustomer.Text = Resources.SupplyTrack.Customer;
                }
            }

            if (Inbound)
                lblMessageInoundOutBound.Text = Resources.SupplyTrack.ChangesAffectSuppliers;
            else
                lblMessageInoundOutBound.Text = Resources.SupplyTrack.ChangesAffectCustomers;
            mcc.IdSupplierCustomer = null;
            mcc.LoadControlWithParameters();
        }

        protected void SearchbySupplierCustomer(object sender, EventArgs e)
        {
            SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteAdd ac = sender as SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteAdd;
            mcc.IdSupplierCustomer = int.Parse(ac.valueID);
            IdSupplierCustomer = int.Parse(ac.valueID);
            mcc.LoadControlWithParameters();
        }

        [WebMethod]
        public static void SaveNewMilestoneConfig(object milestoneConfig, string prevItemId, object lista, bool isChild, string parentId)
        {
            MilestoneConfigBLL milestoneConfigBLL = new MilestoneConfigBLL(getLoginInfo());
            Dictionary<string, object> milestoneConfigData = milestoneConfig as Dictionary<string, object>;
            MilestoneConfig config = new MilestoneConfig();
            config.Inbound = Inbound;
            config.Code = milestoneConfigData["Code"].ToString().Trim();
            config.IdMilestoneStatus = int.Parse(milestoneConfigData["Status"].ToString());
            config.Description = milestoneConfigData["Description"].ToString().Trim();
            config.Exception = Boolean.Parse(milestoneConfigData["IsException"].ToString());
            config.Enabled = Boolean.Parse(milestoneConfigData["Enabled"].ToString());
            config.Active = true;
            config.IdCompany = getLoginInfo().IdCompany;

            object eventStr; 
            if (milestoneConfigData.TryGetValue("Event", out eventStr))
            {
                string sEventStr = eventStr as string;
                int eventId;
                if (int.TryParse(sEventStr, out eventId))
                    config.IdBusinessEvent = eventId;

                BusinessEventBLL eventBLL = new BusinessEventBLL(getLoginInfo());
                BusinessEvent objEvent = eventBLL.Select(eventId);
                if (objEvent != null)
                    config.IdDocumentType = objEvent.IdDocumentType.Value;
            }

            //List for consecutiv
            IList<MilestoneConfig> lsMilestoneConfig = new List<MilestoneConfig>();
            MilestoneConfig milstConfig;
            //end

            object[] milestones = lista as object[] ?? (lista as System.Collections.ArrayList)?.ToArray(); // Mono's JSON reader gives an ArrayList
            int con = 1;
            bool isMove = false;
                        
            if (!isChild)
            {
                if (prevItemId.Equals("-1"))
                {
                    config.Consecutive = con;
                    config.IsBase = true;
                    milestoneConfigBLL.ApplyConfigurationBase(config);
                    con++;
                    isMove = true;
                }

                foreach (object m in milestones)
                {
                    object milestone = m;
                    Dictionary<string, object> itemMilestone = milestone as Dictionary<string, object>;
                    if (itemMilestone.Count == 0)        //is a header in the tree menu empty
                        continue;

                    foreach (KeyValuePair<string, object> entry in itemMilestone)
                    {                        
                        if (entry.Key.Equals("id") && (entry.Value.ToString() == "-1" || entry.Value.ToString().Contains("N"))) //-1 New milestone
                            continue;
                        else
                        {

                            if (entry.Key.Equals("id") && entry.Value.ToString() == prevItemId)
                            {
                                con++;
                                config.Consecutive = con;
                                config.IsBase = true;
                                milestoneConfigBLL.ApplyConfigurationBase(config);
                                isMove = true;
                                break;
                            }
                            else
                                if (isMove)
                                {
                                    //consecutive
                                    if (entry.Key.Equals("id"))
                                    {
                                        milstConfig = new MilestoneConfig();
                                        milstConfig.IdMilestoneConfig = (int)entry.Value;
                                        milstConfig.IsBase = true;
                                        milstConfig.Consecutive = con;
                                        lsMilestoneConfig.Add(milstConfig);
                                        //end
                                    }
                                    else
                                        if (entry.Key.Equals("children"))
                                        {
                                            object[] childs = entry.Value as object[] ?? (entry.Value as System.Collections.ArrayList)?.ToArray(); // Mono's JSON reader gives an ArrayList
                                            foreach (object c in childs)
                                            {
                                                Dictionary<string, object> itemChild = c as Dictionary<string, object>;
                                                foreach (KeyValuePair<string, object> child in itemChild)
                                                {
                                                    //consecutive
                                                    milstConfig = new MilestoneConfig();
                                                    milstConfig.IdMilestoneConfig = (int)child.Value;
                                                    milstConfig.IsBase = false;
                                                    milstConfig.Consecutive = con;
                                                    lsMilestoneConfig.Add(milstConfig);
                                                    //end
                                                }
                                            }

                                        }
                                }                            
                        }
                    }

                    con++;
                }

                if (lsMilestoneConfig.Count > 0)
                    saveConsecutive(lsMilestoneConfig);
            }
            else
            {
                bool isMoveChild = false;
                foreach (object m in milestones)
                {
                    if (isMoveChild) break;
                    object milestone = m;
                    Dictionary<string, object> itemMilestone = milestone as Dictionary<string, object>;
                    if (itemMilestone.Count == 0)        //is a header in the tree menu empty
                        continue;

                    foreach (KeyValuePair<string, object> entry in itemMilestone)
                    {
                        if (entry.Key.Equals("id") && entry.Value.ToString() == parentId)
                        {
                            config.Consecutive = con;
                            config.IsBase = false;
                            milestoneConfigBLL.ApplyConfigurationBase(config);
                            isMoveChild = true;
                            break;                            
                        }                                                
                    }
                    con++;
                }
            }
        }

        [WebMethod]
        public static void UpdateConsecutive(object lista)
        {
            IList<MilestoneConfig> lsMilestoneConfig = new List<MilestoneConfig>();
            MilestoneConfig milstConfig;

            object[] milestones = lista as object[] ?? (lista as System.Collections.ArrayList)?.ToArray(); // Mono's JSON reader gives an ArrayList
            int consecutive = 1;

            foreach (object m in milestones)
            {
                object milestone = m;
                Dictionary<string, object> itemMilestone = milestone as Dictionary<string, object>;
                foreach (KeyValuePair<string, object> entry in itemMilestone)
                {
                    //consecutive
                    if (entry.Key.Equals("id"))
                    {
                        milstConfig = new MilestoneConfig();
                        milstConfig.IdMilestoneConfig = (int)entry.Value;
                        milstConfig.IsBase = true;
                        milstConfig.Consecutive = consecutive;
                        lsMilestoneConfig.Add(milstConfig);
                        //end
                    }
                    else
                        if (entry.Key.Equals("children"))
                        {
                            object[] childs = entry.Value as object[] ?? (entry.Value as System.Collections.ArrayList)?.ToArray(); // Mono's JSON reader gives an ArrayList
                            foreach (object c in childs)
                            {
                                Dictionary<string, object> itemChild = c as Dictionary<string, object>;
                                foreach (KeyValuePair<string, object> child in itemChild)
                                {
                                    //consecutive
                                    milstConfig = new MilestoneConfig();
                                    milstConfig.IdMilestoneConfig = (int)child.Value;
                                    milstConfig.IsBase = false;
                                    milstConfig.Consecutive = consecutive;
                                    lsMilestoneConfig.Add(milstConfig);
                                    //end
                                }
                            }

                        }
                }

                consecutive++;
            }

            saveConsecutive(lsMilestoneConfig);
        }

        private static void saveConsecutive(IList<MilestoneConfig> lista)
        {
            foreach (MilestoneConfig config in lista)
            {
                MilestoneConfigBLL milestoneConfigBLL = new MilestoneConfigBLL(getLoginInfo());
                milestoneConfigBLL.UpdateMilestoneConfig(config);
            }
        }

        [WebMethod]
        public static void UpdateMilestoneConfig(object milestoneConfig)
        {
            MilestoneConfigBLL milestoneConfigBLL = new MilestoneConfigBLL(getLoginInfo());
            Dictionary<string, object> milestoneConfigData = milestoneConfig as Dictionary<string, object>;
            MilestoneConfig config = new MilestoneConfig();
            config.IdMilestoneConfig = int.Parse(milestoneConfigData["IdMilestoneConfig"].ToString());
            config.ModifiedDate = DateTime.Today;
            config.Code = milestoneConfigData["Code"].ToString().Trim();
            config.IdMilestoneStatus = int.Parse(milestoneConfigData["Status"].ToString());
            config.Description = milestoneConfigData["Description"].ToString().Trim();
            config.Exception = Boolean.Parse(milestoneConfigData["IsException"].ToString());
            config.Enabled = Boolean.Parse(milestoneConfigData["Enabled"].ToString());
            object eventStr;
            if (milestoneConfigData.TryGetValue("Event", out eventStr))
            {
                string sEventStr = eventStr as string;
                int eventId;
                if (int.TryParse(sEventStr, out eventId))
                    config.IdBusinessEvent = eventId;

                BusinessEventBLL eventBLL = new BusinessEventBLL(getLoginInfo());
                BusinessEvent objEvent = eventBLL.Select(eventId);
                if (objEvent != null)
                    config.IdDocumentType = objEvent.IdDocumentType.Value;
            }
            milestoneConfigBLL.ApplyConfigurationBase(config);
        }

        [WebMethod]
        public static bool DeleteMilestoneConfig(string idMilestoneConfig)
        {
            MilestoneConfigBLL milestoneConfigBLL = new MilestoneConfigBLL(getLoginInfo());
            MilestoneConfig config = new MilestoneConfig();
            config.IdMilestoneConfig = int.Parse(idMilestoneConfig);
            return milestoneConfigBLL.DeleteConfigurationBase(config);
           
        }

        [WebMethod]
        public static void ApplyMilestoneConfigCustom(object milestoneConfig)
        {
            MilestoneConfigBLL milestoneConfigBLL = new MilestoneConfigBLL(getLoginInfo());
            Dictionary<string, object> milestoneConfigData = milestoneConfig as Dictionary<string, object>;
            MilestoneConfig config = new MilestoneConfig();
            config.Inbound = Inbound;
            config.Code = (string)milestoneConfigData["Code"];
            config.Description = milestoneConfigData["Description"].ToString().Trim();
            config.IdSupplierCustomer = int.Parse(milestoneConfigData["IdSupplierCustomer"].ToString());
            config.Enabled = Boolean.Parse(milestoneConfigData["Enabled"].ToString());
            config.IdBusinessEvent = int.Parse(milestoneConfigData["Event"].ToString());
            config.IdCompany = getLoginInfo().IdCompany;
            config.Culture = getLoginInfo().Culture;
            bool deleted = false;
            MilestoneConfigFinder finder = new MilestoneConfigFinder
            {
                IdCompany = getLoginInfo().IdCompany,
                Inbound = Inbound,
                IdMilestoneConfig = int.Parse(milestoneConfigData["IdMilestoneConfig"].ToString()),
                Culture = getLoginInfo().Culture
            };
            IList<MilestoneConfig> lista = milestoneConfigBLL.Select(finder);
            if (lista.Count > 0)
            {
                if (lista[0].Description == config.Description && lista[0].Enabled == config.Enabled)
                {
                    //SP delete language of config custom
                    MilestoneConfigCustomBLL milestoneConfigCustomBLL = new MilestoneConfigCustomBLL(getLoginInfo());
                    int idmilestoneConfig = int.Parse(milestoneConfigData["IdMilestoneConfig"].ToString());
                    int idSupplier = int.Parse(milestoneConfigData["IdSupplierCustomer"].ToString());
                    int? idMilestoneConfigCustom = milestoneConfigCustomBLL.ExistMilestoneConfigCustom(idmilestoneConfig, idSupplier);
                    if (idMilestoneConfigCustom != null)
                    {
                        MilestoneConfig configCustom = new MilestoneConfig() { IdMilestoneConfigCustom = idMilestoneConfigCustom, Culture = getLoginInfo().Culture};
                        milestoneConfigBLL.DeleteLanguageOfConfigCustom(configCustom);
                        deleted = milestoneConfigCustomBLL.DeleteCustomizationIfApplies(idMilestoneConfigCustom.Value);
                        if (!deleted)
                            milestoneConfigBLL.ApplyConfigurationCustom(config);
                    }
                }
                else
                {
                    milestoneConfigBLL.ApplyConfigurationCustom(config);
                }
            }
        }

        [WebMethod]
        public static void DeleteMilestoneConfigCustom(string idMilestoneConfig, string idSupplierCustomer)
        {
            MilestoneConfigCustomBLL milestoneConfigCustomBLL = new MilestoneConfigCustomBLL(getLoginInfo());
            milestoneConfigCustomBLL.DeleteCustomization(int.Parse(idMilestoneConfig), int.Parse(idSupplierCustomer));
        }

        [WebMethod]
        public static List<ListItem> GetMilestoneStatus()
        {
            List<ListItem> result = new List<ListItem>();
            LoginInfo logInfo = getLoginInfo();
            MilestoneStatusBLL milestoneStatusBLL = new MilestoneStatusBLL(logInfo);
            IList<MilestoneStatus> feeStatus = milestoneStatusBLL.SelectOrderStatusWId(new MilestoneStatus() { Culture = logInfo.Culture });
            if (feeStatus.Count <= 0)
            {
                feeStatus = milestoneStatusBLL.SelectOrderStatusWId(new MilestoneStatus() { Culture = LoginInfo.DefaultCulture });
            }
            foreach (MilestoneStatus status in feeStatus)
            {
                result.Add(new ListItem()
                {
                    Value = status.IdMilestoneStatus.ToString(),
                    Text = status.StatusCode
                });
            }
            return result;
        }

        [WebMethod]
        public static MilestoneConfig GetMilestoneConfigData(int idMilestoneConfig, int idSupplierCustomer)
        {
            IList<MilestoneConfig> result = new List<MilestoneConfig>();
            MilestoneConfigFinder config = new MilestoneConfigFinder();
            MilestoneConfigBLL milestoneConfigBLL = new MilestoneConfigBLL(getLoginInfo());
            config.IdMilestoneConfig = idMilestoneConfig;

            if (idSupplierCustomer > 0)
                config.IdSupplierCustomer = idSupplierCustomer;

            config.Culture = getLoginInfo().Culture;

            result = milestoneConfigBLL.Select(config);
            if (result.Count > 0)
            {
                if(result[0].IdMilestoneConfigCustom != null)
                {
                    //Verificar si se customizó descripción
                    config = new MilestoneConfigFinder();

                    config.IdMilestoneConfig = idMilestoneConfig;
                    config.Culture = getLoginInfo().Culture;

                    IList<MilestoneConfig> listisa = milestoneConfigBLL.Select(config);
                    if (listisa.Count > 0)
                    {
                        if (result[0].Description != listisa[0].Description)
                            result[0].CustomizedDescription = true;
                        if (result[0].Enabled != listisa[0].Enabled)
                            result[0].CustomizedEnable = true;
                    }
                    //Verificar si se customizó responsable
                    MilestoneResponsibleBLL milestoneResponsibleBLL = new MilestoneResponsibleBLL(getLoginInfo());

                    MilestoneResponsibleFinder responsableFinder = new MilestoneResponsibleFinder()
                    {
                        IdMilestoneConfigCustom = (int)result[0].IdMilestoneConfigCustom
                    };

                    IList<MilestoneResponsible> listaResponsable = milestoneResponsibleBLL.Select(responsableFinder);
                    if (listaResponsable.Count > 0)
                        result[0].CustomizedResponsible = true;

                    //Verificar si se customizó Notificaciones
                    NotificationTemplateBLL notificationTemplateBLL = new NotificationTemplateBLL(getLoginInfo());

                    NotificationRecipientFinder notificationRecipientFinder = new NotificationRecipientFinder()
                    {
                        IdMilestoneConfigCustom = (int)result[0].IdMilestoneConfigCustom
                    };

                    IList<NotificationRecipient> lista = notificationTemplateBLL.SelectNotificationRecipients(notificationRecipientFinder);
                    if (lista.Count > 0)
                        result[0].CustomizedNotifications = true;
                }

                return result[0];
            }
            else
                return null;
        }

        //Allow to get the control
        public class FormlessPage : Page
        {
            public override void VerifyRenderingInServerForm(System.Web.UI.Control control)
            {
            }
        }

        [WebMethod]
        public static string AddUserControlEventsDynamically(string id, string idEvent)
        {
            using (FormlessPage page = new FormlessPage())
            {
                SupplyTrack.WEB.UserControls.BusinessEvent_DDL_Autocomplete_Relations control = (SupplyTrack.WEB.UserControls.BusinessEvent_DDL_Autocomplete_Relations)page.LoadControl("~/WEB/UserControls/BusinessEvent_DDL_Autocomplete_Relations.ascx");
                control.ID = id;
                control.SelectedValue = idEvent;
                control.DocumentRelated = true;
                page.Controls.Add(control);
                using (StringWriter writer = new StringWriter())
                {
                    HttpContext.Current.Server.Execute(page, writer, false);
                    return writer.ToString();
                }
            }
        }

        [WebMethod]
        public static ObjectWM CheckMilestoneConfigCode(string milestoneCode, int idMilestoneConfig)
        {
            MilestoneConfigBLL milestoneConfigBLL = new MilestoneConfigBLL(getLoginInfo());
            MilestoneConfigFinder milestoneConfigFinder = new MilestoneConfigFinder();
            IList<MilestoneConfig> result = new List<MilestoneConfig>();
            ObjectWM objConfig = new ObjectWM();


            if (idMilestoneConfig > 0)
            {
                milestoneConfigFinder.IdMilestoneConfig = idMilestoneConfig;
            }
            else
            {
                milestoneConfigFinder.Code = milestoneCode;
            }

            milestoneConfigFinder.IdBusinessEvent = 0;
            milestoneConfigFinder.Inbound = Inbound;
            milestoneConfigFinder.IdCompany = getLoginInfo().IdCompany;
            milestoneConfigFinder.Culture = getLoginInfo().Culture;

            result = milestoneConfigBLL.Select(milestoneConfigFinder);

            if (result.Count > 0)
            {
                if (idMilestoneConfig > 0)
                {
                    if (result[0].Code == milestoneCode)
                    {
                        objConfig.Exist = false;
                        objConfig.Deleted = false;
                        return objConfig;
                    }
                    else
                    {
                        milestoneConfigFinder.IdMilestoneConfig = null;
                        milestoneConfigFinder.Code = milestoneCode;
                        milestoneConfigFinder.IdBusinessEvent = 0;
                        milestoneConfigFinder.Inbound = Inbound;
                        milestoneConfigFinder.IdCompany = getLoginInfo().IdCompany;
                        milestoneConfigFinder.Culture = getLoginInfo().Culture;
                        milestoneConfigFinder.Active = null;

                        result = milestoneConfigBLL.Select(milestoneConfigFinder);
                        if (result.Count > 0)
                        {
                            objConfig.Exist = true;
                            if(result[0].Active.Value)
                            {
                                objConfig.Deleted = false;
                            }
                            else
                            {
                                objConfig.Deleted = true;
                            }
                            return objConfig;
                        }
                        else
                        {
                            objConfig.Exist = false;
                            objConfig.Deleted = false;
                            return objConfig;
                        }
                    }
                }
                else
                {
                    objConfig.Exist = true;
                    objConfig.Deleted = false;
                    return objConfig;
                }
            }
            else
            {
                objConfig.Exist = false;
                objConfig.Deleted = false;
                return objConfig;
            }
        }

        [WebMethod]
        public static ObjectWM CheckMilestoneConfigEvent(int idEvent, int idMilestoneConfig)
        {
            MilestoneConfigBLL milestoneConfigBLL = new MilestoneConfigBLL(getLoginInfo());
            MilestoneConfigFinder milestoneConfigFinder = new MilestoneConfigFinder();
            IList<MilestoneConfig> result = new List<MilestoneConfig>();
            ObjectWM objConfig = new ObjectWM();

            if (idMilestoneConfig > 0)
            {
                milestoneConfigFinder.IdMilestoneConfig = idMilestoneConfig;
            }
            else
            {
                milestoneConfigFinder.IdBusinessEvent = idEvent;
            }
            
            milestoneConfigFinder.Inbound = Inbound;
            milestoneConfigFinder.IdCompany = getLoginInfo().IdCompany;
            milestoneConfigFinder.Culture = getLoginInfo().Culture;

            result = milestoneConfigBLL.Select(milestoneConfigFinder);
            if (result.Count > 0)
            {
                if (idMilestoneConfig > 0)
                {
                    if (result[0].IdBusinessEvent == idEvent)
                    {
                        objConfig.Exist = false;
                        objConfig.Deleted = false;
                        return objConfig;
                    }
                    else
                    {
                        milestoneConfigFinder.IdMilestoneConfig = null;
                        milestoneConfigFinder.IdBusinessEvent = idEvent;
                        milestoneConfigFinder.Inbound = Inbound;
                        milestoneConfigFinder.IdCompany = getLoginInfo().IdCompany;
                        milestoneConfigFinder.Culture = getLoginInfo().Culture;
                        milestoneConfigFinder.Active = true;

                        result = milestoneConfigBLL.Select(milestoneConfigFinder);
                        if (result.Count > 0)
                        {
                            objConfig.Exist = true; //Config was inserted o deleted
                            if (result[0].Active.Value)
                            {
                                objConfig.Deleted = false;
                            }
                            else
                            {
                                objConfig.Deleted = true;
                            }
                            return objConfig;
                        }
                        else
                        {
                            objConfig.Exist = false;
                            objConfig.Deleted = false;
                            return objConfig;
                        }
                    }
                }
                else
                {
                    objConfig.Exist = true;
                    objConfig.Deleted = false;
                    return objConfig;
                }
            }
            else
            {
                objConfig.Exist = false;
                objConfig.Deleted = false;
                return objConfig;
            }

        }

        public class ObjectWM
        {
            private bool exist;

            public bool Exist
            {
                get { return exist; }
                set { exist = value; }
            }

            private bool deleted;

            public bool Deleted
            {
                get { return deleted; }
                set { deleted = value; }
            }

        }

    }
}
